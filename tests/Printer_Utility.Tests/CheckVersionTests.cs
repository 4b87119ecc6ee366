/*
 * Serves the data/PrinterTool.xml sample from a local HttpListener and checks
 * CheckVersion.GetUpdateMessage. A newer listed version gives a message and a download link. An
 * equal or older running version, or a failed download, gives null unless the caller asks for a
 * message anyway, and then there is still no download link.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using CheckAndUpdate;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// CheckVersion's rule, with the sample version file served from 127.0.0.1.
    /// </summary>
    public class CheckVersionTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string baseUrl;

        public CheckVersionTests()
        {
            // Port 0 lets the system pick a free port; it is released at once so the HttpListener
            // prefix can use it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            baseUrl = "http://127.0.0.1:" + port + "/docfile/software/";
            listener.Prefixes.Add(baseUrl);
            listener.Start();
            // CallerFilePath is filled in at compile time, so the sample is read from the source
            // folder, not from the build output.
            byte[] sample = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(SourceFile()), "data", "PrinterTool.xml"));
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose closes the listener, which ends the serving
                    // thread.
                    try { context = listener.GetContext(); } catch { return; }
                    // Only paths ending in /PrinterTool.xml get the sample; Missing.xml gets a
                    // 404, which the failed-download test relies on.
                    if (context.Request.Url.AbsolutePath.EndsWith("/PrinterTool.xml"))
                    {
                        context.Response.ContentLength64 = sample.Length;
                        context.Response.OutputStream.Write(sample, 0, sample.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private static string SourceFile([CallerFilePath] string path = null)
        {
            return path;
        }

        [Fact]
        public void NewerVersionListedIsReportedWithItsDownload()
        {
            string download;
            string message = CheckVersion.GetUpdateMessage(false, baseUrl + "PrinterTool.xml", "Printer Utility", "1.0.0.0", out download);

            Assert.Contains("1.2.0.0", message);
            // The link comes from the sample's content, which is why it has no port, unlike
            // baseUrl.
            Assert.Equal("http://127.0.0.1/docfile/software/PrinterUtility-1.2.0.0.zip", download);
        }

        [Theory]
        [InlineData("1.2.0.0")]
        [InlineData("2.0.0.0")]
        public void NoNewerVersionIsSilentUnlessAsked(string running)
        {
            string download;
            Assert.Null(CheckVersion.GetUpdateMessage(false, baseUrl + "PrinterTool.xml", "Printer Utility", running, out download));
            Assert.NotNull(CheckVersion.GetUpdateMessage(true, baseUrl + "PrinterTool.xml", "Printer Utility", running, out download));
            Assert.Null(download);
        }

        [Fact]
        public void FailedDownloadIsSilentUnlessAsked()
        {
            string download;
            Assert.Null(CheckVersion.GetUpdateMessage(false, baseUrl + "Missing.xml", "Printer Utility", "1.0.0.0", out download));
            Assert.NotNull(CheckVersion.GetUpdateMessage(true, baseUrl + "Missing.xml", "Printer Utility", "1.0.0.0", out download));
            Assert.Null(download);
        }
    }
}

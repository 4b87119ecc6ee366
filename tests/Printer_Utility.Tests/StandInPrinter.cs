using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// Starts stubs/printer/printer.py (the stand-in label printer) on a free loopback port for one test
    /// and stops it on Dispose. Log holds every command it received. With --usb, --lpt or --samba among
    /// the options it starts stubs/printer/usb_side.py, whose devices go to StubDir, a folder of its own
    /// (the PRINTER_STUB_DIR that the test process must set too, for the win32 stand-in to find them).
    /// </summary>
    public sealed class StandInPrinter : IDisposable
    {
        public static readonly string RepoRoot = FindRepoRoot();
        public readonly int Port;
        /// <summary>The loopback address it listens on (its --host option, else 127.0.0.1).</summary>
        public readonly string Host = "127.0.0.1";
        public readonly string LogPath = Path.GetTempFileName();
        public readonly string StubDir;
        readonly Process process;

        public StandInPrinter(params string[] options)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            bool usbSide = Array.Exists(options, o => o == "--usb" || o == "--lpt" || o == "--samba");
            var info = new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --snmp-port 0 --log \"{2}\" {3}",
                    Path.Combine(RepoRoot, "stubs", "printer", usbSide ? "usb_side.py" : "printer.py"), Port, LogPath, string.Join(" ", options)))
            { UseShellExecute = false, CreateNoWindow = true };
            if (usbSide)
            {
                StubDir = Path.Combine(Path.GetTempPath(), "stub" + Guid.NewGuid().ToString("N"));
                info.EnvironmentVariables["PRINTER_STUB_DIR"] = StubDir;
            }
            int host = Array.IndexOf(options, "--host");
            if (host >= 0) Host = options[host + 1];
            process = Process.Start(info);
            for (int i = 0; i < 100; i++)
            {
                // --samba has no LAN side: the device's description file tells that it is up.
                if (Array.IndexOf(options, "--samba") >= 0 && Directory.Exists(StubDir) && Directory.GetFiles(StubDir, "*.dev", SearchOption.AllDirectories).Length > 0)
                    return;
                try { using (new TcpClient(Host, Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("the stand-in printer did not start");
        }

        /// <summary>
        /// The log once the stand-in has stopped writing to it (it logs a command after it has read it,
        /// so a test that reads right after a send waits for the line).
        /// </summary>
        public string Log
        {
            get
            {
                string log = File.ReadAllText(LogPath);
                for (int i = 0; i < 20; i++)
                {
                    Thread.Sleep(100);
                    string now = File.ReadAllText(LogPath);
                    if (now == log) break;
                    log = now;
                }
                return log;
            }
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
            File.Delete(LogPath);
            if (null != StubDir && Directory.Exists(StubDir)) Directory.Delete(StubDir, true);
        }

        static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "PrinterUtility.sln")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}

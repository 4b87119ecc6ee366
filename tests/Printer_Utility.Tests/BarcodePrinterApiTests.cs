/*
 * Tests for the barcode printer API. PrintToFile sends an emulation's PrintOut through a
 * FileStreamConnection into a temporary file and returns its bytes, so each test can compare the
 * commands an emulation queued with the exact ASCII it should write. The remaining tests run a
 * TCPConnection against a loopback listener and check how TCPConnection writes IP addresses as
 * text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BarcodePrinter_API;
using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Emulation;
using BarcodePrinter_API.Emulation.PPLB;
using BarcodePrinter_API.Emulation.PPLZ;
using Xunit;

namespace Printer_Utility.Tests
{
    public class BarcodePrinterApiTests
    {
        /// <summary>
        /// Runs PrintOut of the emulation through a FileStreamConnection and returns the file.
        /// </summary>
        private static byte[] PrintToFile(IEmulation emulation)
        {
            // GetTempFileName creates the file up front. The finally block deletes it whether
            // PrintOut succeeds or throws.
            string path = Path.GetTempFileName();
            try
            {
                var connection = new FileStreamConnection(path, false);
                // The connection is handed to the emulation's parent printer and opened before
                // PrintOut runs. The file is read only after Close.
                emulation.Parent = new BarcodePrinter(connection);
                connection.Open();
                emulation.PrintOut();
                connection.Close();
                return File.ReadAllBytes(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static byte[] Ascii(string text)
        {
            return Encoding.ASCII.GetBytes(text);
        }

        [Fact]
        public void PplbLabelWithTextAndBarcodeIsWrittenByPrintOut()
        {
            var pplb = new PPLB();
            // The same text goes in once as bytes and once as a string. The expected output shows
            // the bytes quoted ("HELLO") and the string written bare (V00).
            pplb.TextUtil.PrintText(10, 20, PPLBOrient.Clockwise_0_Degrees, PPLBFont.Font_3, 1, 2, false, Ascii("HELLO"));
            pplb.TextUtil.PrintText(10, 40, PPLBOrient.Clockwise_0_Degrees, PPLBFont.Font_3, 1, 2, false, "V00");
            // Code 39 with narrow 2, wide 5, height 50 and readable text on gives
            // B10,60,0,3,2,5,50,B,"123". Here 3 is the type code and B is the readable flag.
            pplb.BarcodeUtil.PrintOneDBarcode(10, 60, PPLBOrient.Clockwise_0_Degrees, PPLBBarCodeType.Code_39, 2, 5, 50, true, Ascii("123"));
            // A 4:1 wide-to-narrow ratio is out of range and queues nothing.
            Assert.Throws<BarcodePrinterIllegalArgumentException>(() =>
                pplb.BarcodeUtil.PrintOneDBarcode(0, 0, PPLBOrient.Clockwise_0_Degrees, PPLBBarCodeType.Code_39, 2, 8, 50, true, Ascii("1")));

            // Width multiple 1 before height multiple 2.
            Assert.Equal("A10,20,0,3,1,2,N,\"HELLO\"\r\nA10,40,0,3,1,2,N,V00\r\nB10,60,0,3,2,5,50,B,\"123\"\r\nP1\r\n",
                Encoding.ASCII.GetString(PrintToFile(pplb)));
        }

        [Fact]
        public void PplzLabelIsFramedAndSerialisedByPrintOut()
        {
            var pplz = new PPLZ();
            pplz.TextUtil.PrintText(10, 20, PPLZOrient.Clockwise_0_Degrees, PPLZFont.Font_Zero, 20, 30, Ascii("HELLO"), 0);
            // Narrow 2 and wide 5 become ^BY2,2.5, because the ratio is 5 / 2 = 2.5. The -1
            // argument shows up as ^SF%%DD,-1 after the data.
            pplz.BarcodeUtil.PrintOneDBarcode(10, 60, PPLZOrient.Clockwise_0_Degrees, 2, 5, 50, PPLZBarCodeType.Code_39, -1, Ascii("AB12"), 'N', 'Y', 'N', 'N', 'N');

            Assert.Equal("^XA\r\n^FO10,20^A0N,30,20^FDHELLO^FS\r\n^FO10,60^BY2,2.5^B3N,N,50,Y,N^FDAB12^SF%%DD,-1^FS\r\n^XZ\r\n",
                Encoding.ASCII.GetString(PrintToFile(pplz)));
            // The next label starts open again.
            Assert.Equal("^XA\r\n^XZ\r\n", Encoding.ASCII.GetString(PrintToFile(pplz)));
        }

        [Fact]
        public void StoredGraphicIsSentAsRunLengthEncodedPcx()
        {
            var pplb = new PPLB();
            // The bitmap is 10 pixels wide, so each 1-bit row needs 2 bytes. That is already even,
            // so the bytes per line stay at 2.
            using (var bitmap = new Bitmap(10, 2))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                }
                bitmap.SetPixel(0, 0, Color.Black);
                pplb.GraphicsUtil.StoreGraphic(bitmap, "LOGO");
            }
            byte[] file = PrintToFile(pplb);

            // The length 133 is the 128-byte PCX header plus the 5 run-length-encoded data bytes
            // checked below.
            byte[] header = Ascii("GM\"LOGO\"133\r\n");
            Assert.Equal(header, new ArraySegment<byte>(file, 0, header.Length));
            var pcx = new byte[133];
            Array.Copy(file, header.Length, pcx, 0, pcx.Length);
            // The PCX header starts with 0x0A, version 5, encoding 1 (run length) and 1 bit per
            // pixel. The window runs from 0,0 to 9,1, little-endian, matching the 10-by-2 bitmap.
            Assert.Equal(new byte[] { 0x0A, 5, 1, 1, 0, 0, 0, 0, 9, 0, 1, 0 }, new ArraySegment<byte>(pcx, 0, 12));
            Assert.Equal(1, pcx[65]);       // planes
            Assert.Equal(2, pcx[66]);       // bytes per line, padded to even
            // Row 0: ink at x=0 is a 0 bit (0x7F), the padding byte white (run 0xC1 of 0xFF);
            // row 1 is one run of two white bytes.
            Assert.Equal(new byte[] { 0x7F, 0xC1, 0xFF, 0xC2, 0xFF }, new ArraySegment<byte>(pcx, 128, 5));
            Assert.Equal("\r\nP1\r\n", Encoding.ASCII.GetString(file, header.Length + pcx.Length, file.Length - header.Length - pcx.Length));
        }

        [Fact]
        public void TcpConnectionReadsThePeersAnswerAndTimesOutWhenItIsSilent()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                var connection = new TCPConnection("127.0.0.1", port);
                // With a 300 ms read timeout, the last Read throws
                // BarcodePrinterReadTimeoutException once the peer has nothing more to send,
                // instead of blocking.
                connection.ReadTimeout = 300;
                connection.Open();
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    connection.Write(Ascii("~HS"));
                    var request = new byte[3];
                    NetworkStream peerStream = peer.GetStream();
                    Assert.Equal(3, peerStream.Read(request, 0, 3));
                    Assert.Equal("~HS", Encoding.ASCII.GetString(request));
                    peerStream.Write(Ascii("OK"), 0, 2);

                    var answer = new byte[16];
                    connection.WaitForData(2000);
                    Assert.Equal(2, connection.Read(answer, 0, answer.Length));
                    Assert.Equal("OK", Encoding.ASCII.GetString(answer, 0, 2));

                    Assert.Throws<BarcodePrinterReadTimeoutException>(() => connection.Read(answer, 0, answer.Length));
                }
                connection.Close();
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void IPv6AddressTextIsExpandedOrCompressedWithoutDottedTail()
        {
            IPAddress address = IPAddress.Parse("::1:2:3:4");
            // Passing true writes all eight groups as four hex digits. Passing false compresses
            // the address, and an IPv4-mapped address keeps hex groups (102:304) rather than a
            // dotted tail. An IPv4 address comes back in dotted form either way.
            Assert.Equal("0000:0000:0000:0000:0001:0002:0003:0004", TCPConnection.IPAddressNonTransitional(true, address));
            Assert.Equal("::ffff:102:304", TCPConnection.IPAddressNonTransitional(false, IPAddress.Parse("::ffff:1.2.3.4")));
            Assert.Equal("192.168.1.1", TCPConnection.IPAddressNonTransitional(true, IPAddress.Parse("192.168.1.1")));
        }
    }
}

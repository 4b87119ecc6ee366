using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Common_Method;
using NVR_Module;
using Xunit;

namespace Printer_Utility.Tests
{
    public class CommonMethodTests
    {
        [Fact]
        public void ConvertFunctionHexRules()
        {
            Assert.Equal("3132", ConvertFunction.DigitToHex("12"));
            Assert.Equal("4120", ConvertFunction.Char0x20To0x7FToHex("A "));
            Assert.Equal("AB", ConvertFunction.HexToChar0x20To0x7F("4142"));
            Assert.Equal(new byte[] { 0x0A, 0x1B }, ConvertFunction.ConvertHexStringToByteArray("0A1B"));
            Assert.Throws<ArgumentException>(() => ConvertFunction.DigitToHex("1a"));
            Assert.Throws<ArgumentException>(() => ConvertFunction.Char0x20To0x7FToHex("A\u0001"));
            Assert.Throws<ArgumentException>(() => ConvertFunction.HexToChar0x20To0x7F("414"));
            Assert.Throws<ArgumentException>(() => ConvertFunction.HexToChar0x20To0x7F("4G"));
            Assert.Throws<ArgumentException>(() => ConvertFunction.HexToChar0x20To0x7F("1F"));
        }

        [Fact]
        public void CharCheckAcceptsOnlyItsClass()
        {
            Assert.True(CharCheck.IsHex("09afAF"));
            Assert.False(CharCheck.IsHex("0g"));
            Assert.True(CharCheck.Is0x20To0xFFExcept0x22("a\u00FF"));
            Assert.False(CharCheck.Is0x20To0x7FExcept0x22("a\"b"));
            Assert.True(CharCheck.IsLetterOrDigitOrSpaceDashUnderscore("Printer 1_a-b"));
            Assert.False(CharCheck.IsLetterOrDigitOrDashUnderscore("a b"));
            Assert.False(CharCheck.IsLetterOrDigit('\u00E9'));
        }

        [Fact]
        public void BitmapExPacksInkAsMsbFirstBits()
        {
            using (Bitmap bmp = new Bitmap(10, 2))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.White);
                bmp.SetPixel(0, 0, Color.Black);
                bmp.SetPixel(9, 1, Color.Black);
                byte[] mono = null;
                Assert.True(BitmapEx.ConvertColorToMono(bmp, ref mono));
                Assert.Equal(new byte[] { 0x80, 0x00, 0x00, 0x40 }, mono);
            }
        }

        [Fact]
        public void FindNvrReadsBlocksWithSerialChecksumAndBadMarker()
        {
            // The Forever area (4 blocks of 256) is zeros; two NVR blocks of 2048 follow at 1024.
            byte[] dump = new byte[1024 + 2 * 2048];
            int good = 1024, bad = 1024 + 2048;
            BitConverter.GetBytes(7u).CopyTo(dump, good + 2048 - 8);
            Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
            crc.SlurpBlock(dump, good, 2048 - 4);
            BitConverter.GetBytes((uint)crc.Crc32Result).CopyTo(dump, good + 2048 - 4);
            new byte[] { (byte)'E', (byte)'R', (byte)'R', (byte)'.' }.CopyTo(dump, bad);
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, dump);
                NVRInfo[] info = AnalyseNVR.FindNVR(file);

                Assert.Equal(6, info.Length);
                Assert.Equal(AreaType.NVR, info[4].type);
                Assert.Equal(1024u, info[4].address);
                Assert.Equal(7u, info[4].serial);
                Assert.True(info[4].iscorrect);
                Assert.False(info[4].isbad);
                Assert.Equal(3072u, info[5].address);
                Assert.True(info[5].isbad);
                Assert.False(info[5].iscorrect);
                Assert.Equal("NVR", info[4].type.ToDescriptionString());

                File.WriteAllBytes(file, new byte[1024]);
                Assert.Null(AnalyseNVR.FindNVR(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ByteArrayConverterParsesDecimalAndFormatsDumpLines()
        {
            Assert.Equal(1234u, ByteArrayConverter.ToUInt32(new byte[] { 0x31, 0x32, 0x33, 0x34 }));
            Assert.Equal(-5, ByteArrayConverter.ToInt32(new byte[] { 0x2D, 0x35 }));
            Assert.Throws<FormatException>(() => ByteArrayConverter.ToUInt32(new byte[] { 0x31, 0x41 }));

            byte[] line = { 0x45, 0x46, 0x00 };
            Assert.Equal("45 46 00 " + new string(' ', 3), ByteArrayConverter.ToHexString(line, 3, 4, true));
            Assert.Equal("46 00 ", ByteArrayConverter.ToHexString(line, 1, 2, 4, false));
            Assert.Equal("EF.", ByteArrayConverter.ToASCIIString(line, 3));
            byte[] buffer = new byte[4];
            ByteArrayConverter.ToSet(buffer, 1, 0xFF, 2);
            Assert.Equal(new byte[] { 0, 0xFF, 0xFF, 0 }, buffer);
        }

        [Fact]
        public void AddressConvertersFillFieldsAndRejectWrongCounts()
        {
            Assert.Equal("192.0.1.0", IPAddressConverter.NormalizationIPv4("192..1."));
            Assert.Throws<ArgumentException>(() => IPAddressConverter.NormalizationIPv4("1.2.3"));
            Assert.Equal("fe80:0:0:0:0:0:0:1", IPAddressConverter.NormalizationIPv6("fe80:::::::1"));
            Assert.Throws<ArgumentException>(() => IPAddressConverter.NormalizationIPv6("fe80::1"));
            Assert.Equal("10.0.0.5:9100", IPAddressConverter.ToString("10.0.0.5", 9100));
            Assert.Equal("[fe80::1]:9100", IPAddressConverter.ToString("fe80::1", 9100));

            Assert.Equal("00:11:00:BB:CC:00", MACAddressConverter.Normalization("00:11::BB:CC:"));
            string hex = MACAddressConverter.RemoveColon("00:11:AA:BB:CC:DD");
            Assert.Equal("0011AABBCCDD", hex);
            Assert.Equal("00:11:AA:BB:CC:DD", MACAddressConverter.AddColon(hex));
            Assert.Throws<ArgumentException>(() => MACAddressConverter.AddColon("0011AABBCCD"));
            Assert.Throws<ArgumentException>(() => MACAddressConverter.AddColon("0011AABBCCDG"));
            Assert.Throws<ArgumentException>(() => MACAddressConverter.RemoveColon("00:11:AA:BB:CC"));
        }

        [Fact]
        public void UnitConverterRoundTrips()
        {
            Assert.Equal(300m, UnitConverter.MMToDots(25.4m, 300));
            Assert.Equal(25.4m, UnitConverter.DotsToMM(300m, 300));
            Assert.Equal(1m, Common_Method.UnitConverter.MMToInch(Common_Method.UnitConverter.InchToMM(1m)));
            Assert.Equal(2m, Common_Method.UnitConverter.DotsToInch(Common_Method.UnitConverter.InchToDots(2m, 203), 203));
            Assert.Equal(12.5m, Common_Method.UnitConverter.MM0_1ToMM(Common_Method.UnitConverter.MMToMM0_1(12.5m)));
            Assert.Equal(2m, Common_Method.UnitConverter.ByteToKByte(2048u));
            Assert.Equal(3 * 1024 * 1024, Common_Method.UnitConverter.MByteToByte(3));
            Assert.Equal(4L * 1024 * 1024 * 1024, Common_Method.UnitConverter.GByteToByte(4));
        }

        [Fact]
        public void BitProcessClearsBitsPastTheWidth()
        {
            byte[] row = { 0xFF, 0xFF, 0xFF };
            BitProcess.ReserveBit(row, 1, 12);
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xF0 }, row);
        }

        [Fact]
        public void GetResourceStringFollowsTheChosenCultureWithFallback()
        {
            string dir = Path.Combine(Path.GetTempPath(), "grs" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "zh-TW"));
            try
            {
                SaveResourceAssembly(dir, null, "TestRes.Strings.resources", new[] { "MSG_A", "Hello", "MSG_B", "Only neutral" });
                SaveResourceAssembly(Path.Combine(dir, "zh-TW"), new CultureInfo("zh-TW"), "TestRes.Strings.zh-TW.resources", new[] { "MSG_A", "Ni hao" });
                Assembly assembly = Assembly.LoadFrom(Path.Combine(dir, "TestRes.dll"));

                GetResourceString.Set("TestRes.Strings", assembly);
                GetResourceString.Set("en-US");
                Assert.Equal("Hello", GetResourceString.GetString("MSG_A"));
                GetResourceString.Set("zh-TW");
                Assert.Equal("Ni hao", GetResourceString.GetString("MSG_A"));
                Assert.Equal("Only neutral", GetResourceString.GetString("MSG_B"));
            }
            finally
            {
                GetResourceString.Set("");
            }
        }

        /// <summary>
        /// Saves TestRes.dll (or its satellite for culture) holding one string table.
        /// </summary>
        private static void SaveResourceAssembly(string dir, CultureInfo culture, string resourceName, string[] pairs)
        {
            AssemblyName name = new AssemblyName(culture == null ? "TestRes" : "TestRes.resources") { Version = new Version(1, 0, 0, 0) };
            if (culture != null)
                name.CultureInfo = culture;
            string file = name.Name + ".dll";
            AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
            ModuleBuilder module = builder.DefineDynamicModule(name.Name, file);
            IResourceWriter writer = module.DefineResource(resourceName, "strings", ResourceAttributes.Public);
            for (int i = 0; i < pairs.Length; i += 2)
                writer.AddResource(pairs[i], pairs[i + 1]);
            builder.Save(file);
        }

        [Fact]
        public void ProgressFormEndsOkCancelOrAbort()
        {
            Assert.Equal(DialogResult.OK, RunProgressForm((sender, e) =>
            {
                sender.SetProgress(0, CombineString.StartMessageForProgressBar("Send, "));
                sender.SetProgress(5, 10);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar("Send, "));
            }, null));

            Assert.Equal(DialogResult.Cancel, RunProgressForm((sender, e) =>
            {
                while (!sender.CancellationPending)
                    Thread.Sleep(10);
                e.Cancel = true;
            }, form => ((Button)form.Controls.Find("button_Cancel", true)[0]).PerformClick()));

            Assert.Equal(DialogResult.Abort, RunProgressForm((sender, e) =>
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar("Send, ", "Open fail."));
            }, form => form.Close()));
        }

        /// <summary>
        /// Shows a ProgressForm on the tests' UI thread; userAction, if any, runs 300 ms after it
        /// shows, as the user would click. A dialog still open after 30 s is closed.
        /// </summary>
        private static DialogResult RunProgressForm(ProgressForm.DoWorkEventHandler work, Action<ProgressForm> userAction)
        {
            DialogResult result = DialogResult.None;
            using (ProgressForm form = new ProgressForm())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                form.DoWork += work;
                form.AddDateTimeInfo = true;
                timer.Tick += (s, e) => { timer.Stop(); userAction(form); };
                if (userAction != null)
                    form.Shown += (s, e) => timer.Start();
                PageHarness.RunModal(() => result = form.ShowDialog(), 30);
            }
            return result;
        }
    }
}

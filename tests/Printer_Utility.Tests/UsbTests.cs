/*
 * Drives FormMain and its pages end to end against a StandInPrinter over USB, SAM-BA and LPT. Each
 * test starts a StandInPrinter with its own options and builds a Program around it. Program points
 * the win32 library at the printer's folder through PRINTER_STUB_DIR, builds a hidden FormMain
 * with fresh settings in a temporary folder, and undoes both on Dispose. Private handlers are
 * invoked by name through PageHarness, and each test asserts on the printer's log, on control text
 * or on files written. In the nested using blocks Program is disposed first, so the form goes away
 * while the printer still runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common_Method;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The USB and LPT jobs through FormMain's and the pages' own handlers, against the stand-in printer's
    /// USB and LPT sides (stubs/printer/usb_side.py) reached through the win32 stand-in (libwin32stub.so,
    /// mapped in by the assemblies' dllmap), each in a device folder of its own.
    /// </summary>
    public class UsbTests
    {
        /// <summary>
        /// A FormMain that is never shown, with its settings in a temporary folder, its toolbar and pages
        /// built and its handle created, on the port given, the win32 stand-in looking in printer's folder.
        /// </summary>
        sealed class Program : IDisposable
        {
            /// <summary>
            /// A fresh GUID per instance keeps the settings of concurrent or leftover runs apart;
            /// Dispose deletes the folder recursively.
            /// </summary>
            readonly string folder = Path.Combine(Path.GetTempPath(), "UsbTests_" + Guid.NewGuid().ToString("N"));
            public readonly FormMain Form;

            public Program(StandInPrinter printer, string port)
            {
                // The variable is process-wide, so it stays set until Dispose clears it.
                Environment.SetEnvironmentVariable("PRINTER_STUB_DIR", printer.StubDir);
                Directory.CreateDirectory(folder);
                Form = new FormMain(new string[0]);
                // Settings are rooted in the private folder and reset to defaults before the port
                // is chosen, so nothing from an earlier run leaks in.
                Form.setting = new Setting(folder);
                Form.setting.Reset();
                Form.setting.AppInfo.Main_CurrentPortName = port;
                // Auto-detect starts off; the tests' click on the Auto-detect USB item then
                // toggles it on and fills the USB device path and model.
                Form.setting.AppInfo.Menu_EnabledAutoDetectUSB = false;
                // The toolbar, list view and pages are built in this order by calling FormMain's
                // private initializers by name.
                PageHarness.Call(Form, "toolStrip_Init", true);
                PageHarness.Call(Form, "mainlistview_Init", true);
                PageHarness.Call(Form, "page_Init", true);
                // Reading Handle makes WinForms create the window handle without showing the form;
                // the value itself is not used.
                IntPtr handle = Form.Handle;
            }

            /// <summary>The page in the field of that name, made FormMain's CurrentPage as a pick in the list does.</summary>
            public T Page<T>(string field) where T : UserControl
            {
                T page = PageHarness.Get<T>(Form, field);
                // CurrentPage is set before LoadSetting, matching the order a pick in the list
                // uses.
                Form.CurrentPage = page;
                ((PageBase)(object)page).LoadSetting();
                return page;
            }

            /// <summary>Runs a page's progress callback as its ProgressForm does; returns the lines it showed.</summary>
            public string Work(object page, string callback)
            {
                using (ProgressForm progress = new ProgressForm { Argument = Form })
                {
                    // The callback gets the ProgressForm as sender and an empty DoWorkEventArgs,
                    // the shape of a BackgroundWorker DoWork handler.
                    PageHarness.RunModal(() => PageHarness.Call(page, callback, progress, new DoWorkEventArgs(null)), 20);
                    ListBox lines = (ListBox)progress.Controls.Find("listBox_Message", true)[0];
                    // The joined lines serve as the failure message in asserts, so a broken run
                    // shows what the page reported.
                    return string.Join("\n", lines.Items.Cast<object>());
                }
            }

            public void Dispose()
            {
                Form.Dispose();
                Directory.Delete(folder, true);
                // Clearing the variable last leaves it in place while the form is being disposed.
                Environment.SetEnvironmentVariable("PRINTER_STUB_DIR", null);
            }
        }

        [Fact]
        public void AutoDetectPicksTheUsbPrinterAndSyncReadsItOverUsb()
        {
            using (StandInPrinter printer = new StandInPrinter("--usb", "--model", "CP-2140", "--dpi", "300"))
            using (Program program = new Program(printer, "USB"))
            {
                // Setting > Auto-detect USB, switched on.
                PageHarness.Call(program.Form, "autoDetectUSBToolStripMenuItem_Click", null, EventArgs.Empty);
                // The detected device path must carry the printer's ids and serial, and the model
                // name comes from the printer.
                Assert.Contains("vid_1209&pid_0001#0000000001", program.Form.setting.AppInfo.Main_USBDevicePath);
                Assert.Equal("CP-2140", program.Form.setting.AppInfo.Main_USBModelName);

                PageHarness.RunModal(() => PageHarness.Call(program.Form, "toolStripButton_SyncPrinter_Click", null, EventArgs.Empty), 10);
                Assert.Contains("USB info", printer.Log);
                // The DPI combo box shows the printer's --dpi 300 only after the sync has read it
                // back over USB.
                Assert.Equal("300 DPI", PageHarness.Get<ToolStripComboBox>(program.Form, "toolStripComboBox_DPI").Text);
            }
        }

        [Fact]
        public void GetStatusAnswersOverUsb()
        {
            using (StandInPrinter printer = new StandInPrinter("--usb", "--error", "10"))
            using (Program program = new Program(printer, "USB"))
            {
                PageHarness.Call(program.Form, "autoDetectUSBToolStripMenuItem_Click", null, EventArgs.Empty);
                PageHarness.RunModal(() => PageHarness.Call(program.Form, "toolStripButton_GetStatus_Click", null, EventArgs.Empty), 10);
                Assert.Contains("USB laststate", printer.Log);
                // The label is compared with the resource string, not a literal, so the check
                // holds for any language resource.
                Assert.Equal(GetResourceString.GetString("STATUS_NO_PAPER"), PageHarness.Get<ToolStripLabel>(program.Form, "toolStripLabel_Status").Text);
            }
        }

        [Fact]
        public void ToolPageStatusQueryStreamsItsTextOverUsb()
        {
            using (StandInPrinter printer = new StandInPrinter("--usb", "--serial", "USB0042"))
            using (Program program = new Program(printer, "USB"))
            {
                PageHarness.Call(program.Form, "autoDetectUSBToolStripMenuItem_Click", null, EventArgs.Empty);
                PageTool page = program.Page<PageTool>("pageTool");
                // Exactly the TITLE_GET_CONFIG item ends up checked; every other item is
                // unchecked, so only that query is sent.
                foreach (ListViewItem item in ((ListView)page.Controls.Find("listView_Status", true)[0]).Items)
                    item.Checked = item.Name == "TITLE_GET_CONFIG";
                // The button is looked up before the click so its Enabled state can be polled
                // while the read runs.
                Button get = (Button)page.Controls.Find("button_Status_Get", true)[0];
                PageHarness.Call(page, "button_Status_Get_Click", null, EventArgs.Empty);
                // The read ends when the printer has been silent for the command's read timeout.
                PageHarness.WaitFor(() => get.Enabled, 15);
                Assert.Contains("SERIAL: USB0042", page.Controls.Find("richTextBox_Status_Text", true)[0].Text);
            }
        }

        [Fact]
        public void PictureCaptureSavesTheStandInsImageAsPng()
        {
            string pictures = Path.Combine(Path.GetTempPath(), "UsbTestsPictures_" + Guid.NewGuid().ToString("N"));
            string label = Path.GetTempFileName();
            // The label file is 8 × 20 = 160 bytes, matching the printer's --image-width 8 and the
            // 20 rows asserted below.
            File.WriteAllBytes(label, Enumerable.Repeat((byte)0x55, 8 * 20).ToArray());
            try
            {
                using (StandInPrinter printer = new StandInPrinter("--usb", "--image-width", "8"))
                using (Program program = new Program(printer, "USB"))
                {
                    PageHarness.Call(program.Form, "autoDetectUSBToolStripMenuItem_Click", null, EventArgs.Empty);
                    PageTest page = program.Page<PageTest>("pageTest");
                    // Single throws unless exactly one such check box exists, so a duplicate name
                    // fails the test.
                    page.Controls.Find("checkBox_Command_GetSavePicture", true).Cast<CheckBox>().Single().Checked = true;
                    page.Controls.Find("textBox_Command_SavePath", true)[0].Text = pictures;
                    // The private send list is set by reflection to the one label file.
                    page.GetType().GetField("sendFileList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, new List<string> { label });
                    string lines = program.Work(page, "CallBack_CommandSend");

                    // Expected path: the save folder, a 00000001 subfolder, then the label's name
                    // with the suffix _00000000.Png.
                    string png = Path.Combine(pictures, "00000001", Path.GetFileNameWithoutExtension(label) + "_00000000.Png");
                    Assert.True(File.Exists(png), lines);
                    using (System.Drawing.Image image = System.Drawing.Image.FromFile(png))
                    {
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                        // A width of 64 means each of the 8 bytes in a row gives 8 pixels; the
                        // height is the 20 rows of the label.
                        Assert.Equal(64, image.Width);
                        Assert.Equal(20, image.Height);
                    }
                }
            }
            finally
            {
                File.Delete(label);
                if (Directory.Exists(pictures)) Directory.Delete(pictures, true);
            }
        }

        /// <summary>
        /// The Download page's Send, Backup and Erase of a SAM-BA device: a boot and a firmware .bin go to
        /// the stand-in's flash, a backup holds the firmware at its flash address, an erase clears it.
        /// </summary>
        [Fact]
        public void SambaFirmwareSendBackupAndEraseActOnTheFlash()
        {
            string dir = Path.Combine(Path.GetTempPath(), "UsbTestsBin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // The firmware image is 5000 bytes of the pattern i × 7 (wrapping at 256), placed
                // at flash address 0x40000; the boot image is 3000 zero bytes at address 0.
                byte[] firmware = AtmelBinTests.MakeBin(3, 0x40000, Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray(), true);
                string boot = Path.Combine(dir, "boot.bin"), fw = Path.Combine(dir, "fw.bin"), backup = Path.Combine(dir, "backup.dat");
                File.WriteAllBytes(boot, AtmelBinTests.MakeBin(2, 0, new byte[3000], false));
                File.WriteAllBytes(fw, firmware);
                using (StandInPrinter printer = new StandInPrinter("--samba", "--flash-size", "0x80000"))
                using (Program program = new Program(printer, "USB"))
                {
                    PageHarness.Call(program.Form, "autoDetectUSBToolStripMenuItem_Click", null, EventArgs.Empty);
                    // Auto-detect has to have found a SAM-BA device before the Download page can
                    // act on it.
                    Assert.True(Atmel_Module.ATMEL_Control.IsAtmelDevice(program.Form.PortName, program.Form.PortInfo));
                    PageDownload page = program.Page<PageDownload>("pageDownload");
                    var bins = new Atmel_Module.AnalyseAtmelBin(new[] { boot, fw });
                    Assert.True(bins.IsAtmelBin(true));
                    // The parsed bins and the backup path are put into the page's private fields
                    // by reflection.
                    page.GetType().GetField("AtmelBinList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, bins);
                    page.GetType().GetField("saveFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, backup);

                    string lines = program.Work(page, "CallBack_FirmwareSend");
                    Assert.Contains("write flash 0x00040000", printer.Log);
                    // Both images must be written: the firmware at 0x40000 and the boot at 0.
                    Assert.Contains("write flash 0x00000000", printer.Log);
                    lines += program.Work(page, "CallBack_BackupFlash");
                    byte[] flash = File.ReadAllBytes(backup);
                    // Within the 0x80000-byte backup, the bytes from offset 0x40000 must equal the
                    // firmware file exactly; lines accumulate across calls as the failure message.
                    Assert.True(firmware.SequenceEqual(flash.Skip(0x40000).Take(firmware.Length)), lines);

                    lines += program.Work(page, "CallBack_EraseFlash");
                    lines += program.Work(page, "CallBack_BackupFlash");
                    // After the erase, a second backup must read back as all 0xFF bytes.
                    Assert.True(File.ReadAllBytes(backup).All(b => b == 0xFF), lines);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LptPortOpensAndASendArrives()
        {
            using (StandInPrinter printer = new StandInPrinter("--lpt", "LPT1"))
            using (Program program = new Program(printer, "LPT"))
            {
                int index = 0;
                // The index is passed by ref and may be updated by CreateInterface.
                var connection = program.Form.CreateInterface(false, false, false, ref index, 5, 5, false);
                connection.Write(System.Text.Encoding.ASCII.GetBytes("^XA^FDLPT^FS^XZ"));
                program.Form.CloseInterface(connection, false, true);
                // The printer's log can trail the close, so this polls up to 50 × 100 ms, about 5
                // seconds, for "LPT1 closed" before asserting.
                for (int i = 0; i < 50 && !printer.Log.Contains("LPT1 closed"); i++) System.Threading.Thread.Sleep(100);
                // The job is 15 bytes: ^XA (3) + ^FDLPT (6) + ^FS (3) + ^XZ (3).
                Assert.Contains("LPT1 job 1: 15 raw bytes", printer.Log);
            }
        }
    }
}

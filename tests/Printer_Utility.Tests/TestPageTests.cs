using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common_Method;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Test page's jobs against the stand-in printer on LAN: test prints of listed files,
    /// picture capture after each file, and the interface test.
    /// </summary>
    public class TestPageTests : IDisposable
    {
        /// <summary>
        /// Holds the job files, the saved pictures and the image-compare trees, all removed
        /// together when the test ends.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "TestPageTests_" + Guid.NewGuid().ToString("N"));

        public TestPageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // Raw print data with no ESC in it: bytes 1, 2, 3 ... and from 'A' on past 26.
        string Job(string name, int bytes)
        {
            string path = Path.Combine(folder, name);
            // Values 1 to 26 are written as they are; past that, i=27 gives 'A'+1 = 'B' and i=52
            // gives 'A'. So no byte is 27 (ESC), and Job("label.prn", 6) is 01 02 03 04 05 06.
            File.WriteAllBytes(path, Enumerable.Range(1, bytes).Select(i => (byte)(i < 27 ? i : 'A' + i % 26)).ToArray());
            return path;
        }

        // The page as FormMain shows it: the current page, with its settings loaded.
        static PageTest ShownPage(FormMain form)
        {
            PageTest page = new PageTest(form);
            // Reading Handle creates the page's window, so the workers' Invoke calls have a target
            // even though the page is never shown.
            IntPtr handle = page.Handle;
            form.CurrentPage = page;
            // The page is never shown, so its Load handler is called here by hand to load its
            // settings.
            PageHarness.Call(page, "PageTest_Load", null, EventArgs.Empty);
            return page;
        }

        [Fact]
        public void CommandSendWritesEveryCheckedFileEachRound()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTest page = ShownPage(form))
            {
                // As Import adds its lines: checked; a missing file is left out.
                PageHarness.Call(page, "AddItemToListView", "tabPage_Command", Job("a.prn", 300), true);
                // Unchecked, so it is not sent; 600 in the assert is a.prn's 300 bytes times the
                // two rounds.
                PageHarness.Call(page, "AddItemToListView", "tabPage_Command", Job("b.prn", 200), false);
                // No file is written at this path, so the page should leave this line out of the
                // list.
                PageHarness.Call(page, "AddItemToListView", "tabPage_Command", Path.Combine(folder, "none.prn"), true);
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_Command_RoundTimes").Value = 2;
                PageHarness.RunModal(() => PageHarness.Call(page, "button_Command_Send_Click", null, EventArgs.Empty), 15);
                Assert.True(PageHarness.WaitFor(() => printer.Log.Contains("closed"), 5), printer.Log);
                // One connection; the two rounds of a.prn arrive as one raw job.
                Assert.Contains("job 1: 600 raw bytes", printer.Log);
            }
        }

        // Sends one file with picture saving on and returns how the progress dialog ended. The Send
        // button allows picture saving on USB only; its worker is run here as the button runs it, on LAN.
        DialogResult SendWithPictures(FormMain form, PageTest page, int seconds)
        {
            PageHarness.Get<CheckBox>(page, "checkBox_Command_GetSavePicture").Checked = true;
            PageHarness.Get<TextBox>(page, "textBox_Command_SavePath").Text = folder;
            // Sets the list the worker reads directly, with one 6-byte job, because the Send
            // button's own path is skipped here.
            typeof(PageTest).GetField("sendFileList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(page, new[] { Job("label.prn", 6) }.ToList());
            ProgressForm progress = new ProgressForm { Argument = form };
            progress.DoWork += (s, e) => PageHarness.Call(page, "CallBack_CommandSend", s, e);
            DialogResult result = DialogResult.None;
            // When the watchdog closes the dialog, ShowDialog returns; the cancel test expects
            // Cancel in that case.
            PageHarness.RunModal(() => result = progress.ShowDialog(), seconds);
            return result;
        }

        [Fact]
        public void SavedPictureIsTheImageThePrinterCaptured()
        {
            using (StandInPrinter printer = new StandInPrinter("--image-width", "2"))
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTest page = ShownPage(form))
            {
                SendWithPictures(form, page, 20);

                Assert.Contains("img S", printer.Log);
                Assert.Contains("img D", printer.Log);
                Assert.Contains("img Z", printer.Log);
                // Exactly one picture must be saved, in the 00000001 subfolder of the save path.
                string png = Directory.GetFiles(Path.Combine(folder, "00000001")).Single();
                Assert.Equal("label_00000000.png", Path.GetFileName(png).ToLowerInvariant());
                using (Bitmap picture = new Bitmap(png))
                {
                    // Bytes 01 02 03 04 05 06 in rows of 2 bytes: 16 x 3 dots, a set bit drawn black.
                    Assert.Equal(new Size(16, 3), picture.Size);
                    // The first byte, 01 = 00000001, covers x 0 to 7 with its top bit leftmost, so
                    // only x=7 is black.
                    Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(7, 0).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), picture.GetPixel(6, 0).ToArgb());
                    // The second byte, 02 = 00000010, covers x 8 to 15, so x = 8+6 = 14 is black.
                    Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(14, 0).ToArgb());
                }
            }
        }

        [Fact]
        public void PictureSavingIsTurnedOffOnTheUiThreadWhenThePrinterRefusesImageMode()
        {
            // The flag is static and shared by every test, so its value is kept here and restored
            // in finally.
            bool check = Control.CheckForIllegalCrossThreadCalls;
            // As under a debugger: a control changed off its own thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (StandInPrinter printer = new StandInPrinter("--no-image-capture"))
                using (FormMain form = PageHarness.MainOnLan(printer.Port))
                using (PageTest page = ShownPage(form))
                {
                    // OK shows the run finished even though the printer refused image mode.
                    Assert.Equal(DialogResult.OK, SendWithPictures(form, page, 15));
                    // Cleared on the UI thread; with the cross-thread check on, clearing it from
                    // the worker would have thrown.
                    Assert.False(PageHarness.Get<CheckBox>(page, "checkBox_Command_GetSavePicture").Checked);
                    Assert.DoesNotContain("img C", printer.Log);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = check;
            }
        }

        [Fact]
        public void CancelEndsThePictureReadWhileThePrinterStaysBusy()
        {
            using (StandInPrinter printer = new StandInPrinter("--image-width", "2", "--busy", "20"))
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTest page = ShownPage(form))
            {
                Stopwatch watch = Stopwatch.StartNew();
                // The dialog is closed after 4 s, which asks the worker to cancel.
                Assert.Equal(DialogResult.Cancel, SendWithPictures(form, page, 4));
                // Finishing within this time shows the picture read stopped on cancel instead of
                // waiting for the printer.
                Assert.True(watch.Elapsed.TotalSeconds < 12, watch.Elapsed.ToString());
            }
        }

        [Fact]
        public void ImageCompareSavesEveryPictureOfTheTreeUnderItsOwnSubfolder()
        {
            // Both trees hold a.png and sub/c.png, each a blank 4x4 bitmap, so every pair matches.
            foreach (string side in new[] { "contrast", "comparison" })
            {
                Directory.CreateDirectory(Path.Combine(folder, side, "sub"));
                foreach (string name in new[] { "a.png", Path.Combine("sub", "c.png") })
                    using (Bitmap picture = new Bitmap(4, 4))
                        picture.Save(Path.Combine(folder, side, name), System.Drawing.Imaging.ImageFormat.Png);
            }
            using (FormMain form = PageHarness.MainOnLan(9))
            using (PageTest page = ShownPage(form))
            {
                PageHarness.Get<TextBox>(page, "textBox_ImageCompare_Contrast").Text = Path.Combine(folder, "contrast");
                PageHarness.Get<TextBox>(page, "textBox_ImageCompare_Comparison").Text = Path.Combine(folder, "comparison");
                PageHarness.Get<TextBox>(page, "textBox_ImageCompare_Result").Text = Path.Combine(folder, "result");
                PageHarness.RunModal(() => PageHarness.Call(page, "button_ImageCompare_Compare_Click", null, EventArgs.Empty), 15);

                // The match keeps its subfolder under "The Same" in the result folder.
                Assert.True(File.Exists(Path.Combine(folder, "result", "The Same", "sub", "c.png")));
                // One row for each compared pair of pictures: a.png and sub/c.png.
                Assert.Equal(2, PageHarness.Get<ListView>(page, "listView_ImageCompare").Items.Count);
            }
        }

        [Fact]
        public void InterfaceTestReadsTheFullStatusEachRound()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTest page = ShownPage(form))
            {
                // radioButton3 picks the query whose 144-byte status reply is checked below.
                PageHarness.Get<RadioButton>(page, "radioButton3").Checked = true;
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_InterfaceTest_RoundTimes").Value = 2;
                PageHarness.RunModal(() => PageHarness.Call(page, "button_InterfaceTest_Send_Click", null, EventArgs.Empty), 15);
                string text = PageHarness.Get<RichTextBox>(page, "richTextBox_InterfaceTest_Text").Text;
                // Each round's reply is the 144 bytes of the status text.
                Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("Response: ")));
                // Each round's text has to hold the whole status reply, not just part of it.
                Assert.Equal(2, text.Split('\n').Count(l => l.Contains("PRINTER STATUS")));
                // A shorter reply would make the page write this resource message into the text.
                Assert.DoesNotContain(GetResourceString.GetString("MSG_DATA_FORMAT_WRONG_OR_DATA_ERROR"), text);
            }
        }
    }
}

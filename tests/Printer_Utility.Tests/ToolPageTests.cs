using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// A FormMain that is never shown (so no settings file is read or written), its port set to
    /// LAN at the stand-in printer the way the Port Setting dialog sets it, and the pages' private
    /// handlers called by name.
    /// </summary>
    static class PageHarness
    {
        public static FormMain MainOnLan(int port)
        {
            FormMain form = new FormMain(new string[0]);
            form.setting = new Setting(Path.GetTempPath());
            form.setting.AppInfo.Main_CurrentPortName = "LAN";
            form.setting.AppInfo.Main_LAN_Address = "127.0.0.1";
            form.setting.AppInfo.Main_LAN_PortNumber = port;
            // The status worker and the test pages hand their text over through Invoke.
            IntPtr handle = form.Handle;
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).Single(i =>
                i.Name == method && i.GetParameters().Length == args.Length &&
                i.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(b => b));
            return m.Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Runs a handler that opens a progress dialog; a dialog still open after the given
        /// seconds (a run that does not end, or one left showing its errors) is closed so the test
        /// fails instead of hanging.
        /// </summary>
        public static void RunModal(Action click, int seconds)
        {
            using (System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = seconds * 1000 })
            {
                watchdog.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        f.Close();
                };
                watchdog.Start();
                click();
            }
        }

        /// <summary>Pumps the message loop until the condition holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    /// <summary>
    /// The Tool page's jobs against the stand-in printer on LAN: single commands and the status
    /// query with its log.
    /// </summary>
    public class ToolPageTests
    {
        static PageTool LoadedPage(FormMain form)
        {
            PageTool page = new PageTool(form);
            PageHarness.Call(page, "PageTool_Load", null, EventArgs.Empty);
            return page;
        }

        [Fact]
        public void SingleCommandSendsTheChosenCommandInOneBlock()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTool page = LoadedPage(form))
            {
                PageHarness.Get<RadioButton>(page, "radioButton_MediaCalibration").Checked = true;
                PageHarness.Get<ComboBox>(page, "comboBox_MediaCalibration").SelectedIndex = 2;
                PageHarness.RunModal(() => PageHarness.Call(page, "button_SingleCommand_Send_Click", null, EventArgs.Empty), 10);
                Assert.True(PageHarness.WaitFor(() => printer.Log.Contains("closed"), 5), printer.Log);
                // One command line ended by CR LF (the stand-in marks a bare LF as <LF>).
                Assert.Matches(new Regex(@"LAN:\d+ sc 2\r?$", RegexOptions.Multiline), printer.Log);
                Assert.DoesNotContain("reboot", printer.Log);
            }
        }

        [Fact]
        public void ChangeEmulationWritesTheEmulationIdsThenReboots()
        {
            using (FormMain form = PageHarness.MainOnLan(9))
            using (PageTool page = LoadedPage(form))
            {
                PageHarness.Get<RadioButton>(page, "radioButton_ChangeEmulation").Checked = true;
                ComboBox emulation = PageHarness.Get<ComboBox>(page, "comboBox_SelectEmulation");
                string[] expected = Constant.strEmulation.Select(d =>
                    0x30 == d.Value ? ArgCommand.Setnvrs(false, 1, "33,1,1;") :
                    0x55 == d.Value ? ArgCommand.Setnvrs(false, 1, "33,1,2;") :
                    ArgCommand.Setnvrs(false, 2, string.Format("31,{0},{1};33,1,0;", d.Value.ToString().Length, d.Value))).ToArray();
                for (int i = 0; i < expected.Length; i++)
                {
                    emulation.SelectedIndex = i;
                    Assert.Equal(expected[i] + Constant.strReboot1, PageHarness.Call(page, "GetData_Page_SingleCommand", false));
                }
                // Sleep time and tracking are stored, then the printer restarts with reboot 3.
                PageHarness.Get<RadioButton>(page, "radioButton_SleepTime").Checked = true;
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_SleepTime").Value = 45;
                Assert.Equal(ArgCommand.Setnvrs(false, 1, "229,2,45;") + Constant.strReboot3, PageHarness.Call(page, "GetData_Page_SingleCommand", false));
            }
        }

        static string GetStatus(FormMain form, PageTool page, string itemName)
        {
            ListView list = PageHarness.Get<ListView>(page, "listView_Status");
            list.Items[itemName].Checked = true;
            PageHarness.Call(page, "button_Status_Get_Click", null, EventArgs.Empty);
            Button get = PageHarness.Get<Button>(page, "button_Status_Get");
            Assert.False(get.Enabled);
            // The read ends 3 s after the last byte, and the page switches back to idle.
            Assert.True(PageHarness.WaitFor(() => get.Enabled, 15));
            return PageHarness.Get<RichTextBox>(page, "richTextBox_Status_Text").Text;
        }

        [Fact]
        public void StatusQueryStreamsTheReplyIntoTheTextAndTheLog()
        {
            string logFile = Path.GetTempFileName();
            try
            {
                using (StandInPrinter printer = new StandInPrinter("--fw-version", "V9.87"))
                using (FormMain form = PageHarness.MainOnLan(printer.Port))
                using (PageTool page = LoadedPage(form))
                {
                    // What the Log dialog's OK does.
                    typeof(PageTool).GetField("logFilename", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, logFile);
                    PageHarness.Call(page, "SetButtonLog", false);
                    string text = GetStatus(form, page, "TITLE_GET_FIRMWARE_VERSION");
                    PageHarness.Call(page, "button_Status_StopLogging_Click", null, EventArgs.Empty);
                    Assert.Contains("V9.87", text);
                    Assert.Contains("ver 1", printer.Log);
                    Assert.Contains("V9.87", File.ReadAllText(logFile));
                }
            }
            finally
            {
                File.Delete(logFile);
            }
        }

        [Fact]
        public void ObjectInquiryListsWhatThePrinterHolds()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTool page = LoadedPage(form))
            {
                string text = GetStatus(form, page, "TITLE_GET_GRAPHICS_LIST");
                Assert.Contains("objinquiry 0 0 2", printer.Log);
                Assert.Contains("TOTAL", text);
            }
        }

        [Fact]
        public void ComOnlyQueryIsRefusedOnLanWithoutOpeningThePort()
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (FormMain form = PageHarness.MainOnLan(printer.Port))
            using (PageTool page = LoadedPage(form))
            {
                PageHarness.Get<ListView>(page, "listView_Status").Items["TITLE_GET_SYSTEM_VERSION"].Checked = true;
                // The refusal is a message box, closed here after a second.
                PageHarness.RunModal(() => PageHarness.Call(page, "button_Status_Get_Click", null, EventArgs.Empty), 1);
                Thread.Sleep(300);
                // Only the fixture's own start-up probe connected.
                Assert.Single(Regex.Matches(printer.Log, "connect from").Cast<Match>());
                Assert.True(PageHarness.Get<Button>(page, "button_Status_Get").Enabled);
            }
        }

        [Fact]
        public void StatusPageStartsIdleWithOneItemChecked()
        {
            using (FormMain form = PageHarness.MainOnLan(9))
            using (PageTool page = LoadedPage(form))
            {
                ListView list = PageHarness.Get<ListView>(page, "listView_Status");
                Assert.Equal(new[] { list.Items[0] }, list.CheckedItems.Cast<ListViewItem>());
                // Checking another item unchecks the first; unchecking the last one keeps it.
                list.Items[3].Checked = true;
                Assert.Equal(new[] { list.Items[3] }, list.CheckedItems.Cast<ListViewItem>());
                list.Items[3].Checked = false;
                Assert.Equal(new[] { list.Items[3] }, list.CheckedItems.Cast<ListViewItem>());
                Assert.True(PageHarness.Get<Button>(page, "button_Status_Get").Enabled);
                Assert.False(PageHarness.Get<Button>(page, "button_Status_Stop").Enabled);
                Assert.False(PageHarness.Get<Button>(page, "button_Status_SendFile").Enabled);
                Assert.False(PageHarness.Get<Button>(page, "button_Status_StopLogging").Enabled);
            }
        }
    }
}

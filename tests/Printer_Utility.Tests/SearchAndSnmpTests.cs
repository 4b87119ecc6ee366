using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Common_Method;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Search and SNMP pages' jobs, run through their own handlers against the stand-in printer's
    /// SNMP agent on UDP 161 of a loopback address of its own (127.0.0.x), which the SNMPSearchAddress
    /// setting points the discovery at.
    /// </summary>
    public class SearchAndSnmpTests
    {
        /// <summary>
        /// A FormMain that is never shown, with its settings in a temporary folder, its pages built and
        /// the named page made the current one, as the main list does when the page is chosen.
        /// </summary>
        internal sealed class PageHost : IDisposable
        {
            /// <summary>
            /// A new folder for each host, named from a GUID without dashes; Dispose deletes it
            /// with everything in it.
            /// </summary>
            readonly string folder = Path.Combine(Path.GetTempPath(), "SearchAndSnmpTests_" + Guid.NewGuid().ToString("N"));
            public readonly FormMain Form;
            public readonly UserControl Page;
            /// <summary>
            /// Texts of the message boxes and progress-dialog lines that AnswerDialogs met, in the
            /// order seen, so a test can assert on exact messages or on their absence.
            /// </summary>
            public readonly List<string> Dialogs = new List<string>();
            /// <summary>The file name a save dialog is answered with.</summary>
            public string SaveAs;

            /// <summary>
            /// pageField names the private FormMain field that holds the page. searchAddress goes
            /// into the static Properties.Settings.Default before the form exists, so it stays set
            /// for the rest of the process until the next host overwrites it.
            /// </summary>
            public PageHost(string pageField, string searchAddress)
            {
                Properties.Settings.Default["SNMPSearchAddress"] = searchAddress;
                Directory.CreateDirectory(folder);
                Form = new FormMain(new string[0]);
                // The setting is replaced and reset before the init calls below, so they run
                // against the temporary folder.
                Form.setting = new Setting(folder);
                Form.setting.Reset();
                // Each init is found by Call as a one-argument method taking a bool; a wrong name
                // throws MissingMethodException.
                Call(Form, "toolStrip_Init", true);
                Call(Form, "mainlistview_Init", true);
                Call(Form, "page_Init", true);
                // GetField returns null for a wrong field name, which then fails here with a
                // NullReferenceException.
                Page = (UserControl)typeof(FormMain).GetField(pageField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                Form.CurrentPage = Page;
                // What the page's Load does when it is first shown.
                ((PageBase)Page).LoadSetting();
                // Creating the control and then reading Handle makes the page's window exist, so
                // BeginInvoke and Invoke on it have a target.
                Page.CreateControl();
                IntPtr handle = Page.Handle;
            }

            public T Control<T>(string name) where T : Control
            {
                // Searches all nested controls; indexing [0] throws when no control has the name,
                // and the cast throws when the type differs.
                return (T)Page.Controls.Find(name, true)[0];
            }

            /// <summary>
            /// Runs a handler of the page, answering its message boxes with OK and closing a progress
            /// dialog left open on an error; their texts go to Dialogs.
            /// </summary>
            public object Run(string method, params object[] args)
            {
                // Ticks every 100 ms, but only while messages are pumped, that is while the
                // handler sits in a modal dialog's loop. The using block stops and disposes it
                // once the handler returns.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) => AnswerDialogs();
                    timer.Start();
                    // The return value of the handler comes back through Call's Invoke, so a
                    // non-void handler's result is available to the test.
                    return Call(Page, method, args);
                }
            }

            void AnswerDialogs()
            {
                // OpenForms is copied first because clicking a button can close a form and change
                // the collection during enumeration.
                List<Form> open = new List<Form>();
                foreach (Form form in Application.OpenForms) open.Add(form);
                foreach (Form form in open)
                {
                    foreach (Control c in form.Controls.Find("button_Cancel", true))
                    {
                        // An enabled button_Cancel reading Close is taken as a finished progress
                        // dialog; its message lines are recorded before it is closed.
                        if (c.Text == "Close" && c.Enabled)
                        {
                            foreach (object line in ((ListBox)form.Controls.Find("listBox_Message", true)[0]).Items) Dialogs.Add(line.ToString());
                            ((Button)c).PerformClick();
                        }
                    }
                    // SaveAs is consumed by one dialog only, so later save dialogs are left alone.
                    if (SaveAs != null && form.Text == "Save As")
                    {
                        // Mono's save dialog: the file name box, then its Save button.
                        List<Control> all = new List<Control>();
                        Collect(form, all);
                        // The file name box is the enabled ComboBox whose text ends in .txt; if
                        // none is found, Find returns null and this line throws.
                        all.Find(c => c is ComboBox && c.Enabled && c.Text.EndsWith(".txt")).Text = SaveAs;
                        // clicked after this tick, so that a message box the dialog shows can't stop the timers
                        form.BeginInvoke((Action)((Button)all.Find(c => c is Button && c.Text.Replace("&", "") == "Save")).PerformClick);
                        // Cleared so the next tick does not refill a dialog still closing.
                        SaveAs = null;
                    }
                    // Message boxes are recognised by type name; the text comes from the private
                    // msgbox_text field where the type has one, else from the form's title.
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Dialogs.Add(text == null ? form.Text : (string)text.GetValue(form));
                        foreach (Control c in form.Controls)
                        {
                            // The ampersand is stripped because a mnemonic may mark a letter of
                            // the caption; only the first OK button is clicked.
                            if (c is Button && c.Text.Replace("&", "") == "OK") { ((Button)c).PerformClick(); break; }
                        }
                    }
                }
            }

            /// <summary>
            /// Depth-first, parent before children, so the result holds every descendant of the
            /// dialog, not only its direct controls.
            /// </summary>
            static void Collect(Control parent, List<Control> all)
            {
                foreach (Control c in parent.Controls)
                {
                    all.Add(c);
                    Collect(c, all);
                }
            }

            public void Dispose()
            {
                Form.Dispose();
                // The deletion is recursive, so whatever the Setting wrote there goes too.
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Invokes the first method, public or not, whose name and parameter count match and whose
        /// parameters accept each argument. A null argument fits any parameter type, so with null
        /// as sender the first overload of that arity in reflection order wins. For example,
        /// Call(page, "x_Click", null, EventArgs.Empty) matches (object, EventArgs).
        /// </summary>
        internal static object Call(object target, string method, params object[] args)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public))
            {
                ParameterInfo[] parameters = m.GetParameters();
                if (m.Name != method || parameters.Length != args.Length) continue;
                bool fits = true;
                // Every argument must fit; one mismatch leaves fits false for the rest of the
                // loop.
                for (int i = 0; i < args.Length; i++) fits &= args[i] == null || parameters[i].ParameterType.IsInstanceOfType(args[i]);
                if (fits) return m.Invoke(target, args);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Shared by all tests, so access goes through a lock, since Random is not thread-safe.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>A loopback address of the test's own, so that its agent can take UDP port 161.</summary>
        static string LoopbackAddress()
        {
            lock (random) return "127.0.0." + random.Next(2, 254);
        }

        /// <summary>The stand-in with its SNMP agent on host:161, started and answering.</summary>
        static StandInPrinter Agent(string host, params string[] options)
        {
            // Options given by the caller follow the host and port, so a test can add --model or
            // --sysobjectid.
            List<string> all = new List<string> { "--host", host, "--snmp-port", "161" };
            all.AddRange(options);
            StandInPrinter printer = new StandInPrinter(all.ToArray());
            // Waits at most 50 × 100 ms = 5 s for the agent's start line; on timeout it still
            // returns, and the test fails later on its assertions.
            for (int i = 0; i < 50 && !printer.Log.Contains("SNMP: v1 agent"); i++) Thread.Sleep(100);
            return printer;
        }

        static ListViewItem Row(ListView list, string name)
        {
            // The indexer looks up by key and gives null when no row has it; the assert message
            // then reports how many rows there were.
            ListViewItem item = list.Items[name];
            Assert.True(item != null, "no row " + name + " in " + list.Items.Count + " rows");
            return item;
        }

        [Fact]
        public void SearchListsTheStandInWithItsModelAndTheRawPortItsAgentWalks()
        {
            string host = LoopbackAddress();
            using (StandInPrinter printer = Agent(host, "--model", "CP-3140"))
            using (PageHost program = new PageHost("pageSearch", host))
            {
                program.Run("button_Printer_Search_Click", null, EventArgs.Empty);

                // The failure message joins any dialog texts with the agent's log for diagnosis.
                Assert.True(program.Dialogs.Count == 0, string.Join("|", program.Dialogs) + printer.Log);
                ListViewItem row = Row(program.Control<ListView>("listView_Printer"), host);
                Assert.Equal("LAN", row.Group.Name);
                Assert.Equal("CP-3140", row.Text);
                // Not 9100: the port comes from the tcpConnLocalPort walk.
                Assert.Equal(printer.Port.ToString(), row.SubItems[3].Text);
            }
        }

        [Fact]
        public void SearchLeavesOutAnAgentOutsideTheVendorPrefixes()
        {
            string host = LoopbackAddress();
            using (StandInPrinter printer = Agent(host, "--sysobjectid", "1.3.6.1.4.1.9999.1.1"))
            using (PageHost program = new PageHost("pageSearch", host))
            {
                program.Run("button_Printer_Search_Click", null, EventArgs.Empty);

                // The agent was asked for sysObjectID; after a prefix outside the accepted ones,
                // no row is added and sysName is never requested.
                Assert.Contains("SNMP get 1.3.6.1.2.1.1.2.0", printer.Log);
                Assert.Null(program.Control<ListView>("listView_Printer").Items[host]);
                Assert.DoesNotContain("1.3.6.1.2.1.1.5.0", printer.Log);
            }
        }

        [Fact]
        public void ActiveDeviceAimsTheLanPortAtOneRowAndTheMultiLanListAtSeveral()
        {
            using (PageHost program = new PageHost("pageSearch", "127.0.0.1"))
            {
                ListView list = program.Control<ListView>("listView_Printer");
                // Arguments are tab, address, interface, model, the semicolon list of open ports,
                // and the raw port chosen from it.
                program.Run("AddItemToListView", "tabPage_Printer", "127.0.0.5", InterfaceType.LAN, "CP-2140 Pro", "80;6101", "6101");
                program.Run("AddItemToListView", "tabPage_Printer", "127.0.0.6", InterfaceType.LAN, "CP-2140 Pro", "9100", "9100");
                list.Items["127.0.0.5"].Checked = true;

                // With one checked row the current port becomes LAN at that row's address and raw
                // port, 6101 here.
                program.Run("button_Printer_ActiveDevice_Click", null, EventArgs.Empty);
                Assert.Equal("LAN", program.Form.CurrentPortName);
                Assert.Equal("127.0.0.5", program.Form.setting.AppInfo.Main_LAN_Address);
                Assert.Equal(6101, program.Form.setting.AppInfo.Main_LAN_PortNumber);

                list.Items["127.0.0.6"].Checked = true;
                // With two checked rows it becomes Multi-LAN, with the list in row order and the
                // first row as the main address.
                program.Run("button_Printer_ActiveDevice_Click", null, EventArgs.Empty);
                Assert.Equal("Multi-LAN", program.Form.CurrentPortName);
                XML app = program.Form.setting.AppInfo;
                Assert.Equal(new[] { "127.0.0.5:6101", "127.0.0.6:9100" },
                    Array.ConvertAll(app.Main_MultiLAN_AddressList, a => a.Address + ":" + a.Port));
                Assert.Equal("127.0.0.5", app.Main_MultiLAN_Address);
                Assert.Empty(program.Dialogs);
            }
        }

        [Fact]
        public void ActiveDeviceRefusesRowsOfTwoInterfacesAndNoRow()
        {
            using (PageHost program = new PageHost("pageSearch", "127.0.0.1"))
            {
                ListView list = program.Control<ListView>("listView_Printer");
                program.Run("button_Printer_ActiveDevice_Click", null, EventArgs.Empty);
                // With no rows at all, the only dialog is the no-selection message.
                Assert.Equal(new[] { GetResourceString.GetString("MSG_NO_ITEM_BE_SELECTED") }, program.Dialogs);

                program.Run("AddItemToListView", "tabPage_Printer", "127.0.0.5", InterfaceType.LAN, "CP-2140 Pro", "9100", "9100");
                program.Run("AddItemToListView", "tabPage_Printer", "/dev/usb0", InterfaceType.USB, "CP-2140 Pro", "", "");
                foreach (ListViewItem item in list.Items) item.Checked = true;
                string port = program.Form.CurrentPortName;
                program.Run("button_Printer_ActiveDevice_Click", null, EventArgs.Empty);
                // Index 1, because index 0 holds the message from the first click; the current
                // port is left unchanged.
                Assert.Equal(GetResourceString.GetString("MSG_ONLY_SUPPORT_SINGLE_INTERFACE"), program.Dialogs[1]);
                Assert.Equal(port, program.Form.CurrentPortName);
            }
        }

        [Fact]
        public void TheRawPortIs9100WhenListedElseTheHighestPortNotTheVendors()
        {
            using (PageHost program = new PageHost("pageSearch", "127.0.0.1"))
            {
                // GetJetDirectPortNumber takes the vendor's sysObjectID and the semicolon list of
                // open ports.
                Func<string, string, int> port = (vendor, ports) => (int)Call(program.Page, "GetJetDirectPortNumber", vendor, ports);
                Assert.Equal(9100, port(".1.3.6.1.4.1.36149.1.1.1", ""));
                // Without 9100 the highest port wins: of 21, 80, 515 and 6101 that is 6101.
                Assert.Equal(6101, port(".1.3.6.1.4.1.36149.1.1.1", "21;80;515;6101"));
                Assert.Equal(9100, port(".1.3.6.1.4.1.36149.1.1.1", "80;9100;9200"));
                // 9200 is one of the second vendor's own ports, and so is every other one here.
                Assert.Equal(9100, port(".1.3.6.1.4.1.1240.5", "23;80;9200"));
                // The same ports under the first vendor give 9200, the highest, since for it 9200
                // is not a vendor port.
                Assert.Equal(9200, port(".1.3.6.1.4.1.36149.1.1.1", "23;80;9200"));
            }
        }

        [Fact]
        public void SnmpSearchListsTheAgentOnLine()
        {
            string host = LoopbackAddress();
            using (StandInPrinter printer = Agent(host, "--model", "CP-3140"))
            using (PageHost program = new PageHost("pageSNMP", host))
            {
                // The SNMP page's own search fills listView_General, with the model in column 1
                // and the status in column 2.
                program.Run("searchToolStripMenuItem_Click", null, EventArgs.Empty);

                ListViewItem row = Row(program.Control<ListView>("listView_General"), host);
                Assert.Equal("CP-3140", row.SubItems[1].Text);
                Assert.Equal(GetResourceString.GetString("STATUS_ON_LINE"), row.SubItems[2].Text);
            }
        }

        [Fact]
        public void SnmpGetFillsThePageFromTheAgent()
        {
            string host = LoopbackAddress();
            using (StandInPrinter printer = Agent(host))
            using (PageHost program = new PageHost("pageSNMP", host))
            {
                // On this page the row takes address, model and status; a null model and an empty
                // status are filled in by Get.
                program.Run("AddItemToListView", "tabPage_General", host, null, "");
                program.Control<ListView>("listView_General").Items[host].Checked = true;

                program.Run("button_General_Get_Click", null, EventArgs.Empty);

                Assert.Equal(GetResourceString.GetString("STATUS_ON_LINE"), program.Control<ListView>("listView_General").Items[host].SubItems[2].Text);
                Assert.Equal(176m, program.Control<NumericUpDown>("numericUpDown_EUROCode").Value);
                Assert.Equal(host, program.Control<Control>("ipAddressControl_IP").Text);
                Assert.Equal("255.0.0.0", program.Control<Control>("ipAddressControl_Submask").Text);
                Assert.Equal((decimal)printer.Port, program.Control<NumericUpDown>("numericUpDown_Port_Number").Value);
            }
        }

        [Fact]
        public void SnmpSendWritesThePageToTheAgentThenRequestsAReset()
        {
            string host = LoopbackAddress();
            using (StandInPrinter printer = Agent(host))
            using (PageHost program = new PageHost("pageSNMP", host))
            {
                program.Run("AddItemToListView", "tabPage_General", host, null, "");
                program.Control<ListView>("listView_General").Items[host].Checked = true;
                // A feed of 2.5 is sent as 25, in tenths, as the first set asserted below shows.
                program.Control<NumericUpDown>("numericUpDown_Feed").Value = 2.5m;
                program.Control<ComboBox>("comboBox_Flow_Control").SelectedIndex = 1;

                program.Run("button_General_Send_Click", null, EventArgs.Empty);

                string log = printer.Log;
                Assert.Contains("SNMP set 1.3.6.1.4.1.1129.1.2.1.1.4.2.1.0 = 25", log);
                Assert.Contains("SNMP set 1.3.6.1.4.1.1129.1.2.1.1.4.1.7.0 = 4", log);
                // The reset request has to be the last set in the log, after every value has been
                // written.
                Assert.EndsWith("SNMP set 1.3.6.1.4.1.1129.1.2.1.1.1.5.1.0 = 2", log.TrimEnd());

                // A later Get reads back what was sent.
                program.Control<NumericUpDown>("numericUpDown_Feed").Value = 0m;
                // Both controls are moved away from the sent values so that the Get below can only
                // restore them from the agent.
                program.Control<ComboBox>("comboBox_Flow_Control").SelectedIndex = 0;
                program.Run("button_General_Get_Click", null, EventArgs.Empty);
                Assert.Equal(2.5m, program.Control<NumericUpDown>("numericUpDown_Feed").Value);
                Assert.Equal(1, program.Control<ComboBox>("comboBox_Flow_Control").SelectedIndex);
            }
        }

        [Fact]
        public void SnmpGetFromAnAddressWithoutAgentMarksTheRowUnknownAndSendsNothing()
        {
            using (PageHost program = new PageHost("pageSNMP", "127.0.0.1"))
            {
                // No agent is started on this address, so every SNMP request to it goes
                // unanswered.
                string host = LoopbackAddress();
                ListView list = program.Control<ListView>("listView_General");
                program.Run("AddItemToListView", "tabPage_General", host, "CP-2140 Pro", GetResourceString.GetString("STATUS_ON_LINE"));
                list.Items[host].Checked = true;
                // Kept to prove that a failed Get leaves the page's controls as they were.
                decimal euro = program.Control<NumericUpDown>("numericUpDown_EUROCode").Value;

                program.Run("button_General_Get_Click", null, EventArgs.Empty);

                Assert.Equal(GetResourceString.GetString("STATUS_UNKNOWN"), list.Items[host].SubItems[2].Text);
                Assert.Equal(euro, program.Control<NumericUpDown>("numericUpDown_EUROCode").Value);
            }
        }

        [Fact]
        public void SnmpDeleteRemovesTheSelectedRows()
        {
            using (PageHost program = new PageHost("pageSNMP", "127.0.0.1"))
            {
                ListView list = program.Control<ListView>("listView_General");
                program.Run("AddItemToListView", "tabPage_General", "127.0.0.5", null, "");
                program.Run("AddItemToListView", "tabPage_General", "127.0.0.6", null, "");
                IntPtr handle = list.Handle; // Mono keeps the selection of a list that has its window
                // Only the first row is selected, so the second must survive the delete.
                list.Items["127.0.0.5"].Selected = true;

                program.Run("deleteToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.Null(list.Items["127.0.0.5"]);
                Assert.NotNull(list.Items["127.0.0.6"]);
            }
        }
    }
}

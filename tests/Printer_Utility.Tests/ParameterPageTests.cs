/*
 * Tests the Printer Parameter page's Get, Send, restore and save jobs, with the page hosted in a
 * separate window while FormMain stays hidden. Program builds FormMain on settings in a throwaway
 * folder and runs its init steps. It selects the page and starts a timer that answers the modal
 * dialogs the jobs raise. Each test starts a StandInPrinter with options that preset its values,
 * and points Program's LAN port at it. The test drives controls by name and clicks a tab's Get or
 * Send. It then checks the controls, the printer's log of received commands, and the dialog texts
 * that Program collected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Printer Parameter page's jobs, run through its own Get/Send handlers against the stand-in
    /// printer over LAN, as FormMain builds the page (settings in a temporary folder, port LAN).
    /// </summary>
    public class ParameterPageTests
    {
        /// <summary>
        /// A FormMain that is never shown (its Load would read the machine's settings and check for
        /// updates), with its pages built and its LAN port pointed at the stand-in.
        /// </summary>
        sealed class Program : IDisposable
        {
            /// <summary>
            /// A fresh folder for each Program, so no test reads another's Setting.xml; Dispose
            /// deletes it with everything in it.
            /// </summary>
            readonly string folder = Path.Combine(Path.GetTempPath(), "ParameterPageTests_" + Guid.NewGuid().ToString("N"));
            public readonly FormMain Form;
            readonly Form host;
            /// <summary>
            /// A WinForms timer ticks on the UI thread while a modal dialog pumps messages, which
            /// lets AnswerDialogs close boxes that would otherwise block a Click call forever.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };
            public readonly PageParameter Page;
            /// <summary>
            /// Filled only by AnswerDialogs; tests clear it between jobs so that an assertion sees
            /// only the last job's messages.
            /// </summary>
            public readonly List<string> Dialogs = new List<string>();

            /// <summary>
            /// port is the StandInPrinter's listening port. emulation sets
            /// Main_CurrentEmulationValue, which the page's Load reads to choose its tabs.
            /// </summary>
            public Program(int port, char emulation = 'Z')
            {
                Directory.CreateDirectory(folder);
                Form = new FormMain(new string[0]);
                Form.setting = new Setting(folder);
                Form.setting.Reset();
                Form.setting.AppInfo.Main_CurrentPortName = "LAN";
                Form.setting.AppInfo.Main_LAN_Address = "127.0.0.1";
                Form.setting.AppInfo.Main_LAN_PortNumber = port;
                Form.setting.AppInfo.Main_CurrentEmulationValue = emulation;
                Form.setting.AppInfo.Menu_EnabledAutoDetectUSB = false;
                // FormLoadSetting's steps after the settings are read.
                timer.Tick += (s, e) => AnswerDialogs();
                // Started before the init steps and before the page is shown, so a dialog raised
                // during any of them is answered too.
                timer.Start();
                Call(Form, "mainMenu_Init", true);
                Call(Form, "toolStrip_Init", true);
                Call(Form, "mainlistview_Init", true);
                Call(Form, "page_Init", true);
                // The user's pick of the page in the list makes it FormMain's CurrentPage.
                Call(Form, "listView_Main_SelectedIndexChanged", null, EventArgs.Empty);
                // Read after page_Init, which is what creates the page instance held in this
                // field.
                Page = (PageParameter)typeof(FormMain).GetField("pageParameter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                // FormMain stays hidden, so the page is shown in a window of its own: showing it
                // runs its Load (tabs for the emulation, settings into the controls).
                host = new Form { Size = Form.Size, ShowInTaskbar = false };
                // Reparenting the page takes it out of FormMain. The tests reach its controls
                // through Page only, never through FormMain's layout.
                Page.Parent = host;
                host.Show();
                // Lets the messages queued by Show run before any test reads or sets a control.
                Application.DoEvents();
            }

            /// <summary>
            /// Searches all nested children. It returns the first match and throws an index error
            /// when no control has that name.
            /// </summary>
            public T Control<T>(string name) where T : Control
            {
                return (T)Page.Controls.Find(name, true)[0];
            }

            /// <summary>
            /// Presses a tab's button as its context menu does, answering Yes to the confirmation
            /// and closing the progress dialog when it stays open on an error. The messages shown
            /// (box texts and progress lines) go to Dialogs.
            /// </summary>
            public void Click(string tab, ButtonType button)
            {
                // Returns only when the handler does. Any confirmation or progress dialog it opens
                // in between is closed by the timer.
                Page.RunClickHandler(tab, button, null, EventArgs.Empty);
            }

            /// <summary>
            /// A progress dialog is recognised by an enabled button_Cancel reading "Close". An open
            /// dialog whose button still reads otherwise is left alone until a later tick. Its
            /// message lines are copied before closing, because Close removes the list.
            /// </summary>
            void AnswerDialogs()
            {
                // Copied into a list first, because clicking a box's button closes a form and
                // changes Application.OpenForms during the loop.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    Button close = null;
                    foreach (Control c in form.Controls.Find("button_Cancel", true))
                    {
                        if (c.Text == "Close" && c.Enabled) close = (Button)c;
                    }
                    if (close != null)
                    {
                        foreach (object line in ((ListBox)form.Controls.Find("listBox_Message", true)[0]).Items)
                        {
                            Dialogs.Add(line.ToString());
                        }
                        close.PerformClick();
                        continue;
                    }
                    // Boxes are matched by their type name. A box without a Yes or OK button is
                    // logged on each tick but never closed.
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Dialogs.Add(form.Text + ": " + MessageText(form));
                        foreach (Control c in form.Controls)
                        {
                            // The ampersand marks a mnemonic in button text, so "&Yes" and "Yes"
                            // match alike.
                            if (c is Button && (c.Text.Replace("&", "") == "Yes" || c.Text.Replace("&", "") == "OK"))
                            {
                                ((Button)c).PerformClick();
                                break;
                            }
                        }
                    }
                }
            }

            static string MessageText(Form box)
            {
                // A private field of the message box form. When it is absent the entry holds only
                // the title followed by ": ".
                FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                return field == null ? "" : (string)field.GetValue(box);
            }

            public void Dispose()
            {
                // The timer is stopped first, so no tick runs against the host or FormMain after
                // they are disposed.
                timer.Dispose();
                host.Dispose();
                Form.Dispose();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Looks up public and non-public instance methods by name on the target's runtime type. An
        /// overloaded name would make GetMethod throw, and a missing one fails on Invoke.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void PPLZGeneralGetFillsTheControls()
        {
            // Each "--param n=v" pair presets one value that the StandInPrinter reports when
            // asked.
            using (StandInPrinter printer = new StandInPrinter("--param", "161=4", "--param", "181=20"))
            using (Program program = new Program(printer.Port))
            {
                program.Click("tabPage_PPLZ_General", ButtonType.Get);
                Assert.Equal(4m, program.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value);
                Assert.Equal(20m, program.Control<NumericUpDown>("numericUpDown_PPLZ_PrintDarkness").Value);
                // Empty means no box was shown and no progress dialog stayed open with an error.
                Assert.Empty(program.Dialogs);
            }
        }

        /// <summary>
        /// Sets the tab's controls, Sends them, clobbers them, and Gets them back from the stand-in,
        /// which keeps what a setnvrs wrote.
        /// </summary>
        static void Run(string[] options, Action<StandInPrinter, Program> job)
        {
            using (StandInPrinter printer = new StandInPrinter(options))
            using (Program program = new Program(printer.Port))
            {
                job(printer, program);
            }
        }

        /// <summary>
        /// sent is a fragment that must appear in the printer log after Send. clobber changes the
        /// controls so that check can only pass if Get really wrote the sent values back.
        /// </summary>
        static void RoundTrip(string tab, Action<Program> set, Action<Program> clobber, Action<Program> check, string sent)
        {
            using (StandInPrinter printer = new StandInPrinter())
            using (Program program = new Program(printer.Port))
            {
                set(program);
                program.Click(tab, ButtonType.Send);
                Assert.Contains(sent, printer.Log);
                // Send's dialogs are dropped, so the assertion after Get sees Get's alone.
                program.Dialogs.Clear();
                clobber(program);
                program.Click(tab, ButtonType.Get);
                Assert.Empty(program.Dialogs);
                check(program);
            }
        }

        [Fact]
        public void PPLZGeneralSendThenGetShowsWhatWasSent()
        {
            // The log shows each written item as number='value', so a Print Speed of 4 appears as
            // 161='4'.
            RoundTrip("tabPage_PPLZ_General",
                p => { p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value = 4; p.Control<ComboBox>("comboBox_PPLZ_Buzzer_Buzzer").SelectedIndex = 1; },
                p => { p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value = 6; p.Control<ComboBox>("comboBox_PPLZ_Buzzer_Buzzer").SelectedIndex = 0; },
                p =>
                {
                    Assert.Equal(4m, p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value);
                    Assert.Equal(1, p.Control<ComboBox>("comboBox_PPLZ_Buzzer_Buzzer").SelectedIndex);
                },
                "161='4'");
        }

        [Fact]
        public void COMSendThenGetShowsWhatWasSent()
        {
            RoundTrip("tabPage_COM",
                p => { p.Control<ComboBox>("comboBox_Baud_Rate").Text = "38400"; p.Control<ComboBox>("comboBox_Parity").SelectedIndex = 2; },
                p => { p.Control<ComboBox>("comboBox_Baud_Rate").Text = "9600"; p.Control<ComboBox>("comboBox_Parity").SelectedIndex = 0; },
                p =>
                {
                    Assert.Equal("38400", p.Control<ComboBox>("comboBox_Baud_Rate").Text);
                    Assert.Equal(2, p.Control<ComboBox>("comboBox_Parity").SelectedIndex);
                },
                "0='38400'");
        }

        [Fact]
        public void LANSendThenGetShowsWhatWasSent()
        {
            RoundTrip("tabPage_LAN",
                p =>
                {
                    p.Control<ComboBox>("comboBox_DHCP").SelectedIndex = 0;
                    p.Control<Control>("ipAddressControl_IP").Text = "10.1.2.3";
                    p.Control<NumericUpDown>("numericUpDown_Port_Number").Value = 9101;
                    p.Control<TextBox>("textBox_HostName").Text = "PRN1";
                },
                p =>
                {
                    p.Control<Control>("ipAddressControl_IP").Text = "192.168.1.1";
                    p.Control<NumericUpDown>("numericUpDown_Port_Number").Value = 9100;
                    p.Control<TextBox>("textBox_HostName").Text = "";
                },
                p =>
                {
                    Assert.Equal("10.1.2.3", p.Control<Control>("ipAddressControl_IP").Text);
                    Assert.Equal(9101m, p.Control<NumericUpDown>("numericUpDown_Port_Number").Value);
                    Assert.Equal("PRN1", p.Control<TextBox>("textBox_HostName").Text);
                },
                "120='167838211'");
        }

        [Fact]
        public void LANIPv6SendThenGetShowsWhatWasSent()
        {
            // Mode index 1 is sent as the value '1'.
            RoundTrip("tabPage_LANIPV6",
                p => { p.Control<ComboBox>("comboBox_IPV6_Mode").SelectedIndex = 1; p.Control<ComboBox>("comboBox_IPV6_Address_Type").SelectedIndex = 2; },
                p => { p.Control<ComboBox>("comboBox_IPV6_Mode").SelectedIndex = 0; p.Control<ComboBox>("comboBox_IPV6_Address_Type").SelectedIndex = 0; },
                p =>
                {
                    Assert.Equal(1, p.Control<ComboBox>("comboBox_IPV6_Mode").SelectedIndex);
                    Assert.Equal(2, p.Control<ComboBox>("comboBox_IPV6_Address_Type").SelectedIndex);
                },
                "140='1'");
        }

        [Fact]
        public void WLANSendThenGetShowsWhatWasSent()
        {
            RoundTrip("tabPage_WLAN",
                p => { p.Control<TextBox>("textBox_WLAN_SSID").Text = "office"; p.Control<NumericUpDown>("numericUpDown_WLAN_PortNumber").Value = 9102; },
                p => { p.Control<TextBox>("textBox_WLAN_SSID").Text = ""; p.Control<NumericUpDown>("numericUpDown_WLAN_PortNumber").Value = 9100; },
                p =>
                {
                    Assert.Equal("office", p.Control<TextBox>("textBox_WLAN_SSID").Text);
                    Assert.Equal(9102m, p.Control<NumericUpDown>("numericUpDown_WLAN_PortNumber").Value);
                },
                "2207='office'");
        }

        [Fact]
        public void BluetoothSendThenGetShowsWhatWasSent()
        {
            RoundTrip("tabPage_Bluetooth",
                p => { p.Control<TextBox>("textBox_BT_DeviceName").Text = "LABEL1"; p.Control<TextBox>("textBox_BT_Pincode").Text = "123456"; },
                p => { p.Control<TextBox>("textBox_BT_DeviceName").Text = ""; p.Control<TextBox>("textBox_BT_Pincode").Text = "0000"; },
                p =>
                {
                    Assert.Equal("LABEL1", p.Control<TextBox>("textBox_BT_DeviceName").Text);
                    Assert.Equal("123456", p.Control<TextBox>("textBox_BT_Pincode").Text);
                },
                "3102='LABEL1'");
        }

        /// <summary>
        /// Restore sets model defaults only in the controls: port 9100 and speed 6 come back, and
        /// no setnvr write reaches the printer log.
        /// </summary>
        [Fact]
        public void RestoreToDefaultPutsTheModelDefaultsBackWithoutPrinterIO()
        {
            Run(new string[0], (printer, p) =>
            {
                p.Control<NumericUpDown>("numericUpDown_Port_Number").Value = 9101;
                p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value = 4;
                Call(p.Page, "restoreToDefaultToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(9100m, p.Control<NumericUpDown>("numericUpDown_Port_Number").Value);
                Assert.Equal(6m, p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value);
                Assert.DoesNotContain("setnvr", printer.Log);
            });
        }

        [Fact]
        public void SavedSettingsOfEveryTabLoadBack()
        {
            Run(new string[0], (printer, p) =>
            {
                p.Control<NumericUpDown>("numericUpDown_Port_Number").Value = 9101;
                p.Control<TextBox>("textBox_BT_DeviceName").Text = "LABEL1";
                // SaveSetting copies the controls into AppInfo, which the Parameter_LAN_PortNumber
                // assertion shows. The later LoadSetting copies them back after restore has
                // cleared them.
                p.Page.SaveSetting();
                Assert.Equal(9101, p.Form.setting.AppInfo.Parameter_LAN_PortNumber);
                Call(p.Page, "restoreToDefaultToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.NotEqual("LABEL1", p.Control<TextBox>("textBox_BT_DeviceName").Text);
                p.Page.LoadSetting();
                Assert.Equal(9101m, p.Control<NumericUpDown>("numericUpDown_Port_Number").Value);
                Assert.Equal("LABEL1", p.Control<TextBox>("textBox_BT_DeviceName").Text);
            });
        }

        [Fact]
        public void AValueOutOfItsControlsRangeIsReportedAndLeftOut()
        {
            // 99 is outside Print Speed's range and 7 outside the Buzzer's choices. Each must show
            // in a dialog line together with its name.
            Run(new[] { "--param", "161=99", "--param", "46=7" }, (printer, p) =>
            {
                p.Click("tabPage_PPLZ_General", ButtonType.Get);
                Assert.Contains(p.Dialogs, line => line.Contains("Print Speed") && line.Contains("99"));
                Assert.Contains(p.Dialogs, line => line.Contains("Buzzer") && line.Contains("7"));
                // The rejected speed leaves the control at its default of 6 instead of some
                // clamped value.
                Assert.Equal(6m, p.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value);
                // The items after the rejected ones are still read.
                Assert.Equal(101.6m, p.Control<NumericUpDown>("numericUpDown_PPLZ_LabelWidth").Value);
            });
        }

        [Fact]
        public void APrinterWithoutBluetoothOrWLANSaysSo()
        {
            // Both presets are 0, which the page reports with resource messages rather than
            // filling the tabs.
            Run(new[] { "--param", "3100=0", "--param", "200=0" }, (printer, p) =>
            {
                p.Click("tabPage_Bluetooth", ButtonType.Get);
                Assert.Contains(p.Dialogs, line => line.Contains(Common_Method.GetResourceString.GetString("MSG_NO_BLUETOOTH_MODEL")));
                p.Dialogs.Clear();
                p.Click("tabPage_WLAN", ButtonType.Get);
                Assert.Contains(p.Dialogs, line => line.Contains(Common_Method.GetResourceString.GetString("MSG_NO_WIFI_MODEL")));
            });
        }

        [Fact]
        public void ClientIDAndLCDPasswordArePaddedToTheirBoxesLength()
        {
            Run(new string[0], (printer, p) =>
            {
                p.Control<TextBox>("textBox_ClientID").Text = "12AB";
                p.Click("tabPage_LAN", ButtonType.Send);
                // The Client ID box pads on the right with F up to 32 characters: "12AB" plus 28
                // Fs.
                Assert.Contains("2101='12AB" + new string('F', 28) + "'", printer.Log);
                p.Control<TextBox>("textBox_PPLZ_LCD_Password").Text = "12";
                p.Click("tabPage_PPLZ_General", ButtonType.Send);
                // The LCD password pads on the left with zeros to 4 digits, so "12" becomes
                // "0012".
                Assert.Contains("2011='0012'", printer.Log);
            });
        }

        [Fact]
        public void WLANInitSendsOnlyTheInit()
        {
            Run(new string[0], (printer, p) =>
            {
                p.Control<CheckBox>("checkBox_WLAN_Init").Checked = true;
                p.Click("tabPage_WLAN", ButtonType.Send);
                // Carriage returns are removed so that the line matches whether the log ends lines
                // with CRLF or LF. The newline right after 201='1' shows that line carries no
                // other item.
                Assert.Contains("setnvrs 201='1'\n", printer.Log.Replace("\r", ""));
            });
        }

        [Fact]
        public void RTSHandshakeTravelsAsCode3()
        {
            // Flow control value 3 is shown as "RTS". Index 0 is then sent back as '0', checking
            // the mapping both ways.
            Run(new[] { "--param", "4=3" }, (printer, p) =>
            {
                p.Click("tabPage_COM", ButtonType.Get);
                Assert.Equal("RTS", p.Control<ComboBox>("comboBox_Flow_Control").Text);
                p.Control<ComboBox>("comboBox_Flow_Control").SelectedIndex = 0;
                p.Click("tabPage_COM", ButtonType.Send);
                Assert.Contains("4='0'", printer.Log);
            });
        }
    }

    /// <summary>
    /// FormCollection is non-generic, so this yields its items as Form for the copy in
    /// AnswerDialogs.
    /// </summary>
    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            // Lazy, so it reads the live collection; its caller finishes enumerating before any
            // form closes.
            foreach (Form form in forms) yield return form;
        }
    }
}

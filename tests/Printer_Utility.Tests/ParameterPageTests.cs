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
            readonly string folder = Path.Combine(Path.GetTempPath(), "ParameterPageTests_" + Guid.NewGuid().ToString("N"));
            public readonly FormMain Form;
            public readonly PageParameter Page;
            public readonly List<string> Dialogs = new List<string>();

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
                Call(Form, "mainlistview_Init", true);
                Call(Form, "page_Init", true);
                // The user's pick of the page in the list makes it FormMain's CurrentPage.
                Call(Form, "listView_Main_SelectedIndexChanged", null, EventArgs.Empty);
                Page = (PageParameter)typeof(FormMain).GetField("pageParameter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
                Page.CreateControl();
                IntPtr handle = Page.Handle;
            }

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
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                try
                {
                    Page.RunClickHandler(tab, button, null, EventArgs.Empty);
                }
                finally
                {
                    timer.Dispose();
                }
            }

            void AnswerDialogs()
            {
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
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Dialogs.Add(form.Text + ": " + MessageText(form));
                        foreach (Control c in form.Controls)
                        {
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
                FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                return field == null ? "" : (string)field.GetValue(box);
            }

            public void Dispose()
            {
                Form.Dispose();
                Directory.Delete(folder, true);
            }
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        [Fact]
        public void PPLZGeneralGetFillsTheControls()
        {
            using (StandInPrinter printer = new StandInPrinter("--param", "161=4", "--param", "181=20"))
            using (Program program = new Program(printer.Port))
            {
                program.Click("tabPage_PPLZ_General", ButtonType.Get);
                Assert.Equal(4m, program.Control<NumericUpDown>("numericUpDown_PPLZ_PrintSpeed").Value);
                Assert.Equal(20m, program.Control<NumericUpDown>("numericUpDown_PPLZ_PrintDarkness").Value);
                Assert.Empty(program.Dialogs);
            }
        }
    }

    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The main window as the program starts it, its settings in a folder of the test's own: the
    /// page list holds the eight pages, and picking each item shows its page, laid out and
    /// labelled from the .resx files.
    /// </summary>
    public class ScreensTests
    {
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control d in All(k))
                    yield return d;
            }
        }

        /// <summary>
        /// FormMain_Load's steps on a settings file in the test's own folder, as set by the test and with
        /// no USB polling behind the pages; FormMain_Load itself would read the machine's settings file
        /// and look for a new version on the internet.
        /// </summary>
        internal static FormMain StartOn(string folder, Action<XML> set)
        {
            Setting s = new Setting(folder);
            s.Reset();
            s.AppInfo.Menu_EnabledAutoDetectUSB = false;
            set(s.AppInfo);
            s.Save("1.0");
            FormMain form = new FormMain(new string[0]);
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FormMain_Load");
            typeof(FormMain).GetMethod("FormLoadSetting", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(string), typeof(string), typeof(bool) }, null).Invoke(form, new object[] { folder, Setting.SettingFile, true });
            return form;
        }

        [Fact]
        public void EveryPageOpensFromThePageList()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ScreensTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                using (FormMain form = StartOn(folder, s => { }))
                {
                    Application.DoEvents();
                    Assert.True(form.Visible);

                    ListView list = Field<ListView>(form, "listView_Main");
                    List<Control> pages = Field<List<Control>>(form, "pageSelectList");
                    Type[] order = { typeof(PageParameter), typeof(PageDownload), typeof(PageTool), typeof(PageSearch),
                        typeof(PageFont), typeof(PageTest), typeof(PageInternalTool), typeof(PageSNMP) };
                    Assert.Equal(order, pages.Select(p => p.GetType()).ToArray());
                    Assert.Equal(order.Length, list.Items.Count);

                    for (int i = 0; i < list.Items.Count; i++)
                    {
                        // A click focuses the item, then selects it.
                        list.Items[i].Focused = true;
                        list.Items[i].Selected = true;
                        Application.DoEvents();

                        Assert.Same(pages[i], form.CurrentPage);
                        Assert.Equal(new[] { pages[i] }, pages.Where(p => p.Visible));
                        Assert.True(pages[i].Width > 600 && pages[i].Height > 400, order[i].Name + " fills the window: " + pages[i].Size);
                        // Its tabs, labels and buttons carry their texts.
                        TabControl tabs = All(pages[i]).OfType<TabControl>().First();
                        Assert.NotEmpty(tabs.TabPages);
                        string[] blank = All(pages[i]).Where(c => (c is TabPage || c is Label || c is ButtonBase || c is GroupBox) && c.Text.Length == 0)
                            .Select(c => c.Name).ToArray();
                        Assert.True(blank.Length == 0, order[i].Name + ": no text on " + string.Join(", ", blank));
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Setting > Language on the running main window: Chinese (Traditional) shows the menus, the
        /// page list and the pages in zh-TW from the satellite resources; English brings English back.
        /// </summary>
        [Fact]
        public void LanguageMenuSwitchesToTraditionalChineseAndBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ScreensTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (FormMain form = StartOn(folder, s => { }))
                {
                    Func<string[]> shown = () => new[] { Field<ToolStripMenuItem>(form, "settingToolStripMenuItem").Text,
                        Field<ListView>(form, "listView_Main").Items[1].Text, Field<Button>(Field<PageDownload>(form, "pageDownload"), "button_Firmware_Send").Text };

                    Field<ToolStripMenuItem>(form, "zh_TW_ToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "設定", "下載", "傳送" }, shown());
                    Field<ToolStripMenuItem>(form, "en_US_ToolStripMenuItem").PerformClick();
                    Assert.Equal(new[] { "Setting", "Download", "Send" }, shown());
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                Common_Method.GetResourceString.Set("");
                Directory.Delete(folder, true);
            }
        }
    }
}

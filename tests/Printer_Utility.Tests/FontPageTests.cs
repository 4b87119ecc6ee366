using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Font page's own flow around the converter that FontTests checks: Convert takes the
    /// code page, ID and folder from the page, and Font Edit's Import shows what was written.
    /// </summary>
    public class FontPageTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "FontPageTests_" + Guid.NewGuid().ToString("N"));

        public FontPageTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ConvertFromThePageWritesTheIdsFileThatImportShows()
        {
            using (FormMain form = PageHarness.MainOnLan(9))
            using (PageFont page = new PageFont(form))
            using (Font font = new Font("DejaVu Sans", 12))
            {
                form.CurrentPage = page;
                PageHarness.Call(page, "PageFont_Load", null, EventArgs.Empty);
                // What the font dialog's OK does.
                typeof(PageFont).GetField("selectedFont", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, font);
                PageHarness.Call(page, "AddFontIntormation", font);
                PageHarness.Get<ComboBox>(page, "comboBox_Multibyte_Codepage").SelectedIndex =
                    Array.FindIndex(Constant.strFontList, d => d.Codepage == 1252);
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_Multibyte_FontID").Value = 907;
                PageHarness.Get<TextBox>(page, "textBox_Multibyte_SavedFolder").Text = folder;
                PageHarness.RunModal(() => PageHarness.Call(page, "button_Multibyte_Convert_Click", null, EventArgs.Empty), 60);

                string converted = Path.Combine(folder, "907" + Constant.strGALROZA);
                MakeFontFile read = new MakeFontFile();
                Assert.True(read.FromFile(converted));
                Assert.Equal(1252, read.Codepage);
                Assert.True(read.GetCharCount() > 200);

                PageHarness.Call(page, "AnalyzeAndShowInfo", converted);
                ListView info = PageHarness.Get<ListView>(page, "listView_FontEdit_FontInfo");
                Assert.Contains(info.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == read.GetCharCount().ToString());
            }
        }
    }
}

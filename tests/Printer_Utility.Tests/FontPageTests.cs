/*
 * Drives PageFont through its private handlers by reflection with PageHarness, without showing the
 * page. Each test loads the page, sets the font and the Convert inputs, runs the Convert click,
 * then reads the written file back with MakeFontFile. The first test also imports that file into
 * Font Edit and changes a character width. The second test turns on the character file option and
 * answers the message box and file dialog this opens from a timer.
 */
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
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own empty folder under
        /// the temp path, and Dispose deletes it with everything the conversion wrote.
        /// </summary>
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
                // The Load handler runs before any input is set, so nothing it sets can replace
                // the font, code page, ID or folder before Convert reads them.
                PageHarness.Call(page, "PageFont_Load", null, EventArgs.Empty);
                // What the font dialog's OK does.
                typeof(PageFont).GetField("selectedFont", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, font);
                PageHarness.Call(page, "AddFontIntormation", font);
                // FindIndex gives the position of the 1252 entry in Constant.strFontList; if there
                // were none it would give -1, which leaves the combo box with no selection.
                PageHarness.Get<ComboBox>(page, "comboBox_Multibyte_Codepage").SelectedIndex =
                    Array.FindIndex(Constant.strFontList, d => d.Codepage == 1252);
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_Multibyte_FontID").Value = 907;
                PageHarness.Get<TextBox>(page, "textBox_Multibyte_SavedFolder").Text = folder;
                // The Convert click is run inside PageHarness.RunModal with 60 passed, and the
                // file is read only after RunModal returns.
                PageHarness.RunModal(() => PageHarness.Call(page, "button_Multibyte_Convert_Click", null, EventArgs.Empty), 60);

                // The output name is the font ID followed by Constant.strGALROZA, so ID 907 gives
                // 907 plus that suffix in the chosen folder.
                string converted = Path.Combine(folder, "907" + Constant.strGALROZA);
                MakeFontFile read = new MakeFontFile();
                Assert.True(read.FromFile(converted));
                Assert.Equal(1252, read.Codepage);
                // Without a character file the count must exceed 200, where the char-file test
                // below expects only 4.
                Assert.True(read.GetCharCount() > 200);

                PageHarness.Call(page, "AnalyzeAndShowInfo", converted);
                ListView info = PageHarness.Get<ListView>(page, "listView_FontEdit_FontInfo");
                // One row of the info list must show, in its second column, the same character
                // count that MakeFontFile read from the file.
                Assert.Contains(info.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == read.GetCharCount().ToString());

                // Font Edit: a width of 0 leaves the character no data; widening it again gives
                // blank rows.
                NumericUpDown width = PageHarness.Get<NumericUpDown>(page, "numericUpDown_FontEdit_CharWidth");
                width.Value = 0;
                width.Value = 8;
                // After the width went to 0 and back to 8, the preview must still hold an image.
                Assert.NotNull(PageHarness.Get<PictureBox>(page, "pictureBox_FontEdit_PreView").Image);
            }
        }

        [Fact]
        public void ConvertWithACharFileAsksForItAndConvertsOnlyItsChars()
        {
            string chars = Path.Combine(folder, "chars.txt");
            // The character file holds only A and B.
            File.WriteAllText(chars, "AB");
            using (FormMain form = PageHarness.MainOnLan(9))
            using (PageFont page = new PageFont(form))
            using (Font font = new Font("DejaVu Sans", 12))
            using (Timer answer = new Timer { Interval = 200 })
            {
                form.CurrentPage = page;
                PageHarness.Call(page, "PageFont_Load", null, EventArgs.Empty);
                typeof(PageFont).GetField("selectedFont", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(page, font);
                PageHarness.Get<ComboBox>(page, "comboBox_Multibyte_Codepage").SelectedIndex = Array.FindIndex(Constant.strFontList, d => d.Codepage == 1252);
                PageHarness.Get<TextBox>(page, "textBox_Multibyte_SavedFolder").Text = folder;
                PageHarness.Get<CheckBox>(page, "checkBox_Multibyte_Select_Char_File").Checked = true;
                PageHarness.Get<NumericUpDown>(page, "numericUpDown_Multibyte_FontID").Value = 908;
                // shown is filled from inside the timer and checked after RunModal returns.
                string shown = null;
                Func<Control, Control[]> all = null;
                // all is declared null first so the lambda can call itself; it returns every
                // control under c depth first, each control followed by its own children.
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x))).ToArray();
                // The message box's OK, then the file dialog: the file name typed in and Open, clicked
                // after this tick, so that a message box the dialog shows can't stop the timers.
                answer.Tick += (s, e) =>
                {
                    // The visible forms are copied with ToArray before the loop, because clicking
                    // OK or Open closes a form and would change Application.OpenForms while it is
                    // being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The text is read from the private field msgbox_text by reflection.
                            shown = (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
                            all(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        }
                        else if (f.GetType().Name == "DialogForm")
                        {
                            // The file name box is taken as the first control whose type is
                            // exactly ComboBox and that is editable; the exact type test leaves
                            // out classes derived from ComboBox.
                            all(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = chars;
                            // Replace drops a mnemonic ampersand, so both Open and &Open match.
                            Button open = all(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open");
                            f.BeginInvoke((Action)open.PerformClick);
                        }
                    }
                };
                // The timer starts before the Convert click and ticks every 200 ms while the modal
                // windows are open.
                answer.Start();
                PageHarness.RunModal(() => PageHarness.Call(page, "button_Multibyte_Convert_Click", null, EventArgs.Empty), 60);

                // The expected message names the output file for ID 908 and the Western code page.
                Assert.Equal("<FileEvent> 908" + Constant.strGALROZA + " select char file : Western ", shown);
                MakeFontFile read = new MakeFontFile();
                Assert.True(read.FromFile(Path.Combine(folder, "908" + Constant.strGALROZA)));
                // The 4 are A and B plus the question mark and space that FontTests.Convert also
                // appends when it follows the page's steps.
                Assert.Equal(4, read.GetCharCount());
            }
        }
    }
}

/*
 * Converts DejaVu Sans with MakeFontFile, writes the result to a file in a per-test temp folder,
 * reads it back and compares it with what the converter held. Convert repeats the page's
 * conversion steps for a given code page and character list. The tests check three things: the
 * characters and their bits survive a save and read, a glyph moved down and right is saved moved,
 * and a character the code page lacks is left out of the file.
 */
using System;
using System.Drawing;
using System.IO;
using Common_Method;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>
    /// The Font page's jobs: converting a font to a .GALROZA file and editing the converted
    /// glyphs. They draw DejaVu Sans from the Debian fonts-dejavu-core package.
    /// </summary>
    public class FontTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder and font; Dispose frees the font and deletes the
        /// folder with its files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "FontTests_" + Guid.NewGuid().ToString("N"));
        readonly Font font = new Font("DejaVu Sans", 12);

        public FontTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            font.Dispose();
            Directory.Delete(folder, true);
        }

        // The steps of PageFont.CallBack_ConvertFont with a character list.
        MakeFontFile Convert(int codepage, string characters, string filename)
        {
            MakeFontFile makeFontFile = new MakeFontFile(font, codepage, 0, 0);
            makeFontFile.BrightnessThreshold = 0.85;
            // On one stream the steps run in this order: header, scope, character offsets,
            // bitmaps, then the header once more with true after everything else is written.
            using (FileStream outStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false))
            {
                makeFontFile.SetHeader();
                // A question mark and a space are added to every list, so ABgé becomes six
                // characters and A alone becomes three.
                makeFontFile.ConvertCharToBitmap(characters + "? ");
                makeFontFile.ConvertScope();
                makeFontFile.SaveHeader(outStream, false);
                makeFontFile.SaveScope(outStream);
                makeFontFile.SaveCharOffset(outStream);
                makeFontFile.SaveCharBitmap(outStream);
                makeFontFile.SaveHeader(outStream, true);
            }
            return makeFontFile;
        }

        static bool Ink(CHAR_HEADER_EX ch, int x, int y)
        {
            // Reads one pixel of a 1-bit character bitmap; PerLineByte gives the bytes per row for
            // the character's width, and a bit of 1 counts as ink.
            return BitmapEx.Get1BitColor(ch.data, BitmapEx.PerLineByte(ch.header.dfCharW, 1, 1), x, y) == 1;
        }

        [Fact]
        public void ConvertedFontReadsBackWithSameCharactersAndBits()
        {
            // System.Drawing substitutes another family when DejaVu Sans is missing, and Name then
            // differs, so the test stops here instead of comparing another font's bits.
            Assert.Equal("DejaVu Sans", font.Name);
            string filename = Path.Combine(folder, "900" + Constant.strGALROZA);
            MakeFontFile converted = Convert(1252, "ABgé", filename);

            MakeFontFile read = new MakeFontFile();
            Assert.True(read.FromFile(filename));
            Assert.Equal(6, converted.GetCharCount());
            Assert.Equal(converted.GetCharCount(), read.GetCharCount());
            Assert.Equal(1252, read.Codepage);
            Assert.Equal(converted.OutputHeight, read.OutputHeight);
            Assert.Equal(converted.Baseline, read.Baseline);
            // Each of the six characters must keep its width and its bitmap bytes through the save
            // and read.
            foreach (char c in "ABgé? ")
            {
                CHAR_HEADER_EX expected = converted.GetCharData(c);
                CHAR_HEADER_EX actual = read.GetCharData(c);
                Assert.Equal(expected.header.dfCharW, actual.header.dfCharW);
                Assert.Equal(expected.data, actual.data);
            }
            // A must have at least one set byte, so the comparison above is not only of blank
            // glyphs.
            Assert.Contains(read.GetCharData('A').data, b => b != 0);
        }

        [Fact]
        public void MovedGlyphSavesAndReadsBackMoved()
        {
            string filename = Path.Combine(folder, "901" + Constant.strGALROZA);
            Convert(1252, "A", filename);
            MakeFontFile edit = new MakeFontFile();
            Assert.True(edit.FromFile(filename));
            CHAR_HEADER_EX original = edit.GetCharData('A');

            CHAR_HEADER_EX ch = edit.GetCharData('A');
            edit.MoveCharData(ref ch, MoveType.Down);
            edit.MoveCharData(ref ch, MoveType.Right);
            // UpdateCharData stores the glyph after both moves, before Save writes it under the
            // new name.
            edit.UpdateCharData(ref ch);
            edit.SavedFilename = Path.Combine(folder, "edited" + Constant.strGALROZA);
            edit.Save();

            MakeFontFile read = new MakeFontFile();
            Assert.True(read.FromFile(edit.SavedFilename));
            CHAR_HEADER_EX moved = read.GetCharData('A');
            int width = original.header.dfCharW;
            Assert.Equal(width, moved.header.dfCharW);
            for (int y = 0; y < read.OutputHeight; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Each pixel must equal the original pixel one row up and one column left, so
                    // row 0 and column 0 are blank; since the width stays the same, ink in the
                    // last column falls off. For example, ink at (3, 5) in the original is
                    // expected at (4, 6).
                    bool expected = x > 0 && y > 0 && Ink(original, x - 1, y - 1);
                    Assert.Equal(expected, Ink(moved, x, y));
                }
            }
        }

        [Fact]
        public void CharacterOutsideCodePageIsLeftOut()
        {
            string filename = Path.Combine(folder, "902" + Constant.strGALROZA);
            string without = Path.Combine(folder, "903" + Constant.strGALROZA);
            // U+3042 has no code in Western (1252); the euro sign is 0x80 there.
            Convert(1252, "A\u3042\u20AC", filename);
            Convert(1252, "A\u20AC", without);

            MakeFontFile read = new MakeFontFile();
            Assert.True(read.FromFile(filename));
            // U+3042 is dropped, which leaves A, the euro sign, the question mark and the space.
            Assert.Equal(4, read.GetCharCount());
            Assert.NotNull(read.GetCharData(0x80).data);
            // The file must match, byte for byte, the one converted without U+3042.
            Assert.Equal(File.ReadAllBytes(without), File.ReadAllBytes(filename));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Common_Method;

namespace Printer_Utility
{
    /// <summary>
    /// Converts a font into the printer's bitmap font file (.GALROZA) and edits the glyphs of a
    /// converted file.
    /// File layout, in this order:
    /// 1. GALROZA_FONT_HEADER. dfSize is the file length and dfCRC32 the CRC32 of every byte from
    ///    OFFSET_VALUE to the end. dfCharSet holds the code page and dfAscent the baseline row.
    /// 2. dfScopeSize scope records: GALROZA_SCOPE_ST_EX for VERSION_NEW (written here),
    ///    GALROZA_SCOPE_ST for VERSION_OLD (read only). A scope is a run of consecutive codes,
    ///    and dfMappingOffsetTable is the index of its first character in the offset table.
    /// 3. One uint file offset per character, in code order.
    /// 4. The character records, each a CHAR_HEADER followed by dfCharDataLen bytes: dfPixHeight
    ///    rows of PerLineByte(dfCharW, 1, 1) bytes, MSB first, 1 = ink. Characters with the same
    ///    content share one record.
    /// Character codes are the code page's own codes (big-endian bytes, e.g. 0x82A0 for
    /// Shift-JIS), or Unicode code points for 1201 and 12001.
    /// </summary>
    class MakeFontFile
    {
        #region フィールド
        const ushort VarWidthFlag = 0x0100;

        GALROZA_FONT_HEADER m_header;
        // Sorted by value, so scopes, offsets and the next/previous search follow code order.
        List<CHAR_HEADER_EX> m_chars = new List<CHAR_HEADER_EX>();
        List<GALROZA_SCOPE_ST_EX> m_scopes = new List<GALROZA_SCOPE_ST_EX>();
        Encoding m_encoding;
        float m_dpi;
        float m_emPixel;    // font size in pixels
        float m_ascent;     // full cell top to baseline, in pixels
        int m_internalLeading;
        int m_externalLeading;
        #endregion

        #region プロパティ
        public Font Font { get; private set; }
        public string FontName { get; private set; }
        public int Codepage { get; private set; }
        public string SavedFilename { get; set; }

        // Cell of a full-width character before trimming, in pixels.
        public int FullWidth { get; private set; }
        public int FullHeight { get; private set; }
        // Rows trimmed from the top and bottom of the full cell.
        public int TopSpace { get; private set; }
        public int BottomSpace { get; private set; }
        // Cell written to the file.
        public int OutputWidth { get; private set; }
        public int OutputHeight { get; private set; }
        // Row of the output cell on which the characters stand.
        public int Baseline { get; set; }

        // A pixel darker than this (0.0 - 1.0) becomes ink.
        public double BrightnessThreshold { get; set; }

        // Per-character pictures written during conversion into SaveCharPicturePath.
        public bool SaveCharGraphicsDrawArea { get; set; }
        public bool SaveCharGraphicsDrawArea1bpp { get; set; }
        public bool SaveCharGraphicsConverted1bpp { get; set; }
        public string SaveCharPicturePath { get; set; }
        #endregion

        #region コンストラクタ
        public MakeFontFile()
        {
            m_header = NewHeader();
        }

        public MakeFontFile(Font font, int codepage, int topSpace)
            : this(font, codepage, topSpace, 0)
        {
        }

        public MakeFontFile(Font font, int codepage, int topSpace, int bottomSpace)
            : this()
        {
            Font = font;
            FontName = font.Name;
            Codepage = codepage;

            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                m_dpi = g.DpiY;
            }
            FontFamily ff = font.FontFamily;
            float em = ff.GetEmHeight(font.Style);
            float emPixel = font.SizeInPoints * m_dpi / 72f;
            float ascent = ff.GetCellAscent(font.Style) * emPixel / em;
            float descent = ff.GetCellDescent(font.Style) * emPixel / em;
            float lineSpacing = ff.GetLineSpacing(font.Style) * emPixel / em;

            m_emPixel = emPixel;
            m_ascent = ascent;
            FullWidth = (int)Math.Ceiling(emPixel);
            FullHeight = (int)Math.Ceiling(ascent + descent);
            m_internalLeading = Math.Max(0, FullHeight - (int)Math.Ceiling(emPixel));
            m_externalLeading = Math.Max(0, (int)Math.Ceiling(lineSpacing) - FullHeight);
            SetSpace(topSpace, bottomSpace);
        }
        #endregion

        #region 変換
        /// <summary>
        /// Fills the font-derived header fields. The size, scope and width fields are filled by
        /// SaveHeader from the converted characters.
        /// </summary>
        public void SetHeader()
        {
            m_header = NewHeader();
            byte[] face = Encoding.ASCII.GetBytes(FontName ?? "");
            Array.Copy(face, m_header.dfFace, Math.Min(face.Length, m_header.dfFace.Length));
            m_header.dfPoints = (ushort)Math.Round(Font.SizeInPoints);
            m_header.dfVertRes = (ushort)Math.Round(m_dpi);
            m_header.dfHorizRes = (ushort)Math.Round(m_dpi);
            m_header.dfInternalLeading = (ushort)m_internalLeading;
            m_header.dfExternalLeading = (ushort)m_externalLeading;
            m_header.dfItalic = (byte)(Font.Italic ? 1 : 0);
            m_header.dfUnderline = (byte)(Font.Underline ? 1 : 0);
            m_header.dfStrikeOut = (byte)(Font.Strikeout ? 1 : 0);
            m_header.dfWeight = (ushort)(Font.Bold ? 700 : 400);
            m_header.dfCharSet = (ushort)Codepage;
            m_header.dfDefaultChar = '?';
            m_header.dfBreakChar = ' ';
        }

        /// <summary>
        /// Converts every character of one part of the code page: 0 the single-byte scope, 1 the
        /// multi-byte scope, 2 the four-byte scope (Charset.cs).
        /// </summary>
        public void ConvertCharToBitmap(int scopeType)
        {
            MINMAX_L[] scope = scopeType == 0 ? Charset.GetASCIIScope(Codepage)
                : scopeType == 1 ? Charset.GetMultiByteScope(Codepage)
                : Charset.Get4byteScope(Codepage);
            if (scope == null)
                return;

            foreach (MINMAX_L range in scope)
            {
                for (ulong code = range.min; code <= range.max; code++)
                {
                    string s = CodeToString((uint)code);
                    if (s != null)
                        AddChar((uint)code, s);
                }
            }
        }

        /// <summary>
        /// Converts the characters of a list. A character that the code page cannot encode, or
        /// whose code lies outside the code page's scopes, is left out.
        /// </summary>
        public void ConvertCharToBitmap(string contents)
        {
            for (int i = 0; i < contents.Length; i++)
            {
                string s = char.IsSurrogatePair(contents, i) ? contents.Substring(i++, 2) : contents.Substring(i, 1);
                uint? code = StringToCode(s);
                if (code == null || FindChar(code.Value) >= 0 || InScope(code.Value) == false || char.IsControl(s, 0))
                    continue;
                AddChar(code.Value, s);
            }
        }

        /// <summary>
        /// The grid picture of the first character of text, for the preview. The spaces are kept
        /// so that at least one row remains, and can be read back from TopSpace and BottomSpace.
        /// </summary>
        public Image ConvertOneCharToBitmap(string text, int topSpace, int bottomSpace, int multiple)
        {
            SetSpace(topSpace, bottomSpace);
            if (string.IsNullOrEmpty(text))
                return null;

            string s = char.IsSurrogatePair(text, 0) ? text.Substring(0, 2) : text.Substring(0, 1);
            CHAR_HEADER_EX ch = RenderChar(0, s, false);
            if (ch.data == null)
                return null;
            return Gridmap.CreateGridBitmap(ch.header.dfCharOrient, ch.data, ch.data.Length, ch.header.dfCharW, OutputHeight, multiple, Baseline);
        }

        /// <summary>
        /// Builds the scopes from the converted characters and marks each character whose content
        /// equals an earlier one's, so that they share one record in the file.
        /// </summary>
        public void ConvertScope()
        {
            m_scopes.Clear();
            Dictionary<uint, List<int>> sameCrc = new Dictionary<uint, List<int>>();

            for (int i = 0; i < m_chars.Count; i++)
            {
                CHAR_HEADER_EX ch = m_chars[i];
                if (i == 0 || m_chars[i - 1].value + 1 != ch.value)
                {
                    m_scopes.Add(new GALROZA_SCOPE_ST_EX() { dfStartCode = ch.value, dfEndCode = ch.value, dfMappingOffsetTable = (uint)i });
                }
                else
                {
                    GALROZA_SCOPE_ST_EX last = m_scopes[m_scopes.Count - 1];
                    last.dfEndCode = ch.value;
                    m_scopes[m_scopes.Count - 1] = last;
                }

                Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
                crc.SlurpBlock(ch.data, 0, ch.data.Length);
                ch.crc32 = (uint)crc.Crc32Result;
                ch.header.dfCharDataLen = (ushort)ch.data.Length;
                ch.theSameCharIndex = -1;

                List<int> candidates;
                if (sameCrc.TryGetValue(ch.crc32, out candidates) == false)
                {
                    candidates = new List<int>();
                    sameCrc.Add(ch.crc32, candidates);
                }
                foreach (int j in candidates)
                {
                    if (SameContent(m_chars[j], ch))
                    {
                        ch.theSameCharIndex = j;
                        break;
                    }
                }
                if (ch.theSameCharIndex < 0)
                    candidates.Add(i);
                m_chars[i] = ch;
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// Writes the header at the start of the stream. With lastTime, the file is complete, so
        /// its length and CRC32 are filled in first.
        /// </summary>
        public void SaveHeader(FileStream fs, bool lastTime)
        {
            UpdateHeader();
            fs.Seek(0, SeekOrigin.Begin);
            if (lastTime)
            {
                m_header.dfSize = (ulong)fs.Length;
                WriteStruct(fs, m_header);
                fs.Seek(GALROZA_FONT_HEADER.OFFSET_VALUE, SeekOrigin.Begin);
                m_header.dfCRC32 = (uint)new Ionic.Crc.CRC32().GetCrc32(fs);
                fs.Seek(0, SeekOrigin.Begin);
                WriteStruct(fs, m_header);
                fs.Seek(0, SeekOrigin.End);
            }
            else
            {
                WriteStruct(fs, m_header);
            }
        }

        public void SaveScope(FileStream fs)
        {
            foreach (GALROZA_SCOPE_ST_EX scope in m_scopes)
                WriteStruct(fs, scope);
        }

        /// <summary>
        /// Writes the offset table. The records follow it directly, so their offsets are known
        /// from the stream position.
        /// </summary>
        public void SaveCharOffset(FileStream fs)
        {
            uint offset = (uint)(fs.Position + 4L * m_chars.Count);
            int headerSize = Marshal.SizeOf(typeof(CHAR_HEADER));
            for (int i = 0; i < m_chars.Count; i++)
            {
                CHAR_HEADER_EX ch = m_chars[i];
                if (ch.theSameCharIndex >= 0)
                {
                    ch.offset = m_chars[ch.theSameCharIndex].offset;
                }
                else
                {
                    ch.offset = offset;
                    offset += (uint)(headerSize + ch.data.Length);
                }
                m_chars[i] = ch;
                fs.Write(BitConverter.GetBytes(ch.offset), 0, 4);
            }
        }

        public void SaveCharBitmap(FileStream fs)
        {
            foreach (CHAR_HEADER_EX ch in m_chars)
            {
                if (ch.theSameCharIndex >= 0)
                    continue;
                WriteStruct(fs, ch.header);
                fs.Write(ch.data, 0, ch.data.Length);
            }
        }

        /// <summary>
        /// Writes the characters to SavedFilename in the same order as a conversion does.
        /// </summary>
        public void Save()
        {
            using (FileStream fs = new FileStream(SavedFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
            {
                ConvertScope();
                SaveHeader(fs, false);
                SaveScope(fs);
                SaveCharOffset(fs);
                SaveCharBitmap(fs);
                SaveHeader(fs, true);
            }
        }
        #endregion

        #region 読込み
        /// <summary>
        /// Reads a converted font. Returns false when there is no file, or when its version,
        /// length or CRC32 do not match.
        /// </summary>
        public bool FromFile(string filename)
        {
            if (string.IsNullOrEmpty(filename) || File.Exists(filename) == false)
                return false;

            byte[] file = File.ReadAllBytes(filename);
            int headerSize = Marshal.SizeOf(typeof(GALROZA_FONT_HEADER));
            if (file.Length < headerSize)
                return false;
            GALROZA_FONT_HEADER header = ReadStruct<GALROZA_FONT_HEADER>(file, 0);
            if (header.dfVersion != GALROZA_FONT_HEADER.VERSION_OLD && header.dfVersion != GALROZA_FONT_HEADER.VERSION_NEW)
                return false;
            if (header.dfSize != (ulong)file.Length)
                return false;
            Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
            crc.SlurpBlock(file, GALROZA_FONT_HEADER.OFFSET_VALUE, file.Length - GALROZA_FONT_HEADER.OFFSET_VALUE);
            if ((uint)crc.Crc32Result != header.dfCRC32)
                return false;

            int pos = headerSize;
            List<GALROZA_SCOPE_ST_EX> scopes = new List<GALROZA_SCOPE_ST_EX>();
            for (int i = 0; i < header.dfScopeSize; i++)
            {
                if (header.dfVersion == GALROZA_FONT_HEADER.VERSION_NEW)
                {
                    scopes.Add(ReadStruct<GALROZA_SCOPE_ST_EX>(file, pos));
                    pos += Marshal.SizeOf(typeof(GALROZA_SCOPE_ST_EX));
                }
                else
                {
                    GALROZA_SCOPE_ST old = ReadStruct<GALROZA_SCOPE_ST>(file, pos);
                    scopes.Add(new GALROZA_SCOPE_ST_EX() { dfStartCode = old.dfStartCode, dfEndCode = old.dfEndCode, dfMappingOffsetTable = old.dfMappingOffsetTable });
                    pos += Marshal.SizeOf(typeof(GALROZA_SCOPE_ST));
                }
            }

            int charHeaderSize = Marshal.SizeOf(typeof(CHAR_HEADER));
            List<CHAR_HEADER_EX> chars = new List<CHAR_HEADER_EX>();
            foreach (GALROZA_SCOPE_ST_EX scope in scopes)
            {
                for (ulong code = scope.dfStartCode; code <= scope.dfEndCode; code++)
                {
                    long index = scope.dfMappingOffsetTable + (long)(code - scope.dfStartCode);
                    uint offset = BitConverter.ToUInt32(file, (int)(pos + 4 * index));
                    CHAR_HEADER_EX ch = new CHAR_HEADER_EX() { value = (uint)code, offset = offset, theSameCharIndex = -1 };
                    ch.header = ReadStruct<CHAR_HEADER>(file, (int)offset);
                    ch.data = new byte[ch.header.dfCharDataLen];
                    Array.Copy(file, offset + charHeaderSize, ch.data, 0, ch.data.Length);
                    chars.Add(ch);
                }
            }
            chars.Sort((a, b) => a.value.CompareTo(b.value));

            m_header = header;
            m_chars = chars;
            m_scopes = scopes;
            m_encoding = null;
            Font = null;
            FontName = Encoding.ASCII.GetString(header.dfFace).TrimEnd('\0');
            Codepage = header.dfCharSet;
            OutputWidth = header.dfPixWidth;
            OutputHeight = header.dfPixHeight;
            FullWidth = OutputWidth;
            FullHeight = OutputHeight;
            TopSpace = 0;
            BottomSpace = 0;
            Baseline = header.dfAscent;
            SavedFilename = filename;
            return true;
        }
        #endregion

        #region 編集
        public int GetCharCount()
        {
            return m_chars.Count;
        }

        /// <summary>
        /// A copy of the character with this code. When there is none, data is null.
        /// </summary>
        public CHAR_HEADER_EX GetCharData(uint code)
        {
            int index = FindChar(code);
            return index >= 0 ? CopyChar(m_chars[index]) : new CHAR_HEADER_EX();
        }

        // The first character after code, or an empty one (data null).
        public CHAR_HEADER_EX GetNextCharData(uint code)
        {
            int index = FindChar(code);
            index = index >= 0 ? index + 1 : ~index;
            return index < m_chars.Count ? CopyChar(m_chars[index]) : new CHAR_HEADER_EX();
        }

        // The last character before code, or an empty one (data null).
        public CHAR_HEADER_EX GetPreCharData(uint code)
        {
            int index = FindChar(code);
            index = index >= 0 ? index - 1 : ~index - 1;
            return index >= 0 ? CopyChar(m_chars[index]) : new CHAR_HEADER_EX();
        }

        /// <summary>
        /// Stores an edited character. A character left without data (width 0) is removed, so it
        /// is not saved. A code the font does not hold is ignored.
        /// </summary>
        public void UpdateCharData(ref CHAR_HEADER_EX ch)
        {
            int index = FindChar(ch.value);
            if (index < 0)
                return;
            if (ch.data == null)
            {
                m_chars.RemoveAt(index);
                return;
            }
            CHAR_HEADER_EX stored = CopyChar(ch);
            stored.header.dfCharDataLen = (ushort)stored.data.Length;
            stored.header.dfCharDelta = stored.header.dfCharW;
            m_chars[index] = stored;
        }

        /// <summary>
        /// Moves the glyph one dot (dots moved out are lost), clears it, or turns it 180 degrees
        /// within its width and rows.
        /// </summary>
        public void MoveCharData(ref CHAR_HEADER_EX ch, MoveType type)
        {
            if (ch.data == null)
                return;

            int width = ch.header.dfCharW;
            int line = BitmapEx.PerLineByte(width, 1, 1);
            int rows = line == 0 ? 0 : ch.data.Length / line;
            byte[] moved = new byte[ch.data.Length];
            if (type != MoveType.Clear)
            {
                for (int y = 0; y < rows; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (BitmapEx.Get1BitColor(ch.data, line, x, y) == 0)
                            continue;
                        int nx = x, ny = y;
                        switch (type)
                        {
                            case MoveType.Up: ny--; break;
                            case MoveType.Down: ny++; break;
                            case MoveType.Left: nx--; break;
                            case MoveType.Right: nx++; break;
                            case MoveType.Rotate180: nx = width - 1 - x; ny = rows - 1 - y; break;
                        }
                        // Color 0 sets the bit (BitmapEx polarity).
                        if (0 <= nx && nx < width && 0 <= ny && ny < rows)
                            BitmapEx.Set1BitColor(moved, line, nx, ny, 0);
                    }
                }
            }
            ch.data = moved;
        }

        /// <summary>
        /// Toggles the dot under the point (x, y) of the grid picture drawn at this multiple.
        /// </summary>
        public void InverseCharData(ref CHAR_HEADER_EX ch, int multiple, int x, int y)
        {
            if (ch.data == null)
                return;

            int cell = multiple + 1;
            int col = x / cell;
            int row = y / cell;
            int line = BitmapEx.PerLineByte(ch.header.dfCharW, 1, 1);
            if (x < 0 || y < 0 || col >= ch.header.dfCharW || line == 0 || row >= ch.data.Length / line)
                return;
            // Set1BitColor sets the bit for color 0 and clears it otherwise, so passing the
            // current bit inverts it.
            BitmapEx.Set1BitColor(ch.data, line, col, row, BitmapEx.Get1BitColor(ch.data, line, col, row));
        }

        public static Encoding GetEncoding(int codepage)
        {
            return Encoding.GetEncoding(codepage);
        }
        #endregion

        #region 内部処理
        static GALROZA_FONT_HEADER NewHeader()
        {
            return new GALROZA_FONT_HEADER()
            {
                dfVersion = GALROZA_FONT_HEADER.VERSION_NEW,
                dfCopyright = new byte[60],
                dfDevice = new byte[8],
                dfFace = new byte[12],
            };
        }

        void SetSpace(int topSpace, int bottomSpace)
        {
            TopSpace = Math.Max(0, Math.Min(topSpace, FullHeight / 2));
            BottomSpace = Math.Max(0, Math.Min(bottomSpace, FullHeight / 2));
            if (TopSpace + BottomSpace >= FullHeight)
                BottomSpace = Math.Max(0, FullHeight - TopSpace - 1);
            OutputWidth = FullWidth;
            OutputHeight = FullHeight - TopSpace - BottomSpace;
            Baseline = Math.Max(0, Math.Min(OutputHeight, (int)Math.Round(m_ascent) - TopSpace));
        }

        // The header fields that follow from the characters and the edited baseline.
        void UpdateHeader()
        {
            int maxWidth = 0;
            long sumWidth = 0;
            bool varWidth = false;
            foreach (CHAR_HEADER_EX ch in m_chars)
            {
                maxWidth = Math.Max(maxWidth, ch.header.dfCharW);
                sumWidth += ch.header.dfCharW;
                varWidth |= ch.header.dfCharW != m_chars[0].header.dfCharW;
            }
            m_header.dfAscent = (ushort)Baseline;
            m_header.dfPixWidth = (ushort)OutputWidth;
            m_header.dfPixHeight = (ushort)OutputHeight;
            m_header.dfWidthBytes = (ushort)BitmapEx.PerLineByte(OutputWidth, 1, 1);
            m_header.dfMaxWidth = (ushort)maxWidth;
            m_header.dfAvgWidth = (ushort)(m_chars.Count == 0 ? 0 : sumWidth / m_chars.Count);
            m_header.dfScopeSize = (ushort)m_scopes.Count;
            m_header.dfFirstChar = (ushort)(m_chars.Count == 0 ? 0 : m_chars[0].value);
            m_header.dfVarWidth = (byte)(varWidth ? 1 : 0);
            m_header.dfFlags = (ushort)((m_header.dfFlags & ~VarWidthFlag) | (varWidth ? VarWidthFlag : 0));
            // Scopes are always written in the wide form.
            m_header.dfVersion = GALROZA_FONT_HEADER.VERSION_NEW;
        }

        Encoding CodepageEncoding()
        {
            if (m_encoding == null)
                m_encoding = GetEncoding(Codepage);
            return m_encoding;
        }

        /// <summary>
        /// The character of a code, or null when the code page has none for it.
        /// </summary>
        string CodeToString(uint code)
        {
            string s;
            if (Codepage == 1201 || Codepage == 12001)
            {
                if (code > 0x10FFFF || (0xD800 <= code && code <= 0xDFFF))
                    return null;
                s = char.ConvertFromUtf32((int)code);
            }
            else
            {
                int count = code > 0xFFFFFF ? 4 : code > 0xFFFF ? 3 : code > 0xFF ? 2 : 1;
                byte[] bytes = new byte[count];
                for (int i = 0; i < count; i++)
                    bytes[i] = (byte)(code >> (8 * (count - 1 - i)));
                s = CodepageEncoding().GetString(bytes);
                // An invalid sequence decodes to a replacement, which encodes to other bytes.
                if (s.IndexOf('\uFFFD') >= 0 || StringToCode(s) != code)
                    return null;
            }
            bool oneChar = s.Length == 1 || (s.Length == 2 && char.IsSurrogatePair(s, 0));
            return oneChar && char.IsControl(s, 0) == false ? s : null;
        }

        /// <summary>
        /// The code of a character, or null when the code page cannot encode it.
        /// </summary>
        uint? StringToCode(string s)
        {
            if (Codepage == 1201 || Codepage == 12001)
                return (uint)char.ConvertToUtf32(s, 0);

            Encoding enc = CodepageEncoding();
            byte[] bytes = new byte[enc.GetMaxByteCount(s.Length)];
            int count = enc.GetBytes(s, 0, s.Length, bytes, 0);
            if (count <= 0 || count > 4)
                return null;
            Array.Resize(ref bytes, count);
            // A best-fit or replacement character does not decode back to s.
            if (enc.GetString(bytes) != s)
                return null;
            uint code = 0;
            foreach (byte b in bytes)
                code = (code << 8) | b;
            return code;
        }

        bool InScope(uint code)
        {
            foreach (MINMAX_L[] scope in new MINMAX_L[][] { Charset.GetASCIIScope(Codepage), Charset.GetMultiByteScope(Codepage), Charset.Get4byteScope(Codepage) })
            {
                if (scope == null)
                    continue;
                foreach (MINMAX_L range in scope)
                {
                    if (range.min <= code && code <= range.max)
                        return true;
                }
            }
            return false;
        }

        void AddChar(uint code, string s)
        {
            CHAR_HEADER_EX ch = RenderChar(code, s, true);
            if (ch.data == null)
                return;
            int index = FindChar(code);
            if (index >= 0)
                m_chars[index] = ch;
            else
                m_chars.Insert(~index, ch);
        }

        /// <summary>
        /// Draws one character on a cell as wide as its advance and FullHeight high, and keeps
        /// the rows between TopSpace and BottomSpace as 1-bit data. A character without advance
        /// gives no data.
        /// </summary>
        CHAR_HEADER_EX RenderChar(uint code, string s, bool savePicture)
        {
            CHAR_HEADER_EX ch = new CHAR_HEADER_EX() { value = code, theSameCharIndex = -1 };
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;

                int width;
                using (Bitmap measure = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(measure))
                {
                    width = (int)Math.Ceiling(g.MeasureString(s, Font, PointF.Empty, sf).Width);
                }
                if (width <= 0 || OutputHeight <= 0)
                    return ch;

                using (Bitmap bmp = new Bitmap(width, FullHeight, PixelFormat.Format32bppArgb))
                {
                    // The outline is filled rather than drawn as text, which places the glyph
                    // exactly at its metrics on every GDI+ implementation.
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        g.Clear(Color.White);
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.PixelOffsetMode = PixelOffsetMode.Half;
                        path.AddString(s, Font.FontFamily, (int)Font.Style, m_emPixel, PointF.Empty, sf);
                        g.FillPath(Brushes.Black, path);
                    }

                    // The whole draw area is converted, and the output rows are cut from it.
                    int line = BitmapEx.PerLineByte(width, 1, 1);
                    byte[] area = new byte[line * FullHeight];
                    for (int y = 0; y < FullHeight; y++)
                    {
                        for (int x = 0; x < width; x++)
                        {
                            if (bmp.GetPixel(x, y).GetBrightness() < BrightnessThreshold)
                                BitmapEx.Set1BitColor(area, line, x, y, 0);
                        }
                    }
                    ch.data = new byte[line * OutputHeight];
                    Array.Copy(area, line * TopSpace, ch.data, 0, ch.data.Length);
                    ch.header.dfCharW = (ushort)width;
                    ch.header.dfCharDelta = (ushort)width;
                    ch.header.dfCharDataLen = (ushort)ch.data.Length;

                    if (savePicture)
                        SavePicture(code, bmp, area, ch.data, width);
                }
            }
            return ch;
        }

        /// <summary>
        /// Writes the pictures chosen by the SaveCharGraphics options as CODE_DrawArea.png (the
        /// drawn cell), CODE_DrawArea1bpp.png (the cell in 1 bit) and CODE_Converted1bpp.png
        /// (the rows written to the file), CODE being the character code in hexadecimal.
        /// </summary>
        void SavePicture(uint code, Bitmap bmp, byte[] area, byte[] data, int width)
        {
            string name = Path.Combine(SaveCharPicturePath ?? "", code.ToString("X4", CultureInfo.InvariantCulture));
            if (SaveCharGraphicsDrawArea)
                BitmapEx.Save(name + "_DrawArea", ImageFormat.Png, bmp, 0, 0, bmp.Width, bmp.Height);
            if (SaveCharGraphicsDrawArea1bpp)
                BitmapEx.Save1bppIndexed(name + "_DrawArea1bpp", ImageFormat.Png, area, area.Length, width, FullHeight);
            if (SaveCharGraphicsConverted1bpp)
                BitmapEx.Save1bppIndexed(name + "_Converted1bpp", ImageFormat.Png, data, data.Length, width, OutputHeight);
        }

        // The index of code, or the bitwise complement of where it would be inserted.
        int FindChar(uint code)
        {
            int lo = 0, hi = m_chars.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                uint value = m_chars[mid].value;
                if (value == code)
                    return mid;
                if (value < code)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return ~lo;
        }

        static CHAR_HEADER_EX CopyChar(CHAR_HEADER_EX ch)
        {
            if (ch.data != null)
                ch.data = (byte[])ch.data.Clone();
            return ch;
        }

        static bool SameContent(CHAR_HEADER_EX a, CHAR_HEADER_EX b)
        {
            if (a.header.dfCharW != b.header.dfCharW || a.header.dfCharDelta != b.header.dfCharDelta
                || a.header.dfCharOrient != b.header.dfCharOrient || a.data.Length != b.data.Length)
                return false;
            for (int i = 0; i < a.data.Length; i++)
            {
                if (a.data[i] != b.data[i])
                    return false;
            }
            return true;
        }

        static void WriteStruct<T>(Stream stream, T value) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = new byte[size];
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(value, ptr, false);
                Marshal.Copy(ptr, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            stream.Write(bytes, 0, size);
        }

        static T ReadStruct<T>(byte[] bytes, int offset) where T : struct
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(bytes, offset, ptr, size);
                return (T)Marshal.PtrToStructure(ptr, typeof(T));
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
        #endregion
    }
}

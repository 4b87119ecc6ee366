/*
 * Maps a font character-set byte or a code page number to tables of valid character-code ranges,
 * and converts between the two kinds of identifier. Each scope method answers for one code width:
 * GetASCIIScope for single-byte codes, GetMultiByteScope for two-byte or 16-bit codes, and
 * Get4byteScope for four-byte or wider codes. Each returns a static MINMAX_L array of min/max
 * pairs, or null when that width has no codes. A caller can ask all three methods to build the
 * full set a font setting accepts. For every charset byte, the byte overload gives the same ranges
 * as the int overload called with GetCodepage of that byte. All tables are read-only shared state,
 * and no method depends on another having been called first.
 */
namespace Printer_Utility
{
    /// <summary>
    /// Every member is static, and the range tables are private static fields shared by all
    /// callers. Any array a scope method returns from these fields is that same shared instance, so
    /// a caller that writes into it changes the result for every later caller. The only exception
    /// is the four-byte array built for GB2312/54936, which is new on each call.
    /// </summary>
    class Charset
    {
        /// <summary>
        /// 半角文字のコード範囲取得
        /// </summary>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static MINMAX_L[] GetASCIIScope(byte charset)
        {
            // 0xfe is the same charset byte 254 that GetCodepage maps to 12001. For this charset
            // Get4byteScope returns CodePage_12001, which already begins at 0x0020, so the
            // single-byte range is reported as null. Every other byte, including bytes that no
            // method here recognises, gets the shared 0x20–0xFF range, so control codes below 0x20
            // are never part of the single-byte scope.
            if (charset == 0xfe) // GB18030
                return null;
            else
                return CodePage_1252;
        }

        /// <summary>
        /// The int overload follows the same rule as the byte overload, keyed on code page numbers
        /// instead of charset bytes. Calling it with GetCodepage(charset) gives the same table as
        /// calling the byte overload with that charset. For example, byte 0xfe maps to 12001, and
        /// both overloads return null for it.
        /// </summary>
        public static MINMAX_L[] GetASCIIScope(int codepage)
        {
            // 1201 and 12001 are the two code pages whose wider tables start at 0x20.
            // GetMultiByteScope(1201) returns CodePage_1201 and Get4byteScope(12001) returns
            // CodePage_12001, so a separate single-byte range would only repeat codes already
            // covered. Every other number, including 54936 and numbers that appear nowhere in this
            // class, falls through to the 0x20–0xFF table.
            if ((codepage == 1201) || (codepage == 12001))
                return null;
            else
                return CodePage_1252;
        }

        /// <summary>
        /// 全角文字の文字コード範囲を取得
        /// </summary>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static MINMAX_L[] GetMultiByteScope(byte charset)
        {
            // The result stays null for any charset byte the switch does not list, for example 0
            // for West Europe or any unrecognised value. A caller must therefore treat null as "no
            // two-byte codes" rather than as an error.
            MINMAX_L[] scope = null;

            // Each listed charset selects one shared two-byte table whose entries are packed as
            // lead byte times 0x100 plus trail byte. For example, the code with lead byte 0x81 and
            // trail byte 0x40 is stored as 0x8140.
            switch (charset)
            {
                case 128: // SHIFT_JIS
                    // In CodePage_932 the lead bytes run from 0x81 to 0x84, from 0x87 to 0x9F,
                    // from 0xE0 to 0xEA, then 0xED and 0xEE, and from 0xFA to 0xFC. Each row's
                    // trail bytes are split into a band up to 0x7E and a band from 0x80, so 0x7F
                    // is never a valid second byte. For example, 0x817E is inside the first pair
                    // and 0x8180 starts the next pair, but 0x817F lies between them and is
                    // rejected.
                    scope = CodePage_932;
                    break;
                case 129: // KS_C_5601
                    // In CodePage_949, lead bytes 0x81 through 0xC5 allow three trail bands,
                    // 0x41–0x5A, 0x61–0x7A and 0x81–0xFE, with some rows cut short (row 0xA2 stops
                    // at 0xA2E7). Row 0xC6 keeps only 0x41–0x52 and 0xA1–0xFE, and from 0xC7 on
                    // only 0xA1–0xFE is listed. There is no entry at all with lead byte 0xC9 or
                    // 0xFE, so codes such as 0xC9A1 fall outside every range.
                    scope = CodePage_949;
                    break;
                case 134: // GB2312
                    // CodePage_936 is shared by charset 134 and by code pages 936 and 54936. Rows
                    // 0x81–0xA0 and 0xB0–0xF7 allow trail bytes 0x40–0x7E and 0x80–0xFE, except
                    // that row 0xD7 stops at 0xD7F9. Rows 0xA1–0xA9 are partial, rows 0xAA–0xAF
                    // and 0xF8–0xFD stop at trail 0xA1, and the last row holds only 0xFE40–0xFE4F.
                    // Four-byte codes for this charset are not in this table; they come from
                    // Get4byteScope.
                    scope = CodePage_936;
                    break;
                case 136: // CHINESEBIG5
                    // In CodePage_950 the lead bytes run from 0xA1 to 0xF9, and each row allows
                    // trail bytes 0x40–0x7E and 0xA1–0xFE. There are three exceptions. Row 0xA3
                    // stops at 0xA3BF and adds the single code 0xA3E1. Row 0xC6 has only its
                    // 0x40–0x7E band. Lead bytes 0xC7 and 0xC8 have no entries, so 0xC740 is
                    // outside every range.
                    scope = CodePage_950;
                    break;
                // Charset 254 gets null here even though it is listed. All of its codes, including
                // those below 0x10000, come from CodePage_12001 through Get4byteScope.
                case 254: // GB18030
                    break;
            }
            // The returned value is null, or one of the shared static arrays, never a copy.
            return scope;
        }

        /// <summary>
        /// For code pages, 936 and 54936 share CodePage_936, and 1201 is the only case that returns
        /// CodePage_1201. No byte overload returns CodePage_1201, because GetCodepage maps charset
        /// 254 to 12001 and never to 1201.
        /// </summary>
        public static MINMAX_L[] GetMultiByteScope(int codepage)
        {
            // The result stays null for 1252, for 12001 and for any unlisted number. This matches
            // the byte overload, which returns null for charsets 0 and 254.
            MINMAX_L[] scope = null;

            // Cases with empty bodies fall through to the next case label that has statements, so
            // several code pages can share one table.
            switch (codepage)
            {
                case 932:
                    scope = CodePage_932;
                    break;
                case 949:
                    scope = CodePage_949;
                    break;
                case 936:
                // 54936 falls through to 936 because its two-byte part uses the same table. Its
                // extra four-byte ranges are returned separately by Get4byteScope(54936), so a
                // caller needs both results to cover the whole code page.
                case 54936:
                    scope = CodePage_936;
                    break;
                case 950:
                    scope = CodePage_950;
                    break;
                case 1201:
                    // Unlike the other tables here, CodePage_1201 holds plain 16-bit values from
                    // 0x20 to 0xFFFF rather than lead/trail byte pairs. For example, 0x00E9 is
                    // accepted by this table even though its high byte is 0.
                    scope = CodePage_1201;
                    break;
                // 12001 is listed so that it returns null explicitly. The same four 16-bit ranges
                // that CodePage_1201 holds appear again at the head of CodePage_12001, which
                // Get4byteScope returns for this code page.
                case 12001:
                    break;
            }
            return scope;
        }

        /// <summary>
        /// Charset 134 gets a table of four-byte codes built from stdwCodePage_936_4byte, and
        /// charset 254 gets the shared CodePage_12001. All other charsets get null.
        /// </summary>
        public static MINMAX_L[] Get4byteScope(byte charset)
        {
            MINMAX_L[] scope = null;
            // The four bytes of the packed range each get their own bounds. minPos/maxPos bound
            // the first (highest) byte, j/k the second, i/t the third, and a/b the fourth. They
            // are only read inside the charset 134 branch, where all of them are set before use.
            uint i, j, k, t, a, b, minPos = 0, maxPos = 0;

            switch (charset)
            {
                // These three charsets have no four-byte codes, so the result stays null.
                case 128: // SHIFT_JIS
                case 129: // KS_C_5601
                case 136: // CHINESEBIG5
                    break;
                case 134: // GB2312
                    scope = null;
                    // Each bound is split into bytes by shifting and masking with 0xff. For the
                    // single entry 0x81308130–0x8439FE39, the first byte runs from 0x81 to 0x84.
                    minPos = (stdwCodePage_936_4byte[0].min >> 24) & 0xff;
                    maxPos = (stdwCodePage_936_4byte[0].max >> 24) & 0xff;
                    // The second byte runs from 0x30 (j) to 0x39 (k).
                    j = (stdwCodePage_936_4byte[0].min >> 16) & 0xff;
                    k = (stdwCodePage_936_4byte[0].max >> 16) & 0xff;
                    // The third byte runs from 0x81 (i) to 0xFE (t).
                    i = (stdwCodePage_936_4byte[0].min >> 8) & 0xff;
                    t = (stdwCodePage_936_4byte[0].max >> 8) & 0xff;
                    // The fourth byte runs from 0x30 (a) to 0x39 (b). It is not looped over,
                    // because each built entry covers that whole span as one min/max pair.
                    a = (stdwCodePage_936_4byte[0].min) & 0xff;
                    b = (stdwCodePage_936_4byte[0].max) & 0xff;
                    {
                        uint p, x, y;
                        // One entry is made for each combination of first, second and third byte:
                        // (0x84−0x81+1)·(0x39−0x30+1)·(0xFE−0x81+1) = 4·10·126 = 5040. The
                        // arithmetic is unsigned, so it relies on each byte of max being at least
                        // the matching byte of min, which the single table entry meets.
                        uint size = (maxPos - minPos + 1) * (k - j + 1) * (t - i + 1);
                        // A new array is allocated on every call, so this result belongs to the
                        // caller. Calling the method repeatedly allocates 5040 entries each time.
                        scope = new MINMAX_L[size];

                        // size is reused as the write index, starting from 0. It ends equal to the
                        // allocated length of 5040. Because the first byte varies slowest and the
                        // third fastest, the entries come out in ascending numeric order.
                        for (size = 0, p = minPos; p <= maxPos; p++)
                            for (y = j; y <= k; y++)
                                for (x = i; x <= t; x++)
                                {
                                    // A single interval from 0x81308130 to 0x8439FE39 would also
                                    // accept values such as 0x81308140, which lies numerically
                                    // between the bounds but has fourth byte 0x40, outside
                                    // 0x30–0x39. Splitting the range into ten-code runs keeps only
                                    // codes where every byte is inside its own bounds. The first
                                    // entry is 0x81308130–0x81308139, the next is
                                    // 0x81308230–0x81308239, and the last is
                                    // 0x8439FE30–0x8439FE39.
                                    scope[size].min = (p << 24) | (y << 16) | (x << 8) | a;
                                    scope[size].max = (p << 24) | (y << 16) | (x << 8) | b;
                                    size++;
                                }
                    }
                    break;
                case 254: // GB18030
                    // Charset 254 gets the shared CodePage_12001 array, whose first rows also
                    // cover 0x0020–0xFFFF. That is why GetASCIIScope and GetMultiByteScope return
                    // null for this charset.
                    scope = CodePage_12001;
                    break;
            }
            // The result is null for any charset not listed, such as 0 or an unrecognised byte.
            return scope;
        }

        /// <summary>
        /// Code page 54936 gets the same 5040-entry expansion that the byte overload builds for
        /// charset 134, which GetCodepage maps to 54936. Code page 936 returns null here even
        /// though it shares the two-byte table with 54936. The two expansion blocks repeat the same
        /// steps, so a change to one must be made to the other for both overloads to keep agreeing.
        /// </summary>
        public static MINMAX_L[] Get4byteScope(int codepage)
        {
            MINMAX_L[] scope = null;
            uint i, j, k, t, a, b, minPos = 0, maxPos = 0;

            switch (codepage)
            {
                // 932, 949 and 936 fall through to this break and have no four-byte codes.
                case 932:
                case 949:
                case 936:
                    break;
                case 54936:
                    scope = null;
                    // The same single packed range is split into per-byte bounds: first byte
                    // 0x81–0x84, second 0x30–0x39, third 0x81–0xFE, fourth 0x30–0x39.
                    minPos = (stdwCodePage_936_4byte[0].min >> 24) & 0xff;
                    maxPos = (stdwCodePage_936_4byte[0].max >> 24) & 0xff;
                    j = (stdwCodePage_936_4byte[0].min >> 16) & 0xff;
                    k = (stdwCodePage_936_4byte[0].max >> 16) & 0xff;
                    i = (stdwCodePage_936_4byte[0].min >> 8) & 0xff;
                    t = (stdwCodePage_936_4byte[0].max >> 8) & 0xff;
                    a = (stdwCodePage_936_4byte[0].min) & 0xff;
                    b = (stdwCodePage_936_4byte[0].max) & 0xff;
                    {
                        uint p, x, y;
                        // As in the byte overload, this gives 4·10·126 = 5040 entries.
                        uint size = (maxPos - minPos + 1) * (k - j + 1) * (t - i + 1);
                        scope = new MINMAX_L[size];

                        // Entries are written in ascending order, first byte outermost. Each entry
                        // spans fourth bytes 0x30 through 0x39, for example 0x81308130–0x81308139
                        // first.
                        for (size = 0, p = minPos; p <= maxPos; p++)
                            for (y = j; y <= k; y++)
                                for (x = i; x <= t; x++)
                                {
                                    scope[size].min = (p << 24) | (y << 16) | (x << 8) | a;
                                    scope[size].max = (p << 24) | (y << 16) | (x << 8) | b;
                                    size++;
                                }
                    }
                    break;
                // 950 and 1201 have no four-byte table. For 1201 every accepted value is already
                // in CodePage_1201 from GetMultiByteScope.
                case 950:
                case 1201:
                    break;
                case 12001:
                    // 12001 gets the shared CodePage_12001, which is the same instance the byte
                    // overload returns for charset 254.
                    scope = CodePage_12001;
                    break;
            }
            // The result is null for 1252 and for any code page not listed. In the 54936 case it
            // is the freshly built array.
            return scope;
        }

        /// <summary>
        /// フォントキャラクタセットから文字コードページ取得
        /// </summary>
        /// <param name="charset"></param>
        /// <returns></returns>
        public static int GetCodepage(byte charset)
        {
            // 1252 is the fallback for every charset byte not listed, so unrecognised charsets are
            // treated like West Europe. The other methods then give them only the 0x20–0xFF range.
            int codepage = 1252;

            switch (charset)
            {
                case 128: // SHIFT_JIS
                    codepage = 932;
                    break;
                case 129: // KS_C_5601
                    codepage = 949;
                    break;
                case 134: // GB2312
                    // Charset 134 maps to 54936 rather than 936, so the byte path reaches the
                    // four-byte table too: Get4byteScope(54936) builds it, while
                    // Get4byteScope(936) returns null. GetCharset maps both 936 and 54936 back to
                    // 134.
                    codepage = 54936;
                    break;
                case 136: // CHINESEBIG5
                    codepage = 950;
                    break;
                case 254: // GB18030
                    // Charset 254 maps to 12001. GetCharset sends both 1201 and 12001 to 254, so
                    // 1201 turned into a charset and back comes out as 12001, not 1201.
                    codepage = 12001;
                    break;
                // The explicit 0 case gives the same result as the fallback.
                case 0: // WestEurope
                    codepage = 1252;
                    break;
            }
            return codepage;
        }

        /// <summary>
        /// 文字コードページ名取得
        /// </summary>
        public static string GetCodepageName(int codepage)
        {
            // Constant.strFontList is searched in order, and the first entry whose Codepage equals
            // the argument supplies the name. If two entries share a code page, only the earlier
            // one is ever returned.
            foreach (var x in Constant.strFontList)
            {
                if (x.Codepage == codepage)
                    return x.Name;
            }

            // When no entry matches, the result is an empty string rather than null. A caller
            // testing only for null will not detect an unknown code page.
            return "";
        }

        // フォントキャラクセット
        public static byte GetCharset(int codepage)
        {
            // 0 is the fallback for any code page not listed, and it is also the value for 1252.
            // So an unknown code page and 1252 give the same charset, and GetCodepage then turns
            // both into 1252.
            byte charset = 0;

            switch (codepage)
            {
                case 932:
                    charset = 128; // SHIFT_JIS
                    break;
                case 949:
                    charset = 129; // KS_C_5601
                    break;
                // 936 and 54936 both map to 134. GetCodepage(134) gives 54936, so 936 does not
                // survive the round trip unchanged.
                case 936:
                case 54936:
                    charset = 134; // GB2312
                    break;
                case 950:
                    charset = 136; // CHINESEBIG5
                    break;
                // 1201 shares charset 254 with 12001. Through GetCodepage this comes back as
                // 12001, whose tables are the CodePage_12001 ranges rather than CodePage_1201.
                case 1201:
                    charset = 254; // GB18030
                    break;
                case 12001:
                    charset = 254; // GB18030
                    break;
                // 1252 is listed explicitly, but gives the same 0 as the fallback.
                case 1252:
                    charset = 0; // WestEurope
                    break;
            }
            return charset;
        }

        // 西欧共通文字コード範囲
        static MINMAX_L[] CodePage_1252 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x20, max = 0xff }
        };

        // 日本語文字コード範囲
        static MINMAX_L[] CodePage_932 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x8140, max = 0x817E },
            new MINMAX_L() { min = 0x8180, max = 0x81AC },
            new MINMAX_L() { min = 0x81B8, max = 0x81BF },
            new MINMAX_L() { min = 0x81C8, max = 0x81CE },
            new MINMAX_L() { min = 0x81DA, max = 0x81DF },
            new MINMAX_L() { min = 0x81E0, max = 0x81E8 },
            new MINMAX_L() { min = 0x81F0, max = 0x81F7 },
            new MINMAX_L() { min = 0x81FC, max = 0x81FC },
            new MINMAX_L() { min = 0x824F, max = 0x8258 },
            new MINMAX_L() { min = 0x8260, max = 0x8279 },
            new MINMAX_L() { min = 0x8281, max = 0x829A },
            new MINMAX_L() { min = 0x829F, max = 0x82F1 },
            new MINMAX_L() { min = 0x8340, max = 0x837E },
            new MINMAX_L() { min = 0x8380, max = 0x8396 },
            new MINMAX_L() { min = 0x839F, max = 0x83B6 },
            new MINMAX_L() { min = 0x83BF, max = 0x83D6 },
            new MINMAX_L() { min = 0x8440, max = 0x8460 },
            new MINMAX_L() { min = 0x8470, max = 0x847E },
            new MINMAX_L() { min = 0x8480, max = 0x8491 },
            new MINMAX_L() { min = 0x849F, max = 0x84BE },
            new MINMAX_L() { min = 0x8740, max = 0x875D },
            new MINMAX_L() { min = 0x875F, max = 0x8775 },
            new MINMAX_L() { min = 0x877E, max = 0x877E },
            new MINMAX_L() { min = 0x8780, max = 0x879C },
            new MINMAX_L() { min = 0x889F, max = 0x88FC },
            new MINMAX_L() { min = 0x8940, max = 0x897E },
            new MINMAX_L() { min = 0x8980, max = 0x89FC },
            new MINMAX_L() { min = 0x8A40, max = 0x8A7E },
            new MINMAX_L() { min = 0x8A80, max = 0x8AFC },
            new MINMAX_L() { min = 0x8B40, max = 0x8B7E },
            new MINMAX_L() { min = 0x8B80, max = 0x8BFC },
            new MINMAX_L() { min = 0x8C40, max = 0x8C7E },
            new MINMAX_L() { min = 0x8C80, max = 0x8CFC },
            new MINMAX_L() { min = 0x8D40, max = 0x8D7E },
            new MINMAX_L() { min = 0x8D80, max = 0x8DFC },
            new MINMAX_L() { min = 0x8E40, max = 0x8E7E },
            new MINMAX_L() { min = 0x8E80, max = 0x8EFC },
            new MINMAX_L() { min = 0x8F40, max = 0x8F7E },
            new MINMAX_L() { min = 0x8F80, max = 0x8FFC },
            new MINMAX_L() { min = 0x9040, max = 0x907E },
            new MINMAX_L() { min = 0x9080, max = 0x90FC },
            new MINMAX_L() { min = 0x9140, max = 0x917E },
            new MINMAX_L() { min = 0x9180, max = 0x91FC },
            new MINMAX_L() { min = 0x9240, max = 0x927E },
            new MINMAX_L() { min = 0x9280, max = 0x92FC },
            new MINMAX_L() { min = 0x9340, max = 0x937E },
            new MINMAX_L() { min = 0x9380, max = 0x93FC },
            new MINMAX_L() { min = 0x9440, max = 0x947E },
            new MINMAX_L() { min = 0x9480, max = 0x94FC },
            new MINMAX_L() { min = 0x9540, max = 0x957E },
            new MINMAX_L() { min = 0x9580, max = 0x95FC },
            new MINMAX_L() { min = 0x9640, max = 0x967E },
            new MINMAX_L() { min = 0x9680, max = 0x96FC },
            new MINMAX_L() { min = 0x9740, max = 0x977E },
            new MINMAX_L() { min = 0x9780, max = 0x97FC },
            new MINMAX_L() { min = 0x9840, max = 0x9872 },
            new MINMAX_L() { min = 0x989F, max = 0x98FC },
            new MINMAX_L() { min = 0x9940, max = 0x997E },
            new MINMAX_L() { min = 0x9980, max = 0x99FC },
            new MINMAX_L() { min = 0x9A40, max = 0x9A7E },
            new MINMAX_L() { min = 0x9A80, max = 0x9AFC },
            new MINMAX_L() { min = 0x9B40, max = 0x9B7E },
            new MINMAX_L() { min = 0x9B80, max = 0x9BFC },
            new MINMAX_L() { min = 0x9C40, max = 0x9C7E },
            new MINMAX_L() { min = 0x9C80, max = 0x9CFC },
            new MINMAX_L() { min = 0x9D40, max = 0x9D7E },
            new MINMAX_L() { min = 0x9D80, max = 0x9DFC },
            new MINMAX_L() { min = 0x9E40, max = 0x9E7E },
            new MINMAX_L() { min = 0x9E80, max = 0x9EFC },
            new MINMAX_L() { min = 0x9F40, max = 0x9F7E },
            new MINMAX_L() { min = 0x9F80, max = 0x9FFC },
            new MINMAX_L() { min = 0xE040, max = 0xE07E },
            new MINMAX_L() { min = 0xE080, max = 0xE0FC },
            new MINMAX_L() { min = 0xE140, max = 0xE17E },
            new MINMAX_L() { min = 0xE180, max = 0xE1FC },
            new MINMAX_L() { min = 0xE240, max = 0xE27E },
            new MINMAX_L() { min = 0xE280, max = 0xE2FC },
            new MINMAX_L() { min = 0xE340, max = 0xE37E },
            new MINMAX_L() { min = 0xE380, max = 0xE3FC },
            new MINMAX_L() { min = 0xE440, max = 0xE47E },
            new MINMAX_L() { min = 0xE480, max = 0xE4FC },
            new MINMAX_L() { min = 0xE540, max = 0xE57E },
            new MINMAX_L() { min = 0xE580, max = 0xE5FC },
            new MINMAX_L() { min = 0xE640, max = 0xE67E },
            new MINMAX_L() { min = 0xE680, max = 0xE6FC },
            new MINMAX_L() { min = 0xE740, max = 0xE77E },
            new MINMAX_L() { min = 0xE780, max = 0xE7FC },
            new MINMAX_L() { min = 0xE840, max = 0xE87E },
            new MINMAX_L() { min = 0xE880, max = 0xE8FC },
            new MINMAX_L() { min = 0xE940, max = 0xE97E },
            new MINMAX_L() { min = 0xE980, max = 0xE9FC },
            new MINMAX_L() { min = 0xEA40, max = 0xEA7E },
            new MINMAX_L() { min = 0xEA80, max = 0xEAA4 },
            new MINMAX_L() { min = 0xED40, max = 0xED7E },
            new MINMAX_L() { min = 0xED80, max = 0xEDFC },
            new MINMAX_L() { min = 0xEE40, max = 0xEE7E },
            new MINMAX_L() { min = 0xEE80, max = 0xEEEC },
            new MINMAX_L() { min = 0xEEEF, max = 0xEEFC },
            new MINMAX_L() { min = 0xFA40, max = 0xFA7E },
            new MINMAX_L() { min = 0xFA80, max = 0xFAFC },
            new MINMAX_L() { min = 0xFB40, max = 0xFB7E },
            new MINMAX_L() { min = 0xFB80, max = 0xFBFC },
            new MINMAX_L() { min = 0xFC40, max = 0xFC4B }
        };

        // 簡体中国字文字コード範囲
        static MINMAX_L[] CodePage_936 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x8140, max = 0x817E },
            new MINMAX_L() { min = 0x8180, max = 0x81FE },
            new MINMAX_L() { min = 0x8240, max = 0x827E },
            new MINMAX_L() { min = 0x8280, max = 0x82FE },
            new MINMAX_L() { min = 0x8340, max = 0x837E },
            new MINMAX_L() { min = 0x8380, max = 0x83FE },
            new MINMAX_L() { min = 0x8440, max = 0x847E },
            new MINMAX_L() { min = 0x8480, max = 0x84FE },
            new MINMAX_L() { min = 0x8540, max = 0x857E },
            new MINMAX_L() { min = 0x8580, max = 0x85FE },
            new MINMAX_L() { min = 0x8640, max = 0x867E },
            new MINMAX_L() { min = 0x8680, max = 0x86FE },
            new MINMAX_L() { min = 0x8740, max = 0x877E },
            new MINMAX_L() { min = 0x8780, max = 0x87FE },
            new MINMAX_L() { min = 0x8840, max = 0x887E },
            new MINMAX_L() { min = 0x8880, max = 0x88FE },
            new MINMAX_L() { min = 0x8940, max = 0x897E },
            new MINMAX_L() { min = 0x8980, max = 0x89FE },
            new MINMAX_L() { min = 0x8A40, max = 0x8A7E },
            new MINMAX_L() { min = 0x8A80, max = 0x8AFE },
            new MINMAX_L() { min = 0x8B40, max = 0x8B7E },
            new MINMAX_L() { min = 0x8B80, max = 0x8BFE },
            new MINMAX_L() { min = 0x8C40, max = 0x8C7E },
            new MINMAX_L() { min = 0x8C80, max = 0x8CFE },
            new MINMAX_L() { min = 0x8D40, max = 0x8D7E },
            new MINMAX_L() { min = 0x8D80, max = 0x8DFE },
            new MINMAX_L() { min = 0x8E40, max = 0x8E7E },
            new MINMAX_L() { min = 0x8E80, max = 0x8EFE },
            new MINMAX_L() { min = 0x8F40, max = 0x8F7E },
            new MINMAX_L() { min = 0x8F80, max = 0x8FFE },
            new MINMAX_L() { min = 0x9040, max = 0x907E },
            new MINMAX_L() { min = 0x9080, max = 0x90FE },
            new MINMAX_L() { min = 0x9140, max = 0x917E },
            new MINMAX_L() { min = 0x9180, max = 0x91FE },
            new MINMAX_L() { min = 0x9240, max = 0x927E },
            new MINMAX_L() { min = 0x9280, max = 0x92FE },
            new MINMAX_L() { min = 0x9340, max = 0x937E },
            new MINMAX_L() { min = 0x9380, max = 0x93FE },
            new MINMAX_L() { min = 0x9440, max = 0x947E },
            new MINMAX_L() { min = 0x9480, max = 0x94FE },
            new MINMAX_L() { min = 0x9540, max = 0x957E },
            new MINMAX_L() { min = 0x9580, max = 0x95FE },
            new MINMAX_L() { min = 0x9640, max = 0x967E },
            new MINMAX_L() { min = 0x9680, max = 0x96FE },
            new MINMAX_L() { min = 0x9740, max = 0x977E },
            new MINMAX_L() { min = 0x9780, max = 0x97FE },
            new MINMAX_L() { min = 0x9840, max = 0x987E },
            new MINMAX_L() { min = 0x9880, max = 0x98FE },
            new MINMAX_L() { min = 0x9940, max = 0x997E },
            new MINMAX_L() { min = 0x9980, max = 0x99FE },
            new MINMAX_L() { min = 0x9A40, max = 0x9A7E },
            new MINMAX_L() { min = 0x9A80, max = 0x9AFE },
            new MINMAX_L() { min = 0x9B40, max = 0x9B7E },
            new MINMAX_L() { min = 0x9B80, max = 0x9BFE },
            new MINMAX_L() { min = 0x9C40, max = 0x9C7E },
            new MINMAX_L() { min = 0x9C80, max = 0x9CFE },
            new MINMAX_L() { min = 0x9D40, max = 0x9D7E },
            new MINMAX_L() { min = 0x9D80, max = 0x9DFE },
            new MINMAX_L() { min = 0x9E40, max = 0x9E7E },
            new MINMAX_L() { min = 0x9E80, max = 0x9EFE },
            new MINMAX_L() { min = 0x9F40, max = 0x9F7E },
            new MINMAX_L() { min = 0x9F80, max = 0x9FFE },
            new MINMAX_L() { min = 0xA040, max = 0xA07E },
            new MINMAX_L() { min = 0xA080, max = 0xA0FE },
            new MINMAX_L() { min = 0xA1A1, max = 0xA1FE },
            new MINMAX_L() { min = 0xA2A1, max = 0xA2AA },
            new MINMAX_L() { min = 0xA2B1, max = 0xA2E2 },
            new MINMAX_L() { min = 0xA2E5, max = 0xA2EE },
            new MINMAX_L() { min = 0xA2F1, max = 0xA2FC },
            new MINMAX_L() { min = 0xA3A1, max = 0xA3FE },
            new MINMAX_L() { min = 0xA4A1, max = 0xA4F3 },
            new MINMAX_L() { min = 0xA5A1, max = 0xA5F6 },
            new MINMAX_L() { min = 0xA6A1, max = 0xA6B8 },
            new MINMAX_L() { min = 0xA6C1, max = 0xA6D8 },
            new MINMAX_L() { min = 0xA6E0, max = 0xA6EB },
            new MINMAX_L() { min = 0xA6EE, max = 0xA6F2 },
            new MINMAX_L() { min = 0xA6F4, max = 0xA6F5 },
            new MINMAX_L() { min = 0xA7A1, max = 0xA7C1 },
            new MINMAX_L() { min = 0xA7D1, max = 0xA7F1 },
            new MINMAX_L() { min = 0xA840, max = 0xA87E },
            new MINMAX_L() { min = 0xA880, max = 0xA895 },
            new MINMAX_L() { min = 0xA8A1, max = 0xA8BB },
            new MINMAX_L() { min = 0xA8BD, max = 0xA8BE },
            new MINMAX_L() { min = 0xA8C0, max = 0xA8C0 },
            new MINMAX_L() { min = 0xA8C5, max = 0xA8E9 },
            new MINMAX_L() { min = 0xA940, max = 0xA957 },
            new MINMAX_L() { min = 0xA959, max = 0xA95A },
            new MINMAX_L() { min = 0xA95C, max = 0xA95C },
            new MINMAX_L() { min = 0xA960, max = 0xA97E },
            new MINMAX_L() { min = 0xA980, max = 0xA988 },
            new MINMAX_L() { min = 0xA996, max = 0xA996 },
            new MINMAX_L() { min = 0xA9A4, max = 0xA9EF },
            new MINMAX_L() { min = 0xAA40, max = 0xAA7E },
            new MINMAX_L() { min = 0xAA80, max = 0xAAA1 },
            new MINMAX_L() { min = 0xAB40, max = 0xAB7E },
            new MINMAX_L() { min = 0xAB80, max = 0xABA1 },
            new MINMAX_L() { min = 0xAC40, max = 0xAC7E },
            new MINMAX_L() { min = 0xAC80, max = 0xACA1 },
            new MINMAX_L() { min = 0xAD40, max = 0xAD7E },
            new MINMAX_L() { min = 0xAD80, max = 0xADA1 },
            new MINMAX_L() { min = 0xAE40, max = 0xAE7E },
            new MINMAX_L() { min = 0xAE80, max = 0xAEA1 },
            new MINMAX_L() { min = 0xAF40, max = 0xAF7E },
            new MINMAX_L() { min = 0xAF80, max = 0xAFA1 },
            new MINMAX_L() { min = 0xB040, max = 0xB07E },
            new MINMAX_L() { min = 0xB080, max = 0xB0FE },
            new MINMAX_L() { min = 0xB140, max = 0xB17E },
            new MINMAX_L() { min = 0xB180, max = 0xB1FE },
            new MINMAX_L() { min = 0xB240, max = 0xB27E },
            new MINMAX_L() { min = 0xB280, max = 0xB2FE },
            new MINMAX_L() { min = 0xB340, max = 0xB37E },
            new MINMAX_L() { min = 0xB380, max = 0xB3FE },
            new MINMAX_L() { min = 0xB440, max = 0xB47E },
            new MINMAX_L() { min = 0xB480, max = 0xB4FE },
            new MINMAX_L() { min = 0xB540, max = 0xB57E },
            new MINMAX_L() { min = 0xB580, max = 0xB5FE },
            new MINMAX_L() { min = 0xB640, max = 0xB67E },
            new MINMAX_L() { min = 0xB680, max = 0xB6FE },
            new MINMAX_L() { min = 0xB740, max = 0xB77E },
            new MINMAX_L() { min = 0xB780, max = 0xB7FE },
            new MINMAX_L() { min = 0xB840, max = 0xB87E },
            new MINMAX_L() { min = 0xB880, max = 0xB8FE },
            new MINMAX_L() { min = 0xB940, max = 0xB97E },
            new MINMAX_L() { min = 0xB980, max = 0xB9FE },
            new MINMAX_L() { min = 0xBA40, max = 0xBA7E },
            new MINMAX_L() { min = 0xBA80, max = 0xBAFE },
            new MINMAX_L() { min = 0xBB40, max = 0xBB7E },
            new MINMAX_L() { min = 0xBB80, max = 0xBBFE },
            new MINMAX_L() { min = 0xBC40, max = 0xBC7E },
            new MINMAX_L() { min = 0xBC80, max = 0xBCFE },
            new MINMAX_L() { min = 0xBD40, max = 0xBD7E },
            new MINMAX_L() { min = 0xBD80, max = 0xBDFE },
            new MINMAX_L() { min = 0xBE40, max = 0xBE7E },
            new MINMAX_L() { min = 0xBE80, max = 0xBEFE },
            new MINMAX_L() { min = 0xBF40, max = 0xBF7E },
            new MINMAX_L() { min = 0xBF80, max = 0xBFFE },
            new MINMAX_L() { min = 0xC040, max = 0xC07E },
            new MINMAX_L() { min = 0xC080, max = 0xC0FE },
            new MINMAX_L() { min = 0xC140, max = 0xC17E },
            new MINMAX_L() { min = 0xC180, max = 0xC1FE },
            new MINMAX_L() { min = 0xC240, max = 0xC27E },
            new MINMAX_L() { min = 0xC280, max = 0xC2FE },
            new MINMAX_L() { min = 0xC340, max = 0xC37E },
            new MINMAX_L() { min = 0xC380, max = 0xC3FE },
            new MINMAX_L() { min = 0xC440, max = 0xC47E },
            new MINMAX_L() { min = 0xC480, max = 0xC4FE },
            new MINMAX_L() { min = 0xC540, max = 0xC57E },
            new MINMAX_L() { min = 0xC580, max = 0xC5FE },
            new MINMAX_L() { min = 0xC640, max = 0xC67E },
            new MINMAX_L() { min = 0xC680, max = 0xC6FE },
            new MINMAX_L() { min = 0xC740, max = 0xC77E },
            new MINMAX_L() { min = 0xC780, max = 0xC7FE },
            new MINMAX_L() { min = 0xC840, max = 0xC87E },
            new MINMAX_L() { min = 0xC880, max = 0xC8FE },
            new MINMAX_L() { min = 0xC940, max = 0xC97E },
            new MINMAX_L() { min = 0xC980, max = 0xC9FE },
            new MINMAX_L() { min = 0xCA40, max = 0xCA7E },
            new MINMAX_L() { min = 0xCA80, max = 0xCAFE },
            new MINMAX_L() { min = 0xCB40, max = 0xCB7E },
            new MINMAX_L() { min = 0xCB80, max = 0xCBFE },
            new MINMAX_L() { min = 0xCC40, max = 0xCC7E },
            new MINMAX_L() { min = 0xCC80, max = 0xCCFE },
            new MINMAX_L() { min = 0xCD40, max = 0xCD7E },
            new MINMAX_L() { min = 0xCD80, max = 0xCDFE },
            new MINMAX_L() { min = 0xCE40, max = 0xCE7E },
            new MINMAX_L() { min = 0xCE80, max = 0xCEFE },
            new MINMAX_L() { min = 0xCF40, max = 0xCF7E },
            new MINMAX_L() { min = 0xCF80, max = 0xCFFE },
            new MINMAX_L() { min = 0xD040, max = 0xD07E },
            new MINMAX_L() { min = 0xD080, max = 0xD0FE },
            new MINMAX_L() { min = 0xD140, max = 0xD17E },
            new MINMAX_L() { min = 0xD180, max = 0xD1FE },
            new MINMAX_L() { min = 0xD240, max = 0xD27E },
            new MINMAX_L() { min = 0xD280, max = 0xD2FE },
            new MINMAX_L() { min = 0xD340, max = 0xD37E },
            new MINMAX_L() { min = 0xD380, max = 0xD3FE },
            new MINMAX_L() { min = 0xD440, max = 0xD47E },
            new MINMAX_L() { min = 0xD480, max = 0xD4FE },
            new MINMAX_L() { min = 0xD540, max = 0xD57E },
            new MINMAX_L() { min = 0xD580, max = 0xD5FE },
            new MINMAX_L() { min = 0xD640, max = 0xD67E },
            new MINMAX_L() { min = 0xD680, max = 0xD6FE },
            new MINMAX_L() { min = 0xD740, max = 0xD77E },
            new MINMAX_L() { min = 0xD780, max = 0xD7F9 },
            new MINMAX_L() { min = 0xD840, max = 0xD87E },
            new MINMAX_L() { min = 0xD880, max = 0xD8FE },
            new MINMAX_L() { min = 0xD940, max = 0xD97E },
            new MINMAX_L() { min = 0xD980, max = 0xD9FE },
            new MINMAX_L() { min = 0xDA40, max = 0xDA7E },
            new MINMAX_L() { min = 0xDA80, max = 0xDAFE },
            new MINMAX_L() { min = 0xDB40, max = 0xDB7E },
            new MINMAX_L() { min = 0xDB80, max = 0xDBFE },
            new MINMAX_L() { min = 0xDC40, max = 0xDC7E },
            new MINMAX_L() { min = 0xDC80, max = 0xDCFE },
            new MINMAX_L() { min = 0xDD40, max = 0xDD7E },
            new MINMAX_L() { min = 0xDD80, max = 0xDDFE },
            new MINMAX_L() { min = 0xDE40, max = 0xDE7E },
            new MINMAX_L() { min = 0xDE80, max = 0xDEFE },
            new MINMAX_L() { min = 0xDF40, max = 0xDF7E },
            new MINMAX_L() { min = 0xDF80, max = 0xDFFE },
            new MINMAX_L() { min = 0xE040, max = 0xE07E },
            new MINMAX_L() { min = 0xE080, max = 0xE0FE },
            new MINMAX_L() { min = 0xE140, max = 0xE17E },
            new MINMAX_L() { min = 0xE180, max = 0xE1FE },
            new MINMAX_L() { min = 0xE240, max = 0xE27E },
            new MINMAX_L() { min = 0xE280, max = 0xE2FE },
            new MINMAX_L() { min = 0xE340, max = 0xE37E },
            new MINMAX_L() { min = 0xE380, max = 0xE3FE },
            new MINMAX_L() { min = 0xE440, max = 0xE47E },
            new MINMAX_L() { min = 0xE480, max = 0xE4FE },
            new MINMAX_L() { min = 0xE540, max = 0xE57E },
            new MINMAX_L() { min = 0xE580, max = 0xE5FE },
            new MINMAX_L() { min = 0xE640, max = 0xE67E },
            new MINMAX_L() { min = 0xE680, max = 0xE6FE },
            new MINMAX_L() { min = 0xE740, max = 0xE77E },
            new MINMAX_L() { min = 0xE780, max = 0xE7FE },
            new MINMAX_L() { min = 0xE840, max = 0xE87E },
            new MINMAX_L() { min = 0xE880, max = 0xE8FE },
            new MINMAX_L() { min = 0xE940, max = 0xE97E },
            new MINMAX_L() { min = 0xE980, max = 0xE9FE },
            new MINMAX_L() { min = 0xEA40, max = 0xEA7E },
            new MINMAX_L() { min = 0xEA80, max = 0xEAFE },
            new MINMAX_L() { min = 0xEB40, max = 0xEB7E },
            new MINMAX_L() { min = 0xEB80, max = 0xEBFE },
            new MINMAX_L() { min = 0xEC40, max = 0xEC7E },
            new MINMAX_L() { min = 0xEC80, max = 0xECFE },
            new MINMAX_L() { min = 0xED40, max = 0xED7E },
            new MINMAX_L() { min = 0xED80, max = 0xEDFE },
            new MINMAX_L() { min = 0xEE40, max = 0xEE7E },
            new MINMAX_L() { min = 0xEE80, max = 0xEEFE },
            new MINMAX_L() { min = 0xEF40, max = 0xEF7E },
            new MINMAX_L() { min = 0xEF80, max = 0xEFFE },
            new MINMAX_L() { min = 0xF040, max = 0xF07E },
            new MINMAX_L() { min = 0xF080, max = 0xF0FE },
            new MINMAX_L() { min = 0xF140, max = 0xF17E },
            new MINMAX_L() { min = 0xF180, max = 0xF1FE },
            new MINMAX_L() { min = 0xF240, max = 0xF27E },
            new MINMAX_L() { min = 0xF280, max = 0xF2FE },
            new MINMAX_L() { min = 0xF340, max = 0xF37E },
            new MINMAX_L() { min = 0xF380, max = 0xF3FE },
            new MINMAX_L() { min = 0xF440, max = 0xF47E },
            new MINMAX_L() { min = 0xF480, max = 0xF4FE },
            new MINMAX_L() { min = 0xF540, max = 0xF57E },
            new MINMAX_L() { min = 0xF580, max = 0xF5FE },
            new MINMAX_L() { min = 0xF640, max = 0xF67E },
            new MINMAX_L() { min = 0xF680, max = 0xF6FE },
            new MINMAX_L() { min = 0xF740, max = 0xF77E },
            new MINMAX_L() { min = 0xF780, max = 0xF7FE },
            new MINMAX_L() { min = 0xF840, max = 0xF87E },
            new MINMAX_L() { min = 0xF880, max = 0xF8A1 },
            new MINMAX_L() { min = 0xF940, max = 0xF97E },
            new MINMAX_L() { min = 0xF980, max = 0xF9A1 },
            new MINMAX_L() { min = 0xFA40, max = 0xFA7E },
            new MINMAX_L() { min = 0xFA80, max = 0xFAA1 },
            new MINMAX_L() { min = 0xFB40, max = 0xFB7E },
            new MINMAX_L() { min = 0xFB80, max = 0xFBA1 },
            new MINMAX_L() { min = 0xFC40, max = 0xFC7E },
            new MINMAX_L() { min = 0xFC80, max = 0xFCA1 },
            new MINMAX_L() { min = 0xFD40, max = 0xFD7E },
            new MINMAX_L() { min = 0xFD80, max = 0xFDA1 },
            new MINMAX_L() { min = 0xFE40, max = 0xFE4F }
        };

        /// <summary>
        /// The single entry packs four bytes per code, first byte in bits 24–31 and fourth byte in
        /// bits 0–7. It is read only through index [0] by both Get4byteScope overloads and is never
        /// returned directly. Its min and max are taken as separate bounds for each byte, not as
        /// one numeric interval. A second entry added to this array would not be used unless the
        /// loops were extended to read it.
        /// </summary>
        static MINMAX_L[] stdwCodePage_936_4byte = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x81308130, max = 0x8439FE39 }
        };

        // 韓国語文字コード範囲
        static MINMAX_L[] CodePage_949 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x8141, max = 0x815A },
            new MINMAX_L() { min = 0x8161, max = 0x817A },
            new MINMAX_L() { min = 0x8181, max = 0x81FE },
            new MINMAX_L() { min = 0x8241, max = 0x825A },
            new MINMAX_L() { min = 0x8261, max = 0x827A },
            new MINMAX_L() { min = 0x8281, max = 0x82FE },
            new MINMAX_L() { min = 0x8341, max = 0x835A },
            new MINMAX_L() { min = 0x8361, max = 0x837A },
            new MINMAX_L() { min = 0x8381, max = 0x83FE },
            new MINMAX_L() { min = 0x8441, max = 0x845A },
            new MINMAX_L() { min = 0x8461, max = 0x847A },
            new MINMAX_L() { min = 0x8481, max = 0x84FE },
            new MINMAX_L() { min = 0x8541, max = 0x855A },
            new MINMAX_L() { min = 0x8561, max = 0x857A },
            new MINMAX_L() { min = 0x8581, max = 0x85FE },
            new MINMAX_L() { min = 0x8641, max = 0x865A },
            new MINMAX_L() { min = 0x8661, max = 0x867A },
            new MINMAX_L() { min = 0x8681, max = 0x86FE },
            new MINMAX_L() { min = 0x8741, max = 0x875A },
            new MINMAX_L() { min = 0x8761, max = 0x877A },
            new MINMAX_L() { min = 0x8781, max = 0x87FE },
            new MINMAX_L() { min = 0x8841, max = 0x885A },
            new MINMAX_L() { min = 0x8861, max = 0x887A },
            new MINMAX_L() { min = 0x8881, max = 0x88FE },
            new MINMAX_L() { min = 0x8941, max = 0x895A },
            new MINMAX_L() { min = 0x8961, max = 0x897A },
            new MINMAX_L() { min = 0x8981, max = 0x89FE },
            new MINMAX_L() { min = 0x8A41, max = 0x8A5A },
            new MINMAX_L() { min = 0x8A61, max = 0x8A7A },
            new MINMAX_L() { min = 0x8A81, max = 0x8AFE },
            new MINMAX_L() { min = 0x8B41, max = 0x8B5A },
            new MINMAX_L() { min = 0x8B61, max = 0x8B7A },
            new MINMAX_L() { min = 0x8B81, max = 0x8BFE },
            new MINMAX_L() { min = 0x8C41, max = 0x8C5A },
            new MINMAX_L() { min = 0x8C61, max = 0x8C7A },
            new MINMAX_L() { min = 0x8C81, max = 0x8CFE },
            new MINMAX_L() { min = 0x8D41, max = 0x8D5A },
            new MINMAX_L() { min = 0x8D61, max = 0x8D7A },
            new MINMAX_L() { min = 0x8D81, max = 0x8DFE },
            new MINMAX_L() { min = 0x8E41, max = 0x8E5A },
            new MINMAX_L() { min = 0x8E61, max = 0x8E7A },
            new MINMAX_L() { min = 0x8E81, max = 0x8EFE },
            new MINMAX_L() { min = 0x8F41, max = 0x8F5A },
            new MINMAX_L() { min = 0x8F61, max = 0x8F7A },
            new MINMAX_L() { min = 0x8F81, max = 0x8FFE },
            new MINMAX_L() { min = 0x9041, max = 0x905A },
            new MINMAX_L() { min = 0x9061, max = 0x907A },
            new MINMAX_L() { min = 0x9081, max = 0x90FE },
            new MINMAX_L() { min = 0x9141, max = 0x915A },
            new MINMAX_L() { min = 0x9161, max = 0x917A },
            new MINMAX_L() { min = 0x9181, max = 0x91FE },
            new MINMAX_L() { min = 0x9241, max = 0x925A },
            new MINMAX_L() { min = 0x9261, max = 0x927A },
            new MINMAX_L() { min = 0x9281, max = 0x92FE },
            new MINMAX_L() { min = 0x9341, max = 0x935A },
            new MINMAX_L() { min = 0x9361, max = 0x937A },
            new MINMAX_L() { min = 0x9381, max = 0x93FE },
            new MINMAX_L() { min = 0x9441, max = 0x945A },
            new MINMAX_L() { min = 0x9461, max = 0x947A },
            new MINMAX_L() { min = 0x9481, max = 0x94FE },
            new MINMAX_L() { min = 0x9541, max = 0x955A },
            new MINMAX_L() { min = 0x9561, max = 0x957A },
            new MINMAX_L() { min = 0x9581, max = 0x95FE },
            new MINMAX_L() { min = 0x9641, max = 0x965A },
            new MINMAX_L() { min = 0x9661, max = 0x967A },
            new MINMAX_L() { min = 0x9681, max = 0x96FE },
            new MINMAX_L() { min = 0x9741, max = 0x975A },
            new MINMAX_L() { min = 0x9761, max = 0x977A },
            new MINMAX_L() { min = 0x9781, max = 0x97FE },
            new MINMAX_L() { min = 0x9841, max = 0x985A },
            new MINMAX_L() { min = 0x9861, max = 0x987A },
            new MINMAX_L() { min = 0x9881, max = 0x98FE },
            new MINMAX_L() { min = 0x9941, max = 0x995A },
            new MINMAX_L() { min = 0x9961, max = 0x997A },
            new MINMAX_L() { min = 0x9981, max = 0x99FE },
            new MINMAX_L() { min = 0x9A41, max = 0x9A5A },
            new MINMAX_L() { min = 0x9A61, max = 0x9A7A },
            new MINMAX_L() { min = 0x9A81, max = 0x9AFE },
            new MINMAX_L() { min = 0x9B41, max = 0x9B5A },
            new MINMAX_L() { min = 0x9B61, max = 0x9B7A },
            new MINMAX_L() { min = 0x9B81, max = 0x9BFE },
            new MINMAX_L() { min = 0x9C41, max = 0x9C5A },
            new MINMAX_L() { min = 0x9C61, max = 0x9C7A },
            new MINMAX_L() { min = 0x9C81, max = 0x9CFE },
            new MINMAX_L() { min = 0x9D41, max = 0x9D5A },
            new MINMAX_L() { min = 0x9D61, max = 0x9D7A },
            new MINMAX_L() { min = 0x9D81, max = 0x9DFE },
            new MINMAX_L() { min = 0x9E41, max = 0x9E5A },
            new MINMAX_L() { min = 0x9E61, max = 0x9E7A },
            new MINMAX_L() { min = 0x9E81, max = 0x9EFE },
            new MINMAX_L() { min = 0x9F41, max = 0x9F5A },
            new MINMAX_L() { min = 0x9F61, max = 0x9F7A },
            new MINMAX_L() { min = 0x9F81, max = 0x9FFE },
            new MINMAX_L() { min = 0xA041, max = 0xA05A },
            new MINMAX_L() { min = 0xA061, max = 0xA07A },
            new MINMAX_L() { min = 0xA081, max = 0xA0FE },
            new MINMAX_L() { min = 0xA141, max = 0xA15A },
            new MINMAX_L() { min = 0xA161, max = 0xA17A },
            new MINMAX_L() { min = 0xA181, max = 0xA1FE },
            new MINMAX_L() { min = 0xA241, max = 0xA25A },
            new MINMAX_L() { min = 0xA261, max = 0xA27A },
            new MINMAX_L() { min = 0xA281, max = 0xA2E7 },
            new MINMAX_L() { min = 0xA341, max = 0xA35A },
            new MINMAX_L() { min = 0xA361, max = 0xA37A },
            new MINMAX_L() { min = 0xA381, max = 0xA3FE },
            new MINMAX_L() { min = 0xA441, max = 0xA45A },
            new MINMAX_L() { min = 0xA461, max = 0xA47A },
            new MINMAX_L() { min = 0xA481, max = 0xA4FE },
            new MINMAX_L() { min = 0xA541, max = 0xA55A },
            new MINMAX_L() { min = 0xA561, max = 0xA57A },
            new MINMAX_L() { min = 0xA581, max = 0xA5AA },
            new MINMAX_L() { min = 0xA5B0, max = 0xA5B9 },
            new MINMAX_L() { min = 0xA5C1, max = 0xA5D8 },
            new MINMAX_L() { min = 0xA5E1, max = 0xA5F8 },
            new MINMAX_L() { min = 0xA641, max = 0xA65A },
            new MINMAX_L() { min = 0xA661, max = 0xA67A },
            new MINMAX_L() { min = 0xA681, max = 0xA6E4 },
            new MINMAX_L() { min = 0xA741, max = 0xA75A },
            new MINMAX_L() { min = 0xA761, max = 0xA77A },
            new MINMAX_L() { min = 0xA781, max = 0xA7EF },
            new MINMAX_L() { min = 0xA841, max = 0xA85A },
            new MINMAX_L() { min = 0xA861, max = 0xA87A },
            new MINMAX_L() { min = 0xA881, max = 0xA8A4 },
            new MINMAX_L() { min = 0xA8A6, max = 0xA8A6 },
            new MINMAX_L() { min = 0xA8A8, max = 0xA8AF },
            new MINMAX_L() { min = 0xA8B1, max = 0xA8FE },
            new MINMAX_L() { min = 0xA941, max = 0xA95A },
            new MINMAX_L() { min = 0xA961, max = 0xA97A },
            new MINMAX_L() { min = 0xA981, max = 0xA9FE },
            new MINMAX_L() { min = 0xAA41, max = 0xAA5A },
            new MINMAX_L() { min = 0xAA61, max = 0xAA7A },
            new MINMAX_L() { min = 0xAA81, max = 0xAAF4 },
            new MINMAX_L() { min = 0xAB41, max = 0xAB5A },
            new MINMAX_L() { min = 0xAB61, max = 0xAB7A },
            new MINMAX_L() { min = 0xAB81, max = 0xABF6 },
            new MINMAX_L() { min = 0xAC41, max = 0xAC5A },
            new MINMAX_L() { min = 0xAC61, max = 0xAC7A },
            new MINMAX_L() { min = 0xAC81, max = 0xACC1 },
            new MINMAX_L() { min = 0xACD1, max = 0xACF1 },
            new MINMAX_L() { min = 0xAD41, max = 0xAD5A },
            new MINMAX_L() { min = 0xAD61, max = 0xAD7A },
            new MINMAX_L() { min = 0xAD81, max = 0xADA0 },
            new MINMAX_L() { min = 0xAE41, max = 0xAE5A },
            new MINMAX_L() { min = 0xAE61, max = 0xAE7A },
            new MINMAX_L() { min = 0xAE81, max = 0xAEA0 },
            new MINMAX_L() { min = 0xAF41, max = 0xAF5A },
            new MINMAX_L() { min = 0xAF61, max = 0xAF7A },
            new MINMAX_L() { min = 0xAF81, max = 0xAFA0 },
            new MINMAX_L() { min = 0xB041, max = 0xB05A },
            new MINMAX_L() { min = 0xB061, max = 0xB07A },
            new MINMAX_L() { min = 0xB081, max = 0xB0FE },
            new MINMAX_L() { min = 0xB141, max = 0xB15A },
            new MINMAX_L() { min = 0xB161, max = 0xB17A },
            new MINMAX_L() { min = 0xB181, max = 0xB1FE },
            new MINMAX_L() { min = 0xB241, max = 0xB25A },
            new MINMAX_L() { min = 0xB261, max = 0xB27A },
            new MINMAX_L() { min = 0xB281, max = 0xB2FE },
            new MINMAX_L() { min = 0xB341, max = 0xB35A },
            new MINMAX_L() { min = 0xB361, max = 0xB37A },
            new MINMAX_L() { min = 0xB381, max = 0xB3FE },
            new MINMAX_L() { min = 0xB441, max = 0xB45A },
            new MINMAX_L() { min = 0xB461, max = 0xB47A },
            new MINMAX_L() { min = 0xB481, max = 0xB4FE },
            new MINMAX_L() { min = 0xB541, max = 0xB55A },
            new MINMAX_L() { min = 0xB561, max = 0xB57A },
            new MINMAX_L() { min = 0xB581, max = 0xB5FE },
            new MINMAX_L() { min = 0xB641, max = 0xB65A },
            new MINMAX_L() { min = 0xB661, max = 0xB67A },
            new MINMAX_L() { min = 0xB681, max = 0xB6FE },
            new MINMAX_L() { min = 0xB741, max = 0xB75A },
            new MINMAX_L() { min = 0xB761, max = 0xB77A },
            new MINMAX_L() { min = 0xB781, max = 0xB7FE },
            new MINMAX_L() { min = 0xB841, max = 0xB85A },
            new MINMAX_L() { min = 0xB861, max = 0xB87A },
            new MINMAX_L() { min = 0xB881, max = 0xB8FE },
            new MINMAX_L() { min = 0xB941, max = 0xB95A },
            new MINMAX_L() { min = 0xB961, max = 0xB97A },
            new MINMAX_L() { min = 0xB981, max = 0xB9FE },
            new MINMAX_L() { min = 0xBA41, max = 0xBA5A },
            new MINMAX_L() { min = 0xBA61, max = 0xBA7A },
            new MINMAX_L() { min = 0xBA81, max = 0xBAFE },
            new MINMAX_L() { min = 0xBB41, max = 0xBB5A },
            new MINMAX_L() { min = 0xBB61, max = 0xBB7A },
            new MINMAX_L() { min = 0xBB81, max = 0xBBFE },
            new MINMAX_L() { min = 0xBC41, max = 0xBC5A },
            new MINMAX_L() { min = 0xBC61, max = 0xBC7A },
            new MINMAX_L() { min = 0xBC81, max = 0xBCFE },
            new MINMAX_L() { min = 0xBD41, max = 0xBD5A },
            new MINMAX_L() { min = 0xBD61, max = 0xBD7A },
            new MINMAX_L() { min = 0xBD81, max = 0xBDFE },
            new MINMAX_L() { min = 0xBE41, max = 0xBE5A },
            new MINMAX_L() { min = 0xBE61, max = 0xBE7A },
            new MINMAX_L() { min = 0xBE81, max = 0xBEFE },
            new MINMAX_L() { min = 0xBF41, max = 0xBF5A },
            new MINMAX_L() { min = 0xBF61, max = 0xBF7A },
            new MINMAX_L() { min = 0xBF81, max = 0xBFFE },
            new MINMAX_L() { min = 0xC041, max = 0xC05A },
            new MINMAX_L() { min = 0xC061, max = 0xC07A },
            new MINMAX_L() { min = 0xC081, max = 0xC0FE },
            new MINMAX_L() { min = 0xC141, max = 0xC15A },
            new MINMAX_L() { min = 0xC161, max = 0xC17A },
            new MINMAX_L() { min = 0xC181, max = 0xC1FE },
            new MINMAX_L() { min = 0xC241, max = 0xC25A },
            new MINMAX_L() { min = 0xC261, max = 0xC27A },
            new MINMAX_L() { min = 0xC281, max = 0xC2FE },
            new MINMAX_L() { min = 0xC341, max = 0xC35A },
            new MINMAX_L() { min = 0xC361, max = 0xC37A },
            new MINMAX_L() { min = 0xC381, max = 0xC3FE },
            new MINMAX_L() { min = 0xC441, max = 0xC45A },
            new MINMAX_L() { min = 0xC461, max = 0xC47A },
            new MINMAX_L() { min = 0xC481, max = 0xC4FE },
            new MINMAX_L() { min = 0xC541, max = 0xC55A },
            new MINMAX_L() { min = 0xC561, max = 0xC57A },
            new MINMAX_L() { min = 0xC581, max = 0xC5FE },
            new MINMAX_L() { min = 0xC641, max = 0xC652 },
            new MINMAX_L() { min = 0xC6A1, max = 0xC6FE },
            new MINMAX_L() { min = 0xC7A1, max = 0xC7FE },
            new MINMAX_L() { min = 0xC8A1, max = 0xC8FE },
            new MINMAX_L() { min = 0xCAA1, max = 0xCAFE },
            new MINMAX_L() { min = 0xCBA1, max = 0xCBFE },
            new MINMAX_L() { min = 0xCCA1, max = 0xCCFE },
            new MINMAX_L() { min = 0xCDA1, max = 0xCDFE },
            new MINMAX_L() { min = 0xCEA1, max = 0xCEFE },
            new MINMAX_L() { min = 0xCFA1, max = 0xCFFE },
            new MINMAX_L() { min = 0xD0A1, max = 0xD0FE },
            new MINMAX_L() { min = 0xD1A1, max = 0xD1FE },
            new MINMAX_L() { min = 0xD2A1, max = 0xD2FE },
            new MINMAX_L() { min = 0xD3A1, max = 0xD3FE },
            new MINMAX_L() { min = 0xD4A1, max = 0xD4FE },
            new MINMAX_L() { min = 0xD5A1, max = 0xD5FE },
            new MINMAX_L() { min = 0xD6A1, max = 0xD6FE },
            new MINMAX_L() { min = 0xD7A1, max = 0xD7FE },
            new MINMAX_L() { min = 0xD8A1, max = 0xD8FE },
            new MINMAX_L() { min = 0xD9A1, max = 0xD9FE },
            new MINMAX_L() { min = 0xDAA1, max = 0xDAFE },
            new MINMAX_L() { min = 0xDBA1, max = 0xDBFE },
            new MINMAX_L() { min = 0xDCA1, max = 0xDCFE },
            new MINMAX_L() { min = 0xDDA1, max = 0xDDFE },
            new MINMAX_L() { min = 0xDEA1, max = 0xDEFE },
            new MINMAX_L() { min = 0xDFA1, max = 0xDFFE },
            new MINMAX_L() { min = 0xE0A1, max = 0xE0FE },
            new MINMAX_L() { min = 0xE1A1, max = 0xE1FE },
            new MINMAX_L() { min = 0xE2A1, max = 0xE2FE },
            new MINMAX_L() { min = 0xE3A1, max = 0xE3FE },
            new MINMAX_L() { min = 0xE4A1, max = 0xE4FE },
            new MINMAX_L() { min = 0xE5A1, max = 0xE5FE },
            new MINMAX_L() { min = 0xE6A1, max = 0xE6FE },
            new MINMAX_L() { min = 0xE7A1, max = 0xE7FE },
            new MINMAX_L() { min = 0xE8A1, max = 0xE8FE },
            new MINMAX_L() { min = 0xE9A1, max = 0xE9FE },
            new MINMAX_L() { min = 0xEAA1, max = 0xEAFE },
            new MINMAX_L() { min = 0xEBA1, max = 0xEBFE },
            new MINMAX_L() { min = 0xECA1, max = 0xECFE },
            new MINMAX_L() { min = 0xEDA1, max = 0xEDFE },
            new MINMAX_L() { min = 0xEEA1, max = 0xEEFE },
            new MINMAX_L() { min = 0xEFA1, max = 0xEFFE },
            new MINMAX_L() { min = 0xF0A1, max = 0xF0FE },
            new MINMAX_L() { min = 0xF1A1, max = 0xF1FE },
            new MINMAX_L() { min = 0xF2A1, max = 0xF2FE },
            new MINMAX_L() { min = 0xF3A1, max = 0xF3FE },
            new MINMAX_L() { min = 0xF4A1, max = 0xF4FE },
            new MINMAX_L() { min = 0xF5A1, max = 0xF5FE },
            new MINMAX_L() { min = 0xF6A1, max = 0xF6FE },
            new MINMAX_L() { min = 0xF7A1, max = 0xF7FE },
            new MINMAX_L() { min = 0xF8A1, max = 0xF8FE },
            new MINMAX_L() { min = 0xF9A1, max = 0xF9FE },
            new MINMAX_L() { min = 0xFAA1, max = 0xFAFE },
            new MINMAX_L() { min = 0xFBA1, max = 0xFBFE },
            new MINMAX_L() { min = 0xFCA1, max = 0xFCFE },
            new MINMAX_L() { min = 0xFDA1, max = 0xFDFE }
        };

        // 繁体中国字文字コード範囲
        static MINMAX_L[] CodePage_950 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0xA140, max = 0xA17E },
            new MINMAX_L() { min = 0xA1A1, max = 0xA1FE },
            new MINMAX_L() { min = 0xA240, max = 0xA27E },
            new MINMAX_L() { min = 0xA2A1, max = 0xA2FE },
            new MINMAX_L() { min = 0xA340, max = 0xA37E },
            new MINMAX_L() { min = 0xA3A1, max = 0xA3BF },
            new MINMAX_L() { min = 0xA3E1, max = 0xA3E1 },
            new MINMAX_L() { min = 0xA440, max = 0xA47E },
            new MINMAX_L() { min = 0xA4A1, max = 0xA4FE },
            new MINMAX_L() { min = 0xA540, max = 0xA57E },
            new MINMAX_L() { min = 0xA5A1, max = 0xA5FE },
            new MINMAX_L() { min = 0xA640, max = 0xA67E },
            new MINMAX_L() { min = 0xA6A1, max = 0xA6FE },
            new MINMAX_L() { min = 0xA740, max = 0xA77E },
            new MINMAX_L() { min = 0xA7A1, max = 0xA7FE },
            new MINMAX_L() { min = 0xA840, max = 0xA87E },
            new MINMAX_L() { min = 0xA8A1, max = 0xA8FE },
            new MINMAX_L() { min = 0xA940, max = 0xA97E },
            new MINMAX_L() { min = 0xA9A1, max = 0xA9FE },
            new MINMAX_L() { min = 0xAA40, max = 0xAA7E },
            new MINMAX_L() { min = 0xAAA1, max = 0xAAFE },
            new MINMAX_L() { min = 0xAB40, max = 0xAB7E },
            new MINMAX_L() { min = 0xABA1, max = 0xABFE },
            new MINMAX_L() { min = 0xAC40, max = 0xAC7E },
            new MINMAX_L() { min = 0xACA1, max = 0xACFE },
            new MINMAX_L() { min = 0xAD40, max = 0xAD7E },
            new MINMAX_L() { min = 0xADA1, max = 0xADFE },
            new MINMAX_L() { min = 0xAE40, max = 0xAE7E },
            new MINMAX_L() { min = 0xAEA1, max = 0xAEFE },
            new MINMAX_L() { min = 0xAF40, max = 0xAF7E },
            new MINMAX_L() { min = 0xAFA1, max = 0xAFFE },
            new MINMAX_L() { min = 0xB040, max = 0xB07E },
            new MINMAX_L() { min = 0xB0A1, max = 0xB0FE },
            new MINMAX_L() { min = 0xB140, max = 0xB17E },
            new MINMAX_L() { min = 0xB1A1, max = 0xB1FE },
            new MINMAX_L() { min = 0xB240, max = 0xB27E },
            new MINMAX_L() { min = 0xB2A1, max = 0xB2FE },
            new MINMAX_L() { min = 0xB340, max = 0xB37E },
            new MINMAX_L() { min = 0xB3A1, max = 0xB3FE },
            new MINMAX_L() { min = 0xB440, max = 0xB47E },
            new MINMAX_L() { min = 0xB4A1, max = 0xB4FE },
            new MINMAX_L() { min = 0xB540, max = 0xB57E },
            new MINMAX_L() { min = 0xB5A1, max = 0xB5FE },
            new MINMAX_L() { min = 0xB640, max = 0xB67E },
            new MINMAX_L() { min = 0xB6A1, max = 0xB6FE },
            new MINMAX_L() { min = 0xB740, max = 0xB77E },
            new MINMAX_L() { min = 0xB7A1, max = 0xB7FE },
            new MINMAX_L() { min = 0xB840, max = 0xB87E },
            new MINMAX_L() { min = 0xB8A1, max = 0xB8FE },
            new MINMAX_L() { min = 0xB940, max = 0xB97E },
            new MINMAX_L() { min = 0xB9A1, max = 0xB9FE },
            new MINMAX_L() { min = 0xBA40, max = 0xBA7E },
            new MINMAX_L() { min = 0xBAA1, max = 0xBAFE },
            new MINMAX_L() { min = 0xBB40, max = 0xBB7E },
            new MINMAX_L() { min = 0xBBA1, max = 0xBBFE },
            new MINMAX_L() { min = 0xBC40, max = 0xBC7E },
            new MINMAX_L() { min = 0xBCA1, max = 0xBCFE },
            new MINMAX_L() { min = 0xBD40, max = 0xBD7E },
            new MINMAX_L() { min = 0xBDA1, max = 0xBDFE },
            new MINMAX_L() { min = 0xBE40, max = 0xBE7E },
            new MINMAX_L() { min = 0xBEA1, max = 0xBEFE },
            new MINMAX_L() { min = 0xBF40, max = 0xBF7E },
            new MINMAX_L() { min = 0xBFA1, max = 0xBFFE },
            new MINMAX_L() { min = 0xC040, max = 0xC07E },
            new MINMAX_L() { min = 0xC0A1, max = 0xC0FE },
            new MINMAX_L() { min = 0xC140, max = 0xC17E },
            new MINMAX_L() { min = 0xC1A1, max = 0xC1FE },
            new MINMAX_L() { min = 0xC240, max = 0xC27E },
            new MINMAX_L() { min = 0xC2A1, max = 0xC2FE },
            new MINMAX_L() { min = 0xC340, max = 0xC37E },
            new MINMAX_L() { min = 0xC3A1, max = 0xC3FE },
            new MINMAX_L() { min = 0xC440, max = 0xC47E },
            new MINMAX_L() { min = 0xC4A1, max = 0xC4FE },
            new MINMAX_L() { min = 0xC540, max = 0xC57E },
            new MINMAX_L() { min = 0xC5A1, max = 0xC5FE },
            new MINMAX_L() { min = 0xC640, max = 0xC67E },
            new MINMAX_L() { min = 0xC940, max = 0xC97E },
            new MINMAX_L() { min = 0xC9A1, max = 0xC9FE },
            new MINMAX_L() { min = 0xCA40, max = 0xCA7E },
            new MINMAX_L() { min = 0xCAA1, max = 0xCAFE },
            new MINMAX_L() { min = 0xCB40, max = 0xCB7E },
            new MINMAX_L() { min = 0xCBA1, max = 0xCBFE },
            new MINMAX_L() { min = 0xCC40, max = 0xCC7E },
            new MINMAX_L() { min = 0xCCA1, max = 0xCCFE },
            new MINMAX_L() { min = 0xCD40, max = 0xCD7E },
            new MINMAX_L() { min = 0xCDA1, max = 0xCDFE },
            new MINMAX_L() { min = 0xCE40, max = 0xCE7E },
            new MINMAX_L() { min = 0xCEA1, max = 0xCEFE },
            new MINMAX_L() { min = 0xCF40, max = 0xCF7E },
            new MINMAX_L() { min = 0xCFA1, max = 0xCFFE },
            new MINMAX_L() { min = 0xD040, max = 0xD07E },
            new MINMAX_L() { min = 0xD0A1, max = 0xD0FE },
            new MINMAX_L() { min = 0xD140, max = 0xD17E },
            new MINMAX_L() { min = 0xD1A1, max = 0xD1FE },
            new MINMAX_L() { min = 0xD240, max = 0xD27E },
            new MINMAX_L() { min = 0xD2A1, max = 0xD2FE },
            new MINMAX_L() { min = 0xD340, max = 0xD37E },
            new MINMAX_L() { min = 0xD3A1, max = 0xD3FE },
            new MINMAX_L() { min = 0xD440, max = 0xD47E },
            new MINMAX_L() { min = 0xD4A1, max = 0xD4FE },
            new MINMAX_L() { min = 0xD540, max = 0xD57E },
            new MINMAX_L() { min = 0xD5A1, max = 0xD5FE },
            new MINMAX_L() { min = 0xD640, max = 0xD67E },
            new MINMAX_L() { min = 0xD6A1, max = 0xD6FE },
            new MINMAX_L() { min = 0xD740, max = 0xD77E },
            new MINMAX_L() { min = 0xD7A1, max = 0xD7FE },
            new MINMAX_L() { min = 0xD840, max = 0xD87E },
            new MINMAX_L() { min = 0xD8A1, max = 0xD8FE },
            new MINMAX_L() { min = 0xD940, max = 0xD97E },
            new MINMAX_L() { min = 0xD9A1, max = 0xD9FE },
            new MINMAX_L() { min = 0xDA40, max = 0xDA7E },
            new MINMAX_L() { min = 0xDAA1, max = 0xDAFE },
            new MINMAX_L() { min = 0xDB40, max = 0xDB7E },
            new MINMAX_L() { min = 0xDBA1, max = 0xDBFE },
            new MINMAX_L() { min = 0xDC40, max = 0xDC7E },
            new MINMAX_L() { min = 0xDCA1, max = 0xDCFE },
            new MINMAX_L() { min = 0xDD40, max = 0xDD7E },
            new MINMAX_L() { min = 0xDDA1, max = 0xDDFE },
            new MINMAX_L() { min = 0xDE40, max = 0xDE7E },
            new MINMAX_L() { min = 0xDEA1, max = 0xDEFE },
            new MINMAX_L() { min = 0xDF40, max = 0xDF7E },
            new MINMAX_L() { min = 0xDFA1, max = 0xDFFE },
            new MINMAX_L() { min = 0xE040, max = 0xE07E },
            new MINMAX_L() { min = 0xE0A1, max = 0xE0FE },
            new MINMAX_L() { min = 0xE140, max = 0xE17E },
            new MINMAX_L() { min = 0xE1A1, max = 0xE1FE },
            new MINMAX_L() { min = 0xE240, max = 0xE27E },
            new MINMAX_L() { min = 0xE2A1, max = 0xE2FE },
            new MINMAX_L() { min = 0xE340, max = 0xE37E },
            new MINMAX_L() { min = 0xE3A1, max = 0xE3FE },
            new MINMAX_L() { min = 0xE440, max = 0xE47E },
            new MINMAX_L() { min = 0xE4A1, max = 0xE4FE },
            new MINMAX_L() { min = 0xE540, max = 0xE57E },
            new MINMAX_L() { min = 0xE5A1, max = 0xE5FE },
            new MINMAX_L() { min = 0xE640, max = 0xE67E },
            new MINMAX_L() { min = 0xE6A1, max = 0xE6FE },
            new MINMAX_L() { min = 0xE740, max = 0xE77E },
            new MINMAX_L() { min = 0xE7A1, max = 0xE7FE },
            new MINMAX_L() { min = 0xE840, max = 0xE87E },
            new MINMAX_L() { min = 0xE8A1, max = 0xE8FE },
            new MINMAX_L() { min = 0xE940, max = 0xE97E },
            new MINMAX_L() { min = 0xE9A1, max = 0xE9FE },
            new MINMAX_L() { min = 0xEA40, max = 0xEA7E },
            new MINMAX_L() { min = 0xEAA1, max = 0xEAFE },
            new MINMAX_L() { min = 0xEB40, max = 0xEB7E },
            new MINMAX_L() { min = 0xEBA1, max = 0xEBFE },
            new MINMAX_L() { min = 0xEC40, max = 0xEC7E },
            new MINMAX_L() { min = 0xECA1, max = 0xECFE },
            new MINMAX_L() { min = 0xED40, max = 0xED7E },
            new MINMAX_L() { min = 0xEDA1, max = 0xEDFE },
            new MINMAX_L() { min = 0xEE40, max = 0xEE7E },
            new MINMAX_L() { min = 0xEEA1, max = 0xEEFE },
            new MINMAX_L() { min = 0xEF40, max = 0xEF7E },
            new MINMAX_L() { min = 0xEFA1, max = 0xEFFE },
            new MINMAX_L() { min = 0xF040, max = 0xF07E },
            new MINMAX_L() { min = 0xF0A1, max = 0xF0FE },
            new MINMAX_L() { min = 0xF140, max = 0xF17E },
            new MINMAX_L() { min = 0xF1A1, max = 0xF1FE },
            new MINMAX_L() { min = 0xF240, max = 0xF27E },
            new MINMAX_L() { min = 0xF2A1, max = 0xF2FE },
            new MINMAX_L() { min = 0xF340, max = 0xF37E },
            new MINMAX_L() { min = 0xF3A1, max = 0xF3FE },
            new MINMAX_L() { min = 0xF440, max = 0xF47E },
            new MINMAX_L() { min = 0xF4A1, max = 0xF4FE },
            new MINMAX_L() { min = 0xF540, max = 0xF57E },
            new MINMAX_L() { min = 0xF5A1, max = 0xF5FE },
            new MINMAX_L() { min = 0xF640, max = 0xF67E },
            new MINMAX_L() { min = 0xF6A1, max = 0xF6FE },
            new MINMAX_L() { min = 0xF740, max = 0xF77E },
            new MINMAX_L() { min = 0xF7A1, max = 0xF7FE },
            new MINMAX_L() { min = 0xF840, max = 0xF87E },
            new MINMAX_L() { min = 0xF8A1, max = 0xF8FE },
            new MINMAX_L() { min = 0xF940, max = 0xF97E },
            new MINMAX_L() { min = 0xF9A1, max = 0xF9FE }
        };

        /// <summary>
        /// These values are 16-bit code units from 0x20 to 0xFFFF. The gaps 0x870–0x89F and
        /// 0x2FE0–0x2FEF, and the UTF-16 surrogate range 0xD800–0xDFFF, are left out. For example,
        /// 0xD800 lies between the third pair's upper bound 0xD7FF and the fourth pair's lower
        /// bound 0xE000, so it is outside every range. The table is returned only by
        /// GetMultiByteScope for code page 1201.
        /// </summary>
        static MINMAX_L[] CodePage_1201 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x20, max = 0x86f },
            new MINMAX_L() { min = 0x8a0, max = 0x2fdf },
            new MINMAX_L() { min = 0x2ff0, max = 0xd7ff },
            new MINMAX_L() { min = 0xe000, max = 0xffff }
        };

        /// <summary>
        /// The first four pairs repeat CodePage_1201 exactly. The remaining pairs cover values
        /// above 0xFFFF, in ascending order with gaps, up to 0x0355FF, so anything above 0x0355FF
        /// is rejected. Pairs such as 0x010C80–0x010CFF and 0x010D00–0x010D3F meet without
        /// overlapping. Get4byteScope returns this shared instance for charset 254 and for code
        /// page 12001.
        /// </summary>
        static MINMAX_L[] CodePage_12001 = new MINMAX_L[]
        {
            new MINMAX_L() { min = 0x0020, max = 0x086F },
            new MINMAX_L() { min = 0x08A0, max = 0x2FDF },
            new MINMAX_L() { min = 0x2FF0, max = 0xD7FF },
            new MINMAX_L() { min = 0xE000, max = 0xFFFF },
            new MINMAX_L() { min = 0x010000, max = 0x0101FF },
            new MINMAX_L() { min = 0x010280, max = 0x0103DF },
            new MINMAX_L() { min = 0x010400, max = 0x01056F },
            new MINMAX_L() { min = 0x010600, max = 0x01077F },
            new MINMAX_L() { min = 0x010800, max = 0x0108AF },
            new MINMAX_L() { min = 0x0108E0, max = 0x01093F },
            new MINMAX_L() { min = 0x010980, max = 0x010A9F },
            new MINMAX_L() { min = 0x010AC0, max = 0x010BAF },
            new MINMAX_L() { min = 0x010C00, max = 0x010C4F },
            new MINMAX_L() { min = 0x010C80, max = 0x010CFF },
            new MINMAX_L() { min = 0x010D00, max = 0x010D3F },
            new MINMAX_L() { min = 0x010E60, max = 0x010EBF },
            new MINMAX_L() { min = 0x010F00, max = 0x010F6F },
            new MINMAX_L() { min = 0x010FB0, max = 0x01124F },
            new MINMAX_L() { min = 0x011280, max = 0x01137F },
            new MINMAX_L() { min = 0x011400, max = 0x0114DF },
            new MINMAX_L() { min = 0x011580, max = 0x0116CF },
            new MINMAX_L() { min = 0x011700, max = 0x01173F },
            new MINMAX_L() { min = 0x011800, max = 0x01184F },
            new MINMAX_L() { min = 0x0118A0, max = 0x01195F },
            new MINMAX_L() { min = 0x0119A0, max = 0x011AAF },
            new MINMAX_L() { min = 0x011AC0, max = 0x011AFF },
            new MINMAX_L() { min = 0x011C00, max = 0x011CBF },
            new MINMAX_L() { min = 0x011D00, max = 0x011DAF },
            new MINMAX_L() { min = 0x011EE0, max = 0x011EFF },
            new MINMAX_L() { min = 0x011FB0, max = 0x01254F },
            new MINMAX_L() { min = 0x013000, max = 0x01343F },
            new MINMAX_L() { min = 0x014400, max = 0x01467F },
            new MINMAX_L() { min = 0x016800, max = 0x016A6F },
            new MINMAX_L() { min = 0x016AD0, max = 0x016B8F },
            new MINMAX_L() { min = 0x016E40, max = 0x016E9F },
            new MINMAX_L() { min = 0x016F00, max = 0x016F9F },
            new MINMAX_L() { min = 0x016FE0, max = 0x018D8F },
            new MINMAX_L() { min = 0x01B000, max = 0x01B2FF },
            new MINMAX_L() { min = 0x01BC00, max = 0x01BCAF },
            new MINMAX_L() { min = 0x01D000, max = 0x01D24F },
            new MINMAX_L() { min = 0x01D2E0, max = 0x01D37F },
            new MINMAX_L() { min = 0x01D400, max = 0x01DAAF },
            new MINMAX_L() { min = 0x01E000, max = 0x01E02F },
            new MINMAX_L() { min = 0x01E100, max = 0x01E14F },
            new MINMAX_L() { min = 0x01E2C0, max = 0x01E2FF },
            new MINMAX_L() { min = 0x01E800, max = 0x01E8DF },
            new MINMAX_L() { min = 0x01E900, max = 0x01E95F },
            new MINMAX_L() { min = 0x01EC70, max = 0x01ECBF },
            new MINMAX_L() { min = 0x01ED00, max = 0x01ED4F },
            new MINMAX_L() { min = 0x01EE00, max = 0x01EEFF },
            new MINMAX_L() { min = 0x01F000, max = 0x01FBFF },
            new MINMAX_L() { min = 0x020000, max = 0x02A6DF },
            new MINMAX_L() { min = 0x02A700, max = 0x02EBEF },
            new MINMAX_L() { min = 0x02F800, max = 0x02FA1F },
            new MINMAX_L() { min = 0x030000, max = 0x031389 },
            new MINMAX_L() { min = 0x031400, max = 0x033D1F },
            new MINMAX_L() { min = 0x033E00, max = 0x0355FF }
        };
    }
}

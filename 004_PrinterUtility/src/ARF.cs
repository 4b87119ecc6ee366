namespace Printer_Utility {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack 1 removes padding so the struct lines up byte for byte with the file header when
    /// marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0x01)]
    struct ARF_FONT_HEADER {
        /// <summary>
        /// The magic is read as a little-endian uint, so the four ASCII bytes appear reversed in
        /// the hex value.
        /// </summary>
        public const uint TYPE_ARFT = 0x54465241;   // 'ARFT'
        public const uint TYPE_ARF2 = 0x32465241;   // 'ARF2'

        // ----- File Header -----
        public uint magic;         // FontFileID == 'ARFT' or 'ARF2'
        public byte MSB;              // Reserved
        public byte Charset;
        public ushort FontID;
        public uint FileSize;          // Size of Font File
        public byte BitCount;         // 1 ֲ 2
        public byte Spacing;          // 0 ֲ 7
        public byte Rotation;         // 0, 1 ֲ 3
        public byte DataDirection;    // 0, 1

        // ----- Font Information -----
        public ushort PointSize;       // 8 ֲ 126
        public ushort Height;          // pixels per EM
        public ushort Ascent;          // Above base lien
        public ushort Descent;         // Below base line
        public ushort AveCharWidth;    // Average character width
        public ushort MaxCharWidth;    // Maximum character width
        public byte FirstChar;       // First ASCII char in font
        public byte LastChar;        // Last ASCII char in font
        public byte DefaultChar;     // ASCII char for default character
        public byte Flag;       // Flag of Font Attribute

        /// <summary>
        /// When this bit is set, multi-byte scopes are read as ARFT4ByteScope rather than
        /// ARFT2ByteScope.
        /// </summary>
        public const byte FLAG_FOUR_BYTE = 0x01;   // (bit_0) Data Size in Scope is 4Byte
        public const byte FLAG_COMPRESS = 0x02;   // (bit_1) Is Compress

        // ----- Data Size -----
        public uint HeaderSize;        // Header Total Size
        public uint LogFontSize;       // Allocated Font Size
        public uint ASCIICharCount;     // Number of Char ASCII Chars
        public uint ASCIIDataSize;      // Total Data Size of ASCII Data
        public uint ASCIIWidthSize;     // Total Data size of ASCII Width
        public uint ASCIIOffsetSize;    // Total Data size of ASCII Offset Table Total Data size of Kanji
        public uint MultiByteCharCount;     // Number of Multi Byte Chars
        public uint MultiByteDataSize;      // Total Data Size of Multi Byte Data
        public uint MultiByteScopeCount;    // Number of Multi Byte Scope
        public uint MultiByteScopeSize;     // Total Data Size of Multi Byte Scope
    }

    /// <summary>
    /// Three ushorts with Pack 1 give a 6-byte record with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0x01)]
    struct ARFT2ByteScope {
        public ushort StartChar;
        public ushort EndChar;
        public ushort Offset;
    }

    /// <summary>
    /// Four uints give a 16-byte record; unlike the 2-byte form it also carries a width for each
    /// scope.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 0x01)]
    struct ARFT4ByteScope {
        public uint StartChar; // Unicode Start
        public uint EndChar; // Unicode End
        public uint Offset; // Offset of Table
        public uint CharWidth; // Char Width
    }
}

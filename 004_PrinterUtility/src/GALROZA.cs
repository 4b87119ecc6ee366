namespace Printer_Utility {
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

	/// <summary>
	/// Pack 1 keeps the marshalled layout equal to the on-disk header, so field order and widths
	/// must not change.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	struct GALROZA_FONT_HEADER {
		public const int OFFSET_VALUE = 14;
		public const ushort VERSION_OLD = 0x4;
		public const ushort VERSION_NEW = 0x5;

		//----File Header----
		public ushort dfVersion;
		/// <summary>
		/// This is a ulong, 8 bytes on disk, so every later field sits four bytes further on than
		/// with a uint.
		/// </summary>
		public ulong dfSize;
		public uint dfCRC32;
		/// <summary>
		/// The fixed arrays must stay exactly 60, 8 and 12 bytes long, or every field after them is
		/// read from the wrong offset.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]		// Copyright message from the font file.
		public byte[] dfCopyright;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]		// Device type font is designed for.
		public byte[] dfDevice;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]		// name of the font face.
		public byte[] dfFace;
		//----Font Information Block-----
		public ushort dfType;				// Font Type.
		public ushort dfPoints;				// nominal point size of the font,not really used.
		public ushort dfVertRes;				// vertical resolution- DPI
		public ushort dfHorizRes;			// horizontal resolution- DPI
		public ushort dfAscent;				// top of character to baseline.
		public ushort dfInternalLeading;		// The amount of leading inside the bounds set by the dfPixHeight field.
		public ushort dfExternalLeading;		// The amount of leading outside the bounds set by the dfPixHeight field.
		public byte dfItalic;				// 1=Italic. 0=NonItalic.
		public byte dfUnderline;			// 1=Underlined. 0=NonUnderlined
		public byte dfStrikeOut;				// 1=Strikeout. 0=Non Strikeout.
		public ushort dfWeight;				// The weight of the font (100... 900)
		public ushort dfCharSet;			// The source code page.
		public ushort dfPixWidth;			// width of the widest pixel.
		public ushort dfPixHeight;			// height in pixels of the pixel matrix.
		/// <summary>
		/// This is also a ulong, 8 bytes wide, which the later offsets depend on.
		/// </summary>
		public ulong dfPitchAndFamily;		// FONTFAMILY values.
		public ushort dfAvgWidth;			// average character width.
		public ushort dfMaxWidth;			// maximum character width.
		public ushort dfDefaultChar;			// The value of the default.<char> is unicoed code.
		public ushort dfBreakChar;			// The value of the break.<glyph> is unicoed code.
		public ushort dfWidthBytes;			// The bitmap width in byte[pixels] for the image bitmap.
		public ushort dfFlags;				// FFClass:0x0000ֲ0xF000 / FFLoc:0x0000ֲ0x0F00 /FFType:0bit_0ֲ0bit_ 3 / Compress:0bit_7 /VarWidth:0bit_8 / ExtLeading:0bit_12 / Texture:0bit_13 / Italic:0bit_14 / FF:0bit_15
		public ushort dfScopeSize;			//The scope size of the font.
		//----Font Character Image Data----
		//----Font Scope Array Data----
		public ushort dfFirstChar;			// The first character code defined in this font.
		public byte dfVarWidth;				//[[0] = NOT VariableWidth ,[1] = VariableWidth]
	}

	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	struct CHAR_HEADER {
		public ushort dfCharDataLen;            // Char Data length
		public ushort dfCharOrient;             // Char Orient
		public ushort dfCharW;                  // Char Image Width
		public ushort dfCharDelta;              // Char Delta Width
	}
	/// <summary>
	/// The byte[] field is a reference, so this struct cannot be marshalled straight from file
	/// bytes and is built in memory instead.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	struct CHAR_HEADER_EX {
		public uint value;
		public CHAR_HEADER header;
		public byte[] data;
		public uint crc32;
		/// <summary>
		/// Holds the index of an earlier character with the same content.
		/// </summary>
		public int theSameCharIndex; // 相同内容字符结构体下标
		public uint offset;
	}
	/// <summary>
	/// Each record is 6 bytes under Pack 1.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	public struct GALROZA_SCOPE_ST {
		public ushort dfStartCode;         // Max Scope Start
		public ushort dfEndCode;           // Max Scope End
		public ushort dfMappingOffsetTable;            // Address of Mapping Table
		// *For Kanji Font
	}
	/// <summary>
	/// The wide form of GALROZA_SCOPE_ST uses uint codes, making each record 12 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	public struct GALROZA_SCOPE_ST_EX {
		public uint dfStartCode;         // Max Scope Start
		public uint dfEndCode;           // Max Scope End
		public uint dfMappingOffsetTable;            // Address of Mapping Table
		// *For Kanji Font
	}
	[StructLayout(LayoutKind.Sequential, Pack = 0x01)]
	public struct MINMAX_L {
		public uint min;
		public uint max;
	}
}

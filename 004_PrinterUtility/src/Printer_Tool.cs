/*
 * Declares packed, fixed-size layouts that marshalling maps between raw bytes and managed structs:
 * a font header, plus a code-range record in 16-bit and 32-bit widths. None of them holds logic,
 * so correctness rests entirely on field order and field sizes.
 */
namespace Printer_Utility
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack = 1 removes all padding, so the marshalled header is exactly 144 bytes. Reordering
    /// fields or changing any field's type shifts every later offset in the file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct FONT_HEADER
    {
        public ushort dfVersion;
        public ulong dfSize;
        public uint dfCRC32;
        /// <summary>
        /// The three ByValArray fields are stored inline, so dfCopyright starts at offset 14
        /// (2+8+4), dfDevice at 74 (14+60) and dfFace at 82 (74+8).
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] dfCopyright;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] dfDevice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] dfFace;
        public ushort dfType;
        public ushort dfPoints;
        public ushort dfVertRes;
        public ushort dfHorizRes;
        public ushort dfAscent;
        public ushort dfInternalLeading;
        public ushort dfExternalLeading;
        public byte dfItalic;
        public byte dfUnderline;
        public byte dfStrikeOut;
        public ushort dfWeight;
        public ushort dfCharSet;
        public ushort dfPixWidth;
        public ushort dfPixHeight;
        /// <summary>
        /// This 8-byte field starts at offset 119, and dfVarWidth, the last field, sits at offset
        /// 143.
        /// </summary>
        public ulong dfPitchAndFamily;
        public ushort dfAvgWidth;
        public ushort dfMaxWidth;
        public ushort dfDefaultChar;
        public ushort dfBreakChar;
        public ushort dfWidthBytes;
        public ushort dfFlags;
        public ushort dfScopeSize;
        public ushort dfFirstChar;
        public byte dfVarWidth;
    }

    /// <summary>
    /// Packs three 16-bit fields into 6 bytes per record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SCOPE_ST
    {
        public UInt16 dfStartCode;
        public UInt16 dfEndCode;
        public UInt16 dfMappingTableOffset;
    }

    /// <summary>
    /// Keeps the field order of SCOPE_ST but widens each field to 32 bits, so each record takes 12
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SCOPE_ST_EX
    {
        public uint dfStartCode;
        public uint dfEndCode;
        public uint dfMappingTableOffset;
    }
}

using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Atmel_Module
{
    /// <summary>
    /// The image kinds that the download pages ask GetAtmelBinArray for. Each value is the header
    /// type it selects; the page generations name the same kinds differently.
    /// </summary>
    public enum BinType : uint
    {
        [Description("Bootloader")]
        BinType_Bootloader = 2,
        [Description("Bootloader")]
        BOOT_EXT = BinType_Bootloader,
        [Description("Bootloader")]
        application_ram = BinType_Bootloader,
        [Description("Firmware")]
        BinType_FW = 3,
        [Description("Firmware")]
        FIRMWARE = BinType_FW,
        [Description("Firmware")]
        application_disk = BinType_FW
    }

    /// <summary>
    /// Chip families whose NAND boot image is laid out differently (see ATMEL_Control.Convertwritedata).
    /// </summary>
    public enum ATMELChipType
    {
        /// <summary>ROM boot reads the vector table at page 0 (SAM9260 family).</summary>
        NotSupportPmeccType,
        /// <summary>ROM boot reads a PMECC parameter header before the code (SAM9X5/9X60 family).</summary>
        SupportOldPeemeccType
    }

    /// <summary>
    /// Header at the start of a firmware .bin, little endian and packed. The body of size bytes
    /// follows it; compress 1 means the body is zlib data that unpacks to uncompresssize bytes.
    /// headcrc32 is the CRC32 of the header bytes before it, datacrc32 the CRC32 of the body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinHead
    {
        public const uint MAGIC_V1 = 0x46467841;
        public const uint MAGIC_V2 = 0x46467842;

        public uint magic;
        public uint arch;
        public uint type;
        public uint subtype;
        public uint compress;
        public uint flashaddr;
        public uint flashbackupaddr;
        public uint memoryaddr;
        public uint size;
        public uint uncompresssize;
        public uint datacrc32;
        public ushort year;
        public byte month;
        public byte day;
        public ushort companyid;
        public ushort productid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] version;
        public uint headcrc32;
    }

    /// <summary>
    /// One valid .bin file: its path, its header and the whole file (header and body).
    /// </summary>
    public class AtmelBin
    {
        public string filename;
        public BinHead binhead;
        public byte[] data;
    }

    /// <summary>
    /// A header found inside a larger image, at address (its byte offset there).
    /// </summary>
    public class AtmelBinInfo
    {
        public uint address;
        public BinHead binhead;
    }
}

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using BarcodePrinter_API.Comm;
using Common_Method;
using Resources = Common_Method.Properties.Resources;

namespace Atmel_Module
{
    /// <summary>
    /// Flash programming of a chip in SAM-BA boot mode over an open connection.
    ///
    /// The monitor takes text commands ending in '#', numbers in hex; after "N#" it answers in
    /// binary (little endian) and writes get no answer:
    ///   O/H/W addr,value#   write byte/short/int      o/h/w addr,size#  read byte/short/int
    ///   S addr,size#        then size bytes to memory R addr,size#       size bytes from memory
    ///   G addr#             run the code at addr
    /// The chip is told by its ID register (CIDR). Two applets from the system-bin folder run on
    /// it: "&lt;chip&gt;_extram.bin" (ATMEL_init: sets up external RAM, reports its size) and
    /// "&lt;chip&gt;_nandflash.bin" (ATMEL_Download_burn_bin: the flash driver). Each is loaded at
    /// the chip's applet address and driven through its mailbox at applet + 0x40: word 0 command,
    /// word 1 status (0 = done), words 2.. arguments in and results out. The applet marks the
    /// end of a command by writing the inverted command into word 0.
    /// </summary>
    public static class ATMEL_Control
    {
        private sealed class Chip
        {
            public uint Cidr;
            public string Name;
            public uint AppletAddress;
            public ATMELChipType Type;
        }

        private static readonly Chip[] chips =
        {
            new Chip { Cidr = 0x019803A0, Name = "at91sam9260", AppletAddress = 0x00300000, Type = ATMELChipType.NotSupportPmeccType },
            new Chip { Cidr = 0x819B35A0, Name = "sam9x60", AppletAddress = 0x00300000, Type = ATMELChipType.SupportOldPeemeccType },
        };

        private const uint CIDR_ADDRESS = 0xFFFFF240;
        private const uint MAILBOX_OFFSET = 0x40;
        private const uint CMD_INIT = 0x00;
        private const uint CMD_WRITE = 0x02;
        private const uint CMD_READ = 0x03;
        private const uint CMD_ERASE_BLOCK = 0x0E;
        private const uint STATUS_SUCCESS = 0x00;
        /// <summary>The block is bad: it is skipped, the next one can be tried.</summary>
        private const uint STATUS_BAD_BLOCK = 0x10;
        private const int APPLET_TIMEOUT_MS = 10000;
        private const string SAMBA_USB_ID = "vid_03eb&pid_6124";

        private static IPrinterConnection connection;
        private static string systemBinFolder;
        private static Chip chip;
        private static uint ramSize;
        private static uint bufferAddress;
        private static uint bufferSize;

        public static uint PageSize { get; private set; }
        public static uint BlockSize { get; private set; }
        public static uint DiskSize { get; private set; }
        public static bool NandFlash { get; private set; }

        /// <summary>
        /// A USB device that enumerates as the SAM-BA boot monitor (Atmel's vendor and boot
        /// product ID in its device path).
        /// </summary>
        public static bool IsAtmelDevice(string portName, string portInfo)
        {
            return !string.IsNullOrEmpty(portInfo)
                && portInfo.IndexOf(SAMBA_USB_ID, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// True while a debugger is attached, so the caller opens the device for debugging.
        /// </summary>
        public static bool IsBreakPointMode()
        {
            return Debugger.IsAttached;
        }

        /// <summary>
        /// Switches the monitor to binary mode, identifies the chip and runs the external RAM
        /// applet from systemBinPath.
        /// </summary>
        public static void ATMEL_init(IPrinterConnection printerConnection, string systemBinPath)
        {
            if (printerConnection == null || !printerConnection.CanWrite)
                throw new InvalidOperationException(Resources.MSG_PORT_OPEN_FAIL);
            connection = printerConnection;
            systemBinFolder = systemBinPath;
            Send("N#");
            byte[] answer = new byte[2];
            ReadExactly(answer, Resources.MSG_READ_DATA_ERROR);

            uint cidr = ReadInt(CIDR_ADDRESS);
            chip = Array.Find(chips, c => c.Cidr == cidr);
            if (chip == null)
                throw new InvalidOperationException(Resources.MSG_CHIP_ID_ERROR);

            uint[] result = RunApplet(Path.Combine(systemBinPath, chip.Name + "_extram.bin"), CMD_INIT, 1);
            ramSize = result[0];
        }

        public static void ATMEL_release()
        {
            connection = null;
            chip = null;
            ramSize = bufferAddress = bufferSize = 0;
        }

        public static bool CanRunCodeFromRam()
        {
            return chip != null && ramSize > 0;
        }

        /// <summary>
        /// Places image, without its first headerSize bytes, at address.
        /// </summary>
        public static void ATMEL_download_code(byte[] image, int headerSize, uint address)
        {
            WriteData(address, image, headerSize, image.Length - headerSize);
        }

        public static void ATMEL_code_start(uint address)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "G{0:X8}#", address), Resources.MSG_GO_TO_ADDRESS_FAIL);
        }

        /// <summary>
        /// Runs the flash applet and takes the flash geometry from it; flashSize is the size of
        /// the whole flash.
        /// </summary>
        public static void ATMEL_Download_burn_bin(out uint flashSize)
        {
            uint[] result = RunApplet(Path.Combine(systemBinFolder, chip.Name + "_nandflash.bin"), CMD_INIT, 6);
            DiskSize = result[0];
            bufferAddress = result[1];
            bufferSize = result[2];
            PageSize = result[3];
            BlockSize = result[4];
            NandFlash = result[5] != 0;
            flashSize = DiskSize;
        }

        /// <summary>
        /// Erases the block at address. On failure blockSize is the block size when the block is
        /// bad (the next one can be tried) and 0 otherwise.
        /// </summary>
        public static bool Erase_Flash(uint address, out uint blockSize)
        {
            uint status;
            uint[] result = Mailbox(CMD_ERASE_BLOCK, new uint[] { address }, 1, out status);
            if (status == STATUS_SUCCESS)
            {
                blockSize = result[0];
                return true;
            }
            blockSize = status == STATUS_BAD_BLOCK ? BlockSize : 0;
            return false;
        }

        /// <summary>
        /// Writes length bytes of data from offset to flash at address, one applet buffer at a
        /// time; length comes back as the number of bytes written.
        /// </summary>
        public static bool Write_Flash(uint address, byte[] data, uint offset, ref uint length)
        {
            uint done = 0;
            while (done < length)
            {
                uint chunk = Math.Min(bufferSize, length - done);
                WriteData(bufferAddress, data, (int)(offset + done), (int)chunk);
                uint status;
                uint[] result = Mailbox(CMD_WRITE, new uint[] { bufferAddress, chunk, address + done }, 1, out status);
                if (status != STATUS_SUCCESS || result[0] != chunk)
                {
                    length = done;
                    return false;
                }
                done += chunk;
            }
            return true;
        }

        /// <summary>
        /// Reads length bytes of flash at address into buffer from offset.
        /// </summary>
        public static bool Read_Flash(uint address, byte[] buffer, int offset, uint length)
        {
            uint done = 0;
            while (done < length)
            {
                uint chunk = Math.Min(bufferSize, length - done);
                uint status;
                uint[] result = Mailbox(CMD_READ, new uint[] { bufferAddress, chunk, address + done }, 1, out status);
                if (status != STATUS_SUCCESS || result[0] != chunk)
                    return false;
                ReadData(bufferAddress, buffer, offset + (int)done, (int)chunk);
                done += chunk;
            }
            return true;
        }

        public static byte[] Convertwritedata(byte[] data, bool isBoot)
        {
            return Convertwritedata(chip.Type, data, isBoot, PageSize);
        }

        /// <summary>
        /// The bytes that go to flash for a .bin, padded with 0xFF to whole 2048-byte pages.
        /// </summary>
        public static byte[] Convertwritedata(ATMELChipType chipType, byte[] data, bool isBoot)
        {
            return Convertwritedata(chipType, data, isBoot, Nandbch.PageSize);
        }

        /// <summary>
        /// Any other image is stored with its header, which the boot code reads. The boot image
        /// (at flash address 0) is read by the chip's ROM, so it goes without header and unpacked:
        /// after a PMECC parameter header (52 copies of the word) on chips that read one, or with
        /// its code size in vector 6 (offset 0x14) on the others.
        /// </summary>
        private static byte[] Convertwritedata(ATMELChipType chipType, byte[] data, bool isBoot, uint pageSize)
        {
            byte[] image = data;
            if (isBoot)
            {
                int headSize = AnalyseAtmelBin.HeadSize;
                BinHead head = (BinHead)ConvertFunction.ByteArrayToStructure(data, typeof(BinHead), 0);
                byte[] unzipped = AnalyseAtmelBin.UnzipAtmelBin(head, data);
                int codeSize = head.compress == 1 ? unzipped.Length - headSize : (int)head.size;
                if (chipType == ATMELChipType.SupportOldPeemeccType)
                {
                    byte[] word = BitConverter.GetBytes(PmeccHeaderWord(pageSize));
                    image = new byte[52 * 4 + codeSize];
                    for (int i = 0; i < 52; i++)
                        Array.Copy(word, 0, image, i * 4, 4);
                    Array.Copy(unzipped, headSize, image, 52 * 4, codeSize);
                }
                else
                {
                    image = new byte[codeSize];
                    Array.Copy(unzipped, headSize, image, 0, codeSize);
                    Array.Copy(BitConverter.GetBytes(codeSize), 0, image, 0x14, 4);
                }
            }
            int padded = (int)((image.Length + pageSize - 1) / pageSize * pageSize);
            byte[] result = new byte[padded];
            Array.Copy(image, result, image.Length);
            for (int i = image.Length; i < padded; i++)
                result[i] = 0xFF;
            return result;
        }

        /// <summary>
        /// PMECC on, 512-byte sectors, 4-bit correction, a 64-byte spare area per 2048 bytes of
        /// page and the ECC at the end of it, as Nandbch lays it out; key 0xC in the top bits.
        /// </summary>
        private static uint PmeccHeaderWord(uint pageSize)
        {
            uint sectors = pageSize / Nandbch.SectorSize;
            uint spare = pageSize / 32;
            uint eccOffset = spare - sectors * Nandbch.EccBytesPerSector;
            uint sectorsCode = 0;
            while ((1u << (int)sectorsCode) < sectors)
                sectorsCode++;
            return 0xC0000000u | (eccOffset << 18) | (0u << 16) | (1u << 13) | (spare << 4) | (sectorsCode << 1) | 1u;
        }

        #region Monitor commands

        private static uint[] RunApplet(string appletPath, uint command, int results)
        {
            byte[] applet;
            try
            {
                applet = File.ReadAllBytes(appletPath);
            }
            catch (Exception ex)
            {
                throw new IOException(string.Format(CultureInfo.CurrentCulture, Resources.FORMAT_DOWNLOAD_FILE_FAIL, appletPath), ex);
            }
            WriteData(chip.AppletAddress, applet, 0, applet.Length);
            uint status;
            uint[] result = Mailbox(command, new uint[0], results, out status);
            if (status != STATUS_SUCCESS)
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.FORMAT_DOWNLOAD_FILE_FAIL, appletPath));
            return result;
        }

        /// <summary>
        /// Writes the command and its arguments into the mailbox, starts the applet and waits for
        /// it to invert the command word; returns the result words.
        /// </summary>
        private static uint[] Mailbox(uint command, uint[] arguments, int results, out uint status)
        {
            uint mailbox = chip.AppletAddress + MAILBOX_OFFSET;
            WriteInt(mailbox, command);
            for (int i = 0; i < arguments.Length; i++)
                WriteInt(mailbox + 8 + (uint)i * 4, arguments[i]);
            ATMEL_code_start(chip.AppletAddress);

            Stopwatch watch = Stopwatch.StartNew();
            while (ReadInt(mailbox) != ~command)
            {
                if (watch.ElapsedMilliseconds > APPLET_TIMEOUT_MS)
                    throw new TimeoutException(Resources.MSG_READ_INT_ERROR);
            }
            status = ReadInt(mailbox + 4);
            uint[] result = new uint[results];
            for (int i = 0; i < results; i++)
                result[i] = ReadInt(mailbox + 8 + (uint)i * 4);
            return result;
        }

        private static void WriteByte(uint address, byte value)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "O{0:X8},{1:X2}#", address, value), Resources.MSG_WRITE_BYTE_FAIL);
        }

        private static void WriteShort(uint address, ushort value)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "H{0:X8},{1:X4}#", address, value), Resources.MSG_WRITE_SHORT_FAIL);
        }

        private static void WriteInt(uint address, uint value)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "W{0:X8},{1:X8}#", address, value), Resources.MSG_WRITE_INT_FAIL);
        }

        private static byte ReadByte(uint address)
        {
            return Read(address, 'o', 1, Resources.MSG_READ_BYTE_ERROR)[0];
        }

        private static ushort ReadShort(uint address)
        {
            return BitConverter.ToUInt16(Read(address, 'h', 2, Resources.MSG_READ_SHORT_ERROR), 0);
        }

        private static uint ReadInt(uint address)
        {
            return BitConverter.ToUInt32(Read(address, 'w', 4, Resources.MSG_READ_INT_ERROR), 0);
        }

        private static void WriteData(uint address, byte[] data, int offset, int count)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "S{0:X8},{1:X8}#", address, count), Resources.MSG_WRITE_ADDRESS_FAIL);
            try
            {
                connection.Write(data, offset, count);
            }
            catch (Exception ex)
            {
                throw new IOException(Resources.MSG_WRITE_DATA_FAIL, ex);
            }
        }

        private static void ReadData(uint address, byte[] buffer, int offset, int count)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "R{0:X8},{1:X8}#", address, count), Resources.MSG_READ_DATA_ERROR);
            byte[] data = new byte[count];
            ReadExactly(data, Resources.MSG_READ_DATA_ERROR);
            Array.Copy(data, 0, buffer, offset, count);
        }

        private static byte[] Read(uint address, char command, int size, string error)
        {
            Send(string.Format(CultureInfo.InvariantCulture, "{0}{1:X8},{2}#", command, address, size), error);
            byte[] data = new byte[size];
            ReadExactly(data, error);
            return data;
        }

        private static void Send(string command)
        {
            Send(command, Resources.MSG_PORT_OPEN_FAIL);
        }

        private static void Send(string command, string error)
        {
            try
            {
                connection.Write(Encoding.ASCII.GetBytes(command));
            }
            catch (Exception ex)
            {
                throw new IOException(error, ex);
            }
        }

        /// <summary>
        /// Fills data from the connection; each Read waits up to the connection's read timeout
        /// (the monitor answers only when asked, so the connection reads the device directly).
        /// </summary>
        private static void ReadExactly(byte[] data, string error)
        {
            int total = 0;
            try
            {
                while (total < data.Length)
                {
                    int read = connection.Read(data, total, data.Length - total);
                    if (read <= 0)
                        break;
                    total += read;
                }
            }
            catch (Exception ex)
            {
                throw new IOException(error, ex);
            }
            if (total < data.Length)
                throw new IOException(error);
        }

        #endregion
    }
}

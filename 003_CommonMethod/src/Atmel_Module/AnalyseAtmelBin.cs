using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Common_Method;

namespace Atmel_Module
{
    /// <summary>
    /// Reads a set of firmware .bin files and keeps the valid ones. A file is valid when its
    /// header carries one of the two magic values with a matching header CRC32; for a device in
    /// SAM-BA mode, which burns the bodies straight into flash, the body must also be complete and
    /// match its data CRC32.
    /// </summary>
    public class AnalyseAtmelBin : IDisposable
    {
        public static readonly int HeadSize = Marshal.SizeOf(typeof(BinHead));

        private readonly string[] fileNames;
        private readonly bool sortByFlashAddress;
        private List<AtmelBin> bins = new List<AtmelBin>();
        private List<string> invalidFileNames = new List<string>();

        public AnalyseAtmelBin(string[] fileNames) : this(fileNames, false)
        {
        }

        /// <summary>
        /// With sortByFlashAddress the valid files are listed by ascending flash address, as a
        /// flash image lays them out; otherwise in the order given.
        /// </summary>
        public AnalyseAtmelBin(string[] fileNames, bool sortByFlashAddress)
        {
            this.fileNames = fileNames;
            this.sortByFlashAddress = sortByFlashAddress;
        }

        public string[] InvalidFileNames { get { return invalidFileNames.ToArray(); } }

        public AtmelBin[] AvailAbin { get { return bins.ToArray(); } }

        /// <summary>
        /// Reads every file again; true when none is invalid.
        /// </summary>
        public bool IsAtmelBin(bool isAtmelDevice)
        {
            bins.Clear();
            invalidFileNames.Clear();
            foreach (string fileName in fileNames)
            {
                AtmelBin bin = null;
                try
                {
                    byte[] data = File.ReadAllBytes(fileName);
                    BinHead head;
                    if (TryReadHead(data, 0, out head) && (!isAtmelDevice || IsDataCorrect(head, data, 0)))
                        bin = new AtmelBin { filename = fileName, binhead = head, data = data };
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }

                if (bin == null)
                    invalidFileNames.Add(fileName);
                else
                    bins.Add(bin);
            }
            if (sortByFlashAddress)
                bins = bins.OrderBy(b => b.binhead.flashaddr).ToList();
            return invalidFileNames.Count == 0;
        }

        /// <summary>
        /// True when two valid files would occupy the same flash bytes.
        /// </summary>
        public bool IsOverlay()
        {
            AtmelBin[] sorted = bins.OrderBy(b => b.binhead.flashaddr).ToArray();
            for (int i = 1; i < sorted.Length; i++)
            {
                if ((long)sorted[i - 1].binhead.flashaddr + sorted[i - 1].data.Length > sorted[i].binhead.flashaddr)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The whole file (header and body) of the first valid file of that type, or null with an
        /// empty file name when there is none.
        /// </summary>
        public byte[] GetAtmelBinArray(BinType type, out string fileName)
        {
            foreach (AtmelBin bin in bins)
            {
                if (bin.binhead.type == (uint)type)
                {
                    fileName = bin.filename;
                    return bin.data;
                }
            }
            fileName = string.Empty;
            return null;
        }

        /// <summary>
        /// Returns the header followed by the unpacked body when the header says the body is
        /// compressed; otherwise the buffer as it is.
        /// </summary>
        public static byte[] UnzipAtmelBin(BinHead head, byte[] buffer)
        {
            if (head.compress != 1)
                return buffer;
            byte[] body = new byte[head.size];
            Array.Copy(buffer, HeadSize, body, 0, body.Length);
            byte[] raw = Ionic.Zlib.ZlibStream.UncompressBuffer(body);
            byte[] result = new byte[HeadSize + raw.Length];
            Array.Copy(buffer, result, HeadSize);
            Array.Copy(raw, 0, result, HeadSize, raw.Length);
            return result;
        }

        /// <summary>
        /// The valid headers found at 4-byte aligned offsets of a file (a flash image holds one per
        /// image), or null when there is none.
        /// </summary>
        public static AtmelBinInfo[] FindAtmelBin(string filename)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(filename);
            }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }

            List<AtmelBinInfo> found = new List<AtmelBinInfo>();
            for (int offset = 0; offset + HeadSize <= data.Length; offset += 4)
            {
                BinHead head;
                if (TryReadHead(data, offset, out head))
                {
                    found.Add(new AtmelBinInfo { address = (uint)offset, binhead = head });
                    offset += HeadSize - 4;
                }
            }
            return found.Count == 0 ? null : found.ToArray();
        }

        private static bool TryReadHead(byte[] data, int offset, out BinHead head)
        {
            head = default(BinHead);
            if (data.Length - offset < HeadSize)
                return false;
            uint magic = BitConverter.ToUInt32(data, offset);
            if (magic != BinHead.MAGIC_V1 && magic != BinHead.MAGIC_V2)
                return false;
            head = (BinHead)ConvertFunction.ByteArrayToStructure(data, typeof(BinHead), offset);
            return head.headcrc32 == Crc32(data, offset, HeadSize - 4);
        }

        private static bool IsDataCorrect(BinHead head, byte[] data, int offset)
        {
            return (long)data.Length - offset - HeadSize >= head.size
                && head.datacrc32 == Crc32(data, offset + HeadSize, (int)head.size);
        }

        internal static uint Crc32(byte[] data, int offset, int count)
        {
            Ionic.Crc.CRC32 crc = new Ionic.Crc.CRC32();
            crc.SlurpBlock(data, offset, count);
            return (uint)crc.Crc32Result;
        }

        public void Dispose()
        {
            bins.Clear();
            invalidFileNames.Clear();
        }
    }
}

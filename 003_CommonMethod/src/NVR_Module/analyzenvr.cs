/*
 * Scans a binary image file for fixed-size blocks placed by a static partition table and decodes
 * each block's bad marker, serial and CRC32 trailer into NVRInfo entries. FindNVR sizes its result
 * array and read buffer from TotalCount and MaxBlockSize, then visits partitions in table order,
 * seeking to each start and reading blocks back to back.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using Common_Method;

namespace NVR_Module
{
    public static class Extensions
    {
        /// <summary>
        /// Get the array of Description attributes.
        /// </summary>
        public static string ToDescriptionString(this AreaType val)
        {
            System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }

    public class NVRPartInfo
    {
        public AreaType type;
        public uint address;
        public uint size;
        public uint count;
    }

    /// <summary>
    /// Helper methods to address NVR data.
    /// </summary>
    public class AnalyseNVR
    {
        private static Encoding encode = Encoding.ASCII;
        public const uint BAD_NUMBER = 0x2E525245;
        private static Ionic.Crc.CRC32 _crc32 = new Ionic.Crc.CRC32();

        /// <summary>
        /// Partitions sit end to end: Forever 0..1023 (4×256), NVR 1024..39935 (19×2048), Default
        /// 39936..48127, User 48128..56319, then Sensor from 56320 with 19 blocks of 256.
        /// </summary>
        public static NVRPartInfo[] _nvrPartInfo = new NVRPartInfo[] {
		    new NVRPartInfo{ type = AreaType.Forever, address = 0, size = 256, count = 4},
		    new NVRPartInfo{ type = AreaType.NVR, address = 0*1024+1024, size = 2048, count = 19},
		    new NVRPartInfo{ type = AreaType.Default, address = 39936, size = 2048, count = 4},
		    new NVRPartInfo{ type = AreaType.User, address = 48128, size = 2048, count = 4},
		    new NVRPartInfo{ type = AreaType.Sensor, address = 56320, size = 256, count = 19}
	    };

        public static int TotalCount()
        {
            // With the table shown this sums 4+19+4+4+19 = 50, the most entries FindNVR can fill.
            int total = 0;
            foreach (NVRPartInfo part in _nvrPartInfo)
                total += (int)part.count;
            return total;
        }

        public static int MaxBlockSize()
        {
            int size = 0;
            foreach (NVRPartInfo part in _nvrPartInfo)
                size = Math.Max(size, (int)part.size);
            return size;
        }

        public static NVRInfo[] FindNVR(string filename)
        {
            NVRInfo[] nvrInfoparts = null;
            int total_count = TotalCount();
            int max_block_size = MaxBlockSize();
            byte[] block = null;
            FileStream fs = null;
            uint file_length = 0;
            uint address = 0;
            uint offset = 0;
            uint valid_count = 0;
            uint number = 0;

            try
            {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                file_length = (uint)fs.Length;

                nvrInfoparts = new NVRInfo[total_count];
                block = new byte[max_block_size];

                foreach (NVRPartInfo part in _nvrPartInfo)
                {
                    address = part.address;
                    // Seeking per partition means a short read only ends the current partition,
                    // and the next one still starts at its own address.
                    fs.Seek(address, SeekOrigin.Begin);
                    for (int i = 0; i < part.count; i++)
                    {
                        // A block cut off by the end of the file ends this partition, so offset
                        // counts only fully read blocks.
                        if (fs.Read(block, 0, (int)part.size) != part.size)
                            break;

                        nvrInfoparts[offset].type = part.type;
                        nvrInfoparts[offset].address = (uint)(part.address + part.size * i);
                        nvrInfoparts[offset].size = part.size;

                        // The first four bytes are compared with BAD_NUMBER to flag a block marked
                        // bad.
                        number = (uint)ConvertFunction.ByteArrayToStructure(block, typeof(uint), 0);
                        ReverseConverter.ReverseBytes(number);
                        nvrInfoparts[offset].isbad = BAD_NUMBER == number;

                        // The trailer holds the serial at size-8 and the CRC at size-4, so a
                        // 256-byte block has them at offsets 248 and 252.
                        number = (uint)ConvertFunction.ByteArrayToStructure(block, typeof(uint), (int)part.size - 8);
                        ReverseConverter.ReverseBytes(number);
                        nvrInfoparts[offset].serial = number;

                        number = (uint)ConvertFunction.ByteArrayToStructure(block, typeof(uint), (int)part.size - 4);
                        ReverseConverter.ReverseBytes(number);
                        nvrInfoparts[offset].CRC32 = number;

                        // The CRC object is static and shared, so its running value from the
                        // previous block is cleared first.
                        _crc32.Reset();
                        // The checksum covers bytes 0..size-5, everything before the stored CRC.
                        _crc32.SlurpBlock(block, 0, (int)part.size - 4);
                        nvrInfoparts[offset].iscorrect = (UInt32)_crc32.Crc32Result == nvrInfoparts[offset].CRC32;

                        if (nvrInfoparts[offset].iscorrect) valid_count++;
                        offset++;
                    }
                }
            }
            catch
            {
                block = null;
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            // Null when no block passes its CRC, including when opening or reading fails and the
            // catch swallows the exception.
            if (valid_count == 0) return null;

            // Drops the unfilled slots left when the file ends early.
            Array.Resize<NVRInfo>(ref nvrInfoparts, (int)offset);

            return nvrInfoparts;
        }
    }
}

using System;

namespace BarcodePrinter_API.Util
{
    /// <summary>
    /// Implements a CRC-16 CCITT algorithm
    /// </summary>
    class Crc16Ccitt
    {
        private ushort[] table = new ushort[256];

        private const ushort poly = 4129;

        private ushort initialValue = 0;

        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public Crc16Ccitt(InitialCrcValue initialValue)
        {
            this.initialValue = (ushort)initialValue;

            ushort temp, a;
            for (int i = 0; i < table.Length; ++i)
            {
                temp = 0;
                // Each index goes in the high byte because this table tests bit 15 and shifts
                // left.
                a = (ushort)(i << 8);
                for (int j = 0; j < 8; ++j)
                {
                    if (((temp ^ a) & 0x8000) != 0)
                    {
                        temp = (ushort)((temp << 1) ^ poly);
                    }
                    else
                    {
                        temp <<= 1;
                    }
                    a <<= 1;
                }
                table[i] = temp;
            }
        }

        /// <summary>
        /// Computes checksum
        /// </summary>
        /// <param name="bytes">The bytes to compute checksum for</param>
        /// <returns>Computed checksum</returns>
        public ushort ComputeChecksum(byte[] bytes)
        {
            // An empty input returns the initial value unchanged.
            ushort crc = initialValue;
            for (int i = 0; i < bytes.Length; ++i)
            {
                // Because crc >> 8 is at most 255, the index stays inside the table. The ushort
                // cast drops the bits shifted past 16.
                crc = (ushort)((crc << 8) ^ table[((crc >> 8) ^ (0xff & bytes[i]))]);
            }
            return crc;
        }

        /// <summary>
        /// Computes checksum and returns as byte array (little endian)
        /// </summary>
        /// <param name="bytes">The bytes to compute checksum for</param>
        /// <returns>Computed checksum</returns>
        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            ushort crc = ComputeChecksum(bytes);
            // The byte order follows the machine, so the low byte comes first on little-endian
            // hosts.
            return BitConverter.GetBytes(crc);
        }
    }
}

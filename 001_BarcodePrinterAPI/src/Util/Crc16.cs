using System;

namespace BarcodePrinter_API.Util
{
	/// <summary>
	/// Computes Crc16 aka Crc-16 checksum
	/// </summary>
	class Crc16
	{
		/// <summary>
		/// The lookup table used in checksum computation
		/// </summary>
		readonly ushort[] table = new ushort[256];

		/// <summary>
		/// Initializes a new instance
		/// </summary>
		public Crc16(Crc16Mode mode)
		{
			// The table shifts right, so the mode value is used as the bit-reversed polynomial.
			ushort poly = (ushort)mode;
			for (ushort i = 0; i < table.Length; ++i)
			{
				ushort value = 0;
				ushort temp = i;
				for (byte j = 0; j < 8; j++)
				{
					value = (ushort)(((value ^ temp) & 0x01) != 0 ? (value >> 1) ^ poly : (value >> 1));
					temp >>= 1;
				}
				table[i] = value;
			}
		}

		/// <summary>
		/// Computes checksum
		/// </summary>
		/// <param name="bytes">The bytes to compute checksum for</param>
		/// <returns>Computed checksum</returns>
		public ushort ComputeChecksum(params byte[] bytes)
		{
			// Starting from zero means an empty input returns 0.
			ushort crc = 0;
			for (int i = 0; i < bytes.Length; ++i)
			{
				byte index = (byte)(crc ^ bytes[i]);
				crc = (ushort)((crc >> 8) ^ table[index]);
			}
			return crc;
		}

		/// <summary>
		/// Computes checksum and returns as byte array (little endian)
		/// </summary>
		/// <param name="bytes">The bytes to compute checksum for</param>
		/// <returns>Computed checksum</returns>
		public byte[] ComputeChecksumBytes(params byte[] bytes)
		{
			ushort crc = ComputeChecksum(bytes);
			// BitConverter uses the machine byte order, which puts the low byte first on
			// little-endian hosts.
			return BitConverter.GetBytes(crc);
		}
	}
}

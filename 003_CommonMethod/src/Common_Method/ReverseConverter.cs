using System;
namespace Common_Method
{
	/// <summary> Reverse byte order between little and big endian memory
	/// representation. The static methods with non-array parameters return the
	/// byte-reversed values, the static methods with array parameters perform an
	/// in-place inversion within the array and the specified range.
	/// 
	/// </summary>
	public class ReverseConverter
	{

        /// <summary> Reverse byte order of unsigned integer type (16 bits).
		/// 
		/// </summary>
		/// <param name="value">value to be byte-order reversed
		/// </param>
		/// <returns> byte-order reversed value
		/// </returns>
		public static ushort ReverseBytes(ushort value)
        {
            // Example: 0x1234 becomes 0x3412.
            return (ushort)(((value & 0xFF) << 8) | ((value & 0xFF00) >> 8));
		}

		/// <summary> Reverse byte order of unsigned integer type (32 bits).
		/// 
		/// </summary>
		/// <param name="value">value to be byte-order reversed
		/// </param>
		/// <returns> byte-order reversed value
		/// </returns>
		public static uint ReverseBytes(uint value)
		{
            return BarcodePrinter_API.Comm.ComSetting.ReverseBytes(value);
		}

		/// <summary> Reverse byte order of unsigned integer type (64 bits).
		/// 
		/// </summary>
		/// <param name="value">value to be byte-order reversed
		/// </param>
		/// <returns> byte-order reversed value
		/// </returns>
		public static ulong ReverseBytes(ulong value)
		{
			// Each byte moves to the mirrored position, so byte k goes to byte 7 - k.
			return (((value & 0x00000000000000FFUL) << 56) |
                    ((value & 0x000000000000FF00UL) << 40) |
                    ((value & 0x0000000000FF0000UL) << 24) |
                    ((value & 0x00000000FF000000UL) << 8) |
                    ((value & 0x000000FF00000000UL) >> 8) |
                    ((value & 0x0000FF0000000000UL) >> 24) |
                    ((value & 0x00FF000000000000UL) >> 40) |
                    ((value & 0xFF00000000000000UL) >> 56));
		}

		/// <summary> Reverse byte order of specified byte array range Byte order will be
		/// reversed in-place within the given array for the specified length.
		/// 
		/// </summary>
		/// <param name="array">array containing the bytes to be inverted
		/// </param>
		/// <param name="index">index of the first byte to invert within the array
		/// </param>
		/// <param name="length">number of bytes to invert
		///
		/// </param>
		public static void ReverseBytes(byte[] array, int index, int length)
		{
			// Array.Reverse throws if index or length is negative or if the range runs past the
			// end of the array. A length of 0 or 1 leaves the array unchanged.
			Array.Reverse(array, index, length);
		}
	}
}

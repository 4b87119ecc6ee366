/*
 * Converts data between binary and text forms. Structures are marshaled to and from byte buffers
 * through temporary unmanaged memory, integers are formatted as fixed-width uppercase hex, and
 * strings become two hex digits per character and back. The string conversions validate with
 * CharCheck first and throw ArgumentException on bad characters, odd lengths or out-of-range
 * codes.
 */
using System;
using System.Text;
using System.Globalization;

namespace Common_Method
{
    public class ConvertFunction
    {
        /// <summary>
        /// Reads Marshal.SizeOf(type) bytes starting at offset into a new boxed instance of type.
        /// The array must hold at least offset plus that size, or Copy throws.
        /// </summary>
        public static object ByteArrayToStructure(byte[] array, Type type, int offset)
        {
            object structure;
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            System.IntPtr allocPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.Copy(array, offset, allocPtr, size);
            structure = System.Runtime.InteropServices.Marshal.PtrToStructure(allocPtr, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(allocPtr);
            return structure;
        }

        /// <summary>
        /// Writes the marshaled bytes to the start of array, which must already be at least
        /// Marshal.SizeOf(obj) long. The array is filled in place and not replaced.
        /// </summary>
        public static void StructureToByteArray(object obj, ref byte[] array)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(obj);
            System.IntPtr allocPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            // false, because the fresh block holds no earlier structure that would need releasing.
            System.Runtime.InteropServices.Marshal.StructureToPtr(obj, allocPtr, false);
            System.Runtime.InteropServices.Marshal.Copy(allocPtr, array, 0, size);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(allocPtr);
        }

        // 0-dimensional conversion
        static public string DigitToHex(uint value) { return value.ToString("X8", CultureInfo.InvariantCulture); }
        /// <summary>
        /// The width is fixed by zero padding: ushort 0x1A gives "001A", and uint 255 gives
        /// "000000FF".
        /// </summary>
        static public string DigitToHex(ushort value) { return value.ToString("X4", CultureInfo.InvariantCulture); }
        /// <summary>
        /// The prefix is lowercase while the digits are uppercase, so 255 with a prefix gives
        /// "0x000000FF".
        /// </summary>
        static public string DigitToHex(uint value, bool addPrefix) { return (addPrefix ? "0x" : "") + value.ToString("X8", CultureInfo.InvariantCulture); }
        static public string DigitToHex(ushort value, bool addPrefix) { return (addPrefix ? "0x" : "") + value.ToString("X4", CultureInfo.InvariantCulture); }

        // 1-dimensional conversion
        static public string DigitToHex(string s)
        {
            // Each character becomes two hex digits of its character code, so "12" gives "3132".
            // The result is empty only when s is empty.
            string hex = "";

            // Check for invalid characters
            if (!CharCheck.IsDigit(s))
                throw new ArgumentException();

            for (int index = 0; index < s.Length; index++)
            {
                hex += string.Format("{0:X2}", Convert.ToInt16(s[index]));
            }
            return hex;
        }

        static public string Char0x20To0x7FToHex(string s)
        {
            string hex = "";

            // Check for invalid characters
            if (!CharCheck.Is0x20To0x7F(s))
                throw new ArgumentException();

            for (int index = 0; index < s.Length; index++)
            {
                // Character codes are printed as uppercase hex, so "A~" gives "417E".
                hex += string.Format("{0:X2}", Convert.ToInt16(s[index]));
            }
            return hex;
        }

        /// <summary>
        /// Reverses Char0x20To0x7FToHex by turning each pair of hex digits into one character, so
        /// "417E" gives "A~".
        /// </summary>
        static public string HexToChar0x20To0x7F(string s)
        {
            string d = "";

            // Check for invalid characters
            if (!CharCheck.IsHex(s))
                throw new ArgumentException();

            // If the string length is an odd number
            if (s.Length % 2 != 0)
                throw new ArgumentException();

            string hex;
            int dec;
            for (int index = 0; index < s.Length; index += 2)
            {
                hex = s.Substring(index, 2);
                // Convert.ToInt32 with base 16 accepts either letter case, so "7e" and "7E" both
                // give 126.
                dec = Convert.ToInt32(hex, 16);

                // Determine whether the ASCII code range of 0x20 ~ 0x7F
                if (dec < 32 || dec > 127)
                    throw new ArgumentException();

                d += string.Format("{0}", (char)dec);
            }

            return d;
        }

        /// <summary>
        /// Parses two characters per byte, so "0aFF" gives {0x0A, 0xFF}. An empty string gives an
        /// empty array, and a pair that is not hex makes Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hexString)
        {
            if (hexString.Length % 2 != 0)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "The binary key cannot have an odd number of digits: {0}", hexString));
            }

            byte[] HexAsBytes = new byte[hexString.Length / 2];
            for (int index = 0; index < HexAsBytes.Length; index++)
            {
                string byteValue = hexString.Substring(index * 2, 2);
                HexAsBytes[index] = Convert.ToByte(byteValue, 16);
            }

            return HexAsBytes;
        }

        /// <summary>
        /// Treats the first size bytes of buffer as ASCII hex text. Bytes above 0x7F decode to '?'
        /// and then fail to parse.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(byte[] buffer, int size)
        {
            string hexString = System.Text.Encoding.ASCII.GetString(buffer, 0, size);
            return ConvertHexStringToByteArray(hexString);
        }
    }
}

namespace Common_Method
{
    using System;
    using System.Text;

    /// <summary>
    /// ByteStringConverter with the dump helpers: ToUInt32/ToInt32 (ASCII decimal) are the ones
    /// it inherits.
    /// </summary>
    public class ByteArrayConverter : ByteStringConverter
    {
        public static string ToHexString(byte[] src, int size, int lineByte, bool fill)
        {
            return ToHexString(src, 0, size, lineByte, fill);
        }

        /// <summary>
        /// Each of size bytes from index becomes two hex digits and a space, so 0x45 0x46 gives
        /// "45 46 ". With fill the missing bytes up to lineByte become three spaces each, so a
        /// short last line keeps the column after it in place.
        /// </summary>
        public static string ToHexString(byte[] src, int index, int size, int lineByte, bool fill)
        {
            StringBuilder sb = new StringBuilder(lineByte * 3);
            for (int i = 0; i < size; i++)
                sb.AppendFormat("{0:X2} ", src[index + i]);
            if (fill)
                sb.Append(' ', Math.Max(0, lineByte - size) * 3);
            return sb.ToString();
        }

        public static string ToASCIIString(byte[] src, int size)
        {
            return ToASCIIString(src, 0, size);
        }

        /// <summary>
        /// Printable ASCII (0x20 to 0x7E) stays, every other byte shows as '.'.
        /// </summary>
        public static string ToASCIIString(byte[] src, int index, int size)
        {
            StringBuilder sb = new StringBuilder(size);
            for (int i = 0; i < size; i++)
            {
                byte b = src[index + i];
                sb.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
            }
            return sb.ToString();
        }

        public static void ToSet(byte[] dst, int index, byte value, int length)
        {
            for (int i = index; i < index + length; i++)
                dst[i] = value;
        }
    }
}

using System;
using System.Text;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Conversions of the values that printers report in their settings replies.
    /// Common_Method.ByteStringConverter and ReverseConverter call these.
    /// </summary>
    public static class ComSetting
    {
        /// <summary>
        /// Parses ASCII decimal digits, e.g. the bytes "3232235777" give 3232235777. Any other
        /// byte, spaces and padding included, throws FormatException; a value beyond the range
        /// throws OverflowException.
        /// </summary>
        public static uint ToUInt32(this byte[] src)
        {
            return Convert.ToUInt32(Encoding.ASCII.GetString(src), 10);
        }

        /// <summary>
        /// Reverses the byte order, e.g. 0x11223344 becomes 0x44332211.
        /// </summary>
        public static uint ReverseBytes(this uint value)
        {
            return (((value & 0x000000FF) << 24) |
                    ((value & 0x0000FF00) << 8) |
                    ((value & 0x00FF0000) >> 8) |
                    ((value & 0xFF000000) >> 24));
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace BarcodePrinter_API
{
    /// <summary>
    /// Validators and image converters shared by the emulations.
    /// </summary>
    internal static class InternalFun
    {
        /// <summary>
        /// Longest object (form, graphic, format) name the printers store.
        /// </summary>
        private const int MaxObjectNameLength = 8;

        /// <summary>
        /// The wide-to-narrow bar ratio the printers accept, 2:1 up to 3:1.
        /// </summary>
        internal static bool __wide2narrow_radio(float ratio)
        {
            return 2.0f <= ratio && ratio <= 3.0f;
        }

        /// <summary>
        /// An object name is 1 to 8 ASCII letters, digits or underscores.
        /// </summary>
        internal static bool __IsObjectName(string name)
        {
            return __IsObjectName(name, false);
        }

        /// <summary>
        /// With allowWildcard the delete commands may also use '*' to match several names.
        /// </summary>
        internal static bool __IsObjectName(string name, bool allowWildcard)
        {
            return __AllChars(name, c => __IsAsciiLetterOrDigit(c) || '_' == c || (allowWildcard && '*' == c))
                && name.Length <= MaxObjectNameLength;
        }

        /// <summary>
        /// A variable is V00 to V99.
        /// </summary>
        internal static bool __IsVariableName(string name)
        {
            return null != name && 3 == name.Length && 'V' == name[0] && __IsDigit(name.Substring(1));
        }

        /// <summary>
        /// A counter is C0 to C9.
        /// </summary>
        internal static bool __IsCounterName(string name)
        {
            return null != name && 2 == name.Length && 'C' == name[0] && __IsDigit(name.Substring(1));
        }

        internal static bool __IsDigit(string str)
        {
            return __AllChars(str, c => '0' <= c && c <= '9');
        }

        internal static bool __IsLetterOrDigit(string str)
        {
            return __AllChars(str, __IsAsciiLetterOrDigit);
        }

        /// <summary>
        /// Printable ASCII, space (0x20) to tilde (0x7E).
        /// </summary>
        internal static bool __IsPrintable(string str)
        {
            return __AllChars(str, c => 0x20 <= c && c <= 0x7E);
        }

        /// <summary>
        /// Builds the operands of the PPLZ ^SF command for the field data: the mask marks each
        /// digit with 'D' (counted) and any other byte with '%' (left as is), and the step is the
        /// size of increase. The caller writes the sign of the step.
        /// </summary>
        internal static void __SFcommand(byte[] data, int increase, out string mask, out string step)
        {
            var builder = new StringBuilder(data.Length);
            foreach (byte b in data)
            {
                builder.Append(('0' <= b && b <= '9') ? 'D' : '%');
            }
            mask = builder.ToString();
            step = Math.Abs((long)increase).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Packs the bitmap to 1 bit per pixel, most significant bit first, each row padded to a
        /// whole byte, 1 = ink. A pixel is ink unless it is fully transparent or its brightness is
        /// 0.8 or more. width and height receive the bitmap's size.
        /// </summary>
        internal static bool __ConvertColorToMono(Bitmap bitmap, ref int width, ref int height, ref byte[] monoData)
        {
            try
            {
                width = bitmap.Width;
                height = bitmap.Height;
                int lineBytes = (width + 7) / 8;
                var pixels = new int[width * height];
                BitmapData bitmapData = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    for (int y = 0; y < height; y++)
                    {
                        Marshal.Copy(new IntPtr(bitmapData.Scan0.ToInt64() + (long)y * bitmapData.Stride), pixels, y * width, width);
                    }
                }
                finally
                {
                    bitmap.UnlockBits(bitmapData);
                }

                monoData = new byte[lineBytes * height];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color color = Color.FromArgb(pixels[y * width + x]);
                        if (0 != color.A && color.GetBrightness() < 0.8f)
                        {
                            monoData[y * lineBytes + x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Each byte becomes two upper-case ASCII hex digits, e.g. 0x3C gives "3C".
        /// </summary>
        internal static bool __ConvertDataToHex(byte[] data, ref byte[] hex)
        {
            if (null == data)
            {
                return false;
            }
            hex = Encoding.ASCII.GetBytes(BitConverter.ToString(data).Replace("-", ""));
            return true;
        }

        internal static bool __ConvertBMPToPCX(string filename, ref byte[] pcx)
        {
            try
            {
                using (var bitmap = new Bitmap(filename))
                {
                    return __ConvertBMPToPCX(bitmap, ref pcx);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Scales the image in the file to width x height dots before converting it.
        /// </summary>
        internal static bool __ConvertBMPToPCX(string filename, int width, int height, ref byte[] pcx)
        {
            try
            {
                using (var original = new Bitmap(filename))
                using (var bitmap = new Bitmap(original, width, height))
                {
                    return __ConvertBMPToPCX(bitmap, ref pcx);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Encodes the bitmap as a 1-bit, one-plane PCX (version 5, RLE): a 128-byte header, then
        /// each scan line run-length encoded. Palette entry 0 is black and 1 white, so ink is a 0
        /// bit; the bits and bytes that pad a line to an even length are white.
        /// </summary>
        internal static bool __ConvertBMPToPCX(Bitmap bitmap, ref byte[] pcx)
        {
            int width = 0, height = 0;
            byte[] mono = new byte[0];
            if (null == bitmap || !__ConvertColorToMono(bitmap, ref width, ref height, ref mono) || 0 == width || 0 == height)
            {
                return false;
            }

            int monoLineBytes = (width + 7) / 8;
            int lineBytes = (monoLineBytes + 1) & ~1;
            var stream = new System.IO.MemoryStream();

            var header = new byte[128];
            header[0] = 0x0A;                                   // manufacturer
            header[1] = 5;                                      // version 3.0 and later
            header[2] = 1;                                      // RLE
            header[3] = 1;                                      // bits per pixel
            __PutUInt16(header, 8, width - 1);                  // Xmax (Xmin, Ymin stay 0)
            __PutUInt16(header, 10, height - 1);                // Ymax
            __PutUInt16(header, 12, (int)Math.Round(bitmap.HorizontalResolution));
            __PutUInt16(header, 14, (int)Math.Round(bitmap.VerticalResolution));
            header[19] = header[20] = header[21] = 0xFF;        // palette: 0 black, 1 white
            header[65] = 1;                                     // planes
            __PutUInt16(header, 66, lineBytes);
            __PutUInt16(header, 68, 1);                         // palette info: colour/mono
            stream.Write(header, 0, header.Length);

            var line = new byte[lineBytes];
            byte lastMask = (byte)(0xFF >> (((width - 1) % 8) + 1));
            for (int y = 0; y < height; y++)
            {
                for (int i = 0; i < lineBytes; i++)
                {
                    line[i] = (i < monoLineBytes) ? (byte)~mono[y * monoLineBytes + i] : (byte)0xFF;
                }
                line[monoLineBytes - 1] |= lastMask;

                for (int i = 0; i < lineBytes; )
                {
                    int run = 1;
                    while (i + run < lineBytes && line[i + run] == line[i] && run < 63)
                    {
                        run++;
                    }
                    if (1 < run || 0xC0 <= line[i])
                    {
                        stream.WriteByte((byte)(0xC0 | run));
                    }
                    stream.WriteByte(line[i]);
                    i += run;
                }
            }

            pcx = stream.ToArray();
            return true;
        }

        private static void __PutUInt16(byte[] array, int offset, int value)
        {
            array[offset] = (byte)value;
            array[offset + 1] = (byte)(value >> 8);
        }

        private static bool __IsAsciiLetterOrDigit(char c)
        {
            return ('0' <= c && c <= '9') || ('A' <= c && c <= 'Z') || ('a' <= c && c <= 'z');
        }

        /// <summary>
        /// False for null or empty text.
        /// </summary>
        private static bool __AllChars(string str, Func<char, bool> isAllowed)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (!isAllowed(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

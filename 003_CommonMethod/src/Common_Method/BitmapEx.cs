/*
 * Converts between GDI+ bitmaps and packed one-bit-per-pixel monochrome buffers. It also saves
 * bitmap regions to files, compares two bitmaps pixel by pixel and rotates bitmaps by quarter
 * turns. ConvertColorToMono packs a colour bitmap MSB-first, with rows of whole bytes sized by
 * PerLineByte and a set bit for each pixel that Get1BitColor(Color) judges dark. The byte-array
 * Save1bppIndexed overloads turn such a buffer back into a 1bpp bitmap whose palette is swapped so
 * set bits draw black. Get1BitColor and Set1BitColor read and write single bits in the same
 * layout, and all methods are static with no shared state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
namespace Common_Method
{
    public class BitmapEx
    {
        /// <summary>
        /// Joins name and extension with a dot. The Save methods pass the ImageFormat's ToString
        /// text as the extension, which for the built-in formats is a name such as Png.
        /// </summary>
        private static string MergeExtension(string filenameWithoutExtension, string extension)
        {
            return filenameWithoutExtension + '.' + extension;
        }

        /// <summary>
        /// Returns the bytes needed for one row of width pixels at bpp bits each, rounded up to a
        /// multiple of splitSize bytes. For width 10 and bpp 1, splitSize 1 gives (10+7)/8*1 = 2
        /// bytes and splitSize 4 gives (10+31)/32*4 = 4 bytes.
        /// </summary>
        public static int PerLineByte(int width, int bpp, int splitSize)
        {
            int Temp = width * bpp;
            int Temp2 = 8 * splitSize;
            // Adding Temp2 - 1 before the integer division makes it round up instead of down.
            return ((Temp + Temp2 - 1) / (Temp2)) * splitSize;
        }
        /// <summary>
        /// Maps a colour to a mono bit, where 1 means dark ink and 0 means paper. Fully transparent
        /// pixels and pixels with HSB brightness of 0.8 or more become 0, so light greys count as
        /// white.
        /// </summary>
        public static int Get1BitColor(Color color)
        {
            if (color.A == 0)
            {
                return 0;
            }
            else if (0.8 <= color.GetBrightness())
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Reads pixel (x, y) from a packed buffer with linebyte bytes per row, where the leftmost
        /// pixel of each byte is its most significant bit. For x = 10 the byte is row start + 1,
        /// and shifting left by 2 brings mask 0x20 up to bit 7, which is tested against 128.
        /// </summary>
        public static int Get1BitColor(byte[] monoData, int linebyte, int x, int y)
        {
            int position = linebyte * y + x / 8;
            int offset = x % 8;
            return (128 == ((monoData[position] << offset) & 128)) ? 1 : 0;
        }
        /// <summary>
        /// Writes pixel (x, y) in the same MSB-first layout as Get1BitColor. A color of 0 sets the
        /// bit and any other value clears it, so x = 10 touches bit 7 - 2 = 5 of byte row start +
        /// 1.
        /// </summary>
        public static void Set1BitColor(byte[] monoData, int linebyte, int x, int y, int color)
        {
            int position = linebyte * y + x / 8;
            int offset = 7 - (x % 8);
            if (color == 0)
                monoData[position] |= (byte)(1 << offset);
            else
                monoData[position] &= (byte)(~(1 << offset));
        }

        /// <summary>
        /// Copies the rectangle into a new bitmap of the same pixel format and saves it. The
        /// rectangle must lie inside img or Clone throws.
        /// </summary>
        public static void Save(string filenameWithoutExtension, ImageFormat type, Bitmap img, int x, int y, int width, int height)
        {
            Rectangle rect = new Rectangle(x, y, width, height);

            using (Bitmap temp = img.Clone(rect, img.PixelFormat))
            {
                string filename = MergeExtension(filenameWithoutExtension, type.ToString());
                temp.Save(filename, type);
            }
        }

        /// <summary>
        /// LockBits with Format1bppIndexed hands back the region converted to one bit per pixel.
        /// The temporary bitmap is built over that locked memory rather than a copy, so it is saved
        /// and disposed before UnlockBits releases the buffer.
        /// </summary>
        public static void Save1bppIndexed(string filenameWithoutExtension, ImageFormat type, Bitmap img, int x, int y, int width, int height)
        {
            Rectangle rect = new Rectangle(x, y, width, height);
            BitmapData bitmapData = img.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);
            using (Bitmap temp = new Bitmap(width, height, bitmapData.Stride, PixelFormat.Format1bppIndexed, bitmapData.Scan0))
            {
                string filename = MergeExtension(filenameWithoutExtension, type.ToString());
                temp.Save(filename, type);
            }
            img.UnlockBits(bitmapData);
        }

        /// <summary>
        /// Builds a 1bpp image from a packed buffer and writes it to a file. The returning overload
        /// below does the same steps but hands the bitmap to the caller instead.
        /// </summary>
        public static void Save1bppIndexed(string filenameWithoutExtension, ImageFormat type, byte[] source, int sourcesize, int width, int height)
        {
            using (Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed))
            {
                Rectangle rect = new Rectangle(0, 0, width, height);
                BitmapData bmpdata = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
                IntPtr ptr = bmpdata.Scan0;
                // Source row length is taken as sourcesize divided by height, and any remainder is
                // dropped. It must not exceed Stride, which GDI+ pads to a multiple of four bytes.
                int destsize = sourcesize / height;

                for (int i = 0; i < height; i++)
                {
                    // Rows are copied one at a time because source rows and Stride can differ.
                    // Width 10, height 3 and sourcesize 6 give 2-byte source rows placed 4 bytes
                    // apart in the bitmap.
                    int offset = i * bmpdata.Stride;
                    ptr = new System.IntPtr(bmpdata.Scan0.ToInt64() + offset);
                    Marshal.Copy(source, destsize * i, ptr, destsize);
                }
                bmp.UnlockBits(bmpdata);
                //    That is black and white colors reversed, 
                System.Drawing.Imaging.ColorPalette plt = bmp.Palette;
                // The default 1bpp palette has black at index 0 and white at index 1, so swapping
                // them makes set bits draw black. Palette returns a copy, so the swap only takes
                // effect once it is assigned back to bmp.Palette.
                Color[] colors = plt.Entries;
                Color whiteColor = colors[0];
                colors[0] = colors[1];
                colors[1] = whiteColor;
                bmp.Palette = plt;
                string filename = MergeExtension(filenameWithoutExtension, type.ToString());
                bmp.Save(filename, type);
            }
        }

        /// <summary>
        /// The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Bitmap Save1bppIndexed(ImageFormat type, byte[] source, int sourcesize, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format1bppIndexed);
            Rectangle rect = new Rectangle(0, 0, width, height);
            BitmapData bmpdata = bmp.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            IntPtr ptr = bmpdata.Scan0;
            int destsize = sourcesize / height;

            for (int i = 0; i < height; i++)
            {
                int offset = i * bmpdata.Stride;
                ptr = new System.IntPtr(bmpdata.Scan0.ToInt64() + offset);
                Marshal.Copy(source, destsize * i, ptr, destsize);
            }
            bmp.UnlockBits(bmpdata);
            //    That is black and white colors reversed, 
            System.Drawing.Imaging.ColorPalette plt = bmp.Palette;
            Color[] colors = plt.Entries;
            Color whiteColor = colors[0];
            colors[0] = colors[1];
            colors[1] = whiteColor;
            bmp.Palette = plt;
            return bmp;
        }

        /// <summary>
        /// Draws a difference map into resultbmp, sized to the larger width and height, and returns
        /// true when the images differ in any pixel or in size. On a white background, differing
        /// pixels are red where the original is not white and green where it is white. Equal
        /// non-white pixels are grey, equal white stays white, and area covered by only one image
        /// is blue. A null comparbmp yields an all-blue map and true.
        /// </summary>
        public static bool Compare(Bitmap orgbmp, Bitmap comparbmp, out Bitmap resultbmp)
        {
            int maxwidth;
            int maxheight;
            int minwidth;
            int minheight;
            bool bDiff = false;
            if (comparbmp != null)
            {
                maxwidth = Math.Max(orgbmp.Width, comparbmp.Width);
                minwidth = Math.Min(orgbmp.Width, comparbmp.Width);
                maxheight = Math.Max(orgbmp.Height, comparbmp.Height);
                minheight = Math.Min(orgbmp.Height, comparbmp.Height);
            }
            else
            {
                maxwidth = orgbmp.Width;
                minwidth = orgbmp.Width;
                maxheight = orgbmp.Height;
                minheight = orgbmp.Height;
            }
            // The result is created as 32bppRgb but locked as 32bppArgb below, so each pixel is
            // one 4-byte value at offset j * 4.
            resultbmp = new Bitmap(maxwidth, maxheight, PixelFormat.Format32bppRgb);
            using (Graphics g = Graphics.FromImage(resultbmp))
            {
                if (comparbmp != null)
                {
                    g.Clear(Color.White);
                }
                else
                {
                    g.Clear(Color.Blue);
                    return true;
                }
            }
            Rectangle maxrect = new Rectangle(0, 0, maxwidth, maxheight);
            Rectangle minrect = new Rectangle(0, 0, minwidth, minheight);
            BitmapData resultlockbmp = resultbmp.LockBits(maxrect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Inputs are locked only over the shared rectangle, so reads never go past either
            // image, and each is read as 32bppArgb whatever its own format.
            BitmapData orglockbmp = orgbmp.LockBits(minrect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                BitmapData comparlockbmp = comparbmp.LockBits(minrect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                try
                {
                    IntPtr resultptr = resultlockbmp.Scan0;
                    IntPtr orgptr = orglockbmp.Scan0;
                    IntPtr comparptr = comparlockbmp.Scan0;
                    int i;
                    for (i = 0; i < minheight; i++)
                    {
                        int j;
                        for (j = 0; j < minwidth; j++)
                        {
                            int offset = j * 4;
                            // The whole ARGB value is compared, so a change in alpha alone also
                            // counts as a difference.
                            if (Marshal.ReadInt32(orgptr, offset) != Marshal.ReadInt32(comparptr, offset))
                            {
                                bDiff = true;
                                if (Marshal.ReadInt32(orgptr, offset) != Color.White.ToArgb())
                                {
                                    Marshal.WriteInt32(resultptr, offset, Color.Red.ToArgb());
                                }
                                else
                                {
                                    Marshal.WriteInt32(resultptr, offset, Color.Green.ToArgb());
                                }
                            }
                            else if (Marshal.ReadInt32(orgptr, offset) != Color.White.ToArgb())
                            {
                                Marshal.WriteInt32(resultptr, offset, Color.Gray.ToArgb());
                            }
                        }
                        // Each pointer advances by its own Stride, because the three locked
                        // buffers may have different row lengths.
                        orgptr = new System.IntPtr(orgptr.ToInt64() + orglockbmp.Stride);
                        comparptr = new System.IntPtr(comparptr.ToInt64() + comparlockbmp.Stride);
                        // j continues from minwidth, painting the columns beyond the narrower
                        // image blue in this row.
                        for (; j < maxwidth; j++)
                        {
                            bDiff = true;
                            int offset = j * 4;
                            Marshal.WriteInt32(resultptr, offset, Color.Blue.ToArgb());
                        }
                        resultptr = new System.IntPtr(resultptr.ToInt64() + resultlockbmp.Stride);
                    }
                    // Rows past the shorter image's height are painted blue across the full width.
                    for (; i < maxheight; i++)
                    {
                        int j;
                        for (j = 0; j < maxwidth; j++)
                        {
                            bDiff = true;
                            int offset = j * 4;
                            Marshal.WriteInt32(resultptr, offset, Color.Blue.ToArgb());
                        }
                        resultptr = new System.IntPtr(resultptr.ToInt64() + resultlockbmp.Stride);
                    }
                }
                finally
                {
                    comparbmp.UnlockBits(comparlockbmp);
                }
            }
            finally
            {
                orgbmp.UnlockBits(orglockbmp);
                resultbmp.UnlockBits(resultlockbmp);
            }
            return bDiff;
        }

        /// <summary>
        /// Packs the bitmap into monoData with one row of PerLineByte(width, 1, 1) bytes per line
        /// and no padding beyond the last whole byte. It sets the bit of every pixel that
        /// Get1BitColor reports as dark, and returns false if the buffer cannot be sized or reading
        /// the pixels fails.
        /// </summary>
        public static bool ConvertColorToMono(Bitmap bitmap, ref byte[] monoData)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            try
            {
                // Array.Resize creates the array when monoData is null and keeps existing bytes
                // otherwise. The loop below only ORs bits in and never clears one. Width 10 and
                // height 3 give 2 * 3 = 6 bytes.
                Array.Resize(ref monoData, PerLineByte(width, 1, 1) * height);
            }
            catch
            {
                return false;
            }
            BitmapData bitmapData = null;
            try
            {
                Rectangle rect = new Rectangle(0, 0, width, height);
                bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppRgb);
                IntPtr ptr = bitmapData.Scan0;

                // A row buffer lets each line be fetched with one Marshal.Copy. If allocating it
                // fails, the loop reads pixels one at a time from the locked memory instead.
                int[] bitmapBytes = null;
                try
                {
                    bitmapBytes = new int[width];
                }
                catch
                {
                    bitmapBytes = null;
                }

                Color color;
                int i,drawcolor,noffset;
                int nline = PerLineByte(width, 1, 1);
                int npos = 0;
                int noffposition = 0;
                for (int y = 0; y < height; y++)
                {
                    // noffset starts at this row's offset in the locked bitmap and, on the
                    // per-pixel path, steps 4 bytes per pixel.
                    noffset = y * bitmapData.Stride;
                    if (null != bitmapBytes)
                    {
                        IntPtr nPtr = new System.IntPtr(ptr.ToInt64() + noffset);
                        Marshal.Copy(nPtr, bitmapBytes, 0, width);
                    }
                    for (int x = 0; x < width; x++)
                    {
                        if (null != bitmapBytes)
                        {
                            drawcolor = bitmapBytes[x];
                        }
                        else
                        {
                            drawcolor = Marshal.ReadInt32(ptr, noffset);
                            noffset += 4;
                        }
                        color = Color.FromArgb(drawcolor);
                        if (1 == Get1BitColor(color))
                        {
                            // Uses the same MSB-first layout as Get1BitColor, so x = 10 sets mask
                            // 0x80 >> 2 = 0x20 in the row's second byte.
                            noffposition = npos + (x >> 3);
                            monoData[noffposition] |= (byte)(0x80 >> (x & 7));
                        }
                    }
                    // npos marks the start of the packed row and advances by nline rather than by
                    // Stride.
                    npos += nline;
                }
                return true;
            }
            catch
            {
                width = height = 0;
                return false;
            }
            finally
            {
                // Unlocks only if LockBits succeeded, on both the success and failure paths.
                if (bitmapData != null)
                {
                    bitmap.UnlockBits(bitmapData);
                }
            }
        }


        /// <summary>
        /// Returns a rotated copy and leaves the source unchanged. 90, 180 and 270 rotate
        /// clockwise, and any other value returns an unrotated copy that the caller owns.
        /// </summary>
        public static Bitmap RotateToDegrees(Bitmap bitmap, int rotation)
        {
            Bitmap rotate = new Bitmap(bitmap);
            switch (rotation)
            {
                case 90:
                    rotate.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;

                case 180:
                    rotate.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;

                case 270:
                    rotate.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;

                case 0:
                    // no op
                    break;
            }

            return rotate;
        }

    }
}

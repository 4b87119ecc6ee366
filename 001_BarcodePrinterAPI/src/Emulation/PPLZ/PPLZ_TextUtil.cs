/*
 * Builds printer command text for text output and appends it to the parent emulation's queue
 * buffer. PrintText checks coordinates, sizes and enum values, then checks width and height
 * against a per-font range. It then writes a field made of ^FO position, ^A font selection and ^FD
 * data, followed by the raw data bytes. The field is closed either by ^SF serialization or by a
 * plain ^FS. StoreTextGraphic draws a string with a system font onto a bitmap, converts it to
 * monochrome bytes and emits a ~DG download command carrying the data in hex.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLZ
{
	/// <summary>
	/// Text Functions APIs
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class PPLZ_TextUtil
	{
	    /// <summary>
	    /// The emulation whose queueBuf receives every command these methods build; it is set once
	    /// by the constructor and is never null after construction.
	    /// </summary>
	    PPLZ parent = null;

		/// <summary>
		/// Constructor for PPLZ_TextUtil
		/// </summary>
		/// <param name="emulation">PPLZ emulation</param>
        public PPLZ_TextUtil(PPLZ emulation)
		{
            if (LogFile.Enabled) {
                String s = "PPLZ.PPLZ_TextUtil.PPLZ_TextUtil()\r\n";
                s += "\temulation : "; if (null == emulation) { s += "(NULL)"; } else { s += emulation.ToString(); }
                LogFile.Append(s);
            }
			// The null check comes after logging, so a rejected call is still recorded in the log
			// before the exception is thrown.
			if (emulation == null)
			{
				throw new BarcodePrinterIllegalArgumentException();
			}
			parent = emulation;
			return;
		}

        /// <summary>
		/// Text output using current font settings
		/// </summary>
		/// <param name="x">Normal text: x-location[0-32000], Hour counter text: х for start position [0-32000]</param>
        /// <param name="y">Normal text: y-location[0-32000], Hour counter text: y for start position [0-32000]</param>
        /// <param name="orient">font orientation</param>
        /// <param name="font">font type</param>
		/// <param name="width">Character width multipler [1-10 (font types P to V only)], Character width [1-MAX_LABEL_WH]</param>
		/// <param name="height">Character height multipler [1-10 (font types P to V only)], Character height [1-MAX_LABEL_WH]</param>
        /// <param name="data">data to print</param>
        /// <param name="increase">buffered text: starting position for increasing integer, [-30000 - +30000]</param>
		public void PrintText(int x, int y, PPLZOrient orient, PPLZFont font, int width, int height, byte[] data, int increase)
        {
            if (LogFile.Enabled)
            {
                String s = "PPLZ.PPLZ_TextUtil.PrintText()\r\n";
                s += "\tx: "; s += x; s += "\r\n";
                s += "\ty: "; s += y; s += "\r\n";
                s += "\torient: "; s += orient; s += "\r\n";
                s += "\tfont: "; s += font; s += "\r\n";
                s += "\twidth: "; s += width; s += "\r\n";
                s += "\theight: "; s += height; s += "\r\n";
                s += "\tdata: ";
                if (null == data) { s += "(NULL)"; LogFile.Append(s); }
                else { LogFile.Append(s); LogFile.Append(data, 0, data.Length); }
                s = "\r\n"; s += "\tincrease: "; s += increase; s += "\r\n";
                LogFile.Append(s);
            }
            // This first pass only applies the general limits: position 0..MAX_LABEL_WH, size
            // 1..MAX_LABEL_WH, non-empty data and defined enum values. The tighter per-font limits
            // follow below.
            if (x < 0 || x > PPLZ.MAX_LABEL_WH ||
                y < 0 || y > PPLZ.MAX_LABEL_WH ||
                width < 1 || width > PPLZ.MAX_LABEL_WH ||
                height < 1 || height > PPLZ.MAX_LABEL_WH ||
                null == data || 0 == data.Length || !Enum.IsDefined(typeof(PPLZOrient), orient) ||
                !Enum.IsDefined(typeof(PPLZFont), font))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            int miny, minx, maxy, maxx;
            // The font enum's underlying value is used as a character code, so each case label
            // matches the letter the command will carry.
            switch (Convert.ToChar(font))
            {
                case 'A':
                    maxy = 90; maxx = 50; miny = minx = 1; break;
                case 'B':
                    maxy = 110; maxx = 70; miny = minx = 1; break;
                case 'C':
                case 'D':
                    maxy = 180; maxx = 100; miny = minx = 1; break;
                case 'E':
                    maxy = 280; maxx = 150; miny = minx = 1; break;
                case 'F':
                    maxy = 260; maxx = 130; miny = minx = 1; break;
                case 'G':
                    maxy = 600; maxx = 400; miny = minx = 1; break;
                case 'H':
                    maxy = 210; maxx = 130; miny = minx = 1; break;
                case 'P':
                case 'Q':
                case 'R':
                case 'S':
                case 'T':
                case 'U':
                case 'V':
                case '0':
                    // Fonts in this group have a minimum size of 10 instead of 1 and may go up to
                    // the full label size. For a fixed font such as 'A', a height of 95 exceeds
                    // its 90 limit and throws.
                    maxy = PPLZ.MAX_LABEL_WH; maxx = PPLZ.MAX_LABEL_WH; miny = minx = 10; break;
                default:
                    // Setting every bound to int.MinValue makes any height of at least 1 exceed
                    // maxy, so a font value without a case here is always rejected.
                    maxy = maxx = int.MinValue; miny = minx = int.MinValue; break;
            }
            if (height < miny || height > maxy ||
                width < minx || width > maxx)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

			string str;

            // For x=10, y=20, height=30 and width=20, this produces "^FO10,20^A" followed by the
            // font character, the orientation character and ",30,20". Height is written before
            // width.
            str = "^FO" + x + "," + y;
            str += "^A" + Convert.ToChar(font) + Convert.ToChar(orient) + "," + height + "," + width;
			str += "^FD";
            Out.__CopyToBuffer(str, parent.queueBuf);
            // The data bytes are copied unchanged after ^FD, so byte content other than ASCII
            // reaches the printer as given.
            Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
			// A nonzero increase adds an ^SF clause built by __SFcommand from the data and the
			// increase. A negative increase puts a '-' before the second value. Zero ends the
			// field with a plain ^FS.
			if (0 != increase) {
                String c, a;
                InternalFun.__SFcommand(data, increase, out c, out a);
                str = "^SF" + c + "," + ((0 < increase) ? "" : "-") + a + "^FS\r\n";
			}
			else {
                str = "^FS\r\n";
			}
            Out.__CopyToBuffer(str, parent.queueBuf);
			return;
		}

		/// <summary>
        /// Renders text with a system font into a monochrome graphic and stores it on the printer.
		/// </summary>
		/// <param name="fontname">Default system font name.</param>
		/// <param name="fontsize">Font size</param>
		/// <param name="useBold">Use the bold attribute(T=true/F=false)</param>
		/// <param name="useItalic">Use the italic attribute(T=true/F=false)</param>
		/// <param name="useUnderline">Use the underline attribute(T=true/F=false)</param>
		/// <param name="useStrikeout">Use the strikeout attribute(T=true/F=false)</param>		
        /// <param name="storageType">Storage location (Default: Drive A (PPLZStorage.FLASHStorage).</param>
		/// <param name="imagename">Object image name.</param>
		/// <param name="data">ASCII text to be processed u300</param>
		public void StoreTextGraphic(string fontname, int fontsize, bool useBold, bool useItalic, bool useUnderline, bool useStrikeout,
                                        PPLZStorage storageType, string imagename, string data)
		{
            if (LogFile.Enabled) {
                String s = "PPLZ.PPLZ_TextUtil.StoreTextGraphic()\r\n";
                s += "\tfontname: "; s += String.IsNullOrEmpty(fontname) ? "(NULL)" : fontname; s += "\r\n";
                s += "\tfontsize: "; s += fontsize; s += "\r\n";
                s += "\tuseBold: "; s += useBold; s += "\r\n";
                s += "\tuseItalic: "; s += useItalic; s += "\r\n";
                s += "\tuseUnderline: "; s += useUnderline; s += "\r\n";
                s += "\tuseStrikeout: "; s += useStrikeout; s += "\r\n";
                s += "\tstorageType: "; s += storageType; s += "\r\n";
                s += "\timagename: "; s += String.IsNullOrEmpty(imagename) ? "(NULL)" : imagename; s += "\r\n";
                s += "\tdata: "; s += String.IsNullOrEmpty(data) ? "(NULL)" : data; s += "\r\n";
                LogFile.Append(s);
            }
            if (String.IsNullOrEmpty(fontname) || fontsize < 0 || !InternalFun.__IsObjectName(imagename) ||
                String.IsNullOrEmpty(data) || !Enum.IsDefined(typeof(PPLZStorage), storageType))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Both buffers start empty so they are definitely assigned before use as ref arguments
            // and after the try block.
            byte[] outbuf = new byte[0];
            byte[] asciibuf = new byte[0];
            int widht, height;
            // The loop runs exactly twice. With count at 2, the first test leaves count at 1, and
            // that pass only measures the text on a 10x10 bitmap. The second pass leaves count at
            // 0 and draws on a bitmap of the measured size, after which the loop ends.
            int count = 2;
            try
            {
                widht = height = 10;
                while (0 != count--)
                {
                    System.Drawing.Bitmap fx = new System.Drawing.Bitmap(widht, height);
                    Graphics bm = Graphics.FromImage(fx);
                    FontStyle fs = FontStyle.Regular;
                    if (useBold) fs |= FontStyle.Bold;
                    if (useItalic) fs |= FontStyle.Italic;
                    if (useUnderline) fs |= FontStyle.Underline;
                    if (useStrikeout) fs |= FontStyle.Strikeout;
                    Font gx = new Font(fontname, (float)fontsize, fs);
                    SolidBrush b = new SolidBrush(Color.Black);
                    SizeF szf = bm.MeasureString(data, gx);
                    if (1 == count)
                    {
                        // The measured size is truncated to int. A string narrower than one pixel
                        // gives a zero dimension, the Bitmap constructor then fails in the second
                        // pass, and the failure surfaces as a general exception.
                        widht = (int)(szf.Width);
                        height = (int)(szf.Height);
                    }
                    else
                    {
                        // The bitmap is cleared to white before black text is drawn, so the mono
                        // conversion sees only text pixels as dark.
                        bm.Clear(Color.White);
                        bm.DrawString(data, gx, b, 0, 0);
                        // The conversion receives width and height by reference and fills outbuf,
                        // so the values used in the ~DG header below are the ones it leaves
                        // behind.
                        InternalFun.__ConvertColorToMono(fx, ref widht, ref height, ref outbuf);
                    }
                    b.Dispose(); gx.Dispose(); bm.Dispose(); fx.Dispose();
                }
            }
            catch
            {
                // Any failure in font creation, drawing or conversion is replaced by this one
                // exception type, and the original exception is not passed on.
                throw new BarcodePrinterGeneralException();
            }

            // The header carries the storage character, the object name with a .GRF extension, the
            // total byte count and the bytes per row, taken as total length divided by height. For
            // example, 400 bytes with a height of 20 gives 20 bytes per row.
            String x = "~DG" + Convert.ToChar(storageType) + ":" + imagename + ".GRF," +
                        outbuf.Length + "," + (outbuf.Length / height) + ",";

            Out.__CopyToBuffer(x, parent.queueBuf);
            if (!InternalFun.__ConvertDataToHex(outbuf, ref asciibuf))
            {
                throw new BarcodePrinterGeneralException();   // Should never get here
            }
            // The hex text follows directly after the header's trailing comma, and a CRLF ends the
            // command.
            Out.__AppendtoBuffer(asciibuf, parent.queueBuf);
            x = "\r\n";
            Out.__CopyToBuffer(x, parent.queueBuf);
            return;
		}
	}//class
}//namespace BarcodePrinter_API.Emulation.PPLZ

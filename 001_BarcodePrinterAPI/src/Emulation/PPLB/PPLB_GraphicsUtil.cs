using Barcode = BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLB
{
	/// <summary>
	/// PPLB Graphics Utilities
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(
		System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class PPLB_GraphicsUtil
	{
		/// <summary>
		/// Parent handler
		/// </summary>
		private PPLB parent;

		/// <summary>
		/// Initializes a new instance
		/// </summary>
		public PPLB_GraphicsUtil(PPLB emulation)
		{
			// Each public method here logs its arguments first, then validates them, then appends
			// commands to the parent's queue buffer.
			if (Barcode.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.PPLB_GraphicsUtil()\r\n";
				msg += "\temulation : ";
				if (null == emulation)
				{
					msg += "(NULL)";
				}
				else
				{
					msg += emulation.ToString();
				}
				Barcode.LogFile.Append(msg);
			}

			// Logging runs before this check, so a null emulation is still logged as "(NULL)"
			// before the exception.
			if (null == emulation)
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			this.parent = emulation;
		}

		/// <summary>
		/// Prints a line at the current print position
		/// </summary>
		/// <param name="x">Horizontal starting dot</param>
		/// <param name="y">Vertical starting dot</param>
		/// <param name="width">Width of the line in dots (1 through 9999)</param>
		/// <param name="height">Height of the line in dots (1 through 9999)</param>
		/// <param name="mode">OR or EXCLUSIVE OR mode</param>
		public void PrintLine(int x, int y, int width, int height, PPLBDraw mode)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.PrintLine()\r\n";
				msg += "\tx: " + x + "\r\n";
				msg += "\ty: " + y + "\r\n";
				msg += "\twidth: " + width + "\r\n";
				msg += "\theight: " + height + "\r\n";
				msg += "\tmode: " + mode + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			// The position may be 0, but width and height must be at least 1. IsDefined rejects
			// integers cast to PPLBDraw that match no member.
			if (x < 0 || x > PPLB.MAX_LABEL_WH || y < 0 || y > PPLB.MAX_LABEL_WH ||
				width < 1 || width > PPLB.MAX_LABEL_WH || height < 1 || height > PPLB.MAX_LABEL_WH ||
				!System.Enum.IsDefined(typeof(PPLBDraw), mode))
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			// The enum's numeric value becomes the character after "L", so each PPLBDraw value
			// must be the character code sent as the mode.
			string commands = "L" + System.Convert.ToChar(mode) + x + "," + y + "," + width + "," + height + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Prints a box at the current location
		/// </summary>
		/// <param name="x">Horizontal starting dot</param>
		/// <param name="y">Vertical starting dot</param>
		/// <param name="width">Width of the line in dots (1 through 9999)</param>
		/// <param name="height">Height of the line in dots (1 through 9999)</param>
		/// <param name="thickness">Line thickness in dots</param>
		public void PrintBox(int x, int y, int width, int height, int thickness)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.PrintBox()\r\n";
				msg += "\tx: " + x + "\r\n";
				msg += "\ty: " + y + "\r\n";
				msg += "\twidth: " + width + "\r\n";
				msg += "\theight: " + height + "\r\n";
				msg += "\tthickness: " + thickness + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			// Thickness is range checked on its own, not against width or height.
			if (x < 0 || x > PPLB.MAX_LABEL_WH || y < 0 || y > PPLB.MAX_LABEL_WH ||
				width < 1 || width > PPLB.MAX_LABEL_WH || height < 1 || height > PPLB.MAX_LABEL_WH ||
				thickness < 1 || thickness > PPLB.MAX_LABEL_WH)
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			// Thickness comes third, before width and height, unlike the parameter order. Example:
			// (10, 20, 100, 50, 3) gives "X10,20,3,100,50".
			string commands = "X" + x + "," + y + "," + thickness + "," + width + "," + height + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Stores a PCX file image
		/// </summary>
		/// <param name="filename">The Bitmap filename to convert</param>
		/// <param name="imagename">The store graphics image name</param>
		public void StoreGraphic(string filename, string imagename)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.StoreGraphic()\r\n";
				// Null and empty names are both logged as "(NULL)".
				msg += "\tfilename: " + (string.IsNullOrEmpty(filename)  ? "(NULL)" : filename)  + "\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename)  ? "(NULL)" : imagename)  + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			// File.Exists returns false for a null or empty path, so those paths are rejected here
			// as well. All checks run before anything is queued, so a rejected call leaves the
			// buffer untouched.
			if (!System.IO.File.Exists(filename) ||
				!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename))
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			// This is an empty placeholder that the converter fills through ref.
			byte[] bits = new byte[0];
			// Conversion happens before the header is queued, so a failure never leaves a header
			// in the buffer without its data.
			if (!global::BarcodePrinter_API.InternalFun.__ConvertBMPToPCX(filename, ref bits))
			{
				throw new BarcodePrinterGeneralException();
			}

			string commands;
			// The header states the PCX byte count, the raw bytes follow, and a CRLF ends the
			// record. Example: 1234 bytes named LOGO give GM"LOGO"1234.
			commands = "GM\"" + imagename + "\"" + bits.Length + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
			Barcode.Out.__CopyToBuffer(bits, 0, bits.Length, this.parent.queueBuf);
			commands = "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Stores a PCX file image that was resized
		/// </summary>
		/// <param name="filename">The Bitmap filename to convert</param>
		/// <param name="imagename">The store graphics image name</param>
		/// <param name="width">The new image width (dots)</param>
		/// <param name="height">The new image height (dots)</param>
		public void StoreGraphic(string filename, string imagename, int width, int height)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.StoreGraphic()\r\n";
				msg += "\tfilename: " + (string.IsNullOrEmpty(filename) ? "(NULL)" : filename) + "\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename) ? "(NULL)" : imagename) + "\r\n";
				msg += "\twidth: " + width  + "\r\n";
				msg += "\theight: " + height  + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			if (!System.IO.File.Exists(filename) ||
				!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename) ||
				width < 1 || width > PPLB.MAX_LABEL_WH ||
				height < 1 || height > PPLB.MAX_LABEL_WH)
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			byte[] bits = new byte[0];
			if (!global::BarcodePrinter_API.InternalFun.__ConvertBMPToPCX(filename, width, height, ref bits))
			{
				throw new BarcodePrinterGeneralException();
			}

			string commands;
			commands = "GM\"" + imagename + "\"" + bits.Length + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
			Barcode.Out.__CopyToBuffer(bits, 0, bits.Length, this.parent.queueBuf);
			commands = "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Stores a PCX file image
		/// </summary>
		/// <param name="bitmap">The Bitmap to convert</param>
		/// <param name="imagename">The store graphics image name</param>
		public void StoreGraphic(System.Drawing.Bitmap bitmap, string imagename)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.StoreGraphic()\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename) ? "(NULL)" : imagename) + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			if (null == bitmap || bitmap.GetType() != typeof(System.Drawing.Bitmap) ||
				!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename))
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			byte[] bits = new byte[0];
			if (!global::BarcodePrinter_API.InternalFun.__ConvertBMPToPCX(bitmap, ref bits))
			{
				throw new BarcodePrinterGeneralException();
			}

			string commands;
			commands = "GM\"" + imagename + "\"" + bits.Length + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
			Barcode.Out.__CopyToBuffer(bits, 0, bits.Length, this.parent.queueBuf);
			commands = "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}
		
		/// <summary>
		/// Stores a PCX file image that was resized
		/// </summary>
		/// <param name="bitmap">The Bitmap to convert</param>
		/// <param name="imagename">The store graphics image name</param>
		/// <param name="width">The new image width (dots)</param>
		/// <param name="height">The new image height (dots)</param>
		public void StoreGraphic(System.Drawing.Bitmap bitmap, string imagename, int width, int height)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.StoreGraphic()\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename) ? "(NULL)" : imagename) + "\r\n";
				msg += "\twidth: " + width + "\r\n";
				msg += "\theight: " + height + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			if (null == bitmap || bitmap.GetType() != typeof(System.Drawing.Bitmap) ||
				!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename) ||
				width < 1 || width > PPLB.MAX_LABEL_WH ||
				height < 1 || height > PPLB.MAX_LABEL_WH)
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			byte[] bits = new byte[0];
			System.Drawing.Bitmap resized = null;
			try
			{
				// This scales the image to the requested size. Any failure from the Bitmap
				// constructor is reported as a general error instead.
				resized = new System.Drawing.Bitmap(bitmap, width, height);
			}
			catch
			{
				throw new BarcodePrinterGeneralException();
			}
			// The scaled copy is converted, not the caller's bitmap.
			if (!global::BarcodePrinter_API.InternalFun.__ConvertBMPToPCX(resized, ref bits))
			{
				throw new BarcodePrinterGeneralException();
			}
			// Only the scaled copy is disposed here. The caller's bitmap stays owned by the
			// caller.
			resized.Dispose();

			string commands;
			commands = "GM\"" + imagename + "\"" + bits.Length + "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
			Barcode.Out.__CopyToBuffer(bits, 0, bits.Length, this.parent.queueBuf);
			commands = "\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Prints a store graphic image
		/// </summary>
		/// <param name="x">Horizontal starting dot</param>
		/// <param name="y">Vertical starting dot</param>
		/// <param name="imagename">The store graphics image name</param>
		public void PrintStoreGraphic(int x, int y, string imagename)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.PrintStoreGraphic()\r\n";
				msg += "\tx: " + x + "\r\n";
				msg += "\ty: " + y + "\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename) ? "(NULL)" : imagename) + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			if (x < 0 || x > PPLB.MAX_LABEL_WH || y < 0 || y > PPLB.MAX_LABEL_WH ||
				!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename))
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			string commands;
			// Example: (5, 10, "LOGO") gives GG5,10,"LOGO" followed by CRLF.
			commands = "GG" + x + "," + y;
			commands += ",\"" + imagename + "\"\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}

		/// <summary>
		/// Deletes a store graphic image
		/// </summary>
		/// <param name="imagename">The store graphics image name</param>
		public void DeleteStoreGraphic(string imagename)
		{
			if (global::BarcodePrinter_API.Util.LogFile.Enabled)
			{
				string msg = "PPLB.PPLB_GraphicsUtil.DeleteStoreGraphic()\r\n";
				msg += "\timagename: " + (string.IsNullOrEmpty(imagename) ? "(NULL)" : imagename) + "\r\n";
				global::BarcodePrinter_API.Util.LogFile.Append(msg);
			}

			// This check passes true, unlike the store and print methods, so the names it accepts
			// can differ from theirs.
			if (!global::BarcodePrinter_API.InternalFun.__IsObjectName(imagename, true))
			{
				throw new BarcodePrinterIllegalArgumentException();
			}

			string commands = "GK\"" + imagename + "\"\r\n";
			Barcode.Out.__CopyToBuffer(commands, this.parent.queueBuf);
		}
	}
}

/*
 * Turns byte arrays into integers, either by delegating or by parsing ASCII decimal digits.
 */
namespace Common_Method{
	using System;
	using System.Text;

	public class ByteStringConverter{
		public static uint ToUInt32(byte[] src){
			return BarcodePrinter_API.Comm.ComSetting.ToUInt32(src);
		}

		public static Int32 ToInt32(byte[] src){
			// Bytes "42" become 42; non-digit text throws FormatException.
			string tmp = Encoding.ASCII.GetString(src);

			return Convert.ToInt32(tmp, 10);
		}
	}
}

namespace Common_Method{
	using System;
	using System.Text;

	public class ByteStringConverter{
		public static uint ToUInt32(byte[] src){
			string tmp = Encoding.ASCII.GetString(src);

			// Non-digit bytes, including spaces or padding, throw FormatException; values beyond
			// the range throw OverflowException.
			return Convert.ToUInt32(tmp, 10);
		}

		public static Int32 ToInt32(byte[] src){
			string tmp = Encoding.ASCII.GetString(src);

			return Convert.ToInt32(tmp, 10);
		}
	}
}

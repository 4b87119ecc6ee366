using System.IO;
using System.Text;

namespace BarcodePrinter_API.Util
{
	/// <summary>
	/// Summary description for LogFile.
	/// </summary>
#if BarcodePrinter_LogFile
    public
#else
    internal
#endif
        static class LogFile
	{
		public const string szLogFile = "logger.dat";

        private static string logPath = szLogFile;

		public static string LogPath
		{
			set { logPath = value; }
			get { return logPath; }
		}

        private static bool enabled = false;

		public static bool Enabled
		{
			set { enabled = value; }
            get { return enabled; }
		}

		public static bool Exists()
		{
			return File.Exists( logPath );
        }

        public static bool Create()
		{
			bool result = true;
			FileStream fs = null;

            try
			{
				fs = File.Open( logPath, FileMode.Append );
			}
			catch
			{
				result = false;
			}
			finally
			{
				if( null != fs )
					fs.Close();
			}

			return result;
		}

		public static bool Delete()
		{
			try
			{
				File.Delete( logPath );
				return true;
			}
			catch
			{
				return false;
			}
		}

		internal static bool Append( string str )
		{
			Encoding encoding = Encoding.Default;
			return Append( encoding.GetBytes( str ), 0, encoding.GetByteCount( str ) );
		}

        internal static bool Append(string str, int codepage)
		{
			Encoding encoding = Encoding.GetEncoding( codepage );
			return Append( encoding.GetBytes( str ), 0, encoding.GetByteCount( str ));
		}

		internal static bool Append( byte[] array, int offset, int count )
		{
            var result = true;
            FileStream fs = null;

			try
			{
                if (!enabled || 0 == count)
                    return false;

				fs = File.Open( logPath, FileMode.Open );
				fs.Seek( 0, SeekOrigin.End );
				fs.Write( array, offset, count );
			}
			catch
			{
				result = false;
			}
			finally
			{
				if( null != fs )
					fs.Close();
			}

			return result;
		}
	}
}

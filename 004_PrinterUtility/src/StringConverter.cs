/*
 * Static helpers that turn strings into uppercase hex text and back, and fill empty fields in
 * IPv4, IPv6 and MAC address strings. Each method that takes input first checks it, and throws
 * ArgumentException when a CharCheck test, a length test or a field count fails.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using Common_Method;

namespace Printer_Utility
{
    #region for convert
    public class StringConverter
    {
        #region general
        public static string DigitToHex(uint value)
        {
            // X8 pads to eight uppercase hex digits, so 255 gives "000000FF".
            string s = String.Format("{0:X8}", value);
            return s;
        }

        public static string DigitToHex(string s)
        {
            string result = "";

            if (!CharCheck.IsDigit(s))
                throw new ArgumentException();

            for (int i = 0; i < s.Length; i++)
            {
                // Each character's numeric code becomes two hex digits, so "12" gives "3132".
                result = result + String.Format("{0:X2}", Convert.ToInt16(s[i]));
            }

            return result;
        }

        public static string Char0x20To0x7FToHex(string s)
        {
            string result = "";

            if (!CharCheck.Is0x20To0x7F(s))
                throw new ArgumentException();

            for (int i = 0; i < s.Length; i++)
            {
                result = result + String.Format("{0:X2}", Convert.ToInt16(s[i]));
            }

            return result;
        }

        public static string HexToChar0x20To0x7F(string s)
        {
            string result = "";

            if (!CharCheck.IsHex(s))
                throw new ArgumentException();

            // Each output character needs a full two-digit pair, so an odd length is rejected.
            if (0 != (s.Length % 2))
                throw new ArgumentException();

            for (int i = 0; i < s.Length; i = i + 2)
            {
                string pair;
                int temp;
                pair = s.Substring(i, 2);
                temp = Convert.ToInt32(pair, 16);
                // Only codes 32 to 127 inclusive are accepted: "41" gives 65, which becomes 'A',
                // while "1F" gives 31 and throws.
                if (32 > temp || 127 < temp)
                    throw new ArgumentException();
                result = result + String.Format("{0}", (char)temp);
            }

            return result;
        }

        #endregion

        #region special
        public static string ModifyIPv4Address(string s)
        {
            string[] s4 = s.Split('.');
            if (4 != s4.Count())
                throw new ArgumentException();
            for (int i = 0; i < 4; i++)
            {
                if (0 == s4[i].Length)
                    s4[i] = "0";
            }
            return s4[0] + '.' + s4[1] + '.' + s4[2] + '.' + s4[3];
        }

        public static string ModifyIPv6Address(string s)
        {
            string[] s8 = s.Split(':');
            // Exactly seven colons are required, so shortened forms with fewer groups throw. Only
            // empty groups are filled, so "1::2:3:4:5:6:7" gives "1:0:2:3:4:5:6:7".
            if (8 != s8.Count())
                throw new ArgumentException();
            for (int i = 0; i < 8; i++)
            {
                if (0 == s8[i].Length)
                    s8[i] = "0";
            }
            return s8[0] + ':' + s8[1] + ':' + s8[2] + ':' + s8[3] + ':' + s8[4] + ':' + s8[5] + ':' + s8[6] + ':' + s8[7];
        }

        public static string ModifyMACAddress(string s)
        {
            string[] s6 = s.Split(':');
            if (6 != s6.Count())
                throw new ArgumentException();
            for (int i = 0; i < 6; i++)
            {
                // An empty octet becomes "00" rather than "0", which keeps each MAC field two
                // characters wide.
                if (0 == s6[i].Length)
                    s6[i] = "00";
            }
            return s6[0] + ':' + s6[1] + ':' + s6[2] + ':' + s6[3] + ':' + s6[4] + ':' + s6[5];
        }

        public static string MACAddressToHex(string s)
        {
            string result = s.Replace(":", "");

            // Colons are removed before counting, so both "00:11:22:33:44:55" and "001122334455"
            // pass this check.
            if (12 != result.Length)
                throw new ArgumentException();
            if (!CharCheck.IsHex(result))
                throw new ArgumentException();

            return result;
        }

        public static string HexToMACAaddress(string s)
        {
            string result = s;

            if (12 != s.Length)
                throw new ArgumentException();
            if (!CharCheck.IsHex(s))
                throw new ArgumentException();

            for (int i = 1; i < 6; i++)
            {
                // Each insert shifts later text right by one, so positions 2, 5, 8, 11 and 14 put
                // a colon after every two digits: "001122334455" gives "00:11:22:33:44:55".
                result = result.Insert(3 * i - 1, ":");
            }

            return result;
        }

        #endregion
    }
}
#endregion

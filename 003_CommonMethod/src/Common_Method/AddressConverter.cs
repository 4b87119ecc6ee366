using System;

namespace Common_Method
{
    /// <summary>
    /// Address text as the parameter pages edit it: empty fields of an address control are filled
    /// with zeros, and anything without the right number of fields is rejected with
    /// ArgumentException.
    /// </summary>
    public static class IPAddressConverter
    {
        /// <summary>
        /// "192..1." gives "192.0.1.0".
        /// </summary>
        public static string NormalizationIPv4(string s)
        {
            return FillFields(s, '.', 4, "0");
        }

        /// <summary>
        /// Exactly eight groups are required ("::" is not expanded); empty groups become "0".
        /// </summary>
        public static string NormalizationIPv6(string s)
        {
            return FillFields(s, ':', 8, "0");
        }

        /// <summary>
        /// "address:port", with an IPv6 address in brackets: "[fe80::1]:9100".
        /// </summary>
        public static string ToString(string address, int port)
        {
            if (address.Contains(":"))
                return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}]:{1}", address, port);
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}", address, port);
        }

        internal static string FillFields(string s, char separator, int count, string empty)
        {
            string[] fields = s.Split(separator);
            if (count != fields.Length)
                throw new ArgumentException();
            for (int i = 0; i < count; i++)
            {
                if (0 == fields[i].Length)
                    fields[i] = empty;
            }
            return string.Join(separator.ToString(), fields);
        }
    }

    public static class MACAddressConverter
    {
        /// <summary>
        /// Six colon-separated fields; empty ones become "00".
        /// </summary>
        public static string Normalization(string s)
        {
            return IPAddressConverter.FillFields(s, ':', 6, "00");
        }

        /// <summary>
        /// "00:11:AA:BB:CC:DD" gives "0011AABBCCDD"; the result must be twelve hex digits.
        /// </summary>
        public static string RemoveColon(string s)
        {
            string result = s.Replace(":", "");
            if (12 != result.Length || !CharCheck.IsHex(result))
                throw new ArgumentException();
            return result;
        }

        /// <summary>
        /// "0011AABBCCDD" gives "00:11:AA:BB:CC:DD"; the input must be twelve hex digits.
        /// </summary>
        public static string AddColon(string s)
        {
            if (12 != s.Length || !CharCheck.IsHex(s))
                throw new ArgumentException();
            string result = s;
            for (int i = 1; i < 6; i++)
                result = result.Insert(3 * i - 1, ":");
            return result;
        }
    }
}

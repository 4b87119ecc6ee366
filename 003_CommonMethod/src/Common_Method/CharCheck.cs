/*
 * Single-character class tests, each paired with a string form that passes the string through one
 * shared helper. The character tests build on each other: the hex and letter tests reuse the ASCII
 * digit test, and the dash, underscore and space variants widen the letter-or-digit test.
 */
namespace Common_Method
{
    /// <summary>
    /// Character-class checks. A string passes when every one of its characters passes, so an
    /// empty string passes every check.
    /// </summary>
    public static class CharCheck
    {
        public static bool IsDigit(char c) { return c >= '0' && c <= '9'; }
        /// <summary>
        /// Both letter cases count, so "aB" and "AB" both pass.
        /// </summary>
        public static bool IsHex(char c) { return IsDigit(c) || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'); }
        /// <summary>
        /// The upper bound is inclusive, so 0x7F (DEL) passes, one past printable ASCII.
        /// </summary>
        public static bool Is0x20To0x7F(char c) { return c >= 0x20 && c <= 0x7F; }
        public static bool Is0x20To0x7FExcept0x22(char c) { return Is0x20To0x7F(c) && c != 0x22; }
        /// <summary>
        /// Going up to 0xFF lets Latin-1 characters such as 'é' (0xE9) through. The double quote,
        /// 0x22, is still refused.
        /// </summary>
        public static bool Is0x20To0xFFExcept0x22(char c) { return c >= 0x20 && c <= 0xFF && c != 0x22; }
        /// <summary>
        /// ASCII letters and digits only, since the text goes into printer commands.
        /// </summary>
        public static bool IsLetterOrDigit(char c) { return IsDigit(c) || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'); }
        public static bool IsLetterOrDigitOrSpace(char c) { return IsLetterOrDigit(c) || c == ' '; }
        public static bool IsLetterOrDigitOrDashUnderscore(char c) { return IsLetterOrDigit(c) || c == '-' || c == '_'; }
        public static bool IsLetterOrDigitOrSpaceDashUnderscore(char c) { return IsLetterOrDigitOrDashUnderscore(c) || c == ' '; }

        public static bool IsDigit(string s) { return All(s, IsDigit); }
        public static bool IsHex(string s) { return All(s, IsHex); }
        public static bool Is0x20To0x7F(string s) { return All(s, Is0x20To0x7F); }
        public static bool Is0x20To0x7FExcept0x22(string s) { return All(s, Is0x20To0x7FExcept0x22); }
        public static bool Is0x20To0xFFExcept0x22(string s) { return All(s, Is0x20To0xFFExcept0x22); }
        public static bool IsLetterOrDigit(string s) { return All(s, IsLetterOrDigit); }
        public static bool IsLetterOrDigitOrSpace(string s) { return All(s, IsLetterOrDigitOrSpace); }
        public static bool IsLetterOrDigitOrDashUnderscore(string s) { return All(s, IsLetterOrDigitOrDashUnderscore); }
        public static bool IsLetterOrDigitOrSpaceDashUnderscore(string s) { return All(s, IsLetterOrDigitOrSpaceDashUnderscore); }

        /// <summary>
        /// Stops at the first failing character. A null string throws NullReferenceException from
        /// the foreach rather than returning false.
        /// </summary>
        private static bool All(string s, System.Func<char, bool> check)
        {
            foreach (char c in s)
            {
                if (!check(c))
                    return false;
            }
            return true;
        }
    }
}

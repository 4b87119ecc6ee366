namespace Common_Method
{
    /// <summary>
    /// Byte sizes in steps of 1024, and lengths with 1 inch = 25.4 mm (written as 254/10 so that
    /// every factor stays an exact decimal). Results are not rounded.
    /// </summary>
    public static class UnitConverter
    {
        public static decimal ByteToKByte(decimal value) { return value / 1024; }
        public static decimal ByteToMByte(decimal value) { return value / (1024 * 1024); }
        public static int KByteToByte(int value) { return value * 1024; }
        public static int MByteToByte(int value) { return value * 1024 * 1024; }
        public static long GByteToByte(int value) { return (long)value * 1024 * 1024 * 1024; }

        public static decimal DotsToMM(decimal value, int dpi) { return value * 254 / 10 / dpi; }
        public static decimal DotsToInch(decimal value, int dpi) { return value / dpi; }
        public static decimal MMToMM0_1(decimal value) { return value * 10; }
        public static decimal MMToInch(decimal value) { return value * 10 / 254; }
        public static decimal MMToDots(decimal value, int dpi) { return value * dpi * 10 / 254; }
        public static decimal MM0_1ToMM(decimal value) { return value / 10; }
        public static decimal InchToMM(decimal value) { return value * 254 / 10; }
        public static decimal InchToDots(decimal value, int dpi) { return value * dpi; }
    }
}

namespace Printer_Utility {
    /// <summary>
    /// Converts lengths between units using 1 inch = 25.4 mm, written as 254/10 so that every
    /// factor stays an exact decimal. Results are not rounded, so dot counts can be fractional.
    /// </summary>
    public class UnitConverter {
        public static decimal DotsToMM(decimal value, int dpi) {
            // Example: 203 dots at 203 dpi gives 203 * 254 / 10 / 203 = 25.4 mm. A dpi of zero
            // throws DivideByZeroException.
            return ((((decimal)(value * 254)) / 10) / dpi);
        }

        public static decimal DotsToMM0_1(decimal value, int dpi) {
            return ((decimal)(value * 254) / dpi);
        }

        public static decimal DotsToInch(decimal value, int dpi) {
            return (value / dpi);
        }

        public static decimal DotsToInch0_01(decimal value, int dpi) {
            return ((((decimal)(value * 100))) / dpi);
        }

        public static decimal MMToMM0_1(decimal value) {
            return ((((decimal)(value * 10))));
        }
        public static decimal MMToMM0_01(decimal value) {
            return ((decimal)(value * 100));
        }
        public static decimal MMToInch(decimal value) {
            return ((((decimal)(value * 10))) / 254);
        }
        public static decimal MMToInch0_01(decimal value) {
            return ((((decimal)(value * 1000))) / 254);
        }
        public static decimal MMToDots(decimal value, int dpi) {
            // Multiplying before dividing keeps precision. Example: 25.4 mm at 300 dpi gives 25.4
            // * 300 * 10 / 254 = 300 dots.
            return ((((decimal)(value * dpi * 10))) / 254);
        }
        public static decimal MM0_1ToMM(decimal value) {
            return ((decimal)(value / 10));
        }
        public static decimal MM0_1ToMM0_01(decimal value) {
            return ((decimal)(value * 10));
        }
        public static decimal MM0_1ToInch(decimal value) {
            return ((decimal)(value / 254));
        }
        public static decimal MM0_1ToInch0_01(decimal value) {
            return ((((decimal)(value) * 100)) / 254);
        }
        public static decimal MM0_1ToDots(decimal value, int dpi) {
            return ((((decimal)(value) * dpi)) / 254);
        }
        public static decimal MM0_01ToMM(decimal value) {
            return ((((decimal)(value))) / 100);
        }
        public static decimal MM0_01ToMM0_1(decimal value) {
            return ((((decimal)(value))) / 10);
        }
        public static decimal MM0_01ToInch(decimal value) {
            return ((((decimal)(value))) / 2540);
        }
        public static decimal MM0_01ToInch0_01(decimal value) {
            // Example: 2540 hundredths of a millimetre is one inch, and 25400 / 254 = 100.
            return ((((decimal)(value * 10))) / 254);
        }
        public static decimal MM0_01ToDots(decimal value, int dpi) {
            // Very large values or dpi can overflow decimal and throw OverflowException.
            return ((((decimal)(value * dpi))) / 2540);
        }
        public static decimal InchToInch0_01(decimal value) {
            return ((decimal)(value * 100));
        }
        public static decimal InchToMM(decimal value) {
            return ((((decimal)(value * 254))) / 10);
        }
        public static decimal InchToMM0_1(decimal value) {
            return ((decimal)(value * 254));
        }
        public static decimal InchToMM0_01(decimal value) {
            return ((((decimal)(value))) * 2540);
        }
        public static decimal InchToDots(decimal value, int dpi) {
            return ((decimal)(value * dpi));
        }
        public static decimal Inch0_01ToInch(decimal value) {
            return ((((decimal)(value))) / 100);
        }
        // Byte sizes count in powers of 1024: KByteToByte(8) is 8192, ByteToKByte(512) is 0.5.
        public static int KByteToByte(int value) {
            return value * 1024;
        }
        public static int MByteToByte(int value) {
            return value * 1024 * 1024;
        }
        public static int GByteToByte(int value) {
            return value * 1024 * 1024 * 1024;
        }
        public static decimal ByteToKByte(decimal value) {
            return value / 1024;
        }
        public static decimal ByteToMByte(decimal value) {
            return value / (1024 * 1024);
        }
    }
}

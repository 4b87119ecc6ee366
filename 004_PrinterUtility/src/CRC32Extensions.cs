using System.Reflection;

namespace Printer_Utility
{
    /// <summary>
    /// The seeded reset that the authentication tab uses and that DotNetZip's CRC32 lacks.
    /// </summary>
    public static class CRC32Extensions
    {
        private static readonly FieldInfo register = typeof(Ionic.Crc.CRC32).GetField("_register", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Like Reset(), but the CRC register starts at seed instead of the default 0xFFFFFFFF.
        /// The result is still the inverted register, as Crc32Result gives it.
        /// </summary>
        public static void Reset(this Ionic.Crc.CRC32 crc32, uint seed)
        {
            crc32.Reset();
            register.SetValue(crc32, seed);
        }
    }
}

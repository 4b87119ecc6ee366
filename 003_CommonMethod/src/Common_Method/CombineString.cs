namespace Common_Method
{
    /// <summary>
    /// Status lines for ProgressForm. The message usually ends with ", " (for example
    /// "Erase Flash, "), so "Erase Flash, Start", "Erase Flash, Finished" and
    /// "Erase Flash, Fail, Addr:0x00020000" read as one line each.
    /// </summary>
    public static class CombineString
    {
        public static string StartMessageForProgressBar(string message) { return message + "Start"; }
        public static string FinishedMessageForProgressBar(string message) { return message + "Finished"; }
        public static string ExceptionForProgressBar(string message, string detail) { return message + "Fail, " + detail; }
        /// <summary>
        /// A value the printer sent that does not fit its field: "MAC Address, Error Data: xyz".
        /// </summary>
        public static string ErrorDataForProgressBar(string label, string data) { return label + ", Error Data: " + data; }
    }

    public static class BitProcess
    {
        /// <summary>
        /// Keeps the first bitCount bits (most significant first) of the row at offset and clears
        /// the rest of the byte that holds the last kept bit, so a widened font row gets zero
        /// bits. With bitCount 12 the second byte keeps its top four bits.
        /// </summary>
        public static void ReserveBit(byte[] data, int offset, int bitCount)
        {
            int rest = bitCount % 8;
            if (rest != 0)
                data[offset + bitCount / 8] &= (byte)(0xFF << (8 - rest));
        }
    }
}

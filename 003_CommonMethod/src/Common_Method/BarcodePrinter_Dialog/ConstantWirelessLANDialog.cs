namespace Common_Method.BarcodePrinter_Dialog
{
    /// <summary>
    /// Choices of the wireless LAN settings; each value is the index of that choice in its list.
    /// </summary>
    public static class ConstantWirelessLANDialog
    {
        /// <summary>
        /// The EAP methods, in the order of the printer's EAP codes (LEAP 0 ... EAP-FAST 4).
        /// </summary>
        public enum WLANEAPType
        {
            LEAP = 0,
            EAP_TLS = 1,
            EAP_TTLS = 2,
            PEAP = 3,
            EAP_FAST = 4,
        }
    }
}

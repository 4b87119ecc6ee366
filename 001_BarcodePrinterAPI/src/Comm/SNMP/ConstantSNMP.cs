namespace BarcodePrinter_API.Comm.SNMP
{
    /// <summary>
    /// Settings a printer's SNMP agent offers; each value is the index of that choice in the
    /// SNMP page's list.
    /// </summary>
    public static class ConstantSNMP
    {
        /// <summary>
        /// Character code (code page) of the printer's text; CP850 is the first choice.
        /// </summary>
        public enum SNMP_CharCodeType
        {
            CP850 = 0
        }
    }
}

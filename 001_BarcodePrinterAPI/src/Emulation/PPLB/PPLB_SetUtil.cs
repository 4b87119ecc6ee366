/*
 * Binds a settings helper to one PPLB emulation, which it keeps in parent; the constructor rejects
 * a null emulation, so parent is never null once construction succeeds.
 */
using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// PPLB printer settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLB_SetUtil
    {
        private PPLB parent;

        public PPLB_SetUtil(PPLB emulation)
        {
            if (LogFile.Enabled)
            {
                LogFile.Append("PPLB.PPLB_SetUtil.PPLB_SetUtil()\r\n\temulation : " + ((null == emulation) ? "(NULL)" : emulation.ToString()));
            }
            // Logging runs before this check, so a null argument is still recorded as "(NULL)"
            // before the exception is thrown.
            if (null == emulation)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            this.parent = emulation;
        }
    }
}

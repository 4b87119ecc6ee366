using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// Sends what the PPLB utilities have queued to the parent printer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLB_IOUtil
    {
        private PPLB parent;

        public PPLB_IOUtil(PPLB emulation)
        {
            if (LogFile.Enabled)
            {
                LogFile.Append("PPLB.PPLB_IOUtil.PPLB_IOUtil()\r\n\temulation : " + ((null == emulation) ? "(NULL)" : emulation.ToString()));
            }
            if (null == emulation)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }
            this.parent = emulation;
        }

        /// <summary>
        /// Ends the label with the print command P1 (one copy) and writes the queued commands to
        /// the connection of Parent, which must be set.
        /// </summary>
        public void PrintOut()
        {
            if (LogFile.Enabled)
            {
                LogFile.Append("PPLB.PPLB_IOUtil.PrintOut()\r\n");
            }
            if (null == parent.Parent)
            {
                throw new BarcodePrinterConnectionException();
            }
            Out.__CopyToBuffer("P1\r\n", parent.queueBuf);
            parent.Parent.Send(parent.queueBuf);
        }
    }
}

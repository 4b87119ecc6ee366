/*
 * Builds PPLZ labels as a queue of byte arrays and passes them to a BarcodePrinter. The
 * constructor creates the queue and writes the start marker into it, then creates four helper
 * objects, each given this instance. PrintOut needs Parent to be assigned first. It frames the
 * queued commands with the end marker, sends them, and starts the next label.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLZ
{
    /// <summary>
    /// Emulation of PPLZ. The command queue always holds an open label: "^XA" starts it, and
    /// PrintOut ends it with "^XZ", sends it and opens the next one.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLZ : IEmulation
    {
        private const string LabelStart = "^XA\r\n";
        private const string LabelEnd = "^XZ\r\n";

        /// <summary>
        /// Stays null until the Parent setter runs, which is why PrintOut checks it.
        /// </summary>
        BarcodePrinter parent = null;
        PPLZ_BarcodeUtil barcodeUtil = null;
        PPLZ_FormatUtil formatUtil = null;
        PPLZ_SetUtil setUtil = null;
        PPLZ_TextUtil textUtil = null;

        /// <summary>
        /// Largest position or size, in dots, of one label.
        /// </summary>
        public static int MAX_LABEL_WH
        {
            get { return 32000; }
        }

        /// <summary>
        /// Holds the pending label bytes in queue order. It is internal so other code in the
        /// assembly can reach it, and the whole queue is passed to Parent.Send on each PrintOut.
        /// </summary>
        internal Queue<byte[]> queueBuf = null;

        public BarcodePrinter Parent
        {
            get { return parent; }
            set
            {
                // Null is rejected here, so once parent is set it can't go back to null through
                // this property.
                if (value == null)
                {
                    throw new BarcodePrinterIllegalArgumentException();
                }
                parent = value;
            }
        }

        public PPLZ_BarcodeUtil BarcodeUtil
        {
            get { return this.barcodeUtil; }
        }

        public PPLZ_FormatUtil FormatUtil
        {
            get { return this.formatUtil; }
        }

        public PPLZ_SetUtil SetUtil
        {
            get { return this.setUtil; }
        }

        public PPLZ_TextUtil TextUtil
        {
            get { return this.textUtil; }
        }

        public PPLZ()
        {
            if (LogFile.Enabled)
            {
                LogFile.Append("PPLZ.PPLZ()\r\n");
            }
            try
            {
                this.queueBuf = new Queue<byte[]>();
                // Copied before the helpers are built, so the start marker is the first entry in
                // the queue.
                Out.__CopyToBuffer(LabelStart, this.queueBuf);
                this.barcodeUtil = new PPLZ_BarcodeUtil(this);
                this.formatUtil = new PPLZ_FormatUtil(this);
                this.setUtil = new PPLZ_SetUtil(this);
                this.textUtil = new PPLZ_TextUtil(this);
            }
            catch (BarcodePrinterIllegalArgumentException)
            {
                throw;
            }
            catch
            {
                throw new BarcodePrinterGeneralException();
            }
        }

        /// <summary>
        /// Prints the label queued so far on Parent, which must be set.
        /// </summary>
        public void PrintOut()
        {
            if (LogFile.Enabled)
            {
                LogFile.Append("PPLZ.PrintOut()\r\n");
            }
            // Calling PrintOut before Parent is assigned throws BarcodePrinterConnectionException
            // and leaves the queue untouched.
            if (null == parent)
            {
                throw new BarcodePrinterConnectionException();
            }
            // The end marker goes in before Send, so the queue that gets sent is start marker,
            // commands, end marker.
            Out.__CopyToBuffer(LabelEnd, this.queueBuf);
            parent.Send(this.queueBuf);
            // This step runs only after Send returns; if Send throws, it does not run.
            Out.__CopyToBuffer(LabelStart, this.queueBuf);
        }

        /// <summary>
        /// Returns "PPLZ".
        /// </summary>
        public override string ToString()
        {
            return "PPLZ";
        }
    }
}

using System;
using System.Runtime.InteropServices;

using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLZ
{
    /// <summary>
    /// Class : PPLZ_FormatUtil
    /// Handles the most useful Format operations
    ///     and give direct access to the others way to do it.
    /// <seealso cref="PPLZ.PPLZ_FormatUtil()"/>
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLZ_FormatUtil
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards, so every method can write to its
        /// queue without checking.
        /// </summary>
        PPLZ parent;
        
        /// <summary>
        /// Constructor for PPLZ_FormatUtil object, make printer formatting operations easier.
        /// This class contain all necessary functions for formatting operations.
        /// 
        /// </summary>
        /// <param name="emulation">PPLZ emulation which will format the label.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">
        /// For invalid parameter passed.
        /// </exception>
        public PPLZ_FormatUtil( PPLZ emulation )
        {
            if ( LogFile.Enabled )
            {
                string s = "PPLZ.PPLZ_FormatUtil.PPLZ_FormatUtil()\r\n";
                s += "\temulation : ";
                if ( null == emulation )
                {
                    s += "(NULL)";
                }
                else
                {
                    s += emulation.ToString();
                }
                LogFile.Append( s );
            }

            // The null check comes after logging so a failed construction is still traced.
            if (emulation == null)
                throw new BarcodePrinterIllegalArgumentException();

            this.parent = emulation;
        }

        /// <summary>
        /// Begin the transition of the format to the printer memory.
        /// The storethe format method will be active for subsequent formatting functions.
        /// Once you have passed all of your formatting functions for ending the store format transition,
        /// you have to call <see cref="StoreFormatEnd()"/>. 
        /// </summary>
        /// <param name="storageType">Storage where you want to store the format.</param>
        /// <param name="name">Name of the stored format.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">For invalid parameter passed./></exception>
        public void StoreFormatStart(PPLZStorage storageType, string name )
        {
            if ( LogFile.Enabled )
            {
                string s = "PPLZ.PPLZ_FormatUtil.StoreFormatStart()\r\n";
                s +=
                    "\tstorageType: " + storageType + "\r\n" +
                    "\tname: " + ( String.IsNullOrEmpty( name ) ? "(NULL)" : name ) + "\r\n"
                    ;
                LogFile.Append( s );
            }
            // Checks run after logging, so a rejected call still shows up in the trace with its
            // raw arguments.
            if (!InternalFun.__IsObjectName(name) || !Enum.IsDefined(typeof(PPLZStorage), storageType))
                throw new BarcodePrinterIllegalArgumentException();
            // The storage enum value is written as a single character, so each defined PPLZStorage
            // member must map to one printable drive letter; e.g. a value of 'R' gives
            // "^DFR:NAME.ZPL".
            string command = "^DF" + Convert.ToChar(storageType) + ":" + name + ".ZPL\r\n";

            // The command is only added to the parent's queue; nothing goes to the printer until
            // that queue is sent.
            Out.__CopyToBuffer(command, parent.queueBuf);
        }

        /// <summary>
        /// End of the transition of store format
        /// </summary>
        public void StoreFormatEnd()
        {
            if ( LogFile.Enabled )
            {
                string s = "PPLZ.PPLZ_FormatUtil.StoreFormatEnd()\r\n";
                LogFile.Append( s );
            }
            // "^XZ" closes the label that holds the stored format, and "^XA" at once opens a new
            // label so later commands keep going into an open label; removing either breaks the
            // label framing.
            String command = "^XZ\r\n^XA\r\n";

            Out.__CopyToBuffer(command, parent.queueBuf);
        }
        
        /// <summary>
        /// Delete a format stored in the printer.
        /// </summary>
        /// <param name="storageType">Storage of the format.</param>
        /// <param name="name">Name of the stored format.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">For invalid parameter passed.</exception>
        public void DeleteStoreFormat(PPLZStorage storageType, string name )
        {
            if ( LogFile.Enabled )
            {
                string s = "PPLZ.PPLZ_FormatUtil.DeleteStoreFormat()\r\n";
                s +=
                    "\tstorageType: " + storageType + "\r\n" +
                    "\tname: " + ( String.IsNullOrEmpty( name ) ? "(NULL)" : name ) + "\r\n"
                    ;
                LogFile.Append( s );
            }
            // The extra argument lets this name check accept names that StoreFormatStart and
            // PrintStoreFormat would reject, so deletion follows a different name rule from
            // storing and printing.
            if (!InternalFun.__IsObjectName(name, true) || !Enum.IsDefined(typeof(PPLZStorage), storageType))
                throw new BarcodePrinterIllegalArgumentException();
            // The same drive letter, name and ".ZPL" suffix as in StoreFormatStart must be used,
            // or the printer will not find the stored format.
            string command = "^ID" + Convert.ToChar(storageType) + ":" + name + ".ZPL\r\n";
            Out.__CopyToBuffer(command, parent.queueBuf);
        }

        /// <summary>
        /// Print a stored format in the printer.
        /// </summary>
        /// <param name="storageType">Storage of the format.</param>
        /// <param name="name">Name of the stored format.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">For invalid parameter passed./></exception>
        public void PrintStoreFormat(PPLZStorage storageType, string name )
        {
            if ( LogFile.Enabled )
            {
                string s = "PPLZ.PPLZ_FormatUtil.PrintStoreFormat()\r\n";
                s +=
                    "\tstorageType: " + storageType + "\r\n" +
                    "\tname: " + ( String.IsNullOrEmpty( name ) ? "(NULL)" : name ) + "\r\n"
                    ;
                LogFile.Append( s );
            }

            if (!InternalFun.__IsObjectName(name) || !Enum.IsDefined(typeof(PPLZStorage), storageType) )
                throw new BarcodePrinterIllegalArgumentException();
            // This only recalls the stored layout; the printer needs that format stored earlier
            // under the same drive and name.
            string command = "^XF" + Convert.ToChar(storageType) + ":" + name + ".ZPL\r\n";

            Out.__CopyToBuffer(command, parent.queueBuf);
        }
    }
}

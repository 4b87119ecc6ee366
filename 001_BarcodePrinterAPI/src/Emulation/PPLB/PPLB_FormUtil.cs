/*
 * Builds PPLB printer commands for stored forms and for the variables and counters used in them,
 * as text lines ending in CR LF. Each command is appended to the owning PPLB emulation's queueBuf
 * through Util.Out.__CopyToBuffer. Nothing is sent here, so commands land in that shared buffer in
 * the order the methods are called. Every method first traces its call to Util.LogFile when
 * logging is on. Methods that take names or limits throw BarcodePrinterIllegalArgumentException
 * before queuing anything if a check fails.
 */
using System;
using System.Runtime.InteropServices;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// AutoDual has COM generate a dual class interface for this type, so COM clients can call its
    /// public methods with early or late binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class PPLB_FormUtil
    {
       //================================================================================
        //========== Private variable ====================================================
        //================================================================================
        private PPLB parent;

        //================================================================================
        //========== Init ================================================================
        //================================================================================
        /// <summary>
        /// Contructor
        /// </summary>
        public PPLB_FormUtil(PPLB emulation)
        {
            // Logging runs before the null check, so a null emulation is still recorded as
            // "(NULL)" before the exception is thrown.
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.PPLB_FormUtil()\r\n";
                log += "\temulation : ";
                if (null == emulation)
                {
                    log += "(NULL)";
                }
                else
                {
                    log += emulation.ToString();
                }
                Util.LogFile.Append(log);
            }

            if (emulation == null)
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            // The reference is set only here, and every command method writes into this
            // emulation's queueBuf.
            this.parent = emulation;
        }

        //================================================================================
        //========== User API ============================================================
        //================================================================================


        /// <summary>
        ///  Store format start
        /// </summary>
        /// <param name="name">name</param>
        public void StoreFormStart(string name)
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.StoreFormStart()\r\n";
                log += "\tname: " + ( string.IsNullOrEmpty(name) ? "(NULL)" : name ) + "\r\n";
                Util.LogFile.Append(log);
            }

            if ( false == InternalFun.__IsObjectName(name) )
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            // The quotes are literal. For the name FORM1 this queues FS"FORM1" followed by CR LF.
            string w = "FS\"" + name + "\"\r\n";

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        ///  Store format end
        /// </summary>
        public void StoreFormEnd()
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.StoreFormEnd()\r\n";
                Util.LogFile.Append(log);
            }

            string w = "FE\r\n";

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        /// Deletes a stored format from the printer using the file name.
        /// </summary>
        /// <param name="name">
        /// name : Use asterisk (*) to specify all format files. 
        /// You can use wildcards (*) in the object-name to selectively delete format files residing in memory.
        /// </param>
        public void DeleteStoreForm(string name)
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.DeleteStoreForm()\r\n";
                log += "\tname: " + ( string.IsNullOrEmpty(name) ? "(NULL)" : name ) + "\r\n";
                Util.LogFile.Append(log);
            }

            // The second argument is true here, unlike in StoreFormStart and PrintStoreForm, so
            // the name check used here differs from theirs.
            if ( false == InternalFun.__IsObjectName(name, true) )
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            string w = "FK\"" + name + "\"\r\n";

            // The string comparison is by value. A name other than exactly "*" has its command
            // doubled. So "A*" queues FK"A*" CR LF twice in a row, while "*" alone queues it once.
            if ("*" != name)
            {
                w += w;
            }

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        /// Print a format stored with the Form Start command.
        /// Print a specific stored format defined by *.fmt which has been stored using Form Start.
        /// </summary>
        /// <param name="name">Drive-letter:file-name.extension</param>
        public void PrintStoreForm(string name)
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.PrintStoreForm()\r\n";
                log += "\tname: " + ( string.IsNullOrEmpty(name) ? "(NULL)" : name ) + "\r\n";
                Util.LogFile.Append(log);
            }

            if ( false == InternalFun.__IsObjectName(name) )
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            // Only the name's form is checked; whether a form by that name was stored is not
            // checked here.
            string w = "FR\"" + name + "\"\r\n";

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        /// Defines an alphanumeric variable.
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="maxNumber">Maximum number of display (1 ~ 99)</param>
        /// <param name="fieldJustify">Field Justify</param>
        /// <param name="prompt">Prompt</param>
        public void SetVariable(
            string name, int maxNumber, 
            PPLBFieldJustification fieldJustify, string prompt
        )
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.SetVariable()\r\n";
                log += "\tname: " + ( string.IsNullOrEmpty(name) ? "(NULL)" : name ) + "\r\n";
                log += "\tmaxNumber: " + maxNumber + "\r\n";
                log += "\tfieldJustify: " + fieldJustify + "\r\n";
                log += "\tprompt: " + ( string.IsNullOrEmpty(prompt) ? "(NULL)" : prompt ) + "\r\n";
                Util.LogFile.Append(log);
            }

            // Any one failed check rejects the call. The name must pass __IsVariableName and
            // maxNumber must be 1 to 99 inclusive. fieldJustify must be a named member of
            // PPLBFieldJustification, so an integer cast to the enum with no matching member is
            // refused. prompt is not checked.
            if (
                ( false == InternalFun.__IsVariableName(name) )
                || (maxNumber < 1 || maxNumber > 99)
                || false == Enum.IsDefined(typeof(PPLBFieldJustification), fieldJustify)
            )
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            // Convert.ToChar on the enum writes its underlying numeric value as one character, so
            // each PPLBFieldJustification member's value is the character code placed in the
            // command.
            string w = name + "," + 
                maxNumber + "," + 
                Convert.ToChar(fieldJustify) + ",";

            // A null prompt concatenates as empty text and yields "". For example, name V00,
            // maxNumber 20 and prompt Name give V00,20,<justify char>,"Name" then CR LF.
            w += "\"" + prompt + "\"\r\n";

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        /// Defines a counter variable.
        /// </summary>
        /// <param name="name">Variable name</param>
        /// <param name="maxNumber">1-29</param>
        /// <param name="fieldJustify">Field Justify</param>
        /// <param name="step">count step</param>
        /// <param name="prompt">prompt</param>
        public void SetCounter(
            string name, int maxNumber, 
            PPLBFieldJustification fieldJustify, int step, 
            string prompt
        )
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.SetCounter()\r\n";
                log += "\tname: " + ( string.IsNullOrEmpty(name) ? "(NULL)" : name ) + "\r\n";
                log += "\tmaxNumber: " + maxNumber + "\r\n";
                log += "\tfieldJustify: " + fieldJustify + "\r\n";
                log += "\tstep: " + step + "\r\n";
                log += "\tprompt: " + ( string.IsNullOrEmpty(prompt) ? "(NULL)" : prompt ) + "\r\n";
                Util.LogFile.Append(log);
            }

            // These are the same checks as SetVariable, except that the name must pass
            // __IsCounterName and maxNumber is limited to 1 to 29. step has no range check.
            if (
                ( false == InternalFun.__IsCounterName(name) )
                || maxNumber < 1 || maxNumber > 29
                || false == Enum.IsDefined(typeof(PPLBFieldJustification), fieldJustify)
            )
            {
                throw(new BarcodePrinterIllegalArgumentException());
            }

            string w = name + "," + 
                maxNumber + "," + 
                Convert.ToChar(fieldJustify) + ",";

            // The sign is written out explicitly. Zero and positive steps get "+", while a
            // negative step already carries "-" from its own text. So step 1 gives +1, step 0
            // gives +0 and step -5 gives -5.
            if (0 <= step)
                w += "+";

            w += step + ",\"" + prompt + "\"\r\n";

            Util.Out.__CopyToBuffer(w, parent.queueBuf);
        }

        /// <summary>
        /// Enters in download mode to send a variable data and terminates it.
        /// </summary>
        /// <param name="data">Variable data</param>
        public void SetDownloadVariable(byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string log = "PPLB.PPLB_FormUtil.SetDownloadVariable()\r\n";
                log += "\tdata: ";
                if (null == data)
                {
                    log += "(NULL)";
                    Util.LogFile.Append(log);
                }
                else
                {
                    Util.LogFile.Append(log);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                Util.LogFile.Append(log);
            }

            // Queues three pieces in order: a "?" line, the bytes of data copied as given with no
            // text encoding, then CR LF to close the data. data is not checked, so it must be
            // non-null. A null array fails at data.Length after the "?" line is already in the
            // buffer.
            Util.Out.__CopyToBuffer("?\r\n", parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            Util.Out.__CopyToBuffer("\r\n", parent.queueBuf);
        }
    }
}

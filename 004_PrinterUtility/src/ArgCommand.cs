using System;
using System.Globalization;

namespace Printer_Utility
{
    /// <summary>
    /// Builds the command text the pages send to the printer. This is the one place that fixes the
    /// wire form of the parameter commands; a printer (or a stand-in for one) follows it.
    ///
    /// Every command has the frame of Constant.cs: ESC ESC &lt;word&gt; [SP args] CR LF.
    /// A block of commands is opened by Constant.strSpecial (ESC "Arg") and closed by
    /// Constant.strExit (ESC ESC "exit" CR LF).
    ///
    /// Read parameters (Setnvrr):
    ///   ESC ESC "setnvrr" SP &lt;count&gt; SP &lt;id&gt;;&lt;id&gt;;... CR LF
    ///   e.g. "\x1B\x1Bsetnvrr 2 20;21;\r\n". The ids are decimal. The printer answers with the
    ///   number of items as a decimal line, "&lt;N&gt;" CR LF, then N items, one per id it knows:
    ///   "&lt;id&gt;,&lt;len&gt;," followed by len data bytes and one closing ';' (FormMain.GetSetnvrrResponse).
    ///   Numbers travel as ASCII decimal text (an IPv4 address as the decimal of its byte-reversed
    ///   uint), strings as ASCII.
    /// Write parameters (Setnvrs):
    ///   ESC ESC "setnvrs" SP &lt;count&gt; SP &lt;id&gt;,&lt;len&gt;,&lt;value&gt;;... CR LF
    ///   e.g. "\x1B\x1Bsetnvrs 2 20,1,0;21,2,12;\r\n". len is the character count of value, so a
    ///   value may hold any character. Nothing is answered.
    /// count is the number of entries the page counted; the list itself is what is asked for.
    /// Info: ESC ESC "info" CR LF, answered by "&lt;model&gt;,&lt;emulation letter&gt;,&lt;dpi&gt;" CR LF.
    /// LastState: ESC ESC "laststate 3" CR LF, answered by one line.
    /// TildeHQES: "~HQES" CR LF, answered by 144 bytes.
    /// </summary>
    public static class ArgCommand
    {
        /// <summary>
        /// ESC ESC, the start of every framed command.
        /// </summary>
        private const string CommandStart = "\u001B\u001B";
        /// <summary>
        /// CR LF, the end of every framed command.
        /// </summary>
        private const string CommandEnd = "\r\n";

        /// <summary>
        /// The model, emulation and DPI query.
        /// </summary>
        public static string Info()
        {
            return Constant.strInfo;
        }

        /// <summary>
        /// The last state query of the interface test.
        /// </summary>
        public static string LastState()
        {
            return Constant.strLastState;
        }

        /// <summary>
        /// The host query of the error status of the interface test.
        /// </summary>
        public static string TildeHQES()
        {
            return "~HQES" + CommandEnd;
        }

        /// <summary>
        /// Reads one parameter.
        /// </summary>
        public static string Setnvrr(int command)
        {
            return Setnvrr(false, 1, command.ToString(CultureInfo.InvariantCulture) + ";");
        }

        /// <summary>
        /// Reads the parameters listed as "id;id;...". withSpecial puts Constant.strSpecial in front.
        /// </summary>
        public static string Setnvrr(bool withSpecial, int count, string commands)
        {
            return Frame(withSpecial, "setnvrr", count, commands);
        }

        /// <summary>
        /// Writes the parameters listed as "id,len,value;...". withSpecial puts Constant.strSpecial
        /// in front.
        /// </summary>
        public static string Setnvrs(bool withSpecial, int count, string items)
        {
            return Frame(withSpecial, "setnvrs", count, items);
        }

        /// <summary>
        /// Wraps commands into a block that can be sent on its own: Constant.strSpecial, the
        /// commands, and Constant.strExit when withExit is set.
        /// </summary>
        public static string SendCommand(string command, bool withExit)
        {
            return Constant.strSpecial + command + (withExit ? Constant.strExit : String.Empty);
        }

        private static string Frame(bool withSpecial, string word, int count, string list)
        {
            return (withSpecial ? Constant.strSpecial : String.Empty) +
                CommandStart + word + " " + count.ToString(CultureInfo.InvariantCulture) + " " + list + CommandEnd;
        }
    }
}

namespace Printer_Utility
{
    /// <summary>
    /// One item of a setnvrr reply, "&lt;id&gt;,&lt;len&gt;," followed by len data bytes, as
    /// FormMain.GetSetnvrrResponse reads it. Each page's SetData_* callback takes one.
    /// </summary>
    public class ReceiveFormat
    {
        /// <summary>
        /// The parameter id.
        /// </summary>
        public int Command;
        /// <summary>
        /// The number of data bytes.
        /// </summary>
        public int Length;
        /// <summary>
        /// The value as it arrived: ASCII decimal text for numbers, ASCII for strings.
        /// </summary>
        public byte[] Data;
    }
}

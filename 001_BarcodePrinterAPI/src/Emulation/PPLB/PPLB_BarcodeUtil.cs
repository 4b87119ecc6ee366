/*
 * Turns barcode requests into PPLB command lines and appends them to the queue buffer of the
 * emulation object passed to the constructor. Each public method first logs its arguments when
 * logging is enabled, so calls that are later rejected still show up in the log. It then checks
 * ranges and enum membership and throws BarcodePrinterIllegalArgumentException on any failure.
 * Only after that does it write three pieces in order: a text prefix, the caller's raw bytes
 * untouched, and a closing terminator. Both one-dimensional overloads pass through one private
 * helper that picks the type code, and the RSS and one-dimensional paths share the human-readable
 * flag mapping.
 */
using System;
using System.Linq;
using System.Text;

namespace BarcodePrinter_API.Emulation.PPLB
{
    /// <summary>
    /// AutoDual makes COM generate a dual class interface, so COM clients can call these public
    /// methods both through IDispatch and through the vtable.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class PPLB_BarcodeUtil
    {
        /// <summary>
        /// This is the emulation that owns the output queue; every Print method writes into its
        /// queueBuf, so commands come out in the order the methods are called.
        /// </summary>
        private PPLB parent;

        /// <summary>
        /// The argument is logged before the null check, so a rejected construction still leaves a
        /// log entry showing "(NULL)".
        /// </summary>
        public PPLB_BarcodeUtil(PPLB emulation)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PPLB_BarcodeUtil()\r\n";
                info += "\temulation : ";
                if (null == emulation)
                {
                    info += "(NULL)";
                }
                else
                {
                    info += emulation.ToString();
                }
                Util.LogFile.Append(info);
            }

            // A null owner is refused here because every later write dereferences parent.queueBuf.
            if (emulation == null)
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            parent = emulation;
        }

        /// <summary>
        /// Maps the flag to the single character used in the human-readable field of the
        /// one-dimensional and RSS commands: true gives 'B' and false gives 'N'.
        /// </summary>
        internal static char __ConvertHumanCommand(bool humanReadable)
        {
            if (humanReadable)
            {
                return 'B';
            }
            else
            {
                return 'N';
            }
        }

        /// <summary>
        /// Maps each RSS variant to the type field text of the RSS command; for example
        /// RSS_Expanded becomes "REX". A value that matches no case yields an empty string, which
        /// would leave that field blank.
        /// </summary>
        internal static string __ConvertRSSTypeCommand(PPLBRSSType type)
        {
            switch (type)
            {
                case PPLBRSSType.RSS_14:
                    return "R14";

                case PPLBRSSType.RSS_Limited:
                    return "RL";

                case PPLBRSSType.RSS_Stacked:
                    return "RS";

                case PPLBRSSType.RSS_Stacked_Omnidirectional:
                    return "RSO";

                case PPLBRSSType.RSS_Truncated:
                    return "RT";

                case PPLBRSSType.RSS_Expanded:
                    return "REX";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Shared writer for both PrintOneDBarcode overloads. The callers have already checked
        /// coordinates, the narrow width, the enum values and the data, so this method only chooses
        /// the type code and enforces the ratio rule for some types. data arrives ready to emit: it
        /// is quoted literal text from one overload or a bare name from the other.
        /// </summary>
        private void __PrintOneDBarcode(int x,
                                        int y,
                                        PPLBOrient orient,
                                        PPLBBarCodeType type,
                                        int narrow,
                                        int wide,
                                        int height,
                                        bool humanReadable,
                                        byte[] data)
        {
            string typeCommand = "";

            // The ratio is computed in float, so 5/2 gives 2.5 rather than the integer 2. Both
            // callers require narrow to be at least 1 before reaching this line.
            float R = (float)wide / (float)narrow;

            switch (type)
            {
                case PPLBBarCodeType.Code_128_UCC:
                    typeCommand = "0";
                    break;

                case PPLBBarCodeType.Code_128_Auto_Mode:
                    typeCommand = "1";
                    break;

                case PPLBBarCodeType.Code_128_Mode_A:
                    typeCommand = "1A";
                    break;

                case PPLBBarCodeType.Code_128_Mode_B:
                    typeCommand = "1B";
                    break;

                case PPLBBarCodeType.Code_128_Mode_C:
                    typeCommand = "1C";
                    break;

                case PPLBBarCodeType.UCC_EAN_128:
                    typeCommand = "1E";
                    break;

                // Only some symbologies check the ratio: the Interleaved and Matrix 2 of 5
                // variants, plain Code 39 and Codabar. For example, narrow 2 and wide 5 pass R =
                // 2.5 to the check, and a false result throws before anything is written.
                case PPLBBarCodeType.Interleaved_2_of_5:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "2";
                    break;

                case PPLBBarCodeType.Interleaved_2_of_5_With_Mod_10_Check_Digit:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "2C";
                    break;

                case PPLBBarCodeType.Interleaved_2_of_5_With_Human_Readable_Check_Digit:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "2D";
                    break;

                // German Post Code, Code 39 with check digit, Code 93 and the EAN/UPC codes skip
                // the ratio check, and wide is emitted for them as given.
                case PPLBBarCodeType.German_Post_Code:
                    typeCommand = "2G";
                    break;


                case PPLBBarCodeType.Matrix_2_of_5:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "2M";
                    break;

                case PPLBBarCodeType.UPC_Interleaved_2_of_5:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "2U";
                    break;

                case PPLBBarCodeType.Code_39:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "3";
                    break;

                // Unlike plain Code_39, this variant is accepted without the ratio check.
                case PPLBBarCodeType.Code_39_With_Check_Digit:
                    typeCommand = "3C";
                    break;

                case PPLBBarCodeType.Code_93:
                    typeCommand = "9";
                    break;

                // For the EAN and UPC codes the last digit gives the add-on length: 0 for none, 2
                // or 5 for the add-on.
                case PPLBBarCodeType.EAN_13:
                    typeCommand = "E30";
                    break;

                case PPLBBarCodeType.EAN_13_2_Digit_Add_on:
                    typeCommand = "E32";
                    break;

                case PPLBBarCodeType.EAN_13_5_Digit_Add_on:
                    typeCommand = "E35";
                    break;

                case PPLBBarCodeType.EAN_8:
                    typeCommand = "E80";
                    break;

                case PPLBBarCodeType.EAN_8_2_Digit_Add_on:
                    typeCommand = "E82";
                    break;

                case PPLBBarCodeType.EAN_8_5_Digit_Add_on:
                    typeCommand = "E85";
                    break;

                case PPLBBarCodeType.Codabar:
                    if (!InternalFun.__wide2narrow_radio(R))
                    {
                        throw new BarcodePrinterIllegalArgumentException();
                    }
                    typeCommand = "K";
                    break;

                case PPLBBarCodeType.Postnet:
                    typeCommand = "P";
                    break;

                case PPLBBarCodeType.UPC_A:
                    typeCommand = "UA0";
                    break;

                case PPLBBarCodeType.UPC_A_2_Digit_Add_on:
                    typeCommand = "UA2";
                    break;

                case PPLBBarCodeType.UPC_A_5_Digit_Add_on:
                    typeCommand = "UA5";
                    break;

                case PPLBBarCodeType.UPC_E:
                    typeCommand = "UE0";
                    break;

                case PPLBBarCodeType.UPC_E_2_Digit_Add_on:
                    typeCommand = "UE2";
                    break;

                case PPLBBarCodeType.UPC_E_5_Digit_Add_on:
                    typeCommand = "UE5";
                    break;

                // This is reached only if a defined PPLBBarCodeType member has no case above,
                // because the public callers already reject undefined values.
                default:
                    throw new BarcodePrinterIllegalArgumentException();
            }

            // Convert.ToChar on the enum uses its underlying numeric value as the character code.
            // A worked example: x=10, y=20, Code_39, narrow 2, wide 5, height 100, readable true
            // gives the prefix "B10,20,<orient char>,3,2,5,100,B," and data follows directly after
            // the last comma.
            string s = "B" + x + "," + y + "," + Convert.ToChar(orient) + "," + typeCommand
                        + ',' + narrow + ',' + wide + ',' + height + ',' + __ConvertHumanCommand(humanReadable) + ',';
            // The prefix, the data bytes and the CRLF are written as three separate appends to the
            // same buffer, so no other write may come between them or the command line would be
            // split.
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Prints literal data. The bytes are wrapped in double quotes here and passed to the
        /// shared writer, while the string overload sends a name without quotes.
        /// </summary>
        public void PrintOneDBarcode(int x,
                                        int y,
                                        PPLBOrient orient,
                                        PPLBBarCodeType type,
                                        int narrow,
                                        int wide,
                                        int height,
                                        bool humanReadable,
                                        byte[] data)
        {
            // Data bytes are logged raw through the byte overload of Append, with no text
            // conversion. A null array is logged as "(NULL)" before validation rejects it.
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintOneDBarcode()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\torient: " + orient + "\r\n";
                info += "\ttype: " + type + "\r\n";
                info += "\tnarrow: " + narrow + "\r\n";
                info += "\twide: " + wide + "\r\n";
                info += "\theight: " + height + "\r\n";
                info += "\thumanReadable: " + humanReadable + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // Coordinates must lie in 0..PPLB.MAX_LABEL_WH and narrow in 1..10. Null or empty data
            // and undefined orientation or type values are rejected. wide and height get no range
            // check here.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || narrow < 1 || narrow > 10)
                || (null == data || 0 == data.Length)
                || (!Enum.IsDefined(typeof(PPLBOrient), orient))
                || (!Enum.IsDefined(typeof(PPLBBarCodeType), type)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // The copy is two bytes longer for the quotes. For example, data "123" becomes the
            // five bytes "\"123\"". Quote characters inside data are not escaped.
            byte[] s = new byte[data.Length + 2];
            s[0] = (byte)'"';
            Array.Copy(data, 0, s, 1, data.Length);
            s[data.Length + 1] = (byte)'"';
            __PrintOneDBarcode(x, y, orient, type, narrow, wide, height, humanReadable, s);
        }

        /// <summary>
        /// Prints a barcode whose content comes from a named variable or counter instead of literal
        /// bytes. The name is written unquoted into the data field.
        /// </summary>
        public void PrintOneDBarcode(int x,
                                        int y,
                                        PPLBOrient orient,
                                        PPLBBarCodeType type,
                                        int narrow,
                                        int wide,
                                        int height,
                                        bool humanReadable,
                                        string variableName)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintOneDBarcode()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\torient: " + orient + "\r\n";
                info += "\ttype: " + type + "\r\n";
                info += "\tnarrow: " + narrow + "\r\n";
                info += "\twide: " + wide + "\r\n";
                info += "\theight: " + height + "\r\n";
                info += "\thumanReadable: " + humanReadable + "\r\n";
                // Null and empty names are both logged as "(NULL)".
                info += "\tvariableName: " + (string.IsNullOrEmpty(variableName) ? "(NULL)" : variableName) + "\r\n";
                Util.LogFile.Append(info);
            }

            // The range and enum checks are the same as in the byte overload, but data is replaced
            // by a rule on the name: it must pass at least one of the variable-name or
            // counter-name checks.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || narrow < 1 || narrow > 10)
                || (!Enum.IsDefined(typeof(PPLBOrient), orient))
                || (!Enum.IsDefined(typeof(PPLBBarCodeType), type))
                || (!InternalFun.__IsVariableName(variableName) && !InternalFun.__IsCounterName(variableName)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Encoding.ASCII turns any non-ASCII character into '?'. That cannot happen for a name
            // that passed the checks above only if those checks exclude such characters.
            __PrintOneDBarcode(x, y, orient, type, narrow, wide, height, humanReadable, Encoding.ASCII.GetBytes(variableName));
        }

        /// <summary>
        /// Writes one MaxiCode command in the form b
        /// x,y,M,m&lt;mode&gt;,"&lt;service&gt;,&lt;country&gt;,&lt;zipcode&gt;,&lt;data&gt;" and
        /// then CRLF. The opening quote comes before service, so the service, country and zipcode
        /// fields sit inside the same quoted text as data.
        /// </summary>
        public void PrintMaxiCode(int x,
                                        int y,
                                        PPLBMaxiCodeMode mode,
                                        int service,
                                        int country,
                                        string zipcode,
                                        byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintMaxiCode()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\tmode: " + mode + "\r\n";
                info += "\tservice: " + service + "\r\n";
                info += "\tcountry: " + country + "\r\n";
                info += "\tzipcode: " + (string.IsNullOrEmpty(zipcode) ? "(NULL)" : zipcode) + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // service and country must each be in 0..1000, and data must be non-empty. The mode
            // must be a defined PPLBMaxiCodeMode, and it controls the zipcode rule below.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || service < 0 || service > 1000
                 || country < 0 || country > 1000)
                || (null == data || 0 == data.Length)
                || (!Enum.IsDefined(typeof(PPLBMaxiCodeMode), mode)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Mode_2 requires exactly nine digits, for example "123456789". Every other mode
            // requires exactly six letters or digits, for example "AB12CD". The content checks run
            // before the Length checks, so how a null zipcode is handled depends on those helper
            // methods.
            if (PPLBMaxiCodeMode.Mode_2 == mode)
            {
                if (!InternalFun.__IsDigit(zipcode) || 9 != zipcode.Length)
                    throw new BarcodePrinterIllegalArgumentException();
            }
            else
            {
                if (!InternalFun.__IsLetterOrDigit(zipcode) || 6 != zipcode.Length)
                    throw new BarcodePrinterIllegalArgumentException();
            }

            string s = "b" + x + ',' + y;
            s += (",M,m" + Convert.ToChar(mode));
            s += ",\"";
            // The "000" format pads to three digits, so service 5 and country 840 become
            // "005,840,". The value 1000 passes validation and prints as four digits.
            s += (service.ToString("000") + ',' + country.ToString("000") + ',' + zipcode + ',');
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            // The closing quote pairs with the one opened before service.
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Writes a QR code command: b
        /// x,y,Q,m&lt;model&gt;,s&lt;magni&gt;,e&lt;errCorrect&gt;,"&lt;data&gt;" and then CRLF.
        /// </summary>
        public void PrintQRCode(int x,
                                        int y,
                                        PPLBQRCodeModel model,
                                        int magni,
                                        PPLBQRCodeErrCorrect errCorrect,
                                        byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintQRCode()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\tmodel: " + model + "\r\n";
                info += "\tmagni: " + magni + "\r\n";
                info += "\terrCorrect: " + errCorrect + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // magni must be 1..99, and data must be non-empty. Both the model and error-correction
            // enums must be defined values, because each is written as a single character below.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || magni < 1 || magni > 99)
                || (null == data || 0 == data.Length)
                || (!Enum.IsDefined(typeof(PPLBQRCodeModel), model))
                || (!Enum.IsDefined(typeof(PPLBQRCodeErrCorrect), errCorrect)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string s = "b" + x + ',' + y;
            s += (",Q,m" + Convert.ToChar(model));
            // The model and error-correction characters come from each enum's underlying numeric
            // value, as with orientation. magni is written in decimal, for example ",s4".
            s += ",s" + magni + ",e" + Convert.ToChar(errCorrect);
            s += ",\"";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Writes a PDF417 command. Fixed fields come first, then optional row and column fields,
        /// then the quoted data. A rows or columns value of 0 leaves that field out of the command.
        /// </summary>
        public void PrintPDF417(int x,
                                int y,
                                PPLBOrient orient,
                                int maxWidth,
                                int maxHeight,
                                int security,
                                PPLBPDF417CompressionMode compressionMode,
                                int narrow,
                                int height,
                                int columns,
                                int rows,
                                bool isTruncate,
                                byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintPDF417()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\torient: " + orient + "\r\n";
                info += "\tmaxWidth: " + maxWidth + "\r\n";
                info += "\tmaxHeight: " + maxHeight + "\r\n";
                info += "\tsecurity: " + security + "\r\n";
                info += "\tcompressionMode: " + compressionMode + "\r\n";
                info += "\tnarrow: " + narrow + "\r\n";
                info += "\theight: " + height + "\r\n";
                info += "\tcolumns: " + columns + "\r\n";
                info += "\trows: " + rows + "\r\n";
                info += "\tisTruncate: " + isTruncate + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // rows is either 0 or 3..90, and columns is 0..30. Other limits: security 0..8, narrow
            // 2..9, height 4..99, and maxWidth and maxHeight 1..MAX_LABEL_WH. For example, rows=2
            // is rejected while rows=0 is accepted and simply omitted.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || maxWidth < 1 || maxWidth > PPLB.MAX_LABEL_WH
                 || maxHeight < 1 || maxHeight > PPLB.MAX_LABEL_WH
                 || security < 0 || security > 8
                 || narrow < 2 || narrow > 9
                 || height < 4 || height > 99
                 || columns < 0 || columns > 30
                 || (0 != rows && (rows < 3 || rows > 90)))
                || (!Enum.IsDefined(typeof(PPLBOrient), orient))
                || (!Enum.IsDefined(typeof(PPLBPDF417CompressionMode), compressionMode))
                || (null == data || 0 == data.Length))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string s = "b" + x + ',' + y;
            s += ",P," + maxWidth + ',' + maxHeight;
            // ",f0" is always written as a fixed field. Orientation and compression mode are
            // written as the characters of their enum values.
            s += ",f0,o" + Convert.ToChar(orient);
            s += ",s" + security + ",c" + Convert.ToChar(compressionMode);
            s += ",x" + narrow + ",y" + height;
            // The truncate flag becomes the digit '1' or '0'.
            s += ",t" + (isTruncate ? '1' : '0');
            // Rows are appended before columns. With rows=10 and columns=0, the tail reads
            // ",t0,r10,\"" with no ",l" field.
            if (0 != rows)
            {
                s += (",r" + rows);
            }
            if (0 != columns)
            {
                s += (",l" + columns);
            }
            s += ",\"";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Writes an Aztec command: b x,y,A,d&lt;magni&gt;,e&lt;errCorrect&gt;, then an optional
        /// ",r" when reverseImage is set, and then the quoted data.
        /// </summary>
        public void PrintAztecCode(int x,
                                   int y,
                                   int magni,
                                   int errCorrect,
                                   bool reverseImage,
                                   byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintAztecCode()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\tmagni: " + magni + "\r\n";
                info += "\terrCorrect: " + errCorrect + "\r\n";
                info += "\treverseImage: " + reverseImage + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // errCorrect is accepted only in these ranges: 0..99, 101..104, 201..232, or exactly
            // 300. For example, 100, 150 and 250 are rejected while 101 and 232 pass. magni must
            // be 1..55.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || magni < 1 || magni > 55
                 || errCorrect < 0 || 100 == errCorrect
                 || (errCorrect > 104 && errCorrect < 201)
                 || (errCorrect > 232 && 300 != errCorrect))
                || (null == data || 0 == data.Length))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string s = "b" + x + ',' + y;
            s += ",A,d" + magni + ",e" + errCorrect;
            // The ",r" flag goes before the opening quote of data, so it has to be chosen before
            // the prefix is written.
            if (reverseImage)
            {
                s += ",r,\"";
            }
            else
            {
                s += ",\"";
            }
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Writes an RSS command that has the same leading layout as the one-dimensional command.
        /// The type field holds the RSS code, and the next two fields hold magnification and
        /// segment.
        /// </summary>
        public void PrintRSS(int x,
                                     int y,
                                     PPLBOrient orient,
                                     PPLBRSSType type,
                                     int magni,
                                     int height,
                                     int segment,
                                     bool humanReadable,
                                     byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintRSS()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\torient: " + orient + "\r\n";
                info += "\ttype: " + type + "\r\n";
                info += "\tmagni: " + magni + "\r\n";
                info += "\theight: " + height + "\r\n";
                info += "\tsegment: " + segment + "\r\n";
                info += "\thumanReadable: " + humanReadable + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // magni must be 1..10 and height 1..MAX_LABEL_WH. segment is not checked here because
            // it only matters for RSS_Expanded.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || magni < 1 || magni > 10
                 || height < 1 || height > PPLB.MAX_LABEL_WH)
                || (null == data || 0 == data.Length)
                || (!Enum.IsDefined(typeof(PPLBOrient), orient))
                || (!Enum.IsDefined(typeof(PPLBRSSType), type)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // For RSS_Expanded, segment must be an even number from 0 to 22; for example 22 passes
            // and 21 is rejected. For other RSS types segment is written as given without any
            // check.
            if (PPLBRSSType.RSS_Expanded == type
                && (segment < 0 || segment > 22 || 1 == segment % 2))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // This shows the field order. For example, RSS_14 with magni 2, segment 0, height 50
            // and readable false gives "B x,y,<orient char>,R14,2,0,50,N" before the quoted data.
            string s = "B" + x + ',' + y
                        + ',' + Convert.ToChar(orient)
                        + ',' + __ConvertRSSTypeCommand(type)
                        + ',' + magni + ',' + segment
                        + ',' + height + ',' + __ConvertHumanCommand(humanReadable);
            s += ",\"";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }

        /// <summary>
        /// Writes a Data Matrix command: b x,y,D,c&lt;columns&gt;,r&lt;rows&gt;,h&lt;height&gt;,
        /// then an optional ",v" when reverseImage is set, and then the quoted data.
        /// </summary>
        public void PrintDataMatrix(int x,
                                                int y,
                                                int columns,
                                                int rows,
                                                int height,
                                                bool reverseImage,
                                                byte[] data)
        {
            if (Util.LogFile.Enabled)
            {
                string info = "PPLB.PPLB_BarcodeUtil.PrintDataMatrix()\r\n";
                info += "\tx: " + x + "\r\n";
                info += "\ty: " + y + "\r\n";
                info += "\tcolumns: " + columns + "\r\n";
                info += "\trows: " + rows + "\r\n";
                info += "\theight: " + height + "\r\n";
                info += "\treverseImage: " + reverseImage + "\r\n";
                info += "\tdata: ";
                if (null == data)
                {
                    info += "(NULL)";
                    Util.LogFile.Append(info);
                }
                else
                {
                    Util.LogFile.Append(info);
                    Util.LogFile.Append(data, 0, data.Length);
                }
                info = "\r\n";
                Util.LogFile.Append(info);
            }

            // height must be 1..40 and data must be non-empty. columns and rows are checked
            // separately below.
            if ((x < 0 || x > PPLB.MAX_LABEL_WH
                 || y < 0 || y > PPLB.MAX_LABEL_WH
                 || height < 1 || height > 40)
                || (null == data || 0 == data.Length))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // columns and rows must each be 0 or an even number from 8 to 144, checked
            // independently. For example, columns 10 with rows 0 passes, while 9 fails as odd and
            // 6 fails as too small. Unlike PDF417, a zero here is still written out as "c0" or
            // "r0".
            if (1 == (columns % 2)
                || (0 != columns && (columns < 8 || columns > 144))
                || (1 == (rows % 2))
                || (0 != rows && (rows < 8 || rows > 144)))
            {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string s = "b" + x + ',' + y;
            s += ",D,c" + columns
                    + ",r" + rows + ",h" + height;

            // ",v" must come before the opening quote, so the flag is added as part of the prefix.
            if (reverseImage)
            {
                s += ",v,\"";
            }
            else
            {
                s += ",\"";
            }

            Util.Out.__CopyToBuffer(s, parent.queueBuf);
            Util.Out.__CopyToBuffer(data, 0, data.Length, parent.queueBuf);
            s = "\"\r\n";
            Util.Out.__CopyToBuffer(s, parent.queueBuf);
        }
    }
}

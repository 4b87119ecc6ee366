using System;

using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Emulation.PPLZ {
    /// <summary>Set command using PPLZ_SetFun.</summary>
    /// <remarks>You can operate the printer settings.</remarks>
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class PPLZ_SetUtil {
        /// <summary>
        /// This is set once in the constructor and is never null afterwards, which the methods rely
        /// on when they use parent.queueBuf.
        /// </summary>
        private PPLZ parent;

        /// <summary>Constructor of PPLZ_SetUtil.</summary>
        /// <remarks>You can not initialize with an empty value.<br /></remarks>
        /// <param name="emulation">Emulation object of PPLZ</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">The emulation parameter is null</exception>
        public PPLZ_SetUtil(PPLZ emulation) {
            #region Argument Logging
            // Arguments are logged before they are validated, so a call that throws still leaves
            // its inputs in the log.
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.PPLZ_SetUtil()\r\n";
                LogBuf += "\temulation : ";
                if (null == emulation) {
                    LogBuf += "(NULL)";
                }
                else {
                    LogBuf += emulation.ToString();
                }
                LogFile.Append(LogBuf);
            }
            #endregion

            // The null check comes after logging, so a null emulation is recorded as "(NULL)"
            // before the exception is raised.
            if (emulation == null) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Every command built by this class is appended to this object's queueBuf. Nothing is
            // sent from here, so the commands reach the printer in the same order the methods were
            // called.
            parent = emulation;
        }

        /// <summary>Restore Factory Defaults.</summary>
        /// <remarks>After calling this function you should call SetDefaultPPLZ(); again to complete "Restore Factory Defaults" process.<br /></remarks>
        public void SetReset() {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetReset()\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // This is a tilde command sent on its own line. The remarks above say SetDefaultPPLZ
            // must be called afterwards to finish the restore.
            string printCmd = "~JR\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>a command is to be executed by selecting a unit of measurement to be used by the printer.</summary>
        /// <param name="unit">PPLZUnitType. Please refer to PPLZUnitType.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid value in unit parameter</exception>
        public void SetUnit(PPLZUnitType unit) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetUnit()\r\n";
                LogBuf += "\tunit: " + unit.ToString() + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Undefined enum values are rejected before they are converted to a character. This
            // means a cast integer that is not a member can never reach the command string.
            if (!Enum.IsDefined(typeof(PPLZUnitType), unit)) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^MU" + Convert.ToChar(unit) + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Select the character that identifies hexadecimal characters embedded within the field data.</summary>
        /// <param name="indicator">The hexadecimal indicator character</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Unprintable characters contained in the character parameter</exception>
        public void SetHexIndicator(char indicator) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetHexIndicator()\r\n";
                LogBuf += "\tindicator: " + (indicator == '\0' ? "(NULL)" : indicator.ToString()) + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // A null character is treated as a request for the default indicator and becomes '_'
            // before the printable check. This means '\0' never throws here, and the log above
            // still shows it as "(NULL)".
            if ('\0' == indicator) indicator = '_';

            // This check runs after the '\0' substitution, so it only ever sees the character that
            // will actually be sent.
            if (!InternalFun.__IsPrintable(indicator.ToString())) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^FH" + indicator + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the length of the label.</summary>
        /// <param name="length">label length</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Length is less than 1 greater than MAX_LABEL</exception>
        public void SetLabelLength(int length) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetLabelLength()\r\n";
                LogBuf += "\tlength: " + length + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // The label length must lie between 1 and PPLZ.MAX_LABEL_WH, both ends included.
            // Example: 800 queues "^LL800", provided it is within that limit.
            if (length < 1 || length > PPLZ.MAX_LABEL_WH) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^LL" + length + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the printable clearance area on printer media.</summary>
        /// <param name="width">The printable clearance</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">The width parameter is less than 2.</exception>
        public void SetPrintWidth(int width) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetPrintWidth()\r\n";
                LogBuf += "\twidth: " + width + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Only the lower bound is checked here. Any width of 2 or more is passed on as given,
            // for example 600 becomes "^PW600".
            if (width < 2) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^PW" + width + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Select the method of positioning the media precisely for every individual label.</summary>
        /// <param name="type">PPLZMediaTrack. Please refer to PPLZMediaTrack.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid value in type parameter</exception>
        public void SetMediaTrack(PPLZMediaTrack type) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetMediaTrack()\r\n";
                LogBuf += "\ttype: " + type.ToString() + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Same rule as for the unit: only defined PPLZMediaTrack members get past this point.
            if (!Enum.IsDefined(typeof(PPLZMediaTrack), type)) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^MN" + Convert.ToChar(type) + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the placing of the first print dot in the print format.</summary>
        /// <param name="x">x axis coordinate</param>
        /// <param name="y">y axis cordinate</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">x or y is less than 0 greater than MAX_LABEL_WH</exception>
        public void SetHomePosition(int x, int y) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetHomePosition()\r\n";
                LogBuf += "\tx: " + x + "\r\n";
                LogBuf += "\ty: " + y + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Both coordinates share the same range, 0 to PPLZ.MAX_LABEL_WH, both ends included.
            // Example: (0, 0) queues "^LH0,0".
            if (x < 0 || x > PPLZ.MAX_LABEL_WH || y < 0 || y > PPLZ.MAX_LABEL_WH) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^LH" + x + "," + y + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Invert the image of the label format 180 degrees.</summary>
        /// <param name="isInvert">invert flag</param>
        public void SetOrientation(bool isInvert) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetOrientation()\r\n";
                LogBuf += "\tisInvert: " + isInvert + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // true becomes 'I' (inverted) and false becomes 'N', so the command is always "^POI"
            // or "^PON".
            char invertFlag = isInvert ? 'I' : 'N';

            string printCmd = "^PO" + invertFlag + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Invert label image left-to-right to create a mirror image in the print format.</summary>
        /// <param name="isMirror">mirror flag</param>
        public void SetMirror(bool isMirror) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetMirror()\r\n";
                LogBuf += "\tisMirror: " + isMirror + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // true becomes 'Y' and false becomes 'N', so the command is always "^PMY" or "^PMN".
            char mirrorFlag = isMirror ? 'Y' : 'N';

            string printCmd = "^PM" + mirrorFlag + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Select the method of handling for the media after printing and verification sequence.</summary>
        /// <param name="mode">PPLZPrintMode. Please refer to PPLZPrintMode.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid value in mode parameter</exception>
        public void SetPrintMode(PPLZPrintMode mode) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetPrintMode()\r\n";
                LogBuf += "\tmode: " + mode.ToString() + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Only defined PPLZPrintMode members are turned into the mode character.
            if (!Enum.IsDefined(typeof(PPLZPrintMode), mode)) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^MM" + Convert.ToChar(mode) + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Select the type of media being used in thr printer.</summary>
        /// <param name="type">PPLZMediaType. Please refer to PPLZMediaType.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid value in type parameter</exception>
        public void SetMediaType(PPLZMediaType type) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetMediaType()\r\n";
                LogBuf += "\ttype: " + type.ToString() + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Only defined PPLZMediaType members are turned into the media type character.
            if (!Enum.IsDefined(typeof(PPLZMediaType), type)) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "^MT" + Convert.ToChar(type) + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Determine the amount of backfeed that takes place after a label is printed.</summary>
        /// <param name="length">length of backfeed label</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">length is less than -255 or greater than 255.</exception>
        public void SetBackfeed(int length) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetBackfeed()\r\n";
                LogBuf += "\tlength: " + length + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Negative lengths are allowed down to -255, and the sign is written into the command
            // as it is. Example: -10 queues "~TA-10".
            if (length < -255 || length > 255) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            string printCmd = "~TA" + length + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the media and ribbon darkness.</summary>
        /// <param name="darkness">media darkness</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">darkness is less than 0 or greater than 30.</exception>
        public void SetDarkness(int darkness) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetDarkness()\r\n";
                LogBuf += "\tdarkness: " + darkness + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // The accepted range is 0 to 30, both ends included. Anything outside throws before a
            // command is queued.
            if (darkness < 0 || darkness > 30) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // ^MD0 is queued just before ~SD in the same string, so the relative darkness
            // adjustment is zeroed whenever the absolute darkness is set. Example: darkness 15
            // queues "^MD0~SD15".
            string printCmd = "^MD0~SD" + darkness + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the print, media feed and backfeed speeds.</summary>
        /// <param name="printSpeed">print speed(inch/s)</param>
        /// <param name="feedSpeed">feed speed(inch/s)</param>
        /// <param name="backfeedSpeed">backfeed speed(inch/s)</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">printSpeed, feedSpeed or backfeedSpeed is less than 1 or greater than 12.</exception>
        public void SetPrintRate(int printSpeed, int feedSpeed, int backfeedSpeed) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetPrintRate()\r\n";
                LogBuf += "\tprintSpeed: " + printSpeed + "\r\n";
                LogBuf += "\tfeedSpeed: " + feedSpeed + "\r\n";
                LogBuf += "\tbackfeedSpeed: " + backfeedSpeed + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // All three speeds must each lie between 1 and 12. A single value out of range rejects
            // the whole call, and nothing is queued.
            if (printSpeed < 1 || printSpeed > 12 || feedSpeed < 1 || feedSpeed > 12
                || backfeedSpeed < 1 || backfeedSpeed > 12) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // Example: (4, 6, 2) queues "^PR4,6,2".
            string printCmd = "^PR" + printSpeed + "," + feedSpeed + "," + backfeedSpeed + "\r\n";
            
            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the print speed.</summary>
        /// <param name="printSpeed">print speed(inch/s)</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">printSpeed is less than 1 or greater than 12.</exception>
        public void SetPrintRate(int printSpeed) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetPrintRate()\r\n";
                LogBuf += "\tprintSpeed: " + printSpeed + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            if (printSpeed < 1 || printSpeed > 12) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // This overload sends only the print speed, for example "^PR4". The feed and backfeed
            // speeds are not part of the command at all.
            string printCmd = "^PR" + printSpeed + "\r\n";

            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the serial communications settings.</summary>
        /// <param name="baudRate">Communication speed</param>
        /// <param name="parity">SerialParity type</param>
        /// <param name="dataBits">Data bit</param>
        /// <param name="stopBits">SerialStopBits type</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid parameter value</exception>
        public void SetSerial(int baudRate, SerialParity parity, int dataBits, SerialStopBits stopBits) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetSerial()\r\n";
                LogBuf += "\tbaudRate: " + baudRate +  "\r\n";
                LogBuf += "\tparity: " + parity +  "\r\n";
                LogBuf += "\tdataBits: " + dataBits + "\r\n";
                LogBuf += "\tstopBits: " + stopBits +  "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion
            // The command fields are written in the order baud rate, data bits, parity, stop bits,
            // which differs from the parameter order. Each switch appends one field, and any value
            // it does not list throws before anything is queued. Example: (9600, None, 8, One)
            // queues "^SC9600,8,N,1".
            String printCmd = "^SC";
            // Only these nine baud rates are accepted, so an unlisted value such as 14400 throws.
            switch (baudRate) {
                case 600:
                case 1200:
                case 2400:
                case 4800:
                case 9600:
                case 19200:
                case 38400:
                case 57600:
                case 115200:
                    printCmd += baudRate;
                    break;
                default:
                    throw new BarcodePrinterIllegalArgumentException();
            }
            // Only 7 or 8 data bits are accepted.
            switch (dataBits) {
                case 7:
                case 8:
                    printCmd += "," + dataBits;
                    break;
                default:
                    throw new BarcodePrinterIllegalArgumentException();
            }
            // Values of SerialParity other than None, Odd and Even throw, even if the enum defines
            // them.
            switch(parity) {
                case SerialParity.None:
                    printCmd += ",N";
                    break;
                case SerialParity.Odd:
                    printCmd += ",O";
                    break;
                case SerialParity.Even:
                    printCmd += ",E";
                    break;
                default:
                    throw new BarcodePrinterIllegalArgumentException();
            }
            // Values of SerialStopBits other than One and Two throw, even if the enum defines
            // them.
            switch (stopBits) {
                case SerialStopBits.One:
                    printCmd += ",1";
                    break;
                case SerialStopBits.Two:
                    printCmd += ",2";
                    break;
                default:
                    throw new BarcodePrinterIllegalArgumentException();
            }
            printCmd += "\r\n";
            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Media calibration</summary>
        /// <remarks>Media calibration is supported by media with black marks below media and generic media, as well as error labels with black marks.</remarks>
        public void SetMediaCalibration() {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetMediaCalibration()\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // This takes no arguments and always queues the same calibration command.
            String printCmd = "~JC\r\n";
            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }

        /// <summary>Set the print out</summary>
        /// <param name="totalLabel">The total number of labels to be printed</param>
        /// <param name="pauseCutValue">Specifies when to stop printing depending on the number set. If the value is 0, 1, it stops by one label.</param>
        /// <param name="copies">You can specify the number of copies of each label to be printed.</param>
        /// <param name="usePauseCut">If true, use printer pause or media cutter.</param>
        /// <exception cref="BarcodePrinterIllegalArgumentException">Invalid value of parameter</exception>
        public void SetPrintOut(int totalLabel, int pauseCutValue, int copies, bool usePauseCut) {
            #region Argument Logging
            if (LogFile.Enabled) {
                string LogBuf = "PPLZ.PPLZ_SetUtil.SetPrintOut()\r\n";
                LogBuf += "\ttotalLabel: " + totalLabel + "\r\n";
                LogBuf += "\tpauseCutValue: " + pauseCutValue + "\r\n";
                LogBuf += "\tcopies: " + copies + "\r\n";
                LogBuf += "\tusePauseCut: " + usePauseCut + "\r\n";
                LogFile.Append(LogBuf);
            }
            #endregion

            // Only totalLabel must be at least 1. pauseCutValue and copies may be 0, and the
            // summary says 0 and 1 for pauseCutValue both stop after one label. No upper bound is
            // checked for any of the three.
            if (totalLabel < 1 || pauseCutValue < 0 || copies < 0) {
                throw new BarcodePrinterIllegalArgumentException();
            }

            // The quantity command is followed by ^XZ and ^XA, so every call ends the format being
            // built and opens a new one. Anything queued after this call belongs to the next
            // format, not the one just ended. Example: (10, 2, 1, true) queues "^PQ10,2,1,N", then
            // "^XZ" and "^XA", each on its own line.
            string printCmd = "^PQ" + totalLabel + "," + pauseCutValue + "," + copies + (usePauseCut ? ",N" : ",Y") + "\r\n";
            printCmd += "^XZ\r\n" + "^XA\r\n";
            
            Out.__CopyToBuffer(printCmd, parent.queueBuf);
        }
    }
}

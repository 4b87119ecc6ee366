/*
 * Holds the program's shared lookup tables and settings as static members of the partial class
 * Constant. These cover timeouts, raw firmware command strings, unit and numeric-range limits for
 * inputs, serial setting lists, font code pages, printer-side file paths, SNMP object identifiers,
 * and bit-to-name tables for status and error words. No methods are defined here: each table is an
 * array of small sealed classes or plain strings, and callers index or search those arrays. Entry
 * order and the values themselves are therefore what the rest of the program relies on. Apart from
 * the const members, every field is static and writable, so a change made at run time is seen by
 * every later reader. Static initializers in one file run in textual order, which matters where
 * one field's initializer reads another.
 */
using Printer_Utility;
using BarcodePrinter_API;
using BarcodePrinter_API.Comm;
using System;
using System.Collections.Generic;

namespace Printer_Utility
{
    partial class Constant
    {
        //Help檔名稱
        public static String HelpFile_en_US = "Manual_en_US.chm";
        public static String HelpFile_zh_TW = "Manual_zh_TW.chm";

        //內部Firmware指令狀態timeout
        public static Int32 GetStatusRWTimeout = 3;//second
        /// <summary>
        /// Milliseconds, unlike GetStatusRWTimeout above, which counts seconds. 3000 here and 3
        /// there are the same wait, so passing one field where the other is expected is off by a
        /// factor of 1000.
        /// </summary>
        public static Int32 GetReadTimeout = 3000;//3秒
        /// <summary>
        /// Twenty times GetReadTimeout (60000 / 3000 = 20). strStatusCommandData gives this value
        /// to both tphinfo entries, so those reads can wait up to a full minute.
        /// </summary>
        public static Int32 GetTPHReadTimeout = 60000;//60秒 for get tph info
        /// <summary>
        /// The longest wait in the file, 180000 ms, which is sixty times GetReadTimeout (180000 /
        /// 3000 = 60).
        /// </summary>
        public static Int32 CheckFontDownloadTimeout = 180000;//180秒 for get font info

        /// <summary>
        /// A const, so the text is compiled into every use site. The pattern yields a four-digit
        /// year, two-digit month and two-digit day joined by hyphens, which sorts correctly as
        /// plain text.
        /// </summary>
        public const String FormatDateTimeNow = "yyyy-MM-dd";
        /// <summary>
        /// Uppercase HH gives 24-hour time, so 2:05:09.123 in the afternoon formats as
        /// 14:05:09.123. The fff part always adds three millisecond digits.
        /// </summary>
        public const String FormatDateTimeTick = "HH:mm:ss.fff";

        //GUID for USB Device 印表機支援的USB GUID 新印表機必須加上此GUID在List裡 否則無法開啟Port
        public static String USBDeviceUUID = "a5dcbf10-6530-11d2-901f-00c04fb951ed";

        //印表機支援Port List
        public static String[] strPort = new string[]{"USB","COM","LPT","LAN","Multi-LAN"};

        /// <summary>
        /// Pairs one vendor identifier string with the TCP port numbers listed for it;
        /// strVIDSupportPNList holds the instances.
        /// </summary>
        public sealed class VIDSupportPortNumber
        {
            /// <summary>
            /// Stored as a dotted object-identifier string that begins with a dot, so any
            /// comparison against it must use that same dotted form.
            /// </summary>
            public String VendorID;
            /// <summary>
            /// The array length varies by entry: the first entry in strVIDSupportPNList has three
            /// ports and the second has four.
            /// </summary>
            public Int32[] PortNumber;
        }
        /// <summary>
        /// Two entries, and both list 80 and 515. The first adds 21, while the second adds 23 and
        /// 9200. Entries are independent, so supporting another identifier means adding a new
        /// element with its own port array.
        /// </summary>
        public static VIDSupportPortNumber[] strVIDSupportPNList = new VIDSupportPortNumber[]  
        {
            new VIDSupportPortNumber(){VendorID=".1.3.6.1.4.1.36149.1.1",PortNumber=new Int32[]{21,80,515 }},
            new VIDSupportPortNumber(){VendorID=".1.3.6.1.4.1.1240",PortNumber=new Int32[]{23,80,515,9200 }}
        };

        #region calibration mode (all label printers support)
        /// <summary>
        /// General number/label pair reused by CalibrationModeList, HandshakeCommandDataList and
        /// the four wireless-LAN tables.
        /// </summary>
        public sealed class CommandData
        {
            /// <summary>
            /// May be negative: each wireless-LAN table uses -1 for its Disable entry.
            /// </summary>
            public Int32 Command;
            public String Name;
        }
        /// <summary>
        /// Commands run 0, 1, 3, 4 with 2 absent, so from the third entry on the array index no
        /// longer equals Command. For example, index 2 holds Command 3, so callers must look
        /// entries up by Command rather than by position.
        /// </summary>
        public static CommandData[] CalibrationModeList = new CommandData[]
        {   new CommandData(){ Command=0, Name= "Auto Detect" },
            new CommandData(){ Command=1, Name= "Intelli Print" },
            new CommandData(){ Command=3, Name= "Smart Print" },
            new CommandData(){ Command=4, Name= "Manual Print" }
        };
        #endregion

        #region graphics
        /// <summary>
        /// Emulation code plus label, shared by strGraphicsEmulation and strEmulation.
        /// </summary>
        public sealed class EmulationData
        {
            public Int32 Value; //0x41=A 0x42=B 0x5A=Z
            public String Name;
        }
        /// <summary>
        /// Holds the same three Value/Name pairs that open strEmulation. The two arrays are
        /// separate objects, so editing one leaves the other unchanged.
        /// </summary>
        public static EmulationData[] strGraphicsEmulation = new EmulationData[]
        {
            new EmulationData(){Value=0x41,Name="PPLA" },
            new EmulationData(){Value=0x42,Name="PPLB" },
            new EmulationData(){Value=0x5A,Name="PPLZ" },
        };
        #endregion

        #region unit
        /// <summary>
        /// Unit entry combining a numeric Command, the UnitType enum value and a display label.
        /// </summary>
        public sealed class UnitTypeData
        {
            public Int32 Command;
            public UnitType Type;
            /// <summary>
            /// Both tables fill this from Type.ToString(), so the label is the enum member's name
            /// and follows it if the member is renamed.
            /// </summary>
            public String Name;
        }
        /// <summary>
        /// Label sizes offer mm and inch only. Command equals array index (0 and 1).
        /// </summary>
        public static UnitTypeData[] strLabelUnit = new UnitTypeData[]
        {
            new UnitTypeData(){Command=0,Type=UnitType.mm,Name=UnitType.mm.ToString()},
            new UnitTypeData(){Command=1,Type=UnitType.inch,Name=UnitType.inch.ToString()},
        };
        /// <summary>
        /// Position offsets add dots as Command 2. Command again equals index, and the order mm,
        /// inch, dots is the same element order used by the position NumberCondition arrays below.
        /// </summary>
        public static UnitTypeData[] strPositionUnit = new UnitTypeData[]
        {
            new UnitTypeData(){Command=0,Type=UnitType.mm,Name=UnitType.mm.ToString()},
            new UnitTypeData(){Command=1,Type=UnitType.inch,Name=UnitType.inch.ToString()},
            new UnitTypeData(){Command=2,Type=UnitType.dots,Name=UnitType.dots.ToString()},
        };

        /// <summary>
        /// Limits for one numeric input in one unit: Minimum to Maximum, stepping by Increment,
        /// showing DecimalPlaces digits, optionally in hexadecimal. The field names match the
        /// Maximum, Minimum, Increment, DecimalPlaces and Hexadecimal properties of the Windows
        /// Forms NumericUpDown control.
        /// </summary>
        public sealed class NumberCondition
        {
            /// <summary>
            /// Says which unit an entry covers. Each array below holds one entry per unit it
            /// supports, in the order mm, inch, then dots where present.
            /// </summary>
            public UnitType Type;
            /// <summary>
            /// decimal rather than double, so limits such as 168.2 are held exactly in base ten.
            /// </summary>
            public decimal Maximum;
            public decimal Minimum;
            /// <summary>
            /// In every entry in this file the step agrees with DecimalPlaces: 0.1 with 1 place,
            /// 0.01 with 2 places, and 1 with 0 places.
            /// </summary>
            public decimal Increment;
            public Int32 DecimalPlaces;
            /// <summary>
            /// False in every NumberCondition in this file.
            /// </summary>
            public Boolean Hexadecimal;
            }

        /// <summary>
        /// The inch limit is the mm limit converted at 25.4 mm per inch: 168.2 / 25.4 =
        /// 6.62204724409449..., so both units cap the same physical width. Both start at 0.
        /// </summary>
        public static NumberCondition[] strLabelWidth = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=168.2M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },//CG-1682 1682=168.2mm
            new NumberCondition(){ Type=UnitType.inch,Maximum=6.62204724409449M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false }//CG-1682 1682=6.62inch
        };
        /// <summary>
        /// Same conversion as strLabelWidth: 999 mm / 25.4 = 39.3307086614173 inch.
        /// </summary>
        public static NumberCondition[] strLabelHeight = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=999, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=39.3307086614173M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false }
        };
        /// <summary>
        /// A far wider range than strLabelHeight: 5080 mm / 25.4 = exactly 200 inch, so the two
        /// limits agree without rounding.
        /// </summary>
        public static NumberCondition[] strLabelHeightDetect = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=5080, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=200M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false }
        };
        /// <summary>
        /// The mm and inch entries have both Maximum and Minimum set to 0, so only zero fits in
        /// those units. A usable range exists only in dots, from -800 to 800 in steps of 1.
        /// </summary>
        public static NumberCondition[] strPOSPPLZPositionX = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=800M, Minimum=-800M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Same limits as strPOSPPLZPositionX, but held in a separate array object.
        /// </summary>
        public static NumberCondition[] strPOSPPLZPositionY = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=800M, Minimum=-800M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };

        /// <summary>
        /// The dots limit is written 793-1, which the compiler folds to 792, giving a range of -792
        /// to 792. As with the other position tables, mm and inch collapse to zero.
        /// </summary>
        public static NumberCondition[] strPOSSBPLPositionX = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=793-1M, Minimum=-(793-1M), Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Same limits as strPOSSBPLPositionX: -792 to 792 in dots only.
        /// </summary>
        public static NumberCondition[] strPOSSBPLPositionY = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=793-1M, Minimum=-(793-1M), Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Here only the mm entry has a range, -25.4 to 25.4 mm, which is plus or minus one inch.
        /// The inch and dots entries allow only zero.
        /// </summary>
        public static NumberCondition[] strPOSTearOff = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=25.4M, Minimum=-25.4M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=0M, Minimum=0M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Same limits as strPOSTearOff: plus or minus 25.4 mm, with inch and dots held at zero.
        /// </summary>
        public static NumberCondition[] strPOSCutter = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=25.4M, Minimum=-25.4M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=0M, Minimum=0M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Dots only, -90 to 90 in steps of 1. strPOSSBPLTearOff and strPOSSBPLCutter repeat these
        /// limits exactly.
        /// </summary>
        public static NumberCondition[] strPOSSBPLContinuous = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=90M, Minimum=-90M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Same dots-only range of -90 to 90 as strPOSSBPLContinuous.
        /// </summary>
        public static NumberCondition[] strPOSSBPLTearOff = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=90M, Minimum=-90M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        /// <summary>
        /// Same dots-only range of -90 to 90 as the two arrays above.
        /// </summary>
        public static NumberCondition[] strPOSSBPLCutter = new NumberCondition[]
        {
            new NumberCondition(){ Type=UnitType.mm,Maximum=0M, Minimum=0M, Increment=0.1M, DecimalPlaces=1, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.inch,Maximum=0M, Minimum=0M, Increment=0.01M, DecimalPlaces=2, Hexadecimal=false },
            new NumberCondition(){ Type=UnitType.dots,Maximum=90M, Minimum=-90M, Increment=1M, DecimalPlaces=0, Hexadecimal=false }
        };
        #endregion

        #region device status
        /// <summary>
        /// Describes one status query: the label key, the raw text to send, a flag, a tooltip and
        /// the time to wait for a reply.
        /// </summary>
        public sealed class CommandDataEx
        {
            /// <summary>
            /// Holds TITLE_-prefixed keys, not finished display text.
            /// </summary>
            public String Name;
            public String Command;
            /// <summary>
            /// True only for the sv and showmi entries in strStatusCommandData.
            /// </summary>
            public Boolean IsComPort;
            /// <summary>
            /// Empty in every entry of strStatusCommandData.
            /// </summary>
            public String ToolTipText;
            /// <summary>
            /// Milliseconds. The first entry in strStatusCommandData holds -1 instead of a real
            /// wait.
            /// </summary>
            public Int32 ReadTimeout;
        }
        /// <summary>
        /// GetReadTimeout and GetTPHReadTimeout are declared above this array, so they already hold
        /// 3000 and 60000 when it is built. Moved below it, they would still be 0 at that point,
        /// and 0 would be stored. The ints are copied in, so later changes to those fields do not
        /// reach these entries. The first entry has an empty command, unlike all the others. The
        /// three objinquiry entries differ only in their last argument: 1 for forms, 3 for fonts, 2
        /// for graphics.
        /// </summary>
        public static CommandDataEx[] strStatusCommandData = new CommandDataEx[]
        {
            new CommandDataEx(){Name="TITLE_ONLY_OPEN_INTERFACE",Command=@"",IsComPort=false,ToolTipText="",ReadTimeout=-1},
            new CommandDataEx(){Name="TITLE_GET_BOOT_VERSION",Command="\u001B\u001Bver 0\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_FIRMWARE_VERSION",Command="\u001B\u001Bver 1\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_KERNEL_FONT_VERSION",Command="\u001B\u001Bver 2\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_SYSTEM_VERSION",Command="\u001B\u001Bsv\r\n",IsComPort=true,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_CONFIG",Command="\u001B\u001Bconfig 0\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_MEDIA_INFO",Command="\u001B\u001Bshowmi\r\n",IsComPort=true,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_TPH_INFO",Command="\u001B\u001Btphinfo 1\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetTPHReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_TPH_BAD_INFO",Command="\u001B\u001Btphinfo 2\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetTPHReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_FORM_LIST",Command="\u001B\u001Bobjinquiry 0 0 1\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_FONT_LIST",Command="\u001B\u001Bobjinquiry 0 0 3\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout},
            new CommandDataEx(){Name="TITLE_GET_GRAPHICS_LIST",Command="\u001B\u001Bobjinquiry 0 0 2\r\n",IsComPort=false,ToolTipText="",ReadTimeout=GetReadTimeout}
        };
        #endregion

        #region interface setting data (using serial port list)
        //最大和最小print speed
        public static Int32 PrintSpeedMin = 2;
        /// <summary>
        /// Used as a range from PrintSpeedMin, this allows speeds 2 through 12, eleven values in
        /// all.
        /// </summary>
        public static Int32 PrintSpeedMax = 12;

        //COM
        public static Int32[] PortNumberList = new int[] { 2000, 8000, 9100 };

        /// <summary>
        /// Seven rates in ascending order. Each one doubles the previous, except 38400 to 57600,
        /// which is a step of 1.5 times.
        /// </summary>
        public static Int32[] BaudRateList = new Int32[]{ 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        /// <summary>
        /// Only 7 and 8 data bits are offered.
        /// </summary>
        public static Int32[] DataBitsList = new Int32[]{ 7, 8 };
        /// <summary>
        /// These enum types resolve through the imported namespaces; System.IO.Ports is not
        /// imported. Three parity choices are listed.
        /// </summary>
        public static SerialParity[] ParityList = new SerialParity[]
        {
            SerialParity.None,
            SerialParity.Odd,
            SerialParity.Even
        };
        /// <summary>
        /// Two choices: one and two stop bits.
        /// </summary>
        public static SerialStopBits[] StopBitsList = new SerialStopBits[]
        {
            SerialStopBits.One,
            SerialStopBits.Two
        };
        /// <summary>
        /// Two handshake modes. HandshakeCommandDataList below holds labels for the same two modes
        /// in the same order.
        /// </summary>
        public static SerialHandshake[] HandshakeList = new SerialHandshake[]
        {
            SerialHandshake.XOnXOff,
            SerialHandshake.RequestToSend
        };
        /// <summary>
        /// The commands 0 and 3 are not indexes: position 1 holds Command 3.
        /// </summary>
        public static CommandData[] HandshakeCommandDataList = new CommandData[]
        {
            new CommandData{ Command=0, Name=@"XON/XOFF(DC1/DC3)" },
            new CommandData{ Command=3, Name=@"RTS" }
        };
        #endregion

        #region Font data
        /// <summary>
        /// Pairs a font charset byte and a code page number with a readable label.
        /// </summary>
        public sealed class FontData
        {
            /// <summary>
            /// Not unique across strFontList, so Charset alone does not identify an entry.
            /// </summary>
            public Int32 Charset;
            /// <summary>
            /// A code page number of the kind passed to System.Text.Encoding.GetEncoding.
            /// </summary>
            public Int32 Codepage;
            public String Name;
        }
        /// <summary>
        /// Two pairs share a Charset: 0x86 covers code pages 936 and 54936, and 0xFE covers 1201
        /// and 12001. A first-match search by Charset therefore returns the earlier entry of each
        /// pair, so search by Codepage to reach the later one. In .NET, code page 1201 is
        /// big-endian UTF-16 and 12001 is big-endian UTF-32.
        /// </summary>
        public static FontData[] strFontList = new FontData[]
        {
            new FontData(){ Charset=0x00,Codepage=1252, Name= "Western" },
            new FontData(){ Charset=0x88,Codepage=950, Name= "Traditional Chinese (Big5)" },
            new FontData(){ Charset=0x86,Codepage=936, Name= "Chinese Simplified (GB2312)" },
            new FontData(){ Charset=0x86,Codepage=54936, Name= "Chinese Simplified (GB18030)" },
            new FontData(){ Charset=0x81,Codepage=949, Name= "Korean" },
            new FontData(){ Charset=0x80,Codepage=932, Name= "Japanese (Shift-JIS)" },
            new FontData(){ Charset=0xFE,Codepage=1201, Name= "UTF-16" },
            new FontData(){ Charset=0xFE,Codepage=12001, Name= "UTF-32" }
        };
        #endregion

        #region EON
        public static String strGALROZA = ".GALROZA";
        #endregion

        // 換行符號類型
        public static string[] strEnterList = new string[]
        {
            "\r\n",
            "\r",
            "\n"
        };
        public static string[] strSlashList = new string[]
        {
            "/"
        };
        #region UpdateURL
        /// <summary>
        /// A const, so its text is compiled into every assembly that reads it, and changing it
        /// means rebuilding all of them.
        /// </summary>
        public const String strUpdateURL = @"https://www.vendor.example/docfile/software/PrinterTool.xml";
        #endregion

        #region print string
        /// <summary>
        /// Byte-array and string forms sit in separate fields here and in byteExit/strExit. Nothing
        /// ties each pair together, so editing one member of a pair leaves the other unchanged.
        /// </summary>
        public static Byte[] byteSpecial = new Byte[] { 0x1B, 0x41, 0x72, 0x67 };
        public static String strSpecial = "\u001BArg";
        /// <summary>
        /// Eight bytes, the same as the eight-character length of strExit.
        /// </summary>
        public static Byte[] byteExit =new Byte[]{0x1B, 0x1B, 0x65, 0x78, 0x69, 0x74, 0x0D, 0x0A};
        /// <summary>
        /// Like the other firmware commands in this file: two ESC characters, a lowercase keyword,
        /// an optional numeric argument, then CR LF.
        /// </summary>
        public static String strExit = "\u001B\u001Bexit\r\n";
        public static String strInfo = "\u001B\u001Binfo\r\n";
        /// <summary>
        /// The three reboot commands differ only in their argument, 0, 1 or 3; no argument-2 form
        /// is defined here.
        /// </summary>
        public static String strReboot0 = "\u001B\u001Breboot 0\r\n";
        public static String strReboot1 = "\u001B\u001Breboot 1\r\n";
        public static String strReboot3 = "\u001B\u001Breboot 3\r\n";
        public static String strTaskStatus = "\u001B\u001Btaskstatus\r\n";
        public static String strBurnStatus = "\u001B\u001Bburnstatus\r\n";
        /// <summary>
        /// Sends laststate with argument 3.
        /// </summary>
        public static String strLastState = "\u001B\u001Blaststate 3\r\n";
        /// <summary>
        /// facreset, resetcommand and selftest each send argument 0.
        /// </summary>
        public static String strFactoryReset = "\u001B\u001Bfacreset 0\r\n";
        public static String strResetCommand = "\u001B\u001Bresetcommand 0\r\n";
        public static String strSelfTest = "\u001B\u001Bselftest 0\r\n";
        #endregion 

        #region List View
        /// <summary>
        /// Two TITLE_ keys rather than display text.
        /// </summary>
        public static String[] strNavigationPane = new String[] { "TITLE_VIEW", "TITLE_INTERNAL" };
        #endregion

        #region Firmware Burn
        //Arch
        public sealed class AtmelArch
        {
            /// <summary>
            /// strAtmelArch lists 0xFF and 0xFE; strAtmelType also uses 0x00.
            /// </summary>
            public UInt32 Arch;
            public String Name;
        }
        /// <summary>
        /// Only two architectures are listed. Arch 0x00, which strAtmelType does use, has no entry
        /// here, so a name lookup for it finds nothing.
        /// </summary>
        public static AtmelArch[] strAtmelArch = new AtmelArch[]
        {
            new AtmelArch(){ Arch= 0xFF,Name="TITLE_CPU_9260" },
            new AtmelArch(){ Arch= 0xFE,Name="TITLE_CPU_9X60" }
        };
        /// <summary>
        /// Identifies an image kind by the triple Magic, Arch and Type, and maps it to a TITLE_
        /// key. In strAtmelType, the first magic value appears only with Arch 0xFF (five entries).
        /// The second appears with Arch 0xFE, 0xFF and 0x00, five entries each. All twenty triples
        /// are therefore distinct, and a search matching all three fields returns at most one
        /// entry.
        /// </summary>
        public sealed class AtmelType
        {
            /// <summary>
            /// strAtmelType uses two magic values, and the one an image carries decides which group
            /// of entries can match it.
            /// </summary>
            public UInt32 Magic;
            public UInt32 Arch;
            /// <summary>
            /// Runs 0x00 to 0x04 within every Magic/Arch group, in the same order of key names each
            /// time.
            /// </summary>
            public UInt32 Type;
            public String Name;
        }
        //Type
        public static AtmelType[] strAtmelType = new AtmelType[]
        {
            new AtmelType(){ Magic= 0x46467841,Arch= 0xFF,Type=0x00,Name="TITLE_UNUSED" },
            new AtmelType(){ Magic= 0x46467841, Arch = 0xFF, Type = 0x01, Name = "TITLE_BOOT_STRAP" },
            new AtmelType(){ Magic= 0x46467841, Arch = 0xFF, Type = 0x02, Name = "TITLE_BOOT" },
            new AtmelType(){ Magic= 0x46467841, Arch = 0xFF, Type = 0x03, Name = "TITLE_FIRMWARE" },
            new AtmelType(){ Magic= 0x46467841, Arch = 0xFF, Type = 0x04, Name = "TITLE_FONT" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFE, Type = 0x00, Name = "TITLE_UNUSED_V2_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFE, Type = 0x01, Name = "TITLE_BOOT_STRAP_V2_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFE, Type = 0x02, Name = "TITLE_BOOT_V2_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFE, Type = 0x03, Name = "TITLE_FIRMWARE_V2_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFE, Type = 0x04, Name = "TITLE_FONT_V2_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFF, Type = 0x00, Name = "TITLE_UNUSED_V2_9260_9X60" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFF, Type = 0x01, Name = "TITLE_BOOT_STRAP_V2_9260" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFF, Type = 0x02, Name = "TITLE_BOOT_V2_9260" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFF, Type = 0x03, Name = "TITLE_FIRMWARE_V2_9260" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0xFF, Type = 0x04, Name = "TITLE_FONT_V2_9260" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0x00, Type = 0x00, Name = "TITLE_UNUSED_V2_NONE" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0x00, Type = 0x01, Name = "TITLE_BOOT_STRAP_V2_NONE" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0x00, Type = 0x02, Name = "TITLE_BOOT_V2_NONE" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0x00, Type = 0x03, Name = "TITLE_FIRMWARE_V2_NONE" },
            new AtmelType(){ Magic= 0x46467842, Arch = 0x00, Type = 0x04, Name = "TITLE_FONT_V2_NONE" }
        };
        //SubType
        public static String[] strAtmelSubType = new String[] { "TITLE_MASTER", "TITLE_BACKUP" };

        #endregion

        #region Internal information type
        /// <summary>
        /// Each of these arrays holds a single key except strFontType.
        /// </summary>
        public static String[] strGereralType = new String[] { "TITLE_FILE" };
        public static String[] strGraphicsType = new String[] { "TITLE_GRAPHICS_FILE" };
        /// <summary>
        /// Three font kinds; the unknown key is last, at index 2.
        /// </summary>
        public static String[] strFontType = new String[] { "TITLE_BITMAP_FONT", "TITLE_TRUE_TYPE_FONT", "TITLE_UNKNOWN"};
        public static String[] strFontInfo = new String[] { "TITLE_FONT_INFORMATION" };
        public static String[] strSNMPInfo = new String[] { "TITLE_SNMP" };
        public static String[] strStatusInfo = new String[] { "TITLE_COMMAND" };
        #endregion

        #region Compare result
        /// <summary>
        /// Three outcomes in a fixed order: index 0 is the not-an-image key, 1 the difference key,
        /// 2 the same key.
        /// </summary>
        public static String[] strCompareResult = new String[] { "TITLE_NOT_IMAGE", "TITLE_DIFFERENCE", "TITLE_THE_SAME" };
        #endregion

        #region Search interface type
        /// <summary>
        /// Only USB and LAN, two of the five names in strPort.
        /// </summary>
        public static InterfaceType[] strSearchInfo = new InterfaceType[] { InterfaceType.USB, InterfaceType.LAN };
        #endregion

        #region default save path and file name
        /// <summary>
        /// Printer-side folders use forward slashes and end with '/', so a file name joins by plain
        /// concatenation. For example, strSaveBasicMainCodeFolder + strBasicFilename gives
        /// /FS/FORM/E/CODE/MAIN.BAS.
        /// </summary>
        public static String strSaveGraphicsFolder = @"/FS/PIC/";
        /// <summary>
        /// This TTF folder sits under an extra TTEC level, while strSaveFontTTFFolder sits directly
        /// under /FS/FONT/.
        /// </summary>
        public static String strSaveFontFolder = @"/FS/FONT/TTEC/TTF/";
        public static String strSaveFontGeneralFolder = @"/FS/FONT/BITMAP/";
        public static String strSaveFontTTFFolder = @"/FS/FONT/TTF/";
        /// <summary>
        /// Nested inside strSaveBasicDataFolder: /FS/FORM/E/ followed by CODE/.
        /// </summary>
        public static String strSaveBasicMainCodeFolder = @"/FS/FORM/E/CODE/";
        public static String strSaveBasicDataFolder = @"/FS/FORM/E/";
        /// <summary>
        /// strLANFolder + strSNMPSetting gives /FS/SETTING/LAN.INI.
        /// </summary>
        public static String strLANFolder = @"/FS/SETTING/";
        public static String strBasicFilename = @"MAIN.BAS";
        public static String strSNMPSetting = @"LAN.INI";
        #endregion

        #region Model Name and emulation name
        /// <summary>
        /// One model entry: a value, a label and two wireless names.
        /// </summary>
        public sealed class ModelData
        {
            /// <summary>
            /// In every entry of strModel, Value and Name hold identical text.
            /// </summary>
            public String Value;
            public String Name;
            /// <summary>
            /// Every entry in strModel uses the same Bluetooth name and the same SSID text.
            /// </summary>
            public String BTDeviceName;
            public String WIFISSID;
        }
        /// <summary>
        /// The final entry has empty Value and Name but the same Bluetooth and SSID text as every
        /// other entry.
        /// </summary>
        public static ModelData[] strModel = new ModelData[]
        {
            new ModelData(){Value="AME-3230Pro",Name="AME-3230Pro", BTDeviceName = "BT PRINTER", WIFISSID= "WIRELESS PRINTER"},
            new ModelData(){Value="AL-4210",Name="AL-4210",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="AL-4310",Name="AL-4310",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-2140EX",Name="CP-2140EX",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-2140 Pro",Name="CP-2140 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-2140M Pro",Name="CP-2140M Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-2240 Pro",Name="CP-2240 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-3140EX",Name="CP-3140EX",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-3140L Pro",Name="CP-3140L Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-660",Name="CP-660",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CP-880",Name="CP-880",BTDeviceName = "BT PRINTER", WIFISSID= "WIRELESS PRINTER"},
            new ModelData(){Value="CX-2040",Name="CX-2040",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CX-2140",Name="CX-2140",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CX-3040",Name="CX-3040",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="CX-3140",Name="CX-3140",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D2-250",Name="D2-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D2-350",Name="D2-350",BTDeviceName = "BT PRINTER", WIFISSID= "WIRELESS PRINTER"},
            new ModelData(){Value="D4-250",Name="D4-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D4-280",Name="D4-280",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D4-280plus",Name="D4-280plus",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D4-350",Name="D4-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="D4-380plus",Name="D4-380plus",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-1000",Name="DX-1000",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-2300",Name="DX-2300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-3200",Name="DX-3200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-4100",Name="DX-4100",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-4200",Name="DX-4200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-4300",Name="DX-4300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-6200",Name="DX-6200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="DX-6300",Name="DX-6300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="G-6800",Name="G-6800",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="GX4-200",Name="GX4-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="GT-820",Name="GT-820",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="I4-240",Name="I4-240",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="I4-250",Name="I4-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="I4-350",Name="I4-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-200",Name="iX4-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-240",Name="iX4-240",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-250",Name="iX4-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-280",Name="iX4-280",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-350",Name="iX4-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX4-380",Name="iX4-380",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX6-250",Name="iX6-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="iX6-350",Name="iX6-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="LK-200",Name="LK-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="LK-300",Name="LK-300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="MP3-200",Name="MP3-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="ME-2140 Pro",Name="ME-2140 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="ME-3140 Pro",Name="ME-3140 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="MP-2140 Pro",Name="MP-2140 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="MP-3140 Pro",Name="MP-3140 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="MX-200",Name="MX-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="MX-300",Name="MX-300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="O4-250",Name="O4-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="O4-350",Name="O4-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-200",Name="OS-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-214D",Name="OS-214D",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-214EX",Name="OS-214EX",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-214plus U",Name="OS-214plus U",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-2130D Pro",Name="OS-2130D Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-214plus Pro",Name="OS-214plus Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OS-214 Pro",Name="OS-214 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OX-100EX",Name="OX-100EX",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OX-100 Pro",Name="OX-100 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OX-330EX",Name="OX-330EX",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="OX-130 Pro",Name="OX-130 Pro",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="P4-250",Name="P4-250",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="P4-350",Name="P4-350",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="P4-650",Name="P4-650",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="RP-6600",Name="RP-6600",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="SG-2200",Name="SG-2200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="SG-2300",Name="SG-2300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WL-660",Name="WL-660",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WL-666",Name="WL-666",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WL-880",Name="WL-880",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WLP-660",Name="WLP-660",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WLP-660L",Name="WLP-660L",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WLP-666",Name="WLP-666",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WLP-880L",Name="WLP-880L",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WP-660",Name="WP-660",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WP-660L",Name="WP-660L",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WP-666",Name="WP-666",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WP-880",Name="WP-880",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="WP-880L",Name="WP-880L",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="XM4-200",Name="XM4-200",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="XM4-300",Name="XM4-300",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"},
            new ModelData(){Value="",Name="",BTDeviceName="BT PRINTER", WIFISSID="WIRELESS PRINTER"}
        };

        /// <summary>
        /// Starts with the same three Value/Name pairs as strGraphicsEmulation, then adds three
        /// more, for six in all.
        /// </summary>
        public static EmulationData[] strEmulation = new EmulationData[]
        {
            new EmulationData(){Value=0x41,Name="PPLA" },
            new EmulationData(){Value=0x42,Name="PPLB" },
            new EmulationData(){Value=0x5A,Name="PPLZ" },
            new EmulationData(){Value=0x43,Name="ESCP" },
            new EmulationData(){Value=0x30,Name="AUTO" },
            new EmulationData(){Value=0x55,Name="AUTO2" }
        };
        /// <summary>
        /// Resolution value with a label.
        /// </summary>
        public sealed class DPIData
        {
            public Int32 Value;
            public String Name;
        }
        /// <summary>
        /// Three resolutions. Each Name is the number followed by " DPI".
        /// </summary>
        public static DPIData[] strDPI = new DPIData[]
        {
            new DPIData(){Value=203,Name="203 DPI" },
            new DPIData(){Value=300,Name="300 DPI" },
            new DPIData(){Value=600,Name="600 DPI" },
        };
        #endregion

        #region command
        /// <summary>
        /// SNMP community string; "public" is the common default read community.
        /// </summary>
        public static String strCommunity = "public";
        /// <summary>
        /// sysObjectID, sysDescr and sysName are scalar objects of the standard MIB-II system
        /// group. The trailing .0 selects their single instance.
        /// </summary>
        public static String sysObjectID = "1.3.6.1.2.1.1.2.0";
        public static String sysDescr = "1.3.6.1.2.1.1.1.0";
        public static String sysName = "1.3.6.1.2.1.1.5.0";
        /// <summary>
        /// Unlike the other identifiers here, this one has no .0 suffix. It names a column of the
        /// MIB-II TCP connection table, so a request needs a row index appended or must walk the
        /// table with GetNext or GetBulk.
        /// </summary>
        public static String tcpConnLocalPort = "1.3.6.1.2.1.6.13.1.3";
        /// <summary>
        /// The remaining identifiers all sit under the subtree 1.3.6.1.4.1.1129, and each ends in
        /// .0, marking a scalar instance.
        /// </summary>
        public static String strRequestReset = "1.3.6.1.4.1.1129.1.2.1.1.1.5.1.0";
        public static String strDeviceModel = "1.3.6.1.4.1.1129.1.2.1.1.1.2.1.0";
        /// <summary>
        /// The three counters share the prefix ...1.1.3 and differ only in the next number: 2, 3
        /// and 4.
        /// </summary>
        public static String strCounterFeed = "1.3.6.1.4.1.1129.1.2.1.1.3.2.0";
        public static String strCounterPrint = "1.3.6.1.4.1.1129.1.2.1.1.3.3.0";
        public static String strCounterCut = "1.3.6.1.4.1.1129.1.2.1.1.3.4.0";
        /// <summary>
        /// Parameter objects sit under ...1.1.4.1 and are numbered non-consecutively: 1 to 7, 9, 19
        /// and 21 appear.
        /// </summary>
        public static String strParamFont = "1.3.6.1.4.1.1129.1.2.1.1.4.1.1.0";
        public static String strParamZero = "1.3.6.1.4.1.1129.1.2.1.1.4.1.2.0";
        public static String strParamEuroCode = "1.3.6.1.4.1.1129.1.2.1.1.4.1.21.0";
        public static String strParamForwardWait = "1.3.6.1.4.1.1129.1.2.1.1.4.1.9.0";
        public static String strParamFeedKey = "1.3.6.1.4.1.1129.1.2.1.1.4.1.19.0";
        public static String strParamSpeed = "1.3.6.1.4.1.1129.1.2.1.1.4.1.3.0";
        public static String strParamDataLength = "1.3.6.1.4.1.1129.1.2.1.1.4.1.4.0";
        public static String strParamStopBit = "1.3.6.1.4.1.1129.1.2.1.1.4.1.5.0";
        public static String strParamParity = "1.3.6.1.4.1.1129.1.2.1.1.4.1.6.0";
        public static String strParamControl = "1.3.6.1.4.1.1129.1.2.1.1.4.1.7.0";
        /// <summary>
        /// Sits under ...1.1.6.2, a different branch from the parameter and adjust objects.
        /// </summary>
        public static String strBASICEnable = "1.3.6.1.4.1.1129.1.2.1.1.6.2.1.0";
        /// <summary>
        /// Adjust objects sit under ...1.1.4.2 and are numbered 1, 2, 3 and 8.
        /// </summary>
        public static String strAdjustFeed = "1.3.6.1.4.1.1129.1.2.1.1.4.2.1.0";
        public static String strAdjustCut = "1.3.6.1.4.1.1129.1.2.1.1.4.2.2.0";
        public static String strAdjustBack ="1.3.6.1.4.1.1129.1.2.1.1.4.2.3.0";
        public static String strAdjustXAdjust ="1.3.6.1.4.1.1129.1.2.1.1.4.2.8.0";

        /// <summary>
        /// Network settings sit under ...1.1.5.1, numbered 1 to 5; the two DHCP objects follow
        /// under ...1.1.5.2.
        /// </summary>
        public static String strTCPIPAddress = "1.3.6.1.4.1.1129.1.2.1.1.5.1.1.0";
        public static String strTCPGatewayAddress = "1.3.6.1.4.1.1129.1.2.1.1.5.1.2.0";
        public static String strTCPSubnewMask = "1.3.6.1.4.1.1129.1.2.1.1.5.1.3.0";
        public static String strTCPSocketPortEnable = "1.3.6.1.4.1.1129.1.2.1.1.5.1.4.0";
        public static String strTCPSocketPortNumber = "1.3.6.1.4.1.1129.1.2.1.1.5.1.5.0";
        public static String strDHCPEnable = "1.3.6.1.4.1.1129.1.2.1.1.5.2.1.0";
        public static String strDHCPID = "1.3.6.1.4.1.1129.1.2.1.1.5.2.2.0";
        #endregion

        #region error code
        /// <summary>
        /// Maps one status or error bit to a STATUS_ key, or to an empty name.
        /// </summary>
        public sealed class ErrorData
        {
            /// <summary>
            /// UInt32 because the highest bit used, 0x80000000, exceeds Int32.MaxValue.
            /// </summary>
            public UInt32 Value;
            public String Name;
        };
        #region device status information
        /// <summary>
        /// Every entry after the first is a single bit, so a status word can have several set at
        /// once. For example, 0x00000009 matches both the 0x1 and 0x8 entries. Several bits share
        /// one key: 0x20 and 0x40, four bits from 0x4000 to 0x20000, and 0x100, 0x200, 0x400 and
        /// 0x1000, which reuse the zero entry's key. Other bits map to an empty name. 0x00400000
        /// and the bits from 0x01000000 to 0x20000000 have no entry.
        /// </summary>
        public static ErrorData[] strStatus = new ErrorData[]
        {
            new ErrorData(){Value=0x00000000,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00000001,Name="STATUS_HEAD_OPEN"},
            new ErrorData(){Value=0x00000002,Name="STATUS_ON_LINE_OPERATING"},
            new ErrorData(){Value=0x00000004,Name="STATUS_ACCESSED_BY_OTHER"},
            new ErrorData(){Value=0x00000008,Name="STATUS_PAUSE"},
            new ErrorData(){Value=0x00000010,Name="STATUS_ON_LINE_WAITING"},
            new ErrorData(){Value=0x00000020,Name="STATUS_SAVING"},
            new ErrorData(){Value=0x00000040,Name="STATUS_SAVING"},
            new ErrorData(){Value=0x00000080,Name="STATUS_UPDATING_FW_NOW"},
            new ErrorData(){Value=0x00000100,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00000200,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00000400,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00000800,Name=""},
            new ErrorData(){Value=0x00001000,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00002000,Name=""},
            new ErrorData(){Value=0x00004000,Name="STATUS_MEDIA_CALIBRATION"},
            new ErrorData(){Value=0x00008000,Name="STATUS_MEDIA_CALIBRATION"},
            new ErrorData(){Value=0x00010000,Name="STATUS_MEDIA_CALIBRATION"},
            new ErrorData(){Value=0x00020000,Name="STATUS_MEDIA_CALIBRATION"},
            new ErrorData(){Value=0x00040000,Name=""},
            new ErrorData(){Value=0x00080000,Name=""},
            new ErrorData(){Value=0x00100000,Name=""},
            new ErrorData(){Value=0x00200000,Name="STATUS_STANDBY"},
            new ErrorData(){Value=0x00800000,Name=""},
            new ErrorData(){Value=0x40000000,Name=""},
            new ErrorData(){Value=0x80000000,Name=""}
        };
        #endregion

        #region device error information
        /// <summary>
        /// One entry per bit for all 27 bits from 0x00000001 to 0x04000000, plus the zero entry;
        /// bits above 0x04000000 have none. Bits 0x1000 to 0x4000 carry empty names. Two adjacent
        /// bits share each of the Bluetooth and wireless-LAN keys: 0x8000 with 0x10000, and 0x20000
        /// with 0x40000.
        /// </summary>
        public static ErrorData[] strError = new ErrorData[]
        {
            new ErrorData(){Value=0x00000000,Name="STATUS_ON_LINE_READY"},
            new ErrorData(){Value=0x00000001,Name="STATUS_COMMAND_ERROR"},
            new ErrorData(){Value=0x00000002,Name="STATUS_COMMS_ERROR"},
            new ErrorData(){Value=0x00000004,Name="STATUS_PAPER_JAM"},
            new ErrorData(){Value=0x00000008,Name="STATUS_CUTTER_ERROR"},
            new ErrorData(){Value=0x00000010,Name="STATUS_NO_PAPER"},
            new ErrorData(){Value=0x00000020,Name="STATUS_EXCESS_HEAD_TEMP"},
            new ErrorData(){Value=0x00000040,Name="STATUS_RIBBON_ERROR"},
            new ErrorData(){Value=0x00000080,Name="STATUS_NO_PAPER_LAST_LABEL"},
            new ErrorData(){Value=0x00000100,Name="STATUS_UM_WRITE_ERROR"},
            new ErrorData(){Value=0x00000200,Name="STATUS_UM_ERASE_ERROR"},
            new ErrorData(){Value=0x00000400,Name="STATUS_UM_SAVING_ERROR"},
            new ErrorData(){Value=0x00000800,Name="STATUS_LOW_BATTERY"},
            new ErrorData(){Value=0x00001000,Name=""},
            new ErrorData(){Value=0x00002000,Name=""},
            new ErrorData(){Value=0x00004000,Name=""},
            new ErrorData(){Value=0x00008000,Name="STATUS_BLUETOOTH_ERROR"},
            new ErrorData(){Value=0x00010000,Name="STATUS_BLUETOOTH_ERROR"},
            new ErrorData(){Value=0x00020000,Name="STATUS_WIRELESSLAN_ERROR"},
            new ErrorData(){Value=0x00040000,Name="STATUS_WIRELESSLAN_ERROR"},
            new ErrorData(){Value=0x00080000,Name="STATUS_HEAD_ERROR"},
            new ErrorData(){Value=0x00100000,Name="STATUS_EEPROM_BACKUP_ERROR"},
            new ErrorData(){Value=0x00200000,Name="STATUS_REBOOT_COMMAND_ERROR"},
            new ErrorData(){Value=0x00400000,Name="STATUS_REBOOT_CANCEL_KEY_ERROR"},
            new ErrorData(){Value=0x00800000,Name="STATUS_EMERGENCY_STOP_ERROR"},
            new ErrorData(){Value=0x01000000,Name="STATUS_HEAD_OPEN_ERROR"},
            new ErrorData(){Value=0x02000000,Name="STATUS_UPDATING_FW_ERROR"},
            new ErrorData(){Value=0x04000000,Name="STATUS_TPH_ERROR"}
        };
        #endregion

        #region firmware burn error information
        /// <summary>
        /// A subset of strError: the same five values with the same keys. There is no zero entry,
        /// so a word of 0 matches nothing here.
        /// </summary>
        public static ErrorData[] strBurnError = new ErrorData[]
        {
            new ErrorData(){Value=0x00000001,Name="STATUS_COMMAND_ERROR"},
            new ErrorData(){Value=0x00000100,Name="STATUS_UM_WRITE_ERROR"},
            new ErrorData(){Value=0x00000200,Name="STATUS_UM_ERASE_ERROR"},
            new ErrorData(){Value=0x00000400,Name="STATUS_UM_SAVING_ERROR"},
            new ErrorData(){Value=0x02000000,Name="STATUS_UPDATING_FW_ERROR"}
        };
        #endregion
        #endregion

        #region wireless lan setting
        /// <summary>
        /// Each wireless-LAN table starts with Command -1 labelled Disable, followed by commands
        /// counting up from 0 without gaps. The array index is therefore Command + 1: index 3 is
        /// WPA2-Personal with Command 2.
        /// </summary>
        public static CommandData[] strAuthentication = new CommandData[]
        {
            new CommandData(){Command=-1,Name="Disable" },
            new CommandData(){Command=0,Name="Open" },
            new CommandData(){Command=1,Name="WPA-Personal" },
            new CommandData(){Command=2,Name="WPA2-Personal" },
            new CommandData(){Command=3,Name="802.1X" },
            new CommandData(){Command=4,Name="WPA-Enterprise" },
            new CommandData(){Command=5,Name="WPA2-Enterprise" }
        };
        /// <summary>
        /// Three entries, Commands -1, 0 and 1.
        /// </summary>
        public static CommandData[] strWEP = new CommandData[]
        {
            new CommandData(){Command=-1,Name="Disable" },
            new CommandData(){Command=0,Name="OFF" },
            new CommandData(){Command=1,Name="ON" }
        };
        /// <summary>
        /// Index equals Command + 1 here too: AES is Command 2 at index 3.
        /// </summary>
        public static CommandData[] strWPAEncryption = new CommandData[]
        {
            new CommandData(){Command=-1,Name="Disable" },
            new CommandData(){Command=0,Name="AUTO" },
            new CommandData(){Command=1,Name="TKIP" },
            new CommandData(){Command=2,Name="AES" }
        };
        /// <summary>
        /// Six entries, Commands -1 through 4.
        /// </summary>
        public static CommandData[] strEAP = new CommandData[]
        {
            new CommandData(){Command=-1,Name="Disable" },
            new CommandData(){Command=0,Name="LEAP" },
            new CommandData(){Command=1,Name="EAP-TLS" },
            new CommandData(){Command=2,Name="EAP-TTLS" },
            new CommandData(){Command=3,Name="PEAP" },
            new CommandData(){Command=4,Name="EAP-FAST" }
        };
        /// <summary>
        /// Country entry with a numeric code and a min-to-max integer range.
        /// </summary>
        public sealed class CountryCode
        {
            /// <summary>
            /// Equals the entry's array index in strCountryList, because codes run from 0x00 to
            /// 0x35 without gaps.
            /// </summary>
            public UInt32 Code;
            public String Country;
            /// <summary>
            /// 1 in every entry of strCountryList.
            /// </summary>
            public Int32 min;
            /// <summary>
            /// 11 for U.S.A., Canada, Mexico and Brazil; 13 for every other entry.
            /// </summary>
            public Int32 max;
        }
        /// <summary>
        /// Fifty-four entries with codes 0 to 53 in order, so strCountryList[code] reaches an entry
        /// directly. A code above 0x35 indexes past the end and throws IndexOutOfRangeException.
        /// </summary>
        public static CountryCode[] strCountryList = new CountryCode[]
        {
            new CountryCode(){ Code = 0x00, Country = "U.S.A.", min=1, max=11 },
            new CountryCode(){ Code = 0x01, Country = "Australia", min=1, max=13  },
            new CountryCode(){ Code = 0x02, Country = "Austria", min=1, max=13  },
            new CountryCode(){ Code = 0x03, Country = "Belgium", min=1, max=13  },
            new CountryCode(){ Code = 0x04, Country = "Bulgaria", min=1, max=13  },
            new CountryCode(){ Code = 0x05, Country = "Canada", min=1, max=11  },
            new CountryCode(){ Code = 0x06, Country = "Switzerland", min=1, max=13  },
            new CountryCode(){ Code = 0x07, Country = "China", min=1, max=13  },
            new CountryCode(){ Code = 0x08, Country = "Cyprus", min=1, max=13  },
            new CountryCode(){ Code = 0x09, Country = "Czech Republic", min=1, max=13  },
            new CountryCode(){ Code = 0x0A, Country = "Germany", min=1, max=13  },
            new CountryCode(){ Code = 0x0B, Country = "Denmark", min=1, max=13  },
            new CountryCode(){ Code = 0x0C, Country = "Spain", min=1, max=13  },
            new CountryCode(){ Code = 0x0D, Country = "Estonia", min=1, max=13  },
            new CountryCode(){ Code = 0x0E, Country = "Finland", min=1, max=13  },
            new CountryCode(){ Code = 0x0F, Country = "France", min=1, max=13  },
            new CountryCode(){ Code = 0x10, Country = "United Kingdom", min=1, max=13  },
            new CountryCode(){ Code = 0x11, Country = "Greece", min=1, max=13  },
            new CountryCode(){ Code = 0x12, Country = "Hong Kong", min=1, max=13  },
            new CountryCode(){ Code = 0x13, Country = "Croatia", min=1, max=13  },
            new CountryCode(){ Code = 0x14, Country = "Hungary", min=1, max=13  },
            new CountryCode(){ Code = 0x15, Country = "Ireland", min=1, max=13  },
            new CountryCode(){ Code = 0x16, Country = "Iceland", min=1, max=13  },
            new CountryCode(){ Code = 0x17, Country = "Italy", min=1, max=13  },
            new CountryCode(){ Code = 0x18, Country = "Republic of Korea", min=1, max=13  },
            new CountryCode(){ Code = 0x19, Country = "Liechtenstein", min=1, max=13  },
            new CountryCode(){ Code = 0x1A, Country = "Lithuania", min=1, max=13  },
            new CountryCode(){ Code = 0x1B, Country = "Luxembourg", min=1, max=13  },
            new CountryCode(){ Code = 0x1C, Country = "Latvia", min=1, max=13  },
            new CountryCode(){ Code = 0x1D, Country = "Mexico", min=1, max=11  },
            new CountryCode(){ Code = 0x1E, Country = "Malta", min=1, max=13  },
            new CountryCode(){ Code = 0x1F, Country = "Netherlands", min=1, max=13  },
            new CountryCode(){ Code = 0x20, Country = "Norway", min=1, max=13  },
            new CountryCode(){ Code = 0x21, Country = "New Zealand", min=1, max=13  },
            new CountryCode(){ Code = 0x22, Country = "Poland", min=1, max=13  },
            new CountryCode(){ Code = 0x23, Country = "Portugal", min=1, max=13  },
            new CountryCode(){ Code = 0x24, Country = "Romania", min=1, max=13  },
            new CountryCode(){ Code = 0x25, Country = "Slovakia", min=1, max=13  },
            new CountryCode(){ Code = 0x26, Country = "Slovenia", min=1, max=13  },
            new CountryCode(){ Code = 0x27, Country = "Sweden", min=1, max=13  },
            new CountryCode(){ Code = 0x28, Country = "Taiwan", min=1, max=13  },
            new CountryCode(){ Code = 0x29, Country = "Republic of South Africa", min=1, max=13  },
            new CountryCode(){ Code = 0x2A, Country = "Europe", min=1, max=13  },
            new CountryCode(){ Code = 0x2B, Country = "Malaysia", min=1, max=13  },
            new CountryCode(){ Code = 0x2C, Country = "Singapore", min=1, max=13  },
            new CountryCode(){ Code = 0x2D, Country = "Vietnam", min=1, max=13  },
            new CountryCode(){ Code = 0x2E, Country = "Philippines", min=1, max=13  },
            new CountryCode(){ Code = 0x2F, Country = "Indonesia", min=1, max=13  },
            new CountryCode(){ Code = 0x30, Country = "Thailand", min=1, max=13  },
            new CountryCode(){ Code = 0x31, Country = "India", min=1, max=13  },
            new CountryCode(){ Code = 0x32, Country = "Brazil", min=1, max=11  },
            new CountryCode(){ Code = 0x33, Country = "Argentina", min=1, max=13  },
            new CountryCode(){ Code = 0x34, Country = "Myanmar", min=1, max=13  },
            new CountryCode(){ Code = 0x35, Country = "Russia", min=1, max=13  },
        };
        #endregion
    }
}

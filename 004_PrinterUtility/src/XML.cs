using BarcodePrinter_API.Comm;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Common_Method;
using Common_Method.BarcodePrinter_Dialog;
using BarcodePrinter_API.Comm.SNMP;

namespace Printer_Utility
{
    /// <summary>
    /// XML記錄檔
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class XML
    {
        //Menu
        public string Version;           //設定檔版本號(兼容用)
        public int DefaultWidth;                        //開啟程式預設大小
        public int DefaultHeight;
        public int Width;
        public int Height;
        public bool Menu_EnabledAutoDetectUSB;        //開啟程式自動偵測USB printer
        public int Menu_WriteTimeout;
        public int Menu_ReadTimeout;
        public bool Menu_EnabledAddDateTimeInfo;        //遇到錯誤時，存檔時是否自動增加日期及時間
        public string Menu_Language;           //程式語言版本，Chinese or English

        //MainForm
        public string Main_CurrentPortName;                   //目前的通訊埠
        public string Main_CurrentModel;                      //目前的型號
        public int Main_CurrentEmulationValue;               //目前的模擬碼值
        public string Main_CurrentDPI;
        public string Main_USBDevicePath;                     //目前的印表機名稱(USB)
        public string Main_USBModelName;      //目前的印表機可用型號名稱(USB)
        public string Main_LPTName;                      //目前的印表機設定(LPT)
        public string Main_OutputFileName;                    //目前的匯出檔案路徑及名稱
        public string Main_COMName;                           //目前的印表機設定(COM)
        public int Main_BaudRate;
        public int Main_DataBits;
        public SerialParity Main_Parity;
        public SerialStopBits Main_StopBits;
        public SerialHandshake Main_Handshake;
        public string Main_LAN_Address;                       //目前的印表機設定(LAN)
        public int Main_LAN_PortNumber;
        public string Main_MultiLAN_Address;
        public int Main_MultiLAN_PortNumber;
        public TCPDialog.TCPListItem[] Main_MultiLAN_AddressList;

        //Download
        public string Download_Firmware_AtmelSystemBinPath;               //記錄.bin所在目錄
        public ViewItem_Bin[] Download_Firmware_List;                     //韌體檔案清單
        public bool Download_Firmware_CheckedDownloadToMemory;        //是否存到記憶體中

        public ViewItem_File[] Download_Basic_MainList;                   //BASIC檔案清單
        public ViewItem_File[] Download_BasicDataList;                    //BASICData檔案清單
        public ViewItem_File[] Download_General_List;                     //File檔案清單

        public ViewItem_File[] Download_Font_List;                        //HDPlus字型檔清單
        public ViewItem_File[] Download_Font_General_List;                //字型檔清單(General)

        public ViewItem_File[] Download_Graphics_List;                   //Graphics(bmp...)檔清單
        public bool Download_Graphics_CheckedEmulation;              //是否DL到目前的模擬中
        public int Download_Graphics_EmulationIndex;                 //要DL到哪個模擬進去
        public string Download_Graphics_GraphicsID;                  //預設存到本機上的ID(僅model支援才會回傳)

        //Parameter
        public int Parameter_COM_BaudRate;                               //傳輸速度
        public int Parameter_COM_DataLength;                             //資料位元長度
        public int Parameter_COM_ParityIndex;                            //同位設定
        public int Parameter_COM_StopBit;                                //停止位元
        public int Parameter_COM_FlowControlIndex;                       //流量控制
        public string Parameter_LAN_IP;                                  //IP Address
        public string Parameter_LAN_Submask;                             //Submask
        public string Parameter_LAN_Gateway;                             //Gateway
        public int Parameter_LAN_SocketIndex;                            //Protocol
        public int Parameter_LAN_PortNumber;                             //Port
        public int Parameter_LAN_SNMPIndex;                              //SNMP
        public int Parameter_LAN_DHCPIndex;                              //DHCP
        public string Parameter_LAN_HostName;                            //Host Name
        public string Parameter_LAN_ClientID;                            //Client ID
        public int Parameter_LAN_Trap1Index;                             //Event Nofication
        public string Parameter_LAN_Trap1Address;                        //Trap1 Address
        public int Parameter_LAN_Trap2Index;                             //Event Nofication
        public string Parameter_LAN_Trap2Address;                        //Trap2 Address
        public string Parameter_LAN_WINS;                                //Server Address
        public string Parameter_LAN_NetBIOSName;                         //NetBIOS Name
        public int Parameter_LANIPV6_ModeIndex;                          //Mode
        public int Parameter_LANIPV6_TypeIndex;                          //Type
        public string Parameter_LANIPV6_IP;                              //IP
        public string Parameter_LANIPV6_InterfaceID;                     //Interface ID
        public bool Parameter_WLAN_CheckedInit;
        public int Parameter_WLAN_JoinIndex;                             //Join
        public int Parameter_WLAN_Country;                               //Country
        public int Parameter_WLAN_Channel;                               //Channel
        public string Parameter_WLAN_SSID;                               //SSID
        public string Parameter_WLAN_Device_ID;                          //Device ID
        public int Parameter_WLAN_PortNumber;                            //Printer Port Number
        public int Parameter_WLAN_DHCPIndex;                             //DHCP
        public string Parameter_WLAN_IP;                                 //IP Address
        public string Parameter_WLAN_Submask;                            //Submask
        public string Parameter_WLAN_Gateway;                            //Gateway
        public int Parameter_WLAN_Authentication;                        //Authentication
        public int Parameter_WLAN_WPA_Encryption;                        //Encryption
        public string Parameter_WLAN_WPA_Key;                            //Key
        public int Parameter_WLAN_WEP;                                   //WEP
        public string Parameter_WLAN_WEP_KeyIndex;                       //Key Setting
        public int Parameter_WLAN_WEP_InputTypeIndex;                    //Input Type
        public string Parameter_WLAN_WEP_Key1;                           //Key 1
        public string Parameter_WLAN_WEP_Key2;                           //Key 2
        public string Parameter_WLAN_WEP_Key3;                           //Key 3
        public string Parameter_WLAN_WEP_Key4;                           //Key 4
        public int Parameter_WLAN_EAP_Method;                            //EAP Method
        public string Parameter_WLAN_EAP_UserName;                       //User Name
        public string Parameter_WLAN_EAP_Password;                       //Password
        public string Parameter_Bluetooth_Pincode;                       //Bluetooth Pincode
        public string Parameter_Bluetooth_DeviceName;                    //Bluetooth Device Name
        public int Parameter_Bluetooth_InquiryIndex;                     //Bluetooth Inquiry
        public int Parameter_SBPLGeneral_SensorTypeIndex;                //SBPL General Sensor Type
        public int Parameter_SBPLGeneral_PrintMethodIndex;               //SBPL General Print Method
        public int Parameter_SBPLGeneral_FeedKeyIndex;                   //SBPL General Feed Key
        public int Parameter_SBPLGeneral_AutoHeadCheckIndex;             //SBPL General Auto Head Check
        public int Parameter_SBPLGeneral_AutoCalibrationIndex;           //SBPL General Auto Calibration
        public int Parameter_SBPLGeneral_ReprintAfterErrorIndex;         //SBPL General Reprint After Error
        public int Parameter_SBPLGeneral_PrintDarkness;                  //SBPL General Print Darkness
        public int Parameter_SBPLGeneral_PrintSpeed;                     //SBPL General Print Speed
        public int Parameter_SBPLGeneral_StopPositionForCutterIndex;     //SBPL General Stop Position for Cutter
        public int Parameter_SBPLGeneral_StopPositionForDispenserIndex;  //SBPL General Stop Position for Dispenser
        public int Parameter_SBPLGeneral_TearOffWaitIndex;               //SBPL General Tear Off Wait
        public int Parameter_SBPLGeneral_TearOffWaitTime;                //SBPL General Tear Off Wait Time
        public int Parameter_SBPLGeneral_ZeroSlashIndex;                 //SBPL General Zero Slash
        public int Parameter_SBPLGeneral_LabelWidth;                     //SBPL General Label Width
        public int Parameter_SBPLGeneral_LabelHeight;                    //SBPL General Label Height
        public int Parameter_SBPLGeneral_PositionX;                      //SBPL General Label Vertical
        public int Parameter_SBPLGeneral_PositionY;                      //SBPL General Label Horizontal
        public int Parameter_SBPLGeneral_Continuous;                     //SBPL General Continuous
        public int Parameter_SBPLGeneral_TearOff;                     //SBPL General Tear Off Offset
        public int Parameter_SBPLGeneral_Cutter;                     //SBPL General Cutter Offset
        public int Parameter_SBPLGeneral_StatusIndex;                    //SBPL General Non Protocol Status
        public bool Parameter_SBPLGeneral_CheckedNonProtocol;        //SBPL General Non Protocol Setting
        public int Parameter_SBPLGeneral_STXCode;                        //SBPL General Non Protocol STX Code
        public int Parameter_SBPLGeneral_ETXCode;                        //SBPL General Non Protocol ETX Code
        public int Parameter_SBPLGeneral_ESCCode;                        //SBPL General Non Protocol ESC Code
        public int Parameter_SBPLGeneral_ENQCode;                        //SBPL General Non Protocol ENQ Code
        public int Parameter_SBPLGeneral_CANCode;                        //SBPL General Non Protocol CAN Code
        public int Parameter_SBPLGeneral_NULLCode;                       //SBPL General Non Protocol NULL Code
        public int Parameter_SBPLGeneral_OfflineCode;                    //SBPL General Non Protocol Offline Code
        public int Parameter_TPCLGeneral_CharCodeIndex;                  //TPCL General Character Code Mode
        public int Parameter_TPCLGeneral_ZeroFontIndex;                  //TPCL General Zero Font
        public byte Parameter_TPCLGeneral_EUROCode;                      //TPCL General EURO Code
        public int Parameter_TPCLGeneral_MaxiCodeSpecIndex;              //TPCL General MaxiCode Spec
        public int Parameter_TPCLGeneral_RibbonSensorIndex;              //TPCL General Ribbon Sensor
        public int Parameter_TPCLGeneral_MultipleLabelIndex;             //TPCL General Multiple Label
        public int Parameter_TPCLGeneral_FeedKeyIndex;                   //TPCL General Feed Key
        public int Parameter_TPCLGeneral_AutoHeadCheckIndex;             //TPCL General Auto Head Check
        public int Parameter_TPCLGeneral_AutoCalibrationIndex;           //TPCL General Auto Calibration
        public int Parameter_TPCLGeneral_ReprintAfterErrorIndex;         //TPCL General Reprint After Error
        public int Parameter_TPCLGeneral_ForwardFeedWaitIndex;           //TPCL General Forward Feed Wait
        public int Parameter_TPCLGeneral_PositionX;                      //TPCL General Label Vertical
        public int Parameter_TPCLGeneral_BASICInterpreterIndex;          //TPCL General BASIC Interpreter
        public int Parameter_TPCLGeneral_RTCBatteryCheckIndex;           //TPCL General RTC Battery Check
        public int Parameter_TPCLGeneral_RTCRenewalIndex;                //TPCL General RTC Renewal
        public int Parameter_TPCLGeneral_ControlCodeIndex;               //TPCL General Control Code
        public string Parameter_TPCLGeneral_ProductSerialNumber;         //TPCL General Product Serial Number
        public int Parameter_TPCLGeneral_DestinationIndex;               //TPCL General Destination
        public int Parameter_PPLZGeneral_SensorTypeIndex;                //PPLZ General SensorType
        public int Parameter_PPLZGeneral_PrintMethodIndex;               //PPLZ General PrintMethod
        public int Parameter_PPLZGeneral_FeedKeyIndex;                   //PPLZ General FeedKey
        public int Parameter_PPLZGeneral_AutoHeadCheckIndex;             //PPLZ General AutoHeadCheck
        public int Parameter_PPLZGeneral_MultipleLabelIndex;             //PPLZ General Multiple Label
        public int Parameter_PPLZGeneral_CalibrationModeIndex;           //PPLZ General Calibration Mode
        public int Parameter_PPLZGeneral_CutModeIndex;                   //PPLZ General Cut Mode       
        public int Parameter_PPLZGeneral_BuzzerIndex;                    //PPLZ General Buzzer
        public int Parameter_PPLZGeneral_DateTimeModeIndex;              //PPLZ General DateTimeMode
        public int Parameter_PPLZGeneral_AutoCalibrationIndex;           //PPLZ General AutoCalibration
        public int Parameter_PPLZGeneral_ReprintAfterErrorIndex;         //PPLZ General ReprintAfterError
        public int Parameter_PPLZGeneral_PrintDarkness;                  //PPLZ General Print Darkness
        public int Parameter_PPLZGeneral_PrintSpeed;                     //PPLZ General Print Speed
        public int Parameter_PPLZGeneral_LabelWidth;                     //PPLZ General Label Width
        public int Parameter_PPLZGeneral_LabelHeight;                    //PPLZ General Label Height
        public int Parameter_PPLZGeneral_PositionX;                      //PPLZ General Label Vertical
        public int Parameter_PPLZGeneral_PositionY;                      //PPLZ General Label Horizontal
        public int Parameter_PPLZGeneral_TearOff;                       //PPLZ General Tear Off Offset
        public int Parameter_PPLZGeneral_Cutter;                       //PPLZ General Cutter Offset
        public int Parameter_PPLZGeneral_BigGap;                       //PPLZ General Big Gap
        public ViewItem_General[] SNMP_General_Group_List;                  //SNMP Group ViewItem List

        public int SNMP_General_CharCodeIndex;                           //SNMP General Character Code Mode
        public int SNMP_General_ZeroFontIndex;                           //SNMP General Zero Font
        public byte SNMP_General_EUROCode;                               //SNMP General EURO Code
        public int SNMP_General_ForwardFeedWaitIndex;                    //SNMP General Forward Feed Wait
        public int SNMP_General_FeedKeyIndex;                            //SNMP General Feed Key
        public int SNMP_Device_BaudRate;                                 //SNMP Device Baud Rate
        public int SNMP_Device_DateLength;                               //SNMP Device Date Length
        public int SNMP_Device_ParityIndex;                              //SNMP Device Parity
        public int SNMP_Device_StopBit;                                  //SNMP Device Stop Bit
        public int SNMP_Device_FlowControlIndex;                         //SNMP Device Flow Control
        public int SNMP_Option_BASICInterpreterIndex;                    //SNMP Option BASIC Interpreter
        public int SNMP_Adjust_Feed;      //SNMP Adjust Feed Origin
        public int SNMP_Adjust_Cut;       //SNMP Adjust Cut Origin
        public int SNMP_Adjust_Back;      //SNMP Adjust Back Origin
        public int SNMP_Adjust_PositionX;                                //SNMP Adjust Vertical
        public string SNMP_Network_IP;                                   //SNMP Network IP
        public string SNMP_Network_Submask;                              //SNMP Network Submask
        public string SNMP_Network_Gateway;                              //SNMP Network Gateway
        public int SNMP_Network_SocketIndex;                             //SNMP Network Port (Enable/Disable)
        public int SNMP_Network_PortNumber;                              //SNMP Network Port (PortNumber)
        public int SNMP_Network_DHCPIndex;                               //SNMP Network DHCP
        public string SNMP_Network_ClientID;                             //SNMP Network Client ID

        //Font
        public int Font_Multibyte_CodepageIndex;                         //Multibyte Charicter Set
        public int Font_Multibyte_FontID;                                //Multibyte Select Font
        public string Font_Multibyte_SavePath;                           //Multibyte File Save Path
        public bool Font_Multibyte_EnabledSelectCharFile;                //Multibyte Enabled Select Rul File
        public bool Font_Multibyte_EnabledFixedPitchOnly;                //Multibyte Enabled Fixed Pitch Only
        public decimal Font_Multibyte_BrightnessThreshold;          //Multibyte Brightness Threshold
        public int Font_Multibyte_TopSpace;                              //Multibyte Font Border Top Space
        public int Font_Multibyte_BottomSpace;                           //Multibyte Font Border Bottom Space
        public bool Font_Multibyte_EnabledSaveCharGraphicsDrawArea;      //Multibyte 是否存出字型外框圖
        public bool Font_Multibyte_EnabledSaveCharGraphicsDrawArea1bpp;  //Multibyte 是否存出字型外框圖(1bpp)
        public bool Font_Multibyte_EnabledSaveCharGraphicsConverted1bpp; //Multibyte 是否存出轉換後字型外框圖(1bpp)
        public string Font_Multibyte_SaveCharPicture_SavePath;           //Multibyte 存出字型外框圖路徑
        public string Font_FontEdit_FilePath;                            //FontEdit 記錄本機上選取的DECO內文或CXP檔檔名的路徑及檔名

        //Tools
        //SingleCommand
        public int Tool_SingleCommand_SingleIndex;                    //記錄單一指令，於combox所在的index
        public int Tool_SingleCommand_SelectEmulationIndex;           //切換模擬
        public int Tool_SingleCommand_MediaCalibrationIndex;          //耗材校正模式
        public int Tool_SingleCommand_RibbonCalibrationIndex;         //色帶或標籤校正模式
        public int Tool_SingleCommand_RibbonLength;                   //色帶長度校正量
        public int Tool_SingleCommand_SensorOffsetUserIndex;          //調整使用位置感應器
        public int Tool_SingleCommand_SensorOffsetUserLength;         //使用位置感應器調整量
        public int Tool_SingleCommand_ClearStorageIndex;              //清除本機檔案
        public int Tool_SingleCommand_CutActionIndex;                 //切刀動作模式
        public int Tool_SingleCommand_TrackingIndex;                  //尋找標籤偏移
        public int Tool_SingleCommand_SleepTime;                      //一個指令動作sleep多久時間
        public int Tool_SingleCommand_WinUSBIndex;                    //WinUSB 的選項值

        //TestCommand
        public decimal Test_Command_SleepTime_Blocksize;                //Blocksize大小
        public decimal Test_Command_Blocksize;                          //每Blocksize bytes睡多久時間
        public bool Test_Command_EnabledOpenCloseEachFile;              //是否每送一檔開關
        public bool Test_Command_EnabledOpenCloseEachRound;             //是否每n圈開關
        public decimal Test_Command_SleepTime_SendFile;                 //送檔後暫停多久再送下個檔
        public decimal Test_Command_SleepTime_RoundTime;                //每輪暫停時間
        public decimal Test_Command_RoundTimes;                         //送檔圈數
        public bool Test_Command_CheckedGetSavePicture;                 //是否取得圖檔
        public string Test_Command_SavePath;                            //儲存路徑
        public ViewItem_File[] Test_Command_List;                       //TestCommand清單
        public ViewItem_File[] Test_Command_List2;                      //TestCommand清單
        public ViewItem_File[] Test_Command_List3;                      //TestCommand清單
        public ViewItem_File[] Test_Command_List4;                      //TestCommand清單
        public ViewItem_File[] Test_Command_List5;                      //TestCommand清單
        public string Test_Command_Group1;                              //TestCommand Group 1名稱
        public string Test_Command_Group2;                              //TestCommand Group 2名稱
        public string Test_Command_Group3;                              //TestCommand Group 3名稱
        public string Test_Command_Group4;                              //TestCommand Group 4名稱
        public string Test_Command_Group5;                              //TestCommand Group 5名稱

        //ImageCompare
        public string Test_ImageCompare_Contrast;                       //比對正確圖檔
        public string Test_ImageCompare_Comparison;                     //比對目標圖檔
        public string Test_ImageCompare_Result;                         //結果圖檔

        //InterfaceTest
        public decimal Test_InterfaceTest_SleepTime_RoundTime;    //每輪暫停時間
        public decimal Test_InterfaceTest_RoundTimes;             //送檔圈數

        //InternalTool
        public int InternalTool_EEPROM_EEPROMIndex;                     //記錄combobox1的Index是什麼(EERPOM工具)
        public int InternalTool_EEPROM_DefaultIndex;                    //記錄combobox2的Index是什麼(EERPOM工具)
        public int InternalTool_EEPROM_GettingIndex;                    //記錄combobox1的Index是什麼(取得EERPOM資料)
        public string InternalTool_EEPROM_GettingPath;                  //記錄取得EEPROM值存檔路徑
        public int InternalTool_EEPROM_SettingIndex;                    //記錄combobox2的Index是什麼(設定EERPOM資料)
        public ViewItem_File[] InternalTool_EEPROM_List;                //記錄取得EEPROM值

        public string InternalTool_HardwareInfo_ProductSerialNumber;    //記錄產品序號HardwareInfo
        public string InternalTool_HardwareInfo_USBSerialNumber;        //記錄使用USB的SN碼
        public string InternalTool_HardwareInfo_MACAddress;             //記錄MAC Address

        public string InternalTool_SNMP_Contact;                        //記錄連絡資訊
        public string InternalTool_SNMP_Name;                           //記錄連絡名稱(SNMP更改機器名稱)
        public string InternalTool_SNMP_Location;                       //記錄位置(連絡處所)(SNMP更改機器位置)
        public string InternalTool_SNMP_GeneralCurrentOperator;         //記錄現場負責人(SNMP更改現場負責人)
        public string InternalTool_SNMP_GeneralServicePerson;           //記錄General廠商人員(SNMP更改Service)

        public string InternalTool_Checksum_Filename;                   //計算檔案檢查碼

        public string InternalTool_Authentication_ProductSerialNumber;  //記錄產品序號Authentication

        public int InternalTool_Storage_TypeIndex;                      //Storage種類
        public int InternalTool_Storage_NumberSystemIndex;              //Storage數字進位系統
        public decimal InternalTool_Storage_TotalSize;                  //SensorCalibraation本機空間總大小(kbytes)
        public decimal InternalTool_Storage_BlockSize;                  //SensorCalibration本機每次檢查空間大小(kbytes)
        public int InternalTool_Storage_FunctionIndex;                  //選擇Storage功能
        public decimal InternalTool_Storage_StartAddress;               //Storage記錄位址
        public decimal InternalTool_Storage_Size;                       //Storage功能需要動作大小
        public string InternalTool_Storage_ReadSavePath;                //儲存讀取結果路徑
        public string InternalTool_Storage_WriteFilePath;               //輸入寫的檔案檔名
        public string InternalTool_Analyze_FilePath;                    //分析檔案路徑

        public int InternalTool_FileSplit_FileSplitIndex;               //檔案切割模式
        public bool InternalTool_FileSplit_CheckedSkip;                 //遇到修改日期相同就跳過
        public int InternalTool_FileSplit_StartNumber;                  //部分位元組切割起始byte固定值
        public int InternalTool_FileSplit_EndNumber;                    //部分位元組切割結尾byte固定值
        public string InternalTool_FileSplit_FilePath;                  //切割檔案路徑
        public string InternalTool_FileSplit_SavePath;                  //切割後檔繳交路徑

        /// <summary>
        /// 假如我config檔維護要加欄位，並且有規範預設值10，而之後當config檔新added要使用時(Get default)。
        /// 因為某些class為null值時，就會發生 Object reference not set to an instance of an object
        /// 所以拿Init取代native struct的預設值。
        /// </summary>
        //方便處理值為null
        public XML()
        {
            // The constructor fills every field through Init, so list fields start as null but
            // string and value fields always hold a defined default. A deserializer that calls
            // this constructor leaves a field at its default when the saved file does not contain
            // it.
            Init();
        }

        /// <summary>
        /// 給予預設值(同native struct)
        /// </summary>
        public void Init()
        {
            // The desktop folder is looked up once and reused for every default save path below,
            // so all of those paths start in the same folder.
            string DesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            //初始化Menu
            Version = "";   //預設為空值讓File I/O怕會有意料之外錯誤
            DefaultWidth = 1024;                    //開啟程式預設大小
            DefaultHeight = 746;
            // Width and Height must be assigned after DefaultWidth and DefaultHeight, because they
            // copy them; with the defaults the window starts at 1024 by 746.
            Width = DefaultWidth;
            Height = DefaultHeight;
            Menu_EnabledAutoDetectUSB = true;      //開啟程式自動偵測USB printer
            Menu_WriteTimeout = 15;
            Menu_ReadTimeout = 15;
            Menu_EnabledAddDateTimeInfo = false;       //遇到錯誤時，存檔時是否自動增加日期及時間
            Menu_Language = "";          //程式語言版本，Chinese or English

            //初始化MainForm
            Main_CurrentPortName = "USB";                  //目前的通訊埠
            Main_CurrentModel = "";                    //目前的型號
            Main_CurrentEmulationValue = 90;     //目前的模擬碼值
            Main_CurrentDPI = "";
            Main_USBDevicePath = "";                 //目前的印表機名稱(USB)
            Main_USBModelName = "";  //目前的印表機可用型號名稱(USB)
            Main_LPTName = "LPT1";                    //目前的印表機設定(LPT)
            // The default export file is "output.txt" on the desktop; for example,
            // "C:\Users\X\Desktop" gives "C:\Users\X\Desktop\output.txt".
            Main_OutputFileName = DesktopPath + "\\output.txt";                  //目前的匯出檔案路徑及名稱
            Main_COMName = "COM1";                         //目前的印表機設定(COM)
            // The main serial defaults are 9600 baud, 8 data bits, no parity, one stop bit and
            // XOn/XOff handshaking.
            Main_BaudRate = 9600;
            Main_DataBits = 8;
            Main_Parity = SerialParity.None;
            Main_StopBits = SerialStopBits.One;
            Main_Handshake = SerialHandshake.XOnXOff;
            Main_LAN_Address = "0.0.0.0";                     //目前的印表機設定(LAN)
            Main_MultiLAN_Address = "0.0.0.0";
            // Both the single address and the multi-address entries start on port 9100, the same
            // port used for the LAN and WLAN parameter defaults.
            Main_LAN_PortNumber = 9100;
            Main_MultiLAN_PortNumber = 9100;
            // The address list is null, not an empty array. Code that reads it must check for null
            // before using Length or enumerating it.
            Main_MultiLAN_AddressList = null;

            // The starting point is the process's current working directory, not necessarily the
            // executable's folder, so the result depends on how the program was launched.
            Download_Firmware_AtmelSystemBinPath = Environment.CurrentDirectory;       //記錄.bin所在目錄
            // Walks up from the current directory, one parent per pass, and stops at the first
            // folder that contains a "sam_bin" subfolder. Each pass either breaks or moves one
            // level closer to the root, so the loop always ends.
            while (true)
            {
                // Path.Combine joins the name with the correct separator. For example,
                // "C:\Tools\App" becomes "C:\Tools\App\sam_bin", and a root such as "C:\" becomes
                // "C:\sam_bin".
                string tempPath = Path.Combine(Download_Firmware_AtmelSystemBinPath, "sam_bin");
                if (Directory.Exists(tempPath))
                {
                    // When a match is found, the stored path is the "sam_bin" folder itself, not
                    // the folder that contains it.
                    Download_Firmware_AtmelSystemBinPath = tempPath;
                    break;
                }

                // Directory.GetParent returns null only at a root, such as "C:\". That null is
                // what ends the climb when no "sam_bin" folder exists anywhere above the start.
                DirectoryInfo parentDir = Directory.GetParent(Download_Firmware_AtmelSystemBinPath);
                if (parentDir != null)
                {
                    Download_Firmware_AtmelSystemBinPath = parentDir.FullName;
                    continue;
                }
                else
                {
                    // If no "sam_bin" folder is found up to the root, the path becomes empty
                    // rather than staying at the root. Code that reads this path sees "" as "not
                    // found".
                    Download_Firmware_AtmelSystemBinPath = "";
                    break;
                }
            }

            // Every download list starts as null rather than empty, so readers must treat null as
            // "no items".
            Download_Firmware_List = null;                    //韌體檔案清單
            Download_Firmware_CheckedDownloadToMemory = false;                  //是否存到記憶體中

            Download_Basic_MainList = null;                 //BASIC檔案清單
            Download_BasicDataList = null;                  //BASICData檔案清單
            Download_General_List = null;                   //一般檔案清單

            Download_Font_List = null;                      //字型檔清單(HDPlus)
            Download_Font_General_List = null;              //字型檔清單(General)

            Download_Graphics_List = null;                  //Graphics(bmp...)檔清單
            Download_Graphics_CheckedEmulation = true;            //是否DL到目前的模擬中
            Download_Graphics_EmulationIndex = 2;                 //要DL到哪個模擬進去
            Download_Graphics_GraphicsID = "";                    //預設存到本機上的ID(僅model支援才會回傳)

            //初始化Paramater
            Parameter_COM_BaudRate = Main_BaudRate;                            //傳輸速度
            Parameter_COM_DataLength = 8;                          //資料位元長度
            Parameter_COM_ParityIndex = 0;                         //同位設定
            Parameter_COM_StopBit = 1;                             //停止位元
            Parameter_COM_FlowControlIndex = 0;                    //流量控制
            Parameter_LAN_IP = "192.168.1.1";               //IP Address
            Parameter_LAN_Submask = "255.255.255.0";          //Submask
            Parameter_LAN_Gateway = "0.0.0.0";                //Gateway
            Parameter_LAN_SocketIndex = (int)TCPDialog.TCPSocketEnableType.Enable;             //Protocol
            Parameter_LAN_PortNumber = 9100;                    //Port
            Parameter_LAN_SNMPIndex = (int)TCPDialog.TCPSnmpAgentEnableType.Enable;            //SNMP
            Parameter_LAN_DHCPIndex = (int)TCPDialog.TCPDhcpEnableType.Enable;                 //DHCP
            Parameter_LAN_HostName = "";                       //Host Name
            // The client ID default is 32 hexadecimal characters, all F.
            Parameter_LAN_ClientID = "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF";                    //Client ID
            Parameter_LAN_Trap1Index = (int)TCPDialog.ComunityNameType.Disable;               //Event Nofication
            Parameter_LAN_Trap1Address = "0.0.0.0";          //Trap1 Address
            Parameter_LAN_Trap2Index = (int)TCPDialog.ComunityNameType.Disable;                //Event Nofication
            Parameter_LAN_Trap2Address = "0.0.0.0";          //Trap2 Address
            Parameter_LAN_WINS = "192.168.0.7";              //Server Address
            Parameter_LAN_NetBIOSName = "";                    //NetBIOS Name
            Parameter_LANIPV6_ModeIndex = (int)TCPDialog.TCPIPv6ModeType.Disable;                  //Mode
            Parameter_LANIPV6_TypeIndex = (int)TCPDialog.TCPIPv6TypeType.Automatic;                //Type
            Parameter_LANIPV6_IP = "0000:0000:0000:0000:0000:0000:0000:0000";                //IP
            Parameter_LANIPV6_InterfaceID = "0000:0000:0000:0000";           //Interface ID
            Parameter_WLAN_CheckedInit = false;            //登入時是否要自動啟動WLAN
            Parameter_WLAN_JoinIndex = 0;                  //Join(0：Normal 1：Adhoc)
            Parameter_WLAN_Country = 0;                    //Country
            Parameter_WLAN_Channel = 11;                   //Channel
            Parameter_WLAN_SSID = "";                        //SSID
            Parameter_WLAN_Device_ID = "";                   //Device ID
            Parameter_WLAN_PortNumber = 9100;              //Port Number
            // Unlike the LAN DHCP value, this is a plain number and not taken from
            // TCPDialog.TCPDhcpEnableType.
            Parameter_WLAN_DHCPIndex = 2;              //DHCP
            Parameter_WLAN_IP = "192.168.1.1";           //IP Address
            Parameter_WLAN_Submask = "255.255.255.0";      //Submask
            Parameter_WLAN_Gateway = Parameter_LAN_Gateway;          //Gateway
            Parameter_WLAN_Authentication = 0;             //Authentication
            Parameter_WLAN_WPA_Encryption = 0;             //Encryption File
            Parameter_WLAN_WPA_Key = "00000000";                //Key
            Parameter_WLAN_WEP = 0;                        //WEP
            // The WEP key selection is stored as text, not as an int index, and starts as "1".
            Parameter_WLAN_WEP_KeyIndex = "1";               //Key Setting
            Parameter_WLAN_WEP_InputTypeIndex = 0;         //Input Type
            Parameter_WLAN_WEP_Key1 = "";                    //Key1
            Parameter_WLAN_WEP_Key2 = "";                    //Key2
            Parameter_WLAN_WEP_Key3 = "";                    //Key3
            Parameter_WLAN_WEP_Key4 = "";                    //Key4
            Parameter_WLAN_EAP_Method = (int)ConstantWirelessLANDialog.WLANEAPType.PEAP;                 //EAP Method
            Parameter_WLAN_EAP_UserName = "anonymous";           //UserName
            Parameter_WLAN_EAP_Password = "anonymous";           //Password
            Parameter_Bluetooth_Pincode = "0000";                //Pincode
            Parameter_Bluetooth_DeviceName = "";             //DeviceName
            // Stores the index chosen in the Bluetooth printer search, starting at the first
            // entry.
            Parameter_Bluetooth_InquiryIndex = 0; //記錄藍牙搜尋印表機的Index

            Parameter_SBPLGeneral_SensorTypeIndex = (int)ConstantParameter_SBPLGeneral.SensorType.HP;             //SBPL General Sensor Type
            Parameter_SBPLGeneral_PrintMethodIndex = (int)ConstantParameter_SBPLGeneral.PrintMethodType.Thermal;            //SBPL General Print Method
            Parameter_SBPLGeneral_FeedKeyIndex = (int)ConstantParameter_SBPLGeneral.FeedKeyType.Feed;                //SBPL General Feed Key
            Parameter_SBPLGeneral_AutoHeadCheckIndex = (int)ConstantParameter_SBPLGeneral.AutoHeadCheckType.Off;          //SBPL General Auto Head Check
            Parameter_SBPLGeneral_AutoCalibrationIndex = (int)ConstantParameter_SBPLGeneral.AutoCalibrationType.Off;        //SBPL General Auto Calibration
            Parameter_SBPLGeneral_ReprintAfterErrorIndex = (int)ConstantParameter_SBPLGeneral.ReprintAfterErrorType.Yes;      //SBPL General Reprint After Error
            // SBPL and PPLZ use different default darkness values (3 here, 16 for PPLZ) but share
            // a speed of 6 and a label size of 1016 by 100.
            Parameter_SBPLGeneral_PrintDarkness = 3;             //SBPL General Print Darkness
            Parameter_SBPLGeneral_PrintSpeed = 6;                //SBPL General Print Speed
            Parameter_SBPLGeneral_StopPositionForCutterIndex = (int)ConstantParameter_SBPLGeneral.StopPositionForCutterType.Disable;  //SBPL General Stop Position for Cutter
            Parameter_SBPLGeneral_StopPositionForDispenserIndex = (int)ConstantParameter_SBPLGeneral.StopPositionForDispenserType.Off;  //SBPL General Stop Position for Dispenser
            Parameter_SBPLGeneral_TearOffWaitTime = 10;          //SBPL General Tear Off Wait Time
            Parameter_SBPLGeneral_ZeroSlashIndex = (int)ConstantParameter_SBPLGeneral.ZeroSlashType.Not;                //SBPL General Zero Slash
            Parameter_SBPLGeneral_LabelWidth = 1016;             //SBPL General Label Width
            Parameter_SBPLGeneral_LabelHeight = 100;             //SBPL General Label Height
            Parameter_SBPLGeneral_PositionX = 0;                 //SBPL General Label Vertical
            Parameter_SBPLGeneral_PositionY = 0;                 //SBPL General Label Horizontal
            Parameter_SBPLGeneral_Continuous = 0;                //SBPL General Continuous
            Parameter_SBPLGeneral_TearOff = 0;                //SBPL General Tear Off Offset
            Parameter_SBPLGeneral_Cutter = 0;                //SBPL General Cutter Offset
            Parameter_SBPLGeneral_StatusIndex = (int)ConstantParameter_SBPLGeneral.PrinterStatusType.Active;           //SBPL General Non Protocol Status
            Parameter_SBPLGeneral_CheckedNonProtocol = false;    //SBPL General Non Protocol Setting
            // These seven control-code values are defaults for the non-protocol setting and are
            // only a starting point; Parameter_SBPLGeneral_CheckedNonProtocol starts as false.
            Parameter_SBPLGeneral_STXCode = 123;                 //SBPL General Non Protocol STX Code
            Parameter_SBPLGeneral_ETXCode = 125;                 //SBPL General Non Protocol ETX Code
            Parameter_SBPLGeneral_ESCCode = 94;                  //SBPL General Non Protocol ESC Code
            Parameter_SBPLGeneral_ENQCode = 64;                  //SBPL General Non Protocol ENQ Code
            Parameter_SBPLGeneral_CANCode = 33;                  //SBPL General Non Protocol CAN Code
            Parameter_SBPLGeneral_NULLCode = 126;                //SBPL General Non Protocol NULL Code
            Parameter_SBPLGeneral_OfflineCode = 93;              //SBPL General Non Protocol Offline Code

            Parameter_TPCLGeneral_CharCodeIndex = (int)ConstantParameter_TPCLGeneral.CharCodeType.CP850;                 //TPCL General Character Code Mode
            Parameter_TPCLGeneral_ZeroFontIndex = (int)ConstantParameter_TPCLGeneral.ZeroFontType.Normal;           //TPCL General Zero Font
            // The field is a byte, so any value written here must fit in 0 to 255.
            Parameter_TPCLGeneral_EUROCode = 176;                //TPCL General EURO Code
            Parameter_TPCLGeneral_MaxiCodeSpecIndex = (int)ConstantParameter_TPCLGeneral.MaxiCodeSpecType.A;         //TPCL General MaxiCode Spec
            Parameter_TPCLGeneral_RibbonSensorIndex = (int)ConstantParameter_TPCLGeneral.RibbonSensorType.Mark;        //TPCL General Ribbon Sensor
            Parameter_TPCLGeneral_MultipleLabelIndex = (int)ConstantParameter_TPCLGeneral.MultipleLabelType.No;        //TPCL General Multiple Label
            Parameter_TPCLGeneral_FeedKeyIndex = (int)ConstantParameter_TPCLGeneral.FeedKeyType.No;                  //TPCL General Feed Key
            Parameter_TPCLGeneral_AutoHeadCheckIndex = (int)ConstantParameter_TPCLGeneral.AutoHeadCheckType.Off;          //TPCL General Auto Head Check
            Parameter_TPCLGeneral_AutoCalibrationIndex = (int)ConstantParameter_TPCLGeneral.AutoCalibrationType.Off;        //TPCL General Auto Calibration
            Parameter_TPCLGeneral_ReprintAfterErrorIndex = (int)ConstantParameter_TPCLGeneral.ReprintAfterErrorType.Yes;      //TPCL General Reprint After Error
            Parameter_TPCLGeneral_ForwardFeedWaitIndex = (int)ConstantParameter_TPCLGeneral.ForwardFeedWaitType.Normal;     //TPCL General Forward Feed Wait
            Parameter_TPCLGeneral_PositionX = 0;                 //TPCL General Label Vertical
            Parameter_TPCLGeneral_BASICInterpreterIndex = (int)ConstantParameter_TPCLGeneral.BASICInterpreterType.Disable;      //TPCL General BASIC Interpreter
            Parameter_TPCLGeneral_RTCBatteryCheckIndex = (int)ConstantParameter_TPCLGeneral.RTCBatteryCheckType.Disable;       //TPCL General RTC Battery Check
            Parameter_TPCLGeneral_RTCRenewalIndex = (int)ConstantParameter_TPCLGeneral.RTCRenewalType.Disable;           //TPCL General RTC Renewal
            Parameter_TPCLGeneral_ControlCodeIndex = (int)ConstantParameter_TPCLGeneral.ControlCodeType.NORMAL;                //TPCL General Control Code
            // The product serial number is text so that its leading zeros are kept; the same
            // 11-character default appears in InternalTool_HardwareInfo_ProductSerialNumber.
            Parameter_TPCLGeneral_ProductSerialNumber = "00000000001"; //TPCL General Product Serial Number
            Parameter_TPCLGeneral_DestinationIndex = (int)ConstantParameter_TPCLGeneral.DestinationType.FOR_USA;             //TPCL General Destination

            Parameter_PPLZGeneral_SensorTypeIndex = (int)ConstantParameter_PPLZGeneral.SensorType.HP;                          //PPLZ General SensorType
            Parameter_PPLZGeneral_PrintMethodIndex = (int)ConstantParameter_PPLZGeneral.PrintMethodType.Thermal;                         //PPLZ General PrintMethod
            Parameter_PPLZGeneral_FeedKeyIndex = (int)ConstantParameter_PPLZGeneral.FeedKeyType.Feed;                             //PPLZ General FeedKey
            Parameter_PPLZGeneral_AutoHeadCheckIndex = (int)ConstantParameter_PPLZGeneral.AutoHeadCheckType.Off;                       //PPLZ General AutoHeadCheck
            Parameter_PPLZGeneral_MultipleLabelIndex = (int)ConstantParameter_PPLZGeneral.MultipleLabelType.Cont;                       //PPLZ General Multiple Label
            Parameter_PPLZGeneral_CalibrationModeIndex = (int)ConstantParameter_PPLZGeneral.CalibrationModeType.Not;                    //PPLZ General Calibration Mode
            Parameter_PPLZGeneral_CutModeIndex = (int)ConstantParameter_PPLZGeneral.CutModeType.Eject;                            //PPLZ General Cut Mode
            Parameter_PPLZGeneral_BuzzerIndex = (int)ConstantParameter_PPLZGeneral.BuzzerType.Sound;                              //PPLZ General Buzzer
            Parameter_PPLZGeneral_DateTimeModeIndex = (int)ConstantParameter_PPLZGeneral.DateTimeModeType.Not;                        //PPLZ General DateTimeMode
            Parameter_PPLZGeneral_AutoCalibrationIndex = (int)ConstantParameter_PPLZGeneral.AutoCalibrationType.Off;                     //PPLZ General AutoCalibration
            Parameter_PPLZGeneral_ReprintAfterErrorIndex = (int)ConstantParameter_PPLZGeneral.ReprintAfterErrorType.Yes;                   //PPLZ General ReprintAfterError
            Parameter_PPLZGeneral_PrintDarkness = 16;                 //PPLZ General Print Darkness
            Parameter_PPLZGeneral_PrintSpeed = 6;                 //PPLZ General Print Speed
            Parameter_PPLZGeneral_LabelWidth = 1016;              //PPLZ General Label Width
            Parameter_PPLZGeneral_LabelHeight = 100;              //PPLZ General Label Height
            Parameter_PPLZGeneral_PositionX = 0;                  //PPLZ General Label Vertical
            Parameter_PPLZGeneral_PositionY = 0;                  //PPLZ General Label Horizontal
            Parameter_PPLZGeneral_TearOff = 0;                       //PPLZ General Tear Off Offset
            Parameter_PPLZGeneral_Cutter = 0;                       //PPLZ General Cutter Offset
            Parameter_PPLZGeneral_BigGap = 0;                       //PPLZ General Big Gap

            //初始化SNMP
            SNMP_General_Group_List = null;
            //初始化SNMP-General
            SNMP_General_CharCodeIndex = (int)ConstantSNMP.SNMP_CharCodeType.CP850;                 //SNMP General Character Code Mode
            // The SNMP General defaults copy the TPCL General values assigned above, so this block
            // must run after the TPCL block or it will pick up zeros.
            SNMP_General_ZeroFontIndex = Parameter_TPCLGeneral_ZeroFontIndex;                 //SNMP General Zero Font
            SNMP_General_EUROCode = Parameter_TPCLGeneral_EUROCode;                //SNMP General EURO Code
            SNMP_General_ForwardFeedWaitIndex = Parameter_TPCLGeneral_ForwardFeedWaitIndex;           //SNMP General Forward Feed Wait
            SNMP_General_FeedKeyIndex = Parameter_TPCLGeneral_FeedKeyIndex;                  //SNMP General Feed Key

            //初始化SNMP-Device
            SNMP_Device_BaudRate = Parameter_COM_BaudRate;                                 //SNMP Device Baud Rate
            SNMP_Device_DateLength = Parameter_COM_DataLength;                               //SNMP Device Date Length
            SNMP_Device_ParityIndex = Parameter_COM_ParityIndex;                              //SNMP Device Parity
            SNMP_Device_StopBit = Parameter_COM_StopBit;                                  //SNMP Device Stop Bit
            SNMP_Device_FlowControlIndex = 0;

            //初始化SNMP-Option
            SNMP_Option_BASICInterpreterIndex = Parameter_TPCLGeneral_BASICInterpreterIndex;                    //SNMP Option BASIC Interpreter


            //初始化SNMP-Adjust
            SNMP_Adjust_Feed = 0;                           //SNMP Adjust Feed Origin
            SNMP_Adjust_Cut = 0;                            //SNMP Adjust Cut Origin
            SNMP_Adjust_Back = 0;                           //SNMP Adjust Back Origin
            // Only the vertical position is copied from TPCL; the feed, cut and back origins start
            // at zero.
            SNMP_Adjust_PositionX = Parameter_TPCLGeneral_PositionX;                                //SNMP Adjust Vertical

            //初始化SNMP-Network
            SNMP_Network_IP = Parameter_LAN_IP;                                   //SNMP Network IP
            SNMP_Network_Submask = Parameter_LAN_Submask;                              //SNMP Network Submask
            SNMP_Network_Gateway = Parameter_LAN_Gateway;                              //SNMP Network Gateway
            SNMP_Network_SocketIndex = Parameter_LAN_SocketIndex;                             //SNMP Network Port (Enable/Disable)
            SNMP_Network_PortNumber = Parameter_LAN_PortNumber;                              //SNMP Network Port (PortNumber)
            SNMP_Network_DHCPIndex = Parameter_LAN_DHCPIndex;                               //SNMP Network DHCP
            SNMP_Network_ClientID = Parameter_LAN_ClientID;
            //初始化Multibyte
            Font_Multibyte_CodepageIndex = (int)ConstantFont.Multibyte_Codepage.Shift_JIS;
            Font_Multibyte_FontID = (int)ConstantFont.Multibyte_FontID.Bitmap2424;                         //Multibyte Select Font
            Font_Multibyte_SavePath = DesktopPath;           //Multibyte File Save Path
            Font_Multibyte_EnabledSelectCharFile = false;       //Multibyte Enabled Select Rul File
            Font_Multibyte_EnabledFixedPitchOnly = false;       //Multibyte Enabled Fixed Pitch Only
            // The threshold is a decimal and is converted from a double literal; 0.85 converts
            // exactly.
            Font_Multibyte_BrightnessThreshold = (decimal)0.85;              //Multibyte Brightness Threshold
            Font_Multibyte_TopSpace = 0;                          //Multibyte Font Border Top Space
            Font_Multibyte_BottomSpace = 0;                       //Multibyte Font Border Bottom Space
            Font_Multibyte_EnabledSaveCharGraphicsDrawArea = false;                       //Multibyte 是否存出字型外框圖
            Font_Multibyte_EnabledSaveCharGraphicsDrawArea1bpp = false;                    //Multibyte 是否存出字型外框圖(1bpp)
            Font_Multibyte_EnabledSaveCharGraphicsConverted1bpp = false;                   //Multibyte 是否存出轉換後字型外框圖(1bpp)
            Font_Multibyte_SaveCharPicture_SavePath = DesktopPath;                           //Multibyte 存出字型外框圖路徑
            //初始化FontEdit
            Font_FontEdit_FilePath = ""; //記錄FontEidt本機上檔案路徑

            //初始化Tools
            //SingleCommand
            Tool_SingleCommand_SingleIndex = 0;                       //記錄單一指令，於combox所在的index
            Tool_SingleCommand_SelectEmulationIndex = 0;              //切換模擬
            Tool_SingleCommand_MediaCalibrationIndex = 0;             //耗材校正模式
            Tool_SingleCommand_RibbonCalibrationIndex = 0;            //色帶或標籤校正模式
            Tool_SingleCommand_RibbonLength = 0;                      //色帶長度校正量
            // This is the only SingleCommand index that starts at 1 instead of 0.
            Tool_SingleCommand_ClearStorageIndex = 1;                 //清除本機檔案
            Tool_SingleCommand_CutActionIndex = 0;                    //切刀動作模式
            Tool_SingleCommand_TrackingIndex = 0;                     //尋找標籤偏移
            Tool_SingleCommand_SleepTime = 3;                         //一個指令動作sleep多久時間
            Tool_SingleCommand_WinUSBIndex = 0;                       //記錄WinUSB的Index是什麼

            //TestCommad
            Test_Command_SleepTime_Blocksize = 0;      //Blocksize大小
            // This comment and the one on Test_Command_SleepTime_Blocksize describe each other's
            // meaning. With the defaults, Blocksize is 100 and the sleep is 0.
            Test_Command_Blocksize = 100;              //每Blocksize bytes睡多久時間
            Test_Command_EnabledOpenCloseEachFile = false;     //是否每送一檔開關
            Test_Command_EnabledOpenCloseEachRound = false;    //是否每n圈開關
            Test_Command_SleepTime_SendFile = 0;     //送檔後暫停多久再送下個檔
            Test_Command_SleepTime_RoundTime = 0;    //每輪暫停時間
            // The round count starts at 1 so that a test sends its files once; the InterfaceTest
            // count below also starts at 1.
            Test_Command_RoundTimes = 1;             //送檔圈數
            Test_Command_CheckedGetSavePicture = false;        //是否取得圖檔
            Test_Command_SavePath = DesktopPath;                 //儲存路徑
            // All five test lists start as null; their group names default to "Group 1" through
            // "Group 5" in matching order.
            Test_Command_List = null;
            Test_Command_List2 = null;
            Test_Command_List3 = null;
            Test_Command_List4 = null;
            Test_Command_List5 = null;
            Test_Command_Group1 = "Group 1";
            Test_Command_Group2 = "Group 2";
            Test_Command_Group3 = "Group 3";
            Test_Command_Group4 = "Group 4";
            Test_Command_Group5 = "Group 5";

            //ImageCompare
            Test_ImageCompare_Contrast = DesktopPath;         //比對正確圖檔
            Test_ImageCompare_Comparison = DesktopPath;       //比對目標圖檔
            Test_ImageCompare_Result = DesktopPath;           //結果圖檔

            //InterfaceTest
            Test_InterfaceTest_SleepTime_RoundTime = 0;    //每輪暫停時間
            Test_InterfaceTest_RoundTimes = 1;             //送檔圈數

            //InternalTool
            InternalTool_EEPROM_EEPROMIndex = 0;                    //記錄combobox1的Index是什麼(EERPOM工具)
            InternalTool_EEPROM_DefaultIndex = 0;                   //記錄combobox2的Index是什麼(EERPOM工具)
            InternalTool_EEPROM_GettingIndex = 0;                   //記錄combobox1的Index是什麼(取得EERPOM資料)
            InternalTool_EEPROM_GettingPath = DesktopPath;        //記錄取得EEPROM值存檔路徑
            InternalTool_EEPROM_SettingIndex = 0;                   //記錄combobox2的Index是什麼(設定EERPOM資料)
            InternalTool_EEPROM_List = null;                        //記錄取得EEPROM值
            InternalTool_HardwareInfo_ProductSerialNumber = "00000000001";    //記錄產品序號HardwareInfo
            InternalTool_HardwareInfo_USBSerialNumber = "000000000001"; //記錄使用USB的SN碼
            InternalTool_HardwareInfo_MACAddress = "00:00:00:00:00:00";      //記錄MAC Address

            InternalTool_SNMP_Contact = "";               //記錄連絡資訊
            InternalTool_SNMP_Name = "";                  //記錄連絡名稱(SNMP更改機器名稱)
            InternalTool_SNMP_Location = "";              //記錄位置(連絡處所)(SNMP更改機器位置)
            InternalTool_SNMP_GeneralCurrentOperator = "";    //記錄現場負責人(SNMP更改現場負責人)
            InternalTool_SNMP_GeneralServicePerson = "";    //記錄General廠商人員(SNMP更改Service)
            InternalTool_Checksum_Filename = "";  //計算檔案檢查碼

            InternalTool_Storage_TypeIndex = 0;                   //Storage種類
            // This is the only Storage index that starts at 1; the sizes and the address start at
            // zero.
            InternalTool_Storage_NumberSystemIndex = 1;           //Storage數字進位系統
            InternalTool_Storage_TotalSize = 0;                   //SensorCalibraation本機空間總大小(kbytes)
            InternalTool_Storage_BlockSize = 0;                   //SensorCalibration本機每次檢查空間大小(kbytes)
            InternalTool_Storage_FunctionIndex = 0;                     //選擇Storage功能
            InternalTool_Storage_StartAddress = 0;                //Storage記錄位址
            InternalTool_Storage_Size = 0;                        //Storage功能需要動作大小
            InternalTool_Storage_ReadSavePath = DesktopPath;                //儲存讀取結果路徑
            InternalTool_Storage_WriteFilePath = "";              //輸入寫的檔案檔名
            InternalTool_Analyze_FilePath = "";                      //分析檔案路徑

            // The file-split mode is stored as the int value of
            // ConstantInternalTool.FileSplitMethod, starting at ReplacePrefix.
            InternalTool_FileSplit_FileSplitIndex = (int)ConstantInternalTool.FileSplitMethod.ReplacePrefix;                   //檔案切割模式
            InternalTool_FileSplit_CheckedSkip = false;           //遇到修改日期相同就跳過
            InternalTool_FileSplit_StartNumber = 0;               //部分位元組切割起始byte固定值
            InternalTool_FileSplit_EndNumber = 0;                 //部分位元組切割結尾byte固定值
            InternalTool_FileSplit_FilePath = "";                 //切割檔案路徑
            InternalTool_FileSplit_SavePath = DesktopPath;                  //切割後檔繳交路徑
        }

        /// <summary>
        /// 早期的model list沒有svn、jan code、邏輯的model Index，使用時會出問題，暫時用這樣處理
        /// bug:XML-17
        /// </summary>
        /// <param name="modelname"></param>
        public void Init2(string modelname)
        {
            // The model name is stored before the lookup, so it is kept even when no entry in
            // Constant.strModel matches.
            this.Main_CurrentModel = modelname;
            // Scans Constant.strModel in order and uses only the first entry that qualifies. If no
            // entry qualifies, the SSID and Bluetooth name keep whatever values they already had.
            for (int i = 0; i < Constant.strModel.Length; i++)
            {
                // An entry qualifies either when its Name equals modelname exactly
                // (case-sensitive, ordinal Equals) or when its Name is null or empty. So an
                // unnamed entry placed before the matching model wins, and its WIFISSID and
                // BTDeviceName are used instead.
                if (Constant.strModel[i].Name.Equals(modelname) || String.IsNullOrEmpty(Constant.strModel[i].Name))
                {
                    // Only the SSID and the Bluetooth device name come from the model table. No
                    // other setting is changed here.
                    Parameter_WLAN_SSID = Constant.strModel[i].WIFISSID;
                    Parameter_Bluetooth_DeviceName = Constant.strModel[i].BTDeviceName;
                    break;
                }
            }
        }
    }
}

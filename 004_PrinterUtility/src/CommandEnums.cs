namespace Printer_Utility
{
    // Parameter ids of the setnvrr/setnvrs commands (see ArgCommand). All emulations share one
    // parameter table, so the same setting keeps the same id on every page (SBPL and PPLZ both use
    // 40/43 for the sensor, 181/161 for darkness and speed). The pages decode the value of an id
    // below 2000 as a number and read an id from 2000 up as text, so every id whose value is text,
    // may be negative or may come back empty is 2000 or more.

    /// <summary>
    /// COM, Bluetooth and LAN (IPv4) parameter ids.
    /// </summary>
    public enum Command
    {
        CMD_COM_BaudRate = 0,
        CMD_COM_DataLength = 1,
        CMD_COM_Parity = 2,
        CMD_COM_StopBit = 3,
        CMD_COM_Handshake = 4,

        CMD_Bluetooth__InquiryControl = 60,
        CMD_Bluetooth__Model = 3100,
        CMD_Bluetooth__Pincode = 3101,
        CMD_Bluetooth__DeviceName = 3102,
        CMD_Bluetooth__Address = 3103,

        Host_Address = 120,
        Submask = 121,
        Gateway = 122,
        Port_Number = 123,
        Trap_IP1_Parameter = 124,
        Trap_IP1 = 125,
        Trap_IP2_Parameter = 126,
        Trap_IP2 = 127,
        Socket_Port_Enable = 128,
        DHCP = 129,
        SNMP_Enbale = 130,
        Current_IP_Address = 131,
        Current_Submask = 132,
        Current_Gateway = 133,
        Host_Name = 2100,
        Client_ID = 2101,
        LAN_WINS = 2102,
        LAN_NetBIOS_name = 2103,
    }

    /// <summary>
    /// PPLZ general and LAN IPv6 parameter ids. A Get and its Set name the same parameter, so they
    /// have the same id. Constant.PPLZCommand_* are the same ids seen from the reply side.
    /// </summary>
    public enum ArgumentCommand
    {
        GetPrintMethod = 23,
        SetPrintMethod = 23,
        GetFeedKey = 24,
        SetFeedKey = 24,
        GetAutoHeadCheck = 25,
        SetAutoHeadCheck = 25,
        GetCalibration = 26,
        SetCalibration = 26,
        GetDetectBlackLine = 32,
        SetDetectBlackLine = 32,
        GetSensorIdentification = 40,
        SetSensorIdentification = 40,
        GetMediaSensor = 43,
        SetMediaSensor = 43,
        GetCalibrationMode = 44,
        SetCalibrationMode = 44,
        GetCutMode = 45,
        SetCutMode = 45,
        GetBuzzer = 46,
        SetBuzzer = 46,
        GetLabelWidth = 100,
        SetLabelWidth = 100,
        GetLabelHeight = 101,
        SetLabelHeight = 101,
        GetGapLength = 102,
        GetIndentValue = 103,
        SetIndentValue = 103,
        GetCmdQuerySpeed = 161,
        SetCmdModifySpeed = 161,
        GetCmdQueryDarkness = 181,
        SetCmdModifyDarkness = 181,
        GetErrorRePrint = 190,
        SetErrorRePrint = 190,
        GetTearPoint = 342,
        SetTearPoint = 342,
        GetCutterPoint = 343,
        SetCutterPoint = 343,
        GetLabelPointX = 344,
        SetLabelPointX = 344,
        GetLabelPointY = 345,
        SetLabelPointY = 345,
        GetCmdDateTimeMode = 2010,
        SetCmdDateTimeMode = 2010,
        GetLockPassword = 2011,
        SetLockPassword = 2011,

        GetLan6Mode = 140,
        SetLan6Mode = 140,
        GetLan6AddrType = 141,
        SetLan6AddrType = 141,
        GetLan6Ip = 2110,
        SetLan6Ip = 2110,
        GetLan6Id = 2111,
        SetLan6Id = 2111,
        GetLanCurrentIp = 2112,
        GetLanCurrentLinkLocalIp = 2113,
    }

    /// <summary>
    /// WLAN parameter ids.
    /// </summary>
    public enum ECommand
    {
        Wlan = 200,
        WlanInit = 201,
        WlanIp = 202,
        WlanPort = 203,
        WLANCountryCode = 204,
        WLANJoin = 205,
        WLANAuthentication = 206,

        WlanIpAddress = 2200,
        WlanMask = 2201,
        WlanGateway = 2202,
        CurrentWlanIpAddress = 2203,
        CurrentWlanMask = 2204,
        CurrentWlanGateway = 2205,
        WLANDeviceID = 2206,
        WLANSSID = 2207,
        WLANChannel = 2208,
        WLANWEP = 2209,
        WLANWEPKeyIndex = 2210,
        WLANWEPKey1 = 2211,
        WLANWEPKey2 = 2212,
        WLANWEPKey3 = 2213,
        WLANWEPKey4 = 2214,
        WLANWPAEncryption = 2215,
        WLANWPAKey = 2216,
        WLANEAP = 2217,
        WLANEAPUserName = 2218,
        WLANEAPPassword = 2219,
        CurrentWLANSignalLevel = 2220,
        CurrentWLANSSID = 2221,
        CurrentWLANChannel = 2222,
    }

    /// <summary>
    /// SBPL general parameter ids, as the SBPL builder sends them. Constants, because the reply
    /// handler switches on the int id without a cast.
    /// </summary>
    public static class ReceiveCommandID
    {
        public const int Parameter_SBPLGeneral_ZeroSlash = 21;          // CHARACTER_ZERO
        public const int Parameter_SBPLGeneral_PrintMethod = 23;        // PRINT_METHOD
        public const int Parameter_SBPLGeneral_FeedKeyPattern = 24;     // FEED_KEY
        public const int Parameter_SBPLGeneral_AutoHeadCheck = 25;      // AUTO_HEAD_CHECK
        public const int Parameter_SBPLGeneral_AutoCalibration = 26;    // AUTO_CALIBRATION
        public const int Parameter_SBPLGeneral_TearOffWaitTime = 34;    // PEEL_OFF_WAIT_TIME
        public const int Parameter_SBPLGeneral_SensorType = 40;
        public const int Parameter_SBPLGeneral_MediaType = 43;
        public const int Parameter_SBPLGeneral_LabelWidth = 100;        // LABEL_WIDTH
        public const int Parameter_SBPLGeneral_LabelHeight = 101;       // LABEL_HEIGHT
        public const int Parameter_SBPLGeneral_TearOffWait = 150;       // PEEL_OFF_WAIT
        public const int Parameter_SBPLGeneral_Speed = 161;             // PRINT_SPEED
        public const int Parameter_SBPLGeneral_Darkness = 181;          // PRINT_DARKNESS
        public const int Parameter_SBPLGeneral_ReprintAfterError = 190; // ERR_REPRINT
        public const int Parameter_SBPLGeneral_STX_Code = 310;
        public const int Parameter_SBPLGeneral_ETX_Code = 311;
        public const int Parameter_SBPLGeneral_ESC_Code = 312;
        public const int Parameter_SBPLGeneral_ENQ_Code = 313;
        public const int Parameter_SBPLGeneral_CAN_Code = 314;
        public const int Parameter_SBPLGeneral_NULL_Code = 315;
        public const int Parameter_SBPLGeneral_Offline_Code = 316;
        public const int Parameter_SBPLGeneral_Continuous = 341;        // CONITNUOUS
        public const int Parameter_SBPLGeneral_TearOff = 342;           // TEAR_OFF
        public const int Parameter_SBPLGeneral_Cutter = 343;            // CUTTER
        public const int Parameter_SBPLGeneral_PositionX = 344;         // POSITION_X
        public const int Parameter_SBPLGeneral_PositionY = 345;         // POSITION_Y
        public const int Parameter_SBPLGeneral_Status = 349;            // OVER_RUN
        public const int Parameter_SBPLGeneral_NonProtocol = 354;       // NON_PROTOCOL
        public const int Parameter_SBPLGeneral_StopPositionMode = 3200; // CUTTER/DISPENSER_STOP_POSITION
    }

    /// <summary>
    /// TPCL general parameter ids, as the TPCL builder sends them.
    /// </summary>
    public static class NameCommandTable
    {
        public enum NameCommandResource
        {
            TPCL_Image_CharCode = 20,
            TPCL_Image_ZeroFont = 21,
            TPCL_Image_EUROCode = 22,
            TPCL_Supply_RibbonSensor = 23,
            TPCL_Control_FeedKey = 24,
            TPCL_Control_AutoHeadCheck = 25,
            TPCL_Control_AutoCalibration = 26,
            TPCL_Action_ForwardFeedWait = 27,
            TPCL_Position_X = 28,
            TPCL_BASIC_Interpreter = 29,
            TPCL_RTC_BatteryCheck = 30,
            TPCL_Supply_MultipleLabel = 32,
            TPCL_Control_ReprintAfterError = 190,
            TPCL_Image_MaxiCodeSpec = 2000,
            TPCL_RTC_Renewal = 2001,
            TPCL_Command_ControlCode = 2002,
            TPCL_Product_Destination = 2003,
            TPCL_Product_ProductSerialNumber = 3000,
        }
    }

    /// <summary>
    /// The Bluetooth model the printer reports; 0 means it has no Bluetooth module.
    /// </summary>
    public enum Bluetooth_Model
    {
        BT_Model__NonUse = 0,
    }

    /// <summary>
    /// The unit a received length is given in, in the order of UnitType.
    /// </summary>
    public enum Unit
    {
        Metric = 0,
        Imperial = 1,
        dots = 2,
    }

    /// <summary>
    /// The first argument of the "storage" command: which step of the storage flow it is.
    /// </summary>
    public enum StorageFlowIndex
    {
        Get_InformationData = 0,
        SendCommand_GetPrinter = 1,
        SendCommand_SetPrinter = 2,
        SendCommand_ErasePrinter = 3,
    }

    /// <summary>
    /// The items of the storage function combo box. Set takes its size from the file; Erase works
    /// on whole blocks; Erase2 and Get2 cover the whole storage from address 0.
    /// </summary>
    public enum StorageFunctionIndex
    {
        Get = 0,
        Set = 1,
        Erase = 2,
        Erase2 = 3,
        Get2 = 4,
    }
}

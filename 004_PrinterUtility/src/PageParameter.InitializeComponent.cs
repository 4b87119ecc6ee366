/*
 * Builds the parameter page's tabbed controls, applying localized resources and wiring the
 * Get/Send button handlers.
 */
using System;
namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        #region InitializeComponent

        /// <summary>
        /// Configures the LAN and COM tabs here, then hands off to InitializeComponentPart2, Part3
        /// and Part4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParameter));
            this.splitContainer_LAN = new System.Windows.Forms.SplitContainer();
            this.button_LAN_Get = new System.Windows.Forms.Button();
            this.button_LAN_Send = new System.Windows.Forms.Button();
            this.groupBox_LAN_WINS = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_LAN_WINS = new TestFlexFieldControl.IPAddressControl();
            this.textBox_LAN_NetBIOS_Name = new System.Windows.Forms.TextBox();
            this.label_LAN_WINS = new System.Windows.Forms.Label();
            this.label_LAN_NetBIOSName = new System.Windows.Forms.Label();
            this.groupBox_LAN_CURRENT_TCPIP = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_Current_Gateway = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_Current_Submask = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_Current_IP = new TestFlexFieldControl.IPAddressControl();
            this.label_Current_Gateway = new System.Windows.Forms.Label();
            this.label_Current_Subnet_Mask = new System.Windows.Forms.Label();
            this.label_Current_IP_Address = new System.Windows.Forms.Label();
            this.groupBox_LAN_TRAP = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_Trap2 = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_Trap1 = new TestFlexFieldControl.IPAddressControl();
            this.comboBox_Trap2 = new System.Windows.Forms.ComboBox();
            this.comboBox_Trap1 = new System.Windows.Forms.ComboBox();
            this.label_Trap_IP2 = new System.Windows.Forms.Label();
            this.label_Trap_IP1 = new System.Windows.Forms.Label();
            this.groupBox_LAN_Server = new System.Windows.Forms.GroupBox();
            this.textBox_HostName = new System.Windows.Forms.TextBox();
            this.label_HostName = new System.Windows.Forms.Label();
            this.textBox_ClientID = new System.Windows.Forms.TextBox();
            this.label_ClientID = new System.Windows.Forms.Label();
            this.comboBox_DHCP = new System.Windows.Forms.ComboBox();
            this.label_DHCP = new System.Windows.Forms.Label();
            this.groupBox_LAN_Protocol = new System.Windows.Forms.GroupBox();
            this.comboBox_SNMP = new System.Windows.Forms.ComboBox();
            this.label_SNMP = new System.Windows.Forms.Label();
            this.comboBox_Socket = new System.Windows.Forms.ComboBox();
            this.numericUpDown_Port_Number = new System.Windows.Forms.NumericUpDown();
            this.label_Socket = new System.Windows.Forms.Label();
            this.label_Port_Number = new System.Windows.Forms.Label();
            this.groupBox_LAN_TCPIP = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_Gateway = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_Submask = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_IP = new TestFlexFieldControl.IPAddressControl();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.label_Subnet_Mask = new System.Windows.Forms.Label();
            this.label_IP_Address = new System.Windows.Forms.Label();
            this.splitContainer_COM = new System.Windows.Forms.SplitContainer();
            this.button_COM_Get = new System.Windows.Forms.Button();
            this.button_COM_Send = new System.Windows.Forms.Button();
            this.groupBox_COM_RS232 = new System.Windows.Forms.GroupBox();
            this.label_Flow_Control = new System.Windows.Forms.Label();
            this.comboBox_Flow_Control = new System.Windows.Forms.ComboBox();
            this.comboBox_Stop_Bit = new System.Windows.Forms.ComboBox();
            this.comboBox_Parity = new System.Windows.Forms.ComboBox();
            this.comboBox_Data_Length = new System.Windows.Forms.ComboBox();
            this.comboBox_Baud_Rate = new System.Windows.Forms.ComboBox();
            this.label_Stop_Bit = new System.Windows.Forms.Label();
            this.label_Parity = new System.Windows.Forms.Label();
            this.label_Data_Length = new System.Windows.Forms.Label();
            this.label_Baud_Rate = new System.Windows.Forms.Label();
            this.splitContainer_PPLZ = new System.Windows.Forms.SplitContainer();
            this.button_PPLZ_General_Get = new System.Windows.Forms.Button();
            this.button_PPLZ_General_Send = new System.Windows.Forms.Button();
            this.groupBox_PPLZ_General_LCD = new System.Windows.Forms.GroupBox();
            this.textBox_PPLZ_LCD_Password = new System.Windows.Forms.TextBox();
            this.label_PPLZ_LCD_Password = new System.Windows.Forms.Label();
            this.groupBox_PPLZ_General_Buzzer = new System.Windows.Forms.GroupBox();
            this.comboBox_PPLZ_Buzzer_Buzzer = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Buzzer_Buzzer = new System.Windows.Forms.Label();
            this.groupBox_PPLZ_General_RTC = new System.Windows.Forms.GroupBox();
            this.comboBox_PPLZ_DateTimeMode = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Time = new System.Windows.Forms.Label();
            this.dateTimePicker_PPLZ_Time = new System.Windows.Forms.DateTimePicker();
            this.label_PPLZ_Date = new System.Windows.Forms.Label();
            this.dateTimePicker_PPLZ_Date = new System.Windows.Forms.DateTimePicker();
            this.groupBox_PPLZ_General_Gap = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_BigGap_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Big_Gap = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_BigGap = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PPLZ_General_Action = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_Action_Print_Speed_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_PrintSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PPLZ_PrintDarkness = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Print_Speed = new System.Windows.Forms.Label();
            this.label_PPLZ_Print_Darkness = new System.Windows.Forms.Label();
            this.groupBox_PPLZ_General_Label = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_Detect_Label_Height_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Label_Height_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Detect_Label_Height = new System.Windows.Forms.Label();
            this.label_PPLZ_Label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_DetectLabelHeight = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PPLZ_LabelHeight = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Label_Width_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Label_Width = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_LabelWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PPLZ_General_Control = new System.Windows.Forms.GroupBox();
            this.comboBox_PPLZ_Control_CutMode = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Cut_Mode = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_CalibrationMode = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Calibration_Mode = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_AutoHeadCheck = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Auto_Head_Check = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_FeedKey = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Feed_Key = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_ReprintAfterError = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Reprint_After_Error = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_AutoCalibration = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Auto_Calibration = new System.Windows.Forms.Label();
            this.groupBox_PPLZ_General_Position = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_Cutter_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_POS_Cutter = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Cutter = new System.Windows.Forms.Label();
            this.label_PPLZ_TearOff_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_TearOff = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Tear_Off = new System.Windows.Forms.Label();
            this.label_PPLZ_Position_Y_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_Position_Y = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Y_Coordinate = new System.Windows.Forms.Label();
            this.label_PPLZ_Position_X_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_Position_X = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_X_Coordinate = new System.Windows.Forms.Label();
            this.groupBox_PPLZ_General_Supply = new System.Windows.Forms.GroupBox();
            this.comboBox_PPLZ_Supply_MultipleLabel = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Multiple_Label = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Supply_SensorType = new System.Windows.Forms.ComboBox();
            this.comboBox_PPLZ_Supply_PrintMethod = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Sensor_Type = new System.Windows.Forms.Label();
            this.label_PPLZ_Print_Method = new System.Windows.Forms.Label();
            this.splitContainer_TPCL = new System.Windows.Forms.SplitContainer();
            this.button_TPCL_General_Get = new System.Windows.Forms.Button();
            this.button_TPCL_General_Send = new System.Windows.Forms.Button();
            this.groupBox_TPCL_General_Product = new System.Windows.Forms.GroupBox();
            this.textBox_TPCL_Product_ProductSerialNumber = new System.Windows.Forms.TextBox();
            this.label_TPCL_Product_ProductSerialNumber = new System.Windows.Forms.Label();
            this.label_TPCL_Product_Destination = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Product_Destination = new System.Windows.Forms.ComboBox();
            this.groupBox_TPCL_General_Command = new System.Windows.Forms.GroupBox();
            this.label_TPCL_Control_Code = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Command_ControlCode = new System.Windows.Forms.ComboBox();
            this.groupBox_TPCL_General_RTC = new System.Windows.Forms.GroupBox();
            this.comboBox_TPCL_RTC_Renewal = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Renewal = new System.Windows.Forms.Label();
            this.label_TPCL_Low_Battery_Check = new System.Windows.Forms.Label();
            this.comboBox_TPCL_RTC_BatteryCheck = new System.Windows.Forms.ComboBox();
            this.groupBox_TPCL_General_BASIC = new System.Windows.Forms.GroupBox();
            this.comboBox_TPCL_BASIC_Interpreter = new System.Windows.Forms.ComboBox();
            this.label_TPCL_BASIC_Interpreter = new System.Windows.Forms.Label();
            this.groupBox_TPCL_General_Position = new System.Windows.Forms.GroupBox();
            this.label_mm = new System.Windows.Forms.Label();
            this.numericUpDown_TPCL_Position_X = new System.Windows.Forms.NumericUpDown();
            this.label_TPCL_X_Coordinate = new System.Windows.Forms.Label();
            this.groupBox_TPCL_General_Action = new System.Windows.Forms.GroupBox();
            this.label_TPCL_Forward_Feed_Wait = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Action_ForwardFeedWait = new System.Windows.Forms.ComboBox();
            this.groupBox_TPCL_General_Control = new System.Windows.Forms.GroupBox();
            this.comboBox_TPCL_Control_ReprintAfterError = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Reprint_After_Error = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Control_AutoCalibration = new System.Windows.Forms.ComboBox();
            this.comboBox_TPCL_Control_AutoHeadCheck = new System.Windows.Forms.ComboBox();
            this.comboBox_TPCL_Control_FeedKey = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Auto_Calibration = new System.Windows.Forms.Label();
            this.label_TPCL_Auto_Head_Check = new System.Windows.Forms.Label();
            this.label_TPCL_Feed_Key = new System.Windows.Forms.Label();
            this.groupBox_TPCL_General_Supply = new System.Windows.Forms.GroupBox();
            this.comboBox_TPCL_Supply_MultipleLabel = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Multiple_Label = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Supply_RibbonSensor = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Ribbon_Sensor = new System.Windows.Forms.Label();
            this.groupBox_TPCL_General_Image = new System.Windows.Forms.GroupBox();
            this.numericUpDown_TPCL_Image_EUROCode = new System.Windows.Forms.NumericUpDown();
            this.label_TPCL_MaxiCode_Spec = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Image_MaxiCodeSpec = new System.Windows.Forms.ComboBox();
            this.comboBox_TPCL_Image_ZeroFont = new System.Windows.Forms.ComboBox();
            this.label_TPCL_EURO_Code = new System.Windows.Forms.Label();
            this.label_TPCL_Zero_Font = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Image_CharCode = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Codepage = new System.Windows.Forms.Label();
            this.splitContainer_LANIPV6 = new System.Windows.Forms.SplitContainer();
            this.button_LANIPV6_Get = new System.Windows.Forms.Button();
            this.button_LANIPV6_Send = new System.Windows.Forms.Button();
            this.groupBox_LAN_CURRENT_IPV6 = new System.Windows.Forms.GroupBox();
            this.iPv6AddressControl_Current_LinkLocal = new TestFlexFieldControl.IPv6AddressControl();
            this.iPv6AddressControl_Current_IP = new TestFlexFieldControl.IPv6AddressControl();
            this.label_Current_LinkLocal_Address = new System.Windows.Forms.Label();
            this.label_Current_IPV6_Address = new System.Windows.Forms.Label();
            this.groupBox_LANIPV6_IPV6 = new System.Windows.Forms.GroupBox();
            this.iPv6InterfaceIDControl_InterfaceID = new TestFlexFieldControl.IPv6InterfaceIDControl();
            this.iPv6AddressControl_IP = new TestFlexFieldControl.IPv6AddressControl();
            this.label_IPV6_Interface_ID = new System.Windows.Forms.Label();
            this.label_IPV6_IP_Address = new System.Windows.Forms.Label();
            this.comboBox_IPV6_Mode = new System.Windows.Forms.ComboBox();
            this.comboBox_IPV6_Address_Type = new System.Windows.Forms.ComboBox();
            this.label_IPV6_Mode = new System.Windows.Forms.Label();
            this.label_IPV6_Address_Type = new System.Windows.Forms.Label();
            this.splitContainer_WLAN = new System.Windows.Forms.SplitContainer();
            this.button_WLAN_Get = new System.Windows.Forms.Button();
            this.button_WLAN_Send = new System.Windows.Forms.Button();
            this.groupBox_WLAN_Current_Protocol = new System.Windows.Forms.GroupBox();
            this.comboBox_WLAN_Currect_Channel = new System.Windows.Forms.ComboBox();
            this.label_WLAN_Currect_Channel = new System.Windows.Forms.Label();
            this.textBox_WLAN_Currect_SSID = new System.Windows.Forms.TextBox();
            this.label_WLAN_Currect_SSID = new System.Windows.Forms.Label();
            this.groupBox_WLAN_Init = new System.Windows.Forms.GroupBox();
            this.checkBox_WLAN_Init = new System.Windows.Forms.CheckBox();
            this.groupBox_WLAN_WEP = new System.Windows.Forms.GroupBox();
            this.textBox_WLAN_WEP_Key4 = new Password.PasswordTextBox();
            this.textBox_WLAN_WEP_Key3 = new Password.PasswordTextBox();
            this.textBox_WLAN_WEP_Key2 = new Password.PasswordTextBox();
            this.textBox_WLAN_WEP_Key1 = new Password.PasswordTextBox();
            this.label_WLAN_WEP_Key4 = new System.Windows.Forms.Label();
            this.label_WLAN_WEP_Key3 = new System.Windows.Forms.Label();
            this.label_WLAN_WEP_Key2 = new System.Windows.Forms.Label();
            this.label_WLAN_WEP_KeyIndex = new System.Windows.Forms.Label();
            this.comboBox_WLAN_WEP_KeyIndex = new System.Windows.Forms.ComboBox();
            this.comboBox_WLAN_WEP = new System.Windows.Forms.ComboBox();
            this.label_WLAN_WEP_Enabled = new System.Windows.Forms.Label();
            this.label_WLAN_WEP_Key1 = new System.Windows.Forms.Label();
            this.label_WLAN_WEP_InputType = new System.Windows.Forms.Label();
            this.comboBox_WLAN_WEP_InputType = new System.Windows.Forms.ComboBox();
            this.groupBox_WLAN_Server = new System.Windows.Forms.GroupBox();
            this.textBox_WLAN_Device_ID = new System.Windows.Forms.TextBox();
            this.label_WLAN_Device_ID = new System.Windows.Forms.Label();
            this.comboBox_WLAN_DHCP = new System.Windows.Forms.ComboBox();
            this.label_WLAN_DHCP = new System.Windows.Forms.Label();
            this.groupBox_WLAN_Authentication = new System.Windows.Forms.GroupBox();
            this.comboBox_WLAN_Authentication = new System.Windows.Forms.ComboBox();
            this.label_WLAN_Authentication = new System.Windows.Forms.Label();
            this.groupBox_WLAN_EAP = new System.Windows.Forms.GroupBox();
            this.textBox_WLAN_EAP_Password = new Password.PasswordTextBox();
            this.label_WLAN_EAP_Password = new System.Windows.Forms.Label();
            this.textBox_WLAN_EAP_User_Name = new System.Windows.Forms.TextBox();
            this.label_WLAN_EAP_User_Name = new System.Windows.Forms.Label();
            this.comboBox_WLAN_EAP_Method = new System.Windows.Forms.ComboBox();
            this.label_WLAN_EAP_Method = new System.Windows.Forms.Label();
            this.groupBox_WLAN_INFO = new System.Windows.Forms.GroupBox();
            this.label_WLAN_RSSI_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_WLAN_RSSI = new System.Windows.Forms.NumericUpDown();
            this.label_WLAN_RSSI = new System.Windows.Forms.Label();
            this.groupBox_WLAN_WPA = new System.Windows.Forms.GroupBox();
            this.textBox_WLAN_WPA_Key = new Password.PasswordTextBox();
            this.comboBox_WLAN_WPA_Encryption = new System.Windows.Forms.ComboBox();
            this.label_WLAN_WPA_Encryption = new System.Windows.Forms.Label();
            this.label_WLAN_WPA_Key = new System.Windows.Forms.Label();
            this.groupBox_WLAN_Current_IPv4 = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_WLAN_Current_Gateway = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_WLAN_Current_Submask = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_WLAN_Current_IP = new TestFlexFieldControl.IPAddressControl();
            this.label_WLAN_Current_Gateway = new System.Windows.Forms.Label();
            this.label_WLAN_Current_Submask = new System.Windows.Forms.Label();
            this.label_WLAN_Current_IP = new System.Windows.Forms.Label();
            this.groupBox_WLAN_Protocol = new System.Windows.Forms.GroupBox();
            this.comboBox_WLAN_Country_Code = new System.Windows.Forms.ComboBox();
            this.label_WLAN_Country_Code = new System.Windows.Forms.Label();
            this.comboBox_WLAN_Channel = new System.Windows.Forms.ComboBox();
            this.label_WLAN_PortNumber = new System.Windows.Forms.Label();
            this.numericUpDown_WLAN_PortNumber = new System.Windows.Forms.NumericUpDown();
            this.label_WLAN_Channel = new System.Windows.Forms.Label();
            this.textBox_WLAN_SSID = new System.Windows.Forms.TextBox();
            this.label_WLAN_SSID = new System.Windows.Forms.Label();
            this.comboBox_WLAN_Join = new System.Windows.Forms.ComboBox();
            this.label_WLAN_Join = new System.Windows.Forms.Label();
            this.groupBox_WLAN_IPv4 = new System.Windows.Forms.GroupBox();
            this.ipAddressControl_WLAN_Gateway = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_WLAN_Submask = new TestFlexFieldControl.IPAddressControl();
            this.ipAddressControl_WLAN_IP = new TestFlexFieldControl.IPAddressControl();
            this.label_WLAN_Gateway = new System.Windows.Forms.Label();
            this.label_WLAN_Submask = new System.Windows.Forms.Label();
            this.label_WLAN_IP = new System.Windows.Forms.Label();
            this.splitContainer_Bluetooth = new System.Windows.Forms.SplitContainer();
            this.button_Bluetooth_Get = new System.Windows.Forms.Button();
            this.button_Bluetooth_Send = new System.Windows.Forms.Button();
            this.groupBox_Bluetooth_Setting = new System.Windows.Forms.GroupBox();
            this.comboBox_BT_Inquiry_Control = new System.Windows.Forms.ComboBox();
            this.label_BT_Inquiry_Control = new System.Windows.Forms.Label();
            this.macAddressControl_BD_Address = new TestFlexFieldControl.MACAddressControl();
            this.label_BT_BD_Address = new System.Windows.Forms.Label();
            this.textBox_BT_DeviceName = new System.Windows.Forms.TextBox();
            this.label_BT_DeviceName = new System.Windows.Forms.Label();
            this.textBox_BT_Pincode = new System.Windows.Forms.TextBox();
            this.label_BT_Pincode = new System.Windows.Forms.Label();
            this.splitContainer_SBPL = new System.Windows.Forms.SplitContainer();
            this.button_SBPL_General_Get = new System.Windows.Forms.Button();
            this.button_SBPL_General_Send = new System.Windows.Forms.Button();
            this.groupBox_SBPL_General_Nonstandard_Protocol = new System.Windows.Forms.GroupBox();
            this.checkBox_SBPL_NonProtocol = new System.Windows.Forms.CheckBox();
            this.numericUpDown_SBPL_NonProtocol_OfflineCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Offline_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_NULLCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_NULL_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_CANCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_CAN_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_ENQCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_ENQ_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_ESCCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_ESC_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_ETXCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_ETX_Code = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_NonProtocol_STXCode = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_STX_Code = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Protocol = new System.Windows.Forms.GroupBox();
            this.comboBox_SBPL_Protocol_Status = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Status = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Image = new System.Windows.Forms.GroupBox();
            this.comboBox_SBPL_Image_ZeroSlash = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Zero_Slash = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Action = new System.Windows.Forms.GroupBox();
            this.label_SBPL_Action_Tear_Off_Wait_Time_Unit = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Action_TearOffWait = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Tear_Off_Wait = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Action_StopPositionForDispenser = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Stop_Position_For_Dispenser = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_Action_TearOffWaitTime = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Tear_Off_Wait_Time = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Action_StopPositionForCutter = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Stop_Position_For_Cutter = new System.Windows.Forms.Label();
            this.label_SBPL_Action_Print_Speed_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_Action_PrintSpeed = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SBPL_Action_PrintDarkness = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Print_Speed = new System.Windows.Forms.Label();
            this.label_SBPL_Print_Darkness = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Label = new System.Windows.Forms.GroupBox();
            this.label_SBPL_Label_Height_Unit = new System.Windows.Forms.Label();
            this.label_SBPL_Label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_LabelHeight = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Label_Width_Unit = new System.Windows.Forms.Label();
            this.label_SBPL_Label_Width = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_LabelWidth = new System.Windows.Forms.NumericUpDown();
            this.groupBox_SBPL_General_Control = new System.Windows.Forms.GroupBox();
            this.comboBox_SBPL_Control_AutoHeadCheck = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Auto_Head_Check = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Control_FeedKey = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Feed_Key = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Control_ReprintAfterError = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Reprint_After_Error = new System.Windows.Forms.Label();
            this.comboBox_SBPL_Control_AutoCalibration = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Auto_Calibration = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Position = new System.Windows.Forms.GroupBox();
            this.label_SBPL_Cutter_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_POS_Cutter = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Cutter = new System.Windows.Forms.Label();
            this.label_SBPL_Continuous_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_POS_Continuous = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Continuous = new System.Windows.Forms.Label();
            this.label_SBPL_TearOff_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_POS_TearOff = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Tear_Off = new System.Windows.Forms.Label();
            this.label_SBPL_Position_Y_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_POS_Position_Y = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_Y_Coordinate = new System.Windows.Forms.Label();
            this.label_SBPL_Position_X_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_SBPL_POS_Position_X = new System.Windows.Forms.NumericUpDown();
            this.label_SBPL_X_Coordinate = new System.Windows.Forms.Label();
            this.groupBox_SBPL_General_Supply = new System.Windows.Forms.GroupBox();
            this.comboBox_SBPL_Supply_SensorType = new System.Windows.Forms.ComboBox();
            this.comboBox_SBPL_Supply_PrintMethod = new System.Windows.Forms.ComboBox();
            this.label_SBPL_Sensor_Type = new System.Windows.Forms.Label();
            this.label_SBPL_Print_Method = new System.Windows.Forms.Label();
            this.contextMenuStrip_Parameter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDisplayToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_LAN = new System.Windows.Forms.TabPage();
            this.tabPage_COM = new System.Windows.Forms.TabPage();
            this.tabPage_PPLZ_General = new System.Windows.Forms.TabPage();
            this.tabPage_TPCL_General = new System.Windows.Forms.TabPage();
            this.tabControl_Parameter = new System.Windows.Forms.TabControl();
            this.tabPage_SBPL_General = new System.Windows.Forms.TabPage();
            this.tabPage_LANIPV6 = new System.Windows.Forms.TabPage();
            this.tabPage_WLAN = new System.Windows.Forms.TabPage();
            this.tabPage_Bluetooth = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_LAN)).BeginInit();
            this.splitContainer_LAN.Panel1.SuspendLayout();
            this.splitContainer_LAN.Panel2.SuspendLayout();
            this.splitContainer_LAN.SuspendLayout();
            this.groupBox_LAN_WINS.SuspendLayout();
            this.groupBox_LAN_CURRENT_TCPIP.SuspendLayout();
            this.groupBox_LAN_TRAP.SuspendLayout();
            this.groupBox_LAN_Server.SuspendLayout();
            this.groupBox_LAN_Protocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_Number)).BeginInit();
            this.groupBox_LAN_TCPIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_COM)).BeginInit();
            this.splitContainer_COM.Panel1.SuspendLayout();
            this.splitContainer_COM.Panel2.SuspendLayout();
            this.splitContainer_COM.SuspendLayout();
            this.groupBox_COM_RS232.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_PPLZ)).BeginInit();
            this.splitContainer_PPLZ.Panel1.SuspendLayout();
            this.splitContainer_PPLZ.Panel2.SuspendLayout();
            this.splitContainer_PPLZ.SuspendLayout();
            this.groupBox_PPLZ_General_LCD.SuspendLayout();
            this.groupBox_PPLZ_General_Buzzer.SuspendLayout();
            this.groupBox_PPLZ_General_RTC.SuspendLayout();
            this.groupBox_PPLZ_General_Gap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_BigGap)).BeginInit();
            this.groupBox_PPLZ_General_Action.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintDarkness)).BeginInit();
            this.groupBox_PPLZ_General_Label.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_DetectLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelWidth)).BeginInit();
            this.groupBox_PPLZ_General_Control.SuspendLayout();
            this.groupBox_PPLZ_General_Position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_POS_Cutter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_TearOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_X)).BeginInit();
            this.groupBox_PPLZ_General_Supply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_TPCL)).BeginInit();
            this.splitContainer_TPCL.Panel1.SuspendLayout();
            this.splitContainer_TPCL.Panel2.SuspendLayout();
            this.splitContainer_TPCL.SuspendLayout();
            this.groupBox_TPCL_General_Product.SuspendLayout();
            this.groupBox_TPCL_General_Command.SuspendLayout();
            this.groupBox_TPCL_General_RTC.SuspendLayout();
            this.groupBox_TPCL_General_BASIC.SuspendLayout();
            this.groupBox_TPCL_General_Position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Position_X)).BeginInit();
            this.groupBox_TPCL_General_Action.SuspendLayout();
            this.groupBox_TPCL_General_Control.SuspendLayout();
            this.groupBox_TPCL_General_Supply.SuspendLayout();
            this.groupBox_TPCL_General_Image.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Image_EUROCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_LANIPV6)).BeginInit();
            this.splitContainer_LANIPV6.Panel1.SuspendLayout();
            this.splitContainer_LANIPV6.Panel2.SuspendLayout();
            this.splitContainer_LANIPV6.SuspendLayout();
            this.groupBox_LAN_CURRENT_IPV6.SuspendLayout();
            this.groupBox_LANIPV6_IPV6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_WLAN)).BeginInit();
            this.splitContainer_WLAN.Panel1.SuspendLayout();
            this.splitContainer_WLAN.Panel2.SuspendLayout();
            this.splitContainer_WLAN.SuspendLayout();
            this.groupBox_WLAN_Current_Protocol.SuspendLayout();
            this.groupBox_WLAN_Init.SuspendLayout();
            this.groupBox_WLAN_WEP.SuspendLayout();
            this.groupBox_WLAN_Server.SuspendLayout();
            this.groupBox_WLAN_Authentication.SuspendLayout();
            this.groupBox_WLAN_EAP.SuspendLayout();
            this.groupBox_WLAN_INFO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WLAN_RSSI)).BeginInit();
            this.groupBox_WLAN_WPA.SuspendLayout();
            this.groupBox_WLAN_Current_IPv4.SuspendLayout();
            this.groupBox_WLAN_Protocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WLAN_PortNumber)).BeginInit();
            this.groupBox_WLAN_IPv4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Bluetooth)).BeginInit();
            this.splitContainer_Bluetooth.Panel1.SuspendLayout();
            this.splitContainer_Bluetooth.Panel2.SuspendLayout();
            this.splitContainer_Bluetooth.SuspendLayout();
            this.groupBox_Bluetooth_Setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SBPL)).BeginInit();
            this.splitContainer_SBPL.Panel1.SuspendLayout();
            this.splitContainer_SBPL.Panel2.SuspendLayout();
            this.splitContainer_SBPL.SuspendLayout();
            this.groupBox_SBPL_General_Nonstandard_Protocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_OfflineCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_NULLCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_CANCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ENQCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ESCCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ETXCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_STXCode)).BeginInit();
            this.groupBox_SBPL_General_Protocol.SuspendLayout();
            this.groupBox_SBPL_General_Image.SuspendLayout();
            this.groupBox_SBPL_General_Action.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_TearOffWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_PrintSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_PrintDarkness)).BeginInit();
            this.groupBox_SBPL_General_Label.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_LabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_LabelWidth)).BeginInit();
            this.groupBox_SBPL_General_Control.SuspendLayout();
            this.groupBox_SBPL_General_Position.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Cutter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Continuous)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_TearOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Position_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Position_X)).BeginInit();
            this.groupBox_SBPL_General_Supply.SuspendLayout();
            this.contextMenuStrip_Parameter.SuspendLayout();
            this.tabPage_LAN.SuspendLayout();
            this.tabPage_COM.SuspendLayout();
            this.tabPage_PPLZ_General.SuspendLayout();
            this.tabPage_TPCL_General.SuspendLayout();
            this.tabControl_Parameter.SuspendLayout();
            this.tabPage_SBPL_General.SuspendLayout();
            this.tabPage_LANIPV6.SuspendLayout();
            this.tabPage_WLAN.SuspendLayout();
            this.tabPage_Bluetooth.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_LAN
            // 
            resources.ApplyResources(this.splitContainer_LAN, "splitContainer_LAN");
            this.splitContainer_LAN.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_LAN.Name = "splitContainer_LAN";
            // 
            // splitContainer_LAN.Panel1
            // 
            this.splitContainer_LAN.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_LAN.Panel1.Controls.Add(this.button_LAN_Get);
            this.splitContainer_LAN.Panel1.Controls.Add(this.button_LAN_Send);
            // 
            // splitContainer_LAN.Panel2
            // 
            resources.ApplyResources(this.splitContainer_LAN.Panel2, "splitContainer_LAN.Panel2");
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_WINS);
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_CURRENT_TCPIP);
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_TRAP);
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_Server);
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_Protocol);
            this.splitContainer_LAN.Panel2.Controls.Add(this.groupBox_LAN_TCPIP);
            // 
            // button_LAN_Get
            // 
            resources.ApplyResources(this.button_LAN_Get, "button_LAN_Get");
            this.button_LAN_Get.Name = "button_LAN_Get";
            this.button_LAN_Get.UseVisualStyleBackColor = true;
            this.button_LAN_Get.Click += new System.EventHandler(this.button_LAN_Get_Click);
            // 
            // button_LAN_Send
            // 
            resources.ApplyResources(this.button_LAN_Send, "button_LAN_Send");
            this.button_LAN_Send.Name = "button_LAN_Send";
            this.button_LAN_Send.UseVisualStyleBackColor = true;
            this.button_LAN_Send.Click += new System.EventHandler(this.button_LAN_Send_Click);
            // 
            // groupBox_LAN_WINS
            // 
            this.groupBox_LAN_WINS.Controls.Add(this.ipAddressControl_LAN_WINS);
            this.groupBox_LAN_WINS.Controls.Add(this.textBox_LAN_NetBIOS_Name);
            this.groupBox_LAN_WINS.Controls.Add(this.label_LAN_WINS);
            this.groupBox_LAN_WINS.Controls.Add(this.label_LAN_NetBIOSName);
            resources.ApplyResources(this.groupBox_LAN_WINS, "groupBox_LAN_WINS");
            this.groupBox_LAN_WINS.Name = "groupBox_LAN_WINS";
            this.groupBox_LAN_WINS.TabStop = false;
            // 
            // ipAddressControl_LAN_WINS
            // 
            this.ipAddressControl_LAN_WINS.AllowInternalTab = false;
            this.ipAddressControl_LAN_WINS.AutoHeight = true;
            this.ipAddressControl_LAN_WINS.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_LAN_WINS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_LAN_WINS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_LAN_WINS.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_LAN_WINS, "ipAddressControl_LAN_WINS");
            this.ipAddressControl_LAN_WINS.Name = "ipAddressControl_LAN_WINS";
            this.ipAddressControl_LAN_WINS.ReadOnly = false;
            // 
            // textBox_LAN_NetBIOS_Name
            // 
            this.textBox_LAN_NetBIOS_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_LAN_NetBIOS_Name, "textBox_LAN_NetBIOS_Name");
            this.textBox_LAN_NetBIOS_Name.Name = "textBox_LAN_NetBIOS_Name";
            this.textBox_LAN_NetBIOS_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_LAN_NetBIOS_Name_KeyPress);
            // 
            // label_LAN_WINS
            // 
            resources.ApplyResources(this.label_LAN_WINS, "label_LAN_WINS");
            this.label_LAN_WINS.Name = "label_LAN_WINS";
            // 
            // label_LAN_NetBIOSName
            // 
            resources.ApplyResources(this.label_LAN_NetBIOSName, "label_LAN_NetBIOSName");
            this.label_LAN_NetBIOSName.Name = "label_LAN_NetBIOSName";
            // 
            // groupBox_LAN_CURRENT_TCPIP
            // 
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.ipAddressControl_Current_Gateway);
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.ipAddressControl_Current_Submask);
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.ipAddressControl_Current_IP);
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.label_Current_Gateway);
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.label_Current_Subnet_Mask);
            this.groupBox_LAN_CURRENT_TCPIP.Controls.Add(this.label_Current_IP_Address);
            resources.ApplyResources(this.groupBox_LAN_CURRENT_TCPIP, "groupBox_LAN_CURRENT_TCPIP");
            this.groupBox_LAN_CURRENT_TCPIP.Name = "groupBox_LAN_CURRENT_TCPIP";
            this.groupBox_LAN_CURRENT_TCPIP.TabStop = false;
            // 
            // ipAddressControl_Current_Gateway
            // 
            this.ipAddressControl_Current_Gateway.AllowInternalTab = false;
            this.ipAddressControl_Current_Gateway.AutoHeight = true;
            this.ipAddressControl_Current_Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Current_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Current_Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.ipAddressControl_Current_Gateway, "ipAddressControl_Current_Gateway");
            this.ipAddressControl_Current_Gateway.FieldCount = 4;
            this.ipAddressControl_Current_Gateway.Name = "ipAddressControl_Current_Gateway";
            this.ipAddressControl_Current_Gateway.ReadOnly = false;
            // 
            // ipAddressControl_Current_Submask
            // 
            this.ipAddressControl_Current_Submask.AllowInternalTab = false;
            this.ipAddressControl_Current_Submask.AutoHeight = true;
            this.ipAddressControl_Current_Submask.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Current_Submask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Current_Submask.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.ipAddressControl_Current_Submask, "ipAddressControl_Current_Submask");
            this.ipAddressControl_Current_Submask.FieldCount = 4;
            this.ipAddressControl_Current_Submask.Name = "ipAddressControl_Current_Submask";
            this.ipAddressControl_Current_Submask.ReadOnly = false;
            // 
            // ipAddressControl_Current_IP
            // 
            this.ipAddressControl_Current_IP.AllowInternalTab = false;
            this.ipAddressControl_Current_IP.AutoHeight = true;
            this.ipAddressControl_Current_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Current_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Current_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.ipAddressControl_Current_IP, "ipAddressControl_Current_IP");
            this.ipAddressControl_Current_IP.FieldCount = 4;
            this.ipAddressControl_Current_IP.Name = "ipAddressControl_Current_IP";
            this.ipAddressControl_Current_IP.ReadOnly = false;
            // 
            // label_Current_Gateway
            // 
            resources.ApplyResources(this.label_Current_Gateway, "label_Current_Gateway");
            this.label_Current_Gateway.Name = "label_Current_Gateway";
            // 
            // label_Current_Subnet_Mask
            // 
            resources.ApplyResources(this.label_Current_Subnet_Mask, "label_Current_Subnet_Mask");
            this.label_Current_Subnet_Mask.Name = "label_Current_Subnet_Mask";
            // 
            // label_Current_IP_Address
            // 
            resources.ApplyResources(this.label_Current_IP_Address, "label_Current_IP_Address");
            this.label_Current_IP_Address.Name = "label_Current_IP_Address";
            // 
            // groupBox_LAN_TRAP
            // 
            this.groupBox_LAN_TRAP.Controls.Add(this.ipAddressControl_Trap2);
            this.groupBox_LAN_TRAP.Controls.Add(this.ipAddressControl_Trap1);
            this.groupBox_LAN_TRAP.Controls.Add(this.comboBox_Trap2);
            this.groupBox_LAN_TRAP.Controls.Add(this.comboBox_Trap1);
            this.groupBox_LAN_TRAP.Controls.Add(this.label_Trap_IP2);
            this.groupBox_LAN_TRAP.Controls.Add(this.label_Trap_IP1);
            resources.ApplyResources(this.groupBox_LAN_TRAP, "groupBox_LAN_TRAP");
            this.groupBox_LAN_TRAP.Name = "groupBox_LAN_TRAP";
            this.groupBox_LAN_TRAP.TabStop = false;
            // 
            // ipAddressControl_Trap2
            // 
            this.ipAddressControl_Trap2.AllowInternalTab = false;
            this.ipAddressControl_Trap2.AutoHeight = true;
            this.ipAddressControl_Trap2.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Trap2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Trap2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Trap2.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_Trap2, "ipAddressControl_Trap2");
            this.ipAddressControl_Trap2.Name = "ipAddressControl_Trap2";
            this.ipAddressControl_Trap2.ReadOnly = false;
            // 
            // ipAddressControl_Trap1
            // 
            this.ipAddressControl_Trap1.AllowInternalTab = false;
            this.ipAddressControl_Trap1.AutoHeight = true;
            this.ipAddressControl_Trap1.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Trap1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Trap1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Trap1.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_Trap1, "ipAddressControl_Trap1");
            this.ipAddressControl_Trap1.Name = "ipAddressControl_Trap1";
            this.ipAddressControl_Trap1.ReadOnly = false;
            // 
            // comboBox_Trap2
            // 
            this.comboBox_Trap2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Trap2.FormattingEnabled = true;
            this.comboBox_Trap2.Items.AddRange(new object[] { resources.GetString("comboBox_Trap2.Items"), resources.GetString("comboBox_Trap2.Items1") });
            resources.ApplyResources(this.comboBox_Trap2, "comboBox_Trap2");
            this.comboBox_Trap2.Name = "comboBox_Trap2";
            this.comboBox_Trap2.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_Trap1
            // 
            this.comboBox_Trap1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Trap1.FormattingEnabled = true;
            this.comboBox_Trap1.Items.AddRange(new object[] { resources.GetString("comboBox_Trap1.Items"), resources.GetString("comboBox_Trap1.Items1") });
            resources.ApplyResources(this.comboBox_Trap1, "comboBox_Trap1");
            this.comboBox_Trap1.Name = "comboBox_Trap1";
            this.comboBox_Trap1.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_Trap_IP2
            // 
            resources.ApplyResources(this.label_Trap_IP2, "label_Trap_IP2");
            this.label_Trap_IP2.Name = "label_Trap_IP2";
            // 
            // label_Trap_IP1
            // 
            resources.ApplyResources(this.label_Trap_IP1, "label_Trap_IP1");
            this.label_Trap_IP1.Name = "label_Trap_IP1";
            // 
            // groupBox_LAN_Server
            // 
            this.groupBox_LAN_Server.Controls.Add(this.textBox_HostName);
            this.groupBox_LAN_Server.Controls.Add(this.label_HostName);
            this.groupBox_LAN_Server.Controls.Add(this.textBox_ClientID);
            this.groupBox_LAN_Server.Controls.Add(this.label_ClientID);
            this.groupBox_LAN_Server.Controls.Add(this.comboBox_DHCP);
            this.groupBox_LAN_Server.Controls.Add(this.label_DHCP);
            resources.ApplyResources(this.groupBox_LAN_Server, "groupBox_LAN_Server");
            this.groupBox_LAN_Server.Name = "groupBox_LAN_Server";
            this.groupBox_LAN_Server.TabStop = false;
            // 
            // textBox_HostName
            // 
            resources.ApplyResources(this.textBox_HostName, "textBox_HostName");
            this.textBox_HostName.Name = "textBox_HostName";
            // 
            // label_HostName
            // 
            resources.ApplyResources(this.label_HostName, "label_HostName");
            this.label_HostName.Name = "label_HostName";
            // 
            // textBox_ClientID
            // 
            this.textBox_ClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBox_ClientID, "textBox_ClientID");
            this.textBox_ClientID.Name = "textBox_ClientID";
            // 
            // label_ClientID
            // 
            resources.ApplyResources(this.label_ClientID, "label_ClientID");
            this.label_ClientID.Name = "label_ClientID";
            // 
            // comboBox_DHCP
            // 
            this.comboBox_DHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DHCP.FormattingEnabled = true;
            this.comboBox_DHCP.Items.AddRange(new object[] { resources.GetString("comboBox_DHCP.Items"), resources.GetString("comboBox_DHCP.Items1") });
            resources.ApplyResources(this.comboBox_DHCP, "comboBox_DHCP");
            this.comboBox_DHCP.Name = "comboBox_DHCP";
            this.comboBox_DHCP.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_DHCP.SelectedIndexChanged += new System.EventHandler(this.comboBox_DHCP_SelectedIndexChanged);
            // 
            // label_DHCP
            // 
            resources.ApplyResources(this.label_DHCP, "label_DHCP");
            this.label_DHCP.Name = "label_DHCP";
            // 
            // groupBox_LAN_Protocol
            // 
            this.groupBox_LAN_Protocol.Controls.Add(this.comboBox_SNMP);
            this.groupBox_LAN_Protocol.Controls.Add(this.label_SNMP);
            this.groupBox_LAN_Protocol.Controls.Add(this.comboBox_Socket);
            this.groupBox_LAN_Protocol.Controls.Add(this.numericUpDown_Port_Number);
            this.groupBox_LAN_Protocol.Controls.Add(this.label_Socket);
            this.groupBox_LAN_Protocol.Controls.Add(this.label_Port_Number);
            resources.ApplyResources(this.groupBox_LAN_Protocol, "groupBox_LAN_Protocol");
            this.groupBox_LAN_Protocol.Name = "groupBox_LAN_Protocol";
            this.groupBox_LAN_Protocol.TabStop = false;
            // 
            // comboBox_SNMP
            // 
            this.comboBox_SNMP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SNMP.FormattingEnabled = true;
            this.comboBox_SNMP.Items.AddRange(new object[] { resources.GetString("comboBox_SNMP.Items"), resources.GetString("comboBox_SNMP.Items1") });
            resources.ApplyResources(this.comboBox_SNMP, "comboBox_SNMP");
            this.comboBox_SNMP.Name = "comboBox_SNMP";
            this.comboBox_SNMP.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SNMP
            // 
            resources.ApplyResources(this.label_SNMP, "label_SNMP");
            this.label_SNMP.Name = "label_SNMP";
            // 
            // comboBox_Socket
            // 
            this.comboBox_Socket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Socket.FormattingEnabled = true;
            this.comboBox_Socket.Items.AddRange(new object[] { resources.GetString("comboBox_Socket.Items"), resources.GetString("comboBox_Socket.Items1") });
            resources.ApplyResources(this.comboBox_Socket, "comboBox_Socket");
            this.comboBox_Socket.Name = "comboBox_Socket";
            this.comboBox_Socket.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // numericUpDown_Port_Number
            // 
            resources.ApplyResources(this.numericUpDown_Port_Number, "numericUpDown_Port_Number");
            this.numericUpDown_Port_Number.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_Port_Number.Name = "numericUpDown_Port_Number";
            this.numericUpDown_Port_Number.Value = new decimal(new int[] { 9100, 0, 0, 0 });
            this.numericUpDown_Port_Number.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Socket
            // 
            resources.ApplyResources(this.label_Socket, "label_Socket");
            this.label_Socket.Name = "label_Socket";
            // 
            // label_Port_Number
            // 
            resources.ApplyResources(this.label_Port_Number, "label_Port_Number");
            this.label_Port_Number.Name = "label_Port_Number";
            // 
            // groupBox_LAN_TCPIP
            // 
            this.groupBox_LAN_TCPIP.Controls.Add(this.ipAddressControl_Gateway);
            this.groupBox_LAN_TCPIP.Controls.Add(this.ipAddressControl_Submask);
            this.groupBox_LAN_TCPIP.Controls.Add(this.ipAddressControl_IP);
            this.groupBox_LAN_TCPIP.Controls.Add(this.label_Gateway);
            this.groupBox_LAN_TCPIP.Controls.Add(this.label_Subnet_Mask);
            this.groupBox_LAN_TCPIP.Controls.Add(this.label_IP_Address);
            resources.ApplyResources(this.groupBox_LAN_TCPIP, "groupBox_LAN_TCPIP");
            this.groupBox_LAN_TCPIP.Name = "groupBox_LAN_TCPIP";
            this.groupBox_LAN_TCPIP.TabStop = false;
            // 
            // ipAddressControl_Gateway
            // 
            this.ipAddressControl_Gateway.AllowInternalTab = false;
            this.ipAddressControl_Gateway.AutoHeight = true;
            this.ipAddressControl_Gateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Gateway.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_Gateway, "ipAddressControl_Gateway");
            this.ipAddressControl_Gateway.Name = "ipAddressControl_Gateway";
            this.ipAddressControl_Gateway.ReadOnly = false;
            // 
            // ipAddressControl_Submask
            // 
            this.ipAddressControl_Submask.AllowInternalTab = false;
            this.ipAddressControl_Submask.AutoHeight = true;
            this.ipAddressControl_Submask.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_Submask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_Submask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_Submask.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_Submask, "ipAddressControl_Submask");
            this.ipAddressControl_Submask.Name = "ipAddressControl_Submask";
            this.ipAddressControl_Submask.ReadOnly = false;
            // 
            // ipAddressControl_IP
            // 
            this.ipAddressControl_IP.AllowInternalTab = false;
            this.ipAddressControl_IP.AutoHeight = true;
            this.ipAddressControl_IP.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_IP.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_IP, "ipAddressControl_IP");
            this.ipAddressControl_IP.Name = "ipAddressControl_IP";
            this.ipAddressControl_IP.ReadOnly = false;
            // 
            // label_Gateway
            // 
            resources.ApplyResources(this.label_Gateway, "label_Gateway");
            this.label_Gateway.Name = "label_Gateway";
            // 
            // label_Subnet_Mask
            // 
            resources.ApplyResources(this.label_Subnet_Mask, "label_Subnet_Mask");
            this.label_Subnet_Mask.Name = "label_Subnet_Mask";
            // 
            // label_IP_Address
            // 
            resources.ApplyResources(this.label_IP_Address, "label_IP_Address");
            this.label_IP_Address.Name = "label_IP_Address";
            // 
            // splitContainer_COM
            // 
            resources.ApplyResources(this.splitContainer_COM, "splitContainer_COM");
            this.splitContainer_COM.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_COM.Name = "splitContainer_COM";
            // 
            // splitContainer_COM.Panel1
            // 
            this.splitContainer_COM.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_COM.Panel1.Controls.Add(this.button_COM_Get);
            this.splitContainer_COM.Panel1.Controls.Add(this.button_COM_Send);
            // 
            // splitContainer_COM.Panel2
            // 
            resources.ApplyResources(this.splitContainer_COM.Panel2, "splitContainer_COM.Panel2");
            this.splitContainer_COM.Panel2.Controls.Add(this.groupBox_COM_RS232);
            // 
            // button_COM_Get
            // 
            resources.ApplyResources(this.button_COM_Get, "button_COM_Get");
            this.button_COM_Get.Name = "button_COM_Get";
            this.button_COM_Get.UseVisualStyleBackColor = true;
            this.button_COM_Get.Click += new System.EventHandler(this.button_COM_Get_Click);
            // 
            // button_COM_Send
            // 
            resources.ApplyResources(this.button_COM_Send, "button_COM_Send");
            this.button_COM_Send.Name = "button_COM_Send";
            this.button_COM_Send.UseVisualStyleBackColor = true;
            this.button_COM_Send.Click += new System.EventHandler(this.button_COM_Send_Click);
            // 
            // groupBox_COM_RS232
            // 
            this.groupBox_COM_RS232.Controls.Add(this.label_Flow_Control);
            this.groupBox_COM_RS232.Controls.Add(this.comboBox_Flow_Control);
            this.groupBox_COM_RS232.Controls.Add(this.comboBox_Stop_Bit);
            this.groupBox_COM_RS232.Controls.Add(this.comboBox_Parity);
            this.groupBox_COM_RS232.Controls.Add(this.comboBox_Data_Length);
            this.groupBox_COM_RS232.Controls.Add(this.comboBox_Baud_Rate);
            this.groupBox_COM_RS232.Controls.Add(this.label_Stop_Bit);
            this.groupBox_COM_RS232.Controls.Add(this.label_Parity);
            this.groupBox_COM_RS232.Controls.Add(this.label_Data_Length);
            this.groupBox_COM_RS232.Controls.Add(this.label_Baud_Rate);
            resources.ApplyResources(this.groupBox_COM_RS232, "groupBox_COM_RS232");
            this.groupBox_COM_RS232.Name = "groupBox_COM_RS232";
            this.groupBox_COM_RS232.TabStop = false;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        #endregion
    }
}

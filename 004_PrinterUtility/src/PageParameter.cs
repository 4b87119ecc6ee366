/*
 * Declares the controls of a parameter page that derives from PageBase and spreads printer
 * settings over tab pages for LAN, IPv6, WLAN, Bluetooth, serial COM and the PPLZ, TPCL and SBPL
 * general settings, each tab having its own Get and Send button. The Bluetooth region moves values
 * between an XML settings object and the Bluetooth controls. LoadSetting_Bluetooth copies a
 * passed-in XML into the controls, repairs an out-of-range inquiry index, then normalizes the text
 * boxes. SaveSetting_Bluetooth normalizes first and then copies the controls into setting.AppInfo.
 * Both go through ModifyData_Page_Bluetooth, which replaces invalid text box contents with
 * defaults from an XML initialized for the current model, so the controls carry the state between
 * load, edit and save.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;

using Common_Method;

using Password;

namespace Printer_Utility
{
	public partial class PageParameter : Printer_Utility.PageBase
	{
		/// <summary>
		/// Shortcut menu of the page: send and get entries, a separator, and two restore-to-default
		/// entries, going by the item fields declared with it.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Parameter;
		private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem getToolStripMenuItem;
		/// <summary>
		/// LAN tab: a split container with Get and Send buttons and group boxes for protocol,
		/// TCP/IP, server, trap, WINS and current TCP/IP; its address fields are IPAddressControl
		/// instances declared further down with the other flex-field controls.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_LAN;
		private System.Windows.Forms.SplitContainer splitContainer_LAN;
		private System.Windows.Forms.Button button_LAN_Get;
		private System.Windows.Forms.Button button_LAN_Send;
		private System.Windows.Forms.GroupBox groupBox_LAN_Protocol;
		private System.Windows.Forms.ComboBox comboBox_SNMP;
		private System.Windows.Forms.Label label_SNMP;
		private System.Windows.Forms.ComboBox comboBox_Socket;
		/// <summary>
		/// A NumericUpDown keeps its Value as a decimal clamped between Minimum and Maximum, so
		/// reading a port number from it needs a conversion to an integer type.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Port_Number;
		private System.Windows.Forms.Label label_Socket;
		private System.Windows.Forms.Label label_Port_Number;
		private System.Windows.Forms.GroupBox groupBox_LAN_TCPIP;
		private System.Windows.Forms.Label label_Gateway;
		private System.Windows.Forms.Label label_Subnet_Mask;
		private System.Windows.Forms.Label label_IP_Address;
		/// <summary>
		/// Serial tab: each RS-232 setting in its group is a ComboBox paired with a label, and
		/// there is no free numeric input here.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_COM;
		private System.Windows.Forms.SplitContainer splitContainer_COM;
		private System.Windows.Forms.Button button_COM_Get;
		private System.Windows.Forms.Button button_COM_Send;
		private System.Windows.Forms.GroupBox groupBox_COM_RS232;
		private System.Windows.Forms.Label label_Flow_Control;
		private System.Windows.Forms.ComboBox comboBox_Flow_Control;
		private System.Windows.Forms.ComboBox comboBox_Stop_Bit;
		private System.Windows.Forms.ComboBox comboBox_Parity;
		private System.Windows.Forms.ComboBox comboBox_Data_Length;
		private System.Windows.Forms.ComboBox comboBox_Baud_Rate;
		private System.Windows.Forms.Label label_Stop_Bit;
		private System.Windows.Forms.Label label_Parity;
		private System.Windows.Forms.Label label_Data_Length;
		private System.Windows.Forms.Label label_Baud_Rate;
		/// <summary>
		/// PPLZ general tab; its fields come in two batches, this one for supply and position and a
		/// later run for control, action, label, gap, RTC, buzzer, LCD and cutter settings.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_PPLZ_General;
		private System.Windows.Forms.SplitContainer splitContainer_PPLZ;
		private System.Windows.Forms.Button button_PPLZ_General_Get;
		private System.Windows.Forms.Button button_PPLZ_General_Send;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Supply;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Supply_SensorType;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Supply_PrintMethod;
		private System.Windows.Forms.Label label_PPLZ_Sensor_Type;
		private System.Windows.Forms.Label label_PPLZ_Print_Method;
		/// <summary>
		/// TPCL general tab with supply, control, action, position, BASIC, RTC, image, command and
		/// product group boxes; its only numeric inputs are the X position and the EURO code.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_TPCL_General;
		private System.Windows.Forms.SplitContainer splitContainer_TPCL;
		private System.Windows.Forms.Button button_TPCL_General_Get;
		private System.Windows.Forms.Button button_TPCL_General_Send;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_RTC;
		private System.Windows.Forms.ComboBox comboBox_TPCL_RTC_Renewal;
		private System.Windows.Forms.Label label_TPCL_Renewal;
		private System.Windows.Forms.Label label_TPCL_Low_Battery_Check;
		private System.Windows.Forms.ComboBox comboBox_TPCL_RTC_BatteryCheck;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_BASIC;
		private System.Windows.Forms.ComboBox comboBox_TPCL_BASIC_Interpreter;
		private System.Windows.Forms.Label label_TPCL_BASIC_Interpreter;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Position;
		private System.Windows.Forms.Label label_mm;
		private System.Windows.Forms.NumericUpDown numericUpDown_TPCL_Position_X;
		private System.Windows.Forms.Label label_TPCL_X_Coordinate;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Action;
		private System.Windows.Forms.Label label_TPCL_Forward_Feed_Wait;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Action_ForwardFeedWait;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Control;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Control_AutoCalibration;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Control_AutoHeadCheck;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Control_FeedKey;
		private System.Windows.Forms.Label label_TPCL_Auto_Calibration;
		private System.Windows.Forms.Label label_TPCL_Auto_Head_Check;
		private System.Windows.Forms.Label label_TPCL_Feed_Key;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Supply;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Supply_RibbonSensor;
		private System.Windows.Forms.Label label_TPCL_Ribbon_Sensor;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Image;
		private System.Windows.Forms.NumericUpDown numericUpDown_TPCL_Image_EUROCode;
		private System.Windows.Forms.Label label_TPCL_MaxiCode_Spec;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Image_MaxiCodeSpec;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Image_ZeroFont;
		private System.Windows.Forms.Label label_TPCL_EURO_Code;
		private System.Windows.Forms.Label label_TPCL_Zero_Font;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Image_CharCode;
		private System.Windows.Forms.Label label_TPCL_Codepage;
		/// <summary>
		/// Declared after several of its pages; field order in a partial class has no effect on
		/// layout or on the order in which controls are created.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl_Parameter;
		private System.Windows.Forms.GroupBox groupBox_LAN_Server;
		private System.Windows.Forms.TextBox textBox_HostName;
		private System.Windows.Forms.Label label_HostName;
		private System.Windows.Forms.TextBox textBox_ClientID;
		private System.Windows.Forms.Label label_ClientID;
		private System.Windows.Forms.ComboBox comboBox_DHCP;
		private System.Windows.Forms.Label label_DHCP;
		private System.Windows.Forms.Label label_TPCL_Multiple_Label;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Supply_MultipleLabel;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Command;
		private System.Windows.Forms.Label label_TPCL_Control_Code;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Command_ControlCode;
		private System.Windows.Forms.GroupBox groupBox_TPCL_General_Product;
		private System.Windows.Forms.Label label_TPCL_Product_Destination;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Product_Destination;
		/// <summary>
		/// Trap section: two combo boxes, each going with one of the ipAddressControl_Trap1 and
		/// ipAddressControl_Trap2 controls declared among the flex-field address controls.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox_LAN_TRAP;
		private System.Windows.Forms.Label label_Trap_IP2;
		private System.Windows.Forms.Label label_Trap_IP1;
		private System.Windows.Forms.ComboBox comboBox_Trap2;
		private System.Windows.Forms.ComboBox comboBox_Trap1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem restoreDisplayToDefaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreToDefaultToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox_LAN_CURRENT_TCPIP;
		private System.Windows.Forms.Label label_Current_Gateway;
		private System.Windows.Forms.Label label_Current_Subnet_Mask;
		private System.Windows.Forms.Label label_Current_IP_Address;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Position;
		private System.Windows.Forms.Label label_PPLZ_Position_Y_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_Position_Y;
		private System.Windows.Forms.Label label_PPLZ_Y_Coordinate;
		private System.Windows.Forms.Label label_PPLZ_Position_X_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_Position_X;
		private System.Windows.Forms.Label label_PPLZ_X_Coordinate;
		/// <summary>
		/// IPv6 tab, using IPv6AddressControl and IPv6InterfaceIDControl from the
		/// TestFlexFieldControl namespace for the address and the interface ID instead of text
		/// boxes.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_LANIPV6;
		private System.Windows.Forms.SplitContainer splitContainer_LANIPV6;
		private System.Windows.Forms.Button button_LANIPV6_Get;
		private System.Windows.Forms.Button button_LANIPV6_Send;
		private System.Windows.Forms.GroupBox groupBox_LAN_CURRENT_IPV6;
		private System.Windows.Forms.Label label_Current_LinkLocal_Address;
		private System.Windows.Forms.Label label_Current_IPV6_Address;
		private System.Windows.Forms.GroupBox groupBox_LANIPV6_IPV6;
		private System.Windows.Forms.Label label_IPV6_Interface_ID;
		private System.Windows.Forms.Label label_IPV6_IP_Address;
		private System.Windows.Forms.ComboBox comboBox_IPV6_Mode;
		private System.Windows.Forms.ComboBox comboBox_IPV6_Address_Type;
		private System.Windows.Forms.Label label_IPV6_Mode;
		private System.Windows.Forms.Label label_IPV6_Address_Type;
		/// <summary>
		/// Wireless tab, the largest one: protocol, IPv4, current IPv4, current protocol, server,
		/// info, WEP, authentication, EAP, WPA and init group boxes.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_WLAN;
		private System.Windows.Forms.SplitContainer splitContainer_WLAN;
		private System.Windows.Forms.Button button_WLAN_Get;
		private System.Windows.Forms.Button button_WLAN_Send;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Current_IPv4;
		private System.Windows.Forms.Label label_WLAN_Current_Gateway;
		private System.Windows.Forms.Label label_WLAN_Current_Submask;
		private System.Windows.Forms.Label label_WLAN_Current_IP;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Protocol;
		private System.Windows.Forms.ComboBox comboBox_WLAN_Channel;
		private System.Windows.Forms.Label label_WLAN_Channel;
		private System.Windows.Forms.TextBox textBox_WLAN_SSID;
		private System.Windows.Forms.Label label_WLAN_SSID;
		private System.Windows.Forms.ComboBox comboBox_WLAN_Join;
		private System.Windows.Forms.Label label_WLAN_Join;
		private System.Windows.Forms.GroupBox groupBox_WLAN_IPv4;
		private System.Windows.Forms.NumericUpDown numericUpDown_WLAN_PortNumber;
		private System.Windows.Forms.Label label_WLAN_PortNumber;
		private System.Windows.Forms.ComboBox comboBox_WLAN_DHCP;
		private System.Windows.Forms.Label label_WLAN_DHCP;
		private System.Windows.Forms.Label label_WLAN_Gateway;
		private System.Windows.Forms.Label label_WLAN_Submask;
		private System.Windows.Forms.Label label_WLAN_IP;
		/// <summary>
		/// Bluetooth tab; of its inputs, only the PIN code, device name and inquiry control are
		/// read or written by the Bluetooth region at the end of this class.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_Bluetooth;
		private System.Windows.Forms.SplitContainer splitContainer_Bluetooth;
		private System.Windows.Forms.Button button_Bluetooth_Get;
		private System.Windows.Forms.Button button_Bluetooth_Send;
		private System.Windows.Forms.GroupBox groupBox_Bluetooth_Setting;
		private System.Windows.Forms.TextBox textBox_BT_DeviceName;
		private System.Windows.Forms.Label label_BT_DeviceName;
		private System.Windows.Forms.TextBox textBox_BT_Pincode;
		private System.Windows.Forms.Label label_BT_Pincode;
		/// <summary>
		/// Address inputs on the LAN, IPv6 and WLAN tabs are flex-field controls from
		/// TestFlexFieldControl; fields with Current in their name belong to the current-address
		/// group boxes, apart from the editable ones.
		/// </summary>
		private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_IP;
		private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_Current_LinkLocal;
		private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_Current_IP;
		private TestFlexFieldControl.IPv6InterfaceIDControl iPv6InterfaceIDControl_InterfaceID;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_IP;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_Submask;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_Gateway;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_Current_Gateway;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_Current_Submask;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_WLAN_Current_IP;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_IP;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Submask;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Current_Gateway;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Current_Submask;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Current_IP;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Gateway;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Trap2;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Trap1;
		private System.Windows.Forms.Label label_WLAN_Country_Code;
		private System.Windows.Forms.ComboBox comboBox_WLAN_Country_Code;
		private System.Windows.Forms.TextBox textBox_WLAN_Device_ID;
		private System.Windows.Forms.Label label_WLAN_Device_ID;
		private System.Windows.Forms.GroupBox groupBox_WLAN_INFO;
		private System.Windows.Forms.Label label_WLAN_RSSI;
		private System.Windows.Forms.NumericUpDown numericUpDown_WLAN_RSSI;
		private System.Windows.Forms.Label label_WLAN_RSSI_Unit;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Server;
		/// <summary>
		/// The Bluetooth device address is held in a MACAddressControl; the Bluetooth load, save
		/// and normalize methods below neither read nor write it.
		/// </summary>
		private TestFlexFieldControl.MACAddressControl macAddressControl_BD_Address;
		private System.Windows.Forms.Label label_BT_BD_Address;
		private System.Windows.Forms.ComboBox comboBox_BT_Inquiry_Control;
		private System.Windows.Forms.Label label_BT_Inquiry_Control;
		private System.Windows.Forms.GroupBox groupBox_WLAN_WEP;
		private System.Windows.Forms.Label label_WLAN_WEP_Key4;
		private System.Windows.Forms.Label label_WLAN_WEP_Key3;
		private System.Windows.Forms.Label label_WLAN_WEP_Key2;
		private System.Windows.Forms.Label label_WLAN_WEP_KeyIndex;
		private System.Windows.Forms.ComboBox comboBox_WLAN_WEP_KeyIndex;
		private System.Windows.Forms.ComboBox comboBox_WLAN_WEP;
		private System.Windows.Forms.Label label_WLAN_WEP_Enabled;
		private System.Windows.Forms.Label label_WLAN_WEP_Key1;
		private System.Windows.Forms.Label label_WLAN_WEP_InputType;
		private System.Windows.Forms.ComboBox comboBox_WLAN_WEP_InputType;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Authentication;
		private System.Windows.Forms.ComboBox comboBox_WLAN_Authentication;
		private System.Windows.Forms.Label label_WLAN_Authentication;
		private System.Windows.Forms.GroupBox groupBox_WLAN_EAP;
		private System.Windows.Forms.Label label_WLAN_EAP_Password;
		private System.Windows.Forms.TextBox textBox_WLAN_EAP_User_Name;
		private System.Windows.Forms.Label label_WLAN_EAP_User_Name;
		private System.Windows.Forms.ComboBox comboBox_WLAN_EAP_Method;
		private System.Windows.Forms.Label label_WLAN_EAP_Method;
		private System.Windows.Forms.GroupBox groupBox_WLAN_WPA;
		private System.Windows.Forms.ComboBox comboBox_WLAN_WPA_Encryption;
		private System.Windows.Forms.Label label_WLAN_WPA_Encryption;
		private System.Windows.Forms.Label label_WLAN_WPA_Key;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Init;
		private System.Windows.Forms.CheckBox checkBox_WLAN_Init;
		private System.Windows.Forms.GroupBox groupBox_WLAN_Current_Protocol;
		private System.Windows.Forms.ComboBox comboBox_WLAN_Currect_Channel;
		private System.Windows.Forms.Label label_WLAN_Currect_Channel;
		private System.Windows.Forms.TextBox textBox_WLAN_Currect_SSID;
		private System.Windows.Forms.Label label_WLAN_Currect_SSID;
		#region password text boxes
		/// <summary>
		/// WEP keys, the EAP password and the WPA key are typed as PasswordTextBox from the
		/// Password namespace rather than as a plain TextBox.
		/// </summary>
		private PasswordTextBox textBox_WLAN_WEP_Key1;
		private PasswordTextBox textBox_WLAN_WEP_Key4;
		private PasswordTextBox textBox_WLAN_WEP_Key3;
		private PasswordTextBox textBox_WLAN_WEP_Key2;
		private PasswordTextBox textBox_WLAN_EAP_Password;
		private PasswordTextBox textBox_WLAN_WPA_Key;
		#endregion
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Control;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_AutoCalibration;
		private System.Windows.Forms.Label label_PPLZ_Auto_Calibration;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Action;
		private System.Windows.Forms.Label label_PPLZ_Action_Print_Speed_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_PrintSpeed;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_PrintDarkness;
		private System.Windows.Forms.Label label_PPLZ_Print_Speed;
		private System.Windows.Forms.Label label_PPLZ_Print_Darkness;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Label;
		private System.Windows.Forms.Label label_PPLZ_Label_Height_Unit;
		private System.Windows.Forms.Label label_PPLZ_Label_Height;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_LabelHeight;
		private System.Windows.Forms.Label label_PPLZ_Label_Width_Unit;
		private System.Windows.Forms.Label label_PPLZ_Label_Width;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_LabelWidth;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_ReprintAfterError;
		private System.Windows.Forms.Label label_PPLZ_Reprint_After_Error;
		private System.Windows.Forms.Label label_PPLZ_TearOff_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_TearOff;
		private System.Windows.Forms.Label label_PPLZ_Tear_Off;
		private System.Windows.Forms.ComboBox comboBox_TPCL_Control_ReprintAfterError;
		private System.Windows.Forms.Label label_TPCL_Reprint_After_Error;
		private System.Windows.Forms.TextBox textBox_TPCL_Product_ProductSerialNumber;
		private System.Windows.Forms.Label label_TPCL_Product_ProductSerialNumber;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_AutoHeadCheck;
		private System.Windows.Forms.Label label_PPLZ_Auto_Head_Check;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_FeedKey;
		private System.Windows.Forms.Label label_PPLZ_Feed_Key;
		private System.Windows.Forms.Label label_PPLZ_Cutter_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_POS_Cutter;
		private System.Windows.Forms.Label label_PPLZ_Cutter;
		/// <summary>
		/// SBPL general tab with supply, position, control, label, action, image, protocol and
		/// nonstandard-protocol group boxes.
		/// </summary>
		private System.Windows.Forms.TabPage tabPage_SBPL_General;
		private System.Windows.Forms.SplitContainer splitContainer_SBPL;
		private System.Windows.Forms.Button button_SBPL_General_Get;
		private System.Windows.Forms.Button button_SBPL_General_Send;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Nonstandard_Protocol;
		/// <summary>
		/// The nonstandard-protocol group declares seven NumericUpDown controls, one for each of
		/// the STX, ETX, ESC, ENQ, CAN, NULL and offline code labels, together with
		/// checkBox_SBPL_NonProtocol.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_OfflineCode;
		private System.Windows.Forms.Label label_SBPL_Offline_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_NULLCode;
		private System.Windows.Forms.Label label_SBPL_NULL_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_CANCode;
		private System.Windows.Forms.Label label_SBPL_CAN_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_ENQCode;
		private System.Windows.Forms.Label label_SBPL_ENQ_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_ESCCode;
		private System.Windows.Forms.Label label_SBPL_ESC_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_ETXCode;
		private System.Windows.Forms.Label label_SBPL_ETX_Code;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_NonProtocol_STXCode;
		private System.Windows.Forms.Label label_SBPL_STX_Code;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Protocol;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Protocol_Status;
		private System.Windows.Forms.Label label_SBPL_Status;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Image;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Image_ZeroSlash;
		private System.Windows.Forms.Label label_SBPL_Zero_Slash;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Action;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_Action_TearOffWaitTime;
		private System.Windows.Forms.Label label_SBPL_Tear_Off_Wait_Time;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Action_StopPositionForCutter;
		private System.Windows.Forms.Label label_SBPL_Stop_Position_For_Cutter;
		private System.Windows.Forms.Label label_SBPL_Action_Print_Speed_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_Action_PrintSpeed;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_Action_PrintDarkness;
		private System.Windows.Forms.Label label_SBPL_Print_Speed;
		private System.Windows.Forms.Label label_SBPL_Print_Darkness;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Label;
		private System.Windows.Forms.Label label_SBPL_Label_Height_Unit;
		private System.Windows.Forms.Label label_SBPL_Label_Height;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_LabelHeight;
		private System.Windows.Forms.Label label_SBPL_Label_Width_Unit;
		private System.Windows.Forms.Label label_SBPL_Label_Width;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_LabelWidth;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Control;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Control_AutoHeadCheck;
		private System.Windows.Forms.Label label_SBPL_Auto_Head_Check;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Control_FeedKey;
		private System.Windows.Forms.Label label_SBPL_Feed_Key;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Control_ReprintAfterError;
		private System.Windows.Forms.Label label_SBPL_Reprint_After_Error;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Control_AutoCalibration;
		private System.Windows.Forms.Label label_SBPL_Auto_Calibration;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Position;
		private System.Windows.Forms.Label label_SBPL_Cutter_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_POS_Cutter;
		private System.Windows.Forms.Label label_SBPL_Cutter;
		private System.Windows.Forms.Label label_SBPL_Continuous_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_POS_Continuous;
		private System.Windows.Forms.Label label_SBPL_Continuous;
		private System.Windows.Forms.Label label_SBPL_TearOff_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_POS_TearOff;
		private System.Windows.Forms.Label label_SBPL_Tear_Off;
		private System.Windows.Forms.Label label_SBPL_Position_Y_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_POS_Position_Y;
		private System.Windows.Forms.Label label_SBPL_Y_Coordinate;
		private System.Windows.Forms.Label label_SBPL_Position_X_Unit;
		private System.Windows.Forms.NumericUpDown numericUpDown_SBPL_POS_Position_X;
		private System.Windows.Forms.Label label_SBPL_X_Coordinate;
		private System.Windows.Forms.GroupBox groupBox_SBPL_General_Supply;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Supply_SensorType;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Supply_PrintMethod;
		private System.Windows.Forms.Label label_SBPL_Sensor_Type;
		private System.Windows.Forms.Label label_SBPL_Print_Method;
		/// <summary>
		/// Compile-time constant; being const, its value is copied into every place that uses it
		/// and cannot change at run time.
		/// </summary>
		private const int SBPLDarknessRange = 6;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_CalibrationMode;
		private System.Windows.Forms.Label label_PPLZ_Calibration_Mode;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Action_StopPositionForDispenser;
		private System.Windows.Forms.Label label_SBPL_Stop_Position_For_Dispenser;
		private System.Windows.Forms.ComboBox comboBox_SBPL_Action_TearOffWait;
		private System.Windows.Forms.Label label_SBPL_Tear_Off_Wait;
		private System.Windows.Forms.CheckBox checkBox_SBPL_NonProtocol;
		private System.Windows.Forms.Label label_SBPL_Action_Tear_Off_Wait_Time_Unit;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Gap;
		private System.Windows.Forms.Label label_PPLZ_BigGap_Unit;
		private System.Windows.Forms.Label label_PPLZ_Big_Gap;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_BigGap;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Buzzer_Buzzer;
		private System.Windows.Forms.Label label_PPLZ_Buzzer_Buzzer;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_RTC;
		/// <summary>
		/// Date and time are edited in two separate DateTimePicker controls, though each control's
		/// Value is still a full DateTime.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dateTimePicker_PPLZ_Date;
		private System.Windows.Forms.Label label_PPLZ_Date;
		private System.Windows.Forms.Label label_PPLZ_Time;
		private System.Windows.Forms.DateTimePicker dateTimePicker_PPLZ_Time;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Buzzer;
		private System.Windows.Forms.Label label_PPLZ_Cut_Mode;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_CutMode;
		private System.Windows.Forms.GroupBox groupBox_PPLZ_General_LCD;
		private System.Windows.Forms.TextBox textBox_PPLZ_LCD_Password;
		private System.Windows.Forms.Label label_PPLZ_LCD_Password;
		private System.Windows.Forms.GroupBox groupBox_LAN_WINS;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_LAN_WINS;
		private System.Windows.Forms.TextBox textBox_LAN_NetBIOS_Name;
		private System.Windows.Forms.Label label_LAN_WINS;
		private System.Windows.Forms.Label label_LAN_NetBIOSName;
		private System.Windows.Forms.Label label_PPLZ_Detect_Label_Height_Unit;
		private System.Windows.Forms.Label label_PPLZ_Detect_Label_Height;
		private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_DetectLabelHeight;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_Supply_MultipleLabel;
		private System.Windows.Forms.Label label_PPLZ_Multiple_Label;
		private System.Windows.Forms.ComboBox comboBox_PPLZ_DateTimeMode;

		#region Bluetooth parameter
		/// <summary>
		/// Fills the Bluetooth controls from paraValue. The PIN and device name are copied as they
		/// come. The inquiry index is checked against the combo box items and, if it is outside 0
		/// to Items.Count − 1, it is overwritten inside paraValue itself, so the caller's object
		/// holds the corrected index afterwards; with ref, that write reaches the caller even if
		/// XML were a value type.
		/// </summary>
		private void LoadSetting_Bluetooth(ref XML paraValue)
		{
			// Default-constructed XML used only as the source of the fallback inquiry index;
			// unlike the one in ModifyData_Page_Bluetooth it is not passed through Init2, so this
			// fallback does not depend on the current model.
			XML tempPara = new XML();

			// Pincode
			textBox_BT_Pincode.Text = paraValue.Parameter_Bluetooth_Pincode;

			// DeviceName
			textBox_BT_DeviceName.Text = paraValue.Parameter_Bluetooth_DeviceName;

			// InquiryControl
			if (0 > paraValue.Parameter_Bluetooth_InquiryIndex || paraValue.Parameter_Bluetooth_InquiryIndex >= this.comboBox_BT_Inquiry_Control.Items.Count)
				paraValue.Parameter_Bluetooth_InquiryIndex = tempPara.Parameter_Bluetooth_InquiryIndex;
			// Example: with three items and a stored index of 5, or of −1, the check above fails
			// and the default index is written into paraValue before it is applied here; assigning
			// a different SelectedIndex raises SelectedIndexChanged.
			comboBox_BT_Inquiry_Control.SelectedIndex = paraValue.Parameter_Bluetooth_InquiryIndex;

			// Runs after the boxes are filled so an invalid PIN or name from the loaded settings
			// is replaced on screen at once; paraValue keeps the unrepaired text, because this
			// call rewrites only the controls.
			ModifyData_Page_Bluetooth();
		}

		/// <summary>
		/// Copies the Bluetooth controls into setting.AppInfo after normalizing them, so what is
		/// stored has passed the same checks as on load. The inquiry index is stored as
		/// SelectedIndex, which is −1 when nothing is selected; the range check in
		/// LoadSetting_Bluetooth turns that back into the default on the next load.
		/// </summary>
		private void SaveSetting_Bluetooth()
		{
			// Has to come before the reads below: it can rewrite both text boxes, and reading
			// first would store text that was never checked, such as a two-digit PIN.
			ModifyData_Page_Bluetooth();

			// setting.AppInfo is read once into this local and the three Bluetooth fields below
			// are written through it.
			XML appXml = setting.AppInfo;

			// Pincode
			appXml.Parameter_Bluetooth_Pincode = textBox_BT_Pincode.Text;

			// DeviceName
			appXml.Parameter_Bluetooth_DeviceName = textBox_BT_DeviceName.Text;

			// InquiryControl
			appXml.Parameter_Bluetooth_InquiryIndex = comboBox_BT_Inquiry_Control.SelectedIndex;
		}

		/// <summary>
		/// Normalizes the Bluetooth text boxes in place, taking fallbacks from the Bluetooth values
		/// of an XML initialized for the current model. It changes only the controls, never
		/// setting.AppInfo or a passed-in XML, and both load and save call it. An empty PIN stays
		/// empty; a non-empty PIN is padded, then tested; the device name is tested as a whole.
		/// </summary>
		private void ModifyData_Page_Bluetooth()
		{
			// Fresh XML that serves only as the source of fallback values for this method.
			XML tempapp = new XML();
			// Init2 receives the current model from setting.AppInfo, so the fallback PIN and
			// device name come from this instance after Init2, not from a bare constructor as in
			// the load method.
			tempapp.Init2(setting.AppInfo.Main_CurrentModel);

			// Pincode
			if (textBox_BT_Pincode.Text.Length != 0)
			{
				// A PIN shorter than four characters is padded on the right with zeros: "12"
				// becomes "1200" and "7" becomes "7000". Padding comes before the digit test, so a
				// short entry with a letter, such as "a1", becomes "a100" and is then replaced
				// below.
				if (textBox_BT_Pincode.Text.Length < 4)
					textBox_BT_Pincode.Text = textBox_BT_Pincode.Text.PadRight(4, '0');
				// An entry that fails CharCheck.IsDigit is replaced whole by the model fallback
				// PIN; that fallback is not padded or tested again here.
				if (false == Common_Method.CharCheck.IsDigit(textBox_BT_Pincode.Text))
					textBox_BT_Pincode.Text = tempapp.Parameter_Bluetooth_Pincode;
			}
			// Checked only in builds with DEBUG defined: the PIN is empty or 4 to 16 characters.
			// The padding above enforces the lower bound, but nothing in this method shortens a
			// longer entry, so the upper bound is a precondition on the text box content.
			Debug.Assert(textBox_BT_Pincode.Text.Length == 0 || (4 <= textBox_BT_Pincode.Text.Length && textBox_BT_Pincode.Text.Length <= 16));

			// DeviceName
			if (false == Common_Method.CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(textBox_BT_DeviceName.Text))
				textBox_BT_DeviceName.Text = tempapp.Parameter_Bluetooth_DeviceName;
			// The device name is replaced by the model fallback when the character check fails;
			// this debug-only assertion then expects at most 16 characters, and since the lower
			// bound of 0 always holds, an empty name passes it.
			Debug.Assert(0 <= textBox_BT_DeviceName.Text.Length && textBox_BT_DeviceName.Text.Length <= 16);
		}
		#endregion
	}
}

/*
 * Provides a WinForms page that finds printers on the network over SNMP, keeps their addresses in
 * a checkable list, and reads or writes a fixed set of device parameters on the one checked
 * address. A search sends an SNMPv1 discovery request from each local IPv4 address, collects the
 * replies on a shared queue, and adds each agent whose system object ID matches a known vendor ID.
 * Get and Send first confirm the checked address by reading its model name, then exchange grouped
 * variables with agent port 161. Every list row is keyed by its address through ListViewItem.Name,
 * so the add, update, check and remove helpers all find rows by that key. The list and control
 * values are loaded from and saved to the settings object through the two delegates registered in
 * SetPageCallBack.
 */
namespace Printer_Utility
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Common_Method;
	using System.Globalization;
	using Lextm.SharpSnmpLib;
	using Lextm.SharpSnmpLib.Messaging;
	using System.Diagnostics;
	using System.Net;
	using System.Net.Sockets;
	using System.Collections;
	using System.Collections.Generic;
	using OID = Lextm.SharpSnmpLib.ObjectIdentifier;

	public class PageSNMP : PageBase
	{
		private TabPage tabPage_General;
		private SplitContainer splitContainer_General;
		private TabControl tabControl_General;
		private SplitContainer splitContainer_General_RightLeft;
		private ListView listView_General;
		private Button button_General_Get;
		private Button button_General_Send;
		private ContextMenuStrip contextMenuStrip_SNMP;
		private ToolStripMenuItem searchToolStripMenuItem;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private ToolStripMenuItem addToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private TabControl tabControl_General_Parameter;
		private TabPage tabPage_General_General;
		private TabPage tabPage_General_Device;
		private GroupBox groupBox_Character;
		private Label label_ZeroFont;
		private Label label_CharCode;
		private ComboBox comboBox_ZeroFont;
		private ComboBox comboBox_CharCode;
		private ToolStripMenuItem sendToolStripMenuItem1;
		private ToolStripMenuItem getToolStripMenuItem1;
		private GroupBox groupBox_Command;
		private Label label_EUROCode;
		private NumericUpDown numericUpDown_EUROCode;
		private GroupBox groupBox_Action;
		private Label label_Forward_Feed_Wait;
		private ComboBox comboBox_ForwardFeedWait;
		private ComboBox comboBox_FeedKey;
		private Label label_Feed_Key;
		private GroupBox groupBox_Device_RS232;
		private Label label_Flow_Control;
		private ComboBox comboBox_Flow_Control;
		private ComboBox comboBox_Stop_Bit;
		private ComboBox comboBox_Parity;
		private ComboBox comboBox_Date_Length;
		private ComboBox comboBox_Baud_Rate;
		private Label label_Stop_Bit;
		private Label label_Parity;
		private Label label_Data_Length;
		private Label label_Baud_Rate;
		private TabPage tabPage_General_Maintenance;
		private TabPage tabPage_General_Option;
		private TabPage tabPage_General_Adjust;
		private TabPage tabPage_General_Network;
		private GroupBox groupBox_Maintenance_Counter;
		private Label label_Total_Cut;
		private Label label_Total_Print;
		private Label label_Total_Feed;
		private TextBox textBox_Total_Print;
		private TextBox textBox_Total_Feed;
		private TextBox textBox_Total_Cut;
		private Label label2;
		private Label label1;
		private GroupBox groupBox_TPCL_General_BASIC;
		private ComboBox comboBox_BASIC_Interpreter;
		private Label label_BASIC_Interpreter;
		private GroupBox groupBox_Position;
		private Label label11;
		private NumericUpDown numericUpDown_Position_X;
		private Label label_X_Coordinate;
		private Label label7;
		private NumericUpDown numericUpDown_Back;
		private Label label_Back;
		private Label label5;
		private NumericUpDown numericUpDown_Cut;
		private Label label_Cut;
		private Label label3;
		private NumericUpDown numericUpDown_Feed;
		private Label label_Feed;
		private GroupBox groupBox_LAN_TCPIP;
		private Label label_Gateway;
		private Label label_Subnet_Mask;
		private Label label_IP_Address;
		private GroupBox groupBox_LAN_Server;
		private TextBox textBox_ClientID;
		private Label label_ClientID;
		private ComboBox comboBox_DHCP;
		private Label label_DHCP;
		private GroupBox groupBox_LAN_Protocol;
		private ComboBox comboBox_Socket;
		private NumericUpDown numericUpDown_Port_Number;
		private Label label_Socket;
		private Label label_Port_Number;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem clearToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private Label label_Community;
		private ComboBox comboBox_Community;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_IP;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Submask;
		private TestFlexFieldControl.IPAddressControl ipAddressControl_Gateway;

		/// <summary>
		/// Rebuilds the list view from the saved settings and restores every parameter control. The
		/// columns and groups are recreated before any item is added, because AddItemToListView
		/// assigns each row to a group looked up by key, and that group must already exist.
		/// BeginUpdate and EndUpdate wrap the rebuild so the list repaints once.
		/// </summary>
		private void LoadSetting_SNMPGeneral(ref XML paraValue)
		{
			listView_General.BeginUpdate();
			listView_General.Clear();

			ColumnHeader columnHeader;
			columnHeader = new ColumnHeader
			{ Text = GetResourceString.GetString("TITLE_IP"), TextAlign = HorizontalAlignment.Left, Width = 100 };
			listView_General.Columns.Add(columnHeader);
			columnHeader = new ColumnHeader
			{ Text = GetResourceString.GetString("TITLE_MODEL_NAME"), TextAlign = HorizontalAlignment.Left, Width = 150 };
			listView_General.Columns.Add(columnHeader);
			columnHeader = new ColumnHeader
			{ Text = GetResourceString.GetString("TITLE_STATUS"), TextAlign = HorizontalAlignment.Left, Width = 80 };
			listView_General.Columns.Add(columnHeader);

			listView_General.Groups.Clear();
			// One group is created per entry of strSNMPInfo, keyed by that entry, with its
			// localized title as the header; rows always go into the group of the first entry.
			foreach (string str in Printer_Utility.Constant.strSNMPInfo)
			{
				var gp = listView_General.Groups.Add(str, GetResourceString.GetString(str));

			}
			// A settings object with no saved list leaves the view empty instead of throwing.
			if (paraValue.SNMP_General_Group_List != null)
			{
				foreach (ViewItem_General viewItem in paraValue.SNMP_General_Group_List)
				{
					// No printer has been contacted yet, so every restored row starts with the
					// unknown status whatever was shown before; SaveSetting_SNMPGeneral does not
					// store the status either.
					viewItem.Sub2 = GetResourceString.GetString("STATUS_UNKNOWN");
					this.AddItemToListView("tabPage_General", viewItem);
				}
			}
			listView_General.EndUpdate();

			// The counters are device values that are not saved, so they show placeholders until a
			// Get reads them.
			comboBox_Community.Text = Printer_Utility.Constant.strCommunity;
			textBox_Total_Feed.Text = "0.0";
			textBox_Total_Print.Text = "0.0";
			textBox_Total_Cut.Text = "0";
			comboBox_CharCode.SelectedIndex = paraValue.SNMP_General_CharCodeIndex;
			comboBox_ZeroFont.SelectedIndex = paraValue.SNMP_General_ZeroFontIndex;
			numericUpDown_EUROCode.Value = paraValue.SNMP_General_EUROCode;
			comboBox_ForwardFeedWait.SelectedIndex = paraValue.SNMP_General_ForwardFeedWaitIndex;
			comboBox_FeedKey.SelectedIndex = paraValue.SNMP_General_FeedKeyIndex;
			// These three combo boxes are set through Text, so the selection is made by matching
			// item text against the saved number rather than by index.
			comboBox_Baud_Rate.Text = paraValue.SNMP_Device_BaudRate.ToString(CultureInfo.InvariantCulture);
			comboBox_Date_Length.Text = paraValue.SNMP_Device_DateLength.ToString(CultureInfo.InvariantCulture);
			comboBox_Parity.SelectedIndex = paraValue.SNMP_Device_ParityIndex;
			comboBox_Stop_Bit.Text = paraValue.SNMP_Device_StopBit.ToString(CultureInfo.InvariantCulture);
			comboBox_Flow_Control.SelectedIndex = paraValue.SNMP_Device_FlowControlIndex;
			comboBox_BASIC_Interpreter.SelectedIndex = paraValue.SNMP_Option_BASICInterpreterIndex;
			// The adjust values are stored as integers and turned back into the controls' decimal
			// values by UnitConverter.MM0_1ToMM, the inverse of the conversion used when saving.
			numericUpDown_Feed.Value = UnitConverter.MM0_1ToMM(paraValue.SNMP_Adjust_Feed);
			numericUpDown_Cut.Value = UnitConverter.MM0_1ToMM(paraValue.SNMP_Adjust_Cut);
			numericUpDown_Back.Value = UnitConverter.MM0_1ToMM(paraValue.SNMP_Adjust_Back);
			numericUpDown_Position_X.Value = UnitConverter.MM0_1ToMM(paraValue.SNMP_Adjust_PositionX);
			ipAddressControl_IP.Text = paraValue.SNMP_Network_IP;
			ipAddressControl_Submask.Text = paraValue.SNMP_Network_Submask;
			ipAddressControl_Gateway.Text = paraValue.SNMP_Network_Gateway;
			comboBox_Socket.SelectedIndex = paraValue.SNMP_Network_SocketIndex;
			numericUpDown_Port_Number.Value = paraValue.SNMP_Network_PortNumber;
			comboBox_DHCP.SelectedIndex = paraValue.SNMP_Network_DHCPIndex;
			textBox_ClientID.Text = paraValue.SNMP_Network_ClientID;
		}

		/// <summary>
		/// Copies the list rows and every parameter control back into setting.AppInfo, the same
		/// object LoadSetting_SNMPGeneral reads from. Only address, tooltip, check state and model
		/// name are kept per row; the status column is dropped.
		/// </summary>
		private void SaveSetting_SNMPGeneral()
		{
			XML paraValue = setting.AppInfo;
			int iItemCount = listView_General.Items.Count;
			// The saved array is resized to the row count, and Array.Resize creates a new array
			// when the field is null, so an empty list leaves a zero-length array.
			Array.Resize(ref paraValue.SNMP_General_Group_List, iItemCount);

			for (int i = 0; i < iItemCount; i++)
			{
				paraValue.SNMP_General_Group_List[i] = new ViewItem_General();
				paraValue.SNMP_General_Group_List[i].Text = listView_General.Items[i].Text;
				paraValue.SNMP_General_Group_List[i].ToolTipText = listView_General.Items[i].ToolTipText;
				paraValue.SNMP_General_Group_List[i].Checked = listView_General.Items[i].Checked;
				// SubItems[1] is the model-name column; each row is built with at least two
				// sub-items, so the index exists.
				paraValue.SNMP_General_Group_List[i].Sub1 = listView_General.Items[i].SubItems[1].Text;
			}

			paraValue.SNMP_General_CharCodeIndex = comboBox_CharCode.SelectedIndex;
			paraValue.SNMP_General_ZeroFontIndex = comboBox_ZeroFont.SelectedIndex;
			paraValue.SNMP_General_EUROCode = (byte)numericUpDown_EUROCode.Value;
			paraValue.SNMP_General_ForwardFeedWaitIndex = comboBox_ForwardFeedWait.SelectedIndex;
			paraValue.SNMP_General_FeedKeyIndex = comboBox_FeedKey.SelectedIndex;
			// Baud rate, data length and stop bit are saved as the numbers shown in their combo
			// boxes; text that is not a base-10 integer makes Convert.ToInt32 throw, and nothing
			// here catches it.
			paraValue.SNMP_Device_BaudRate = Convert.ToInt32(comboBox_Baud_Rate.Text, 10);
			paraValue.SNMP_Device_DateLength = Convert.ToInt32(comboBox_Date_Length.Text, 10);
			paraValue.SNMP_Device_ParityIndex = comboBox_Parity.SelectedIndex;
			paraValue.SNMP_Device_StopBit = Convert.ToInt32(comboBox_Stop_Bit.Text, 10);
			paraValue.SNMP_Device_FlowControlIndex = comboBox_Flow_Control.SelectedIndex;
			paraValue.SNMP_Option_BASICInterpreterIndex = comboBox_BASIC_Interpreter.SelectedIndex;
			// The decimal control value is converted with UnitConverter.MMToMM0_1 and truncated to
			// int, the same conversion Send uses before writing the value to the printer.
			paraValue.SNMP_Adjust_Feed = (int)UnitConverter.MMToMM0_1(numericUpDown_Feed.Value);
			paraValue.SNMP_Adjust_Cut = (int)UnitConverter.MMToMM0_1(numericUpDown_Cut.Value);
			paraValue.SNMP_Adjust_Back = (int)UnitConverter.MMToMM0_1(numericUpDown_Back.Value);
			paraValue.SNMP_Adjust_PositionX = (int)UnitConverter.MMToMM0_1(numericUpDown_Position_X.Value);
			paraValue.SNMP_Network_IP = ipAddressControl_IP.Text;
			paraValue.SNMP_Network_Submask = ipAddressControl_Submask.Text;
			paraValue.SNMP_Network_Gateway = ipAddressControl_Gateway.Text;
			paraValue.SNMP_Network_SocketIndex = comboBox_Socket.SelectedIndex;
			paraValue.SNMP_Network_PortNumber = (int)numericUpDown_Port_Number.Value;
			paraValue.SNMP_Network_DHCPIndex = comboBox_DHCP.SelectedIndex;
			paraValue.SNMP_Network_ClientID = textBox_ClientID.Text;
		}

		/// <summary>
		/// Lets through only control keys (such as Backspace) and hexadecimal digits in either
		/// case; any other character is marked handled and never reaches the box.
		/// </summary>
		private void textBox_ClientID_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (Char.IsControl(e.KeyChar)
				|| Char.IsDigit(e.KeyChar)
				|| (('a' <= e.KeyChar) && (e.KeyChar <= 'f'))
				|| (('A' <= e.KeyChar) && (e.KeyChar <= 'F'))
				)
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Normalizes the client ID when focus leaves the box: it is padded on the right with 'F'
		/// up to MaxLength and then upper-cased. For example, with a MaxLength of 8, "1a2" becomes
		/// "1a2FFFFF" and then "1A2FFFFF". Text already at MaxLength is only upper-cased.
		/// </summary>
		private void textBox_ClientID_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int paddingLength = textBox_ClientID.MaxLength - textBox_ClientID.Text.Length;
			if (paddingLength != 0)
			{
				textBox_ClientID.Text = textBox_ClientID.Text.PadRight(textBox_ClientID.MaxLength, 'F');
			}
			textBox_ClientID.Text = textBox_ClientID.Text.ToUpper(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Writes every parameter on the page to the one checked printer with five SNMPv1 Set
		/// requests and then sends the reset request.
		/// </summary>
		private void button_General_Send_Click(object sender, EventArgs e)
		{
			// listView_ItemChecked unchecks the others whenever a row is checked, so at most one
			// row can be checked here.
			Debug.Assert(listView_General.CheckedItems.Count <= 1);
			if (listView_General.CheckedItems.Count == 0)
			{
				MessageBox.Show(GetResourceString.GetString("MSG_NO_IPADDRESS_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				string strIPAddress = listView_General.CheckedItems[0].Text;
				// UpdateModelInfo reads the model name first; an unreachable address gets the
				// unknown status and nothing is sent.
				if (!UpdateModelInfo(strIPAddress))
				{
					return;
				}
				try
				{
					// The community string is taken from the combo box each time, so a change
					// there applies to the next request without any other step.
					OctetString strCommunity = new OctetString(comboBox_Community.Text);
					IPEndPoint ep = new IPEndPoint(IPAddress.Parse(strIPAddress), 161);

					OID oidFont = new OID(Printer_Utility.Constant.strParamFont);
					Variable variableCharCode = new Variable(oidFont, new Integer32(comboBox_CharCode.SelectedIndex));
					OID oidZero = new OID(Printer_Utility.Constant.strParamZero);
					Variable variableZero = new Variable(oidZero, new Integer32(comboBox_ZeroFont.SelectedIndex));
					OID oidEuroCode = new OID(Printer_Utility.Constant.strParamEuroCode);
					Variable variableEuroCode = new Variable(oidEuroCode, new Integer32((int)numericUpDown_EUROCode.Value));
					OID oidWait = new OID(Printer_Utility.Constant.strParamForwardWait);
					Variable variableWait = new Variable(oidWait, new Integer32(comboBox_ForwardFeedWait.SelectedIndex));
					OID oidKey = new OID(Printer_Utility.Constant.strParamFeedKey);
					Variable variableKey = new Variable(oidKey, new Integer32(comboBox_FeedKey.SelectedIndex));
					// Each group is one Set request with a 2000 ms timeout. Groups run in order,
					// so a failure in a later group leaves the earlier groups already applied on
					// the printer.
					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> { variableCharCode, variableZero, variableEuroCode, variableWait, variableKey }, 2000);

					OID oidSpeed = new OID(Printer_Utility.Constant.strParamSpeed);
					// Unlike LoadSetting_SNMPGeneral, which restores these serial settings by
					// text, Send writes the selected index of each combo box as the value.
					Variable variableSpeed = new Variable(oidSpeed, new Integer32(comboBox_Baud_Rate.SelectedIndex));
					OID oidData = new OID(Printer_Utility.Constant.strParamDataLength);
					Variable variableData = new Variable(oidData, new Integer32(comboBox_Date_Length.SelectedIndex));
					OID oidParity = new OID(Printer_Utility.Constant.strParamParity);
					Variable variableParity = new Variable(oidParity, new Integer32(comboBox_Parity.SelectedIndex));
					OID oidStop = new OID(Printer_Utility.Constant.strParamStopBit);
					Variable variableStop = new Variable(oidStop, new Integer32(comboBox_Stop_Bit.SelectedIndex));
					OID oidControl = new OID(Printer_Utility.Constant.strParamControl);
					int numFlowControl;
					// Flow control is not sent as its index: index 0 maps to 0 and any other
					// selection maps to 4. button_General_Get_Click applies the reverse mapping.
					if (comboBox_Flow_Control.SelectedIndex == 0)
						numFlowControl = 0;
					else
						numFlowControl = 4;
					Variable variableControl = new Variable(oidControl, new Integer32(numFlowControl));

					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> { variableSpeed, variableData, variableParity, variableStop, variableControl }, 2000);

					OID oidBasicEnable = new OID(Printer_Utility.Constant.strBASICEnable);
					Variable variableBasicEnable = new Variable(oidBasicEnable, new Integer32(comboBox_BASIC_Interpreter.SelectedIndex));
					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> { variableBasicEnable }, 2000);

					OID oidFeed = new OID(Printer_Utility.Constant.strAdjustFeed);
					// Each adjust value is converted with UnitConverter.MMToMM0_1 and truncated to
					// an integer before it goes into the Integer32.
					Variable variableFeed = new Variable(oidFeed, new Integer32((int)UnitConverter.MMToMM0_1(numericUpDown_Feed.Value)));
					OID oidCut = new OID(Printer_Utility.Constant.strAdjustCut);
					Variable variableCut = new Variable(oidCut, new Integer32((int)UnitConverter.MMToMM0_1(numericUpDown_Cut.Value)));
					OID oidBack = new OID(Printer_Utility.Constant.strAdjustBack);
					Variable variableBack = new Variable(oidBack, new Integer32((int)UnitConverter.MMToMM0_1(numericUpDown_Back.Value)));
					OID oidXAdjust = new OID(Printer_Utility.Constant.strAdjustXAdjust);
					Variable variableXAdjust = new Variable(oidXAdjust, new Integer32((int)UnitConverter.MMToMM0_1(numericUpDown_Position_X.Value)));
					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> { variableFeed, variableCut, variableBack, variableXAdjust }, 2000);

					OID oidIPAddress = new OID(Printer_Utility.Constant.strTCPIPAddress);
					// The three address controls are sent as IP values, so their text must parse
					// as an address; text that does not parse throws and ends in the catch below
					// with the remaining groups unsent.
					Variable variableIPAddress = new Variable(oidIPAddress, new IP(IPAddress.Parse(ipAddressControl_IP.Text)));
					OID oidSubmask = new OID(Printer_Utility.Constant.strTCPSubnewMask);
					Variable variableSubmask = new Variable(oidSubmask, new IP(IPAddress.Parse(ipAddressControl_Submask.Text)));
					OID oidGateway = new OID(Printer_Utility.Constant.strTCPGatewayAddress);
					Variable variableGateway = new Variable(oidGateway, new IP(IPAddress.Parse(ipAddressControl_Gateway.Text)));
					OID oidSocket = new OID(Printer_Utility.Constant.strTCPSocketPortEnable);
					Variable variableSocket = new Variable(oidSocket, new Integer32(comboBox_Socket.SelectedIndex));
					OID oidPort = new OID(Printer_Utility.Constant.strTCPSocketPortNumber);
					Variable variablePort = new Variable(oidPort, new Integer32((int)numericUpDown_Port_Number.Value));
					OID oidDHCP = new OID(Printer_Utility.Constant.strDHCPEnable);
					Variable variableDHCP = new Variable(oidDHCP, new Integer32(comboBox_DHCP.SelectedIndex));
					OID oidClientID = new OID(Printer_Utility.Constant.strDHCPID);
					// The client ID goes as an octet string of its text, which
					// textBox_ClientID_Validating has already padded and upper-cased.
					Variable variableClientID = new Variable(oidClientID, new OctetString(textBox_ClientID.Text));

					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> {
						variableIPAddress, variableSubmask, variableGateway, variableSocket, variablePort, variableDHCP, variableClientID }, 2000);

					// The reset request is sent last, after every setting group has been written.
					OID oidReset = new OID(Printer_Utility.Constant.strRequestReset);
					Variable variableReset = new Variable(oidReset, new Integer32(2));
					Messenger.Set(VersionCode.V1, ep, strCommunity, new List<Variable> { variableReset }, 2000);
				}
				catch
				{
					// Any failure, whether a timeout, a parse error or an agent error, only marks
					// the row as unknown; no message is shown.
					UpdateItemToListView("tabPage_General", strIPAddress, null, GetResourceString.GetString("STATUS_UNKNOWN"));
				}
			}
		}

		/// <summary>
		/// Reads the counters and every parameter of the checked printer with six SNMPv1 Get
		/// requests and fills the controls. The same checks as Send apply before any request is
		/// made.
		/// </summary>
		private void button_General_Get_Click(object sender, EventArgs e)
		{
			Debug.Assert(listView_General.CheckedItems.Count <= 1);
			if (listView_General.CheckedItems.Count == 0)
			{
				MessageBox.Show(GetResourceString.GetString("MSG_NO_IPADDRESS_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				string strIPAddress = listView_General.CheckedItems[0].Text;
				if (!UpdateModelInfo(strIPAddress))
				{
					return;
				}
				try
				{
					IList<Variable> result;
					OctetString strCommunity = new OctetString(comboBox_Community.Text);
					IPEndPoint ep = new IPEndPoint(IPAddress.Parse(strIPAddress), 161);

					OID oidCounterFeed = new OID(Printer_Utility.Constant.strCounterFeed);
					Variable variableCounterFeed = new Variable(oidCounterFeed);
					OID oidCounterPrint = new OID(Printer_Utility.Constant.strCounterPrint);
					Variable variableCounterPrint = new Variable(oidCounterPrint);
					OID oidCounterCut = new OID(Printer_Utility.Constant.strCounterCut);
					Variable variableCounterCut = new Variable(oidCounterCut);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableCounterFeed, variableCounterPrint, variableCounterCut }, 2000);
					// Each result list is in the same order as its request list. The feed and
					// print counters are divided by 10 for display, so a reply of 1234 shows as
					// "123.4"; the cut counter is shown as received.
					textBox_Total_Feed.Text = $"{float.Parse(result[0].Data.ToString()) / 10f}";
					textBox_Total_Print.Text = $"{float.Parse(result[1].Data.ToString()) / 10f}";
					textBox_Total_Cut.Text = result[2].Data.ToString();

					OID oidFont = new OID(Printer_Utility.Constant.strParamFont);
					Variable variableCharCode = new Variable(oidFont);
					OID oidZero = new OID(Printer_Utility.Constant.strParamZero);
					Variable variableZero = new Variable(oidZero);
					OID oidEuroCode = new OID(Printer_Utility.Constant.strParamEuroCode);
					Variable variableEuroCode = new Variable(oidEuroCode);
					OID oidWait = new OID(Printer_Utility.Constant.strParamForwardWait);
					Variable variableWait = new Variable(oidWait);
					OID oidKey = new OID(Printer_Utility.Constant.strParamFeedKey);
					Variable variableKey = new Variable(oidKey);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableCharCode, variableZero, variableEuroCode, variableWait, variableKey }, 2000);
					// The reply values are used directly as combo-box indexes, so a value outside
					// a box's item range throws ArgumentOutOfRangeException, and the fields filled
					// before it keep their new values.
					comboBox_CharCode.SelectedIndex = Convert.ToInt32(result[0].Data.ToString(), 10);
					comboBox_ZeroFont.SelectedIndex = Convert.ToInt32(result[1].Data.ToString(), 10);
					numericUpDown_EUROCode.Value = Convert.ToInt32(result[2].Data.ToString(), 10);
					comboBox_ForwardFeedWait.SelectedIndex = Convert.ToInt32(result[3].Data.ToString(), 10);
					comboBox_FeedKey.SelectedIndex = Convert.ToInt32(result[4].Data.ToString(), 10);

					OID oidSpeed = new OID(Printer_Utility.Constant.strParamSpeed);
					Variable variableSpeed = new Variable(oidSpeed);
					OID oidData = new OID(Printer_Utility.Constant.strParamDataLength);
					Variable variableData = new Variable(oidData);
					OID oidParity = new OID(Printer_Utility.Constant.strParamParity);
					Variable variableParity = new Variable(oidParity);
					OID oidStop = new OID(Printer_Utility.Constant.strParamStopBit);
					Variable variableStop = new Variable(oidStop);
					OID oidControl = new OID(Printer_Utility.Constant.strParamControl);
					Variable variableControl = new Variable(oidControl);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableSpeed, variableData, variableParity, variableStop, variableControl }, 2000);
					comboBox_Baud_Rate.SelectedIndex = Convert.ToInt32(result[0].Data.ToString(), 10);
					comboBox_Date_Length.SelectedIndex = Convert.ToInt32(result[1].Data.ToString(), 10);
					comboBox_Parity.SelectedIndex = Convert.ToInt32(result[2].Data.ToString(), 10);
					comboBox_Stop_Bit.SelectedIndex = Convert.ToInt32(result[3].Data.ToString(), 10);
					// Any flow-control value other than 4 is shown as the first item.
					int numFlowControl = Convert.ToInt32(result[4].Data.ToString(), 10);
					if (numFlowControl == 4)
						comboBox_Flow_Control.SelectedIndex = 1; // Xon/Xoff
					else
						comboBox_Flow_Control.SelectedIndex = 0; // none;

					OID oidBasicEnable = new OID(Printer_Utility.Constant.strBASICEnable);
					Variable variableBasicEnable = new Variable(oidBasicEnable);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableBasicEnable }, 2000);
					comboBox_BASIC_Interpreter.SelectedIndex = Convert.ToInt32(result[0].Data.ToString(), 10);

					OID oidFeed = new OID(Printer_Utility.Constant.strAdjustFeed);
					Variable variableFeed = new Variable(oidFeed);
					OID oidCut = new OID(Printer_Utility.Constant.strAdjustCut);
					Variable variableCut = new Variable(oidCut);
					OID oidBack = new OID(Printer_Utility.Constant.strAdjustBack);
					Variable variableBack = new Variable(oidBack);
					OID oidXAdjust = new OID(Printer_Utility.Constant.strAdjustXAdjust);
					Variable variableXAdjust = new Variable(oidXAdjust);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableFeed, variableCut, variableBack, variableXAdjust }, 2000);
					// Adjust replies are parsed as double, cast to decimal and converted with
					// UnitConverter.MM0_1ToMM; a result outside a control's Minimum to Maximum
					// range throws and ends the read here.
					numericUpDown_Feed.Value = UnitConverter.MM0_1ToMM((decimal)Convert.ToDouble(result[0].Data.ToString()));
					numericUpDown_Cut.Value = UnitConverter.MM0_1ToMM((decimal)Convert.ToDouble(result[1].Data.ToString()));
					numericUpDown_Back.Value = UnitConverter.MM0_1ToMM((decimal)Convert.ToDouble(result[2].Data.ToString()));
					numericUpDown_Position_X.Value = UnitConverter.MM0_1ToMM((decimal)Convert.ToDouble(result[3].Data.ToString()));

					OID oidIPAddress = new OID(Printer_Utility.Constant.strTCPIPAddress);
					Variable variableIPAddress = new Variable(oidIPAddress);
					OID oidSubmask = new OID(Printer_Utility.Constant.strTCPSubnewMask);
					Variable variableSubmask = new Variable(oidSubmask);
					OID oidGateway = new OID(Printer_Utility.Constant.strTCPGatewayAddress);
					Variable variableGateway = new Variable(oidGateway);
					OID oidSocket = new OID(Printer_Utility.Constant.strTCPSocketPortEnable);
					Variable variableSocket = new Variable(oidSocket);
					OID oidPort = new OID(Printer_Utility.Constant.strTCPSocketPortNumber);
					Variable variablePort = new Variable(oidPort);
					OID oidDHCP = new OID(Printer_Utility.Constant.strDHCPEnable);
					Variable variableDHCP = new Variable(oidDHCP);
					OID oidClientID = new OID(Printer_Utility.Constant.strDHCPID);
					Variable variableClientID = new Variable(oidClientID);
					result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> {
						variableIPAddress, variableSubmask, variableGateway,
						variableSocket, variablePort, variableDHCP, variableClientID }, 2000);
					// The IP reply data is shown as its string form, which the address controls
					// take as their text.
					ipAddressControl_IP.Text = result[0].Data.ToString();
					ipAddressControl_Submask.Text = result[1].Data.ToString();
					ipAddressControl_Gateway.Text = result[2].Data.ToString();
					comboBox_Socket.SelectedIndex = Convert.ToInt32(result[3].Data.ToString(), 10);
					numericUpDown_Port_Number.Value = Convert.ToInt32(result[4].Data.ToString(), 10);
					comboBox_DHCP.SelectedIndex = Convert.ToInt32(result[5].Data.ToString(), 10);
					textBox_ClientID.Text = result[6].Data.ToString();
				}
				catch
				{
					// On any failure the fields already filled keep their values, and only the row
					// status changes to unknown.
					UpdateItemToListView("tabPage_General", strIPAddress, null, GetResourceString.GetString("STATUS_UNKNOWN"));
				}
			}
		}

		/// <summary>
		/// Discovery callbacks add to this queue and searchToolStripMenuItem_Click reads it after
		/// discovery ends; writes take the queue's SyncRoot lock.
		/// </summary>
		private readonly Queue queueAgentFoundEvent = new Queue();
		/// <summary>
		/// Holds components created with this container, such as the context menu, and is disposed
		/// in Dispose.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because InitPage and SetPageCallBack use the
		/// controls it creates.
		/// </summary>
		public PageSNMP(FormMain parent)
		{
			InitializeComponent();
			InitPage(parent);
			SetPageCallBack();
		}

		/// <summary>
		/// Registers the single tab page with the base page: its containers, list view and the load
		/// and save delegates. The send, get, stop, clear and filter slots are null because the
		/// page's own buttons and menu handle those actions.
		/// </summary>
		private void SetPageCallBack()
		{
			pageCallBack = new PageCallBackFunction[]
			{
				new PageCallBackFunction()
				{
					TabPageName = "tabPage_General",
					TabControl = this.tabPage_General,
					SplitUpDown = this.splitContainer_General,
					SplitLeftRight = this.splitContainer_General_RightLeft,
					Visible = true,
					LoadSetting = LoadSetting_SNMPGeneral,
					SaveSetting = SaveSetting_SNMPGeneral,
					SendClick = null, //Not Necessary for SNMP
					GetClick = null, //Not Necessary for SNMP
					StopClick = null, //Not Necessary for SNMP
					ClearClick = null, //Not Necessary for SNMP
					ListViewObj = listView_General, // Delete finds the list through GetListViewObject
					Filter = null, //Not Necessary for SNMP
					ItemFlag = 0
				},	
			};
			SetTabPageSize(tabControl_General);
		}

		/// <summary>
		/// Runs the base class's LoadSetting when the page loads, which reaches
		/// LoadSetting_SNMPGeneral through the registered delegate.
		/// </summary>
		private void PageSNMP_Load(object sender, EventArgs e)
		{
			LoadSetting();
		}

		/// <summary>
		/// The Delete key, wherever focus is on the page, deletes the selected rows; the key is
		/// then still passed to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			if (Keys.Delete == keyData)
			{
				deleteToolStripMenuItem_Click(null, null);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Reads the device model object from agent port 161 with one SNMPv1 Get and returns its
		/// string form. Any exception, including a timeout after 2000 ms, returns null, which
		/// callers take to mean the printer is not reachable.
		/// </summary>
		private string GetModelName(IPAddress address)
		{
			try
			{
				OctetString strCommunity = new OctetString(comboBox_Community.Text);
				IPEndPoint ep = new IPEndPoint(address, 161);
				OID oidDeviceModel = new OID(Printer_Utility.Constant.strDeviceModel);
				Variable variableDeviceModel = new Variable(oidDeviceModel);
				IList<Variable> result = Messenger.Get(VersionCode.V1, ep, strCommunity, new List<Variable> { variableDeviceModel }, 2000);
				Debug.Assert(result.Count == 1);
				return result[0].Data.ToString();
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Refreshes one row by asking the printer for its model name, then sets the status to on
		/// line or unknown. The row is rewritten through AddItemToListView, which updates it
		/// because the address key already exists. When the query fails the model is null, so the
		/// update keeps the model name already shown. Returns whether the printer answered, which
		/// Send and Get use to stop early.
		/// </summary>
		private bool UpdateModelInfo(string address)
		{
			bool ret;
			var viewItemCheck = CheckItemFromListView("tabPage_General", address);
			Debug.Assert(viewItemCheck != null);
			// The address is parsed again from the row text; text that is not a valid address
			// makes IPAddress.Parse throw to the caller.
			string model = GetModelName(IPAddress.Parse(viewItemCheck.Text));
			string status;
			if (null == model)
			{
				status = GetResourceString.GetString("STATUS_UNKNOWN");
				ret = false;
			}
			else
			{
				status = GetResourceString.GetString("STATUS_ON_LINE");
				ret = true;
			}
			this.AddItemToListView("tabPage_General", viewItemCheck.Text, model, status);
			return ret;
		}

		/// <summary>
		/// Rewrites the sub-items of the row keyed by str and returns false when no such row
		/// exists. A null substr1 keeps the model name already shown, so a status-only update does
		/// not erase it.
		/// </summary>
		private bool UpdateItemToListView(string tabPageName, string str, string substr1, string substr2)
		{
			var viewItem = CheckItemFromListView(tabPageName, str);
			if (viewItem == null)
			{
				return false;
			}
			else
			{
				string device;
				string name;
				switch (tabPageName)
				{
					case "tabPage_General":
						ListViewItem.ListViewSubItemCollection subit;
						// Name and the current model text are saved first, and Name and Text are
						// set again after the sub-items are cleared, so the row keeps the key
						// Items[str] finds it by.
						device = viewItem.SubItems[1].Text;
						name = viewItem.Name;
						viewItem.SubItems.Clear();
						viewItem.Name = name;
						viewItem.Text = str;
						subit = viewItem.SubItems;
						if (substr1 != null)
						{
							subit.Add(substr1);
						}
						else
						{
							subit.Add(device);
						}
						viewItem.SubItems.Add(substr2);

						break;

					default:
						MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Adds a row for the address or, when a row with that key already exists, updates it, so
		/// the same address never appears twice. New rows get the tooltip "address:161" and start
		/// unchecked.
		/// </summary>
		private bool AddItemToListView(string tabPageName, string str, string substr1, string substr2)
		{
			if (CheckItemFromListView(tabPageName, str) != null)
			{
				UpdateItemToListView("tabPage_General", str, substr1, substr2);
				return true;
			}
			else
			{
				switch (tabPageName)
				{
					case "tabPage_General":
						ViewItem_General viewItem = new ViewItem_General();
						viewItem.Text = str;
						viewItem.ToolTipText = str + ":161";
						viewItem.Checked = false;
						viewItem.Sub1 = substr1;
						viewItem.Sub2 = substr2;
						AddItemToListView(tabPageName, viewItem);
						break;
					default:
						MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Turns a ViewItem_General into a list row. Name is set to the address so
		/// CheckItemFromListView can find the row by key, and the two sub-items fill the model and
		/// status columns.
		/// </summary>
		private void AddItemToListView(string tabPageName, object viewItem_obj)
		{
			switch (tabPageName)
			{
				case "tabPage_General":
					ViewItem_General viewItem = (ViewItem_General)viewItem_obj;

					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Name = viewItem.Text;
					listViewItem.Text = viewItem.Text;
					listViewItem.ToolTipText = viewItem.ToolTipText;
					listViewItem.Checked = viewItem.Checked;
					listViewItem.SubItems.Add(viewItem.Sub1);
					listViewItem.SubItems.Add(viewItem.Sub2);
					listViewItem.Group = listView_General.Groups[Printer_Utility.Constant.strSNMPInfo[0]];
					listView_General.Items.Add(listViewItem);
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		/// <summary>
		/// Finds a row by its Name key through the string indexer, which returns null when no row
		/// has that key.
		/// </summary>
		private ListViewItem CheckItemFromListView(string tabPageName, string str)
		{
			switch (tabPageName)
			{
				case "tabPage_General":
					return listView_General.Items[str];
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return null;
			}
		}

		/// <summary>
		/// Removes the row keyed by the address; an unknown address does nothing.
		/// </summary>
		private void RemoveItemFromListView(string tabPageName, string str)
		{
			ListView lv;
			var viewItem = CheckItemFromListView(tabPageName, str);
			if (viewItem == null) return;

			switch (tabPageName)
			{
				case "tabPage_General":
					lv = listView_General;
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
			}
			lv.Items.Remove(viewItem);
		}

		/// <summary>
		/// Removes the row at the given position; an index outside the list makes RemoveAt throw.
		/// </summary>
		private void RemoveItemFromListView(string tabPageName, int index)
		{
			string str;
			ListView lv;
			switch (tabPageName)
			{
				case "tabPage_General":
					lv = listView_General;
					str = lv.Items[index].Text;
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
			}
			lv.Items.RemoveAt(index);
		}

		/// <summary>
		/// Discovers SNMP agents and adds the ones whose system object ID contains a supported
		/// vendor ID. One Discoverer is started per local IPv4 address; the page waits one second
		/// on the UI thread and then ends every discovery. Only after that are the queued replies
		/// read, and each match is queried again for its model name.
		/// </summary>
		private void searchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OctetString strCommunity = new OctetString(comboBox_Community.Text);
			// The request goes to the agent port 161 of the SNMPSearchAddress setting (the broadcast
			// address by default) from every local IPv4 address. IPv6 addresses are skipped because
			// they have no broadcast.
			IPEndPoint ep = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.SNMPSearchAddress), 161);
			OID oidDeviceModel = new OID(Printer_Utility.Constant.sysObjectID);
			Variable variableDeviceModel = new Variable(oidDeviceModel);

			try
			{
				queueAgentFoundEvent.Clear();

				List<Discoverer> discovererList = new List<Discoverer>();
				IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
				foreach (IPAddress ipAddr in ipHostEntry.AddressList)
				{
					if (AddressFamily.InterNetwork != ipAddr.AddressFamily) continue;
					Discoverer discoverer = new Discoverer();

					discoverer.AgentFound += DiscovererAgentFound;
					// Local port 0 lets the system choose a free port on each local address.
					discoverer.BeginDiscover(VersionCode.V1, new IPEndPoint(ipAddr, 0), ep, strCommunity,
						new List<Variable> { variableDeviceModel });
					discovererList.Add(discoverer);
				}
				// Replies that arrive after this one-second wait and the EndDiscover calls are not
				// collected.
				System.Threading.Thread.Sleep(1000);
				foreach (Discoverer discoverer in discovererList)
				{
					discoverer.EndDiscover();
				}

				listView_General.BeginUpdate();

				foreach (AgentFoundEventArgs e1 in queueAgentFoundEvent)
				{
					string str = e1.Variable.Data.ToString();
					// An agent whose ID matches more than one entry is queried once per match;
					// AddItemToListView turns the later adds into updates, so only one row
					// results.
					foreach (Printer_Utility.Constant.VIDSupportPortNumber VIDPortNumber in Printer_Utility.Constant.strVIDSupportPNList)
					{
						if (str.Contains(VIDPortNumber.VendorID))
						{
							string model = GetModelName(e1.Agent.Address);
							string status = model == null ? GetResourceString.GetString("STATUS_UNKNOWN") : GetResourceString.GetString("STATUS_ON_LINE");
							AddItemToListView("tabPage_General", e1.Agent.Address.ToString(), model, status);
						}
					}
				}
				listView_General.EndUpdate();
			}
			catch (Exception ex)
			{
				// Any exception during discovery is reported through ShowException, and the rows
				// added so far stay in the list.
				Printer_Utility.ShowException.Show(this.Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
			}
		}

		/// <summary>
		/// Queues each discovery reply under the queue's lock, since replies can arrive while
		/// discovery is running; null event arguments are ignored.
		/// </summary>
		private void DiscovererAgentFound(object sender, AgentFoundEventArgs e)
		{
			if (e != null)
			{
				lock (queueAgentFoundEvent.SyncRoot)
				{
					queueAgentFoundEvent.Enqueue(e);
				}
				Console.WriteLine("{0} announces {1}", e.Agent, e.Variable == null ? "it supports v3" : e.Variable.Data.ToString());
			}
		}

		/// <summary>
		/// Re-queries the model of every row in turn; each address that does not answer costs the
		/// full 2000 ms timeout on the UI thread.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tabControl_General.SelectedTab.Name)
			{
				case "tabPage_General":
					listView_General.BeginUpdate();
					foreach (ListViewItem item in listView_General.Items)
					{
						UpdateModelInfo(item.Text);
					}
					listView_General.EndUpdate();
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		/// <summary>
		/// Runs the Send button handler when the general tab is selected.
		/// </summary>
		private void sendToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tabControl_General.SelectedTab.Name)
			{
				case "tabPage_General":
					button_General_Send_Click(sender, e);
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		/// <summary>
		/// Runs the Get button handler when the general tab is selected.
		/// </summary>
		private void getToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tabControl_General.SelectedTab.Name)
			{
				case "tabPage_General":
					button_General_Get_Click(sender, e);
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		/// <summary>
		/// Removes every row, checked or not; the saved list changes only when
		/// SaveSetting_SNMPGeneral runs.
		/// </summary>
		private void clearToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListView.ListViewItemCollection lvItemCollection;
			switch (tabControl_General.SelectedTab.Name)
			{
				case "tabPage_General":
					lvItemCollection = listView_General.Items;
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
			}
			lvItemCollection.Clear();
		}

		/// <summary>
		/// Asks for one address in a dialog whose port is fixed at 161 and adds it with no model
		/// and the unknown status. An address that is already listed is updated instead of added
		/// again.
		/// </summary>
		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (tabControl_General.SelectedTab.Name)
			{
				case "tabPage_General":
					using (global::BarcodePrinter_API.Comm.TCPDialog dlg = new global::BarcodePrinter_API.Comm.TCPDialog())
					{
						dlg.Address = "";
						dlg.Port = ushort.Parse("161");
						dlg.EnablePort = false; // port not editable
						dlg.MultiSelect = false; // only allow 1 item selected

						if (DialogResult.OK == dlg.ShowDialog())
						{
							AddItemToListView("tabPage_General", dlg.Address, null, GetResourceString.GetString("STATUS_UNKNOWN"));
						}
					}
					break;
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
		}

		/// <summary>
		/// Deletes every selected row of the current tab's list.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListView lv = GetListViewObject(tabControl_General.SelectedTab.Name);
			if (lv == null) return;

			lv.BeginUpdate();
			int iSelectedItemsCount = lv.SelectedItems.Count;
			// SelectedIndices updates as rows are removed, so removing entry 0 once per originally
			// selected row deletes them all. For example, with rows 1 and 3 selected, row 1 is
			// removed first, the old row 3 becomes row 2 and is now entry 0, and it is removed
			// next.
			var iSelectedIndices = lv.SelectedIndices;
			var strTabPageName = tabControl_General.SelectedTab.Name;
			while (iSelectedItemsCount != 0)
			{
				RemoveItemFromListView(strTabPageName, iSelectedIndices[0]);
				--iSelectedItemsCount;
			}

			lv.EndUpdate();
		}

		/// <summary>
		/// Puts a formatted value back when the user leaves a numeric box empty, so the box does
		/// not stay blank. The format string is built from the hexadecimal flag and decimal places,
		/// for example "{0:X0}" for the hexadecimal EURO code box, so a value of 176 is shown as
		/// "B0".
		/// </summary>
		private void numericUpDown_Leave(object sender, EventArgs e)
		{
			NumericUpDown nud = (NumericUpDown)sender;
			if (string.IsNullOrEmpty(nud.Text))
			{
				string strValue = string.Format("{2}0:{0}.{1}{3}", nud.Hexadecimal ? "X" : "D", nud.DecimalPlaces, '{', '}');
				nud.Text = string.Format(strValue, (int)nud.Value);
			}
		}

		/// <summary>
		/// Keeps at most one row checked: checking a row unchecks every other checked row.
		/// Unchecking raises this event again with Checked false, which does nothing, so the
		/// handler does not recurse.
		/// </summary>
		private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (e.Item.Checked)
			{
				ListView lv = (ListView)sender;
				foreach (ListViewItem item in lv.CheckedItems)
				{
					if (item.Index != e.Item.Index)
					{
						item.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Disposes the components container when disposing, then lets the base class dispose the
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the page layout, fills the combo-box items and applies localized resources, and
		/// wires the handlers used above: the list's ItemChecked, Leave on the five numeric boxes,
		/// KeyPress and Validating on the client ID box, the context-menu clicks, the Get and Send
		/// buttons, and the page's Load event.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSNMP));
			this.splitContainer_General_RightLeft = new System.Windows.Forms.SplitContainer();
			this.listView_General = new System.Windows.Forms.ListView();
			this.tabControl_General_Parameter = new System.Windows.Forms.TabControl();
			this.tabPage_General_Maintenance = new System.Windows.Forms.TabPage();
			this.groupBox_Maintenance_Counter = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox_Total_Cut = new System.Windows.Forms.TextBox();
			this.textBox_Total_Print = new System.Windows.Forms.TextBox();
			this.textBox_Total_Feed = new System.Windows.Forms.TextBox();
			this.label_Total_Cut = new System.Windows.Forms.Label();
			this.label_Total_Print = new System.Windows.Forms.Label();
			this.label_Total_Feed = new System.Windows.Forms.Label();
			this.tabPage_General_General = new System.Windows.Forms.TabPage();
			this.groupBox_Action = new System.Windows.Forms.GroupBox();
			this.comboBox_FeedKey = new System.Windows.Forms.ComboBox();
			this.label_Feed_Key = new System.Windows.Forms.Label();
			this.label_Forward_Feed_Wait = new System.Windows.Forms.Label();
			this.comboBox_ForwardFeedWait = new System.Windows.Forms.ComboBox();
			this.groupBox_Command = new System.Windows.Forms.GroupBox();
			this.numericUpDown_EUROCode = new System.Windows.Forms.NumericUpDown();
			this.label_EUROCode = new System.Windows.Forms.Label();
			this.groupBox_Character = new System.Windows.Forms.GroupBox();
			this.comboBox_ZeroFont = new System.Windows.Forms.ComboBox();
			this.comboBox_CharCode = new System.Windows.Forms.ComboBox();
			this.label_ZeroFont = new System.Windows.Forms.Label();
			this.label_CharCode = new System.Windows.Forms.Label();
			this.tabPage_General_Device = new System.Windows.Forms.TabPage();
			this.groupBox_Device_RS232 = new System.Windows.Forms.GroupBox();
			this.label_Flow_Control = new System.Windows.Forms.Label();
			this.comboBox_Flow_Control = new System.Windows.Forms.ComboBox();
			this.comboBox_Stop_Bit = new System.Windows.Forms.ComboBox();
			this.comboBox_Parity = new System.Windows.Forms.ComboBox();
			this.comboBox_Date_Length = new System.Windows.Forms.ComboBox();
			this.comboBox_Baud_Rate = new System.Windows.Forms.ComboBox();
			this.label_Stop_Bit = new System.Windows.Forms.Label();
			this.label_Parity = new System.Windows.Forms.Label();
			this.label_Data_Length = new System.Windows.Forms.Label();
			this.label_Baud_Rate = new System.Windows.Forms.Label();
			this.tabPage_General_Option = new System.Windows.Forms.TabPage();
			this.groupBox_TPCL_General_BASIC = new System.Windows.Forms.GroupBox();
			this.comboBox_BASIC_Interpreter = new System.Windows.Forms.ComboBox();
			this.label_BASIC_Interpreter = new System.Windows.Forms.Label();
			this.tabPage_General_Adjust = new System.Windows.Forms.TabPage();
			this.groupBox_Position = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDown_Back = new System.Windows.Forms.NumericUpDown();
			this.label_Back = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numericUpDown_Cut = new System.Windows.Forms.NumericUpDown();
			this.label_Cut = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDown_Feed = new System.Windows.Forms.NumericUpDown();
			this.label_Feed = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.numericUpDown_Position_X = new System.Windows.Forms.NumericUpDown();
			this.label_X_Coordinate = new System.Windows.Forms.Label();
			this.tabPage_General_Network = new System.Windows.Forms.TabPage();
			this.groupBox_LAN_Server = new System.Windows.Forms.GroupBox();
			this.textBox_ClientID = new System.Windows.Forms.TextBox();
			this.label_ClientID = new System.Windows.Forms.Label();
			this.comboBox_DHCP = new System.Windows.Forms.ComboBox();
			this.label_DHCP = new System.Windows.Forms.Label();
			this.groupBox_LAN_Protocol = new System.Windows.Forms.GroupBox();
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
			this.contextMenuStrip_SNMP = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.sendToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.getToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer_General = new System.Windows.Forms.SplitContainer();
			this.comboBox_Community = new System.Windows.Forms.ComboBox();
			this.label_Community = new System.Windows.Forms.Label();
			this.button_General_Get = new System.Windows.Forms.Button();
			this.button_General_Send = new System.Windows.Forms.Button();
			this.tabPage_General = new System.Windows.Forms.TabPage();
			this.tabControl_General = new System.Windows.Forms.TabControl();
			this.splitContainer_General_RightLeft.Panel1.SuspendLayout();
			this.splitContainer_General_RightLeft.Panel2.SuspendLayout();
			this.splitContainer_General_RightLeft.SuspendLayout();
			this.tabControl_General_Parameter.SuspendLayout();
			this.tabPage_General_Maintenance.SuspendLayout();
			this.groupBox_Maintenance_Counter.SuspendLayout();
			this.tabPage_General_General.SuspendLayout();
			this.groupBox_Action.SuspendLayout();
			this.groupBox_Command.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EUROCode)).BeginInit();
			this.groupBox_Character.SuspendLayout();
			this.tabPage_General_Device.SuspendLayout();
			this.groupBox_Device_RS232.SuspendLayout();
			this.tabPage_General_Option.SuspendLayout();
			this.groupBox_TPCL_General_BASIC.SuspendLayout();
			this.tabPage_General_Adjust.SuspendLayout();
			this.groupBox_Position.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Back)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Feed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Position_X)).BeginInit();
			this.tabPage_General_Network.SuspendLayout();
			this.groupBox_LAN_Server.SuspendLayout();
			this.groupBox_LAN_Protocol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_Number)).BeginInit();
			this.groupBox_LAN_TCPIP.SuspendLayout();
			this.contextMenuStrip_SNMP.SuspendLayout();
			this.splitContainer_General.Panel1.SuspendLayout();
			this.splitContainer_General.Panel2.SuspendLayout();
			this.splitContainer_General.SuspendLayout();
			this.tabPage_General.SuspendLayout();
			this.tabControl_General.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer_General_RightLeft
			// 
			resources.ApplyResources(this.splitContainer_General_RightLeft, "splitContainer_General_RightLeft");
			this.splitContainer_General_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_General_RightLeft.Name = "splitContainer_General_RightLeft";
			// 
			// splitContainer_General_RightLeft.Panel1
			// 
			this.splitContainer_General_RightLeft.Panel1.Controls.Add(this.listView_General);
			// 
			// splitContainer_General_RightLeft.Panel2
			// 
			resources.ApplyResources(this.splitContainer_General_RightLeft.Panel2, "splitContainer_General_RightLeft.Panel2");
			this.splitContainer_General_RightLeft.Panel2.Controls.Add(this.tabControl_General_Parameter);
			// 
			// listView_General
			// 
			this.listView_General.CheckBoxes = true;
			resources.ApplyResources(this.listView_General, "listView_General");
			this.listView_General.FullRowSelect = true;
			this.listView_General.Name = "listView_General";
			this.listView_General.ShowItemToolTips = true;
			this.listView_General.UseCompatibleStateImageBehavior = false;
			this.listView_General.View = System.Windows.Forms.View.Details;
			this.listView_General.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			// 
			// tabControl_General_Parameter
			// 
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_Maintenance);
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_General);
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_Device);
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_Option);
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_Adjust);
			this.tabControl_General_Parameter.Controls.Add(this.tabPage_General_Network);
			resources.ApplyResources(this.tabControl_General_Parameter, "tabControl_General_Parameter");
			this.tabControl_General_Parameter.Name = "tabControl_General_Parameter";
			this.tabControl_General_Parameter.SelectedIndex = 0;
			// 
			// tabPage_General_Maintenance
			// 
			this.tabPage_General_Maintenance.Controls.Add(this.groupBox_Maintenance_Counter);
			resources.ApplyResources(this.tabPage_General_Maintenance, "tabPage_General_Maintenance");
			this.tabPage_General_Maintenance.Name = "tabPage_General_Maintenance";
			this.tabPage_General_Maintenance.UseVisualStyleBackColor = true;
			// 
			// groupBox_Maintenance_Counter
			// 
			this.groupBox_Maintenance_Counter.Controls.Add(this.label2);
			this.groupBox_Maintenance_Counter.Controls.Add(this.label1);
			this.groupBox_Maintenance_Counter.Controls.Add(this.textBox_Total_Cut);
			this.groupBox_Maintenance_Counter.Controls.Add(this.textBox_Total_Print);
			this.groupBox_Maintenance_Counter.Controls.Add(this.textBox_Total_Feed);
			this.groupBox_Maintenance_Counter.Controls.Add(this.label_Total_Cut);
			this.groupBox_Maintenance_Counter.Controls.Add(this.label_Total_Print);
			this.groupBox_Maintenance_Counter.Controls.Add(this.label_Total_Feed);
			resources.ApplyResources(this.groupBox_Maintenance_Counter, "groupBox_Maintenance_Counter");
			this.groupBox_Maintenance_Counter.Name = "groupBox_Maintenance_Counter";
			this.groupBox_Maintenance_Counter.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// textBox_Total_Cut
			// 
			resources.ApplyResources(this.textBox_Total_Cut, "textBox_Total_Cut");
			this.textBox_Total_Cut.Name = "textBox_Total_Cut";
			this.textBox_Total_Cut.ReadOnly = true;
			// 
			// textBox_Total_Print
			// 
			resources.ApplyResources(this.textBox_Total_Print, "textBox_Total_Print");
			this.textBox_Total_Print.Name = "textBox_Total_Print";
			this.textBox_Total_Print.ReadOnly = true;
			// 
			// textBox_Total_Feed
			// 
			resources.ApplyResources(this.textBox_Total_Feed, "textBox_Total_Feed");
			this.textBox_Total_Feed.Name = "textBox_Total_Feed";
			this.textBox_Total_Feed.ReadOnly = true;
			// 
			// label_Total_Cut
			// 
			resources.ApplyResources(this.label_Total_Cut, "label_Total_Cut");
			this.label_Total_Cut.Name = "label_Total_Cut";
			// 
			// label_Total_Print
			// 
			resources.ApplyResources(this.label_Total_Print, "label_Total_Print");
			this.label_Total_Print.Name = "label_Total_Print";
			// 
			// label_Total_Feed
			// 
			resources.ApplyResources(this.label_Total_Feed, "label_Total_Feed");
			this.label_Total_Feed.Name = "label_Total_Feed";
			// 
			// tabPage_General_General
			// 
			this.tabPage_General_General.Controls.Add(this.groupBox_Action);
			this.tabPage_General_General.Controls.Add(this.groupBox_Command);
			this.tabPage_General_General.Controls.Add(this.groupBox_Character);
			resources.ApplyResources(this.tabPage_General_General, "tabPage_General_General");
			this.tabPage_General_General.Name = "tabPage_General_General";
			this.tabPage_General_General.UseVisualStyleBackColor = true;
			// 
			// groupBox_Action
			// 
			this.groupBox_Action.Controls.Add(this.comboBox_FeedKey);
			this.groupBox_Action.Controls.Add(this.label_Feed_Key);
			this.groupBox_Action.Controls.Add(this.label_Forward_Feed_Wait);
			this.groupBox_Action.Controls.Add(this.comboBox_ForwardFeedWait);
			resources.ApplyResources(this.groupBox_Action, "groupBox_Action");
			this.groupBox_Action.Name = "groupBox_Action";
			this.groupBox_Action.TabStop = false;
			// 
			// comboBox_FeedKey
			// 
			this.comboBox_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_FeedKey.FormattingEnabled = true;
			this.comboBox_FeedKey.Items.AddRange(new object[] {
			resources.GetString("comboBox_FeedKey.Items"),
			resources.GetString("comboBox_FeedKey.Items1")});
			resources.ApplyResources(this.comboBox_FeedKey, "comboBox_FeedKey");
			this.comboBox_FeedKey.Name = "comboBox_FeedKey";
			// 
			// label_Feed_Key
			// 
			resources.ApplyResources(this.label_Feed_Key, "label_Feed_Key");
			this.label_Feed_Key.Name = "label_Feed_Key";
			// 
			// label_Forward_Feed_Wait
			// 
			resources.ApplyResources(this.label_Forward_Feed_Wait, "label_Forward_Feed_Wait");
			this.label_Forward_Feed_Wait.Name = "label_Forward_Feed_Wait";
			// 
			// comboBox_ForwardFeedWait
			// 
			this.comboBox_ForwardFeedWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ForwardFeedWait.FormattingEnabled = true;
			this.comboBox_ForwardFeedWait.Items.AddRange(new object[] {
			resources.GetString("comboBox_ForwardFeedWait.Items"),
			resources.GetString("comboBox_ForwardFeedWait.Items1")});
			resources.ApplyResources(this.comboBox_ForwardFeedWait, "comboBox_ForwardFeedWait");
			this.comboBox_ForwardFeedWait.Name = "comboBox_ForwardFeedWait";
			// 
			// groupBox_Command
			// 
			this.groupBox_Command.Controls.Add(this.numericUpDown_EUROCode);
			this.groupBox_Command.Controls.Add(this.label_EUROCode);
			resources.ApplyResources(this.groupBox_Command, "groupBox_Command");
			this.groupBox_Command.Name = "groupBox_Command";
			this.groupBox_Command.TabStop = false;
			// 
			// numericUpDown_EUROCode
			// 
			this.numericUpDown_EUROCode.Hexadecimal = true;
			resources.ApplyResources(this.numericUpDown_EUROCode, "numericUpDown_EUROCode");
			this.numericUpDown_EUROCode.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDown_EUROCode.Minimum = new decimal(new int[] {
			32,
			0,
			0,
			0});
			this.numericUpDown_EUROCode.Name = "numericUpDown_EUROCode";
			this.numericUpDown_EUROCode.Value = new decimal(new int[] {
			176,
			0,
			0,
			0});
			this.numericUpDown_EUROCode.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// label_EUROCode
			// 
			resources.ApplyResources(this.label_EUROCode, "label_EUROCode");
			this.label_EUROCode.Name = "label_EUROCode";
			// 
			// groupBox_Character
			// 
			this.groupBox_Character.Controls.Add(this.comboBox_ZeroFont);
			this.groupBox_Character.Controls.Add(this.comboBox_CharCode);
			this.groupBox_Character.Controls.Add(this.label_ZeroFont);
			this.groupBox_Character.Controls.Add(this.label_CharCode);
			resources.ApplyResources(this.groupBox_Character, "groupBox_Character");
			this.groupBox_Character.Name = "groupBox_Character";
			this.groupBox_Character.TabStop = false;
			// 
			// comboBox_ZeroFont
			// 
			this.comboBox_ZeroFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ZeroFont.FormattingEnabled = true;
			this.comboBox_ZeroFont.Items.AddRange(new object[] {
			resources.GetString("comboBox_ZeroFont.Items"),
			resources.GetString("comboBox_ZeroFont.Items1")});
			resources.ApplyResources(this.comboBox_ZeroFont, "comboBox_ZeroFont");
			this.comboBox_ZeroFont.Name = "comboBox_ZeroFont";
			// 
			// comboBox_CharCode
			// 
			this.comboBox_CharCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CharCode.FormattingEnabled = true;
			this.comboBox_CharCode.Items.AddRange(new object[] {
			resources.GetString("comboBox_CharCode.Items"),
			resources.GetString("comboBox_CharCode.Items1"),
			resources.GetString("comboBox_CharCode.Items2"),
			resources.GetString("comboBox_CharCode.Items3"),
			resources.GetString("comboBox_CharCode.Items4"),
			resources.GetString("comboBox_CharCode.Items5"),
			resources.GetString("comboBox_CharCode.Items6"),
			resources.GetString("comboBox_CharCode.Items7"),
			resources.GetString("comboBox_CharCode.Items8"),
			resources.GetString("comboBox_CharCode.Items9"),
			resources.GetString("comboBox_CharCode.Items10"),
			resources.GetString("comboBox_CharCode.Items11"),
			resources.GetString("comboBox_CharCode.Items12"),
			resources.GetString("comboBox_CharCode.Items13"),
			resources.GetString("comboBox_CharCode.Items14"),
			resources.GetString("comboBox_CharCode.Items15")});
			resources.ApplyResources(this.comboBox_CharCode, "comboBox_CharCode");
			this.comboBox_CharCode.Name = "comboBox_CharCode";
			// 
			// label_ZeroFont
			// 
			resources.ApplyResources(this.label_ZeroFont, "label_ZeroFont");
			this.label_ZeroFont.Name = "label_ZeroFont";
			// 
			// label_CharCode
			// 
			resources.ApplyResources(this.label_CharCode, "label_CharCode");
			this.label_CharCode.Name = "label_CharCode";
			// 
			// tabPage_General_Device
			// 
			this.tabPage_General_Device.Controls.Add(this.groupBox_Device_RS232);
			resources.ApplyResources(this.tabPage_General_Device, "tabPage_General_Device");
			this.tabPage_General_Device.Name = "tabPage_General_Device";
			this.tabPage_General_Device.UseVisualStyleBackColor = true;
			// 
			// groupBox_Device_RS232
			// 
			this.groupBox_Device_RS232.Controls.Add(this.label_Flow_Control);
			this.groupBox_Device_RS232.Controls.Add(this.comboBox_Flow_Control);
			this.groupBox_Device_RS232.Controls.Add(this.comboBox_Stop_Bit);
			this.groupBox_Device_RS232.Controls.Add(this.comboBox_Parity);
			this.groupBox_Device_RS232.Controls.Add(this.comboBox_Date_Length);
			this.groupBox_Device_RS232.Controls.Add(this.comboBox_Baud_Rate);
			this.groupBox_Device_RS232.Controls.Add(this.label_Stop_Bit);
			this.groupBox_Device_RS232.Controls.Add(this.label_Parity);
			this.groupBox_Device_RS232.Controls.Add(this.label_Data_Length);
			this.groupBox_Device_RS232.Controls.Add(this.label_Baud_Rate);
			resources.ApplyResources(this.groupBox_Device_RS232, "groupBox_Device_RS232");
			this.groupBox_Device_RS232.Name = "groupBox_Device_RS232";
			this.groupBox_Device_RS232.TabStop = false;
			// 
			// label_Flow_Control
			// 
			resources.ApplyResources(this.label_Flow_Control, "label_Flow_Control");
			this.label_Flow_Control.Name = "label_Flow_Control";
			// 
			// comboBox_Flow_Control
			// 
			this.comboBox_Flow_Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Flow_Control.FormattingEnabled = true;
			this.comboBox_Flow_Control.Items.AddRange(new object[] {
			resources.GetString("comboBox_Flow_Control.Items"),
			resources.GetString("comboBox_Flow_Control.Items1")});
			resources.ApplyResources(this.comboBox_Flow_Control, "comboBox_Flow_Control");
			this.comboBox_Flow_Control.Name = "comboBox_Flow_Control";
			// 
			// comboBox_Stop_Bit
			// 
			this.comboBox_Stop_Bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Stop_Bit.FormattingEnabled = true;
			this.comboBox_Stop_Bit.Items.AddRange(new object[] {
			resources.GetString("comboBox_Stop_Bit.Items"),
			resources.GetString("comboBox_Stop_Bit.Items1")});
			resources.ApplyResources(this.comboBox_Stop_Bit, "comboBox_Stop_Bit");
			this.comboBox_Stop_Bit.Name = "comboBox_Stop_Bit";
			// 
			// comboBox_Parity
			// 
			this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Parity.FormattingEnabled = true;
			this.comboBox_Parity.Items.AddRange(new object[] {
			resources.GetString("comboBox_Parity.Items"),
			resources.GetString("comboBox_Parity.Items1"),
			resources.GetString("comboBox_Parity.Items2")});
			resources.ApplyResources(this.comboBox_Parity, "comboBox_Parity");
			this.comboBox_Parity.Name = "comboBox_Parity";
			// 
			// comboBox_Date_Length
			// 
			this.comboBox_Date_Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Date_Length.FormattingEnabled = true;
			this.comboBox_Date_Length.Items.AddRange(new object[] {
			resources.GetString("comboBox_Date_Length.Items"),
			resources.GetString("comboBox_Date_Length.Items1")});
			resources.ApplyResources(this.comboBox_Date_Length, "comboBox_Date_Length");
			this.comboBox_Date_Length.Name = "comboBox_Date_Length";
			// 
			// comboBox_Baud_Rate
			// 
			this.comboBox_Baud_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baud_Rate.FormattingEnabled = true;
			this.comboBox_Baud_Rate.Items.AddRange(new object[] {
			resources.GetString("comboBox_Baud_Rate.Items"),
			resources.GetString("comboBox_Baud_Rate.Items1"),
			resources.GetString("comboBox_Baud_Rate.Items2"),
			resources.GetString("comboBox_Baud_Rate.Items3"),
			resources.GetString("comboBox_Baud_Rate.Items4"),
			resources.GetString("comboBox_Baud_Rate.Items5"),
			resources.GetString("comboBox_Baud_Rate.Items6")});
			resources.ApplyResources(this.comboBox_Baud_Rate, "comboBox_Baud_Rate");
			this.comboBox_Baud_Rate.Name = "comboBox_Baud_Rate";
			// 
			// label_Stop_Bit
			// 
			resources.ApplyResources(this.label_Stop_Bit, "label_Stop_Bit");
			this.label_Stop_Bit.Name = "label_Stop_Bit";
			// 
			// label_Parity
			// 
			resources.ApplyResources(this.label_Parity, "label_Parity");
			this.label_Parity.Name = "label_Parity";
			// 
			// label_Data_Length
			// 
			resources.ApplyResources(this.label_Data_Length, "label_Data_Length");
			this.label_Data_Length.Name = "label_Data_Length";
			// 
			// label_Baud_Rate
			// 
			resources.ApplyResources(this.label_Baud_Rate, "label_Baud_Rate");
			this.label_Baud_Rate.Name = "label_Baud_Rate";
			// 
			// tabPage_General_Option
			// 
			this.tabPage_General_Option.Controls.Add(this.groupBox_TPCL_General_BASIC);
			resources.ApplyResources(this.tabPage_General_Option, "tabPage_General_Option");
			this.tabPage_General_Option.Name = "tabPage_General_Option";
			this.tabPage_General_Option.UseVisualStyleBackColor = true;
			// 
			// groupBox_TPCL_General_BASIC
			// 
			this.groupBox_TPCL_General_BASIC.Controls.Add(this.comboBox_BASIC_Interpreter);
			this.groupBox_TPCL_General_BASIC.Controls.Add(this.label_BASIC_Interpreter);
			resources.ApplyResources(this.groupBox_TPCL_General_BASIC, "groupBox_TPCL_General_BASIC");
			this.groupBox_TPCL_General_BASIC.Name = "groupBox_TPCL_General_BASIC";
			this.groupBox_TPCL_General_BASIC.TabStop = false;
			// 
			// comboBox_BASIC_Interpreter
			// 
			this.comboBox_BASIC_Interpreter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BASIC_Interpreter.FormattingEnabled = true;
			this.comboBox_BASIC_Interpreter.Items.AddRange(new object[] {
			resources.GetString("comboBox_BASIC_Interpreter.Items"),
			resources.GetString("comboBox_BASIC_Interpreter.Items1")});
			resources.ApplyResources(this.comboBox_BASIC_Interpreter, "comboBox_BASIC_Interpreter");
			this.comboBox_BASIC_Interpreter.Name = "comboBox_BASIC_Interpreter";
			// 
			// label_BASIC_Interpreter
			// 
			resources.ApplyResources(this.label_BASIC_Interpreter, "label_BASIC_Interpreter");
			this.label_BASIC_Interpreter.Name = "label_BASIC_Interpreter";
			// 
			// tabPage_General_Adjust
			// 
			this.tabPage_General_Adjust.Controls.Add(this.groupBox_Position);
			resources.ApplyResources(this.tabPage_General_Adjust, "tabPage_General_Adjust");
			this.tabPage_General_Adjust.Name = "tabPage_General_Adjust";
			this.tabPage_General_Adjust.UseVisualStyleBackColor = true;
			// 
			// groupBox_Position
			// 
			this.groupBox_Position.Controls.Add(this.label7);
			this.groupBox_Position.Controls.Add(this.numericUpDown_Back);
			this.groupBox_Position.Controls.Add(this.label_Back);
			this.groupBox_Position.Controls.Add(this.label5);
			this.groupBox_Position.Controls.Add(this.numericUpDown_Cut);
			this.groupBox_Position.Controls.Add(this.label_Cut);
			this.groupBox_Position.Controls.Add(this.label3);
			this.groupBox_Position.Controls.Add(this.numericUpDown_Feed);
			this.groupBox_Position.Controls.Add(this.label_Feed);
			this.groupBox_Position.Controls.Add(this.label11);
			this.groupBox_Position.Controls.Add(this.numericUpDown_Position_X);
			this.groupBox_Position.Controls.Add(this.label_X_Coordinate);
			resources.ApplyResources(this.groupBox_Position, "groupBox_Position");
			this.groupBox_Position.Name = "groupBox_Position";
			this.groupBox_Position.TabStop = false;
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// numericUpDown_Back
			// 
			this.numericUpDown_Back.DecimalPlaces = 1;
			this.numericUpDown_Back.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			resources.ApplyResources(this.numericUpDown_Back, "numericUpDown_Back");
			this.numericUpDown_Back.Maximum = new decimal(new int[] {
			99,
			0,
			0,
			65536});
			this.numericUpDown_Back.Minimum = new decimal(new int[] {
			99,
			0,
			0,
			-2147418112});
			this.numericUpDown_Back.Name = "numericUpDown_Back";
			this.numericUpDown_Back.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// label_Back
			// 
			resources.ApplyResources(this.label_Back, "label_Back");
			this.label_Back.Name = "label_Back";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// numericUpDown_Cut
			// 
			this.numericUpDown_Cut.DecimalPlaces = 1;
			this.numericUpDown_Cut.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			resources.ApplyResources(this.numericUpDown_Cut, "numericUpDown_Cut");
			this.numericUpDown_Cut.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			65536});
			this.numericUpDown_Cut.Minimum = new decimal(new int[] {
			180,
			0,
			0,
			-2147418112});
			this.numericUpDown_Cut.Name = "numericUpDown_Cut";
			this.numericUpDown_Cut.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// label_Cut
			// 
			resources.ApplyResources(this.label_Cut, "label_Cut");
			this.label_Cut.Name = "label_Cut";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// numericUpDown_Feed
			// 
			this.numericUpDown_Feed.DecimalPlaces = 1;
			this.numericUpDown_Feed.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			resources.ApplyResources(this.numericUpDown_Feed, "numericUpDown_Feed");
			this.numericUpDown_Feed.Maximum = new decimal(new int[] {
			500,
			0,
			0,
			65536});
			this.numericUpDown_Feed.Minimum = new decimal(new int[] {
			500,
			0,
			0,
			-2147418112});
			this.numericUpDown_Feed.Name = "numericUpDown_Feed";
			this.numericUpDown_Feed.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// label_Feed
			// 
			resources.ApplyResources(this.label_Feed, "label_Feed");
			this.label_Feed.Name = "label_Feed";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// numericUpDown_Position_X
			// 
			this.numericUpDown_Position_X.DecimalPlaces = 1;
			this.numericUpDown_Position_X.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			resources.ApplyResources(this.numericUpDown_Position_X, "numericUpDown_Position_X");
			this.numericUpDown_Position_X.Maximum = new decimal(new int[] {
			999,
			0,
			0,
			65536});
			this.numericUpDown_Position_X.Minimum = new decimal(new int[] {
			999,
			0,
			0,
			-2147418112});
			this.numericUpDown_Position_X.Name = "numericUpDown_Position_X";
			this.numericUpDown_Position_X.Leave += new System.EventHandler(this.numericUpDown_Leave);
			// 
			// label_X_Coordinate
			// 
			resources.ApplyResources(this.label_X_Coordinate, "label_X_Coordinate");
			this.label_X_Coordinate.Name = "label_X_Coordinate";
			// 
			// tabPage_General_Network
			// 
			this.tabPage_General_Network.Controls.Add(this.groupBox_LAN_Server);
			this.tabPage_General_Network.Controls.Add(this.groupBox_LAN_Protocol);
			this.tabPage_General_Network.Controls.Add(this.groupBox_LAN_TCPIP);
			resources.ApplyResources(this.tabPage_General_Network, "tabPage_General_Network");
			this.tabPage_General_Network.Name = "tabPage_General_Network";
			this.tabPage_General_Network.UseVisualStyleBackColor = true;
			// 
			// groupBox_LAN_Server
			// 
			this.groupBox_LAN_Server.Controls.Add(this.textBox_ClientID);
			this.groupBox_LAN_Server.Controls.Add(this.label_ClientID);
			this.groupBox_LAN_Server.Controls.Add(this.comboBox_DHCP);
			this.groupBox_LAN_Server.Controls.Add(this.label_DHCP);
			resources.ApplyResources(this.groupBox_LAN_Server, "groupBox_LAN_Server");
			this.groupBox_LAN_Server.Name = "groupBox_LAN_Server";
			this.groupBox_LAN_Server.TabStop = false;
			// 
			// textBox_ClientID
			// 
			resources.ApplyResources(this.textBox_ClientID, "textBox_ClientID");
			this.textBox_ClientID.Name = "textBox_ClientID";
			this.textBox_ClientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ClientID_KeyPress);
			this.textBox_ClientID.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_ClientID_Validating);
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
			this.comboBox_DHCP.Items.AddRange(new object[] {
			resources.GetString("comboBox_DHCP.Items"),
			resources.GetString("comboBox_DHCP.Items1")});
			resources.ApplyResources(this.comboBox_DHCP, "comboBox_DHCP");
			this.comboBox_DHCP.Name = "comboBox_DHCP";
			// 
			// label_DHCP
			// 
			resources.ApplyResources(this.label_DHCP, "label_DHCP");
			this.label_DHCP.Name = "label_DHCP";
			// 
			// groupBox_LAN_Protocol
			// 
			this.groupBox_LAN_Protocol.Controls.Add(this.comboBox_Socket);
			this.groupBox_LAN_Protocol.Controls.Add(this.numericUpDown_Port_Number);
			this.groupBox_LAN_Protocol.Controls.Add(this.label_Socket);
			this.groupBox_LAN_Protocol.Controls.Add(this.label_Port_Number);
			resources.ApplyResources(this.groupBox_LAN_Protocol, "groupBox_LAN_Protocol");
			this.groupBox_LAN_Protocol.Name = "groupBox_LAN_Protocol";
			this.groupBox_LAN_Protocol.TabStop = false;
			// 
			// comboBox_Socket
			// 
			this.comboBox_Socket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Socket.FormattingEnabled = true;
			this.comboBox_Socket.Items.AddRange(new object[] {
			resources.GetString("comboBox_Socket.Items"),
			resources.GetString("comboBox_Socket.Items1")});
			resources.ApplyResources(this.comboBox_Socket, "comboBox_Socket");
			this.comboBox_Socket.Name = "comboBox_Socket";
			// 
			// numericUpDown_Port_Number
			// 
			resources.ApplyResources(this.numericUpDown_Port_Number, "numericUpDown_Port_Number");
			this.numericUpDown_Port_Number.Maximum = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			this.numericUpDown_Port_Number.Name = "numericUpDown_Port_Number";
			this.numericUpDown_Port_Number.Value = new decimal(new int[] {
			8000,
			0,
			0,
			0});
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
			// contextMenuStrip_SNMP
			// 
			this.contextMenuStrip_SNMP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.searchToolStripMenuItem,
			this.refreshToolStripMenuItem,
			this.toolStripSeparator2,
			this.addToolStripMenuItem,
			this.deleteToolStripMenuItem,
			this.clearToolStripMenuItem,
			this.toolStripSeparator1,
			this.sendToolStripMenuItem1,
			this.getToolStripMenuItem1});
			this.contextMenuStrip_SNMP.Name = "contextMenuStrip_Group";
			resources.ApplyResources(this.contextMenuStrip_SNMP, "contextMenuStrip_SNMP");
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
			this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
			this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// sendToolStripMenuItem1
			// 
			this.sendToolStripMenuItem1.Name = "sendToolStripMenuItem1";
			resources.ApplyResources(this.sendToolStripMenuItem1, "sendToolStripMenuItem1");
			this.sendToolStripMenuItem1.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
			// 
			// getToolStripMenuItem1
			// 
			this.getToolStripMenuItem1.Name = "getToolStripMenuItem1";
			resources.ApplyResources(this.getToolStripMenuItem1, "getToolStripMenuItem1");
			this.getToolStripMenuItem1.Click += new System.EventHandler(this.getToolStripMenuItem_Click);
			// 
			// splitContainer_General
			// 
			resources.ApplyResources(this.splitContainer_General, "splitContainer_General");
			this.splitContainer_General.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_General.Name = "splitContainer_General";
			// 
			// splitContainer_General.Panel1
			// 
			this.splitContainer_General.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_General.Panel1.Controls.Add(this.comboBox_Community);
			this.splitContainer_General.Panel1.Controls.Add(this.label_Community);
			this.splitContainer_General.Panel1.Controls.Add(this.button_General_Get);
			this.splitContainer_General.Panel1.Controls.Add(this.button_General_Send);
			// 
			// splitContainer_General.Panel2
			// 
			this.splitContainer_General.Panel2.Controls.Add(this.splitContainer_General_RightLeft);
			// 
			// comboBox_Community
			// 
			this.comboBox_Community.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Community.FormattingEnabled = true;
			this.comboBox_Community.Items.AddRange(new object[] {
			resources.GetString("comboBox_Community.Items"),
			resources.GetString("comboBox_Community.Items1")});
			resources.ApplyResources(this.comboBox_Community, "comboBox_Community");
			this.comboBox_Community.Name = "comboBox_Community";
			// 
			// label_Community
			// 
			resources.ApplyResources(this.label_Community, "label_Community");
			this.label_Community.Name = "label_Community";
			// 
			// button_General_Get
			// 
			resources.ApplyResources(this.button_General_Get, "button_General_Get");
			this.button_General_Get.Name = "button_General_Get";
			this.button_General_Get.UseVisualStyleBackColor = true;
			this.button_General_Get.Click += new System.EventHandler(this.button_General_Get_Click);
			// 
			// button_General_Send
			// 
			resources.ApplyResources(this.button_General_Send, "button_General_Send");
			this.button_General_Send.Name = "button_General_Send";
			this.button_General_Send.UseVisualStyleBackColor = true;
			this.button_General_Send.Click += new System.EventHandler(this.button_General_Send_Click);
			// 
			// tabPage_General
			// 
			this.tabPage_General.Controls.Add(this.splitContainer_General);
			resources.ApplyResources(this.tabPage_General, "tabPage_General");
			this.tabPage_General.Name = "tabPage_General";
			this.tabPage_General.UseVisualStyleBackColor = true;
			// 
			// tabControl_General
			// 
			this.tabControl_General.ContextMenuStrip = this.contextMenuStrip_SNMP;
			this.tabControl_General.Controls.Add(this.tabPage_General);
			resources.ApplyResources(this.tabControl_General, "tabControl_General");
			this.tabControl_General.Name = "tabControl_General";
			this.tabControl_General.SelectedIndex = 0;
			// 
			// PageSNMP
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl_General);
			this.Name = "PageSNMP";
			this.Load += new System.EventHandler(this.PageSNMP_Load);
			this.splitContainer_General_RightLeft.Panel1.ResumeLayout(false);
			this.splitContainer_General_RightLeft.Panel2.ResumeLayout(false);
			this.splitContainer_General_RightLeft.ResumeLayout(false);
			this.tabControl_General_Parameter.ResumeLayout(false);
			this.tabPage_General_Maintenance.ResumeLayout(false);
			this.groupBox_Maintenance_Counter.ResumeLayout(false);
			this.groupBox_Maintenance_Counter.PerformLayout();
			this.tabPage_General_General.ResumeLayout(false);
			this.groupBox_Action.ResumeLayout(false);
			this.groupBox_Action.PerformLayout();
			this.groupBox_Command.ResumeLayout(false);
			this.groupBox_Command.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EUROCode)).EndInit();
			this.groupBox_Character.ResumeLayout(false);
			this.groupBox_Character.PerformLayout();
			this.tabPage_General_Device.ResumeLayout(false);
			this.groupBox_Device_RS232.ResumeLayout(false);
			this.groupBox_Device_RS232.PerformLayout();
			this.tabPage_General_Option.ResumeLayout(false);
			this.groupBox_TPCL_General_BASIC.ResumeLayout(false);
			this.groupBox_TPCL_General_BASIC.PerformLayout();
			this.tabPage_General_Adjust.ResumeLayout(false);
			this.groupBox_Position.ResumeLayout(false);
			this.groupBox_Position.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Back)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Feed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Position_X)).EndInit();
			this.tabPage_General_Network.ResumeLayout(false);
			this.groupBox_LAN_Server.ResumeLayout(false);
			this.groupBox_LAN_Server.PerformLayout();
			this.groupBox_LAN_Protocol.ResumeLayout(false);
			this.groupBox_LAN_Protocol.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_Number)).EndInit();
			this.groupBox_LAN_TCPIP.ResumeLayout(false);
			this.groupBox_LAN_TCPIP.PerformLayout();
			this.contextMenuStrip_SNMP.ResumeLayout(false);
			this.splitContainer_General.Panel1.ResumeLayout(false);
			this.splitContainer_General.Panel1.PerformLayout();
			this.splitContainer_General.Panel2.ResumeLayout(false);
			this.splitContainer_General.ResumeLayout(false);
			this.tabPage_General.ResumeLayout(false);
			this.tabControl_General.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

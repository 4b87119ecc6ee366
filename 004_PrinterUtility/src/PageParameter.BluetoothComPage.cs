/*
 * Builds, sends and reads back printer parameters for the Bluetooth and COM tabs, and sets up the
 * tab pages and input helpers they share. On Get, a GetData_Page_* method lists command numbers
 * and counts them, and parentForm.GetParameter is given that string, the count and a
 * SetData_Page_* callback; each callback checks one ReceiveFormat and either updates a control
 * through Invoke or returns an error text. On Send, the same GetData_Page_* method, in set mode,
 * writes "number,length,value;" segments from the controls, and the result goes through
 * ArgCommand.SendCommand and parentForm.SendData. SetPageCallBack binds load, save, send and get
 * handlers to each tab by name. ChangePage picks which tabs appear for the emulation value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// Starts null; Dispose only disposes it once something has assigned a container to it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first: the object initializers in SetPageCallBack read
        /// the tab page and split container fields at the moment they run, so calling it earlier
        /// would store nulls.
        /// </summary>
        public PageParameter(FormMain parent)
        {
            InitializeComponent();
            InitPage(parent);
            SetPageCallBack();
        }

        #region Page_Info.Bluetooth
        /// <summary>
        /// In get mode five command numbers are listed: Model, Pincode, DeviceName, Address and
        /// InquiryControl, so commandCount rises by 5. In set mode only the three writable items
        /// are written, each as "number,length,value;", so it rises by 3. The count is added to,
        /// not reset, so callers pass 0. Example set output with pin "1234", name "BT1" and inquiry
        /// index 1: the Pincode number then ",4,1234;", the DeviceName number then ",3,BT1;", the
        /// InquiryControl number then ",1,1;".
        /// </summary>
        private string GetData_Page_Bluetooth(bool isGet, ref int commandCount)
        {
            // C# string concatenation treats null as empty, so the first += leaves just that
            // segment.
            string rtnvalue = null;
            if (isGet)
            {
                // Model can only be read, so it is counted and listed only when isGet is true.
                commandCount++;
                rtnvalue += string.Format("{0};", (int)Command.CMD_Bluetooth__Model);
            }
            // Counted in both modes because the pincode is read as well as written.
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_Bluetooth__Pincode);
            }
            else
            {
                string data = textBox_BT_Pincode.Text;
                // The length field is the character count of the text, e.g. "0000" gives
                // ",4,0000;".
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_Bluetooth__Pincode, data.Length, data);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_Bluetooth__DeviceName);
            }
            else
            {
                string data = textBox_BT_DeviceName.Text;
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_Bluetooth__DeviceName, data.Length, data);
            }
            // The address is read-only in the same way as Model.
            if (isGet)
            {
                commandCount++;
                rtnvalue += string.Format("{0};", (int)Command.CMD_Bluetooth__Address);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_Bluetooth__InquiryControl);
            }
            else
            {
                // The selected index is sent as invariant-culture text: index 1 gives "1" with
                // length 1, and index -1 would give "-1" with length 2.
                string data = comboBox_BT_Inquiry_Control.SelectedIndex.ToString(CultureInfo.InvariantCulture);
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_Bluetooth__InquiryControl, data.Length, data);
            }

            // The finished list is wrapped with the same commandCount: Setnvrr in get mode,
            // Setnvrs in set mode, both with false as the first argument.
            if (isGet)
            {
                rtnvalue = ArgCommand.Setnvrr(false, commandCount, rtnvalue);
            }
            else
            {
                rtnvalue = ArgCommand.Setnvrs(false, commandCount, rtnvalue);
            }
            return rtnvalue;
        }

        /// <summary>
        /// Matches the delegate built by button_Bluetooth_Get_Click and handles one ReceiveFormat
        /// per call. It returns string.Empty when the value was accepted or ignored. It returns a
        /// message built from the field's label and the raw value when the value is rejected, and
        /// then the control keeps its old text. Controls are changed through myForm.Invoke, which
        /// runs the assignment on the thread that owns the form's handle.
        /// </summary>
        private string SetData_Page_Bluetooth(object form, ReceiveFormat src)
        {
            PageParameter myForm = (PageParameter)form;
            UInt32 TempUInt32 = 0;
            // Payloads for command numbers below 2000 are decoded to an unsigned integer before
            // the switch. Cases for larger numbers decode the payload or read it as text
            // themselves.
            if (src.Command < 2000)
            {
                TempUInt32 = Common_Method.ByteArrayConverter.ToUInt32(src.Data);
            }
            switch (src.Command)
            {
                case (int)Command.CMD_Bluetooth__Model://3100
                    TempUInt32 = Common_Method.ByteArrayConverter.ToUInt32(src.Data);
                    // A Model value equal to BT_Model__NonUse stops with the
                    // MSG_NO_BLUETOOTH_MODEL text. Any other model value is accepted without
                    // changing a control.
                    if (TempUInt32 == (int)Bluetooth_Model.BT_Model__NonUse)
                    {
                        return Common_Method.GetResourceString.GetString("MSG_NO_BLUETOOTH_MODEL");
                    }
                    break;
                case (int)Command.CMD_Bluetooth__Pincode://3101
                    {
                        // The payload bytes are read as ASCII text before validation.
                        string str = Encoding.ASCII.GetString(src.Data);
                        // Accepted only when the length is between 4 and the text box's MaxLength
                        // and the digit check passes. For example "123" is rejected for being too
                        // short, and "1234" is accepted when MaxLength is at least 4.
                        if (4 <= str.Length && myForm.textBox_BT_Pincode.MaxLength >= str.Length && Common_Method.CharCheck.IsDigit(str))
                        {
                            myForm.Invoke(new Action(() => myForm.textBox_BT_Pincode.Text = str));
                        }
                        else
                        {
                            // The label text names the field in the error, so the caller gets a
                            // message that identifies which parameter was bad.
                            string message = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_BT_Pincode.Text, str);
                            return message;
                        }
                    }
                    break;
                case (int)Command.CMD_Bluetooth__DeviceName://3102
                    {
                        string str = Encoding.ASCII.GetString(src.Data);
                        // Unlike the pincode, there is no minimum length here, so an empty name
                        // passes the length test and depends only on the character check.
                        if (myForm.textBox_BT_DeviceName.MaxLength >= str.Length && Common_Method.CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(str))
                        {
                            myForm.Invoke(new Action(() => myForm.textBox_BT_DeviceName.Text = str));
                        }
                        else
                        {
                            string message = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_BT_DeviceName.Text, str);
                            return message;
                        }
                    }
                    break;
                case (int)Command.CMD_Bluetooth__Address://3103
                    {
                        string str = Encoding.ASCII.GetString(src.Data);
                        // Any exception from AddColon is caught. Because str is reassigned only
                        // after AddColon returns, the error message then shows the raw text as it
                        // was received.
                        try
                        {
                            str = Common_Method.MACAddressConverter.AddColon(str);
                            myForm.Invoke(new Action(() => myForm.macAddressControl_BD_Address.Text = str));
                        }
                        catch
                        {
                            string message = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_BT_BD_Address.Text, str);
                            return message;
                        }
                    }
                    break;
                case (int)Command.CMD_Bluetooth__InquiryControl://60
                    TempUInt32 = Common_Method.ByteArrayConverter.ToUInt32(src.Data);
                    // The value is unsigned, so only the upper bound needs checking. With three
                    // items, 0 to 2 are accepted and 3 is rejected.
                    if (TempUInt32 >= myForm.comboBox_BT_Inquiry_Control.Items.Count)
                    {
                        string message = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_BT_Inquiry_Control.Text, TempUInt32.ToString(CultureInfo.InvariantCulture));
                        return message;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_BT_Inquiry_Control.SelectedIndex = (int)TempUInt32));
                    break;
                // An unknown command shows a modal error box and then falls through to return
                // string.Empty, the same result as an accepted value.
                default:
                    MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"), Common_Method.GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Control characters such as Backspace are let through so editing still works. Any other
        /// character that is not a digit is dropped by setting Handled.
        /// </summary>
        private void textBox_BT_Pincode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the pincode box, but it also accepts letters, space, dash and underscore,
        /// matching the check SetData_Page_Bluetooth applies to received names.
        /// </summary>
        private void textBox_BT_DeviceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only an explicit Yes continues. The count filled in by GetData_Page_Bluetooth is used
        /// inside that method for the Setnvrs wrapping and is not passed on. SendCommand and
        /// SendData are both called with true, and SendData gets no callback.
        /// </summary>
        private void button_Bluetooth_Send_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            ModifyData_Page_Bluetooth();
            int commandCount = 0;
            string sendCommand = GetData_Page_Bluetooth(false, ref commandCount);
            sendCommand = ArgCommand.SendCommand(sendCommand, true);
            parentForm.SendData(sendCommand, true, null);
        }

        /// <summary>
        /// Builds the five-item read list and passes its count, which is 5, together with
        /// SetData_Page_Bluetooth so each reply can be checked and shown on this page.
        /// </summary>
        private void button_Bluetooth_Get_Click(object sender, EventArgs e)
        {
            int commandCount = 0;
            string sendCommand = GetData_Page_Bluetooth(true, ref commandCount);
            parentForm.GetParameter(sendCommand, commandCount, new SetDataToPageObject(SetData_Page_Bluetooth), false);
        }
        #endregion


        #region Page_Parameter.COM
        /// <summary>
        /// Copies stored COM values into the controls. Baud rate, data length and stop bit are set
        /// as text without checks. Parity and flow control are indices, so they are checked against
        /// their item counts first. An out-of-range stored index is replaced by the default from a
        /// fresh XML, and because paraValue is passed by ref, the caller's copy is corrected as
        /// well.
        /// </summary>
        private void LoadSetting_COM(ref XML paraValue)
        {
            // Used only as a source of default indices.
            XML Default_XML = new XML();
            comboBox_Baud_Rate.Text = string.Format("{0}", paraValue.Parameter_COM_BaudRate);
            comboBox_Data_Length.Text = string.Format("{0}", paraValue.Parameter_COM_DataLength);
            // Example: with three parity items, a stored index of 5 or -1 is replaced by the
            // default index.
            if (0 > paraValue.Parameter_COM_ParityIndex || paraValue.Parameter_COM_ParityIndex >= comboBox_Parity.Items.Count)
            {
                paraValue.Parameter_COM_ParityIndex = Default_XML.Parameter_COM_ParityIndex;
            }
            comboBox_Parity.SelectedIndex = paraValue.Parameter_COM_ParityIndex;
            comboBox_Stop_Bit.Text = string.Format("{0}", paraValue.Parameter_COM_StopBit);

            // The flow-control list is rebuilt from HandshakeCommandDataList on every load. That
            // keeps each combo index equal to the list position that GetData_Page_COM and
            // SetData_Page_COM rely on. BeginUpdate holds off repainting until EndUpdate.
            comboBox_Flow_Control.BeginUpdate();
            comboBox_Flow_Control.Items.Clear();
            foreach (CommandData v in Constant.HandshakeCommandDataList)
            {
                comboBox_Flow_Control.Items.Add(v.Name);
            }
            // This check has to follow the refill because it compares against the new item count.
            if (0 > paraValue.Parameter_COM_FlowControlIndex || paraValue.Parameter_COM_FlowControlIndex >= comboBox_Flow_Control.Items.Count)
            {
                paraValue.Parameter_COM_FlowControlIndex = Default_XML.Parameter_COM_FlowControlIndex;
            }
            comboBox_Flow_Control.SelectedIndex = paraValue.Parameter_COM_FlowControlIndex;
            comboBox_Flow_Control.EndUpdate();

            ModifyData_Page_COM();
        }

        /// <summary>
        /// Writes the controls back into setting.AppInfo. The three text fields are parsed with
        /// Convert.ToInt32(text, 10), which throws FormatException if the text is not a base-10
        /// integer.
        /// </summary>
        private void SaveSetting_COM()
        {
            ModifyData_Page_COM();
            XML setting_AppInfo = setting.AppInfo;
            setting_AppInfo.Parameter_COM_BaudRate = Convert.ToInt32(comboBox_Baud_Rate.Text, 10);
            setting_AppInfo.Parameter_COM_DataLength = Convert.ToInt32(comboBox_Data_Length.Text, 10);
            setting_AppInfo.Parameter_COM_ParityIndex = comboBox_Parity.SelectedIndex;
            setting_AppInfo.Parameter_COM_StopBit = Convert.ToInt32(comboBox_Stop_Bit.Text, 10);
            setting_AppInfo.Parameter_COM_FlowControlIndex = comboBox_Flow_Control.SelectedIndex;
        }

        private void ModifyData_Page_COM()
        {
        }

        /// <summary>
        /// All five COM items are both readable and writable, so commandCount rises by 5 in either
        /// mode. Baud rate, data length and stop bit send the combo text with its length, e.g.
        /// "9600" becomes ",4,9600;". Parity and handshake send a length field fixed at 1 rather
        /// than computed.
        /// </summary>
        private string GetData_Page_COM(bool isGet, ref int commandCount)
        {
            string rtnvalue = null;
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_COM_BaudRate);
            }
            else
            {
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_COM_BaudRate, comboBox_Baud_Rate.Text.Length, comboBox_Baud_Rate.Text);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_COM_DataLength);
            }
            else
            {
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_COM_DataLength, comboBox_Data_Length.Text.Length, comboBox_Data_Length.Text);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_COM_Parity);
            }
            else
            {
                // Parity goes out as the selected index, not the shown text, e.g. index 2 gives
                // ",1,2;".
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_COM_Parity, 1, comboBox_Parity.SelectedIndex);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_COM_StopBit);
            }
            else
            {
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_COM_StopBit, comboBox_Stop_Bit.Text.Length, comboBox_Stop_Bit.Text);
            }
            commandCount++;
            if (isGet)
            {
                rtnvalue += string.Format("{0};", (int)Command.CMD_COM_Handshake);
            }
            else
            {
                // The selected index picks an entry of HandshakeCommandDataList directly, and that
                // entry's Command value is sent. This needs a selection in range, which
                // LoadSetting_COM sets up by clamping the stored index.
                rtnvalue += string.Format("{0},{1},{2};", (int)Command.CMD_COM_Handshake, 1, Constant.HandshakeCommandDataList[comboBox_Flow_Control.SelectedIndex].Command);
            }

            if (isGet)
            {
                rtnvalue = ArgCommand.Setnvrr(false, commandCount, rtnvalue);
            }
            else
            {
                rtnvalue = ArgCommand.Setnvrs(false, commandCount, rtnvalue);
            }
            return rtnvalue;
        }

        /// <summary>
        /// Going by the case comments, all five COM numbers are below 2000, so each case uses the
        /// value decoded before the switch. As in the Bluetooth version, the method returns
        /// string.Empty on success and a label-plus-value message on rejection.
        /// </summary>
        private string SetData_Page_COM(object form, ReceiveFormat src)
        {
            PageParameter myForm = (PageParameter)form;
            uint value = 0;
            if (src.Command < 2000)
            {
                value = Common_Method.ByteArrayConverter.ToUInt32(src.Data);
            }
            switch (src.Command)
            {
                case (int)Command.CMD_COM_BaudRate://0
                    {
                        // The reply counts as valid only if its invariant decimal text equals an
                        // existing item. For example, 9600 is accepted only when "9600" is already
                        // in the list.
                        if (!myForm.comboBox_Baud_Rate.Items.Contains(value.ToString(CultureInfo.InvariantCulture)))
                        {
                            string errorMessage = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Baud_Rate.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errorMessage;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_Baud_Rate.Text = value.ToString(CultureInfo.InvariantCulture)));
                    }
                    break;
                case (int)Command.CMD_COM_DataLength://1
                    {
                        if (!myForm.comboBox_Data_Length.Items.Contains(value.ToString(CultureInfo.InvariantCulture)))
                        {
                            string errorMessage = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Data_Length.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errorMessage;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_Data_Length.Text = value.ToString(CultureInfo.InvariantCulture)));
                    }
                    break;
                case (int)Command.CMD_COM_Parity://2
                    {
                        // Parity is checked as an index, the same way the Bluetooth inquiry
                        // control is.
                        if (value >= myForm.comboBox_Parity.Items.Count)
                        {
                            string errorMessage = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Parity.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errorMessage;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_Parity.SelectedIndex = (int)value));
                    }
                    break;
                case (int)Command.CMD_COM_StopBit://3
                    {
                        if (!myForm.comboBox_Stop_Bit.Items.Contains(value.ToString(CultureInfo.InvariantCulture)))
                        {
                            string errorMessage = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Stop_Bit.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errorMessage;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_Stop_Bit.Text = value.ToString(CultureInfo.InvariantCulture)));
                    }
                    break;
                // The reply carries a handshake Command value, not an index. This linear search
                // turns it back into the list position, which is also the combo index. For
                // example, if the list holds entries with Command 0 and 2, a reply of 2 selects
                // index 1.
                case (int)Command.CMD_COM_Handshake://4
                    {
                        int index = 0;
                        while (index < Constant.HandshakeCommandDataList.Length)
                        {
                            if (value == Constant.HandshakeCommandDataList[index].Command)
                            {
                                break;
                            }
                            index++;
                        }
                        // Reaching the end of the list means no entry matched, so the value is
                        // reported as invalid.
                        if (index == Constant.HandshakeCommandDataList.Length)
                        {
                            string errorMessage = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Flow_Control.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errorMessage;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_Flow_Control.SelectedIndex = index));
                    }
                    break;
                default:
                    MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"), Common_Method.GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same confirm-then-send sequence as the Bluetooth page, using the COM command builder.
        /// </summary>
        private void button_COM_Send_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            ModifyData_Page_COM();
            int commandCount = 0;
            string sendCommand = GetData_Page_COM(false, ref commandCount);
            sendCommand = ArgCommand.SendCommand(sendCommand, true);
            parentForm.SendData(sendCommand, true, null);
        }

        /// <summary>
        /// Requests all five COM values and hands SetData_Page_COM to GetParameter for the replies.
        /// </summary>
        private void button_COM_Get_Click(object sender, EventArgs e)
        {
            int commandCount = 0;
            string sendCommand = GetData_Page_COM(true, ref commandCount);
            parentForm.GetParameter(sendCommand, commandCount, new SetDataToPageObject(SetData_Page_COM), false);
        }
        #endregion


        #region Page
        /// <summary>
        /// Fills pageCallBack with one entry for each of the eight tab pages, binding each page's
        /// load, save, send and get handlers. The menu handlers below identify a page by
        /// SelectedTab.Name, the same kind of string kept in TabPageName.
        /// </summary>
        private void SetPageCallBack()
        {
            pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction()
                {
                    // In every entry StopClick, ClearClick, ListViewObj, Filter and SplitLeftRight
                    // are null; only the split container and the four handlers differ.
                    TabPageName = "tabPage_COM",
                    TabControl = tabPage_COM,
                    SplitUpDown = splitContainer_COM,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_COM),
                    SaveSetting = new SaveSettingCB(SaveSetting_COM),
                    SendClick = new EventHandler(button_COM_Send_Click),
                    GetClick = new EventHandler(button_COM_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_LAN",
                    TabControl = tabPage_LAN,
                    SplitUpDown = splitContainer_LAN,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_LAN),
                    SaveSetting = new SaveSettingCB(SaveSetting_LAN),
                    SendClick = new EventHandler(button_LAN_Send_Click),
                    GetClick = new EventHandler(button_LAN_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_LANIPV6",
                    TabControl = tabPage_LANIPV6,
                    SplitUpDown = splitContainer_LANIPV6,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_LANIPV6),
                    SaveSetting = new SaveSettingCB(SaveSetting_LANIPV6),
                    SendClick = new EventHandler(button_LANIPV6_Send_Click),
                    GetClick = new EventHandler(button_LANIPV6_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_WLAN",
                    TabControl = tabPage_WLAN,
                    SplitUpDown = splitContainer_WLAN,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_WLAN),
                    SaveSetting = new SaveSettingCB(SaveSetting_WLAN),
                    SendClick = new EventHandler(button_WLAN_Send_Click),
                    GetClick = new EventHandler(button_WLAN_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_Bluetooth",
                    TabControl = tabPage_Bluetooth,
                    SplitUpDown = splitContainer_Bluetooth,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Bluetooth),
                    SaveSetting = new SaveSettingCB(SaveSetting_Bluetooth),
                    SendClick = new EventHandler(button_Bluetooth_Send_Click),
                    GetClick = new EventHandler(button_Bluetooth_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_PPLZ_General",
                    TabControl = tabPage_PPLZ_General,
                    SplitUpDown = splitContainer_PPLZ,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_PPLZGeneral),
                    SaveSetting = new SaveSettingCB(SaveSetting_PPLZGeneral),
                    SendClick = new EventHandler(button_PPLZ_General_Send_Click),
                    GetClick = new EventHandler(button_PPLZ_General_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_TPCL_General",
                    TabControl = tabPage_TPCL_General,
                    SplitUpDown = splitContainer_TPCL,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_TPCLGeneral),
                    SaveSetting = new SaveSettingCB(SaveSetting_TPCLGeneral),
                    SendClick = new EventHandler(button_TPCL_General_Send_Click),
                    GetClick = new EventHandler(button_TPCL_General_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_SBPL_General",
                    TabControl = tabPage_SBPL_General,
                    SplitUpDown = splitContainer_SBPL,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_SBPLGeneral),
                    SaveSetting = new SaveSettingCB(SaveSetting_SBPLGeneral),
                    SendClick = new EventHandler(button_SBPL_General_Send_Click),
                    GetClick = new EventHandler(button_SBPL_General_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null
                }
            };
            SetTabPageSize(tabControl_Parameter);
        }

        /// <summary>
        /// Picks the tab set for the current emulation first, then loads the stored settings.
        /// </summary>
        private void PageParameter_Load(object sender, EventArgs e)
        {
            ChangePage(parentForm.EmulationValue);
            LoadSetting();
        }

        /// <summary>
        /// The int parameter is compared with char case labels, which convert to their character
        /// codes. For example, a value of 69 ('E') shows the TPCL general tab followed by COM, LAN,
        /// LANIPV6, WLAN and Bluetooth. Each known branch adds its own general tab first and then
        /// the same five shared tabs.
        /// </summary>
        public void ChangePage(int emulation)
        {
            // Hiding the control while pages are removed and re-added keeps the in-between states
            // off screen.
            tabControl_Parameter.Visible = false;
            // Controls.Clear removes the tab pages without disposing them, so the same page fields
            // can be added again on the next call.
            tabControl_Parameter.Controls.Clear();
            switch (emulation)
            {
                case '0':
                case 'A':
                case 'B':
                case 'C':
                case 'I':
                case 'U':
                case 'Z':
                    tabControl_Parameter.Controls.Add(tabPage_PPLZ_General);
                    tabControl_Parameter.Controls.Add(tabPage_COM);
                    tabControl_Parameter.Controls.Add(tabPage_LAN);
                    tabControl_Parameter.Controls.Add(tabPage_LANIPV6);
                    tabControl_Parameter.Controls.Add(tabPage_WLAN);
                    tabControl_Parameter.Controls.Add(tabPage_Bluetooth);
                    break;
                case 'E':
                    tabControl_Parameter.Controls.Add(tabPage_TPCL_General);
                    tabControl_Parameter.Controls.Add(tabPage_COM);
                    tabControl_Parameter.Controls.Add(tabPage_LAN);
                    tabControl_Parameter.Controls.Add(tabPage_LANIPV6);
                    tabControl_Parameter.Controls.Add(tabPage_WLAN);
                    tabControl_Parameter.Controls.Add(tabPage_Bluetooth);
                    break;
                case 'S':
                    tabControl_Parameter.Controls.Add(tabPage_SBPL_General);
                    tabControl_Parameter.Controls.Add(tabPage_COM);
                    tabControl_Parameter.Controls.Add(tabPage_LAN);
                    tabControl_Parameter.Controls.Add(tabPage_LANIPV6);
                    tabControl_Parameter.Controls.Add(tabPage_WLAN);
                    tabControl_Parameter.Controls.Add(tabPage_Bluetooth);
                    break;
                default:
                    // An unknown value leaves the tab control visible but with no pages, then
                    // reports the error.
                    tabControl_Parameter.Visible = true;
                    MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"), Common_Method.GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
            tabControl_Parameter.Visible = true;
        }

        public void ChangeDPI()
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion


        #region Common
        /// <summary>
        /// Applies the first condition whose Type matches; if none matches, the control is left as
        /// it was. Maximum is set before Minimum, and NumericUpDown adjusts the other bound and
        /// clamps Value whenever a bound moves past it.
        /// </summary>
        private void SetNumericUpDownCondition(object sender, UnitType type, NumberCondition[] numberCondition)
        {
            foreach (NumberCondition condition in numberCondition)
            {
                if (condition.Type == type)
                {
                    NumericUpDown numericUpDown = sender as NumericUpDown;
                    numericUpDown.Maximum = condition.Maximum;
                    numericUpDown.Minimum = condition.Minimum;
                    numericUpDown.DecimalPlaces = condition.DecimalPlaces;
                    numericUpDown.Hexadecimal = condition.Hexadecimal;
                    numericUpDown.Increment = condition.Increment;
                    break;
                }
            }
        }

        /// <summary>
        /// The limits are defined in originaltype units and converted into the display unit type,
        /// while decimal places, hex mode and increment come from type's own entry. Example: an mm
        /// range of 0 to 100 shown in inches gets Maximum MMToInch(100); conversions to or from
        /// dots also use dpi. If no entry matches originaltype, original stays null and is
        /// dereferenced when a matching type is found.
        /// </summary>
        private void SetNumericUpDownCondition(object sender, UnitType type, NumberCondition[] numberCondition, UnitType originaltype, int dpi)
        {
            NumberCondition original = null;
            foreach (NumberCondition condition in numberCondition)
            {
                if (condition.Type == originaltype)
                {
                    original = condition;
                    break;
                }
            }
            foreach (NumberCondition condition in numberCondition)
            {
                if (condition.Type == type)
                {
                    NumericUpDown numericUpDown = sender as NumericUpDown;
                    numericUpDown.DecimalPlaces = condition.DecimalPlaces;
                    numericUpDown.Hexadecimal = condition.Hexadecimal;
                    numericUpDown.Increment = condition.Increment;
                    switch (originaltype)
                    {
                        case UnitType.mm:
                            switch (type)
                            {
                                case UnitType.mm:
                                    numericUpDown.Maximum = original.Maximum;
                                    numericUpDown.Minimum = original.Minimum;
                                    break;
                                case UnitType.inch:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.MMToInch(original.Maximum);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.MMToInch(original.Minimum);
                                    break;
                                case UnitType.dots:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.MMToDots(original.Maximum, dpi);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.MMToDots(original.Minimum, dpi);
                                    break;
                            }
                            break;
                        case UnitType.inch:
                            switch (type)
                            {
                                case UnitType.mm:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.InchToMM(original.Maximum);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.InchToMM(original.Minimum);
                                    break;
                                case UnitType.inch:
                                    numericUpDown.Maximum = original.Maximum;
                                    numericUpDown.Minimum = original.Minimum;
                                    break;
                                case UnitType.dots:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.InchToDots(original.Maximum, dpi);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.InchToDots(original.Minimum, dpi);
                                    break;
                            }
                            break;
                        case UnitType.dots:
                            switch (type)
                            {
                                case UnitType.mm:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.DotsToMM(original.Maximum, dpi);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.DotsToMM(original.Minimum, dpi);
                                    break;
                                case UnitType.inch:
                                    numericUpDown.Maximum = Common_Method.UnitConverter.DotsToInch(original.Maximum, dpi);
                                    numericUpDown.Minimum = Common_Method.UnitConverter.DotsToInch(original.Minimum, dpi);
                                    break;
                                case UnitType.dots:
                                    numericUpDown.Maximum = original.Maximum;
                                    numericUpDown.Minimum = original.Minimum;
                                    break;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the user has left the box empty. It writes Value back as text, with the
        /// cast to int truncating, e.g. 12.7 becomes 12. The braces are passed in as arguments so
        /// string.Format does not read them as placeholders while building the format string.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            if (string.IsNullOrEmpty(numericUpDown.Text))
            {
                string format = string.Format("{2}0:{0}.{1}{3}", numericUpDown.Hexadecimal ? "X" : "D", numericUpDown.DecimalPlaces, "{", "}");
                numericUpDown.Text = string.Format(format, (int)numericUpDown.Value);
            }
        }

        private void comboBox_DropDown(object sender, EventArgs e)
        {
            SetComboBoxDropDownWidth(sender, e);
        }

        /// <summary>
        /// Each of these key filters follows the same pattern: control characters always pass, and
        /// any other character passes only when the named CharCheck method accepts it.
        /// </summary>
        private void textBox_KeyPress_0x20To0xFFExcept0x22(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.Is0x20To0xFFExcept0x22(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_KeyPress_0x20To0x7F(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.Is0x20To0x7F(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_KeyPress_0x20To0x7FExcept0x22(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.Is0x20To0x7FExcept0x22(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Despite the range in its name, this filter calls CharCheck.IsDigit, the same check used
        /// for the pincode box.
        /// </summary>
        private void textBox_KeyPress_0x30To0x39(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || Common_Method.CharCheck.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The current tab's name and the button type are handed to RunClickHandler, so the context
        /// menu can run the Send handler of whichever page is selected.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Parameter.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Parameter.SelectedTab.Name, ButtonType.Get, sender, e);
        }

        /// <summary>
        /// Builds defaults for the current model with Init2 and loads them into every page. This
        /// only changes the controls; nothing is sent to the printer.
        /// </summary>
        private void restoreToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XML defaultXml = new XML();
            defaultXml.Init2(setting.AppInfo.Main_CurrentModel);
            LoadSetting(ref defaultXml);
        }

        /// <summary>
        /// Same defaults as above, but only the selected tab is reloaded.
        /// </summary>
        private void restoreDisplayToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XML defaultXml = new XML();
            defaultXml.Init2(setting.AppInfo.Main_CurrentModel);
            LoadSetting(tabControl_Parameter.SelectedTab.Name, ref defaultXml);
        }
        #endregion

        /// <summary>
        /// components is disposed only on an explicit Dispose, when disposing is true; base.Dispose
        /// always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

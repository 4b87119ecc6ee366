/*
 * Turns the page's WLAN settings into one printer command string and applies the printer's WLAN
 * replies back onto the page's controls. GetData_Page_WLAN builds either a read request listing
 * command numbers or a write request carrying values from the controls and the Current* fields,
 * counting each command it appends. SetData_Page_WLAN handles one reply at a time, validates the
 * data and sets the matching control through Invoke, or returns an error text. The change handlers
 * at the end keep CurrentJoin, CurrentCountry, CurrentChannel and CurrentAuthentication in step
 * with the combo boxes and reload the dependent lists.
 */
using System;
using System.Globalization;
using System.Text;




using BarcodePrinter_API;
using Common_Method;
using System.Net;
using FlexFieldControlLib;


namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// With isGet true, each command is appended as just its number and a semicolon, asking the
        /// printer for that value. With isGet false, it is appended as "number,length,value;" taken
        /// from the page. commandCount is passed by reference and raised by one for each appended
        /// command, and the final count goes to ArgCommand with the string, so each append must be
        /// paired with exactly one increment. For example, a port of 9100 in set mode appends the
        /// WlanPort number followed by ",4,9100;" and adds 1 to the count.
        /// </summary>
        private string GetData_Page_WLAN(bool isGet, ref int commandCount)
        {
            // Starts as null; C# string concatenation treats null as empty, so the first += leaves
            // only the appended text.
            string cmd = null;
            string value;

            // Cleared when the init request is being sent, which skips every other section below,
            // so a set with init checked carries a single command.
            bool outputData = true;
            // A read always starts with the Wlan query; SetData_Page_WLAN returns an error when
            // that reply is 0, before the other values are applied.
            if (isGet)
            {
                commandCount++;
                cmd += string.Format("{0};", (int)ECommand.Wlan);
            }

            // Only in set mode. Inside this branch Checked is true, so the value field is always 1
            // and the length field 1 matches it.
            if (isGet == false && checkBox_WLAN_Init.Checked)
            {
                commandCount++;
                cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanInit, 1, checkBox_WLAN_Init.Checked ? 1 : 0);

                outputData = false;
            }

            if (outputData == true)
            {
                #region SystemParameterCommand_WLAN_IPv4_DHCP
                // DHCP is counted in both modes; in set mode the combo's selected index is sent
                // with a fixed length of 1 for a single-digit index.
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WlanIp);
                }
                else
                {
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanIp, 1, comboBox_WLAN_DHCP.SelectedIndex);
                }
                #endregion

                #region SystemParameterCommand_WLAN_IPv4_IP
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WlanIpAddress);
                }
                else
                {
                    value = ipAddressControl_WLAN_IP.Text;
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanIpAddress, value.Length, value);
                }
                #endregion

                #region SystemParameterCommand_WLAN_IPv4_Submask
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WlanMask);
                }
                else
                {
                    value = ipAddressControl_WLAN_Submask.Text;
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanMask, value.Length, value);
                }
                #endregion

                #region SystemParameterCommand_WLAN_IPv4_Gateway
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WlanGateway);
                }
                else
                {
                    value = ipAddressControl_WLAN_Gateway.Text;
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanGateway, value.Length, value);
                }
                #endregion

                #region SystemParameterCommand_WLAN_IPv4_PortNumber
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WlanPort);
                }
                else
                {
                    // Invariant culture keeps the decimal Value's text free of culture-specific
                    // separators, so the length field matches the digits sent.
                    value = numericUpDown_WLAN_PortNumber.Value.ToString(CultureInfo.InvariantCulture);
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WlanPort, value.Length, value);
                }
                #endregion

                #region SystemParameterCommand_CURRENT_WLAN_IPv4_IP
                // The current address, mask and gateway are only read, never written; the
                // increment sits inside the if so set mode neither appends nor counts them.
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWlanIpAddress);
                }
                #endregion

                #region SystemParameterCommand_CURRENT_WLAN_IPv4_Submask
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWlanMask);
                }
                #endregion

                #region SystemParameterCommand_CURRENT_WLAN_IPv4_Gateway
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWlanGateway);
                }
                #endregion

                #region SystemParameterCommand_WLAN_CountryCode
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANCountryCode);
                }
                else
                {
                    // The country code is written only while its combo is enabled, and the value
                    // sent is CurrentCountry, the code kept by the country combo's handler, not
                    // the combo text.
                    if (true == comboBox_WLAN_Country_Code.Enabled)
                    {
                        commandCount++;
                        value = CurrentCountry.ToString(CultureInfo.InvariantCulture);
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANCountryCode, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_Device_ID
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANDeviceID);
                }
                else
                {
                    // An empty device ID is left out of the set string, and its command is not
                    // counted.
                    if (0 != textBox_WLAN_Device_ID.Text.Length)
                    {
                        commandCount++;
                        value = textBox_WLAN_Device_ID.Text;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANDeviceID, value.Length, value);
                    }
                }
                #endregion

                // The join value sent is CurrentJoin, which
                // comboBox_WLAN_Join_SelectedIndexChanged copies from the combo's selected index.
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WLANJoin);
                }
                else
                {
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANJoin, 1, CurrentJoin);
                }

                #region SystemParameterCommand_WLAN_SSID
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WLANSSID);
                }
                else
                {
                    value = textBox_WLAN_SSID.Text;
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANSSID, value.Length, value);
                }
                #endregion

                #region SystemParameterCommand_WLAN_Channel
                // Channel is requested after country code and join, whose change handlers call
                // Load_Channel; when replies are applied in request order, the channel reply is
                // then mapped against the reloaded list. In set mode it is written only while the
                // channel combo is enabled, using CurrentChannel.
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANChannel);
                }
                else
                {
                    if (true == comboBox_WLAN_Channel.Enabled)
                    {
                        commandCount++;
                        value = CurrentChannel.ToString(CultureInfo.InvariantCulture);
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANChannel, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_Authentication
                // Authentication is counted and sent in both modes; the set value is
                // CurrentAuthentication, kept by the authentication combo's handler.
                commandCount++;
                if (true == isGet)
                {
                    cmd += string.Format("{0};", (int)ECommand.WLANAuthentication);
                }
                else
                {
                    cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANAuthentication, 1, CurrentAuthentication);
                }
                #endregion

                #region SystemParameterCommand_WLAN_WEP
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANWEP);
                }
                else
                {
                    // -1 in CurrentWEP marks no WEP choice, so the command is neither sent nor
                    // counted.
                    if (-1 != CurrentWEP)
                    {
                        commandCount++;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANWEP, 1, CurrentWEP);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_WEP_Key

                int command;
                int i;

                // The four key commands are addressed as WLANWEPKey1 plus 0 to 3, so the loop
                // relies on WLANWEPKey2 to WLANWEPKey4 following WLANWEPKey1 in order;
                // SetData_Page_WLAN handles each of those numbers as its own case.
                command = (int)ECommand.WLANWEPKey1;
                for (i = 0; i < 4; i++)
                {
                    if (true == isGet)
                    {
                        commandCount++;
                        cmd += string.Format("{0};", command + i);
                    }
                    else
                    {
                        // In set mode a disabled key box hits continue, which here moves to the
                        // next loop pass and so skips both the increment and the append below.
                        switch (i)
                        {
                            case 0:
                                if (false == textBox_WLAN_WEP_Key1.Enabled)
                                {
                                    continue;
                                }

                                value = textBox_WLAN_WEP_Key1.Text;
                                break;
                            case 1:
                                if (false == textBox_WLAN_WEP_Key2.Enabled)
                                {
                                    continue;
                                }

                                value = textBox_WLAN_WEP_Key2.Text;
                                break;
                            case 2:
                                if (false == textBox_WLAN_WEP_Key3.Enabled)
                                {
                                    continue;
                                }

                                value = textBox_WLAN_WEP_Key3.Text;
                                break;
                            case 3:
                                if (false == textBox_WLAN_WEP_Key4.Enabled)
                                {
                                    continue;
                                }

                                value = textBox_WLAN_WEP_Key4.Text;
                                break;
                            default:
                                continue;
                        }

                        commandCount++;
                        // With input type 0 the typed text is turned into hex before sending, so
                        // the length field counts hex characters; the reply side converts back
                        // with HexToChar0x20To0x7F under the same input type.
                        if (0 == comboBox_WLAN_WEP_InputType.SelectedIndex)
                        {
                            value = ConvertFunction.Char0x20To0x7FToHex(value);
                        }
                        cmd += string.Format("{0},{1},{2};", command + i, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_WEP_KeyIndex
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANWEPKeyIndex);
                }
                else
                {
                    // The key index is sent as the combo's text, only while that combo is enabled.
                    if (true == comboBox_WLAN_WEP_KeyIndex.Enabled)
                    {
                        commandCount++;
                        value = comboBox_WLAN_WEP_KeyIndex.Text;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANWEPKeyIndex, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_WPAEncryption
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANWPAEncryption);
                }
                else
                {
                    // -1 in CurrentWPAEncryption means no selection and skips the command.
                    if (-1 != CurrentWPAEncryption)
                    {
                        commandCount++;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANWPAEncryption, 1, CurrentWPAEncryption);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_WPA_Key
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANWPAKey);
                }
                else
                {
                    // The WPA key is sent as typed, only while its box is enabled.
                    if (true == textBox_WLAN_WPA_Key.Enabled)
                    {
                        commandCount++;
                        value = textBox_WLAN_WPA_Key.Text;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANWPAKey, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_EAP
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANEAP);
                }
                else
                {
                    // As with WEP and WPA encryption, -1 in CurrentEAP skips the EAP method.
                    if (-1 != CurrentEAP)
                    {
                        commandCount++;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANEAP, 1, CurrentEAP);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_EAP_User_Name
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANEAPUserName);
                }
                else
                {
                    // EAP user name and password are each sent only while their box is enabled.
                    if (true == textBox_WLAN_EAP_User_Name.Enabled)
                    {
                        commandCount++;
                        value = textBox_WLAN_EAP_User_Name.Text;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANEAPUserName, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_WLAN_EAP_Password
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.WLANEAPPassword);
                }
                else
                {
                    if (true == textBox_WLAN_EAP_Password.Enabled)
                    {
                        commandCount++;
                        value = textBox_WLAN_EAP_Password.Text;
                        cmd += string.Format("{0},{1},{2};", (int)ECommand.WLANEAPPassword, value.Length, value);
                    }
                }
                #endregion

                #region SystemParameterCommand_Current_WLAN_Signal_Level
                // Signal level, current SSID and current channel are status values, requested in
                // read mode only.
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWLANSignalLevel);
                }
                #endregion

                #region SystemParameterCommand_Current_WLAN_SSID
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWLANSSID);
                }
                #endregion

                #region SystemParameterCommand_Current_WLAN_Channel
                if (true == isGet)
                {
                    commandCount++;
                    cmd += string.Format("{0};", (int)ECommand.CurrentWLANChannel);
                }
                #endregion

            }

            // The finished list and its count are wrapped for a read or a write depending on the
            // mode.
            if (isGet)
            {
                cmd = ArgCommand.Setnvrr(false, commandCount, cmd);
            }
            else
            {
                cmd = ArgCommand.Setnvrs(false, commandCount, cmd);
            }

            return cmd;
        }

        /// <summary>
        /// Handles one reply: src.Command selects the field and src.Data holds its bytes. Returns
        /// string.Empty when the value was applied or the command is not recognised, otherwise an
        /// error text built from the field's label and the received value, and in that case no
        /// control is changed.
        /// </summary>
        private string SetData_Page_WLAN(object form, ReceiveFormat src)
        {
            // The form is cast once and used for all control access below.
            PageParameter myForm = (PageParameter)form;

            string error;

            uint value = 0;
            // Data of commands numbered below 2000 is read here as an unsigned integer; the
            // integer cases below read it again themselves.
            if (src.Command < 2000)
            {
                value = ByteArrayConverter.ToUInt32(src.Data);
            }

            int index;
            string text;


            switch (src.Command)
            {
                // A value of 0 ends handling with the no-WiFi-model message instead of setting any
                // control.
                case (int)ECommand.Wlan:
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    if (0 == value)
                    {
                        error = GetResourceString.GetString("MSG_NO_WIFI_MODEL");
                        return error;
                    }
                    break;

                case (int)ECommand.WlanIp:
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    // The index must be below the item count; with two items, 2 or more is
                    // rejected. This bound makes the cast to int below fit.
                    if (value >= myForm.comboBox_WLAN_DHCP.Items.Count)
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_DHCP.Text, value.ToString(CultureInfo.InvariantCulture));
                        return error;
                    }
                    // Invoke runs the assignment on the thread that owns the form and waits for
                    // it, so the reply can be handled from another thread.
                    myForm.Invoke(new Action(() => myForm.comboBox_WLAN_DHCP.SelectedIndex = (int)value));
                    break;

                case (int)ECommand.WlanIpAddress:

                    // The address arrives as ASCII text and must parse with IPAddress.TryParse
                    // before the control is set.
                    string ip_Address = Encoding.ASCII.GetString(src.Data);

                    if (!IPAddress.TryParse(ip_Address, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_IP.Text, ip_Address);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_IP.Text = ip_Address));
                    break;

                case (int)ECommand.WlanMask:

                    string wlanMask = Encoding.ASCII.GetString(src.Data);

                    if (!IPAddress.TryParse(wlanMask, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Submask.Text, wlanMask);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_Submask.Text = wlanMask));
                    break;

                case (int)ECommand.WlanGateway:

                    string wlanGateway = Encoding.ASCII.GetString(src.Data);

                    if (!IPAddress.TryParse(wlanGateway, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Gateway.Text, wlanGateway);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_Gateway.Text = wlanGateway));
                    break;

                case (int)ECommand.WlanPort:

                    value = ByteArrayConverter.ToUInt32(src.Data);

                    // The port must lie between the numeric control's Minimum and Maximum, so
                    // setting Value below cannot go out of range.
                    if (value < myForm.numericUpDown_WLAN_PortNumber.Minimum || value > myForm.numericUpDown_WLAN_PortNumber.Maximum)
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_PortNumber.Text, value.ToString(CultureInfo.InvariantCulture));
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.numericUpDown_WLAN_PortNumber.Value = value));
                    break;

                case (int)ECommand.CurrentWlanIpAddress:

                    string current_ip_Address = Encoding.ASCII.GetString(src.Data);

                    // The current-address fields have no label control, so their error text uses a
                    // resource string for the field name.
                    if (!IPAddress.TryParse(current_ip_Address, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_CURRENT_IP_ADDRESS"), current_ip_Address);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_Current_IP.Text = current_ip_Address));
                    break;

                case (int)ECommand.CurrentWlanMask:

                    string ip_current_wlanMask = Encoding.ASCII.GetString(src.Data);

                    if (!IPAddress.TryParse(ip_current_wlanMask, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_CURRENT_SUBNET_MASK"), ip_current_wlanMask);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_Current_Submask.Text = ip_current_wlanMask));
                    break;

                case (int)ECommand.CurrentWlanGateway:

                    string current_wlanGateway = Encoding.ASCII.GetString(src.Data);

                    if (!IPAddress.TryParse(current_wlanGateway, out _))
                    {
                        error = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_CURRENT_GATEWAY"), current_wlanGateway);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_WLAN_Current_Gateway.Text = current_wlanGateway));
                    break;

                case (int)ECommand.WLANCountryCode:
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    // An unknown code gives a null or empty country name and is reported with the
                    // raw number.
                    text = myForm.CountryCodeToCountryString((int)value);

                    if (string.IsNullOrEmpty(text))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Country_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return error;
                    }
                    // The country is applied by combo text, not by index.
                    myForm.Invoke(new Action(() => myForm.comboBox_WLAN_Country_Code.Text = text));
                    break;

                case (int)ECommand.WLANDeviceID:

                    string wlan_device_id = Encoding.ASCII.GetString(src.Data);

                    // The device ID is rejected when it is longer than the box's MaxLength or
                    // fails CharCheck.Is0x20To0xFFExcept0x22.
                    if (myForm.textBox_WLAN_Device_ID.MaxLength < wlan_device_id.Length ||
                        false == CharCheck.Is0x20To0xFFExcept0x22(wlan_device_id))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Device_ID.Text, wlan_device_id);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.textBox_WLAN_Device_ID.Text = wlan_device_id));
                    break;

                case (int)ECommand.WLANJoin:
                    value = ByteArrayConverter.ToUInt32(src.Data);

                    // Same range rule as DHCP: the join value must be below the join combo's item
                    // count.
                    if (value >= myForm.comboBox_WLAN_Join.Items.Count)
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Join.Text, value.ToString(CultureInfo.InvariantCulture));
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_WLAN_Join.SelectedIndex = (int)value));
                    break;

                case (int)ECommand.WLANSSID:

                    string wlan_ssid = Encoding.ASCII.GetString(src.Data);

                    // The SSID gets the same length and CharCheck.Is0x20To0xFFExcept0x22 tests as
                    // the device ID.
                    if ((wlan_ssid.Length > myForm.textBox_WLAN_SSID.MaxLength) ||
                        false == CharCheck.Is0x20To0xFFExcept0x22(wlan_ssid))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_SSID.Text, wlan_ssid);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.textBox_WLAN_SSID.Text = wlan_ssid));
                    break;

                case (int)ECommand.WLANChannel:
                    // Empty data leaves the current selection unchanged; otherwise
                    // ChannelValueToChannelIndex maps the channel value to a list position, with
                    // -1 for a value not in the list.
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);
                        index = myForm.ChannelValueToChannelIndex((int)value);

                        if (-1 == index)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Channel.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_WLAN_Channel.SelectedIndex = index));
                    }
                    break;

                case (int)ECommand.WLANAuthentication:
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    // The code is turned into display text through Constant.strAuthentication and
                    // then looked up in the combo's items; text not among them gives -1 and an
                    // error.
                    text = myForm.CodeToString(Constant.strAuthentication, (int)value);
                    index = myForm.comboBox_WLAN_Authentication.Items.IndexOf(text);

                    if (-1 == index)
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Authentication.Text, value.ToString(CultureInfo.InvariantCulture));
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_WLAN_Authentication.SelectedIndex = index));
                    break;

                case (int)ECommand.WLANWEP:
                    // WEP and the later optional fields skip empty data and keep what the page
                    // shows.
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);
                        text = myForm.CodeToString(Constant.strWEP, (int)value);
                        index = myForm.comboBox_WLAN_WEP.Items.IndexOf(text);

                        if (-1 == index)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_Enabled.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP.SelectedIndex = index));
                    }
                    break;

                case (int)ECommand.WLANWEPKey1:
                    if (0 != src.Data.Length)
                    {
                        string wep_key_1 = Encoding.ASCII.GetString(src.Data);

                        // A stored key must be exactly 26 hex characters; any other length or a
                        // non-hex character is an error.
                        if (26 != wep_key_1.Length ||
                            false == CharCheck.IsHex(wep_key_1))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_Key1.Text, wep_key_1);
                            return error;
                        }

                        wep_key_1 = Encoding.ASCII.GetString(src.Data);

                        // In input type 0 the hex is shown as characters, e.g. 26 hex digits
                        // become 13 characters.
                        if (0 == myForm.CurrentWEPInputType)
                        {
                            try
                            {
                                wep_key_1 = ConvertFunction.HexToChar0x20To0x7F(wep_key_1);
                            }
                            catch
                            {
                                // When the hex does not convert, the page switches to input type 1
                                // and allows 26 characters, so the key is shown in its raw hex
                                // form.
                                myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP_InputType.SelectedIndex = 1));
                                myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key1.MaxLength = 26));
                            }
                        }

                        // Shows either the converted characters or, if conversion failed, the raw
                        // hex.
                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key1.Text = wep_key_1));
                    }
                    break;

                // Key 2 follows the same length, hex and conversion rules as key 1, using its own
                // label and box.
                case (int)ECommand.WLANWEPKey2:
                    if (0 != src.Data.Length)
                    {
                        string wep_key_2 = Encoding.ASCII.GetString(src.Data);

                        if (26 != wep_key_2.Length ||
                            false == CharCheck.IsHex(wep_key_2))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_Key2.Text, wep_key_2);
                            return error;
                        }

                        wep_key_2 = Encoding.ASCII.GetString(src.Data);

                        if (0 == myForm.CurrentWEPInputType)
                        {
                            try
                            {
                                wep_key_2 = ConvertFunction.HexToChar0x20To0x7F(wep_key_2);
                            }
                            catch
                            {
                                myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP_InputType.SelectedIndex = 1));
                                myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key2.MaxLength = 26));
                            }
                        }

                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key2.Text = wep_key_2));
                    }
                    break;

                // Key 3 follows the same rules as key 1.
                case (int)ECommand.WLANWEPKey3:
                    if (0 != src.Data.Length)
                    {
                        string wep_key_3 = Encoding.ASCII.GetString(src.Data);

                        if (26 != wep_key_3.Length ||
                            false == CharCheck.IsHex(wep_key_3))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_Key3.Text, wep_key_3);
                            return error;
                        }

                        wep_key_3 = Encoding.ASCII.GetString(src.Data);

                        if (0 == myForm.CurrentWEPInputType)
                        {
                            try
                            {
                                wep_key_3 = ConvertFunction.HexToChar0x20To0x7F(wep_key_3);
                            }
                            catch
                            {
                                myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP_InputType.SelectedIndex = 1));
                                myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key3.MaxLength = 26));
                            }
                        }

                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key3.Text = wep_key_3));
                    }
                    break;

                // Key 4 follows the same rules as key 1.
                case (int)ECommand.WLANWEPKey4:
                    if (0 != src.Data.Length)
                    {
                        string wep_key_4 = Encoding.ASCII.GetString(src.Data);

                        if (26 != wep_key_4.Length ||
                            false == CharCheck.IsHex(wep_key_4))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_Key4.Text, wep_key_4);
                            return error;
                        }

                        wep_key_4 = Encoding.ASCII.GetString(src.Data);

                        if (0 == myForm.CurrentWEPInputType)
                        {
                            try
                            {
                                wep_key_4 = ConvertFunction.HexToChar0x20To0x7F(wep_key_4);
                            }
                            catch
                            {
                                myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP_InputType.SelectedIndex = 1));
                                myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key4.MaxLength = 26));
                            }
                        }

                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_WEP_Key4.Text = wep_key_4));
                    }
                    break;

                case (int)ECommand.WLANWEPKeyIndex:
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);

                        // Values up to the item count pass; with four items, 5 is rejected.
                        if (value > myForm.comboBox_WLAN_WEP_KeyIndex.Items.Count)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WEP_KeyIndex.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }

                        // The index is applied as combo text, the same text GetData_Page_WLAN
                        // sends back.
                        myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WEP_KeyIndex.Text = value.ToString(CultureInfo.InvariantCulture)));
                    }
                    break;

                case (int)ECommand.WLANWPAEncryption:
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);
                        // The encryption code is mapped through Constant.strWPAEncryption and
                        // located in the combo items, as for authentication.
                        text = myForm.CodeToString(Constant.strWPAEncryption, (int)value);
                        index = myForm.comboBox_WLAN_WPA_Encryption.Items.IndexOf(text);

                        if (-1 == index)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WPA_Encryption.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_WLAN_WPA_Encryption.SelectedIndex = index));
                    }
                    break;

                case (int)ECommand.WLANWPAKey:
                    if (0 != src.Data.Length)
                    {
                        string wpa_key = Encoding.ASCII.GetString(src.Data);

                        // A key longer than the box's MaxLength is rejected before the content
                        // checks.
                        if (wpa_key.Length > myForm.textBox_WLAN_WPA_Key.MaxLength)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WPA_Key.Text, wpa_key);
                            return error;
                        }

                        // A 64-character key must be all hex and is shown upper-cased; any other
                        // length must pass CharCheck.Is0x20To0x7FExcept0x22.
                        if (64 == wpa_key.Length)
                        {
                            if (false == CharCheck.IsHex(wpa_key))
                            {
                                error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WPA_Key.Text, wpa_key);
                                return error;
                            }

                            wpa_key = wpa_key.ToUpper(CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            if (false == CharCheck.Is0x20To0x7FExcept0x22(wpa_key))
                            {
                                error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_WPA_Key.Text, wpa_key);
                                return error;
                            }
                        }
                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_WPA_Key.Text = wpa_key));
                    }
                    break;

                case (int)ECommand.WLANEAP:
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);
                        // The EAP code is mapped through Constant.strEAP and located in the method
                        // combo, with -1 reported as an error.
                        text = myForm.CodeToString(Constant.strEAP, (int)value);
                        index = myForm.comboBox_WLAN_EAP_Method.Items.IndexOf(text);

                        if (-1 == index)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_EAP_Method.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_WLAN_EAP_Method.SelectedIndex = index));
                    }
                    break;

                case (int)ECommand.WLANEAPUserName:
                    if (0 != src.Data.Length)
                    {
                        string eap_user = Encoding.ASCII.GetString(src.Data);

                        // User name and password are each limited by their box's MaxLength and by
                        // CharCheck.Is0x20To0x7FExcept0x22.
                        if ((eap_user.Length > myForm.textBox_WLAN_EAP_User_Name.MaxLength) ||
                            false == CharCheck.Is0x20To0x7FExcept0x22(eap_user))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_EAP_User_Name.Text, eap_user);
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_EAP_User_Name.Text = eap_user));
                    }
                    break;

                case (int)ECommand.WLANEAPPassword:
                    if (0 != src.Data.Length)
                    {
                        string eap_password = Encoding.ASCII.GetString(src.Data);

                        if ((eap_password.Length > myForm.textBox_WLAN_EAP_Password.MaxLength) ||
                            false == CharCheck.Is0x20To0x7FExcept0x22(eap_password))
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_EAP_Password.Text, eap_password);
                            return error;
                        }
                        myForm.Invoke(new Action(() => myForm.textBox_WLAN_EAP_Password.Text = eap_password));
                    }
                    break;

                case (int)ECommand.CurrentWLANSignalLevel:

                    // Read as a signed integer, unlike the other numeric replies, so values below
                    // zero keep their sign for the range check.
                    int current_wlanSignalLevel = ByteArrayConverter.ToInt32(src.Data);

                    if (current_wlanSignalLevel < myForm.numericUpDown_WLAN_RSSI.Minimum || current_wlanSignalLevel > myForm.numericUpDown_WLAN_RSSI.Maximum)
                    {
                        // The error shows the number, a space and the unit label's text.
                        string strRSSIAndUnit = string.Concat(
                            current_wlanSignalLevel.ToString(CultureInfo.InvariantCulture),
                            " ",
                            label_WLAN_RSSI_Unit.Text);

                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_RSSI.Text, strRSSIAndUnit);
                        return error;
                    }
                    myForm.Invoke(new Action(() => myForm.numericUpDown_WLAN_RSSI.Value = current_wlanSignalLevel));
                    break;

                case (int)ECommand.CurrentWLANSSID:
                    string current_wlan_ssid = Encoding.ASCII.GetString(src.Data);

                    // The current SSID uses the same checks as the stored SSID, against its own
                    // box's MaxLength.
                    if ((current_wlan_ssid.Length > myForm.textBox_WLAN_Currect_SSID.MaxLength) ||
                        false == CharCheck.Is0x20To0xFFExcept0x22(current_wlan_ssid))
                    {
                        error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Currect_SSID.Text, current_wlan_ssid);
                        return error;
                    }

                    myForm.Invoke(new Action(() => myForm.textBox_WLAN_Currect_SSID.Text = current_wlan_ssid));
                    break;

                case (int)ECommand.CurrentWLANChannel:
                    if (0 != src.Data.Length)
                    {
                        value = ByteArrayConverter.ToUInt32(src.Data);
                        // Unknown channel values are errors; known ones are shifted by one,
                        // because position 0 of this combo is used when no channel data arrives.
                        index = myForm.ChannelValueToChannelIndex((int)value);

                        if (-1 == index)
                        {
                            error = CombineString.ErrorDataForProgressBar(myForm.label_WLAN_Currect_Channel.Text, value.ToString(CultureInfo.InvariantCulture));
                            return error;
                        }

                        // For example, a channel found at position 2 of the channel list selects
                        // position 3 here.
                        ++index;
                    }
                    else
                    {
                        // Empty data selects the first entry.
                        index = 0;
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_WLAN_Currect_Channel.SelectedIndex = index));
                    break;

                default:
                    // An unrecognised command shows a message box but still returns string.Empty,
                    // so it is not passed back as an error.
                    System.Windows.Forms.MessageBox.Show(
                        GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        GetResourceString.GetString("MSG_ERROR"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                    break;
            }

            // Empty text tells the caller the reply was applied.
            return string.Empty;
        }

        /// <summary>
        /// Checking init disables the other WLAN groups, matching GetData_Page_WLAN, which then
        /// sends only the init command. Any other sender, or unchecking, enables them.
        /// </summary>
        private void checkBox_WLAN_Init_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = true;
            if (sender.Equals(checkBox_WLAN_Init))
            {
                if (checkBox_WLAN_Init.Checked)
                {
                    enable = false;
                }
            }

            groupBox_WLAN_IPv4.Enabled = enable;
            groupBox_WLAN_Authentication.Enabled = enable;
            groupBox_WLAN_WEP.Enabled = enable;
            groupBox_WLAN_WPA.Enabled = enable;
            groupBox_WLAN_Protocol.Enabled = enable;
            groupBox_WLAN_Server.Enabled = enable;
            groupBox_WLAN_EAP.Enabled = enable;
        }

        private void comboBox_WLAN_Join_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CurrentJoin is what GetData_Page_WLAN sends for join; channel and authentication
            // lists are reloaded because they depend on it.
            CurrentJoin = comboBox_WLAN_Join.SelectedIndex;
            Load_Channel();
            Load_Authentication();
        }
        private void comboBox_WLAN_Country_Code_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The country name is turned back into a code for GetData_Page_WLAN, and the channel
            // list is reloaded for that country.
            CurrentCountry = CountryStringToCountryCode(comboBox_WLAN_Country_Code.Text);
            Load_Channel();
        }
        private void comboBox_WLAN_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must be a base-10 integer, otherwise Convert.ToInt32 throws.
            CurrentChannel = Convert.ToInt32(comboBox_WLAN_Channel.Text, 10);
        }
        private void comboBox_WLAN_Authentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The authentication text becomes its code via Constant.strAuthentication; the WEP,
            // WPA and EAP settings are reloaded for it.
            CurrentAuthentication = StringToCode(Constant.strAuthentication, comboBox_WLAN_Authentication.Text);
            Load_WEP();
            Load_WPA();
            Load_EAP();
        }
    }
}

/*
 * Moves the printer's LAN and IPv6 network parameters between stored settings, the controls on
 * this page and the printer. LoadSetting_LAN and LoadSetting_LANIPV6 fill the controls from an XML
 * settings object. SaveSetting_LAN and SaveSetting_LANIPV6 copy the controls back into
 * this.setting.AppInfo. Both pairs first run the matching ModifyData method, which replaces
 * unusable text with the current model's defaults. The Get button builds a read request with
 * GetData_Page_LAN and hands SetData_Page_LAN to the parent form as the callback that writes each
 * reply into a control. The Send button repairs the fields first and then sends a write request
 * built by the same method, because that method parses the address texts without catching errors.
 */
using BarcodePrinter_API.Comm;
using Common_Method;
using System;
using System.Globalization;
using System.Net;
using System.Windows.Forms;
using static BarcodePrinter_API.Comm.ComSetting;
using XMLSetting = Printer_Utility.XML;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// Puts stored LAN values into the controls. A fresh XMLSetting supplies a fallback for
        /// each combo index and for the port when the stored value would not fit the control. The
        /// corrected value is written back through the ref parameter, so the caller's settings also
        /// hold the value that was actually shown.
        /// </summary>
        private void LoadSetting_LAN(ref XMLSetting paraValue)
        {
            // This local shadows the page's setting field; here it only serves as a source of
            // default values.
            XMLSetting setting = new XMLSetting();
            ipAddressControl_IP.Text = paraValue.Parameter_LAN_IP;
            ipAddressControl_Submask.Text = paraValue.Parameter_LAN_Submask;
            ipAddressControl_Gateway.Text = paraValue.Parameter_LAN_Gateway;

            {
                // An index outside 0..Items.Count-1 is replaced with the default. For example,
                // with two items a stored index of 2 or -1 falls back, because assigning it to
                // SelectedIndex would throw.
                if ((0 > paraValue.Parameter_LAN_SocketIndex) || (paraValue.Parameter_LAN_SocketIndex >= comboBox_Socket.Items.Count))
                { paraValue.Parameter_LAN_SocketIndex = setting.Parameter_LAN_SocketIndex; }
                comboBox_Socket.SelectedIndex = paraValue.Parameter_LAN_SocketIndex;
            }
            {
                // The port must lie within the NumericUpDown's own Minimum..Maximum, since
                // assigning Value outside that range throws.
                if ((numericUpDown_Port_Number.Minimum > paraValue.Parameter_LAN_PortNumber) || (paraValue.Parameter_LAN_PortNumber > numericUpDown_Port_Number.Maximum))
                { paraValue.Parameter_LAN_PortNumber = setting.Parameter_LAN_PortNumber; }
                numericUpDown_Port_Number.Value = paraValue.Parameter_LAN_PortNumber;
            }
            {
                if ((0 > paraValue.Parameter_LAN_SNMPIndex) || (paraValue.Parameter_LAN_SNMPIndex >= comboBox_SNMP.Items.Count))
                { paraValue.Parameter_LAN_SNMPIndex = setting.Parameter_LAN_SNMPIndex; }
                comboBox_SNMP.SelectedIndex = paraValue.Parameter_LAN_SNMPIndex;
            }
            {
                if ((0 > paraValue.Parameter_LAN_DHCPIndex) || (paraValue.Parameter_LAN_DHCPIndex >= comboBox_DHCP.Items.Count))
                { paraValue.Parameter_LAN_DHCPIndex = setting.Parameter_LAN_DHCPIndex; }
                comboBox_DHCP.SelectedIndex = paraValue.Parameter_LAN_DHCPIndex;
            }
            // Host name, client ID, trap, WINS and NetBIOS texts are taken unchecked here; the
            // ModifyData_Page_LAN call at the end repairs any that fail its checks.
            textBox_HostName.Text = paraValue.Parameter_LAN_HostName;
            textBox_ClientID.Text = paraValue.Parameter_LAN_ClientID;
            {
                if ((0 > paraValue.Parameter_LAN_Trap1Index) || (paraValue.Parameter_LAN_Trap1Index >= comboBox_Trap1.Items.Count))
                { paraValue.Parameter_LAN_Trap1Index = setting.Parameter_LAN_Trap1Index; }
                comboBox_Trap1.SelectedIndex = paraValue.Parameter_LAN_Trap1Index;
            }
            ipAddressControl_Trap1.Text = paraValue.Parameter_LAN_Trap1Address;
            {
                if ((0 > paraValue.Parameter_LAN_Trap2Index) || (paraValue.Parameter_LAN_Trap2Index >= comboBox_Trap2.Items.Count))
                { paraValue.Parameter_LAN_Trap2Index = setting.Parameter_LAN_Trap2Index; }
                comboBox_Trap2.SelectedIndex = paraValue.Parameter_LAN_Trap2Index;
            }
            ipAddressControl_Trap2.Text = paraValue.Parameter_LAN_Trap2Address;

            ipAddressControl_LAN_WINS.Text = paraValue.Parameter_LAN_WINS;
            textBox_LAN_NetBIOS_Name.Text = paraValue.Parameter_LAN_NetBIOSName;

            // Runs after every control is filled so that invalid stored text is never left on
            // screen.
            ModifyData_Page_LAN();
        }

        /// <summary>
        /// Copies the LAN controls into the application's settings. ModifyData_Page_LAN runs first
        /// so that only repaired or default text is stored.
        /// </summary>
        private void SaveSetting_LAN()
        {
            ModifyData_Page_LAN();

            XMLSetting setting = this.setting.AppInfo;
            setting.Parameter_LAN_IP = ipAddressControl_IP.Text;
            setting.Parameter_LAN_Submask = ipAddressControl_Submask.Text;
            setting.Parameter_LAN_Gateway = ipAddressControl_Gateway.Text;
            setting.Parameter_LAN_SocketIndex = comboBox_Socket.SelectedIndex;
            setting.Parameter_LAN_PortNumber = (int)numericUpDown_Port_Number.Value;
            setting.Parameter_LAN_SNMPIndex = comboBox_SNMP.SelectedIndex;
            setting.Parameter_LAN_DHCPIndex = comboBox_DHCP.SelectedIndex;
            setting.Parameter_LAN_HostName = textBox_HostName.Text;
            setting.Parameter_LAN_ClientID = textBox_ClientID.Text;
            setting.Parameter_LAN_Trap1Index = comboBox_Trap1.SelectedIndex;

            setting.Parameter_LAN_Trap1Address = ipAddressControl_Trap1.Text;

            setting.Parameter_LAN_Trap2Index = comboBox_Trap2.SelectedIndex;

            setting.Parameter_LAN_Trap2Address = ipAddressControl_Trap2.Text;

            setting.Parameter_LAN_WINS = ipAddressControl_LAN_WINS.Text;
            setting.Parameter_LAN_NetBIOSName = textBox_LAN_NetBIOS_Name.Text;
        }

        private uint GetIPAddress(IPAddress address)
        {
            byte[] array = address.GetAddressBytes();
            Array.Reverse(array);
            return BitConverter.ToUInt32(array, 0);
        }

        /// <summary>
        /// Repairs the LAN text fields in place. Each value that fails its check is replaced with
        /// the matching value from a settings object initialised for the current model. Valid
        /// values are rewritten in the normalised form, so the later IPAddress.Parse calls in
        /// GetData_Page_LAN receive text they accept.
        /// </summary>
        private void ModifyData_Page_LAN()
        {
            // XML is the same type that the XMLSetting alias names. Init2 loads the defaults for
            // the model currently selected in the application settings.
            XML paraValue = new XML();
            paraValue.Init2(setting.AppInfo.Main_CurrentModel);

            if (CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(textBox_HostName.Text) == false)
            { textBox_HostName.Text = paraValue.Parameter_LAN_HostName; }

            // An empty client ID is left as it is and is never padded or checked.
            if (textBox_ClientID.Text.Length > 0)
            {
                // A short client ID is padded on the right with 'F' up to MaxLength. For example,
                // with MaxLength 12, "12AB" becomes "12ABFFFFFFFF". A text already at or beyond
                // MaxLength is left unchanged by PadRight.
                if (textBox_ClientID.MaxLength != textBox_ClientID.Text.Length) { textBox_ClientID.Text = textBox_ClientID.Text.PadRight(textBox_ClientID.MaxLength, 'F'); }
                if (CharCheck.IsHex(textBox_ClientID.Text) == false) { textBox_ClientID.Text = paraValue.Parameter_LAN_ClientID; }
            }

            // Each address field goes through the same three steps: NormalizationIPv4, then
            // IPAddress.Parse, then formatting by IPAddressNonTransitional. Any exception in any
            // step, including a FormatException from Parse, restores the model default for that
            // one field only.
            try
            {
                ipAddressControl_IP.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_IP.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_IP.Text);
                ipAddressControl_IP.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_IP.Text = paraValue.Parameter_LAN_IP;
            }
            try
            {
                ipAddressControl_Submask.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_Submask.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_Submask.Text);
                ipAddressControl_Submask.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_Submask.Text = paraValue.Parameter_LAN_Submask;
            }

            try
            {
                ipAddressControl_Gateway.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_Gateway.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_Gateway.Text);
                ipAddressControl_Gateway.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_Gateway.Text = paraValue.Parameter_LAN_Gateway;
            }

            try
            {
                ipAddressControl_Trap1.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_Trap1.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_Trap1.Text);
                ipAddressControl_Trap1.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_Trap1.Text = paraValue.Parameter_LAN_Trap1Address;
            }
            try
            {
                ipAddressControl_Trap2.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_Trap2.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_Trap2.Text);
                ipAddressControl_Trap2.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_Trap2.Text = paraValue.Parameter_LAN_Trap2Address;
            }
            try
            {
                ipAddressControl_LAN_WINS.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_LAN_WINS.Text);
                IPAddress tempAddress = IPAddress.Parse(ipAddressControl_LAN_WINS.Text);
                ipAddressControl_LAN_WINS.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                ipAddressControl_LAN_WINS.Text = paraValue.Parameter_LAN_WINS;
            }
            // The NetBIOS name falls back to the default when it holds a character outside
            // letters, digits, dash and underscore, or when CharCheck.IsDigit accepts the whole
            // text.
            if ((CharCheck.IsLetterOrDigitOrDashUnderscore(textBox_LAN_NetBIOS_Name.Text) == false) || (CharCheck.IsDigit(textBox_LAN_NetBIOS_Name.Text) == true)) { textBox_LAN_NetBIOS_Name.Text = paraValue.Parameter_LAN_NetBIOSName; }
        }

        /// <summary>
        /// Builds one request string for the LAN page. In read mode (isGet true) each entry is
        /// "code;". In write mode each entry is "code,length,value;", where length is the character
        /// count of value. Every appended entry increments commandCount, and the final wrapper
        /// receives that count, so an entry added without a matching increment would leave the two
        /// out of step.
        /// </summary>
        private string GetData_Page_LAN(bool isGet, ref int commandCount)
        {
            // Starts as null; C# concatenation treats a null string as empty, so the first +=
            // yields just the entry.
            string command = null;
            #region IP
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Host_Address)};";
            }
            else
            {
                // In write mode the address is sent only while its control is enabled, and it is
                // counted only when it is actually added. A disabled control therefore shortens
                // both the string and commandCount.
                if (ipAddressControl_IP.Enabled == true)
                {
                    commandCount++;
                    // Parse throws on text it cannot read, which is why the Send handler runs
                    // ModifyData_Page_LAN before calling this method.
                    IPAddress address = IPAddress.Parse(ipAddressControl_IP.Text);
                    string subAddress = GetIPAddress(address).ToString(CultureInfo.InvariantCulture);
                    command += $"{((int)Command.Host_Address)},{subAddress.Length},{subAddress};";
                }
            }
            #endregion
            #region Submask
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Submask)};";
            }
            else
            {
                if (ipAddressControl_Submask.Enabled == true)
                {
                    commandCount++;
                    IPAddress address = IPAddress.Parse(ipAddressControl_Submask.Text);
                    string subAddress = GetIPAddress(address).ToString(CultureInfo.InvariantCulture);
                    command += $"{((int)Command.Submask)},{subAddress.Length},{subAddress};";
                }
            }
            #endregion
            #region Gateway
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Gateway)};";
            }
            else
            {
                if (ipAddressControl_Gateway.Enabled == true)
                {
                    commandCount++;
                    IPAddress address = IPAddress.Parse(ipAddressControl_Gateway.Text);
                    string subAddress = GetIPAddress(address).ToString(CultureInfo.InvariantCulture);
                    command += $"{((int)Command.Gateway)},{subAddress.Length},{subAddress};";
                }
            }
            #endregion
            #region Port Number
            // From here on most entries are counted in both modes, so only the counting for the
            // enabled-dependent addresses and for the read-only current settings differs between
            // reads and writes.
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Port_Number)};";
            }
            else
            {
                // Sends the decimal Value as invariant text, so a port of 9100 becomes ",4,9100".
                string subAddress = numericUpDown_Port_Number.Value.ToString(CultureInfo.InvariantCulture);
                command += $"{((int)Command.Port_Number)},{subAddress.Length},{subAddress};";
            }
            #endregion
            #region Trap IP1 Parameter
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Trap_IP1_Parameter)};";
            }
            else
            {
                // The trap parameter is sent as the combo's selected index in decimal.
                string subAddress = comboBox_Trap1.SelectedIndex.ToString(CultureInfo.InvariantCulture);
                command += $"{((int)Command.Trap_IP1_Parameter)},{subAddress.Length},{subAddress};";
            }
            #endregion
            #region Trap IP1
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Trap_IP1)};";
            }
            else
            {
                // Trap addresses are always sent in write mode, whatever their Enabled state, and
                // use the same integer form as the host address.
                IPAddress address = IPAddress.Parse(ipAddressControl_Trap1.Text);
                string subAddress = GetIPAddress(address).ToString(CultureInfo.InvariantCulture);
                command += $"{((int)Command.Trap_IP1)},{subAddress.Length},{subAddress};";
            }
            #endregion
            #region Trap IP2 Parameter
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Trap_IP2_Parameter)};";
            }
            else
            {
                string subAddress = comboBox_Trap2.SelectedIndex.ToString(CultureInfo.InvariantCulture);
                command += $"{((int)Command.Trap_IP2_Parameter)},{subAddress.Length},{subAddress};";
            }

            #endregion
            #region Trap IP2
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Trap_IP2)};";
            }
            else
            {
                IPAddress address = IPAddress.Parse(ipAddressControl_Trap2.Text);
                string subAddress = GetIPAddress(address).ToString(CultureInfo.InvariantCulture);
                command += $"{((int)Command.Trap_IP2)},{subAddress.Length},{subAddress};";
            }
            #endregion
            #region Socket Port Enable
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Socket_Port_Enable)};";
            }
            else
            {
                // The length is written as the constant 1, which matches the value's text only
                // while the selected index is a single digit.
                command += $"{((int)Command.Socket_Port_Enable)},{1},{comboBox_Socket.SelectedIndex};";
            }
            #endregion
            #region DHCP
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.DHCP)};";
            }
            else
            {
                command += $"{((int)Command.DHCP)},{1},{comboBox_DHCP.SelectedIndex};";
            }
            #endregion
            #region SNMP Enbale
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.SNMP_Enbale)};";
            }
            else
            {
                command += $"{((int)Command.SNMP_Enbale)},{1},{comboBox_SNMP.SelectedIndex};";
            }
            #endregion
            #region Host Name
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Host_Name)};";
            }
            else
            {
                command += $"{((int)Command.Host_Name)},{textBox_HostName.Text.Length},{textBox_HostName.Text};";
            }
            #endregion
            #region Client ID
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.Client_ID)};";
            }
            else
            {
                command += $"{((int)Command.Client_ID)},{textBox_ClientID.Text.Length},{textBox_ClientID.Text};";
            }
            #endregion
            #region Current TCP/IP Settings: Current IP Address
            // The current IP, submask and gateway are requested only in read mode; nothing is ever
            // written for them.
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Current_IP_Address)};";
            }
            #endregion
            #region Current TCP/IP Settings: Current Submask
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Current_Submask)};";
            }
            #endregion
            #region Current TCP/IP Settings: Current Gateway
            if (isGet == true)
            {
                commandCount++;
                command += $"{((int)Command.Current_Gateway)};";
            }
            #endregion
            #region LAN WINS
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.LAN_WINS)};";
            }
            else
            {
                // Unlike the other addresses, WINS is sent as its dotted text with the text's
                // length, not as an integer.
                command += $"{((int)Command.LAN_WINS)},{ipAddressControl_LAN_WINS.Text.Length},{ipAddressControl_LAN_WINS.Text};";
            }
            #endregion
            #region LAN NetBIOS name
            commandCount++;
            if (isGet == true)
            {
                command += $"{((int)Command.LAN_NetBIOS_name)};";
            }
            else
            {
                command += $"{((int)Command.LAN_NetBIOS_name)},{textBox_LAN_NetBIOS_Name.Text.Length},{textBox_LAN_NetBIOS_Name.Text};";
            }
            #endregion
            #region SendCommand
            // The finished list and its entry count go to Setnvrr for a read request or Setnvrs
            // for a write request.
            if (isGet == true)
            {
                command = ArgCommand.Setnvrr(false, commandCount, command);
            }
            else
            {
                command = ArgCommand.Setnvrs(false, commandCount, command);
            }
            #endregion
            return command;
        }

        #region Set_Data
        /// <summary>
        /// Callback that applies one reply item to this page; button_LAN_Get_Click passes it to
        /// parentForm.GetParameter. It returns an empty string when the item was applied or
        /// unknown. It returns the text from CombineString.ErrorDataForProgressBar, built from the
        /// field's label and the rejected value, when the value does not fit the control. Every
        /// control update goes through Invoke, which runs it on the thread that owns the form.
        /// </summary>
        private string SetData_Page_LAN(object form, ReceiveFormat src)
        {
            string temp;
            PageParameter myForm = (PageParameter)form;
            uint data = 0;
            // Only commands numbered below 2000 are decoded to a number here. The socket, DHCP,
            // SNMP and current-address cases decode src.Data themselves, and the text cases decode
            // it as ASCII.
            if (src.Command < 2000) data = src.Data.ToUInt32();
            switch (src.Command)
            {
                #region IP
                case (int)Command.Host_Address:
                    // IPAddress(long) reads its value with the first octet in the lowest byte on
                    // little-endian hosts, so the received integer passes through ReverseBytes
                    // before the address is built.
                    data = data.ReverseBytes();
                    // The address is shown in dotted form with no further range check; any 32-bit
                    // value is accepted.
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_IP.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Submask
                case (int)Command.Submask:
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Submask.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Gateway
                case (int)Command.Gateway:
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Gateway.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Port Number
                case (int)Command.Port_Number:
                    // A port outside the NumericUpDown range is reported back instead of being
                    // assigned, since assigning it would throw.
                    if ((data < myForm.numericUpDown_Port_Number.Minimum) || (data > myForm.numericUpDown_Port_Number.Maximum))
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_Port_Number.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_Port_Number.Value = (decimal)data));
                    }
                    break;
                #endregion
                #region Trap IP1 Parameter
                case (int)Command.Trap_IP1_Parameter:
                    // data is unsigned, so one comparison against Items.Count rejects every value
                    // that is not a valid index.
                    if (data < myForm.comboBox_Trap1.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_Trap1.SelectedIndex = (int)data));
                    }
                    else
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_Trap_IP1.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    break;
                #endregion
                #region Trap IP1
                case (int)Command.Trap_IP1:
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Trap1.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Trap IP2 Parameter
                case (int)Command.Trap_IP2_Parameter:
                    if (data < myForm.comboBox_Trap2.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_Trap2.SelectedIndex = (int)data));
                    }
                    else
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_Trap_IP2.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    break;
                #endregion
                #region Trap IP2
                case (int)Command.Trap_IP2:
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Trap2.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Socket Port Enable
                case (int)Command.Socket_Port_Enable:
                    // Re-reads the number from the raw bytes instead of using the value decoded
                    // above the switch.
                    data = src.Data.ToUInt32();
                    if (data < (uint)myForm.comboBox_Socket.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_Socket.SelectedIndex = (int)data));
                    }
                    else
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_Socket.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    break;
                #endregion
                #region DHCP
                case (int)Command.DHCP:
                    data = src.Data.ToUInt32();
                    if (data < (uint)myForm.comboBox_DHCP.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_DHCP.SelectedIndex = (int)data));
                    }
                    else
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_DHCP.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    break;
                #endregion
                #region SNMP Enbale
                case (int)Command.SNMP_Enbale:
                    data = src.Data.ToUInt32();
                    if (data < (uint)myForm.comboBox_SNMP.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SNMP.SelectedIndex = (int)data));
                    }
                    else
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_SNMP.Text, data.ToString(CultureInfo.InvariantCulture));
                        return temp;
                    }
                    break;
                #endregion
                #region Host Name
                case (int)Command.Host_Name:
                    // The ASCII text must fit MaxLength and pass the same character check as typed
                    // input; otherwise it is reported and the text box is left unchanged.
                    string input = System.Text.Encoding.ASCII.GetString(src.Data);
                    if ((myForm.textBox_HostName.MaxLength < input.Length) || (CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(input) == false))
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_HostName.Text, input);
                        return temp;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.textBox_HostName.Text = input));
                    }
                    break;
                #endregion
                #region Client ID
                case (int)Command.Client_ID:
                    input = System.Text.Encoding.ASCII.GetString(src.Data);
                    // The client ID must be exactly MaxLength characters of hex. Unlike
                    // ModifyData_Page_LAN, a short reply is not padded and is reported as an
                    // error.
                    if ((myForm.textBox_ClientID.MaxLength != input.Length) || (CharCheck.IsHex(input) == false))
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_ClientID.Text, input);
                        return temp;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.textBox_ClientID.Text = input));
                    }
                    break;
                #endregion
                #region Current TCP/IP Settings: Current IP Address
                case (int)Command.Current_IP_Address:
                    // The current-address replies are decoded and shown without a range check,
                    // like the configured addresses.
                    data = src.Data.ToUInt32();
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Current_IP.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Current TCP/IP Settings: Current Submask
                case (int)Command.Current_Submask:
                    data = src.Data.ToUInt32();
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Current_Submask.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region Current TCP/IP Settings: Current Gateway
                case (int)Command.Current_Gateway:
                    data = src.Data.ToUInt32();
                    data = data.ReverseBytes();
                    myForm.Invoke(new Action(() => myForm.ipAddressControl_Current_Gateway.Text = new IPAddress(data).ToString()));
                    break;
                #endregion
                #region LAN WINS
                case (int)Command.LAN_WINS:
                    input = System.Text.Encoding.ASCII.GetString(src.Data);
                    IPAddress ipaddress;
                    // The WINS reply is accepted when IPAddress.TryParse reads it, and the
                    // received text itself is shown, not the parsed address.
                    if (IPAddress.TryParse(input , out ipaddress) == false)
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_LAN_WINS.Text, input);
                        return temp;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.ipAddressControl_LAN_WINS.Text = input));
                    }
                    break;
                #endregion
                #region LAN NetBIOS name
                case (int)Command.LAN_NetBIOS_name:
                    input = System.Text.Encoding.ASCII.GetString(src.Data);
                    // The NetBIOS reply is checked for length and characters only; the all-digits
                    // test that ModifyData_Page_LAN applies is not made here.
                    if ((myForm.textBox_LAN_NetBIOS_Name.MaxLength < input.Length) || (CharCheck.IsLetterOrDigitOrDashUnderscore(input) == false))
                    {
                        temp = CombineString.ErrorDataForProgressBar(myForm.label_LAN_NetBIOSName.Text, input);
                        return temp;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.textBox_LAN_NetBIOS_Name.Text = input));
                    }
                    break;
                #endregion
                // An unknown command shows an error box and still returns an empty string, so the
                // caller does not receive it as a data error.
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            return string.Empty;
        }

        #endregion

        #region Event
        /// <summary>
        /// Lets control characters such as Backspace through and suppresses any other key that the
        /// host-name character check rejects; setting Handled to true stops the character from
        /// reaching the box.
        /// </summary>
        private void textBox_HostName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar) || CharCheck.IsLetterOrDigitOrSpaceDashUnderscore(e.KeyChar))
            { e.Handled = false; }
            else
            { e.Handled = true; }
        }

        /// <summary>
        /// Restricts typing in the client ID to hex characters plus control keys, which matches the
        /// hex check ModifyData_Page_LAN applies later.
        /// </summary>
        private void textBox_ClientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || CharCheck.IsHex(e.KeyChar))
            { e.Handled = false; }
            else
            { e.Handled = true; }
        }
        /// <summary>
        /// Same filter as the host name, except that spaces are rejected because the check used
        /// here has no space.
        /// </summary>
        private void textBox_LAN_NetBIOS_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsControl(e.KeyChar) || CharCheck.IsLetterOrDigitOrDashUnderscore(e.KeyChar))
            { e.Handled = false; }
            else
            { e.Handled = true; }
        }

        /// <summary>
        /// Index 0 enables the TCP/IP group and disables the current-settings group; any other
        /// index does the reverse. The cast to uint makes an index of -1 (no selection) become
        /// 4294967295, so it also disables the TCP/IP group.
        /// </summary>
        private void comboBox_DHCP_SelectedIndexChanged(object sender, EventArgs e)
        {
            groupBox_LAN_TCPIP.Enabled = ((uint)comboBox_DHCP.SelectedIndex == 0);
            groupBox_LAN_CURRENT_TCPIP.Enabled = ((uint)comboBox_DHCP.SelectedIndex != 0);
        }
        private void button_LAN_Send_Click(object sender, EventArgs e)
        {
            int commandCount = 0;
            string command;
            // Answering No to the confirmation leaves the controls and the printer untouched.
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER_MORE"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) { return; }
            // Must run before GetData_Page_LAN so that every address text already parses;
            // otherwise IPAddress.Parse there would throw.
            ModifyData_Page_LAN();
            command = GetData_Page_LAN(false, ref commandCount);
            command = ArgCommand.SendCommand(command, true);
            parentForm.SendData(command, true, null);
        }
        private void button_LAN_Get_Click(object sender, EventArgs e)
        {
            // The count built alongside the read request is passed to GetParameter together with
            // SetData_Page_LAN, which applies each reply.
            int commandCount = 0;
            string command;
            command = GetData_Page_LAN(true, ref commandCount);
            parentForm.GetParameter(command, commandCount, SetData_Page_LAN, false);
        }
        #endregion

        /// <summary>
        /// Same pattern as LoadSetting_LAN for the IPv6 page: out-of-range combo indices fall back
        /// to a fresh XMLSetting's defaults and are written back through the ref parameter. The
        /// address and interface ID texts are then repaired by ModifyData_Page_LANIPV6.
        /// </summary>
        private void LoadSetting_LANIPV6(ref XMLSetting paraValue)
        {
            XMLSetting setting = new XMLSetting();
            {
                if ((0 > paraValue.Parameter_LANIPV6_ModeIndex) || (paraValue.Parameter_LANIPV6_ModeIndex >= comboBox_IPV6_Mode.Items.Count))
                { paraValue.Parameter_LANIPV6_ModeIndex = setting.Parameter_LANIPV6_ModeIndex; }
                comboBox_IPV6_Mode.SelectedIndex = paraValue.Parameter_LANIPV6_ModeIndex;
            }
            {
                if ((0 > paraValue.Parameter_LANIPV6_TypeIndex) || (paraValue.Parameter_LANIPV6_TypeIndex >= comboBox_IPV6_Address_Type.Items.Count))
                { paraValue.Parameter_LANIPV6_TypeIndex = setting.Parameter_LANIPV6_TypeIndex; }
                comboBox_IPV6_Address_Type.SelectedIndex = paraValue.Parameter_LANIPV6_TypeIndex;
            }
            iPv6AddressControl_IP.Text = paraValue.Parameter_LANIPV6_IP;
            iPv6InterfaceIDControl_InterfaceID.Text = paraValue.Parameter_LANIPV6_InterfaceID;
            ModifyData_Page_LANIPV6();
        }
        /// <summary>
        /// Repairs the IPv6 fields first, then stores the mode, address type, address and interface
        /// ID in the application's settings.
        /// </summary>
        private void SaveSetting_LANIPV6()
        {
            ModifyData_Page_LANIPV6();

            XMLSetting setting = this.setting.AppInfo;
            setting.Parameter_LANIPV6_ModeIndex = comboBox_IPV6_Mode.SelectedIndex;
            setting.Parameter_LANIPV6_TypeIndex = comboBox_IPV6_Address_Type.SelectedIndex;
            setting.Parameter_LANIPV6_IP = iPv6AddressControl_IP.Text;
            setting.Parameter_LANIPV6_InterfaceID = iPv6InterfaceIDControl_InterfaceID.Text;
        }

        /// <summary>
        /// Repairs the IPv6 address and the interface ID in place, using the current model's
        /// defaults whenever normalising, parsing or formatting throws.
        /// </summary>
        private void ModifyData_Page_LANIPV6()
        {
            XML paraValue = new XML();
            paraValue.Init2(setting.AppInfo.Main_CurrentModel);
            try
            {
                iPv6AddressControl_IP.Text = IPAddressConverter.NormalizationIPv6(iPv6AddressControl_IP.Text);
                IPAddress tempAddress = IPAddress.Parse(iPv6AddressControl_IP.Text);
                iPv6AddressControl_IP.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress);
            }
            catch
            {
                iPv6AddressControl_IP.Text = paraValue.Parameter_LANIPV6_IP;
            }

            try
            {
                // The interface ID alone is not a full address, so four zero groups are put in
                // front of it to form one that NormalizationIPv6 and IPAddress.Parse can handle.
                string DefaultIPv6_Input_String = $"0000:0000:0000:0000:{iPv6InterfaceIDControl_InterfaceID.Text}";

                string LAN_InterfaceID_string2 = IPAddressConverter.NormalizationIPv6(DefaultIPv6_Input_String);

                IPAddress tempAddress = IPAddress.Parse(LAN_InterfaceID_string2);
                // Removes the 20 characters of the zero-group prefix from the formatted result to
                // leave only the interface ID. If the formatted text is shorter than 20
                // characters, Remove throws and the catch restores the default.
                iPv6InterfaceIDControl_InterfaceID.Text = TCPConnection.IPAddressNonTransitional(true, tempAddress).Remove(0, $"0000:0000:0000:0000:".Length);
            }
            catch
            {
                iPv6InterfaceIDControl_InterfaceID.Text = paraValue.Parameter_LANIPV6_InterfaceID;
            }
        }
    }
}

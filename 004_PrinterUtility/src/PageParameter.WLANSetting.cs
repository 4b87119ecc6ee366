/*
 * Backs the WLAN section of the parameter page, along with the send and get buttons for the SBPL
 * general section. LoadSetting_WLAN copies a stored XML settings object into the controls,
 * replacing any out-of-range value with the default from a new XML. SaveSetting_WLAN writes the
 * controls back into setting.AppInfo. The Current* properties expose those same AppInfo fields,
 * and the Load_* methods read them to decide which dropdown entries to offer. ModifyData_Page_WLAN
 * runs on both paths and resets any text field that fails validation to a model-specific default.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common_Method;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// Asks for confirmation first; answering No leaves the page and the printer untouched.
        /// After that it normalises the SBPL page, builds the command, wraps it and sends it in
        /// that order.
        /// </summary>
        private void button_SBPL_General_Send_Click(object sender, EventArgs e)
        {
            int index = 0;

            // Only the No result cancels, so closing the box any other way also goes on to send.
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Runs before the command is built, so the command is made from the corrected control
            // values rather than the raw ones.
            ModifyData_Page_SBPL();
            string cmd = GetData_Page_SBPLGeneral(false, ref index);
            // The built command is passed through ArgCommand.SendCommand with true before going to
            // parentForm.SendData, so what goes out is that method's result, not the text from
            // GetData_Page_SBPLGeneral.
            cmd = ArgCommand.SendCommand(cmd, true);
            parentForm.SendData(cmd, true, null);
        }

        /// <summary>
        /// Builds the query with true, where the send handler uses false, and lets
        /// parentForm.GetParameter return the reply through SetData_Page_SBPLGeneral instead of
        /// reading it here.
        /// </summary>
        private void button_SBPL_General_Get_Click(object sender, EventArgs e)
        {
            int index = 0;

            // index starts at 0 and is passed by ref. Whatever GetData_Page_SBPLGeneral leaves in
            // it is what GetParameter receives.
            string cmd = GetData_Page_SBPLGeneral(true, ref index);

            // The SetDataToPageObject delegate is the callback through which the reply is written
            // back into the page.
            parentForm.GetParameter(cmd, index, new SetDataToPageObject(SetData_Page_SBPLGeneral), true);
        }

        /// <summary>
        /// This and the following Current* properties read and write setting.AppInfo directly with
        /// no checks of their own. Setting one changes the stored value that the Load_* filters and
        /// SaveSetting_WLAN work from.
        /// </summary>
        public int CurrentWEPInputType
        {
            get { return setting.AppInfo.Parameter_WLAN_WEP_InputTypeIndex; }
            set { setting.AppInfo.Parameter_WLAN_WEP_InputTypeIndex = value; }
        }

        public int CurrentJoin
        {
            get { return setting.AppInfo.Parameter_WLAN_JoinIndex; }
            set { setting.AppInfo.Parameter_WLAN_JoinIndex = value; }
        }

        public int CurrentCountry
        {
            get { return setting.AppInfo.Parameter_WLAN_Country; }
            set { setting.AppInfo.Parameter_WLAN_Country = value; }
        }

        public int CurrentChannel
        {
            get { return setting.AppInfo.Parameter_WLAN_Channel; }
            set { setting.AppInfo.Parameter_WLAN_Channel = value; }
        }

        public int CurrentAuthentication
        {
            get { return setting.AppInfo.Parameter_WLAN_Authentication; }
            set { setting.AppInfo.Parameter_WLAN_Authentication = value; }
        }

        public int CurrentWEP
        {
            get { return setting.AppInfo.Parameter_WLAN_WEP; }
            set { setting.AppInfo.Parameter_WLAN_WEP = value; }
        }

        public int CurrentWPAEncryption
        {
            get { return setting.AppInfo.Parameter_WLAN_WPA_Encryption; }
            set { setting.AppInfo.Parameter_WLAN_WPA_Encryption = value; }
        }

        public int CurrentEAP
        {
            get { return setting.AppInfo.Parameter_WLAN_EAP_Method; }
            set { setting.AppInfo.Parameter_WLAN_EAP_Method = value; }
        }

        /// <summary>
        /// paraValue is passed by ref and gets corrected: any index or code that is out of range is
        /// overwritten with the default, so the caller's object holds the fixed values afterwards.
        /// </summary>
        private void LoadSetting_WLAN(ref XML paraValue)
        {
            // A new XML is used only as a source of default values for the fallbacks below. It is
            // never written anywhere.
            XML objsetting = new XML();

            checkBox_WLAN_Init.Checked = paraValue.Parameter_WLAN_CheckedInit;

            // The country list must be filled before the country text is set below, because Items
            // is cleared and rebuilt here.
            Load_Country();

            // Index check: for example, a stored JoinIndex of 5 with three items in the combo
            // fails Count <= 5 and is replaced by the default before SelectedIndex is set, so
            // SelectedIndex never gets a bad value.
            if ((0 > paraValue.Parameter_WLAN_JoinIndex) || (comboBox_WLAN_Join.Items.Count <= paraValue.Parameter_WLAN_JoinIndex))
            {
                paraValue.Parameter_WLAN_JoinIndex = objsetting.Parameter_WLAN_JoinIndex;
            }
            comboBox_WLAN_Join.SelectedIndex = paraValue.Parameter_WLAN_JoinIndex;

            // CountryCodeToCountryString returns "" for a code not in Constant.strCountryList. The
            // empty-text test that follows catches that case and falls back to the default country
            // code.
            comboBox_WLAN_Country_Code.Text = CountryCodeToCountryString(paraValue.Parameter_WLAN_Country);
            if (string.IsNullOrEmpty(comboBox_WLAN_Country_Code.Text))
            {
                paraValue.Parameter_WLAN_Country = objsetting.Parameter_WLAN_Country;
                comboBox_WLAN_Country_Code.Text = CountryCodeToCountryString(paraValue.Parameter_WLAN_Country);
            }

            // The same pattern as the country field. An authentication code with no entry in
            // Constant.strAuthentication maps to "", which triggers the default.
            comboBox_WLAN_Authentication.Text = CodeToString(Constant.strAuthentication, paraValue.Parameter_WLAN_Authentication);
            if (string.IsNullOrEmpty(comboBox_WLAN_Authentication.Text))
            {
                paraValue.Parameter_WLAN_Authentication = objsetting.Parameter_WLAN_Authentication;
                comboBox_WLAN_Authentication.Text = CodeToString(Constant.strAuthentication, paraValue.Parameter_WLAN_Authentication);
            }

            // The WEP key index is kept as text, not as a number, so the only check is that the
            // combo's Text ends up non-empty.
            comboBox_WLAN_WEP_KeyIndex.Text = paraValue.Parameter_WLAN_WEP_KeyIndex;
            if (string.IsNullOrEmpty(comboBox_WLAN_WEP_KeyIndex.Text))
            {
                paraValue.Parameter_WLAN_WEP_KeyIndex = objsetting.Parameter_WLAN_WEP_KeyIndex;
                comboBox_WLAN_WEP_KeyIndex.Text = paraValue.Parameter_WLAN_WEP_KeyIndex;
            }

            // The input-type index must be settled before the MaxLength choice below, because that
            // choice reads SelectedIndex.
            if ((0 > paraValue.Parameter_WLAN_WEP_InputTypeIndex) || (comboBox_WLAN_WEP_InputType.Items.Count <= paraValue.Parameter_WLAN_WEP_InputTypeIndex))
            {
                paraValue.Parameter_WLAN_WEP_InputTypeIndex = objsetting.Parameter_WLAN_WEP_InputTypeIndex;
            }
            comboBox_WLAN_WEP_InputType.SelectedIndex = paraValue.Parameter_WLAN_WEP_InputTypeIndex;

            textBox_WLAN_SSID.Text = paraValue.Parameter_WLAN_SSID;

            textBox_WLAN_Device_ID.Text = paraValue.Parameter_WLAN_Device_ID;

            // The port is range-checked against the NumericUpDown's own Minimum and Maximum.
            // Assigning an out-of-range Value would throw, so an invalid stored port becomes the
            // default instead.
            if (numericUpDown_WLAN_PortNumber.Minimum > paraValue.Parameter_WLAN_PortNumber || numericUpDown_WLAN_PortNumber.Maximum < paraValue.Parameter_WLAN_PortNumber)
            {
                paraValue.Parameter_WLAN_PortNumber = objsetting.Parameter_WLAN_PortNumber;
            }
            numericUpDown_WLAN_PortNumber.Value = paraValue.Parameter_WLAN_PortNumber;

            if ((0 > paraValue.Parameter_WLAN_DHCPIndex) || (comboBox_WLAN_DHCP.Items.Count <= paraValue.Parameter_WLAN_DHCPIndex))
            {
                paraValue.Parameter_WLAN_DHCPIndex = objsetting.Parameter_WLAN_DHCPIndex;
            }
            comboBox_WLAN_DHCP.SelectedIndex = paraValue.Parameter_WLAN_DHCPIndex;

            ipAddressControl_WLAN_IP.Text = paraValue.Parameter_WLAN_IP;
            ipAddressControl_WLAN_Submask.Text = paraValue.Parameter_WLAN_Submask;
            ipAddressControl_WLAN_Gateway.Text = paraValue.Parameter_WLAN_Gateway;

            // Index 0 is ASCII and 13 characters are allowed. The hex limit of 26 is two hex
            // digits for each of those 13 characters. MaxLength only limits what the user types,
            // so the keys assigned just below are not cut short by it.
            if (0 == comboBox_WLAN_WEP_InputType.SelectedIndex)
            {//ASCII
                textBox_WLAN_WEP_Key1.MaxLength = 13;
                textBox_WLAN_WEP_Key2.MaxLength = 13;
                textBox_WLAN_WEP_Key3.MaxLength = 13;
                textBox_WLAN_WEP_Key4.MaxLength = 13;
            }
            else
            {//Hex
                textBox_WLAN_WEP_Key1.MaxLength = 26;
                textBox_WLAN_WEP_Key2.MaxLength = 26;
                textBox_WLAN_WEP_Key3.MaxLength = 26;
                textBox_WLAN_WEP_Key4.MaxLength = 26;
            }
            // These keys are copied as stored. Any padding or reset to the limits above happens in
            // ModifyData_Page_WLAN at the end of this method.
            textBox_WLAN_WEP_Key1.Text = paraValue.Parameter_WLAN_WEP_Key1;
            textBox_WLAN_WEP_Key2.Text = paraValue.Parameter_WLAN_WEP_Key2;
            textBox_WLAN_WEP_Key3.Text = paraValue.Parameter_WLAN_WEP_Key3;
            textBox_WLAN_WEP_Key4.Text = paraValue.Parameter_WLAN_WEP_Key4;

            textBox_WLAN_WPA_Key.Text = paraValue.Parameter_WLAN_WPA_Key;

            textBox_WLAN_EAP_User_Name.Text = paraValue.Parameter_WLAN_EAP_UserName;
            textBox_WLAN_EAP_Password.Text = paraValue.Parameter_WLAN_EAP_Password;

            // Runs validation last, so every field loaded above, including the IP texts and keys,
            // is normalised or reset before the page is shown.
            ModifyData_Page_WLAN();
        }

        /// <summary>
        /// The reverse of LoadSetting_WLAN. It writes into setting.AppInfo, the same object the
        /// Current* properties wrap.
        /// </summary>
        private void SaveSetting_WLAN()
        {
            // Validates first so that only normalised or defaulted text is saved. Without this, a
            // malformed IP or key typed by the user would be stored as it is.
            ModifyData_Page_WLAN();

            XML writeSetting = setting.AppInfo;

            writeSetting.Parameter_WLAN_CheckedInit = checkBox_WLAN_Init.Checked;

            writeSetting.Parameter_WLAN_JoinIndex = comboBox_WLAN_Join.SelectedIndex;

            // CountryStringToCountryCode returns -1 when the combo text is not a listed country
            // name, and -1 is what would be stored in that case.
            writeSetting.Parameter_WLAN_Country = CountryStringToCountryCode(comboBox_WLAN_Country_Code.Text);
            // The channel text is parsed in base 10. Text that is not numeric would make
            // Convert.ToInt32 throw here, part way through the save.
            writeSetting.Parameter_WLAN_Channel = Convert.ToInt32(comboBox_WLAN_Channel.Text, 10);//10進位

            writeSetting.Parameter_WLAN_Authentication = comboBox_WLAN_Authentication.SelectedIndex;

            // WEP, WPA encryption and EAP are stored as command codes looked up from the displayed
            // names, so they depend on the combo text matching a Name in the Constant table
            // exactly. A mismatch stores -1.
            writeSetting.Parameter_WLAN_WEP = StringToCode(Constant.strWEP, comboBox_WLAN_WEP.Text);
            writeSetting.Parameter_WLAN_WEP_KeyIndex = comboBox_WLAN_WEP_KeyIndex.Text;
            writeSetting.Parameter_WLAN_WEP_InputTypeIndex = comboBox_WLAN_WEP_InputType.SelectedIndex;

            writeSetting.Parameter_WLAN_WPA_Encryption = StringToCode(Constant.strWPAEncryption, comboBox_WLAN_WPA_Encryption.Text);

            writeSetting.Parameter_WLAN_EAP_Method = StringToCode(Constant.strEAP, comboBox_WLAN_EAP_Method.Text);

            writeSetting.Parameter_WLAN_SSID = textBox_WLAN_SSID.Text;

            writeSetting.Parameter_WLAN_Device_ID = textBox_WLAN_Device_ID.Text;

            // Value is a decimal. The cast is within range because LoadSetting_WLAN keeps it
            // inside the control's Minimum and Maximum.
            writeSetting.Parameter_WLAN_PortNumber = (int)numericUpDown_WLAN_PortNumber.Value;
            writeSetting.Parameter_WLAN_DHCPIndex = comboBox_WLAN_DHCP.SelectedIndex;
            writeSetting.Parameter_WLAN_IP = ipAddressControl_WLAN_IP.Text;
            writeSetting.Parameter_WLAN_Submask = ipAddressControl_WLAN_Submask.Text;
            writeSetting.Parameter_WLAN_Gateway = ipAddressControl_WLAN_Gateway.Text;

            writeSetting.Parameter_WLAN_WEP_Key1 = textBox_WLAN_WEP_Key1.Text;
            writeSetting.Parameter_WLAN_WEP_Key2 = textBox_WLAN_WEP_Key2.Text;
            writeSetting.Parameter_WLAN_WEP_Key3 = textBox_WLAN_WEP_Key3.Text;
            writeSetting.Parameter_WLAN_WEP_Key4 = textBox_WLAN_WEP_Key4.Text;

            writeSetting.Parameter_WLAN_WPA_Key = textBox_WLAN_WPA_Key.Text;

            writeSetting.Parameter_WLAN_EAP_UserName = textBox_WLAN_EAP_User_Name.Text;
            writeSetting.Parameter_WLAN_EAP_Password = textBox_WLAN_EAP_Password.Text;
        }

        /// <summary>
        /// Lists country names in the same order as Constant.strCountryList. The other country
        /// helpers look names and codes up in that same table.
        /// </summary>
        private void Load_Country()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the list redraws once instead of
            // once per added item.
            comboBox_WLAN_Country_Code.BeginUpdate();
            comboBox_WLAN_Country_Code.Items.Clear();

            foreach (CountryCode data in Constant.strCountryList)
            {
                comboBox_WLAN_Country_Code.Items.Add(data.Country);
            }

            comboBox_WLAN_Country_Code.EndUpdate();
        }

        /// <summary>
        /// Builds the channel list from the channel range of CurrentCountry and then selects
        /// CurrentChannel, the default channel, or the first item, in that order of preference.
        /// </summary>
        private void Load_Channel()
        {
            comboBox_WLAN_Channel.BeginUpdate();

            // The channel combo is disabled whenever CurrentJoin is 0. Its items and selection are
            // still updated below.
            comboBox_WLAN_Channel.Enabled = 0 != CurrentJoin;

            // An unknown stored country is replaced in AppInfo by the default code. The lookup is
            // then repeated, and its result indexes strCountryList directly.
            int temp = CountryCodeToCountryIndex(CurrentCountry);
            if (-1 == temp)
            {
                XML objsetting = new XML();
                CurrentCountry = objsetting.Parameter_WLAN_Country;

                temp = CountryCodeToCountryIndex(CurrentCountry);
            }

            // min and max are inclusive. For example, min 1 and max 13 give 13 items, "1" through
            // "13".
            int max = Constant.strCountryList[temp].max;
            int min = Constant.strCountryList[temp].min;

            // The list is rebuilt only when its item count differs from max - min + 1. With an
            // equal count the existing items are kept.
            if (max - min + 1 != comboBox_WLAN_Channel.Items.Count)
            {
                comboBox_WLAN_Channel.Items.Clear();
                for (int i = min; i <= max; i++)
                {
                    comboBox_WLAN_Channel.Items.Add((i).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            // Channels are compared as invariant-culture strings, the same form the items were
            // added in. A channel outside the range is replaced in AppInfo by the default.
            if (!comboBox_WLAN_Channel.Items.Contains(CurrentChannel.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                XML objsetting = new XML();
                CurrentChannel = objsetting.Parameter_WLAN_Channel;
            }

            // If even the default channel is not in this country's range, the first item is
            // selected. CurrentChannel itself is left at the default in that case.
            if (!comboBox_WLAN_Channel.Items.Contains(CurrentChannel.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                comboBox_WLAN_Channel.SelectedIndex = 0;
            }
            else
            {
                comboBox_WLAN_Channel.Text = CurrentChannel.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            comboBox_WLAN_Channel.EndUpdate();
        }

        /// <summary>
        /// Filters Constant.strAuthentication by CurrentJoin and then selects
        /// CurrentAuthentication, falling back to the default and then to the first item.
        /// </summary>
        private void Load_Authentication()
        {
            comboBox_WLAN_Authentication.BeginUpdate();

            comboBox_WLAN_Authentication.Items.Clear();

            // When CurrentJoin is 1, only entries with Command 0 are listed. Otherwise every entry
            // except those with Command -1 is listed.
            foreach (CommandData data in Constant.strAuthentication)
            {
                if (1 == CurrentJoin)
                {
                    if (0 == data.Command)
                        comboBox_WLAN_Authentication.Items.Add(data.Name);
                }
                else
                {
                    if (-1 != data.Command)
                        comboBox_WLAN_Authentication.Items.Add(data.Name);
                }
            }

            // CodeToString gives "" for an unknown code. "" is never a listed name, so an unknown
            // code goes on to the default.
            string str = CodeToString(Constant.strAuthentication, CurrentAuthentication);
            if (!comboBox_WLAN_Authentication.Items.Contains(str))
            {
                XML objsetting = new XML();
                str = CodeToString(Constant.strAuthentication, objsetting.Parameter_WLAN_Authentication);
            }


            // Neither fallback writes back to CurrentAuthentication. Only the combo's selection
            // changes here.
            if (!comboBox_WLAN_Authentication.Items.Contains(str))
            {
                comboBox_WLAN_Authentication.SelectedIndex = 0;
            }
            else
            {
                comboBox_WLAN_Authentication.Text = str;
            }

            comboBox_WLAN_Authentication.EndUpdate();
        }

        /// <summary>
        /// Which WEP entries are listed depends on both CurrentJoin and CurrentAuthentication, so
        /// CurrentJoin and CurrentAuthentication must already hold their new values before this
        /// runs.
        /// </summary>
        private void Load_WEP()
        {
            comboBox_WLAN_WEP.BeginUpdate();
            comboBox_WLAN_WEP.Items.Clear();

            // When CurrentJoin is 1, only the Command -1 entries are listed, whatever the
            // authentication is.
            foreach (CommandData data in Constant.strWEP)
            {
                if (1 == CurrentJoin)
                {
                    if (-1 == data.Command)
                        comboBox_WLAN_WEP.Items.Add(data.Name);
                }
                else
                {
                    // Authentication 0 lists every entry except -1. Authentication 3 lists only
                    // Command 1. Any other value lists only -1.
                    switch (CurrentAuthentication)
                    {
                        case 0:
                            if (-1 != data.Command)
                                comboBox_WLAN_WEP.Items.Add(data.Name);
                            break;
                        case 3:
                            if (1 == data.Command)
                                comboBox_WLAN_WEP.Items.Add(data.Name);
                            break;
                        default:
                            if (-1 == data.Command)
                                comboBox_WLAN_WEP.Items.Add(data.Name);
                            break;
                    }
                }
            }

            // The selection uses the same three-step fallback as Load_Authentication: the current
            // code, then the default code, then index 0.
            string str = CodeToString(Constant.strWEP, CurrentWEP);
            if (!comboBox_WLAN_WEP.Items.Contains(str))
            {
                XML objsetting = new XML();
                str = CodeToString(Constant.strWEP, objsetting.Parameter_WLAN_WEP);
            }

            if (!comboBox_WLAN_WEP.Items.Contains(str))
            {
                comboBox_WLAN_WEP.SelectedIndex = 0;
            }
            else
            {
                comboBox_WLAN_WEP.Text = str;
            }


            comboBox_WLAN_WEP.EndUpdate();
        }

        /// <summary>
        /// Uses the same structure as Load_WEP, but filters Constant.strWPAEncryption.
        /// </summary>
        private void Load_WPA()
        {
            comboBox_WLAN_WPA_Encryption.BeginUpdate();
            comboBox_WLAN_WPA_Encryption.Items.Clear();

            foreach (CommandData data in Constant.strWPAEncryption)
            {
                if (1 == CurrentJoin)
                {
                    if (-1 == data.Command)
                        comboBox_WLAN_WPA_Encryption.Items.Add(data.Name);
                }
                else
                {
                    // Authentication 0 or 3 lists only -1. Authentication 1 or 4 lists Commands 0
                    // and 1. Authentication 2 or 5 lists only 2. Authentication 6 and any other
                    // value list only -1.
                    switch (CurrentAuthentication)
                    {
                        case 0:
                        case 3:
                            if (-1 == data.Command)
                                comboBox_WLAN_WPA_Encryption.Items.Add(data.Name);
                            break;
                        case 1:
                        case 4:
                            if (0 == data.Command || 1 == data.Command)
                                comboBox_WLAN_WPA_Encryption.Items.Add(data.Name);
                            break;
                        case 2:
                        case 5:
                            if (2 == data.Command)
                                comboBox_WLAN_WPA_Encryption.Items.Add(data.Name);
                            break;
                        case 6:
                        default:
                            if (-1 == data.Command)
                                comboBox_WLAN_WPA_Encryption.Items.Add(data.Name);
                            break;
                    }
                }
            }

            string str = CodeToString(Constant.strWPAEncryption, CurrentWPAEncryption);
            if (!comboBox_WLAN_WPA_Encryption.Items.Contains(str))
            {
                XML objsetting = new XML();
                str = CodeToString(Constant.strWPAEncryption, objsetting.Parameter_WLAN_WPA_Encryption);
            }

            if (!comboBox_WLAN_WPA_Encryption.Items.Contains(str))
            {
                comboBox_WLAN_WPA_Encryption.SelectedIndex = 0;
            }
            else
            {
                comboBox_WLAN_WPA_Encryption.Text = str;
            }

            comboBox_WLAN_WPA_Encryption.EndUpdate();
        }

        /// <summary>
        /// Uses the same structure as Load_WEP, but filters Constant.strEAP.
        /// </summary>
        private void Load_EAP()
        {
            comboBox_WLAN_EAP_Method.BeginUpdate();
            comboBox_WLAN_EAP_Method.Items.Clear();

            foreach (CommandData data in Constant.strEAP)
            {
                if (1 == CurrentJoin)
                {
                    if (-1 == data.Command)
                        comboBox_WLAN_EAP_Method.Items.Add(data.Name);
                }
                else
                {
                    // Authentication 3, 4 or 5 lists every EAP entry except -1. Every other value,
                    // including 0, 1, 2 and 6, lists only -1.
                    switch (CurrentAuthentication)
                    {
                        case 3:
                        case 4:
                        case 5:
                            if (-1 != data.Command)
                                comboBox_WLAN_EAP_Method.Items.Add(data.Name);
                            break;
                        case 0:
                        case 1:
                        case 2:
                        case 6:
                        default:
                            if (-1 == data.Command)
                                comboBox_WLAN_EAP_Method.Items.Add(data.Name);
                            break;
                    }
                }
            }

            string str = CodeToString(Constant.strEAP, CurrentEAP);
            if (!comboBox_WLAN_EAP_Method.Items.Contains(str))
            {
                XML objsetting = new XML();
                str = CodeToString(Constant.strEAP, objsetting.Parameter_WLAN_EAP_Method);
            }

            if (!comboBox_WLAN_EAP_Method.Items.Contains(str))
            {
                comboBox_WLAN_EAP_Method.SelectedIndex = 0;
            }
            else
            {
                comboBox_WLAN_EAP_Method.Text = str;
            }

            comboBox_WLAN_EAP_Method.EndUpdate();
        }

        /// <summary>
        /// Linear search by code that returns the first matching Country name, or "" when none
        /// matches. LoadSetting_WLAN treats "" as the signal to use the default.
        /// </summary>
        private string CountryCodeToCountryString(int code)
        {
            for (int i = 0; i < Constant.strCountryList.Count(); i++)
            {
                if (code == Constant.strCountryList[i].Code)
                    return Constant.strCountryList[i].Country;
            }
            return "";
        }

        /// <summary>
        /// Returns the position in strCountryList rather than the code. Load_Channel and
        /// ChannelValueToChannelIndex use that position as an array index.
        /// </summary>
        private int CountryCodeToCountryIndex(int code)
        {
            for (int i = 0; i < Constant.strCountryList.Count(); i++)
            {
                if (code == Constant.strCountryList[i].Code)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The reverse of CountryCodeToCountryString. The name has to match exactly, including
        /// case.
        /// </summary>
        private int CountryStringToCountryCode(string country)
        {
            for (int i = 0; i < Constant.strCountryList.Count(); i++)
            {
                if (country == Constant.strCountryList[i].Country)
                    return (int)Constant.strCountryList[i].Code;
            }
            return -1;
        }

        /// <summary>
        /// Maps a channel number to its position in the current country's list. For example, with
        /// min 1 and max 13, channel 6 gives 5, and channel 14 gives -1.
        /// </summary>
        private int ChannelValueToChannelIndex(int value)
        {
            int index = -1;
            int Country = CountryCodeToCountryIndex(CurrentCountry);
            int max = Constant.strCountryList[Country].max;
            int min = Constant.strCountryList[Country].min;
            if (min <= value && value <= max)
            {
                // The offset from min matches the item order that Load_Channel uses when it fills
                // the combo.
                index = value - min;
            }
            return index;
        }

        /// <summary>
        /// Returns the Name of the first entry whose Command equals code, or "" if there is none.
        /// </summary>
        private string CodeToString(CommandData[] commandlist, int code)
        {
            for (int i = 0; i < commandlist.Count(); i++)
            {
                if (code == commandlist[i].Command)
                    return commandlist[i].Name;
            }
            return "";
        }

        /// <summary>
        /// Returns the Command of the first entry whose Name equals str, or -1 if there is none. -1
        /// is also a Command value in these tables, so a -1 result alone does not tell a miss from
        /// a match on a -1 entry.
        /// </summary>
        private int StringToCode(CommandData[] commandlist, string str)
        {
            for (int i = 0; i < commandlist.Count(); i++)
            {
                if (str == commandlist[i].Name)
                    return commandlist[i].Command;
            }
            return -1;
        }

        /// <summary>
        /// Validates each WLAN text field in place and overwrites any failing field with the value
        /// from an XML initialised through Init2 for the current model. Input is corrected
        /// silently, not rejected.
        /// </summary>
        private void ModifyData_Page_WLAN()
        {
            // The defaults come from Init2 with the current model, not from the plain new XML used
            // by the Load methods.
            XML _tempsetting = new XML();
            _tempsetting.Init2(setting.AppInfo.Main_CurrentModel);
            //一般設定
            if (!CharCheck.Is0x20To0xFFExcept0x22(textBox_WLAN_Device_ID.Text))
            {
                // A Device ID that fails the character check is replaced with the model default.
                // The SSID below is treated the same way.
                textBox_WLAN_Device_ID.Text = _tempsetting.Parameter_WLAN_Device_ID;
            }

            if (!CharCheck.Is0x20To0xFFExcept0x22(textBox_WLAN_SSID.Text))
            {
                textBox_WLAN_SSID.Text = _tempsetting.Parameter_WLAN_SSID;
            }

            // Each address is normalised, parsed and written back as IPAddress.ToString. Any
            // exception from these steps restores that field's default. The submask and gateway
            // blocks below work the same way.
            try
            {
                ipAddressControl_WLAN_IP.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_WLAN_IP.Text);
                var temp = System.Net.IPAddress.Parse(ipAddressControl_WLAN_IP.Text);
                ipAddressControl_WLAN_IP.Text = temp.ToString();
            }
            catch
            {
                ipAddressControl_WLAN_IP.Text = _tempsetting.Parameter_WLAN_IP;
            }

            try
            {
                ipAddressControl_WLAN_Submask.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_WLAN_Submask.Text);
                var temp = System.Net.IPAddress.Parse(ipAddressControl_WLAN_Submask.Text);
                ipAddressControl_WLAN_Submask.Text = temp.ToString();
            }
            catch
            {
                ipAddressControl_WLAN_Submask.Text = _tempsetting.Parameter_WLAN_Submask;
            }

            try
            {
                ipAddressControl_WLAN_Gateway.Text = IPAddressConverter.NormalizationIPv4(ipAddressControl_WLAN_Gateway.Text);
                var temp = System.Net.IPAddress.Parse(ipAddressControl_WLAN_Gateway.Text);
                ipAddressControl_WLAN_Gateway.Text = temp.ToString();
            }
            catch
            {
                ipAddressControl_WLAN_Gateway.Text = _tempsetting.Parameter_WLAN_Gateway;
            }

            //加密設定
            //WPA
            if (64 == textBox_WLAN_WPA_Key.Text.Length)//Hex Mode
            {
                // A 64-character key counts as hex. If it is not all hex it is replaced with the
                // default, and the result is upper-cased either way.
                if (!CharCheck.IsHex(textBox_WLAN_WPA_Key.Text))
                {
                    textBox_WLAN_WPA_Key.Text = _tempsetting.Parameter_WLAN_WPA_Key;
                }
                textBox_WLAN_WPA_Key.Text = textBox_WLAN_WPA_Key.Text.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
            }
            else//ASCII Mode
            {
                // A key of any other length is kept only if it is empty or longer than 7
                // characters and passes the character check. For example, a 5-character key gives
                // true for the first clause and is reset.
                if ((0 != textBox_WLAN_WPA_Key.Text.Length && !(7 < textBox_WLAN_WPA_Key.Text.Length)) || !CharCheck.Is0x20To0x7FExcept0x22(textBox_WLAN_WPA_Key.Text))
                {
                    textBox_WLAN_WPA_Key.Text = _tempsetting.Parameter_WLAN_WPA_Key;
                }
            }

            //WEP
            if (0 == comboBox_WLAN_WEP_InputType.SelectedIndex)//ASCII Mode
            {
                // In ASCII mode each key is checked on its own, and only the failing key is reset.
                if (!CharCheck.Is0x20To0x7F(textBox_WLAN_WEP_Key1.Text))
                {
                    textBox_WLAN_WEP_Key1.Text = _tempsetting.Parameter_WLAN_WEP_Key1;
                }
                if (!CharCheck.Is0x20To0x7F(textBox_WLAN_WEP_Key2.Text))
                {
                    textBox_WLAN_WEP_Key2.Text = _tempsetting.Parameter_WLAN_WEP_Key2;
                }
                if (!CharCheck.Is0x20To0x7F(textBox_WLAN_WEP_Key3.Text))
                {
                    textBox_WLAN_WEP_Key3.Text = _tempsetting.Parameter_WLAN_WEP_Key3;
                }
                if (!CharCheck.Is0x20To0x7F(textBox_WLAN_WEP_Key4.Text))
                {
                    textBox_WLAN_WEP_Key4.Text = _tempsetting.Parameter_WLAN_WEP_Key4;
                }
            }
            else//Hex Mode
            {
                // In hex mode a key must be hex and have an even length. For example, "ABC" is
                // hex, but its length of 3 is odd, so it is reset.
                if (!CharCheck.IsHex(textBox_WLAN_WEP_Key1.Text) || 0 != textBox_WLAN_WEP_Key1.Text.Length % 2)
                {//非十六進位 或 字元數不符合十六進位定義
                    // The default key is passed through Char0x20To0x7FToHex so that the restored
                    // value is in the same hex form as the field.
                    textBox_WLAN_WEP_Key1.Text = ConvertFunction.Char0x20To0x7FToHex(_tempsetting.Parameter_WLAN_WEP_Key1);
                }

                if (!CharCheck.IsHex(textBox_WLAN_WEP_Key2.Text) || 0 != textBox_WLAN_WEP_Key2.Text.Length % 2)
                {//非十六進位 或 字元數不符合十六進位定義
                    textBox_WLAN_WEP_Key2.Text = ConvertFunction.Char0x20To0x7FToHex(_tempsetting.Parameter_WLAN_WEP_Key2);
                }

                if (!CharCheck.IsHex(textBox_WLAN_WEP_Key3.Text) || 0 != textBox_WLAN_WEP_Key3.Text.Length % 2)
                {//非十六進位 或 字元數不符合十六進位定義
                    textBox_WLAN_WEP_Key3.Text = ConvertFunction.Char0x20To0x7FToHex(_tempsetting.Parameter_WLAN_WEP_Key3);
                }

                if (!CharCheck.IsHex(textBox_WLAN_WEP_Key4.Text) || 0 != textBox_WLAN_WEP_Key4.Text.Length % 2)
                {//非十六進位 或 字元數不符合十六進位定義
                    textBox_WLAN_WEP_Key4.Text = ConvertFunction.Char0x20To0x7FToHex(_tempsetting.Parameter_WLAN_WEP_Key4);
                }
            }

            // A non-empty key shorter than MaxLength is padded on the right with '0' characters.
            // For example, "ABC" with MaxLength 13 becomes "ABC0000000000". An empty key stays
            // empty.
            if (0 != textBox_WLAN_WEP_Key1.Text.Length)
            {
                if (textBox_WLAN_WEP_Key1.MaxLength != textBox_WLAN_WEP_Key1.Text.Length)
                {
                    textBox_WLAN_WEP_Key1.Text = textBox_WLAN_WEP_Key1.Text.PadRight(textBox_WLAN_WEP_Key1.MaxLength, '0');
                }
            }
            if (0 != textBox_WLAN_WEP_Key2.Text.Length)
            {
                if (textBox_WLAN_WEP_Key2.MaxLength != textBox_WLAN_WEP_Key2.Text.Length)
                {
                    textBox_WLAN_WEP_Key2.Text = textBox_WLAN_WEP_Key2.Text.PadRight(textBox_WLAN_WEP_Key2.MaxLength, '0');
                }
            }
            if (0 != textBox_WLAN_WEP_Key3.Text.Length)
            {
                if (textBox_WLAN_WEP_Key3.MaxLength != textBox_WLAN_WEP_Key3.Text.Length)
                {
                    textBox_WLAN_WEP_Key3.Text = textBox_WLAN_WEP_Key3.Text.PadRight(textBox_WLAN_WEP_Key3.MaxLength, '0');
                }
            }
            if (0 != textBox_WLAN_WEP_Key4.Text.Length)
            {
                if (textBox_WLAN_WEP_Key4.MaxLength != textBox_WLAN_WEP_Key4.Text.Length)
                {
                    textBox_WLAN_WEP_Key4.Text = textBox_WLAN_WEP_Key4.Text.PadRight(textBox_WLAN_WEP_Key4.MaxLength, '0');
                }
            }

            //802.1X Key
            if (!CharCheck.Is0x20To0x7FExcept0x22(textBox_WLAN_EAP_User_Name.Text))
            {
                // The user name and password are checked with the same character rule. Each one is
                // reset to the model default on its own.
                textBox_WLAN_EAP_User_Name.Text = _tempsetting.Parameter_WLAN_EAP_UserName;
            }

            if (!CharCheck.Is0x20To0x7FExcept0x22(textBox_WLAN_EAP_Password.Text))
            {
                textBox_WLAN_EAP_Password.Text = _tempsetting.Parameter_WLAN_EAP_Password;
            }
        }
    }
}

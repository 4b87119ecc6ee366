/*
 * Builds and decodes the text command strings that the PageParameter form exchanges with a printer
 * for two pages: LAN IPv6 settings and PPLZ general settings. Each GetData method turns the page
 * into a list of semicolon-terminated entries, a bare command number to read or
 * "command,length,value" to write, and counts the entries. It then hands the list to
 * ArgCommand.Setnvrr or Setnvrs. The Get button passes the read list and its count to
 * parentForm.GetParameter together with SetData_Page_LANIPV6, which is called back with each reply
 * and copies the checked value into its control. The PPLZ load and save methods move values
 * between the setting object and the page controls and replace out-of-range stored values with
 * defaults.
 */
using BarcodePrinter_API.Comm;
using Common_Method;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Printer_Utility
{
    public partial class PageParameter
    {
        #region ----- Page LAN IPV6 -----
        /// <summary>
        /// Reads the page (isGet false) or asks for it (isGet true) as one command list.
        /// commandCount is raised once for each entry appended, so the count handed on always
        /// matches the number of entries. A read request holds six entries; a write holds four.
        /// Only reads ask for the current and link-local addresses. Combo box settings are written
        /// as their selected index with a declared length of 1. Address texts are written with
        /// their own length, so "fe80::1" goes out as code,7,fe80::1.
        /// </summary>
        private string GetData_Page_LANIPV6(bool isGet, ref int commandCount)
        {
            // Starts as null; string += treats null as empty, so the first entry needs no special
            // case.
            string arg = null;

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLan6Mode);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLan6Mode, 1, comboBox_IPV6_Mode.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLan6AddrType);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLan6AddrType, 1, comboBox_IPV6_Address_Type.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLan6Ip);
            }
            else
            {
                string valueToSend = iPv6AddressControl_IP.Text;
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLan6Ip, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLan6Id);
            }
            else
            {
                string valueToSend = iPv6InterfaceIDControl_InterfaceID.Text;
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLan6Id, valueToSend.Length, valueToSend);
            }

            // The two current-address queries are read-only values and have no set counterpart, so
            // they are added and counted only when reading.
            if (isGet)
            {
                commandCount++;
                arg += string.Format("{0};", (int)ArgumentCommand.GetLanCurrentIp);
            }
            if (isGet)
            {
                commandCount++;
                arg += string.Format("{0};", (int)ArgumentCommand.GetLanCurrentLinkLocalIp);
            }

            // The wrap is chosen by direction, and the final count is passed with the list so the
            // receiver knows how many entries follow.
            if (isGet)
            {
                arg = ArgCommand.Setnvrr(false, commandCount, arg);
            }
            else
            {
                arg = ArgCommand.Setnvrs(false, commandCount, arg);
            }

            return arg;
        }

        /// <summary>
        /// Reply callback for one answer to the LAN IPv6 read list. It is called once per answered
        /// command and checks each value before putting it on the page. It returns an error text
        /// built by CombineString.ErrorDataForProgressBar when a value is rejected, or an empty
        /// string otherwise. UI changes go through Invoke so the control is updated on the form's
        /// own thread.
        /// </summary>
        private string SetData_Page_LANIPV6(object form, ReceiveFormat src)
        {
            string tempString;
            PageParameter myForm = (PageParameter)form;

            // Replies with command numbers below 2000 carry a binary number in Data; higher
            // numbers carry ASCII text, so value stays 0 for them and is not used.
            uint value = 0;
            if (src.Command < 2000)
            {
                value = ByteArrayConverter.ToUInt32(src.Data);
            }

            switch (src.Command)
            {
                case (int)(ArgumentCommand.GetLan6Mode):
                    // An index the combo box cannot show is reported with the field's label text
                    // rather than applied; value is unsigned, so only the upper bound needs
                    // checking.
                    if (!(value < myForm.comboBox_IPV6_Mode.Items.Count))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Mode.Text, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_IPV6_Mode.SelectedIndex = (int)value));
                    break;
                case (int)(ArgumentCommand.GetLan6AddrType):
                    if (!(value < myForm.comboBox_IPV6_Address_Type.Items.Count))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Address_Type.Text, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_IPV6_Address_Type.SelectedIndex = (int)value));
                    break;
                case (int)(ArgumentCommand.GetLan6Ip):
                    // The address comes back as ASCII text and is parsed before use. A reply that
                    // does not parse as an IP address is reported instead of being shown.
                    tempString = System.Text.Encoding.ASCII.GetString(src.Data);
                    System.Net.IPAddress currentIPAddress;
                    if (!System.Net.IPAddress.TryParse(tempString, out currentIPAddress))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_IPV6_IP_Address.Text, tempString);
                    }
                    tempString = TCPConnection.IPAddressNonTransitional(true, currentIPAddress);
                    myForm.Invoke(new Action(() => myForm.iPv6AddressControl_IP.Text = tempString));
                    break;
                case (int)(ArgumentCommand.GetLan6Id):
                    tempString = System.Text.Encoding.ASCII.GetString(src.Data);
                    // The interface ID has only the last four groups of an address. Four zero
                    // groups are put in front so IPAddress.TryParse sees a full address. For
                    // example, "1:2:3:4" becomes "0000:0000:0000:0000:1:2:3:4".
                    if (!System.Net.IPAddress.TryParse("0000:0000:0000:0000:" + tempString, out currentIPAddress))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Interface_ID.Text, tempString);
                    }
                    tempString = TCPConnection.IPAddressNonTransitional(true, currentIPAddress);
                    // After formatting, the first 20 characters, the length of the added prefix,
                    // are removed to leave the interface ID. This assumes the formatted text
                    // begins with that same prefix.
                    tempString = tempString.Remove(0, "0000:0000:0000:0000:".Length);
                    myForm.Invoke(new Action(() => myForm.iPv6InterfaceIDControl_InterfaceID.Text = tempString));
                    break;
                case (int)(ArgumentCommand.GetLanCurrentIp):
                    tempString = System.Text.Encoding.ASCII.GetString(src.Data);
                    if (!System.Net.IPAddress.TryParse(tempString, out currentIPAddress))
                    {
                        return CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_CURRENT_IP_ADDRESS"), tempString);
                    }
                    tempString = TCPConnection.IPAddressNonTransitional(true, currentIPAddress);
                    myForm.Invoke(new Action(() => myForm.iPv6AddressControl_Current_IP.Text = tempString));
                    break;
                case (int)(ArgumentCommand.GetLanCurrentLinkLocalIp):
                    tempString = System.Text.Encoding.ASCII.GetString(src.Data);
                    if (!System.Net.IPAddress.TryParse(tempString, out currentIPAddress))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_Current_LinkLocal_Address.Text, tempString);
                    }
                    tempString = TCPConnection.IPAddressNonTransitional(true, currentIPAddress);
                    myForm.Invoke(new Action(() => myForm.iPv6AddressControl_Current_LinkLocal.Text = tempString));
                    break;
                // An unexpected command shows an error box but still falls through to the empty
                // return, so it does not count as a data error.
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }


            // An empty string tells the caller that this reply was accepted.
            return string.Empty;
        }

        /// <summary>
        /// Writes the whole IPv6 page after the user confirms. ModifyData_Page_LANIPV6 runs before
        /// the command list is built, so the list is made from the values it leaves in the
        /// controls. The list is then wrapped by ArgCommand.SendCommand and sent through
        /// parentForm.SendData.
        /// </summary>
        private void button_LANIPV6_Send_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            int nCommandCount = 0;
            ModifyData_Page_LANIPV6();
            string fieldValue = GetData_Page_LANIPV6(false, ref nCommandCount);
            fieldValue = ArgCommand.SendCommand(fieldValue, true);
            parentForm.SendData(fieldValue, true, null);
        }

        /// <summary>
        /// Reads the IPv6 page. The count from GetData_Page_LANIPV6 is passed with the list so
        /// GetParameter can expect that many replies, and each reply goes to SetData_Page_LANIPV6.
        /// </summary>
        private void button_LANIPV6_Get_Click(object sender, EventArgs e)
        {
            int nCommandCount = 0;
            string fieldValue = GetData_Page_LANIPV6(true, ref nCommandCount);
            parentForm.GetParameter(fieldValue, nCommandCount, SetData_Page_LANIPV6, false);
        }
        #endregion ----- Page LAN IPV6 -----








        #region ----- Page PPLZ General -----
        #region ----- Label -----
        /// <summary>
        /// Label width kept in setting.AppInfo rather than in a control. Before it is sent,
        /// GetData_Page_PPLZGeneral converts it with UnitConverter.MM0_1ToMM0_01.
        /// </summary>
        public int CurrentPPLZLabelWidth
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_LabelWidth;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_LabelWidth = value;
            }
        }
        /// <summary>
        /// Label height kept in setting.AppInfo. Unlike the width, it is sent without conversion.
        /// </summary>
        public int CurrentPPLZLabelHeightContinuous
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_LabelHeight;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_LabelHeight = value;
            }
        }
        #endregion ----- Label -----
        #region ----- POS -----
        /// <summary>
        /// Horizontal print position kept in setting.AppInfo and sent as its plain integer text.
        /// </summary>
        public int CurrentPPLZPositionX
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_PositionX;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_PositionX = value;
            }
        }
        /// <summary>
        /// Vertical print position kept in setting.AppInfo and sent as its plain integer text.
        /// </summary>
        public int CurrentPPLZPositionY
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_PositionY;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_PositionY = value;
            }
        }
        #endregion ----- POS -----
        #region ----- Media Supply Features -----
        /// <summary>
        /// Tear-off point kept in setting.AppInfo. It is converted with MM0_1ToMM0_01 before it is
        /// sent, like the label width.
        /// </summary>
        public int CurrentPPLZTearOff
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_TearOff;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_TearOff = value;
            }
        }
        /// <summary>
        /// Cutter point kept in setting.AppInfo. It is converted with MM0_1ToMM0_01 before it is
        /// sent.
        /// </summary>
        public int CurrentPPLZCutter
        {
            get
            {
                return setting.AppInfo.Parameter_PPLZGeneral_Cutter;
            }
            set
            {
                setting.AppInfo.Parameter_PPLZGeneral_Cutter = value;
            }
        }
        #endregion ----- Media Supply Features -----
        #region ----- High Density -----
        /// <summary>
        /// Auto Value : print detect height value
        /// </summary>
        public int CurrentPPLZLabelHeightDetect { get; set; }
        #endregion ----- High Density -----

        /// <summary>
        /// Fills the PPLZ page from stored values. Each combo box index is checked against the item
        /// count. An index outside 0 to Count-1 is replaced by the default from a new XML instance,
        /// and the corrected value is also written back into paraValue. Label and position values
        /// are stored first, and then the unit handlers are invoked. The method ends by normalising
        /// the password field.
        /// </summary>
        private void LoadSetting_PPLZGeneral(ref XML paraValue)
        {
            // Drops one item from each of two combo boxes when they hold their full lists. This
            // runs before the stored indices are checked, so an index that pointed at a removed or
            // later item now falls back to its default.
            if (4 == comboBox_PPLZ_Control_AutoCalibration.Items.Count)
            {
                comboBox_PPLZ_Control_AutoCalibration.Items.RemoveAt(3);
            }
            if (5 == comboBox_PPLZ_Control_CalibrationMode.Items.Count)
            {
                comboBox_PPLZ_Control_CalibrationMode.Items.RemoveAt(2);
            }

            XML defValue = new XML();

            if (!(0 <= paraValue.Parameter_PPLZGeneral_SensorTypeIndex && paraValue.Parameter_PPLZGeneral_SensorTypeIndex < comboBox_PPLZ_Supply_SensorType.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_SensorTypeIndex = defValue.Parameter_PPLZGeneral_SensorTypeIndex;
            }
            comboBox_PPLZ_Supply_SensorType.SelectedIndex = paraValue.Parameter_PPLZGeneral_SensorTypeIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_PrintMethodIndex && paraValue.Parameter_PPLZGeneral_PrintMethodIndex < comboBox_PPLZ_Supply_PrintMethod.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_PrintMethodIndex = defValue.Parameter_PPLZGeneral_PrintMethodIndex;
            }
            comboBox_PPLZ_Supply_PrintMethod.SelectedIndex = paraValue.Parameter_PPLZGeneral_PrintMethodIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_FeedKeyIndex && paraValue.Parameter_PPLZGeneral_FeedKeyIndex < comboBox_PPLZ_Control_FeedKey.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_FeedKeyIndex = defValue.Parameter_PPLZGeneral_FeedKeyIndex;
            }
            comboBox_PPLZ_Control_FeedKey.SelectedIndex = paraValue.Parameter_PPLZGeneral_FeedKeyIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex && paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex < comboBox_PPLZ_Control_AutoHeadCheck.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex = defValue.Parameter_PPLZGeneral_AutoHeadCheckIndex;
            }
            comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex = paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex && paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex < comboBox_PPLZ_Control_AutoCalibration.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex = defValue.Parameter_PPLZGeneral_AutoCalibrationIndex;
            }
            comboBox_PPLZ_Control_AutoCalibration.SelectedIndex = paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex && paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex < comboBox_PPLZ_Control_ReprintAfterError.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex = defValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex;
            }
            comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex = paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_MultipleLabelIndex && paraValue.Parameter_PPLZGeneral_MultipleLabelIndex < comboBox_PPLZ_Supply_MultipleLabel.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_MultipleLabelIndex = defValue.Parameter_PPLZGeneral_MultipleLabelIndex;
            }
            comboBox_PPLZ_Supply_MultipleLabel.SelectedIndex = paraValue.Parameter_PPLZGeneral_MultipleLabelIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_CalibrationModeIndex && paraValue.Parameter_PPLZGeneral_CalibrationModeIndex < comboBox_PPLZ_Control_CalibrationMode.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_CalibrationModeIndex = defValue.Parameter_PPLZGeneral_CalibrationModeIndex;
            }
            comboBox_PPLZ_Control_CalibrationMode.SelectedIndex = paraValue.Parameter_PPLZGeneral_CalibrationModeIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_CutModeIndex && paraValue.Parameter_PPLZGeneral_CutModeIndex < comboBox_PPLZ_Control_CutMode.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_CutModeIndex = defValue.Parameter_PPLZGeneral_CutModeIndex;
            }
            comboBox_PPLZ_Control_CutMode.SelectedIndex = paraValue.Parameter_PPLZGeneral_CutModeIndex;


            if (!(0 <= paraValue.Parameter_PPLZGeneral_BuzzerIndex && paraValue.Parameter_PPLZGeneral_BuzzerIndex < comboBox_PPLZ_Buzzer_Buzzer.Items.Count))
            {
                paraValue.Parameter_PPLZGeneral_BuzzerIndex = defValue.Parameter_PPLZGeneral_BuzzerIndex;
            }
            comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex = paraValue.Parameter_PPLZGeneral_BuzzerIndex;

            comboBox_PPLZ_DateTimeMode.SelectedIndex = paraValue.Parameter_PPLZGeneral_DateTimeModeIndex;



            // Darkness outside the control's Minimum..Maximum falls back to the default. Setting
            // Value out of range would throw, so the check has to come first.
            if (!(numericUpDown_PPLZ_PrintDarkness.Minimum <= paraValue.Parameter_PPLZGeneral_PrintDarkness && paraValue.Parameter_PPLZGeneral_PrintDarkness <= numericUpDown_PPLZ_PrintDarkness.Maximum))
            {
                paraValue.Parameter_PPLZGeneral_PrintDarkness = defValue.Parameter_PPLZGeneral_PrintDarkness;
            }
            numericUpDown_PPLZ_PrintDarkness.Value = paraValue.Parameter_PPLZGeneral_PrintDarkness;

            // Speed limits come from Constant. Unlike darkness, a stored speed out of range is
            // clamped rather than reset. A value above PrintSpeedMax becomes PrintSpeedMax, and
            // one below PrintSpeedMin becomes PrintSpeedMin.
            numericUpDown_PPLZ_PrintSpeed.Minimum = Constant.PrintSpeedMin;
            numericUpDown_PPLZ_PrintSpeed.Maximum = Constant.PrintSpeedMax;
            paraValue.Parameter_PPLZGeneral_PrintSpeed = (int)Math.Max(paraValue.Parameter_PPLZGeneral_PrintSpeed, numericUpDown_PPLZ_PrintSpeed.Minimum);
            paraValue.Parameter_PPLZGeneral_PrintSpeed = (int)Math.Min(paraValue.Parameter_PPLZGeneral_PrintSpeed, numericUpDown_PPLZ_PrintSpeed.Maximum);
            numericUpDown_PPLZ_PrintSpeed.Value = paraValue.Parameter_PPLZGeneral_PrintSpeed;
            
            
            // The label size goes straight into setting.AppInfo. The detected height is cleared,
            // and then the label unit handler is called directly with null arguments, so it runs
            // with these new values already in place.
            setting.AppInfo.Parameter_PPLZGeneral_LabelWidth = paraValue.Parameter_PPLZGeneral_LabelWidth;
            setting.AppInfo.Parameter_PPLZGeneral_LabelHeight = paraValue.Parameter_PPLZGeneral_LabelHeight;
            CurrentPPLZLabelHeightDetect = 0;
            comboBox_PPLZ_Label_Unit_SelectedIndexChanged(null, null);

            // Position, tear-off and cutter values are stored before the position unit handler is
            // called for the same reason.
            CurrentPPLZPositionX = paraValue.Parameter_PPLZGeneral_PositionX;
            CurrentPPLZPositionY = paraValue.Parameter_PPLZGeneral_PositionY;

            CurrentPPLZTearOff = paraValue.Parameter_PPLZGeneral_TearOff;
            CurrentPPLZCutter = paraValue.Parameter_PPLZGeneral_Cutter;
            comboBox_PPLZ_POS_Unit_SelectedIndexChanged(null, null);



            // BigGap is stored in tenths and shown in the control's unit, so the control limits
            // are multiplied by 10 for the check. A control range of 0 to 10 accepts stored values
            // 0 to 100. The value is then shown through MM0_1ToMM.
            if (!(numericUpDown_PPLZ_BigGap.Minimum * 10 <= paraValue.Parameter_PPLZGeneral_BigGap && paraValue.Parameter_PPLZGeneral_BigGap <= numericUpDown_PPLZ_BigGap.Maximum * 10))
            {
                paraValue.Parameter_PPLZGeneral_BigGap = defValue.Parameter_PPLZGeneral_BigGap;
            }
            numericUpDown_PPLZ_BigGap.Value = UnitConverter.MM0_1ToMM(paraValue.Parameter_PPLZGeneral_BigGap);

            // Pads a non-empty password to full length, so a loaded page is already in the form
            // that is sent.
            ModifyData_Page_PPLZ();
        }

        /// <summary>
        /// Copies the PPLZ page back into setting.AppInfo, doing the reverse of
        /// LoadSetting_PPLZGeneral. The password is padded first. The label and position Leave
        /// handlers are called directly with null arguments before BigGap is converted back to
        /// tenths with MMToMM0_1.
        /// </summary>
        private void SaveSetting_PPLZGeneral()
        {
            ModifyData_Page_PPLZ();


            XML saveValue = setting.AppInfo;
            saveValue.Parameter_PPLZGeneral_SensorTypeIndex = comboBox_PPLZ_Supply_SensorType.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_PrintMethodIndex = comboBox_PPLZ_Supply_PrintMethod.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_FeedKeyIndex = comboBox_PPLZ_Control_FeedKey.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_AutoHeadCheckIndex = comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_AutoCalibrationIndex = comboBox_PPLZ_Control_AutoCalibration.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex = comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_MultipleLabelIndex = comboBox_PPLZ_Supply_MultipleLabel.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_CalibrationModeIndex = comboBox_PPLZ_Control_CalibrationMode.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_CutModeIndex = comboBox_PPLZ_Control_CutMode.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_BuzzerIndex = comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex;
            saveValue.Parameter_PPLZGeneral_DateTimeModeIndex = comboBox_PPLZ_DateTimeMode.SelectedIndex;

            saveValue.Parameter_PPLZGeneral_PrintDarkness = (int)numericUpDown_PPLZ_PrintDarkness.Value;
            saveValue.Parameter_PPLZGeneral_PrintSpeed = (int)numericUpDown_PPLZ_PrintSpeed.Value;


            numericUpDown_PPLZ_Label_Leave(null, null);
            numericUpDown_PPLZ_Position_Leave(null, null);

            saveValue.Parameter_PPLZGeneral_BigGap = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_BigGap.Value);
        }

        /// <summary>
        /// Left-pads a non-empty LCD password with '0' to the text box MaxLength. With MaxLength 4,
        /// "12" becomes "0012". An empty password is left empty, and that means no password is
        /// sent. The assertion checks in debug builds that the text is either empty or exactly
        /// MaxLength long.
        /// </summary>
        private void ModifyData_Page_PPLZ()
        {
            if (!string.IsNullOrEmpty(textBox_PPLZ_LCD_Password.Text))
            {
                int difference = textBox_PPLZ_LCD_Password.MaxLength - textBox_PPLZ_LCD_Password.Text.Length;
                if (difference != 0)
                {
                    textBox_PPLZ_LCD_Password.Text = textBox_PPLZ_LCD_Password.Text.PadLeft(textBox_PPLZ_LCD_Password.MaxLength, '0');
                }
            }
            Debug.Assert(string.IsNullOrEmpty(textBox_PPLZ_LCD_Password.Text) ||
                textBox_PPLZ_LCD_Password.MaxLength == textBox_PPLZ_LCD_Password.Text.Length);
        }

        /// <summary>
        /// Builds the PPLZ general page as one command list, for reading or writing depending on
        /// isGet. Every appended entry must be matched by one commandCount increment, because the
        /// count is passed on with the list. Entries depend on page state: print method only when
        /// its combo box is enabled, the password only when its box is visible, and the date and
        /// time on a write only for modes 1 and 2.
        /// </summary>
        private string GetData_Page_PPLZGeneral(bool isGet, ref int commandCount)
        {
            string arg = null;

            // One increment covers the sensor group. On a read a second increment is made, because
            // two queries are appended.
            commandCount++;
            if (isGet)
            {
                commandCount++;
                arg += string.Format("{0};", (int)ArgumentCommand.GetSensorIdentification);
                arg += string.Format("{0};", (int)ArgumentCommand.GetMediaSensor);
            }
            else
            {
                switch (comboBox_PPLZ_Supply_SensorType.SelectedIndex)
                {
                    // Sensor type 0 writes media sensor 1 and identification "0". Type 1 writes
                    // media sensor 0 and identification "2". Each of these adds a second entry and
                    // a second increment.
                    case 0:
                        commandCount++;
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetMediaSensor, 1, 1);
                        string valueToSend = "0";
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetSensorIdentification, valueToSend.Length, valueToSend);
                        break;
                    case 1:
                        commandCount++;
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetMediaSensor, 1, 0);
                        valueToSend = "2";
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetSensorIdentification, valueToSend.Length, valueToSend);
                        break;
                    // Sensor type 2 writes only the media sensor setting, so the single increment
                    // above is enough.
                    case 2:
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetMediaSensor, 1, 2);
                        break;
                    default:
                        break;
                }
            }


            // A disabled print method box leaves the command out entirely, both when reading and
            // when writing.
            if (comboBox_PPLZ_Supply_PrintMethod.Enabled)
            {
                commandCount++;
                if (isGet)
                {
                    arg += string.Format("{0};", (int)ArgumentCommand.GetPrintMethod);
                }
                else
                {
                    arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetPrintMethod, 1, comboBox_PPLZ_Supply_PrintMethod.SelectedIndex);
                }
            }


            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetFeedKey);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetFeedKey, 1, comboBox_PPLZ_Control_FeedKey.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetAutoHeadCheck);//Print Head Check
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetAutoHeadCheck, 1, comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex);//Print Head Check
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCalibration);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCalibration, 1, comboBox_PPLZ_Control_AutoCalibration.SelectedIndex);
            }


            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetErrorRePrint);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetErrorRePrint, 1, comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetDetectBlackLine);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetDetectBlackLine, 1, comboBox_PPLZ_Supply_MultipleLabel.SelectedIndex);
            }

            //Calibration Mode
            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCalibrationMode);
            }
            else
            {
                // The value sent is the Command field of the CalibrationModeList entry at the
                // selected index, not the index itself, so the wire value can differ from the
                // position in the combo box.
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCalibrationMode, 1, Constant.CalibrationModeList[comboBox_PPLZ_Control_CalibrationMode.SelectedIndex].Command);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCutMode);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCutMode, 1, comboBox_PPLZ_Control_CutMode.SelectedIndex);
            }


            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetBuzzer);
            }
            else
            {
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetBuzzer, 1, comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex);
            }


            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCmdQueryDarkness);
            }
            else
            {
                // The decimal control value is written with the invariant culture so the text does
                // not depend on local number settings. Its length is taken from that same text.
                string valueToSend = numericUpDown_PPLZ_PrintDarkness.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCmdModifyDarkness, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCmdQuerySpeed);
            }
            else
            {
                string valueToSend = numericUpDown_PPLZ_PrintSpeed.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCmdModifySpeed, valueToSend.Length, valueToSend);
            }



            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLabelWidth);
            }
            else
            {
                // The stored width is converted with MM0_1ToMM0_01 and cut to an integer before it
                // is sent.
                string valueToSend = ((int)UnitConverter.MM0_1ToMM0_01(CurrentPPLZLabelWidth)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLabelWidth, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                // The label height query also asks for the gap length, counted by the increment
                // above plus this one.
                commandCount++;
                arg += string.Format("{0};", (int)ArgumentCommand.GetLabelHeight);
                arg += string.Format("{0};", (int)ArgumentCommand.GetGapLength);
            }
            else
            {
                string valueToSend = CurrentPPLZLabelHeightContinuous.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLabelHeight, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLabelPointX);
            }
            else
            {
                string valueToSend = CurrentPPLZPositionX.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLabelPointX, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetLabelPointY);
            }
            else
            {
                string valueToSend = CurrentPPLZPositionY.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLabelPointY, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetTearPoint);
            }
            else
            {
                string valueToSend = ((int)UnitConverter.MM0_1ToMM0_01(CurrentPPLZTearOff)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetTearPoint, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetCutterPoint);
            }
            else
            {
                string valueToSend = ((int)UnitConverter.MM0_1ToMM0_01(CurrentPPLZCutter)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCutterPoint, valueToSend.Length, valueToSend);
            }

            commandCount++;
            if (isGet)
            {
                arg += string.Format("{0};", (int)ArgumentCommand.GetIndentValue);
            }
            else
            {
                // The gap from the BigGap control is converted back to tenths with MMToMM0_1, the
                // same unit LoadSetting_PPLZGeneral stores, and sent as the indent value.
                int gap = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_BigGap.Value);
                string valueToSend = gap.ToString(System.Globalization.CultureInfo.InvariantCulture);
                arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetIndentValue, valueToSend.Length, valueToSend);
            }


            //DateTime
            if (isGet)
            {
                commandCount++;
                arg += string.Format("{0};", (int)ArgumentCommand.GetCmdDateTimeMode);
            }
            else
            {
                string valueToSend;
                switch (comboBox_PPLZ_DateTimeMode.SelectedIndex)
                {
                    case 0://field
                        break;
                    // Mode 1 sends the PC's current local time. Its "yyyy/MM/dd HH:mm:ss" text is
                    // always 19 characters, so the declared length is 19.
                    case 1://now
                        commandCount++;
                        valueToSend = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCmdDateTimeMode, valueToSend.Length, valueToSend);
                        break;
                    // Mode 2 joins the date from one picker with hours and minutes from the other
                    // and fixes the seconds at ":00". This gives the same 19-character layout as
                    // mode 1.
                    case 2://manual
                        commandCount++;
                        valueToSend = dateTimePicker_PPLZ_Date.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture) + " " +
                                      dateTimePicker_PPLZ_Time.Value.ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture) + ":00";
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetCmdDateTimeMode, valueToSend.Length, valueToSend);
                        break;
                    default:
                        break;
                }
            }

            // The password is handled only while its text box is visible. On a write an empty box
            // sends nothing, so the printer's password is left as it is.
            if (textBox_PPLZ_LCD_Password.Visible)
            {
                if (isGet)
                {
                    commandCount++;
                    arg += string.Format("{0};", (int)ArgumentCommand.GetLockPassword);
                }
                else
                {
                    if (!string.IsNullOrEmpty(textBox_PPLZ_LCD_Password.Text))
                    {
                        commandCount++;
                        // The text was already padded to MaxLength by ModifyData_Page_PPLZ, so the
                        // declared length equals MaxLength whenever a password is sent.
                        arg += string.Format("{0},{1},{2};", (int)ArgumentCommand.SetLockPassword, textBox_PPLZ_LCD_Password.Text.Length, textBox_PPLZ_LCD_Password.Text);
                    }
                }
            }


            // The list is wrapped by direction, the same way GetData_Page_LANIPV6 does it, with
            // the final count.
            if (isGet)
            {
                arg = ArgCommand.Setnvrr(false, commandCount, arg);
            }
            else
            {
                arg = ArgCommand.Setnvrs(false, commandCount, arg);
            }

            return arg;
        }
        #endregion ----- Page PPLZ General -----




    }
}

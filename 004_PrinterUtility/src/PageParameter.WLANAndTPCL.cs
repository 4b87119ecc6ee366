/*
 * Handles the WLAN and TPCL general settings of the parameter page. The WLAN handlers turn each
 * combo's text into a code, enable or disable the dependent fields from that code, switch WEP keys
 * between ASCII and hex form, filter key input, and send or request WLAN parameters through
 * parentForm. For TPCL, LoadSetting_TPCLGeneral checks stored values against each control's range
 * and fills the controls, and SaveSetting_TPCLGeneral copies them back into setting.AppInfo. Both
 * run ModifyData_Page_TPCL so the serial number is normalized. GetData_Page_TPCLGeneral builds
 * either a request or a write command, plus the entry count its wrapper needs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using FlexFieldControlLib;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        #region Data_WLAN

        #region Event

        private void comboBox_WLAN_WEP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // StringToCode maps the shown text to a code. A result of -1 disables the whole WEP
            // group below.
            CurrentWEP = StringToCode(Constant.strWEP, comboBox_WLAN_WEP.Text);

            // Code 0 keeps the WEP combo usable but turns off the key index, input type and all
            // four key boxes. Any other non-negative code turns them all on.
            bool stateWEP = -1 == CurrentWEP ? false : true;
            bool stateWEPOther = (-1 != CurrentWEP && 0 != CurrentWEP) ? true : false;

            comboBox_WLAN_WEP.Enabled = stateWEP;
            comboBox_WLAN_WEP_KeyIndex.Enabled = stateWEPOther;
            comboBox_WLAN_WEP_InputType.Enabled = stateWEPOther;
            textBox_WLAN_WEP_Key1.Enabled = stateWEPOther;
            textBox_WLAN_WEP_Key2.Enabled = stateWEPOther;
            textBox_WLAN_WEP_Key3.Enabled = stateWEPOther;
            textBox_WLAN_WEP_Key4.Enabled = stateWEPOther;
        }

        private void comboBox_WLAN_WPA_Encryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The key box also depends on CurrentAuthentication as it was last stored, so
            // authentication codes 4 and 5 keep it disabled whatever encryption is picked here.
            CurrentWPAEncryption = StringToCode(Constant.strWPAEncryption, comboBox_WLAN_WPA_Encryption.Text);

            bool stateWPAEncryption = -1 == CurrentWPAEncryption ? false : true;
            bool stateWPAOther = (-1 != CurrentWPAEncryption && 4 != CurrentAuthentication && 5 != CurrentAuthentication) ? true : false;

            comboBox_WLAN_WPA_Encryption.Enabled = stateWPAEncryption;
            textBox_WLAN_WPA_Key.Enabled = stateWPAOther;
        }

        private void comboBox_WLAN_EAP_Method_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The user name follows only the validity of the code. The password is also disabled
            // for code 1.
            CurrentEAP = StringToCode(Constant.strEAP, comboBox_WLAN_EAP_Method.Text);

            bool stateEAP = -1 == CurrentEAP ? false : true;
            bool stateEAPOther = (-1 != CurrentEAP && 1 != CurrentEAP) ? true : false;

            comboBox_WLAN_EAP_Method.Enabled = stateEAP;
            textBox_WLAN_EAP_User_Name.Enabled = stateEAP;
            textBox_WLAN_EAP_Password.Enabled = stateEAPOther;
        }

        private void comboBox_WLAN_InputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The keys are read before any conversion so each box converts its own current text.
            // The XML loaded for the current model supplies fallback keys when a conversion
            // throws.
            XML xml = new XML();
            string key1 = textBox_WLAN_WEP_Key1.Text;
            string key2 = textBox_WLAN_WEP_Key2.Text;
            string key3 = textBox_WLAN_WEP_Key3.Text;
            string key4 = textBox_WLAN_WEP_Key4.Text;

            xml.Init2(setting.AppInfo.Main_CurrentModel);

            // CurrentWEPInputType remembers the last applied mode. Reselecting the same index
            // returns early, so text already in the target form is not converted twice.
            if (CurrentWEPInputType == comboBox_WLAN_WEP_InputType.SelectedIndex) { return; }
            CurrentWEPInputType = comboBox_WLAN_WEP_InputType.SelectedIndex;
            // Index 0 means ASCII, where each hex key is decoded back to characters. If decoding
            // fails, the model's stored key is shown as it is.
            if (0 == comboBox_WLAN_WEP_InputType.SelectedIndex)//ascii
            {
                try
                {
                    textBox_WLAN_WEP_Key1.Text = Common_Method.ConvertFunction.HexToChar0x20To0x7F(key1);
                }
                catch { textBox_WLAN_WEP_Key1.Text = xml.Parameter_WLAN_WEP_Key1; }
                try
                {
                    textBox_WLAN_WEP_Key2.Text = Common_Method.ConvertFunction.HexToChar0x20To0x7F(key2);
                }
                catch { textBox_WLAN_WEP_Key2.Text = xml.Parameter_WLAN_WEP_Key2; }
                try
                {
                    textBox_WLAN_WEP_Key3.Text = Common_Method.ConvertFunction.HexToChar0x20To0x7F(key3);
                }
                catch { textBox_WLAN_WEP_Key3.Text = xml.Parameter_WLAN_WEP_Key3; }
                try
                {
                    textBox_WLAN_WEP_Key4.Text = Common_Method.ConvertFunction.HexToChar0x20To0x7F(key4);
                }
                catch { textBox_WLAN_WEP_Key4.Text = xml.Parameter_WLAN_WEP_Key4; }

                // ASCII keys are limited to 13 characters, half the 26 allowed in hex mode.
                textBox_WLAN_WEP_Key1.MaxLength = 13;
                textBox_WLAN_WEP_Key2.MaxLength = 13;
                textBox_WLAN_WEP_Key3.MaxLength = 13;
                textBox_WLAN_WEP_Key4.MaxLength = 13;
            }
            else//hex
            {
                textBox_WLAN_WEP_Key1.MaxLength = 26;
                textBox_WLAN_WEP_Key2.MaxLength = 26;
                textBox_WLAN_WEP_Key3.MaxLength = 26;
                textBox_WLAN_WEP_Key4.MaxLength = 26;

                // In hex mode the fallback key from the model is converted to hex too, so stored
                // keys are treated as characters in both branches.
                try
                {
                    textBox_WLAN_WEP_Key1.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(key1);
                }
                catch { textBox_WLAN_WEP_Key1.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(xml.Parameter_WLAN_WEP_Key1); }
                try
                {
                    textBox_WLAN_WEP_Key2.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(key2);
                }
                catch { textBox_WLAN_WEP_Key2.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(xml.Parameter_WLAN_WEP_Key2); }
                try
                {
                    textBox_WLAN_WEP_Key3.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(key3);
                }
                catch { textBox_WLAN_WEP_Key3.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(xml.Parameter_WLAN_WEP_Key3); }
                try
                {
                    textBox_WLAN_WEP_Key4.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(key4);
                }
                catch { textBox_WLAN_WEP_Key4.Text = Common_Method.ConvertFunction.Char0x20To0x7FToHex(xml.Parameter_WLAN_WEP_Key4); }
            }
        }

        /// <summary>
        /// Restricts typing in the WEP key boxes to the current input type. Setting Handled to true
        /// discards the keystroke.
        /// </summary>
        private void textBox_WLAN_WEP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace always pass, so editing still works in either
            // mode.
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                if (0 == comboBox_WLAN_WEP_InputType.SelectedIndex)
                {
                    // ASCII mode accepts only characters that Is0x20To0x7F allows. Any other index
                    // falls through to the hex check.
                    if (Common_Method.CharCheck.Is0x20To0x7F(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
                else
                {
                    if (Common_Method.CharCheck.IsHex(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation first, so answering No leaves the printer and the fields
        /// untouched.
        /// </summary>
        private void button_WLAN_Send_Click(object sender, EventArgs e)
        {
            string command;
            int commandCount = 0;

            if (DialogResult.No == MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // The page data is normalized before the write command is built from it, so the
            // command carries the corrected values.
            ModifyData_Page_WLAN();
            command = GetData_Page_WLAN(false, ref commandCount);

            // The set command is wrapped by ArgCommand.SendCommand before parentForm transmits it.
            command = ArgCommand.SendCommand(command, true);
            parentForm.SendData(command, true, null);

            // After sending, all four WEP keys, the WPA key and the EAP password are blanked on
            // screen. The other WLAN fields keep their values.
            textBox_WLAN_WEP_Key1.Text = "";
            textBox_WLAN_WEP_Key2.Text = "";
            textBox_WLAN_WEP_Key3.Text = "";
            textBox_WLAN_WEP_Key4.Text = "";
            textBox_WLAN_WPA_Key.Text = "";
            textBox_WLAN_EAP_Password.Text = "";
        }

        /// <summary>
        /// Builds the request form of the WLAN command. GetParameter receives the entry count and
        /// SetData_Page_WLAN as the handler for the reply.
        /// </summary>
        private void button_WLAN_Get_Click(object sender, EventArgs e)
        {
            string command;
            int commandCount = 0;

            command = GetData_Page_WLAN(true, ref commandCount);

            parentForm.GetParameter(command, commandCount, SetData_Page_WLAN, false);
        }
        #endregion
        #endregion

        /// <summary>
        /// paraValue is passed by ref, so any out-of-range value replaced with a default here is
        /// also corrected in the caller's object.
        /// </summary>
        private void LoadSetting_TPCLGeneral(ref XML paraValue)
        {
            // A fourth auto-calibration item is removed, leaving three. An index of 3 then fails
            // the range check below and falls back to the default.
            if (4 == comboBox_TPCL_Control_AutoCalibration.Items.Count)
            {
                comboBox_TPCL_Control_AutoCalibration.Items.RemoveAt(3);
            }

            // A new XML instance provides the default for each field. Each check rejects negative
            // indexes and indexes at or past the combo's item count.
            XML defValue = new XML();

            if (0 > paraValue.Parameter_TPCLGeneral_CharCodeIndex || paraValue.Parameter_TPCLGeneral_CharCodeIndex >= comboBox_TPCL_Image_CharCode.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_CharCodeIndex = defValue.Parameter_TPCLGeneral_CharCodeIndex;
            }
            comboBox_TPCL_Image_CharCode.SelectedIndex = paraValue.Parameter_TPCLGeneral_CharCodeIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_ZeroFontIndex || paraValue.Parameter_TPCLGeneral_ZeroFontIndex >= comboBox_TPCL_Image_ZeroFont.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_ZeroFontIndex = defValue.Parameter_TPCLGeneral_ZeroFontIndex;
            }
            comboBox_TPCL_Image_ZeroFont.SelectedIndex = paraValue.Parameter_TPCLGeneral_ZeroFontIndex;

            // The EURO code is checked against the numeric control's own Minimum and Maximum, not
            // against an item count.
            if (numericUpDown_TPCL_Image_EUROCode.Minimum > paraValue.Parameter_TPCLGeneral_EUROCode || paraValue.Parameter_TPCLGeneral_EUROCode > numericUpDown_TPCL_Image_EUROCode.Maximum)
            {
                paraValue.Parameter_TPCLGeneral_EUROCode = defValue.Parameter_TPCLGeneral_EUROCode;
            }
            numericUpDown_TPCL_Image_EUROCode.Value = paraValue.Parameter_TPCLGeneral_EUROCode;

            if (0 > paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex || paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex >= comboBox_TPCL_Image_MaxiCodeSpec.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex = defValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex;
            }
            comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex = paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_RibbonSensorIndex || paraValue.Parameter_TPCLGeneral_RibbonSensorIndex >= comboBox_TPCL_Supply_RibbonSensor.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_RibbonSensorIndex = defValue.Parameter_TPCLGeneral_RibbonSensorIndex;
            }
            comboBox_TPCL_Supply_RibbonSensor.SelectedIndex = paraValue.Parameter_TPCLGeneral_RibbonSensorIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_MultipleLabelIndex || paraValue.Parameter_TPCLGeneral_MultipleLabelIndex >= comboBox_TPCL_Supply_MultipleLabel.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_MultipleLabelIndex = defValue.Parameter_TPCLGeneral_MultipleLabelIndex;
            }
            comboBox_TPCL_Supply_MultipleLabel.SelectedIndex = paraValue.Parameter_TPCLGeneral_MultipleLabelIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_FeedKeyIndex || paraValue.Parameter_TPCLGeneral_FeedKeyIndex >= comboBox_TPCL_Control_FeedKey.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_FeedKeyIndex = defValue.Parameter_TPCLGeneral_FeedKeyIndex;
            }
            comboBox_TPCL_Control_FeedKey.SelectedIndex = paraValue.Parameter_TPCLGeneral_FeedKeyIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex || paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex >= comboBox_TPCL_Control_AutoHeadCheck.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex = defValue.Parameter_TPCLGeneral_AutoHeadCheckIndex;
            }
            comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex = paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex || paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex >= comboBox_TPCL_Control_AutoCalibration.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex = defValue.Parameter_TPCLGeneral_AutoCalibrationIndex;
            }
            comboBox_TPCL_Control_AutoCalibration.SelectedIndex = paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex || paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex >= comboBox_TPCL_Control_ReprintAfterError.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex = defValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex;
            }
            comboBox_TPCL_Control_ReprintAfterError.SelectedIndex = paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex || paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex >= comboBox_TPCL_Action_ForwardFeedWait.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex = defValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex;
            }
            comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex = paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex;

            // The stored position is in units ten times finer than the control's, so the bounds
            // are scaled by 10. For example, a control range of 0 to 50 accepts stored values 0 to
            // 500, and a stored 125 is shown as 12.5.
            if (numericUpDown_TPCL_Position_X.Minimum * 10 > paraValue.Parameter_TPCLGeneral_PositionX || paraValue.Parameter_TPCLGeneral_PositionX > numericUpDown_TPCL_Position_X.Maximum * 10)
            {
                paraValue.Parameter_TPCLGeneral_PositionX = defValue.Parameter_TPCLGeneral_PositionX;
            }
            numericUpDown_TPCL_Position_X.Value = Common_Method.UnitConverter.MM0_1ToMM(paraValue.Parameter_TPCLGeneral_PositionX);

            if (0 > paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex || paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex >= comboBox_TPCL_BASIC_Interpreter.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex = defValue.Parameter_TPCLGeneral_BASICInterpreterIndex;
            }
            comboBox_TPCL_BASIC_Interpreter.SelectedIndex = paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex || paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex >= comboBox_TPCL_RTC_BatteryCheck.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex = defValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex;
            }
            comboBox_TPCL_RTC_BatteryCheck.SelectedIndex = paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_RTCRenewalIndex || paraValue.Parameter_TPCLGeneral_RTCRenewalIndex >= comboBox_TPCL_RTC_Renewal.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_RTCRenewalIndex = defValue.Parameter_TPCLGeneral_RTCRenewalIndex;
            }
            comboBox_TPCL_RTC_Renewal.SelectedIndex = paraValue.Parameter_TPCLGeneral_RTCRenewalIndex;

            if (0 > paraValue.Parameter_TPCLGeneral_ControlCodeIndex || paraValue.Parameter_TPCLGeneral_ControlCodeIndex >= comboBox_TPCL_Command_ControlCode.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_ControlCodeIndex = defValue.Parameter_TPCLGeneral_ControlCodeIndex;
            }
            comboBox_TPCL_Command_ControlCode.SelectedIndex = paraValue.Parameter_TPCLGeneral_ControlCodeIndex;

            // The serial number is copied without a range check. ModifyData_Page_TPCL at the end
            // pads or replaces it.
            textBox_TPCL_Product_ProductSerialNumber.Text = paraValue.Parameter_TPCLGeneral_ProductSerialNumber;

            if (0 > paraValue.Parameter_TPCLGeneral_DestinationIndex || paraValue.Parameter_TPCLGeneral_DestinationIndex >= comboBox_TPCL_Product_Destination.Items.Count)
            {
                paraValue.Parameter_TPCLGeneral_DestinationIndex = defValue.Parameter_TPCLGeneral_DestinationIndex;
            }
            comboBox_TPCL_Product_Destination.SelectedIndex = paraValue.Parameter_TPCLGeneral_DestinationIndex;

            // Normalization runs after the serial is loaded so the box shows the padded form.
            ModifyData_Page_TPCL();
        }

        /// <summary>
        /// Normalizes the serial first so the padded value is what gets saved. All values are
        /// written straight into setting.AppInfo.
        /// </summary>
        private void SaveSetting_TPCLGeneral()
        {
            ModifyData_Page_TPCL();

            XML xml = setting.AppInfo;

            xml.Parameter_TPCLGeneral_CharCodeIndex = comboBox_TPCL_Image_CharCode.SelectedIndex;
            xml.Parameter_TPCLGeneral_ZeroFontIndex = comboBox_TPCL_Image_ZeroFont.SelectedIndex;
            // The control value is cast to Byte for storage. LoadSetting_TPCLGeneral checks it
            // against the control's limits when it is read back.
            xml.Parameter_TPCLGeneral_EUROCode = (Byte)numericUpDown_TPCL_Image_EUROCode.Value;
            xml.Parameter_TPCLGeneral_MaxiCodeSpecIndex = comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex;
            xml.Parameter_TPCLGeneral_RibbonSensorIndex = comboBox_TPCL_Supply_RibbonSensor.SelectedIndex;
            xml.Parameter_TPCLGeneral_MultipleLabelIndex = comboBox_TPCL_Supply_MultipleLabel.SelectedIndex;
            xml.Parameter_TPCLGeneral_FeedKeyIndex = comboBox_TPCL_Control_FeedKey.SelectedIndex;
            xml.Parameter_TPCLGeneral_AutoHeadCheckIndex = comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex;
            xml.Parameter_TPCLGeneral_AutoCalibrationIndex = comboBox_TPCL_Control_AutoCalibration.SelectedIndex;
            xml.Parameter_TPCLGeneral_ReprintAfterErrorIndex = comboBox_TPCL_Control_ReprintAfterError.SelectedIndex;
            xml.Parameter_TPCLGeneral_ForwardFeedWaitIndex = comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex;
            // Converts the shown position back to the finer stored unit, the reverse of the
            // scaling used when loading.
            xml.Parameter_TPCLGeneral_PositionX = (int)Common_Method.UnitConverter.MMToMM0_1(numericUpDown_TPCL_Position_X.Value);
            xml.Parameter_TPCLGeneral_BASICInterpreterIndex = comboBox_TPCL_BASIC_Interpreter.SelectedIndex;
            xml.Parameter_TPCLGeneral_RTCBatteryCheckIndex = comboBox_TPCL_RTC_BatteryCheck.SelectedIndex;
            xml.Parameter_TPCLGeneral_RTCRenewalIndex = comboBox_TPCL_RTC_Renewal.SelectedIndex;
            xml.Parameter_TPCLGeneral_ControlCodeIndex = comboBox_TPCL_Command_ControlCode.SelectedIndex;
            xml.Parameter_TPCLGeneral_ProductSerialNumber = textBox_TPCL_Product_ProductSerialNumber.Text;
            xml.Parameter_TPCLGeneral_DestinationIndex = comboBox_TPCL_Product_Destination.SelectedIndex;
        }

        /// <summary>
        /// Keeps the serial number either empty or exactly MaxLength characters long. A defValue is
        /// built only to supply a replacement serial.
        /// </summary>
        private void ModifyData_Page_TPCL()
        {
            XML defValue = new XML();

            // An empty serial is left empty and skips both the padding and the character check.
            if (0 != textBox_TPCL_Product_ProductSerialNumber.Text.Length)
            {
                int differenceCount = textBox_TPCL_Product_ProductSerialNumber.MaxLength - textBox_TPCL_Product_ProductSerialNumber.Text.Length;

                if (0 != differenceCount)
                {
                    // Short serials are padded on the left with zeros. With MaxLength 10, "123"
                    // becomes "0000000123".
                    textBox_TPCL_Product_ProductSerialNumber.Text = textBox_TPCL_Product_ProductSerialNumber.Text.PadLeft(textBox_TPCL_Product_ProductSerialNumber.MaxLength, '0');
                }

                // If the padded text contains characters outside the range allowed by
                // Is0x20To0x7F, the default serial replaces it.
                if (false == Common_Method.CharCheck.Is0x20To0x7F(textBox_TPCL_Product_ProductSerialNumber.Text))
                {
                    textBox_TPCL_Product_ProductSerialNumber.Text = defValue.Parameter_TPCLGeneral_ProductSerialNumber;
                }
            }
            System.Diagnostics.Debug.Assert(0 == textBox_TPCL_Product_ProductSerialNumber.Text.Length || textBox_TPCL_Product_ProductSerialNumber.MaxLength == textBox_TPCL_Product_ProductSerialNumber.Text.Length);
        }

        /// <summary>
        /// With isGet true, each entry is just its parameter number and a semicolon. Otherwise each
        /// entry is number, value length, value and semicolon. commandCount is incremented once per
        /// entry appended, and the wrapper at the end receives that count.
        /// </summary>
        private string GetData_Page_TPCLGeneral(bool isGet, ref int commandCount)
        {
            string command = null;
            string strLength;

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    20);
            }
            else
            {
                // The character length of the index is sent as the length field, so index 12 gives
                // "20,2,12;".
                strLength = comboBox_TPCL_Image_CharCode.SelectedIndex.ToString(System.Globalization.CultureInfo.InvariantCulture);
                command += string.Format("{0},{1},{2};",
                    20, strLength.Length, strLength);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    21);
            }
            else
            {
                // Entries written with a fixed length of 1 rely on the selected index being one
                // digit, for example "21,1,0;".
                command += string.Format("{0},{1},{2};",
                    21, 1, comboBox_TPCL_Image_ZeroFont.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    22);
            }
            else
            {
                // The length field is the character count of the numeric value as formatted in
                // invariant culture.
                strLength = numericUpDown_TPCL_Image_EUROCode.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                command += string.Format("{0},{1},{2};",
                    22, strLength.Length, strLength);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    23);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    23, 1, comboBox_TPCL_Supply_RibbonSensor.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    24);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    24, 1, comboBox_TPCL_Control_FeedKey.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    25);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    25, 1, comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    26);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    26, 1, comboBox_TPCL_Control_AutoCalibration.SelectedIndex);
            }

            // Entries are appended in a fixed order that differs from the order the controls are
            // loaded. Parameter 190 comes between 26 and 27, and 32 comes after 30.
            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    190);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    190, 1, comboBox_TPCL_Control_ReprintAfterError.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    27);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    27, 1, comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    28);
            }
            else
            {
                // The position is sent in the finer stored unit with its own length, so 12.5
                // becomes "28,3,125;" if the conversion is a factor of ten as in loading.
                strLength = ((int)Common_Method.UnitConverter.MMToMM0_1(numericUpDown_TPCL_Position_X.Value)).ToString(System.Globalization.CultureInfo.InvariantCulture);
                command += string.Format("{0},{1},{2};",
                   28, strLength.Length, strLength);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    29);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    29, 1, comboBox_TPCL_BASIC_Interpreter.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    30);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    30, 1, comboBox_TPCL_RTC_BatteryCheck.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    32);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    32, 1, comboBox_TPCL_Supply_MultipleLabel.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    2000);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    2000, 1, comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    2001);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    2001, 1, comboBox_TPCL_RTC_Renewal.SelectedIndex);
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    2002);
            }
            else
            {
                command += string.Format("{0},{1},{2};",
                    2002, 1, comboBox_TPCL_Command_ControlCode.SelectedIndex);
            }

            // The serial is always requested when reading. When writing it is included only while
            // its box is enabled, so a write can carry 17 entries instead of 18.
            if (isGet)
            {
                // ProductSerialNumber
                commandCount++;

                command += string.Format("{0};",
                    3000);
            }
            else
            {
                if (textBox_TPCL_Product_ProductSerialNumber.Enabled)
                {
                    commandCount++;

                    // The length field is the text length, which ModifyData_Page_TPCL keeps at
                    // MaxLength or zero.
                    command += string.Format("{0},{1},{2};",
                        3000, textBox_TPCL_Product_ProductSerialNumber.Text.Length, textBox_TPCL_Product_ProductSerialNumber.Text);
                }
            }

            commandCount++;
            if (isGet)
            {
                command += string.Format("{0};",
                    2003);
            }
            else
            {
                // Only two destination choices are expected. Index 0 is sent as 0 and index 1 as
                // 5.
                System.Diagnostics.Debug.Assert(2 > comboBox_TPCL_Product_Destination.SelectedIndex);
                int setData = 0 == comboBox_TPCL_Product_Destination.SelectedIndex ? 0 : 5;

                command += string.Format("{0},{1},{2};",
                    2003, 1, setData);
            }

            // Reads are wrapped with Setnvrr and writes with Setnvrs. Both receive the final entry
            // count.
            if (isGet)
            {
                command = ArgCommand.Setnvrr(false, commandCount, command);
            }
            else
            {
                command = ArgCommand.Setnvrs(false, commandCount, command);
            }

            return command;
        }
    }
}

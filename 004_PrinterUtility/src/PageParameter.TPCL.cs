/*
 * Loads the TPCL general settings read back from the printer into this page's controls, and sends
 * or requests those settings on button clicks. The Get button builds a request string and passes
 * it to parentForm.GetParameter together with SetData_Page_TPCLGeneral, which then receives one
 * ReceiveFormat at a time, holding a command number and raw data bytes. For each reply the
 * callback decodes the bytes, checks the number against the matching control's items or range, and
 * writes the control through Invoke. A value outside that range returns an error string built from
 * the setting's label text, while a value that fits returns an empty string. The Send button asks
 * for confirmation, runs ModifyData_Page_TPCL, then builds the parameter string in send mode and
 * hands it to parentForm.SendData.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FlexFieldControlLib;
using BarcodePrinter_API;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// Callback for parentForm.GetParameter that handles one received setting. It returns an
        /// empty string when the control was updated and also when the command is unknown. It
        /// returns a non-empty message from CombineString.ErrorDataForProgressBar when the data
        /// does not fit the control, and it stops at that point without touching the control.
        /// </summary>
        private string SetData_Page_TPCLGeneral(object form, ReceiveFormat src) {
            decimal decvalue;
            string strTemp = string.Empty;
            PageParameter myForm = (PageParameter)form;
            uint value = 0;
            String errMsg;
            // Holds the X position as a signed number so that a negative coordinate survives the
            // round trip through the unsigned value.
            int printerValue = 0; // only for TPCL_Position_X

            // Commands below 2000 are all decoded here into value. Commands from 2000 on (0x07D0
            // and up) skip this step and decode inside their own case, and the serial number case
            // reads its bytes as text instead.
            if (2000 > src.Command)
            {
                // Only the X coordinate is read as signed. Casting it to uint keeps its bits, and
                // the int cast in its case gives the sign back, so -5 becomes 0xFFFFFFFB here and
                // -5 again there.
                if ((int)NameCommandTable.NameCommandResource.TPCL_Position_X == src.Command)
                {
                    value = (uint)ByteArrayConverter.ToInt32(src.Data);
                }
                else
                {
                    value = (uint)ByteArrayConverter.ToUInt32(src.Data);
                }

            }

            // Each case works on the value decoded above, or decodes its own data, and either sets
            // one control or returns an error.
            switch (src.Command)
            {
                // 0x0014	Chracter code
                case (int)NameCommandTable.NameCommandResource.TPCL_Image_CharCode :
                    {
                        // The printer's number is used directly as the combo box index, so the
                        // order of the items must match the printer's codes. Because value is
                        // unsigned, the comparison also rejects anything at or above Items.Count,
                        // and no negative index can be produced.
                        if (value < myForm.comboBox_TPCL_Image_CharCode.Items.Count)
                        {
                            // Invoke runs the assignment on the thread that owns the form's window
                            // handle, and each case below writes its control the same way.
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_CharCode.SelectedIndex = (int)value));
                        }
                        else
                        {
                            // The failing number is formatted with the invariant culture, so the
                            // message reads the same on any locale. Returning here reports the
                            // failure to the caller.
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Codepage.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }  
                        break;
                    }

                // 0x0015	Speificate the font with slanting line in "0000000" 
                case (int)NameCommandTable.NameCommandResource.TPCL_Image_ZeroFont :
                    {
                        if (value < myForm.comboBox_TPCL_Image_ZeroFont.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_ZeroFont.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Zero_Font.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0016	Specificate euro code( 0x20AC )	0xA0	Specificate euro code( 0x20AC )
                case (int)NameCommandTable.NameCommandResource.TPCL_Image_EUROCode :
                    {
                        // The range is checked before assigning because NumericUpDown.Value throws
                        // when given a number outside Minimum to Maximum. The uint is compared as
                        // a decimal.
                        if (value >= myForm.numericUpDown_TPCL_Image_EUROCode.Minimum &&
                          value <= myForm.numericUpDown_TPCL_Image_EUROCode.Maximum)
                        {
                            myForm.Invoke(new Action(() => myForm.numericUpDown_TPCL_Image_EUROCode.Value = (decimal)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_EURO_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0017	Ribbon Sensor												
                case (int)NameCommandTable.NameCommandResource.TPCL_Supply_RibbonSensor :
                    {
                        // Same index rule as the other combo box settings: the raw number must be
                        // below the item count.
                        if (value < myForm.comboBox_TPCL_Supply_RibbonSensor.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Supply_RibbonSensor.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Ribbon_Sensor.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0018	Operation for the [FEED] key	0x30	Operation for the [FEED] key
                case (int)NameCommandTable.NameCommandResource.TPCL_Control_FeedKey :
                    {
                        // Same index rule: the raw number selects the item at that position.
                        if (value < myForm.comboBox_TPCL_Control_FeedKey.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_FeedKey.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Feed_Key.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0019	Execute auto head check	0x30	Execute auto head check
                case (int)NameCommandTable.NameCommandResource.TPCL_Control_AutoHeadCheck :
                    {
                        // Same index rule: a value at or beyond the item count is reported instead
                        // of selected.
                        if (value < myForm.comboBox_TPCL_Control_AutoHeadCheck.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Auto_Head_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;

                    }
                          
                // 0x001A	Execute auto calibration	
                case (int)NameCommandTable.NameCommandResource.TPCL_Control_AutoCalibration :
                    {
                        // Same index rule: the raw number is the item position.
                        if (value < myForm.comboBox_TPCL_Control_AutoCalibration.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_AutoCalibration.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Auto_Calibration.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x001B	Forward feed wait setting	0x31	Forward feed wait setting
                case (int)NameCommandTable.NameCommandResource.TPCL_Action_ForwardFeedWait :
                    {
                        // Same index rule: the raw number is the item position, and anything past
                        // the list is reported.
                        if (value < myForm.comboBox_TPCL_Action_ForwardFeedWait.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Forward_Feed_Wait.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x001C	X-coordinate of origin position	0x32	X-coordinate of origin position
                case (int)NameCommandTable.NameCommandResource.TPCL_Position_X :

                    // Turns the unsigned bits back into a signed number before
                    // UnitConverter.MM0_1ToMM converts it. The result is what is range-checked and
                    // shown.
                    printerValue = (int) (value);
                    decvalue = UnitConverter.MM0_1ToMM(printerValue);

                    // The converted decimal, not the raw printer number, is compared with the
                    // control's range, so that range must be set in the same unit.
                    if (decvalue >= myForm.numericUpDown_TPCL_Position_X.Minimum &&
                          decvalue <= myForm.numericUpDown_TPCL_Position_X.Maximum)
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_TPCL_Position_X.Value = decvalue));
                    }
                    else
                    {
                        // The error text shows the converted number followed by the text of
                        // label_mm, rather than the raw value the printer sent.
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_mm.Text;

                        errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_X_Coordinate.Text, strTemp);
                        return errMsg;
                    }

                    break;


                // 0x001D	Selection of BASIC interpreter	0x33	Selection of GCP/BASIC interpreter
                case (int)NameCommandTable.NameCommandResource.TPCL_BASIC_Interpreter :
                    {
                        // Same index rule: the raw number is the item position.
                        if (value < myForm.comboBox_TPCL_BASIC_Interpreter.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_BASIC_Interpreter.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_BASIC_Interpreter.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x001E	Detection of button battery	0x34	Detection of button battery
                case (int)NameCommandTable.NameCommandResource.TPCL_RTC_BatteryCheck :
                    {
                        // Same index rule: the raw number is the item position.
                        if (value < myForm.comboBox_TPCL_RTC_BatteryCheck.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_RTC_BatteryCheck.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Low_Battery_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0020	Multiple label feeding	0x36	Multiple label feeding
                case (int)NameCommandTable.NameCommandResource.TPCL_Supply_MultipleLabel :
                    {
                        // Same index rule: the raw number is the item position.
                        if (value < myForm.comboBox_TPCL_Supply_MultipleLabel.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Supply_MultipleLabel.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Multiple_Label.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x00BE	Printing resumption after a printer error (TPCL 0.09)	0x2C	Printing resumption after a printer error(TPCL 0.09)
                case (int)NameCommandTable.NameCommandResource.TPCL_Control_ReprintAfterError:
                {
                    // This command is below 2000, so value was already decoded above. The same
                    // index rule applies.
                    if (value < myForm.comboBox_TPCL_Control_ReprintAfterError.Items.Count)
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_ReprintAfterError.SelectedIndex = (int)value));
                    }
                    else
                    {
                        errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Reprint_After_Error.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errMsg;
                    }
                    break;
                }


                // 0x07D0	Setting of MaxiCode specification	0x36	Setting of MaxiCode specification
                case (int)NameCommandTable.NameCommandResource.TPCL_Image_MaxiCodeSpec:
                    {
                        // Needed because the up-front decoding skips commands of 2000 and above,
                        // and this one is 0x07D0, which is 2000. Without this line value would
                        // still be 0 and the first item would always be selected.
                        value = (uint)ByteArrayConverter.ToUInt32(src.Data);
                        if (value < myForm.comboBox_TPCL_Image_MaxiCodeSpec.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_MaxiCode_Spec.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x07D1	Time renewal Setting	0x00	Time renewal Setting
                case (int)NameCommandTable.NameCommandResource.TPCL_RTC_Renewal:
                    {
                        // Decodes its own data for the same reason as the MaxiCode case, since
                        // this command is at or above 2000.
                        value = (uint)ByteArrayConverter.ToUInt32(src.Data);
                        if (value < myForm.comboBox_TPCL_RTC_Renewal.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_RTC_Renewal.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Renewal.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x07D2	Control codes of the SOH command	0x30	Control codes of the SOH command
                case (int)NameCommandTable.NameCommandResource.TPCL_Command_ControlCode:
                    {
                        // Decodes its own data because this command is also at or above 2000.
                        value = (uint)ByteArrayConverter.ToUInt32(src.Data);
                        if (value < myForm.comboBox_TPCL_Command_ControlCode.Items.Count)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Command_ControlCode.SelectedIndex = (int)value));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Control_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x07D3	Product destination
                case (int)NameCommandTable.NameCommandResource.TPCL_Product_Destination:
                    {
                        value = (uint)ByteArrayConverter.ToUInt32(src.Data);
                        // Only the raw codes 0 and 5 are accepted, and they do not match item
                        // positions. For example, 0 selects index 0 and 5 selects index 1, so the
                        // combo box must list them in that order.
                        if (value == 0x00 || value == 0x05)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Product_Destination.SelectedIndex = value == 0 ? 0 : 1));
                        }
                        else
                        {
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Product_Destination.Text, value.ToString(CultureInfo.InvariantCulture));
                            return errMsg;
                        }
                        break;
                    }

                // 0x0BB8	Product Serial number	0x31 0x32 … 0x38	Product serial number with a fixed length of 8 bytes
                case (int)NameCommandTable.NameCommandResource.TPCL_Product_ProductSerialNumber:
                    {
                        // The bytes are decoded as ASCII, where any byte above 0x7F becomes '?'.
                        // For the text to be accepted, its length must equal the text box's
                        // MaxLength exactly and it must pass the CharCheck.Is0x20To0x7F test.
                        strTemp = Encoding.ASCII.GetString(src.Data);
                        if (myForm.textBox_TPCL_Product_ProductSerialNumber.MaxLength == strTemp.Length
                            && Common_Method.CharCheck.Is0x20To0x7F(strTemp))
                        {
                            myForm.Invoke(new Action(() => myForm.textBox_TPCL_Product_ProductSerialNumber.Text = strTemp));
                        }
                        else
                        {
                            // Unlike the numeric cases, the error message carries the decoded text
                            // itself.
                            errMsg = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Product_ProductSerialNumber.Text, strTemp);
                            return errMsg;
                        }

                        break;
                    }
    
                default:
                    // An unknown command shows a modal error box but still falls through to the
                    // empty-string return, so the caller does not see it as a data error.
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }


            
            // Reached after a control has been set, or after the unknown-command message.
            return string.Empty;
        }


        /// <summary>
        /// Send handler. Answering No to the confirmation leaves the page and the printer
        /// untouched.
        /// </summary>
        private void button_TPCL_General_Send_Click(object sender, EventArgs e) {
            string strParameter;
            int value = 0;

            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // ModifyData_Page_TPCL runs before the send string is built from the page.
            ModifyData_Page_TPCL();
            // The false flag selects the send form of the string. The int filled through ref is
            // not used afterwards in this handler.
            strParameter = GetData_Page_TPCLGeneral(false, ref value);

            // The built parameter string is passed through ArgCommand.SendCommand, and its result
            // replaces it before parentForm.SendData is called with no callback.
            strParameter = ArgCommand.SendCommand(strParameter, true);
            parentForm.SendData(strParameter, true, null);
        }

        /// <summary>
        /// Get handler. It builds the request in read mode and lets parentForm deliver each reply
        /// to SetData_Page_TPCLGeneral.
        /// </summary>
        private void button_TPCL_General_Get_Click(object sender, EventArgs e) {
            string strParameter;
            int value = 0;

            // The true flag selects the request form of the string, and the int that
            // GetData_Page_TPCLGeneral writes through ref is passed on to GetParameter.
            strParameter = GetData_Page_TPCLGeneral(true, ref value);
            parentForm.GetParameter(strParameter, value, new SetDataToPageObject(SetData_Page_TPCLGeneral), false);
        }
    }
}

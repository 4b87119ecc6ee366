/*
 * Loads PPLZ general settings from the printer into this page and keeps the page's numeric
 * controls and stored values in step. The Get button builds read requests and hands
 * SetData_Page_PPLZGeneral to parentForm.GetParameter as the callback that applies each reply.
 * That callback decodes the reply, checks it against the target control's limits or item count,
 * and writes the control through Invoke. Leave handlers copy control values back into the Current*
 * values, in 0.1 mm units or dots. The unit handlers reset control limits and reload stored
 * values, falling back to XML defaults when a stored value no longer fits.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Common_Method;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        #region Parameter

        /// <summary>
        /// Applies one printer reply to its control. It returns string.Empty when the value was
        /// shown or the command is unknown, and an error text from
        /// CombineString.ErrorDataForProgressBar when the value cannot be shown; an error return
        /// skips the UI update for that command. The form argument is cast to PageParameter, so any
        /// other type throws InvalidCastException.
        /// </summary>
        string SetData_Page_PPLZGeneral(object form, ReceiveFormat src)
        {
            string strTemp;
            PageParameter myForm = (PageParameter)form;
            uint value = 0;
            decimal decvalue = 0;
            int ivalue;

            // Get
            if (Constant.Command_ReadStart > src.Command)
            {
                // Only commands numbered below Command_ReadStart are decoded as a number here; the
                // clock and password cases decode src.Data as ASCII text themselves. Position X/Y,
                // tear-off and cutter are read as signed so that negative offsets survive. Under
                // the default unchecked conversion, -5 is stored in value as 4294967291, and the
                // later (int) cast in those cases turns it back into -5.
                if ((Constant.PPLZCommand_Position_X != src.Command) &&
                    (Constant.PPLZCommand_Position_Y != src.Command) &&
                    (Constant.PPLZCommand_TearOff != src.Command) &&
                    (Constant.PPLZCommand_POS_Cutter != src.Command))
                {
                    // Every other numeric setting is read as unsigned, so it can never be
                    // negative. A single upper-bound check against Items.Count is therefore enough
                    // for the combo-box cases.
                    value = (UInt32)(ByteArrayConverter.ToUInt32(src.Data));
                }
                else
                {
                    value = (UInt32)(ByteArrayConverter.ToInt32(src.Data));
                }
            }

            switch (src.Command)
            {
                case Constant.PPLZCommand_SupplyMode:
                    // The reply is used directly as the combo index. With 3 items, values 0 to 2
                    // are shown and 3 is rejected.
                    if (value >= myForm.comboBox_PPLZ_Supply_PrintMethod.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Method.Text, value.ToString(CultureInfo.InvariantCulture));
                    }
                    
                    // Invoke runs the assignment on the form's thread, which owns the control.
                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_PrintMethod.SelectedIndex = (int)value));
                    break;
                case Constant.PPLZCommand_FeedKey:
                    if (value >= myForm.comboBox_PPLZ_Control_FeedKey.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Feed_Key.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_FeedKey.SelectedIndex = (int)value));
                    break;
                // Same index rule as above: the reply must be below the item count of the auto
                // head check combo.
                case Constant.PPLZCommand_AutoHeadCheck:
                    if (value >= myForm.comboBox_PPLZ_Control_AutoHeadCheck.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Auto_Head_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex = (int)value));
                    break;
                case Constant.PPLZCommand_AutoCalibration:
                    if (value >= myForm.comboBox_PPLZ_Control_AutoCalibration.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Auto_Calibration.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_AutoCalibration.SelectedIndex = (int)value));
                    break;
                case Constant.PPLZCommand_MediaType:
                    // Only 0 to 2 are accepted. A huge unsigned reply such as 0xFFFFFFFF becomes
                    // -1 after the cast and is rejected. Of the accepted values, only 2 changes
                    // the UI; 0 and 1 leave every control untouched.
                    ivalue = (int)value;
                    if ((0 > ivalue) || (ivalue > 2))
                    {
                        // No label on the page names this setting, so the error title comes from
                        // the TITLE_MEDIA_TYPE resource string with a colon appended.
                        return CombineString.ErrorDataForProgressBar(GetResourceString.GetString("TITLE_MEDIA_TYPE") + ":", ivalue.ToString(CultureInfo.InvariantCulture));
                    }

                    if (2 == ivalue)
                    {
                        // This sets the sensor-type combo to index 2, while a SensorType reply
                        // maps 2 down to 1. When both replies are applied, whichever is processed
                        // last decides the combo's index.
                        myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_SensorType.SelectedIndex = ivalue));
                    }
                    break;
                case Constant.PPLZCommand_SensorType:
                    ivalue = (int)value;
                    if ((0 > ivalue) || (ivalue > 2))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Sensor_Type.Text, ivalue.ToString(CultureInfo.InvariantCulture));
                    }

                    if (2 == ivalue) // if 2, that is Al Mark, it is not support for single sensor
                    {
                        // A reply of 2 is therefore displayed the same as 1 rather than reported
                        // as bad data.
                        ivalue = 1;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_SensorType.SelectedIndex = ivalue));
                    break;
                case Constant.PPLZCommand_Position_X:
                    ivalue = (int)value;
                    // Positions are in dots, so no unit conversion is applied. The reply is
                    // compared with the control's limits before Value is set, because an
                    // out-of-range Value assignment would throw.
                    decvalue = (decimal)ivalue;
                    if ((decvalue < myForm.numericUpDown_PPLZ_Position_X.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_Position_X.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Position_X_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_X_Coordinate.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_X.Value = decvalue));
                    // Refreshes CurrentPPLZPositionX/Y, CurrentPPLZTearOff and CurrentPPLZCutter
                    // from all four position controls. Without it, the stored values would keep
                    // their old numbers until the user leaves a box.
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_Position_Y:
                    ivalue = (int)value;
                    decvalue = (decimal)ivalue;
                    if ((decvalue < myForm.numericUpDown_PPLZ_Position_Y.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_Position_Y.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Position_Y_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Y_Coordinate.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Y.Value = decvalue));
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_MultipleLabel:
                    if (value >= myForm.comboBox_PPLZ_Supply_MultipleLabel.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Multiple_Label.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_MultipleLabel.SelectedIndex = (int)value));
                    break;
                case Constant.PPLZCommand_CalibrationMode:
                    // The printer reports a calibration command code, not a list position. This
                    // linear search finds the entry whose Command equals the reply, and the
                    // entry's position becomes the combo index. A match at entry 1 selects index
                    // 1.
                    int i;
                    for (i = 0; i < Constant.CalibrationModeList.Length; i++)
                    {
                        if (value == Constant.CalibrationModeList[i].Command)
                        {
                            break;
                        }
                    }
                    // The loop ran to the end without a match, so the code is unknown.
                    if (i == Constant.CalibrationModeList.Length)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Calibration_Mode.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_CalibrationMode.SelectedIndex = i));
                    break;
                case Constant.PPLZCommand_CutMode1:
                    if (value >= myForm.comboBox_PPLZ_Control_CutMode.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Cut_Mode.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_CutMode.SelectedIndex = (int)value));
                    break;
                // The check uses the unsigned value, but the error shows ivalue. A reply above
                // int.MaxValue would therefore be reported as a negative number.
                case Constant.PPLZCommand_BuzzerMode4:
                    ivalue = (int)value;
                    if (value >= myForm.comboBox_PPLZ_Buzzer_Buzzer.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Buzzer_Buzzer.Text, ivalue.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex = ivalue));
                    break;
                case Constant.PPLZCommand_ReprintAfterError:
                    if (value >= myForm.comboBox_PPLZ_Control_ReprintAfterError.Items.Count)
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Reprint_After_Error.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex = (int)value));
                    break;
                case Constant.PPLZCommand_PrintDarkness:
                    // Darkness has no unit. The uint reply is compared directly with the decimal
                    // Minimum/Maximum through implicit conversion.
                    if ((value < myForm.numericUpDown_PPLZ_PrintDarkness.Minimum) || (value > myForm.numericUpDown_PPLZ_PrintDarkness.Maximum))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Darkness.Text, value.ToString(CultureInfo.InvariantCulture));
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_PrintDarkness.Value = (decimal)value));
                    break;
                case Constant.PPLZCommand_PrintSpeed:
                    if ((value < myForm.numericUpDown_PPLZ_PrintSpeed.Minimum) || (value > myForm.numericUpDown_PPLZ_PrintSpeed.Maximum))
                    {
                        // The unit label text is appended so the error shows the value together
                        // with its unit.
                        strTemp = value.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Action_Print_Speed_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Speed.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_PrintSpeed.Value = (decimal)value));
                    break;
                case Constant.PPLZCommand_LabelWidth:
                    ivalue = (int)value;
                    // The width reply goes through MM0_01ToMM, while the height cases use
                    // MM0_1ToMM. The limit check is done on the converted millimetre value, not
                    // the raw reply.
                    decvalue = UnitConverter.MM0_01ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_LabelWidth.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_LabelWidth.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Label_Width_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Label_Width.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_LabelWidth.Value = decvalue));
                    // Recomputes all three stored label values from their controls, not only the
                    // width, so they follow the new control value.
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_LabelHeight:
                    ivalue = (int)value;
                    // Height replies use the MM0_1ToMM conversion, the same one the unit handler
                    // uses when loading the stored height.
                    decvalue = UnitConverter.MM0_1ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_LabelHeight.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_LabelHeight.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Label_Height_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Label_Height.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_LabelHeight.Value = decvalue));
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_LabelHeight_Detect:
                    ivalue = (int)value;
                    // The detect height is checked against its own control's limits, which may
                    // differ from the continuous height control.
                    decvalue = UnitConverter.MM0_1ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_DetectLabelHeight.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_DetectLabelHeight.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Detect_Label_Height_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Detect_Label_Height.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_DetectLabelHeight.Value = decvalue));
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_TearOff:
                    ivalue = (int)value;
                    // Tear-off is one of the signed replies, so ivalue may be negative here. The
                    // range check against Minimum decides whether a negative value is accepted.
                    decvalue = UnitConverter.MM0_01ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_TearOff.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_TearOff.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_TearOff_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Tear_Off.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_TearOff.Value = decvalue));
                    // Tear-off belongs to the position group, so the position Leave handler
                    // refreshes its stored 0.1 mm value along with X, Y and cutter.
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_POS_Cutter:
                    ivalue = (int)value;
                    // The cutter position uses the same signed decoding and MM0_01ToMM conversion
                    // as tear-off.
                    decvalue = UnitConverter.MM0_01ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_POS_Cutter.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_POS_Cutter.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Cutter_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Cutter.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_POS_Cutter.Value = decvalue));
                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
                    break;
                case Constant.PPLZCommand_BigGap:
                    ivalue = (int)value;
                    // Big gap calls no Leave handler afterwards, so no stored value is refreshed
                    // from this reply.
                    decvalue = UnitConverter.MM0_1ToMM((decimal)ivalue);
                    if ((decvalue < myForm.numericUpDown_PPLZ_BigGap.Minimum) || (decvalue > myForm.numericUpDown_PPLZ_BigGap.Maximum))
                    {
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_BigGap_Unit.Text;
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Big_Gap.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_BigGap.Value = decvalue));
                    break;
                case Constant.PPLZCommand_RealTimeClock:
                    // The clock arrives as ASCII text and is parsed with Convert.ToDateTime using
                    // the invariant culture, so the PC's regional settings do not matter. Any text
                    // that fails to parse is reported as bad data.
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    
                    try
                    {
                        DateTime dt = Convert.ToDateTime(strTemp, CultureInfo.InvariantCulture);
                        // The same parsed DateTime is assigned to both the date picker and the
                        // time picker.
                        myForm.Invoke(new Action(() => myForm.dateTimePicker_PPLZ_Date.Value = dt));
                        myForm.Invoke(new Action(() => myForm.dateTimePicker_PPLZ_Time.Value = dt));
                    }
                    catch
                    {
                        // The error title joins the date and time label texts, turning each ':'
                        // into '/'. Labels reading "Date:" and "Time:" would give "Date/Time:".
                        string temp = myForm.label_PPLZ_Date.Text.Replace(':', '/') + myForm.label_PPLZ_Time.Text;
                        return CombineString.ErrorDataForProgressBar(temp, strTemp);
                    }
                    break;
                case Constant.PPLZCommand_RealTimeClockPassword:
                    // The password arrives as ASCII text. Only text that CharCheck.IsDigit accepts
                    // is shown; anything else is returned as bad data.
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    
                    if (false == CharCheck.IsDigit(strTemp))
                    {
                        return CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_LCD_Password.Text, strTemp);
                    }

                    myForm.Invoke(new Action(() => myForm.textBox_PPLZ_LCD_Password.Text = strTemp));
                    break;
                default:
                    // An unknown command shows a message box directly, without Invoke. It then
                    // falls through to return string.Empty, so the caller receives no error text
                    // for it.
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs when the label unit changes. SetNumericUpDownCondition first resets each control's
        /// limits for millimetres. The stored 0.1 mm value is then reloaded; if the control rejects
        /// it, the XML default replaces the stored value.
        /// </summary>
        private void comboBox_PPLZ_Label_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Avoid negative
            XML myXML = new XML();

            SetNumericUpDownCondition(numericUpDown_PPLZ_LabelWidth, UnitType.mm, Constant.strLabelWidth);
            try
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum/Maximum,
                // which is what sends control to the fallback. If the XML default is also out of
                // range, the exception from the catch block escapes this handler.
                numericUpDown_PPLZ_LabelWidth.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelWidth);
            }
            catch
            {
                CurrentPPLZLabelWidth = myXML.Parameter_PPLZGeneral_LabelWidth;
                numericUpDown_PPLZ_LabelWidth.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelWidth);
            }

            SetNumericUpDownCondition(numericUpDown_PPLZ_LabelHeight, UnitType.mm, Constant.strLabelHeight);
            try
            {
                // The height control shows the continuous-mode height, falling back to the XML
                // label height.
                numericUpDown_PPLZ_LabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelHeightContinuous);
            }
            catch
            {
                CurrentPPLZLabelHeightContinuous = myXML.Parameter_PPLZGeneral_LabelHeight;
                numericUpDown_PPLZ_LabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelHeightContinuous);
            }

            SetNumericUpDownCondition(numericUpDown_PPLZ_DetectLabelHeight, UnitType.mm, Constant.strLabelHeightDetect);
            try
            {
                numericUpDown_PPLZ_DetectLabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelHeightDetect);
            }
            catch
            {
                // Unlike width and height, the detect height falls back to 0 rather than to an XML
                // default.
                CurrentPPLZLabelHeightDetect = 0;
                numericUpDown_PPLZ_DetectLabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentPPLZLabelHeightDetect);
            }
        }

        private void numericUpDown_PPLZ_Label_Leave(object sender, EventArgs e)
        {
            // Converts each millimetre control value back to 0.1 mm units and truncates it to int.
            // Any fraction finer than the converter's result is lost.
            CurrentPPLZLabelWidth = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_LabelWidth.Value);
            CurrentPPLZLabelHeightContinuous = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_LabelHeight.Value);
            CurrentPPLZLabelHeightDetect = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_DetectLabelHeight.Value);
        }

        /// <summary>
        /// Same reload-with-fallback pattern for the position controls. X and Y are set in dots and
        /// take the current DPI. These values are read from and written to setting.AppInfo directly
        /// instead of through the Current* properties.
        /// </summary>
        private void comboBox_PPLZ_POS_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Avoid negative
            XML myXML = new XML();

            SetNumericUpDownCondition(numericUpDown_PPLZ_Position_X, UnitType.dots, Constant.strPOSPPLZPositionX, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                // X and Y are stored in dots, so the stored number goes into the control
                // unchanged.
                numericUpDown_PPLZ_Position_X.Value = setting.AppInfo.Parameter_PPLZGeneral_PositionX;
            }
            catch
            {
                setting.AppInfo.Parameter_PPLZGeneral_PositionX = myXML.Parameter_PPLZGeneral_PositionX;
                numericUpDown_PPLZ_Position_X.Value = setting.AppInfo.Parameter_PPLZGeneral_PositionX;
            }

            SetNumericUpDownCondition(numericUpDown_PPLZ_Position_Y, UnitType.dots, Constant.strPOSPPLZPositionY, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_PPLZ_Position_Y.Value = setting.AppInfo.Parameter_PPLZGeneral_PositionY;
            }
            catch
            {
                setting.AppInfo.Parameter_PPLZGeneral_PositionY = myXML.Parameter_PPLZGeneral_PositionY;
                numericUpDown_PPLZ_Position_Y.Value = setting.AppInfo.Parameter_PPLZGeneral_PositionY;
            }

            SetNumericUpDownCondition(numericUpDown_PPLZ_TearOff, UnitType.mm, Constant.strPOSTearOff, UnitType.mm, parentForm.CurrentDPIValue);
            try
            {
                // Tear-off and cutter are stored in 0.1 mm units and converted to millimetres for
                // display.
                numericUpDown_PPLZ_TearOff.Value = UnitConverter.MM0_1ToMM(setting.AppInfo.Parameter_PPLZGeneral_TearOff);
            }
            catch
            {
                setting.AppInfo.Parameter_PPLZGeneral_TearOff = myXML.Parameter_PPLZGeneral_TearOff;
                numericUpDown_PPLZ_TearOff.Value = UnitConverter.MM0_1ToMM(setting.AppInfo.Parameter_PPLZGeneral_TearOff);
            }

            SetNumericUpDownCondition(numericUpDown_PPLZ_POS_Cutter, UnitType.mm, Constant.strPOSCutter, UnitType.mm, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_PPLZ_POS_Cutter.Value = UnitConverter.MM0_1ToMM(setting.AppInfo.Parameter_PPLZGeneral_Cutter);
            }
            catch
            {
                setting.AppInfo.Parameter_PPLZGeneral_Cutter = myXML.Parameter_PPLZGeneral_Cutter;
                numericUpDown_PPLZ_POS_Cutter.Value = UnitConverter.MM0_1ToMM(setting.AppInfo.Parameter_PPLZGeneral_Cutter);
            }
        }

        private void numericUpDown_PPLZ_Position_Leave(object sender, EventArgs e)
        {
            // X and Y are copied as dots, with any fraction dropped. Tear-off and cutter are
            // converted back to 0.1 mm units, mirroring the unit handler's conversion.
            CurrentPPLZPositionX = (int)numericUpDown_PPLZ_Position_X.Value;
            CurrentPPLZPositionY = (int)numericUpDown_PPLZ_Position_Y.Value;
            CurrentPPLZTearOff = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_TearOff.Value);
            CurrentPPLZCutter = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_POS_Cutter.Value);
        }

        private void comboBox_PPLZ_DateTimeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date and time pickers are editable only when the mode combo is at index 2. Every
            // other index disables them and their labels.
            bool bEnabled = (2 == comboBox_PPLZ_DateTimeMode.SelectedIndex) ? true : false;

            label_PPLZ_Date.Enabled = bEnabled;
            label_PPLZ_Time.Enabled = bEnabled;
            dateTimePicker_PPLZ_Date.Enabled = bEnabled;
            dateTimePicker_PPLZ_Time.Enabled = bEnabled;
        }

        private void button_PPLZ_General_Send_Click(object sender, EventArgs e)
        {

            // Answering No cancels the whole send before anything is changed or built.
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;

            // Called before the command string is built, so its effects come ahead of
            // GetData_Page_PPLZGeneral.
            ModifyData_Page_PPLZ();

            int count = 0;
            // false selects the write form of the parameter string. count is filled by reference
            // but is not used on this path; ArgCommand.SendCommand then wraps the string before
            // parentForm sends it.
            string strData = GetData_Page_PPLZGeneral(false, ref count);
            strData = ArgCommand.SendCommand(strData, true);
            parentForm.SendData(strData, true, null);

        }

        private void button_PPLZ_General_Get_Click(object sender, EventArgs e)
        {
            int count = 0;
            // true selects the read-request form. count, filled by reference, is passed on with
            // SetData_Page_PPLZGeneral as the callback that applies each reply.
            string strData = GetData_Page_PPLZGeneral(true, ref count);
            parentForm.GetParameter(strData, count, SetData_Page_PPLZGeneral, true);
        }
        #endregion

        #region SBPL Access Methods
        /// <summary>
        /// The SBPL properties read and write setting.AppInfo directly, with no conversion or range
        /// check. Any unit scaling is left to the code that uses them.
        /// </summary>
        public int CurrentSBPLLabelWidth
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_LabelWidth; }
            set { setting.AppInfo.Parameter_SBPLGeneral_LabelWidth = value; }
        }

        public int CurrentSBPLLabelHeight
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_LabelHeight; }
            set { setting.AppInfo.Parameter_SBPLGeneral_LabelHeight = value; }
        }

        public int CurrentSBPLPositionX
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_PositionX; }
            set { setting.AppInfo.Parameter_SBPLGeneral_PositionX = value; }
        }
        public int CurrentSBPLPositionY
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_PositionY; }
            set { setting.AppInfo.Parameter_SBPLGeneral_PositionY = value; }
        }
        public int CurrentSBPLTearOff
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_TearOff; }
            set { setting.AppInfo.Parameter_SBPLGeneral_TearOff = value; }
        }
        /// <summary>
        /// Continuous follows the same pass-through pattern as the other SBPL values.
        /// </summary>
        public int CurrentSBPLContinuous
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_Continuous; }
            set { setting.AppInfo.Parameter_SBPLGeneral_Continuous = value; }
        }
        public int CurrentSBPLCutter
        {
            get { return setting.AppInfo.Parameter_SBPLGeneral_Cutter; }
            set { setting.AppInfo.Parameter_SBPLGeneral_Cutter = value; }
        }
        #endregion SBPL Access Methods
    }
}

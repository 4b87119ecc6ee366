/*
 * Applies SBPL general parameter values read back from a printer to the PageParameter controls,
 * and keeps related controls and cached fields in step. SetData_Page_SBPLGeneral decodes one
 * received command's data into an unsigned value. It checks that value against the target
 * control's item count or its Minimum and Maximum, then either returns an error string from
 * CombineString.ErrorDataForProgressBar or writes the control through Invoke and returns an empty
 * string. After position and label-size updates it calls the Leave handlers, which copy the
 * control values into the CurrentSBPL* fields that the unit-change handlers later read back. The
 * remaining handlers reapply unit settings with a fallback to XML defaults, enable the
 * non-standard protocol code boxes, and keep the cutter, dispenser and tear-off wait selections in
 * agreement.
 */
using Common_Method;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Printer_Utility {
    public partial class PageParameter : PageBase {
        /// <summary>
        /// Handles one reply. form is cast to PageParameter, so any other type throws
        /// InvalidCastException; src.Command picks the setting and src.Data holds its raw bytes.
        /// The result is empty when the value was applied or the command is unknown. It is a
        /// non-empty progress-bar error text when the value falls outside what the target control
        /// accepts, and in that case no control is changed.
        /// </summary>
        private string SetData_Page_SBPLGeneral(object form, ReceiveFormat src) {
            int ivalue;
            decimal decvalue;

            PageParameter myForm = (PageParameter)form;

            uint value = 0;

            decvalue = 0;

            // Data is decoded only for commands below 0x07D0. Any other command gets value 0, and
            // the per-case checks then run on that zero.
            if (src.Command < 0x07D0)
                if ((ReceiveCommandID.Parameter_SBPLGeneral_PositionX == src.Command) ||
                    (ReceiveCommandID.Parameter_SBPLGeneral_PositionY == src.Command) ||
                    (ReceiveCommandID.Parameter_SBPLGeneral_TearOff == src.Command) ||
                    (ReceiveCommandID.Parameter_SBPLGeneral_Continuous == src.Command) ||
                    (ReceiveCommandID.Parameter_SBPLGeneral_Cutter == src.Command))
                {
                    // The signed result is stored in the uint bit for bit in the default unchecked
                    // context, so the later (int) casts restore the sign: -5 becomes 0xFFFFFFFB
                    // here and -5 again in ivalue.
                    value = (uint)ByteArrayConverter.ToInt32(src.Data);
                }
                else
                {
                    // Every other command is read as unsigned, so the index checks below never see
                    // a negative number.
                    value = ByteArrayConverter.ToUInt32(src.Data);
                }
            else
                value = 0;

            string str = String.Empty;
            string str2 = String.Empty;
            int pr_unit;

            // Each case validates before touching its control and returns early on failure. A
            // rejected reply leaves the page unchanged apart from what earlier replies already
            // set.
            switch (src.Command)
            {
                case ReceiveCommandID.Parameter_SBPLGeneral_PrintMethod:
                    // Combo box settings map the value straight to SelectedIndex, and anything at
                    // or past Items.Count is rejected. For example, with three items only 0, 1 and
                    // 2 pass.
                    if (value >= myForm.comboBox_SBPL_Supply_PrintMethod.Items.Count)
                    {
                        // The error text pairs the caption of the setting's label with the
                        // rejected number, formatted with the invariant culture so it does not
                        // depend on the user's locale.
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Print_Method.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        // Control.Invoke runs the assignment on the thread that owns the form and
                        // waits for it to finish before this method continues.
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Supply_PrintMethod.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_FeedKeyPattern:
                    // Feed key uses the same item-count check and Invoke pattern as the print
                    // method.
                    if (value >= myForm.comboBox_SBPL_Control_FeedKey.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Feed_Key.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Control_FeedKey.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_AutoHeadCheck:
                    // Auto head check follows the same combo pattern against its own item count.
                    if (value >= myForm.comboBox_SBPL_Control_AutoHeadCheck.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Auto_Head_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Control_AutoHeadCheck.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_AutoCalibration:
                    // Auto calibration follows the same combo pattern against its own item count.
                    if (value >= myForm.comboBox_SBPL_Control_AutoCalibration.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Auto_Calibration.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Control_AutoCalibration.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_MediaType:
                    // Media type accepts 0 to 2 and has no combo of its own. Its error caption
                    // comes from the TITLE_MEDIA_TYPE resource followed by a colon.
                    ivalue = (int)value;

                    if ((ivalue < 0) || (ivalue > 2))
                    {
                        str = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("TITLE_MEDIA_TYPE") + ":", ivalue.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        // Only 2 changes anything: it is written to the sensor type combo as index
                        // 2. Replies 0 and 1 pass the check and leave the page as it is.
                        if (ivalue == 2)
                        {
                            myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Supply_SensorType.SelectedIndex = ivalue));
                        }
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_SensorType:
                    ivalue = (int)value;

                    // Sensor type also accepts only 0 to 2.
                    if ((ivalue < 0) || (ivalue > 2))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Sensor_Type.Text, ivalue.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        // Index 2 is folded onto 1, so replies 1 and 2 both select index 1 and
                        // reply 0 selects index 0.
                        if (ivalue == 2)
                        {
                            ivalue = 1;
                        }
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Supply_SensorType.SelectedIndex = ivalue));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_PositionX:
                    // pr_unit is set to dots, so the switch below takes the dots branch and
                    // decvalue is the received dot count unchanged; for example, 120 dots gives
                    // 120. The Metric and Imperial branches would convert with the parent form's
                    // current DPI.
                    pr_unit = (int)Unit.dots;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.DotsToMM(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.DotsToInch(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.dots:
                            decvalue = ivalue;
                            break;
                    }

                    // The range test uses the limits currently set on the X box. The error text
                    // adds the value and the unit label's text after a space.
                    if ((decvalue < myForm.numericUpDown_SBPL_POS_Position_X.Minimum) || (decvalue > myForm.numericUpDown_SBPL_POS_Position_X.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Position_X_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_X_Coordinate.Text, str2);
                        return str;
                    }
                    else
                    {
                        // Writing an out-of-range decimal to NumericUpDown.Value would throw
                        // ArgumentOutOfRangeException, which the check above avoids.
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_POS_Position_X.Value = decvalue));

                        // The Leave handler copies all five position boxes, not only X, into the
                        // CurrentSBPL* fields, so the cached values follow the new reply.
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Position_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_PositionY:
                    // Y follows the X path exactly: raw dot count, a range check against its own
                    // box, the assignment, then a resync of all five cached positions.
                    pr_unit = (int)Unit.dots;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.DotsToMM(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.DotsToInch(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.dots:
                            decvalue = ivalue;
                            break;
                    }

                    if ((decvalue < myForm.numericUpDown_SBPL_POS_Position_Y.Minimum) || (decvalue > myForm.numericUpDown_SBPL_POS_Position_Y.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Position_Y_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Y_Coordinate.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_POS_Position_Y.Value = decvalue));

                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Position_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_ReprintAfterError:
                    // Reprint after error is a plain combo index with the usual item-count check.
                    if (value >= myForm.comboBox_SBPL_Control_ReprintAfterError.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Reprint_After_Error.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Control_ReprintAfterError.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Darkness:
                    // The printer's darkness value is converted by DarknessPrinterToSBPL before
                    // the range check, so the limits and the error text use the converted number,
                    // not the raw one.
                    ivalue = (int)DarknessPrinterToSBPL(value);

                    if ((ivalue < myForm.numericUpDown_SBPL_Action_PrintDarkness.Minimum) || (ivalue > myForm.numericUpDown_SBPL_Action_PrintDarkness.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Print_Darkness.Text, ivalue.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Action_PrintDarkness.Value = ivalue));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Speed:
                    // Speed is compared as a decimal against the control limits without any unit
                    // conversion. The error text appends a unit label's text after the number.
                    if (((decimal)value < myForm.numericUpDown_SBPL_Action_PrintSpeed.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_Action_PrintSpeed.Maximum))
                    {
                        str2 = value.ToString(CultureInfo.InvariantCulture) + " " + label_PPLZ_Action_Print_Speed_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Print_Speed.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Action_PrintSpeed.Value = (decimal)(int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_TearOffWait:
                    // Tear-off wait is a combo index. Setting it through Invoke raises
                    // SelectedIndexChanged when the index changes, like any SelectedIndex
                    // assignment.
                    if (value >= myForm.comboBox_SBPL_Action_TearOffWait.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Tear_Off_Wait.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Action_TearOffWait.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_TearOffWaitTime:
                    // Wait time arrives in tenths: 25 becomes 2.5 before it is range-checked and
                    // shown.
                    decvalue = (decimal)value;
                    decvalue = decvalue / 10;

                    if ((decvalue < myForm.numericUpDown_SBPL_Action_TearOffWaitTime.Minimum) || (decvalue > myForm.numericUpDown_SBPL_Action_TearOffWaitTime.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Action_Tear_Off_Wait_Time_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Tear_Off_Wait_Time.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Action_TearOffWaitTime.Value = decvalue));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_ZeroSlash:
                    // Zero slash is another direct combo index with the item-count check.
                    if (value >= myForm.comboBox_SBPL_Image_ZeroSlash.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Zero_Slash.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Image_ZeroSlash.SelectedIndex = (int)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_LabelWidth:
                    // pr_unit is fixed to Metric, so the received width goes through
                    // UnitConverter.MM0_01ToMM and decvalue holds millimetres.
                    pr_unit = (int)Unit.Metric;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.MM0_01ToMM(ivalue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.MM0_01ToInch(ivalue);
                            break;
                    }

                    // The range check and error text use the width box's own limits and unit
                    // label.
                    if ((decvalue < myForm.numericUpDown_SBPL_LabelWidth.Minimum) || (decvalue > myForm.numericUpDown_SBPL_LabelWidth.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Label_Width_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Label_Width.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_LabelWidth.Value = decvalue));

                        // The label Leave handler converts both boxes back with MMToMM0_1 and
                        // stores them in CurrentSBPLLabelWidth and CurrentSBPLLabelHeight, which
                        // the label unit handler reads again.
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Label_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_LabelHeight:
                    // Height is also fixed to Metric, but it is converted with
                    // UnitConverter.MM0_1ToMM, a different converter from the width case, before
                    // the same range check and resync.
                    pr_unit = (int)Unit.Metric;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.MM0_1ToMM(ivalue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.MM0_1ToInch(ivalue);
                            break;
                    }

                    if ((decvalue < myForm.numericUpDown_SBPL_LabelHeight.Minimum) || (decvalue > myForm.numericUpDown_SBPL_LabelHeight.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Label_Height_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Label_Height.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_LabelHeight.Value = decvalue));

                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Label_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_TearOff:
                    // Tear-off, continuous and cutter offsets use the same dots path as X and Y,
                    // each against its own box and unit label.
                    pr_unit = (int)Unit.dots;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.DotsToMM(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.DotsToInch(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.dots:
                            decvalue = ivalue;
                            break;
                    }

                    if ((decvalue < myForm.numericUpDown_SBPL_POS_TearOff.Minimum) || (decvalue > myForm.numericUpDown_SBPL_POS_TearOff.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_TearOff_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Tear_Off.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_POS_TearOff.Value = decvalue));

                        // Each of these three cases ends with the same five-field resync as X and
                        // Y.
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Position_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Continuous:
                    pr_unit = (int)Unit.dots;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.DotsToMM(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.DotsToInch(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.dots:
                            decvalue = ivalue;
                            break;
                    }

                    if ((decvalue < myForm.numericUpDown_SBPL_POS_Continuous.Minimum) || (decvalue > myForm.numericUpDown_SBPL_POS_Continuous.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Continuous_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Continuous.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_POS_Continuous.Value = decvalue));

                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Position_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Cutter:
                    pr_unit = (int)Unit.dots;
                    ivalue = (int)value;

                    switch (pr_unit)
                    {
                        case (int)Unit.Metric:
                            decvalue = UnitConverter.DotsToMM(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.Imperial:
                            decvalue = UnitConverter.DotsToInch(ivalue, myForm.parentForm.CurrentDPIValue);
                            break;
                        case (int)Unit.dots:
                            decvalue = ivalue;
                            break;
                    }

                    if ((decvalue < myForm.numericUpDown_SBPL_POS_Cutter.Minimum) || (decvalue > myForm.numericUpDown_SBPL_POS_Cutter.Maximum))
                    {
                        str2 = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_SBPL_Cutter_Unit.Text;
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Cutter.Text, str2);
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_POS_Cutter.Value = decvalue));

                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_Position_Leave(null, null)));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Status:
                    // The status combo is offset by one, so reply 0 selects index 1. The check
                    // adds 1 first so the shifted index stays below Items.Count; with four items,
                    // replies 0 to 2 are accepted.
                    if ((value + 1) >= myForm.comboBox_SBPL_Protocol_Status.Items.Count)
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Status.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Protocol_Status.SelectedIndex = (int)value + 1));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_NonProtocol:
                    // Only 0 and 1 are accepted: 0 clears the checkbox and 1 checks it.
                    if (((value != 0) && (value != 1)))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.checkBox_SBPL_NonProtocol.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        // The checkbox is set through Invoke like the other controls, so its
                        // CheckedChanged event is raised on the form's thread when the state
                        // changes.
                        myForm.Invoke(new Action(() => myForm.checkBox_SBPL_NonProtocol.Checked = (value == 0) ? false : true));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_STX_Code:
                    // Each of the seven control-code settings, from STX to Offline, range-checks
                    // the raw value against its own NumericUpDown and writes it unchanged.
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_STXCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_STXCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_STX_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_STXCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_ETX_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_ETXCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_ETXCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_ETX_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_ETXCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_ESC_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_ESCCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_ESCCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_ESC_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_ESCCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_ENQ_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_ENQCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_ENQCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_ENQ_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_ENQCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_CAN_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_CANCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_CANCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_CAN_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_CANCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_NULL_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_NULLCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_NULLCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_NULL_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_NULLCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_Offline_Code:
                    if (((decimal)value < myForm.numericUpDown_SBPL_NonProtocol_OfflineCode.Minimum) || ((decimal)value > myForm.numericUpDown_SBPL_NonProtocol_OfflineCode.Maximum))
                    {
                        str = CombineString.ErrorDataForProgressBar(myForm.label_SBPL_Offline_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return str;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.numericUpDown_SBPL_NonProtocol_OfflineCode.Value = (decimal)value));
                    }
                    break;
                case ReceiveCommandID.Parameter_SBPLGeneral_StopPositionMode:
                    // The data is decoded again as unsigned, and one number drives two combos. 2
                    // and 3 select cutter indexes 1 and 2, and 7 and 8 select dispenser indexes 1
                    // and 2. Any other value leaves the box it does not name at 0; for example, 3
                    // gives cutter 2 and dispenser 0.
                    value = ByteArrayConverter.ToUInt32(src.Data);

                    switch (value)
                    {
                        case 2:
                            ivalue = 1;
                            break;
                        case 3:
                            ivalue = 2;
                            break;
                        default:
                            ivalue = 0;
                            break;
                    }

                    // Invoke is synchronous, so this lambda reads ivalue before the second switch
                    // reassigns it.
                    myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = ivalue));

                    switch (value)
                    {
                        case 7:
                            ivalue = 1;
                            break;
                        case 8:
                            ivalue = 2;
                            break;
                        default:
                            ivalue = 0;
                            break;
                    }

                    // Assigning SelectedIndex raises SelectedIndexChanged when the index changes,
                    // so any handler attached to these boxes runs for both assignments, cutter
                    // first.
                    myForm.Invoke(new Action(() => myForm.comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = ivalue));
                    break;
                // An unknown command shows a stop message box on the calling thread, not through
                // Invoke, and the method still returns an empty string.
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;
            }

            return string.Empty;
        }

        private void comboBox_SBPL_Label_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The XML instance is used here only in the catch blocks, as the source of default
            // parameter values.
            XML xml = new XML();

            // SetNumericUpDownCondition runs before the value is set, so the assignment is checked
            // against the box's updated settings.
            SetNumericUpDownCondition(numericUpDown_SBPL_LabelWidth, UnitType.mm, Constant.strLabelWidth);
            // Assigning a Value outside Minimum to Maximum throws ArgumentOutOfRangeException. The
            // catch then resets the cached width to the XML default and writes that instead.
            try
            {
                numericUpDown_SBPL_LabelWidth.Value = UnitConverter.MM0_1ToMM(CurrentSBPLLabelWidth);
            }
            catch
            {
                CurrentSBPLLabelWidth = xml.Parameter_SBPLGeneral_LabelWidth;
                numericUpDown_SBPL_LabelWidth.Value = UnitConverter.MM0_1ToMM(CurrentSBPLLabelWidth);
            }
            // Height follows the same sequence with its own constant, cached field and XML
            // default.
            SetNumericUpDownCondition(numericUpDown_SBPL_LabelHeight, UnitType.mm, Constant.strLabelHeight);
            try
            {
                numericUpDown_SBPL_LabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentSBPLLabelHeight);
            }
            catch
            {
                CurrentSBPLLabelHeight = xml.Parameter_SBPLGeneral_LabelHeight;
                numericUpDown_SBPL_LabelHeight.Value = UnitConverter.MM0_1ToMM(CurrentSBPLLabelHeight);
            }
        }

        /// <summary>
        /// Converts the displayed millimetres back with MMToMM0_1. The int cast drops any fraction
        /// left after the conversion.
        /// </summary>
        private void numericUpDown_SBPL_Label_Leave(object sender, System.EventArgs e)
        {
            CurrentSBPLLabelWidth = (int)UnitConverter.MMToMM0_1(numericUpDown_SBPL_LabelWidth.Value);
            CurrentSBPLLabelHeight = (int)UnitConverter.MMToMM0_1(numericUpDown_SBPL_LabelHeight.Value);
        }

        /// <summary>
        /// Sets all five position boxes to dots at the parent form's DPI and refills them from
        /// setting.AppInfo. Any box whose stored value is outside its new limits gets the XML
        /// default, which is also written back into setting.AppInfo.
        /// </summary>
        private void comboBox_SBPL_POS_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {

            XML xml = new XML();

            // Condition first, value second, so the try tests the stored value against the updated
            // range.
            SetNumericUpDownCondition(numericUpDown_SBPL_POS_Position_X, UnitType.dots, Constant.strPOSSBPLPositionX, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_SBPL_POS_Position_X.Value = setting.AppInfo.Parameter_SBPLGeneral_PositionX;
            }
            catch
            {
                setting.AppInfo.Parameter_SBPLGeneral_PositionX = xml.Parameter_SBPLGeneral_PositionX;
                numericUpDown_SBPL_POS_Position_X.Value = setting.AppInfo.Parameter_SBPLGeneral_PositionX;
            }

            // Y, tear-off, continuous and cutter repeat the same condition, try and fallback
            // steps, each with its own constant and AppInfo field.
            SetNumericUpDownCondition(numericUpDown_SBPL_POS_Position_Y, UnitType.dots, Constant.strPOSSBPLPositionY, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_SBPL_POS_Position_Y.Value = setting.AppInfo.Parameter_SBPLGeneral_PositionY;
            }
            catch
            {
                setting.AppInfo.Parameter_SBPLGeneral_PositionY = xml.Parameter_SBPLGeneral_PositionY;
                numericUpDown_SBPL_POS_Position_Y.Value = setting.AppInfo.Parameter_SBPLGeneral_PositionY;
            }

            SetNumericUpDownCondition(numericUpDown_SBPL_POS_TearOff, UnitType.dots, Constant.strPOSSBPLTearOff, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_SBPL_POS_TearOff.Value = setting.AppInfo.Parameter_SBPLGeneral_TearOff;
            }
            catch
            {
                setting.AppInfo.Parameter_SBPLGeneral_TearOff = xml.Parameter_SBPLGeneral_TearOff;
                numericUpDown_SBPL_POS_TearOff.Value = setting.AppInfo.Parameter_SBPLGeneral_TearOff;
            }

            SetNumericUpDownCondition(numericUpDown_SBPL_POS_Continuous, UnitType.dots, Constant.strPOSSBPLContinuous, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_SBPL_POS_Continuous.Value = setting.AppInfo.Parameter_SBPLGeneral_Continuous;
            }
            catch
            {
                setting.AppInfo.Parameter_SBPLGeneral_Continuous = xml.Parameter_SBPLGeneral_Continuous;
                numericUpDown_SBPL_POS_Continuous.Value = setting.AppInfo.Parameter_SBPLGeneral_Continuous;
            }

            SetNumericUpDownCondition(numericUpDown_SBPL_POS_Cutter, UnitType.dots, Constant.strPOSSBPLCutter, UnitType.dots, parentForm.CurrentDPIValue);
            try
            {
                numericUpDown_SBPL_POS_Cutter.Value = setting.AppInfo.Parameter_SBPLGeneral_Cutter;
            }
            catch
            {
                setting.AppInfo.Parameter_SBPLGeneral_Cutter = xml.Parameter_SBPLGeneral_Cutter;
                numericUpDown_SBPL_POS_Cutter.Value = setting.AppInfo.Parameter_SBPLGeneral_Cutter;
            }

        }

        /// <summary>
        /// Copies all five position boxes into the CurrentSBPL* fields. The int cast truncates
        /// toward zero, so a box showing 12.7 stores 12.
        /// </summary>
        private void numericUpDown_SBPL_Position_Leave(object sender, System.EventArgs e)
        {
            CurrentSBPLPositionX = (int)numericUpDown_SBPL_POS_Position_X.Value;
            CurrentSBPLPositionY = (int)numericUpDown_SBPL_POS_Position_Y.Value;
            CurrentSBPLTearOff = (int)numericUpDown_SBPL_POS_TearOff.Value;
            CurrentSBPLContinuous = (int)numericUpDown_SBPL_POS_Continuous.Value;
            CurrentSBPLCutter = (int)numericUpDown_SBPL_POS_Cutter.Value;
        }

        /// <summary>
        /// The seven control-code boxes are enabled while the checkbox is checked and disabled when
        /// it is cleared.
        /// </summary>
        private void checkBox_SBPL_Nonstandard_Protocol_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkBox_SBPL_NonProtocol.Checked;

            numericUpDown_SBPL_NonProtocol_STXCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_ETXCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_ESCCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_ENQCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_CANCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_NULLCode.Enabled = check;
            numericUpDown_SBPL_NonProtocol_OfflineCode.Enabled = check;
        }

        /// <summary>
        /// One handler for three combos keeps the stop positions and tear-off wait consistent. The
        /// cutter and dispenser boxes exclude each other, and a non-zero stop index is 1 when
        /// tear-off wait is 0 and 2 otherwise.
        /// </summary>
        private void comboBox_SBPL_Action_StopPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tear-off wait change moves whichever stop boxes are not at 0 to the matching
            // index. For example, a cutter at 2 becomes 1 when the wait is switched to 0.
            if (sender == comboBox_SBPL_Action_TearOffWait)
            {
                if (comboBox_SBPL_Action_TearOffWait.SelectedIndex == 0)
                {
                    if (comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex != 0)
                    {
                        comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = 1;
                    }
                    if (comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex != 0)
                    {
                        comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = 1;
                    }
                }
                else
                {
                    if (comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex != 0)
                    {
                        comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = 2;
                    }
                    if (comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex != 0)
                    {
                        comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = 2;
                    }
                }
            }

            // Picking a cutter mode clears the dispenser and sets the wait to match. If this
            // handler is also attached to the wait box, cutter 2 sets the wait to 1, and the wait
            // branch then sets the cutter to 2 again, which it already is, so the chain stops.
            if (sender == comboBox_SBPL_Action_StopPositionForCutter)
            {
                switch (comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex)
                {
                    case 0://None
                        break;
                    case 1://Cut Line
                        comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = 0;//Set Dispenser to none
                        comboBox_SBPL_Action_TearOffWait.SelectedIndex = 0;//Set Tear Off Wait to no wait
                        break;
                    case 2://Paper Cutter
                        comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = 0;//Set Dispenser to none
                        comboBox_SBPL_Action_TearOffWait.SelectedIndex = 1;//Set Tear Off Wait to wait for tear off
                        break;
                }
            }

            // The dispenser branch mirrors the cutter branch, clearing the cutter instead of the
            // dispenser.
            if (sender == comboBox_SBPL_Action_StopPositionForDispenser)
            {
                switch (comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex)
                {
                    case 0://None
                        break;
                    case 1://Dispenser
                        comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = 0;//Set Cutter to none
                        comboBox_SBPL_Action_TearOffWait.SelectedIndex = 0;//Set Tear Off Wait to no wait
                        break;
                    case 2://Peel-off Sensor
                        comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = 0;//Set Cutter to none
                        comboBox_SBPL_Action_TearOffWait.SelectedIndex = 1;//Set Tear Off Wait to wait for tear off
                        break;
                }
            }
        }
    }
}

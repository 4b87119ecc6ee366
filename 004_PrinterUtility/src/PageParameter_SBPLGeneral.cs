/*
 * Loads, checks, saves and encodes the SBPL general settings of the parameter page.
 * LoadSetting_SBPLGeneral copies values from an XML settings object into combo boxes, numeric
 * fields and the CurrentSBPL fields. When a stored value fails its range check, it uses the
 * default from a freshly created XML and writes that value back into the passed object.
 * SaveSetting_SBPLGeneral reads the same controls back into setting.AppInfo.
 * GetData_Page_SBPLGeneral turns them into a semicolon-separated command string that either
 * requests or sets each value, counting entries in commandCount. ModifyData_Page_SBPL runs at the
 * end of loading and the start of saving, so its peel-off wait time rule applies in both
 * directions.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using BarcodePrinter_API;
using Common_Method;

namespace Printer_Utility
{
    /// <summary>
    /// General page
    /// </summary>
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// Load the settings of the general page.
        /// </summary>
        private void LoadSetting_SBPLGeneral(ref XML paraValue)
		{
            // Hide the fourth auto calibration item
            if (4 == comboBox_SBPL_Control_AutoCalibration.Items.Count)
            {
                // Runs before any index check, so a stored auto calibration index of 3 is out of
                // range for the trimmed list and falls back to the default below; the count test
                // stops a second load from removing another item.
                comboBox_SBPL_Control_AutoCalibration.Items.RemoveAt(3);
            }

            // This new XML instance serves only as the source of default values for any stored
            // value that fails its range check.
            XML appDefalutXML = new XML();

            // sensor type settings
            if (0 > paraValue.Parameter_SBPLGeneral_SensorTypeIndex || (paraValue.Parameter_SBPLGeneral_SensorTypeIndex >= comboBox_SBPL_Supply_SensorType.Items.Count))
            {
                // The default is written back into paraValue, which is passed by reference, so the
                // caller's object holds the corrected index as well as the combo box. An index of
                // -1 and one equal to the item count both land here.
                paraValue.Parameter_SBPLGeneral_SensorTypeIndex = appDefalutXML.Parameter_SBPLGeneral_SensorTypeIndex;
            }
            comboBox_SBPL_Supply_SensorType.SelectedIndex = paraValue.Parameter_SBPLGeneral_SensorTypeIndex;

            // print method settings
            if (0 > paraValue.Parameter_SBPLGeneral_PrintMethodIndex || (paraValue.Parameter_SBPLGeneral_PrintMethodIndex >= comboBox_SBPL_Supply_PrintMethod.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_PrintMethodIndex = appDefalutXML.Parameter_SBPLGeneral_PrintMethodIndex;
            }
            comboBox_SBPL_Supply_PrintMethod.SelectedIndex = paraValue.Parameter_SBPLGeneral_PrintMethodIndex;

            // feed key settings
            if (0 > paraValue.Parameter_SBPLGeneral_FeedKeyIndex || (paraValue.Parameter_SBPLGeneral_FeedKeyIndex >= comboBox_SBPL_Control_FeedKey.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_FeedKeyIndex = appDefalutXML.Parameter_SBPLGeneral_FeedKeyIndex;
            }
            comboBox_SBPL_Control_FeedKey.SelectedIndex = paraValue.Parameter_SBPLGeneral_FeedKeyIndex;

            // auto head check settings
            if (0 > paraValue.Parameter_SBPLGeneral_AutoHeadCheckIndex || (paraValue.Parameter_SBPLGeneral_AutoHeadCheckIndex >= comboBox_SBPL_Control_AutoHeadCheck.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_AutoHeadCheckIndex = appDefalutXML.Parameter_SBPLGeneral_AutoHeadCheckIndex;
            }
            comboBox_SBPL_Control_AutoHeadCheck.SelectedIndex = paraValue.Parameter_SBPLGeneral_AutoHeadCheckIndex;

            // auto calibration settings
            if (0 > paraValue.Parameter_SBPLGeneral_AutoCalibrationIndex || (paraValue.Parameter_SBPLGeneral_AutoCalibrationIndex >= comboBox_SBPL_Control_AutoCalibration.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_AutoCalibrationIndex = appDefalutXML.Parameter_SBPLGeneral_AutoCalibrationIndex;
            }
            comboBox_SBPL_Control_AutoCalibration.SelectedIndex = paraValue.Parameter_SBPLGeneral_AutoCalibrationIndex;

            // re-print after error settings
            if (0 > paraValue.Parameter_SBPLGeneral_ReprintAfterErrorIndex || (paraValue.Parameter_SBPLGeneral_ReprintAfterErrorIndex >= comboBox_SBPL_Control_ReprintAfterError.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_ReprintAfterErrorIndex = appDefalutXML.Parameter_SBPLGeneral_ReprintAfterErrorIndex;
            }
            comboBox_SBPL_Control_ReprintAfterError.SelectedIndex = paraValue.Parameter_SBPLGeneral_ReprintAfterErrorIndex;

            // print darkness settings
            if (numericUpDown_SBPL_Action_PrintDarkness.Minimum > paraValue.Parameter_SBPLGeneral_PrintDarkness || paraValue.Parameter_SBPLGeneral_PrintDarkness > numericUpDown_SBPL_Action_PrintDarkness.Maximum)
            {
                // Darkness is checked against the numeric field's own Minimum and Maximum, both
                // inclusive, before Value is assigned, because assigning an out-of-range Value to
                // a NumericUpDown throws.
                paraValue.Parameter_SBPLGeneral_PrintDarkness = appDefalutXML.Parameter_SBPLGeneral_PrintDarkness;
            }
            numericUpDown_SBPL_Action_PrintDarkness.Value = paraValue.Parameter_SBPLGeneral_PrintDarkness;

            // print speed settings
            numericUpDown_SBPL_Action_PrintSpeed.Minimum = Constant.PrintSpeedMin;
            // The speed range comes from Constant and is set before clamping, so the two lines
            // below clamp to that range rather than to the range set in the designer.
            numericUpDown_SBPL_Action_PrintSpeed.Maximum = Constant.PrintSpeedMax;
            // Print speed is clamped instead of reset to a default: if the range were 2 to 6, a
            // stored 9 would become 6 and a stored 0 would become 2.
            paraValue.Parameter_SBPLGeneral_PrintSpeed = (int)Math.Max(paraValue.Parameter_SBPLGeneral_PrintSpeed, numericUpDown_SBPL_Action_PrintSpeed.Minimum);
            paraValue.Parameter_SBPLGeneral_PrintSpeed = (int)Math.Min(paraValue.Parameter_SBPLGeneral_PrintSpeed, numericUpDown_SBPL_Action_PrintSpeed.Maximum);
            numericUpDown_SBPL_Action_PrintSpeed.Value = paraValue.Parameter_SBPLGeneral_PrintSpeed;

            // stop position settings
            if (0 > paraValue.Parameter_SBPLGeneral_StopPositionForCutterIndex || (paraValue.Parameter_SBPLGeneral_StopPositionForCutterIndex >= comboBox_SBPL_Action_StopPositionForCutter.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_StopPositionForCutterIndex = appDefalutXML.Parameter_SBPLGeneral_StopPositionForCutterIndex;
            }
            comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex = paraValue.Parameter_SBPLGeneral_StopPositionForCutterIndex;
            // The dispenser stop position is checked separately from the cutter one, so either can
            // fall back to its default without affecting the other.
            if (0 > paraValue.Parameter_SBPLGeneral_StopPositionForDispenserIndex || (paraValue.Parameter_SBPLGeneral_StopPositionForDispenserIndex >= comboBox_SBPL_Action_StopPositionForDispenser.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_StopPositionForDispenserIndex = appDefalutXML.Parameter_SBPLGeneral_StopPositionForDispenserIndex;
            }
            comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex = paraValue.Parameter_SBPLGeneral_StopPositionForDispenserIndex;

            // peel off settings
            if (0 > paraValue.Parameter_SBPLGeneral_TearOffWaitIndex || (paraValue.Parameter_SBPLGeneral_TearOffWaitIndex >= comboBox_SBPL_Action_TearOffWait.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_TearOffWaitIndex = appDefalutXML.Parameter_SBPLGeneral_TearOffWaitIndex;
            }
            comboBox_SBPL_Action_TearOffWait.SelectedIndex = paraValue.Parameter_SBPLGeneral_TearOffWaitIndex;
            // The wait time is stored in tenths of a second while the field shows seconds, so the
            // field's range is multiplied by 10 for the check: if the field allowed 0 to 5
            // seconds, stored values 0 to 50 would pass.
            if (numericUpDown_SBPL_Action_TearOffWaitTime.Minimum * 10 > paraValue.Parameter_SBPLGeneral_TearOffWaitTime || paraValue.Parameter_SBPLGeneral_TearOffWaitTime > numericUpDown_SBPL_Action_TearOffWaitTime.Maximum * 10)
            {
                paraValue.Parameter_SBPLGeneral_TearOffWaitTime = appDefalutXML.Parameter_SBPLGeneral_TearOffWaitTime;
            }
            // The cast to decimal before dividing keeps the fraction: a stored 15 shows as 1.5,
            // where integer division would give 1.
            numericUpDown_SBPL_Action_TearOffWaitTime.Value = (decimal)paraValue.Parameter_SBPLGeneral_TearOffWaitTime / 10;

            // zero/slash settings
            if (0 > paraValue.Parameter_SBPLGeneral_ZeroSlashIndex || (paraValue.Parameter_SBPLGeneral_ZeroSlashIndex >= comboBox_SBPL_Image_ZeroSlash.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_ZeroSlashIndex = appDefalutXML.Parameter_SBPLGeneral_ZeroSlashIndex;
            }
            comboBox_SBPL_Image_ZeroSlash.SelectedIndex = paraValue.Parameter_SBPLGeneral_ZeroSlashIndex;

            // label width and height settings, value in master unit
            CurrentSBPLLabelWidth = paraValue.Parameter_SBPLGeneral_LabelWidth;
            CurrentSBPLLabelHeight = paraValue.Parameter_SBPLGeneral_LabelHeight;
            // The label unit handler is called only after both CurrentSBPL size fields are
            // assigned, so it sees the loaded width and height; its sender and event arguments are
            // null here.
            comboBox_SBPL_Label_Unit_SelectedIndexChanged(null, null);

            // Position x and y settings
            CurrentSBPLPositionX = paraValue.Parameter_SBPLGeneral_PositionX;
            CurrentSBPLPositionY = paraValue.Parameter_SBPLGeneral_PositionY;
            CurrentSBPLTearOff = paraValue.Parameter_SBPLGeneral_TearOff;
            CurrentSBPLContinuous = paraValue.Parameter_SBPLGeneral_Continuous;
            CurrentSBPLCutter = paraValue.Parameter_SBPLGeneral_Cutter;
            // Position, tear-off, continuous and cutter values are loaded without range checks,
            // and the position unit handler is called with null arguments only after all five are
            // set.
            comboBox_SBPL_POS_Unit_SelectedIndexChanged(null, null);

            // overrun mode settings
            if (0 > paraValue.Parameter_SBPLGeneral_StatusIndex || (paraValue.Parameter_SBPLGeneral_StatusIndex >= comboBox_SBPL_Protocol_Status.Items.Count))
            {
                paraValue.Parameter_SBPLGeneral_StatusIndex = appDefalutXML.Parameter_SBPLGeneral_StatusIndex;
            }
            comboBox_SBPL_Protocol_Status.SelectedIndex = paraValue.Parameter_SBPLGeneral_StatusIndex;

            // no-protocol settings
            checkBox_SBPL_NonProtocol.Checked = paraValue.Parameter_SBPLGeneral_CheckedNonProtocol;
            // The non-protocol checkbox is set first, but each control code below is range-checked
            // and loaded whether or not the box is checked.
            if (numericUpDown_SBPL_NonProtocol_STXCode.Minimum > paraValue.Parameter_SBPLGeneral_STXCode || paraValue.Parameter_SBPLGeneral_STXCode > numericUpDown_SBPL_NonProtocol_STXCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_STXCode = appDefalutXML.Parameter_SBPLGeneral_STXCode;
            }
            numericUpDown_SBPL_NonProtocol_STXCode.Value = paraValue.Parameter_SBPLGeneral_STXCode;
            if (numericUpDown_SBPL_NonProtocol_ETXCode.Minimum > paraValue.Parameter_SBPLGeneral_ETXCode || paraValue.Parameter_SBPLGeneral_ETXCode > numericUpDown_SBPL_NonProtocol_ETXCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_ETXCode = appDefalutXML.Parameter_SBPLGeneral_ETXCode;
            }
            numericUpDown_SBPL_NonProtocol_ETXCode.Value = paraValue.Parameter_SBPLGeneral_ETXCode;
            if (numericUpDown_SBPL_NonProtocol_ESCCode.Minimum > paraValue.Parameter_SBPLGeneral_ESCCode || paraValue.Parameter_SBPLGeneral_ESCCode > numericUpDown_SBPL_NonProtocol_ESCCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_ESCCode = appDefalutXML.Parameter_SBPLGeneral_ESCCode;
            }
            numericUpDown_SBPL_NonProtocol_ESCCode.Value = paraValue.Parameter_SBPLGeneral_ESCCode;
            if (numericUpDown_SBPL_NonProtocol_ENQCode.Minimum > paraValue.Parameter_SBPLGeneral_ENQCode || paraValue.Parameter_SBPLGeneral_ENQCode > numericUpDown_SBPL_NonProtocol_ENQCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_ENQCode = appDefalutXML.Parameter_SBPLGeneral_ENQCode;
            }
            numericUpDown_SBPL_NonProtocol_ENQCode.Value = paraValue.Parameter_SBPLGeneral_ENQCode;
            if (numericUpDown_SBPL_NonProtocol_CANCode.Minimum > paraValue.Parameter_SBPLGeneral_CANCode || paraValue.Parameter_SBPLGeneral_CANCode > numericUpDown_SBPL_NonProtocol_CANCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_CANCode = appDefalutXML.Parameter_SBPLGeneral_CANCode;
            }
            numericUpDown_SBPL_NonProtocol_CANCode.Value = paraValue.Parameter_SBPLGeneral_CANCode;
            if (numericUpDown_SBPL_NonProtocol_NULLCode.Minimum > paraValue.Parameter_SBPLGeneral_NULLCode || paraValue.Parameter_SBPLGeneral_NULLCode > numericUpDown_SBPL_NonProtocol_NULLCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_NULLCode = appDefalutXML.Parameter_SBPLGeneral_NULLCode;
            }
            numericUpDown_SBPL_NonProtocol_NULLCode.Value = paraValue.Parameter_SBPLGeneral_NULLCode;
            if (numericUpDown_SBPL_NonProtocol_OfflineCode.Minimum > paraValue.Parameter_SBPLGeneral_OfflineCode || paraValue.Parameter_SBPLGeneral_OfflineCode > numericUpDown_SBPL_NonProtocol_OfflineCode.Maximum)
            {
                paraValue.Parameter_SBPLGeneral_OfflineCode = appDefalutXML.Parameter_SBPLGeneral_OfflineCode;
            }
            numericUpDown_SBPL_NonProtocol_OfflineCode.Value = paraValue.Parameter_SBPLGeneral_OfflineCode;

            // Runs last, so a loaded wait time between 0 and 0.5 seconds is raised to 0.5 on
            // screen; the raised value is not written back into paraValue.
            ModifyData_Page_SBPL();
        }

        /// <summary>
        /// Save the settings of the general page.
        /// </summary>
        private void SaveSetting_SBPLGeneral()
        {
            // Applied before any control is read, so the saved wait time already follows the 0.5
            // second minimum.
            ModifyData_Page_SBPL();

            // All writes below go through this local reference to setting.AppInfo; the method
            // returns nothing.
            XML appInfo = setting.AppInfo;
            appInfo.Parameter_SBPLGeneral_SensorTypeIndex = comboBox_SBPL_Supply_SensorType.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_PrintMethodIndex = comboBox_SBPL_Supply_PrintMethod.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_FeedKeyIndex = comboBox_SBPL_Control_FeedKey.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_AutoHeadCheckIndex = comboBox_SBPL_Control_AutoHeadCheck.SelectedIndex;
            // Once the fourth item has been removed at load, the saved auto calibration index can
            // only be 0 to 2, or -1 when nothing is selected.
            appInfo.Parameter_SBPLGeneral_AutoCalibrationIndex = comboBox_SBPL_Control_AutoCalibration.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_ReprintAfterErrorIndex = comboBox_SBPL_Control_ReprintAfterError.SelectedIndex;
            // Darkness is stored as the page level, not as the printer value that
            // DarknessSBPLToPrinter produces.
            appInfo.Parameter_SBPLGeneral_PrintDarkness = (int)numericUpDown_SBPL_Action_PrintDarkness.Value;
            appInfo.Parameter_SBPLGeneral_PrintSpeed = (int)numericUpDown_SBPL_Action_PrintSpeed.Value;
            appInfo.Parameter_SBPLGeneral_StopPositionForCutterIndex = comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_StopPositionForDispenserIndex = comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_TearOffWaitIndex = comboBox_SBPL_Action_TearOffWait.SelectedIndex;
            // Converts seconds back to tenths, the inverse of the load: 1.5 becomes 15. The cast
            // truncates, so any finer fraction is dropped.
            appInfo.Parameter_SBPLGeneral_TearOffWaitTime = (int)(numericUpDown_SBPL_Action_TearOffWaitTime.Value * 10);
            appInfo.Parameter_SBPLGeneral_ZeroSlashIndex = comboBox_SBPL_Image_ZeroSlash.SelectedIndex;

            // save the modified of position and label area 
            numericUpDown_SBPL_Label_Leave(null, null);
            numericUpDown_SBPL_Position_Leave(null, null);

            appInfo.Parameter_SBPLGeneral_StatusIndex = comboBox_SBPL_Protocol_Status.SelectedIndex;
            appInfo.Parameter_SBPLGeneral_CheckedNonProtocol = checkBox_SBPL_NonProtocol.Checked;
            // The codes are saved whether or not their fields are enabled, while
            // GetData_Page_SBPLGeneral sends them only when enabled.
            appInfo.Parameter_SBPLGeneral_STXCode = (int)numericUpDown_SBPL_NonProtocol_STXCode.Value;
            appInfo.Parameter_SBPLGeneral_ETXCode = (int)numericUpDown_SBPL_NonProtocol_ETXCode.Value;
            appInfo.Parameter_SBPLGeneral_ESCCode = (int)numericUpDown_SBPL_NonProtocol_ESCCode.Value;
            appInfo.Parameter_SBPLGeneral_ENQCode = (int)numericUpDown_SBPL_NonProtocol_ENQCode.Value;
            appInfo.Parameter_SBPLGeneral_CANCode = (int)numericUpDown_SBPL_NonProtocol_CANCode.Value;
            appInfo.Parameter_SBPLGeneral_NULLCode = (int)numericUpDown_SBPL_NonProtocol_NULLCode.Value;
            appInfo.Parameter_SBPLGeneral_OfflineCode = (int)numericUpDown_SBPL_NonProtocol_OfflineCode.Value;
        }

        /// <summary>
        /// convert the darkness level of the page to the printer value and return the result.
        /// e.g. set 1 to 6, 2 to 12
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int DarknessSBPLToPrinter(int index)
        {
            // Multiplies the level by 6, so level 5 gives 30; the result is not range-checked
            // here.
            return ((index) * 6);
        }

        /// <summary>
        /// convert the printer darkness value to the darkness level of the page and return the result.
        /// e.g set 0 or 6 to 1, 7 or 12 to 2
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private decimal DarknessPrinterToSBPL(decimal value)
        {
            // Zero is treated as 1, so it maps to level 1 rather than level 0.
            if (0 == value)
            {
                value = 1;
            }
            // Rounds up, so each block of six printer values maps to one level: 13 gives
            // ceiling(2.17) = 3, 18 gives 3 and 19 gives 4. A level passed through
            // DarknessSBPLToPrinter and back comes out unchanged.
            return (Math.Ceiling(value / 6));
        }

        /// <summary>
        /// Modify the data of current tab, some value has range setting
        /// </summary>
        private void ModifyData_Page_SBPL()
        {
            // set the peel-off wait time to 0.5 second when the value is not zero but less than 0.5 second.
            if (0 != numericUpDown_SBPL_Action_TearOffWaitTime.Value && numericUpDown_SBPL_Action_TearOffWaitTime.Value < 0.5M)
            {
                // Zero stays zero; only values strictly between 0 and 0.5 are raised, so 0.3
                // becomes 0.5 while 0.5 and 0.7 are left alone.
                numericUpDown_SBPL_Action_TearOffWaitTime.Value = 0.5M;
            }
        }

        /// <summary>
        /// Get / Set the data of general tab
        /// </summary>
        /// <param name="isGet">get or set</param>
        /// <param name="commandCount">commaned count</param>
        /// <returns>command string</returns>
        private string GetData_Page_SBPLGeneral(bool isGet, ref int commandCount)
        {
            // Starts as null; C# string concatenation treats null as empty, so the first += gives
            // just the appended entry.
            string argData = null;

            // commandCount adds to the caller's value through ref and tracks the number of entries
            // appended. This increment counts the first sensor entry, and each branch below adds
            // one more only when it appends a second.
            ++commandCount;

            // media sensor
            string dataLength;
            int data;
            // Get mode appends a bare id ending in a semicolon; set mode appends the id, the
            // length of the value text, and the value, as in 23,1,0;.
            if (isGet)
            {
                // Get mode requests both 40 and 43, giving two entries and two increments in
                // total.
                ++commandCount;
                argData += string.Format("{0};", 40);
                argData += string.Format("{0};", 43);
            }
            else
            {
                // Each sensor choice sends a 43 entry, and only the first two choices also send a
                // 40 entry.
                switch (comboBox_SBPL_Supply_SensorType.SelectedIndex)
                {
                    case 0:
                        ++commandCount;
                        argData += string.Format("{0},{1},{2};", 43, 1, 1);
                        // In case 0 the selected index is 0, so this appends 40,1,0; after
                        // 43,1,1;.
                        dataLength = comboBox_SBPL_Supply_SensorType.SelectedIndex.ToString(CultureInfo.InvariantCulture);
                        argData += string.Format("{0},{1},{2};", 40, dataLength.Length, dataLength);
                        break;

                    case 1:
                        ++commandCount;
                        argData += string.Format("{0},{1},{2};", 43, 1, 0);
                        // Choice 1 sends 43,1,0; followed by 40,1,2;, with the 2 fixed here rather
                        // than taken from the index.
                        data = 2;
                        dataLength = data.ToString(CultureInfo.InvariantCulture);
                        argData += string.Format("{0},{1},{2};", 40, dataLength.Length, dataLength);
                        break;

                    case 2:
                        // The third choice sends only 43,1,2;, which the increment at the top of
                        // the method already counts.
                        argData += string.Format("{0},{1},{2};", 43, 1, 2);
                        break;
                }
            }

            // print method
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 23); // PRINT_METHOD
            }
            else
            {
                // The selected index is sent directly with a length fixed at 1, matching a
                // single-digit index; the feed key, auto head check, auto calibration, re-print
                // and peel-off entries follow the same pattern.
                argData += string.Format("{0},{1},{2};", 23, 1, comboBox_SBPL_Supply_PrintMethod.SelectedIndex);
            }

            // feed key
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 24); // FEED_KEY
            }
            else
            {
                argData += string.Format("{0},{1},{2};", 24, 1, comboBox_SBPL_Control_FeedKey.SelectedIndex);
            }

            // auto head check
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 25);    // AUTO_HEAD_CHECK
            }
            else
            {
                argData += string.Format("{0},{1},{2};", 25, 1, comboBox_SBPL_Control_AutoHeadCheck.SelectedIndex);
            }

            // auto calibration
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 26);    // AUTO_CALIBRATION
            }
            else
            {
                argData += string.Format("{0},{1},{2};", 26, 1, comboBox_SBPL_Control_AutoCalibration.SelectedIndex);
            }

            // re-print after error error
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 190);    // ERR_REPRINT
            }
            else
            {
                argData += string.Format("{0},{1},{2};", 190, 1, comboBox_SBPL_Control_ReprintAfterError.SelectedIndex);
            }

            // print darkness
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 181);    // PRINT_DARKNESS
            }
            else
            {
                // The page level is multiplied by 6 before sending, so level 3 goes out as
                // 181,2,18;.
                data = DarknessSBPLToPrinter((int)numericUpDown_SBPL_Action_PrintDarkness.Value);
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 181, dataLength.Length, dataLength);
            }

            // print speed
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 161);    // PRINT_SPEED
            }
            else
            {
                // The speed is sent as the field's invariant-culture text, so a value of 4 gives
                // 161,1,4;.
                dataLength = numericUpDown_SBPL_Action_PrintSpeed.Value.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 161, dataLength.Length, dataLength);
            }

            // peel-off
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 150);    // PEEL_OFF_WAIT
            }
            else
            {
                // The peel-off mode uses id 150, while its wait time further down uses id 34.
                argData += string.Format("{0},{1},{2};", 150, 1, comboBox_SBPL_Action_TearOffWait.SelectedIndex);
            }

            // stop position
			if (isGet)
            {
                ++commandCount;
                // Get mode requests 3200 here and again for the dispenser below, so 3200 is
                // counted twice.
                argData += string.Format("{0};", 3200); // CUTTER_STOP_POSITION
            }
            else
            {
                // In set mode the first cutter choice sends nothing and adds no count; choice 1
                // sends 3200,1,2; and any later choice sends 3200,1,3;.
                if (comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex != 0)
                {
                    ++commandCount;
                    data = (1 == comboBox_SBPL_Action_StopPositionForCutter.SelectedIndex) ? 2 : 3;
                    argData += string.Format("{0},{1},{2};", 3200, 1, data);
                }
            }
			if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 3200); // DISPENSER_STOP_POSITION
            }
            else
            {
                // Shares id 3200 with the cutter stop position but uses values 7 and 8: choice 1
                // sends 3200,1,7;, later choices send 3200,1,8;, and choice 0 sends nothing.
                if(comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex != 0)
                {
                    ++commandCount;
                    data = (1 == comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndex) ? 7 : 8;
                    argData += string.Format("{0},{1},{2};", 3200, 1, data);
                }
            }

            // peel off waiting time
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 34);    // PEEL_OFF_WAIT_TIME
            }
            else
            {
                // Seconds become tenths as in SaveSetting_SBPLGeneral, so 1.5 seconds gives 15 and
                // the entry 34,2,15;.
                data = (int)(numericUpDown_SBPL_Action_TearOffWaitTime.Value * 10);
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 34, dataLength.Length, dataLength);
            }

            // zero slash
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 21);    // CHARACTER_ZERO
            }
            else
            {
                argData += string.Format("{0},{1},{2};", 21, 1, comboBox_SBPL_Image_ZeroSlash.SelectedIndex);
            }

            // label width  
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 100);    // LABEL_WIDTH
            }
            else
            {
                // Only the label width passes through UnitConverter.MM0_1ToMM0_01 and is truncated
                // to int; the height, positions, tear-off, continuous and cutter values are sent
                // as stored in their CurrentSBPL fields.
                data = (int)UnitConverter.MM0_1ToMM0_01(CurrentSBPLLabelWidth);
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 100, dataLength.Length, dataLength);
            }

            // label height
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 101);    // LABEL_HEIGHT
            }
            else
            {
                data = CurrentSBPLLabelHeight;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 101, dataLength.Length, dataLength);
            }

            // position x
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 344);    // POSITION_X
            }
            else
            {
                data = CurrentSBPLPositionX;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 344, dataLength.Length, dataLength);
            }

            // position y
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 345);    // POSITION_Y
            }
            else
            {
                data = CurrentSBPLPositionY;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 345, dataLength.Length, dataLength);
            }

            // tear off
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 342);    // TEAR_OFF
            }
            else
            {
                data = CurrentSBPLTearOff;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 342, dataLength.Length, dataLength);
            }

            // continuous
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 341);    // CONITNUOUS
            }
            else
            {
                data = CurrentSBPLContinuous;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 341, dataLength.Length, dataLength);
            }

            // cutter
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 343);    // CUTTER
            }
            else
            {
                data = CurrentSBPLCutter;
                dataLength = data.ToString(CultureInfo.InvariantCulture);
                argData += string.Format("{0},{1},{2};", 343, dataLength.Length, dataLength);
            }

            // over run
            if (isGet)
            {
                // Get mode requests 349 while set mode writes 3201 and 3202, so this setting is
                // read and written under different ids.
                ++commandCount;
                argData += string.Format("{0};", 349);	// OVER_RUN
            }
            else
            {
                // Status index 0 sends nothing and adds no count; any other index sends two
                // entries, each counted separately.
                if (0 != comboBox_SBPL_Protocol_Status.SelectedIndex)
                {
                    ++commandCount;
                    // 3201 gets the index plus one and 3202 the index minus one: index 1 gives
                    // 3201,1,2; and 3202,1,0;, while index 2 gives 3201,1,3; and 3202,1,1;.
                    data = comboBox_SBPL_Protocol_Status.SelectedIndex + 1;
                    argData += string.Format("{0},{1},{2};", 3201, 1, data);
                    ++commandCount;
                    data = comboBox_SBPL_Protocol_Status.SelectedIndex - 1;
                    argData += string.Format("{0},{1},{2};", 3202, 1, data);
                }
            }

            // non-protocol
            ++commandCount;
            if (isGet)
            {
                argData += string.Format("{0};", 354);    // NON_PROTOCOL
            }
            else
            {
                // The checkbox state is sent as 1 when checked and 0 otherwise.
                argData += string.Format("{0},{1},{2};", 354, 1, checkBox_SBPL_NonProtocol.Checked ? 1 : 0);
            }

            // STX
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 310);    // STX
            }
            else
            {
                // In set mode each control code is sent and counted only while its field is
                // enabled; get mode requests all seven ids, 310 to 316, and counts each one.
                if (numericUpDown_SBPL_NonProtocol_STXCode.Enabled)
                {
                    ++commandCount;
                    // The value text carries its own length, so a code of 2 gives 310,1,2; and a
                    // code of 27 gives 310,2,27;.
                    dataLength = numericUpDown_SBPL_NonProtocol_STXCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 310, dataLength.Length, dataLength);
                }
            }

            // ETX
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 311);    // ETX
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_ETXCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_ETXCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 311, dataLength.Length, dataLength);
                }
            }

            // ESC
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 312);    // ESC
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_ESCCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_ESCCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 312, dataLength.Length, dataLength);
                }
            }

            // ENQ
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 313);    // ENQ
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_ENQCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_ENQCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 313, dataLength.Length, dataLength);
                }
            }

            // CAN
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 314);    // CAN
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_CANCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_CANCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 314, dataLength.Length, dataLength);
                }
            }

            // NULL
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 315);    // NULL
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_NULLCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_NULLCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 315, dataLength.Length, dataLength);
                }
            }

            // OFFLINE
            if (isGet)
            {
                ++commandCount;
                argData += string.Format("{0};", 316);    // OFFLINE
            }
            else
            {
                if (numericUpDown_SBPL_NonProtocol_OfflineCode.Enabled)
                {
                    ++commandCount;
                    dataLength = numericUpDown_SBPL_NonProtocol_OfflineCode.Value.ToString(CultureInfo.InvariantCulture);
                    argData += string.Format("{0},{1},{2};", 316, dataLength.Length, dataLength);
                }
            }

            // The assembled entries and the final count go to ArgCommand.Setnvrr in get mode or
            // ArgCommand.Setnvrs in set mode, and their returned string is what the caller
            // receives.
            if (isGet)
            {
                argData = ArgCommand.Setnvrr(false, commandCount, argData);
            }
            else
            {
                argData = ArgCommand.Setnvrs(false, commandCount, argData);
            }

            return argData;
        }
    };
}

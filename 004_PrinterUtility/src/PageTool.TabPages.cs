/*
 * Builds and sends printer commands from the Single Command tab, runs status reads with optional
 * raw logging on the Status tab, and appends lines to the USB Monitor tab. On load, stored
 * settings are range-checked against the controls, with defaults filling in for bad values, and
 * written back to the caller. On save, the controls are copied into setting.AppInfo. On send,
 * GetData_Page_SingleCommand turns the checked radio into an escape command or an NVRAM write, and
 * the result is wrapped between strSpecial and strExit. Status data comes back in chunks through
 * RunWorkerProcessData. The shared fs and isLastCharReturn fields carry logging and
 * carriage-return state between those chunks.
 */
using Common_Method;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageTool : PageBase
    {
        /// <summary>
        /// Path picked in the log save dialog; SetButtonLog(false) opens it in append mode.
        /// </summary>
        private string logFilename;
        /// <summary>
        /// Starts at the desktop, then holds the folder of the last chosen log file for the next
        /// dialog.
        /// </summary>
        private string logDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// True when the previous chunk ended in CR. That CR was held back from display and must be
        /// put in front of the next chunk.
        /// </summary>
        private bool isLastCharReturn = false;
        /// <summary>
        /// Open log stream. It is non-null only while logging, and only SetButtonLog opens or
        /// closes it.
        /// </summary>
        private FileStream fs = null;

        /// <summary>
        /// Loads the Single Command controls from paraValue. Each stored value outside its
        /// control's range is replaced with the default from a fresh XML. Because paraValue is
        /// passed by ref, the corrected values also end up in the caller's settings.
        /// </summary>
        private void LoadSetting_SingleCommand(ref XML paraValue)
        {
            // A new XML only supplies the default values used as fallbacks below.
            XML currentValue = new XML();
            comboBox_SelectEmulation.BeginUpdate();
            comboBox_SelectEmulation.Items.Clear();
            // Names are added in strEmulation order, so combo index i matches strEmulation[i],
            // which GetData_Page_SingleCommand reads to get the Value.
            foreach (var d in Constant.strEmulation)
            {
                comboBox_SelectEmulation.Items.Add(d.Name);
            }
            if (0 > paraValue.Tool_SingleCommand_SelectEmulationIndex ||
                paraValue.Tool_SingleCommand_SelectEmulationIndex >= comboBox_SelectEmulation.Items.Count)
            {
                paraValue.Tool_SingleCommand_SelectEmulationIndex = currentValue.Tool_SingleCommand_SelectEmulationIndex;
            }
            comboBox_SelectEmulation.SelectedIndex = paraValue.Tool_SingleCommand_SelectEmulationIndex;
            comboBox_SelectEmulation.EndUpdate();
            if (0 > paraValue.Tool_SingleCommand_MediaCalibrationIndex ||
                paraValue.Tool_SingleCommand_MediaCalibrationIndex >= comboBox_MediaCalibration.Items.Count)
            {
                paraValue.Tool_SingleCommand_MediaCalibrationIndex = currentValue.Tool_SingleCommand_MediaCalibrationIndex;
            }
            comboBox_MediaCalibration.SelectedIndex = paraValue.Tool_SingleCommand_MediaCalibrationIndex;
            // Lengths are stored in tenths of a millimetre while the box shows millimetres, so the
            // bounds are scaled by 10. With the ribbon box at 0 to 999.9, stored 0 to 9999 is kept
            // and 10000 falls back to the default.
            if (numericUpDown_Ribbon_Length.Minimum * 10 > paraValue.Tool_SingleCommand_RibbonLength ||
                paraValue.Tool_SingleCommand_RibbonLength > numericUpDown_Ribbon_Length.Maximum * 10)
            {
                paraValue.Tool_SingleCommand_RibbonLength = currentValue.Tool_SingleCommand_RibbonLength;
            }
            numericUpDown_Ribbon_Length.Value = UnitConverter.MM0_1ToMM(paraValue.Tool_SingleCommand_RibbonLength);
            if (0 > paraValue.Tool_SingleCommand_RibbonCalibrationIndex ||
                paraValue.Tool_SingleCommand_RibbonCalibrationIndex >= comboBox_RibbonCalibration.Items.Count)
            {
                paraValue.Tool_SingleCommand_RibbonCalibrationIndex = currentValue.Tool_SingleCommand_RibbonCalibrationIndex;
            }
            // Choosing index 0 raises SelectedIndexChanged, which overwrites the length set just
            // above with the default and disables the box. Index 1 keeps the loaded length.
            comboBox_RibbonCalibration.SelectedIndex = paraValue.Tool_SingleCommand_RibbonCalibrationIndex;
            // The sensor offset box spans -1.5 to 1.5 mm, so stored values from -15 to 15 are
            // accepted.
            if (numericUpDown_SensorOffsetUser_Length.Minimum * 10 > paraValue.Tool_SingleCommand_SensorOffsetUserLength ||
                paraValue.Tool_SingleCommand_SensorOffsetUserLength > numericUpDown_SensorOffsetUser_Length.Maximum * 10)
            {
                paraValue.Tool_SingleCommand_SensorOffsetUserLength = currentValue.Tool_SingleCommand_SensorOffsetUserLength;
            }
            numericUpDown_SensorOffsetUser_Length.Value = UnitConverter.MM0_1ToMM(paraValue.Tool_SingleCommand_SensorOffsetUserLength);
            if (0 > paraValue.Tool_SingleCommand_SensorOffsetUserIndex ||
                paraValue.Tool_SingleCommand_SensorOffsetUserIndex >= comboBox_SensorOffsetUser.Items.Count)
            {
                paraValue.Tool_SingleCommand_SensorOffsetUserIndex = currentValue.Tool_SingleCommand_SensorOffsetUserIndex;
            }
            comboBox_SensorOffsetUser.SelectedIndex = paraValue.Tool_SingleCommand_SensorOffsetUserIndex;
            if (0 > paraValue.Tool_SingleCommand_ClearStorageIndex ||
                paraValue.Tool_SingleCommand_ClearStorageIndex >= comboBox_ClearStorage.Items.Count)
            {
                paraValue.Tool_SingleCommand_ClearStorageIndex = currentValue.Tool_SingleCommand_ClearStorageIndex;
            }
            comboBox_ClearStorage.SelectedIndex = paraValue.Tool_SingleCommand_ClearStorageIndex;
            if (0 > paraValue.Tool_SingleCommand_CutActionIndex ||
                paraValue.Tool_SingleCommand_CutActionIndex >= comboBox_CutAction.Items.Count)
            {
                paraValue.Tool_SingleCommand_CutActionIndex = currentValue.Tool_SingleCommand_CutActionIndex;
            }
            comboBox_CutAction.SelectedIndex = paraValue.Tool_SingleCommand_CutActionIndex;
            if (0 > paraValue.Tool_SingleCommand_TrackingIndex ||
                paraValue.Tool_SingleCommand_TrackingIndex >= comboBox_Tracking.Items.Count)
            {
                paraValue.Tool_SingleCommand_TrackingIndex = currentValue.Tool_SingleCommand_TrackingIndex;
            }
            comboBox_Tracking.SelectedIndex = paraValue.Tool_SingleCommand_TrackingIndex;
            // Sleep time is stored in the box's own units, so no scaling is applied.
            if (numericUpDown_SleepTime.Minimum > paraValue.Tool_SingleCommand_SleepTime ||
                paraValue.Tool_SingleCommand_SleepTime > numericUpDown_SleepTime.Maximum)
            {
                paraValue.Tool_SingleCommand_SleepTime = currentValue.Tool_SingleCommand_SleepTime;
            }
            numericUpDown_SleepTime.Value = paraValue.Tool_SingleCommand_SleepTime;
            if (0 > paraValue.Tool_SingleCommand_WinUSBIndex ||
              paraValue.Tool_SingleCommand_WinUSBIndex >= comboBox_WinUSB.Items.Count)
            {
                paraValue.Tool_SingleCommand_WinUSBIndex = currentValue.Tool_SingleCommand_WinUSBIndex;
            }
            comboBox_WinUSB.SelectedIndex = paraValue.Tool_SingleCommand_WinUSBIndex;
            // The internal group is hidden. None of its radios has a branch in
            // GetData_Page_SingleCommand.
            groupBox_SingleCommand_Internal.Visible = false;
            SetSingleRadio(ref paraValue);
            ModifyData_Page_SingleCommand();
        }
        /// <summary>
        /// Copies the Single Command controls into setting.AppInfo. The radio-to-index numbers here
        /// must match the switch in SetSingleRadio, or a reload checks a different command.
        /// </summary>
        private void SaveSetting_SingleCommand()
        {
            ModifyData_Page_SingleCommand();
            XML xmlFile = setting.AppInfo;
            // If no radio is checked, the previously stored SingleIndex is left as it was.
            if (radioButton_Reboot.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 0;
            if (radioButton_ChangeEmulation.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 1;
            if (radioButton_MediaCalibration.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 2;
            if (radioButton_RibbonCalibration.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 3;
            if (radioButton_ResetCommand.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 4;
            if (radioButton_SelfTest.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 5;
            if (radioButton_SensorOffsetUser.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 6;
            if (radioButton_ClearStorage.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 7;
            if (radioButton_CutAction.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 8;
            if (radioButton_Tracking.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 9;
            if (radioButton_SleepTime.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 10;
            if (radioButton_HexDump.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 11;
            if (radioButton_WinUSB.Checked) xmlFile.Tool_SingleCommand_SingleIndex = 12;
            xmlFile.Tool_SingleCommand_SelectEmulationIndex = comboBox_SelectEmulation.SelectedIndex;
            xmlFile.Tool_SingleCommand_MediaCalibrationIndex = comboBox_MediaCalibration.SelectedIndex;
            xmlFile.Tool_SingleCommand_RibbonCalibrationIndex = comboBox_RibbonCalibration.SelectedIndex;
            // The mm value goes back to tenths, e.g. 12.5 mm is stored as 125.
            xmlFile.Tool_SingleCommand_RibbonLength = (int)UnitConverter.MMToMM0_1(numericUpDown_Ribbon_Length.Value);
            xmlFile.Tool_SingleCommand_SensorOffsetUserIndex = comboBox_SensorOffsetUser.SelectedIndex;
            xmlFile.Tool_SingleCommand_SensorOffsetUserLength = (int)UnitConverter.MMToMM0_1(numericUpDown_SensorOffsetUser_Length.Value);
            xmlFile.Tool_SingleCommand_ClearStorageIndex = comboBox_ClearStorage.SelectedIndex;
            xmlFile.Tool_SingleCommand_CutActionIndex = comboBox_CutAction.SelectedIndex;
            xmlFile.Tool_SingleCommand_TrackingIndex = comboBox_Tracking.SelectedIndex;
            xmlFile.Tool_SingleCommand_SleepTime = (int)numericUpDown_SleepTime.Value;
            xmlFile.Tool_SingleCommand_WinUSBIndex = comboBox_WinUSB.SelectedIndex;
        }
        /// <summary>
        /// Checks for five word characters, a hyphen, Y or N, then hyphen-separated groups of 15
        /// word characters, two 0/1 digits, 10 word characters, two digits and three word
        /// characters. That is at least 44 characters. The pattern is not anchored, so a longer
        /// string that contains such a run also matches.
        /// </summary>
        private bool IsSpecIDString(string specid)
        {
            Regex r = new Regex(@"\w{5}[-][YN]{1}[-]\w{15}[-][0-1]{2}[-]\w{10}[-]\d{2}[-]\w{3}");
            return r.IsMatch(specid);
        }
        private void ModifyData_Page_SingleCommand()
        {
        }
        /// <summary>
        /// Appends one command block for each checked main radio and returns the joined string.
        /// srcb starts as null, so the result is null when no branch runs. The caller adds the
        /// start and end markers. isGet must be false.
        /// </summary>
        private string GetData_Page_SingleCommand(bool isGet)
        {
            string srcb = null;
            Debug.Assert(!isGet);
            if (radioButton_Reboot.Checked)
            {
                srcb = srcb + Constant.strReboot1;
            }
            if (radioButton_ResetCommand.Checked)
            {
                srcb = srcb + Constant.strResetCommand;
                srcb = srcb + Constant.strReboot3;
            }
            if (radioButton_SelfTest.Checked)
            {
                srcb = srcb + Constant.strSelfTest;
            }
            if (radioButton_ChangeEmulation.Checked)
            {
                // The combo index picks the strEmulation entry whose Value is the code to store.
                int emu = Constant.strEmulation[comboBox_SelectEmulation.SelectedIndex].Value;
                if (0x30 == emu)
                {
                    emu = 0x01;
                    // Each NVRAM entry is "id,length,value;" with the id written in decimal. For
                    // 0x21 with emu 1 this gives "33,1,1;". The count passed to Setnvrs matches
                    // the number of entries.
                    string datas01 = string.Format("{0},{1},{2};", 0x21, emu.ToString().Length, emu.ToString());
                    srcb += ArgCommand.Setnvrs(false, 1, datas01);
                }
                else if (0x55 == emu)
                {
                    emu = 0x02;
                    string datas02 = string.Format("{0},{1},{2};", 0x21, emu.ToString().Length, emu.ToString());
                    srcb += ArgCommand.Setnvrs(false, 1, datas02);
                }
                else
                {
                    int prnAreaAdjust = 0x00;
                    // For any other code, two entries are written, hence the count of 2. For a
                    // code of 49 the text is "31,2,49;33,1,0;".
                    string datae31 = string.Format("{0},{1},{2};", 0x1f, emu.ToString().Length, emu.ToString());
                    datae31 += string.Format("{0},{1},{2};", 0x21, prnAreaAdjust.ToString().Length, prnAreaAdjust.ToString());
                    srcb += ArgCommand.Setnvrs(false, 2, datae31);
                }
                // The reboot command follows the NVRAM write in each emulation case.
                srcb += Constant.strReboot1;
            }
            if (radioButton_MediaCalibration.Checked)
            {
                switch (comboBox_MediaCalibration.SelectedIndex)
                {
                    case 0:
                        // Every command line ends in CR LF; Environment.NewLine would give a
                        // bare LF under Mono on Linux.
                        srcb += "\x1b\x1bmc\x0d\x0a";
                        break;
                    case 1:
                    case 2:
                        // Indexes 1 and 2 are sent as an argument, e.g. "\x1b\x1bsc 1\r\n".
                        srcb += "\x1b\x1bsc " + comboBox_MediaCalibration.SelectedIndex.ToString() + "\r\n";
                        break;
                    default:
                        MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            if (radioButton_RibbonCalibration.Checked)
            {
                // The length is sent in tenths of a millimetre, e.g. 12.5 mm gives "rsc 125".
                srcb += "\x1b\x1brsc " + ((int)UnitConverter.MMToMM0_1(numericUpDown_Ribbon_Length.Value)).ToString() + "\r\n";
            }
            if (radioButton_SensorOffsetUser.Checked)
            {
                // The type code combines the combo index and the sign of the length: index 0 gives
                // 0 for negative and 1 otherwise, and index 1 gives 2 for negative and 3
                // otherwise.
                int typeval = 0;
                switch(comboBox_SensorOffsetUser.SelectedIndex)
                {
                    case 0:
                        typeval = (numericUpDown_SensorOffsetUser_Length.Value < 0)?(0):(1);
                        break;
                    case 1:
                        typeval = (numericUpDown_SensorOffsetUser_Length.Value < 0) ? (2) : (3);
                        break;
                    // After the error message, typeval stays 0 and the command below is still
                    // appended.
                    default:
                        MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                // Only the magnitude is sent, since the sign is already in the type code. With
                // -1.2 mm and index 1 the text is "usrsoff 2 12".
                srcb += string.Format("\x1b\x1busrsoff {0} {1}\x0d\x0a", typeval, (int)UnitConverter.MMToMM0_1(Math.Abs(numericUpDown_SensorOffsetUser_Length.Value)));
            }
            if (radioButton_ClearStorage.Checked)
            {
                srcb += "\x1b\x1bobjdelete 0 " + comboBox_ClearStorage.SelectedIndex.ToString() + " 0" + "\r\n";
            }
            if (radioButton_CutAction.Checked)
            {
                srcb += "\u001b\u001bcut " + comboBox_CutAction.SelectedIndex.ToString() + "\r\n";
            }
            if (radioButton_Tracking.Checked)
            {
                int trackval = comboBox_Tracking.SelectedIndex;
                // The tracking index is stored under id 0xc1, e.g. index 2 gives "193,1,2;",
                // followed by the strReboot3 command.
                string datae31 = string.Format("{0},{1},{2};", 0xc1, trackval.ToString().Length, trackval.ToString());
                srcb += ArgCommand.Setnvrs(false, 1, datae31);
                srcb += Constant.strReboot3;
            }
            if (radioButton_SleepTime.Checked)
            {
                int slidval = (int)numericUpDown_SleepTime.Value;
                // 0xe5 prints as 229, so 30 seconds gives "229,2,30;".
                string datae31 = string.Format("{0},{1},{2};", 0xe5, slidval.ToString().Length, slidval.ToString());
                srcb += ArgCommand.Setnvrs(false, 1, datae31);
                srcb += Constant.strReboot3;            
            }
            if (radioButton_HexDump.Checked)
            {
                srcb += "\x1b\x1bHexDump" + "\r\n";
            }
            if (radioButton_WinUSB.Checked)
            {
                // Index 0 stores "0" and any other index stores "63", e.g. "231,2,63;".
                string wusbval = (0 == comboBox_WinUSB.SelectedIndex) ? ("0") : ("63");
                wusbval = string.Format("{0},{1},{2};", 0xe7, wusbval.Length, wusbval);
                srcb += ArgCommand.Setnvrs(false, 1, wusbval);
                srcb += Constant.strReboot3;
            }
            return srcb;
        }
        /// <summary>
        /// Clears every main radio first so exactly one ends up checked. An unknown stored index
        /// selects Reboot and writes 0 back through paraValue.
        /// </summary>
        private void SetSingleRadio(ref XML paraValue)
        {
            radioButton_Reboot.Checked = false;
            radioButton_ChangeEmulation.Checked = false;
            radioButton_MediaCalibration.Checked = false;
            radioButton_RibbonCalibration.Checked = false;
            radioButton_ResetCommand.Checked = false;
            radioButton_SelfTest.Checked = false;
            radioButton_SensorOffsetUser.Checked = false;
            radioButton_ClearStorage.Checked = false;
            radioButton_CutAction.Checked = false;
            radioButton_Tracking.Checked = false;
            radioButton_SleepTime.Checked = false;
            radioButton_HexDump.Checked = false;
            radioButton_WinUSB.Checked = false;
            switch (paraValue.Tool_SingleCommand_SingleIndex)
            {
                case 0:
                    radioButton_Reboot.Checked = true;
                    break;
                case 1:
                    radioButton_ChangeEmulation.Checked = true;
                    break;
                case 2:
                    radioButton_MediaCalibration.Checked = true;
                    break;
                case 3:
                    radioButton_RibbonCalibration.Checked = true;
                    break;
                case 4:
                    radioButton_ResetCommand.Checked = true;
                    break;
                case 5:
                    radioButton_SelfTest.Checked = true;
                    break;
                case 6:
                    radioButton_SensorOffsetUser.Checked = true;
                    break;
                case 7:
                    radioButton_ClearStorage.Checked = true;
                    break;
                case 8:
                    radioButton_CutAction.Checked = true;
                    break;
                case 9:
                    radioButton_Tracking.Checked = true;
                    break;
                case 10:
                    radioButton_SleepTime.Checked = true;
                    break;
                case 11:
                    radioButton_HexDump.Checked = true;
                    break;
                case 12:
                    radioButton_WinUSB.Checked = true;
                    break;
                default:
                    paraValue.Tool_SingleCommand_SingleIndex = 0;
                    radioButton_Reboot.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// WinForms makes radio buttons exclusive only within one container. When a radio outside
        /// groupBox_SingleCommand (Contains also counts nested children) becomes checked, every
        /// main radio is cleared by hand so the two groups never both have a selection.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            if (radioBtn.Checked)
            {
                if (groupBox_SingleCommand.Contains(sender as Control))
                {
                }
                else
                {
                    radioButton_Reboot.Checked = false;
                    radioButton_ChangeEmulation.Checked = false;
                    radioButton_MediaCalibration.Checked = false;
                    radioButton_RibbonCalibration.Checked = false;
                    radioButton_ResetCommand.Checked = false;
                    radioButton_SelfTest.Checked = false;
                    radioButton_SensorOffsetUser.Checked = false;
                    radioButton_ClearStorage.Checked = false;
                    radioButton_CutAction.Checked = false;
                    radioButton_Tracking.Checked = false;
                    radioButton_SleepTime.Checked = false;
                    radioButton_HexDump.Checked = false;
                    radioButton_WinUSB.Checked = false;
                }
            }
        }
        /// <summary>
        /// Wraps the built command between strSpecial and strExit. If nothing was built, the null
        /// concatenates as empty and only the markers are sent. The title is the checked radio's
        /// text with trailing colons removed.
        /// </summary>
        private void button_SingleCommand_Send_Click(object sender, EventArgs e)
        {
            string data;
            string strTitle = "";
            string startData = Constant.strSpecial;
            string endData = Constant.strExit;
            ModifyData_Page_SingleCommand();
            data = GetData_Page_SingleCommand(false);
            data = startData + data + endData;       
            if (radioButton_Reboot.Checked) strTitle = radioButton_Reboot.Text;
            if (radioButton_ChangeEmulation.Checked) strTitle = radioButton_ChangeEmulation.Text;
            if (radioButton_MediaCalibration.Checked) strTitle = radioButton_MediaCalibration.Text;
            if (radioButton_RibbonCalibration.Checked) strTitle = radioButton_RibbonCalibration.Text;
            if (radioButton_ResetCommand.Checked) strTitle = radioButton_ResetCommand.Text;
            if (radioButton_SelfTest.Checked) strTitle = radioButton_SelfTest.Text;
            if (radioButton_SensorOffsetUser.Checked) strTitle = radioButton_SensorOffsetUser.Text;
            if (radioButton_ClearStorage.Checked) strTitle = radioButton_ClearStorage.Text;
            if (radioButton_CutAction.Checked) strTitle = radioButton_CutAction.Text;
            if (radioButton_Tracking.Checked) strTitle = radioButton_Tracking.Text;
            if (radioButton_SleepTime.Checked) strTitle = radioButton_SleepTime.Text;
            if (radioButton_HexDump.Checked) strTitle = radioButton_HexDump.Text;
            if (radioButton_WinUSB.Checked) strTitle = radioButton_WinUSB.Text;
            strTitle = strTitle.TrimEnd(new char[] { ':' });
            parentForm.SendData(data, false, strTitle);
        }

        /// <summary>
        /// Index 0 locks the length box at the default from a new XML. Index 1 unlocks it. Any
        /// other index leaves the box unchanged.
        /// </summary>
        private void comboBox_RibbonCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_RibbonCalibration.SelectedIndex)
            {
                case 0:
                    XML x = new XML();
                    numericUpDown_Ribbon_Length.Enabled = false;
                    numericUpDown_Ribbon_Length.Value = UnitConverter.MM0_1ToMM(x.Tool_SingleCommand_RibbonLength);
                    break;
                case 1:
                    numericUpDown_Ribbon_Length.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the status list on each load. It adds one 330-pixel column, one group per
        /// strStatusInfo key with a localized header, and one checkable item per
        /// strStatusCommandData entry.
        /// </summary>
        private void LoadSetting_Status(ref XML paraValue)
        {
            listView_Status.BeginUpdate();
            listView_Status.Clear();
            ColumnHeader nameHeader = new System.Windows.Forms.ColumnHeader()
            {
                Text = GetResourceString.GetString("TITLE_NAME"),
                TextAlign = System.Windows.Forms.HorizontalAlignment.Left,
                Width = 330,
            };
            listView_Status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { nameHeader });
            listView_Status.Groups.Clear();
            foreach (var d in Constant.strStatusInfo)
            {
                listView_Status.Groups.Add(d, GetResourceString.GetString(d));
            }
            Debug.Assert(!listView_Status.MultiSelect);
            foreach (var d in Constant.strStatusCommandData)
            {
                AddItemToListView("tabPage_Status", d);
            }
            // Windows raises ItemChecked for each added item, and the handler then checks the
            // first one; Mono does not, so the first item is checked here the same way.
            if (0 == listView_Status.CheckedItems.Count)
                listView_Status.Items[0].Checked = true;
            listView_Status.EndUpdate();
        }
        private void SaveSetting_Status()
        {
        }
        #region RunWorker
        /// <summary>
        /// Receives each chunk read during a status request. While logging is on (StopLogging
        /// enabled and fs open), the raw bytes go to the log before any CR handling, so the log
        /// file matches the device output byte for byte.
        /// </summary>
        private void RunWorkerProcessData(byte[] src)
        {
            if (button_Status_StopLogging.Enabled)
            {
                if (fs != null)
                    fs.Write(src, 0, src.Length);
            }
            // A CR held from the last chunk is put back in front. For "AB\r" then "\nC", the first
            // call shows "AB" and the second shows "\r\nC", so a split CR LF reaches the box as
            // one pair.
            if (isLastCharReturn)
            {
                Byte[] test = new Byte[src.Length + 1];
                test[0] = (byte)'\r';
                src.CopyTo(test, 1);
                // A trailing CR is held back again and left out of the appended text.
                isLastCharReturn = test[test.Length - 1] == '\r';
                int len = isLastCharReturn ? test.Length - 1 : test.Length;
                richTextBox_Status_Text.AppendText(Encoding.ASCII.GetString(test, 0, len));
            }
            else
            {
                isLastCharReturn = src[src.Length - 1] == '\r';
                int len = isLastCharReturn ? src.Length - 1 : src.Length;
                richTextBox_Status_Text.AppendText(Encoding.ASCII.GetString(src, 0, len));
            }
            // Keeps the newest output in view.
            richTextBox_Status_Text.ScrollToCaret();
        }
        /// <summary>
        /// Completion callback passed to GetStatusData; it returns the buttons to the idle state.
        /// </summary>
        private void RunWorkerCompleted()
        {
            SetButtonStatus(true);
        }
        /// <summary>
        /// true means idle: only Get is enabled. false means reading: Get is disabled while Stop
        /// and Send File are enabled.
        /// </summary>
        private void SetButtonStatus(bool isInit)
        {
            button_Status_Get.Enabled = isInit;
            button_Status_Stop.Enabled = !isInit;
            button_Status_SendFile.Enabled = !isInit;
        }
        /// <summary>
        /// true stops logging and closes the stream. false opens logFilename with FileMode.Append,
        /// which creates a missing file. The stream is not reopened if it is already open.
        /// </summary>
        private void SetButtonLog(bool isInit)
        {
            button_Status_Log.Enabled = isInit;
            button_Status_StopLogging.Enabled = !isInit;
            if (isInit)
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            else
            {
                if (fs == null)
                    fs = File.Open(logFilename, FileMode.Append);
            }
        }
        /// <summary>
        /// Streams the chosen file to the current connection in chunks the size of
        /// parentForm.ReadDataBuffer. Any exception from the dialog, the read or the write is
        /// passed to ShowException, and chunks already written stay sent.
        /// </summary>
        private void button_Status_SendFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.Filter = GetResourceString.GetString("FILTER_ALL");
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;
                    if (DialogResult.OK == ofd.ShowDialog())
                    {
                        byte[] buffer = parentForm.ReadDataBuffer;
                        BarcodePrinter_API.Comm.IPrinterConnection printerCommunication = parentForm.CurrentConnection;
                        // This local fs hides the log stream field, so logging is not touched.
                        using (FileStream fs = new FileStream(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false))
                        {
                            fs.Seek(0, SeekOrigin.Begin);
                            Int32 totalLength = 0;
                            Int32 Len = 0;
                            while (true)
                            {
                                // Read returns 0 only at end of file, which ends the loop.
                                Len = fs.Read(buffer, 0, buffer.Length);
                                if (Len == 0)
                                    break;
                                printerCommunication.Write(buffer, 0, Len);
                                totalLength += Len;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// The checked item's Name is the command Name set in AddItemToListView, which is how the
        /// matching CommandDataEx is found.
        /// </summary>
        private void button_Status_Get_Click(object sender, EventArgs e)
        {
            Debug.Assert(listView_Status.CheckedItems.Count == 1);
            string strTitle = listView_Status.CheckedItems[0].Name;
            string data;
            CommandDataEx cData = null;
            foreach (var d in Constant.strStatusCommandData)
            {
                if (d.Name == strTitle)
                {
                    cData = d;
                    break;
                }
            }
            // The FILE port skips the port check. On other ports, a command marked IsComPort is
            // refused unless the port is COM.
            if ("FILE" != parentForm.CurrentPortName)
            {
                if (cData.IsComPort)
                {
                    if ("COM" != parentForm.CurrentPortName)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            data = cData.Command;
            // An empty command is passed on without markers.
            if (!string.IsNullOrEmpty(data))
            {
                data = Constant.strSpecial + data + Constant.strExit;
            }
            // Buttons switch to the reading state before the read starts; RunWorkerCompleted
            // switches them back.
            SetButtonStatus(false);
            parentForm.GetStatusData(data, RunWorkerProcessData, RunWorkerCompleted, cData.ReadTimeout);
        }
        private void button_Status_Stop_Click(object sender, EventArgs e)
        {
            parentForm.StopGetStatusData();
        }
        private void button_Status_Clear_Click(object sender, EventArgs e)
        {
            richTextBox_Status_Text.Clear();
        }
        #endregion
        /// <summary>
        /// Opens the save dialog in logDir with Log.dat as the name. On OK it remembers the path
        /// and folder and starts logging; Cancel leaves logging off.
        /// </summary>
        private void button_Status_Log_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = logDir;
                    sfd.FileName = "Log.dat";
                    sfd.Title = GetResourceString.GetString("TITLE_LOG");
                    sfd.Filter = GetResourceString.GetString("FILTER_ALL");
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;
                    if (DialogResult.OK == sfd.ShowDialog())
                    {
                        logFilename = sfd.FileName;
                        logDir = Path.GetDirectoryName(sfd.FileName);
                        SetButtonLog(false);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        private void button_Status_StopLogging_Click(object sender, EventArgs e)
        {
            SetButtonLog(true);
        }
        private void LoadSetting_USBMonitor(ref XML paraValue)
        {
        }
        private void SaveSetting_USBMonitor()
        {
        }
        /// <summary>
        /// Appends a line of local time, a tab and usbinfo, ending in CR LF. The invariant culture
        /// keeps the time format independent of the user's locale.
        /// </summary>
        public void AppendUSBMonitorInfo(string usbinfo)
        {
            string timeData = string.Format(CultureInfo.InvariantCulture,"{0}\t{1}\r\n", DateTime.Now, usbinfo);
            richTextBox_USBMonitor_Text.AppendText(timeData);
        }
        private void button_USBMonitor_Clear_Click(object sender, EventArgs e)
        {
            richTextBox_USBMonitor_Text.Clear();
        }
    }
}

/*
 * Splits files into pieces on disk, builds and sends an SNMP settings command, and runs a storage
 * page that talks to a printer over USB. File splitting runs on a ProgressForm worker:
 * CallBack_FileSplit reads each listed file and passes its bytes to either the separator-based
 * splitter or the address-range splitter, and both write into the configured save folder. The
 * storage page keeps its NumericUpDown limits consistent through a chain of handlers: a type
 * change loads cached sizes, then reapplies the function rules, which then snap addresses to block
 * boundaries. The cached mflash and meeprom size fields are state shared between those handlers
 * and CallBack_StorageInit. That worker fills them by querying the printer after loading a helper
 * program onto it, then refreshes the page on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        #region FILE SPLIT
        /// <summary>
        /// Cuts buff into pieces that each end at an occurrence of splitString, plus one trailing
        /// piece for any bytes after the last occurrence, and writes each piece to its own numbered
        /// file. For example, with buff "AB|CD|E" and splitString "|", separators are found at 2
        /// and 5. That gives ranges 0-2, 3-5 and 6-6, or 0-1, 3-4 and 6-6 when the skip option is
        /// checked, written as 00000000.txt, 00000001.txt and 00000002.txt.
        /// </summary>
        private void SplitStringMethod(byte[] buff, string splitString, XML para)
        {
            int count;
            long stopPosition = count = 0;
            // The separator is encoded as ASCII, so any non-ASCII character in splitString becomes
            // a '?' byte in the pattern.
            byte[] stopString = Encoding.ASCII.GetBytes(splitString);
            int matchPosition = 0;
            int foundPosition = 0;
            // Each Point holds an inclusive byte range: X is the first index and Y the last, so a
            // piece is Y - X + 1 bytes long.
            List<Point> BuffPositionList = new List<Point>();

            while (true)
            {
                // The result is used as the start index of the next separator at or after
                // matchPosition, and -1 ends the search.
                foundPosition = PatternAt(buff, matchPosition, stopString);
                if (foundPosition != -1)
                {
                    Point inputData = new Point();
                    inputData.X = matchPosition;
                    // With skip checked the separator is left out of the piece, so Y stops one
                    // byte before it; otherwise Y takes in the whole separator. A separator found
                    // right at matchPosition with skip checked gives Y = X - 1, which is a
                    // zero-length piece.
                    if (para.InternalTool_FileSplit_CheckedSkip)
                    {
                        inputData.Y = foundPosition - 1;
                    }
                    else
                    {
                        inputData.Y = foundPosition - 1 + stopString.Length;
                    }
                    BuffPositionList.Add(inputData);
                    // The next search starts past the whole separator, so in "aaa" with separator
                    // "aa" only the match at 0 is used.
                    matchPosition = foundPosition + stopString.Length;
                }
                else
                {
                    break;
                }
            }
            // A trailing piece is added only when bytes remain after the last separator; a buffer
            // that ends in the separator adds nothing here.
            if (matchPosition != buff.Length)
            {
                Point inputData = new Point();
                inputData.X = matchPosition;
                inputData.Y = buff.Length - 1;
                BuffPositionList.Add(inputData);
            }

            string tmpPath = "";
            FileStream fStream = null;
            for (int index = 0; index < BuffPositionList.Count; index++)
            {
                // File names are the zero-padded piece index, so each input file starts again at
                // 00000000.txt in the same folder, and FileMode.Create replaces any existing file
                // of that name.
                tmpPath = Path.Combine(para.InternalTool_FileSplit_SavePath, string.Format(CultureInfo.InvariantCulture, "{0:d08}.txt", index));
                fStream = new System.IO.FileStream(tmpPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
                // The range is inclusive at both ends, hence the + 1.
                count = BuffPositionList[index].Y - BuffPositionList[index].X + 1;
                fStream.Write(buff, BuffPositionList[index].X, count);
                fStream.Close();
            }
        }

        /// <summary>
        /// Writes the inclusive byte range of buff from StartNumber to EndNumber to one file named
        /// after both bounds in eight-digit hex. For start 16 and end 31, count is 16 and the file
        /// is 0x00000010-0x0000001F.txt. FileStream.Write throws when the range runs past the end
        /// of buff, and the caller's catch reports that on the progress bar.
        /// </summary>
        private void SplitRangeMethod(byte[] buff, XML para)
        {
            int count = para.InternalTool_FileSplit_EndNumber - para.InternalTool_FileSplit_StartNumber + 1;
            string tmpPath = "";
            System.IO.FileStream fStream = null;
            tmpPath = Path.Combine(para.InternalTool_FileSplit_SavePath, string.Format(CultureInfo.InvariantCulture, "0x{0:X08}-0x{1:X08}.txt", para.InternalTool_FileSplit_StartNumber, para.InternalTool_FileSplit_EndNumber));
            fStream = new System.IO.FileStream(tmpPath, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            fStream.Write(buff, para.InternalTool_FileSplit_StartNumber, count);
            fStream.Close();
        }

        /// <summary>
        /// Worker for the file split. The form, the file list and the settings all come through
        /// sender.Argument, which must be the FormMain whose current page is this PageInternalTool.
        /// Each listed file is read whole, split according to the selected mode and marked
        /// finished. An exception stops the remaining files and is shown on the progress bar.
        /// </summary>
        private void CallBack_FileSplit(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = sender.Argument as FormMain;
            PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;
            byte[] binbuff = myForm.ReadDataBuffer;
            List<string> filelist = myPage.sendFileList;
            string strFormat = GetResourceString.GetString("FORMAT_FILE_SPLIT") + ", ";
            string strFormater = "";
            string strInfo = "";
            XML para = myPage.setting.AppInfo;

            try
            {
                int currentNumber = 0;
                // The format is filled in two steps: here the progress info goes in and a literal
                // "{0}" is put back as the second argument, so the later Format call for each file
                // can insert that file's name.
                strFormater = string.Format(strFormat, myForm.ConverProgressInfo(currentNumber), "{0}");
                // strInfo is prepared here so the catch below has file-specific text; an empty
                // list makes filelist[0] throw and ends up in that catch.
                strInfo = string.Format(strFormater, Path.GetFileName(filelist[0]));
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));
            }

            try
            {
                // CreateDirectory does nothing when the folder already exists, so both splitters
                // can create their files in it directly.
                Directory.CreateDirectory(para.InternalTool_FileSplit_SavePath);
                sender.SetStyleMarquee(true);
                for (int inputIndex = 0; inputIndex < filelist.Count; inputIndex++)
                {
                    string strFilePath = filelist[inputIndex];
                    strInfo = string.Format(strFormater, Path.GetFileName(strFilePath));
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(strInfo));
                    byte[] buff = System.IO.File.ReadAllBytes(strFilePath);

                    // Cancellation is checked once per file, after the file is read and before it
                    // is split, so a file whose split has begun is completed.
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Index 0 splits on the separator from the text box, index 1 cuts the
                    // configured address range, and any other value shows an error and moves on to
                    // the next file.
                    switch (para.InternalTool_FileSplit_FileSplitIndex)
                    {
                        case 0:
                            {
                                SplitStringMethod(buff, myPage.textBox_FileSplit_SplitString.Text, para);
                                break;
                            }
                        case 1:
                            {
                                SplitRangeMethod(buff, para);
                                break;
                            }
                        default:
                            {
                                MessageBox.Show(
                                    GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                    GetResourceString.GetString("MSG_ERROR"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                break;
                            }
                    }
                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strInfo));
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));
            }
            finally
            {
                // Closes whatever stream the main form still holds, whether the run succeeded, was
                // cancelled or failed, and clears the reference so later operations start without
                // it.
                if (myForm.CurrentStream != null)
                {
                    myForm.CurrentStream.Close();
                    myForm.CurrentStream = null;
                }
            }
        }
        #endregion

        #region FORM EVENT
        private void radioButton_FileSplit_Default_CheckedChanged(object sender, EventArgs e)
        {
            EnableFileSplitRadio();
        }
        #endregion

        #region SNMP
        /// <summary>
        /// Copies the five saved SNMP strings into their text boxes; SaveSetting_SNMP copies the
        /// same five fields back.
        /// </summary>
        private void LoadSetting_SNMP(ref XML paraValue)
        {
            textBox_SNMP_Contact.Text = paraValue.InternalTool_SNMP_Contact;
            textBox_SNMP_Name.Text = paraValue.InternalTool_SNMP_Name;
            textBox_SNMP_Location.Text = paraValue.InternalTool_SNMP_Location;
            textBox_SNMP_GeneralCurrentOperator.Text = paraValue.InternalTool_SNMP_GeneralCurrentOperator;
            textBox_SNMP_GeneralServicePerson.Text = paraValue.InternalTool_SNMP_GeneralServicePerson;
        }

        private void SaveSetting_SNMP()
        {
            XML para = setting.AppInfo;
            para.InternalTool_SNMP_Contact = textBox_SNMP_Contact.Text;
            para.InternalTool_SNMP_Name = textBox_SNMP_Name.Text;
            para.InternalTool_SNMP_Location = textBox_SNMP_Location.Text;
            para.InternalTool_SNMP_GeneralCurrentOperator = textBox_SNMP_GeneralCurrentOperator.Text;
            para.InternalTool_SNMP_GeneralServicePerson = textBox_SNMP_GeneralServicePerson.Text;
        }

        /// <summary>
        /// Builds a command that copies an [SNMP] settings section to a file on the printer. Each
        /// value line has the form key=length,value, so a contact of "abc" becomes
        /// sysContact=3,abc. The section is then prefixed with a "cp" header line, after two escape
        /// characters, that names the target path and gives the section's character count. Only the
        /// send direction is supported, as the assert on isGet states.
        /// </summary>
        private string GetData_Page_SNMP(bool isGet, ref int commandCount)
        {
            string str = null; //內容

            Debug.Assert(!isGet);
            str = "[SNMP]" + Environment.NewLine;
            // Each field is expected to hold at most 256 characters; these asserts check that only
            // in debug builds.
            Debug.Assert(256 >= textBox_SNMP_Contact.Text.Length);
            str += "sysContact=" + textBox_SNMP_Contact.Text.Length.ToString() + "," + textBox_SNMP_Contact.Text + Environment.NewLine;

            Debug.Assert(256 >= textBox_SNMP_Name.Text.Length);
            str += "sysName=" + textBox_SNMP_Name.Text.Length.ToString() + "," + textBox_SNMP_Name.Text + Environment.NewLine;

            Debug.Assert(256 >= textBox_SNMP_Location.Text.Length);
            str += "sysLocation=" + textBox_SNMP_Location.Text.Length.ToString() + "," + textBox_SNMP_Location.Text + Environment.NewLine;

            Debug.Assert(256 >= textBox_SNMP_GeneralCurrentOperator.Text.Length);
            str += "prtGeneralCurrentOperator=" + textBox_SNMP_GeneralCurrentOperator.Text.Length.ToString() + "," + textBox_SNMP_GeneralCurrentOperator.Text + Environment.NewLine;

            Debug.Assert(256 >= textBox_SNMP_GeneralServicePerson.Text.Length);
            str += "prtGeneralServicePerson=" + textBox_SNMP_GeneralServicePerson.Text.Length.ToString() + "," + textBox_SNMP_GeneralServicePerson.Text + Environment.NewLine;

            // The length is taken before the header is added, so it counts only the section body,
            // including its newlines.
            str = "\x1b\x1b" + "cp" + " " + Constant.strLANFolder + Constant.strSNMPSetting + " " + str.Length.ToString() + Environment.NewLine + str;

            return str;
        }

        /// <summary>
        /// Builds the SNMP command, wraps it through ArgCommand.SendCommand and sends the result
        /// through the parent form.
        /// </summary>
        private void button_SNMP_Send_Click(object sender, EventArgs e)
        {
            string strSend;
            int count = 0;
            strSend = GetData_Page_SNMP(false, ref count);
            strSend = ArgCommand.SendCommand(strSend, true);
            parentForm.SendData(strSend, true, null);
        }
        #endregion


        #region STORAGE
        /// <summary>
        /// Fills the storage page from saved settings. The total-size and block-size maxima are set
        /// first, because assigning the type index can fire the type handler. That handler writes
        /// the cached sizes into those controls, and NumericUpDown throws for values outside its
        /// range. The start address and size are applied after the type and function, because the
        /// type handler resets the start to 0 and changes both maxima. ModifyData_Page_Storage then
        /// trims the size to fit.
        /// </summary>
        private void LoadSetting_Storage(ref XML paraValue)
        {
            numericUpDown_Storage_TotalSize.Maximum = (decimal)Common_Method.UnitConverter.GByteToByte((int)1);
            numericUpDown_Storage_BlockSize.Maximum = (decimal)Common_Method.UnitConverter.MByteToByte((int)1);
            // A change of index here fires the number-system handler, which switches the four
            // boxes between decimal and hex display.
            comboBox_Storage_NumberSystem.SelectedIndex = paraValue.InternalTool_Storage_NumberSystemIndex;
            comboBox_Storage_Type.SelectedIndex = paraValue.InternalTool_Storage_TypeIndex;
            comboBox_Storage_Function.SelectedIndex = paraValue.InternalTool_Storage_FunctionIndex;
            comboBox_Storage_Type.SelectedIndex = paraValue.InternalTool_Storage_TypeIndex;
            numericUpDown_Storage_StartAddress.Value = paraValue.InternalTool_Storage_StartAddress;
            numericUpDown_Storage_Size.Value = paraValue.InternalTool_Storage_Size;
            textBox_Storage_Read_SavePath.Text = paraValue.InternalTool_Storage_ReadSavePath;
            textBox_Storage_Write_FilePath.Text = paraValue.InternalTool_Storage_WriteFilePath;
            ModifyData_Page_Storage();
        }

        /// <summary>
        /// Trims the size before saving, so the stored start address plus size never exceeds the
        /// stored total.
        /// </summary>
        private void SaveSetting_Storage()
        {
            ModifyData_Page_Storage();
            XML para = setting.AppInfo;
            para.InternalTool_Storage_NumberSystemIndex = comboBox_Storage_NumberSystem.SelectedIndex;
            para.InternalTool_Storage_TypeIndex = comboBox_Storage_Type.SelectedIndex;
            para.InternalTool_Storage_TotalSize = numericUpDown_Storage_TotalSize.Value;
            para.InternalTool_Storage_BlockSize = numericUpDown_Storage_BlockSize.Value;
            para.InternalTool_Storage_FunctionIndex = comboBox_Storage_Function.SelectedIndex;
            para.InternalTool_Storage_StartAddress = numericUpDown_Storage_StartAddress.Value;
            para.InternalTool_Storage_Size = numericUpDown_Storage_Size.Value;
            para.InternalTool_Storage_ReadSavePath = textBox_Storage_Read_SavePath.Text;
            para.InternalTool_Storage_WriteFilePath = textBox_Storage_Write_FilePath.Text;
        }

        /// <summary>
        /// Keeps the range inside the total: if start + size is larger than total, size becomes
        /// total - start. With total 1000, start 900 and size 200, size becomes 100.
        /// </summary>
        private void ModifyData_Page_Storage()
        {
            //內容太大
            if (numericUpDown_Storage_StartAddress.Value + numericUpDown_Storage_Size.Value > numericUpDown_Storage_TotalSize.Value)
            {
                numericUpDown_Storage_Size.Value = numericUpDown_Storage_TotalSize.Value - numericUpDown_Storage_StartAddress.Value;
            }
        }

        /// <summary>
        /// Lets the user pick the folder that holds the system bin files and stores it in the
        /// settings. Cancelling keeps the previous path, which may still be empty. Errors are shown
        /// with the page name and the method name.
        /// </summary>
        private void AtmelSystemBinFolderSelect(PageInternalTool form)
        {
            XML para;
            para = form.setting.AppInfo;

            try
            {
                using (FolderBrowserDialog fileDialog = new FolderBrowserDialog())
                {
                    fileDialog.SelectedPath = para.Download_Firmware_AtmelSystemBinPath;
                    fileDialog.Description = GetResourceString.GetString("MSG_NOT_ATMEL_BIN_BE_FOUND");
                    if (DialogResult.OK == fileDialog.ShowDialog())
                    {
                        para.Download_Firmware_AtmelSystemBinPath = fileDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(form.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Compares the given sizes with the cached ones: the mflash fields for type 0, the meeprom
        /// fields for type 1. A match returns true. A mismatch stores the new values and returns
        /// false, so false means the cache has just been updated. Any other type shows an error and
        /// returns false without touching the cache.
        /// </summary>
        private bool CheckStorageSize(int storageType, int storageTotalSize, int storageBlockSize)
        {
            bool ret = true;
            switch (storageType)
            {
                case 0:
                    {
                        if (mflashsize != storageTotalSize || mflashblocksize != storageBlockSize)
                        {
                            mflashsize = storageTotalSize;
                            mflashblocksize = storageBlockSize;
                            ret = false;
                        }
                        break;
                    }
                case 1:
                    {
                        if (meepromsize != storageTotalSize || meepromblocksize != storageBlockSize)
                        {
                            meepromsize = storageTotalSize;
                            meepromblocksize = storageBlockSize;
                            ret = false;
                        }
                        break;
                    }
                default:
                    {
                        MessageBox.Show(
                            GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                            GetResourceString.GetString("MSG_ERROR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        ret = false;
                        break;
                    }
            }
            return ret;
        }
        /// <summary>
        /// Index 1 switches all four size and address boxes to hexadecimal display, and any other
        /// index gives decimal; only the display changes, not the values.
        /// </summary>
        private void comboBox_Storage_NumberSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool ishex = (1 == comboBox_Storage_NumberSystem.SelectedIndex) ? true : false;
            numericUpDown_Storage_BlockSize.Hexadecimal = ishex;
            numericUpDown_Storage_TotalSize.Hexadecimal = ishex;
            numericUpDown_Storage_StartAddress.Hexadecimal = ishex;
            numericUpDown_Storage_Size.Hexadecimal = ishex;
        }

        /// <summary>
        /// Only picks and stores the folder path; nothing is read from the printer here.
        /// </summary>
        private void button_Storage_Read_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    folderDialog.SelectedPath = textBox_Storage_Read_SavePath.Text;
                    folderDialog.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_STORAGE_DATA");
                    if (DialogResult.OK == folderDialog.ShowDialog())
                    {
                        textBox_Storage_Read_SavePath.Text = folderDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Opens the dialog at the current file's folder and name, or at the working directory with
        /// no name when the box is empty. The text box changes only when the user confirms.
        /// </summary>
        private void button_Storage_Write_Click(object sender, EventArgs e)
        {
            string path = null;
            string filename = null;
            filename = textBox_Storage_Write_FilePath.Text;
            if (String.IsNullOrEmpty(filename))
            {
                filename = "";
                path = Environment.CurrentDirectory;
            }
            else
            {
                path = Path.GetDirectoryName(filename);
                filename = Path.GetFileName(filename);
            }
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.FileName = filename;
                    fileDialog.InitialDirectory = path;
                    fileDialog.Filter = GetResourceString.GetString("FILTER_ALL");
                    fileDialog.FilterIndex = 1;
                    fileDialog.RestoreDirectory = true;

                    if (DialogResult.OK == fileDialog.ShowDialog())
                    {
                        textBox_Storage_Write_FilePath.Text = fileDialog.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Loads the cached total and block sizes for the chosen type into the controls, then
        /// limits the start address and size to that total. The cached values must lie within the
        /// maxima set in LoadSetting_Storage, since NumericUpDown throws for values outside its
        /// range. Calling the function handler at the end reapplies enabling and block alignment
        /// for the new sizes.
        /// </summary>
        private void comboBox_Storage_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_Storage_Type.SelectedIndex)
            {
                case 0:
                    numericUpDown_Storage_TotalSize.Value = (decimal)mflashsize;
                    numericUpDown_Storage_BlockSize.Value = (decimal)mflashblocksize;
                    break;
                case 1:
                    numericUpDown_Storage_TotalSize.Value = (decimal)meepromsize;
                    numericUpDown_Storage_BlockSize.Value = (decimal)meepromblocksize;
                    break;
                default:
                    MessageBox.Show(
                        GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        GetResourceString.GetString("MSG_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    break;
            }
            // Lowering Maximum pulls a larger Value down with it; the start is then reset to 0
            // whatever its previous value.
            numericUpDown_Storage_StartAddress.Maximum = (int)numericUpDown_Storage_TotalSize.Value;
            numericUpDown_Storage_StartAddress.Value = 0;
            numericUpDown_Storage_Size.Maximum = (int)numericUpDown_Storage_TotalSize.Value;

            comboBox_Storage_Function_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Resets both inputs to enabled and visible, applies the rules of the selected function,
        /// then snaps the values through the two Leave handlers. Functions 3 and 4 fix the range to
        /// start 0 and the size at its maximum, which the type handler set to the total. An index
        /// outside 0-4, including -1, is reset to 0; that fires this handler again before the
        /// snapping below runs.
        /// </summary>
        private void comboBox_Storage_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            numericUpDown_Storage_StartAddress.Enabled = true;
            numericUpDown_Storage_Size.Enabled = true;
            numericUpDown_Storage_Size.Visible = true;
            switch (comboBox_Storage_Function.SelectedIndex)
            {
                case 0: //Block
                    break;
                case 1: //Erase
                    // Erase uses only a start address, so the size box is hidden but keeps its
                    // value.
                    numericUpDown_Storage_Size.Visible = false;
                    break;
                case 2: //Blank
                    break;
                case 3: //Everything Blank
                case 4: //Soft Reset
                    numericUpDown_Storage_StartAddress.Enabled = false;
                    numericUpDown_Storage_Size.Enabled = false;
                    numericUpDown_Storage_StartAddress.Value = 0;
                    numericUpDown_Storage_Size.Value = numericUpDown_Storage_Size.Maximum;
                    break;
                default:
                    comboBox_Storage_Function.SelectedIndex = 0;
                    break;
            }
            numericUpDown_Storage_StartAddress_Leave(null, null);
            numericUpDown_Storage_Size_Leave(null, null);
        }

        /// <summary>
        /// For Blank, and for Erase on type 0, rounds the start address down to a multiple of the
        /// block size. With block size 4096 and start 10000, 10000 / 4096 truncates to 2, giving
        /// 8192. A block size of 0 makes the decimal division throw.
        /// </summary>
        private void numericUpDown_Storage_StartAddress_Leave(object sender, EventArgs e)
        {
            if (2 == comboBox_Storage_Function.SelectedIndex) //Blank
            {
                decimal blocksize = numericUpDown_Storage_BlockSize.Value;
                numericUpDown_Storage_StartAddress.Value = (Math.Truncate(numericUpDown_Storage_StartAddress.Value / blocksize) * blocksize);
            }
            else if (1 == comboBox_Storage_Function.SelectedIndex && comboBox_Storage_Type.SelectedIndex == 0) //Erase
            {
                decimal blocksize = numericUpDown_Storage_BlockSize.Value;
                numericUpDown_Storage_StartAddress.Value = (Math.Truncate(numericUpDown_Storage_StartAddress.Value / blocksize) * blocksize);
            }
        }

        /// <summary>
        /// Only Blank rounds the size down to whole blocks: 5000 with block size 4096 becomes 4096,
        /// and a size below one block becomes 0.
        /// </summary>
        private void numericUpDown_Storage_Size_Leave(object sender, EventArgs e)
        {
            if (2 == comboBox_Storage_Function.SelectedIndex) //Blank
            {
                decimal blocksize = numericUpDown_Storage_BlockSize.Value;
                numericUpDown_Storage_Size.Value = (Math.Truncate(numericUpDown_Storage_Size.Value / blocksize) * blocksize);
            }
        }

        /// <summary>
        /// Loads a helper program onto a USB printer and then reads its storage sizes. It requires
        /// the USB port and asks for the bin folder when none is stored. It then checks that the
        /// StorageTool file in that folder is a valid bin before running CallBack_StorageInit in a
        /// modal progress dialog.
        /// </summary>
        private void button_Storage_Init_Click(object sender, EventArgs e)
        {
            XML para;
            para = setting.AppInfo;

            if ("USB" != parentForm.CurrentPortName)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_USB_INTERFACE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // If the folder dialog is cancelled the path stays empty, and Path.Combine then yields
            // StorageTool alone, which resolves against the working directory.
            if (string.Empty == para.Download_Firmware_AtmelSystemBinPath)
            {
                AtmelSystemBinFolderSelect(this);
            }

            string[] files = new string[1];
            files[0] = Path.Combine(para.Download_Firmware_AtmelSystemBinPath, StorageTool);

            AtmelBinList = new Atmel_Module.AnalyseAtmelBin(files, true);

            // On failure, lists each rejected file name followed by the reinstall message, and
            // releases the analyser before returning.
            if (!AtmelBinList.IsAtmelBin(true))
            {
                string strAll = null;
                foreach (string tmp in AtmelBinList.InvalidFileNames)
                {
                    strAll += tmp + Environment.NewLine;
                }
                strAll += GetResourceString.GetString("MSG_NO_BIN_FILE_AND_REINSTALL_AP");
                System.Windows.Forms.MessageBox.Show(strAll, FormMain.appTitle);
                AtmelBinList.Dispose();
                AtmelBinList = null;
                return;
            }

            try
            {
                ProgressForm progressForm = new ProgressForm();
                // The worker reaches this page through the form's CurrentPage and reads
                // AtmelBinList, so the analyser is kept until ShowDialog returns and is disposed
                // in the finally below.
                progressForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_StorageInit);
                progressForm.Argument = parentForm;
                progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                progressForm.Text = GetResourceString.GetString("TITLE_DOWNLOAD_FIRMWARE");
                progressForm.MessageBoxCaption = FormMain.appTitle;
                //For LOG
                progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult dr = progressForm.ShowDialog();
                // Only Abort needs work here, closing the connection the main form holds; cancel
                // and success need nothing further.
                if (dr == DialogResult.Cancel)
                {

                }
                else if (dr == DialogResult.Abort)
                {
                    Debug.Assert(parentForm.CurrentStream == null);
                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
                else if (dr == DialogResult.OK)
                {

                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
                AtmelBinList.Dispose();
                AtmelBinList = null;
            }
        }

        /// <summary>
        /// Path for a device in Atmel mode. It initialises the Atmel control on the connection with
        /// the system bin folder and fails when code cannot run from RAM. It then downloads one
        /// program to memory and jumps to it, using the BOOT_EXT bin if there is one and the
        /// FIRMWARE bin otherwise. If neither is found, nothing is downloaded and true is still
        /// returned. ATMEL_release runs in every case, and any exception passes on to the caller.
        /// </summary>
        bool RunFromATMELMode(ProgressForm sender, ref DoWorkEventArgs e, FormMain myForm, BarcodePrinter_API.Comm.IPrinterConnection connection,
            string strProgressFormat, ref string strProgressInfo)
        {
            PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;
            XML para = myForm.setting.AppInfo;
            string g;

            Atmel_Module.BinHead binhead = new Atmel_Module.BinHead();

            // Same fallback as the click handler: ask for the folder when none is set.
            if (string.Empty == para.Download_Firmware_AtmelSystemBinPath)
            {
                myPage.AtmelSystemBinFolderSelect(myPage);
            }

            g = GetResourceString.GetString("MSG_DOWNLOAD_TO_MEMORY_AND_EXECUTE");
            sender.SetProgress(0, g); //Download to memory and execute

            try
            {
                strProgressInfo = string.Format(strProgressFormat, "System Bin File");
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                Atmel_Module.ATMEL_Control.ATMEL_init(connection, para.Download_Firmware_AtmelSystemBinPath);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                if (!Atmel_Module.ATMEL_Control.CanRunCodeFromRam())
                {
                    g = GetResourceString.GetString("MSG_CANNOT_DOWNLOAD_TO_MEMORY_AND_EXECUTE");
                    throw new Exception(g);
                }

                string str;
                byte[] downloadBuff;

                //prefer to donwload from Boot_ext
                downloadBuff = myPage.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.BOOT_EXT, out str);
                strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(str));

                if (null == downloadBuff)
                {
                    //if not found Boot_ext and then download from Firmware
                    downloadBuff = myPage.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.FIRMWARE, out str);
                    strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(str));
                }

                if (null != downloadBuff)
                {
                    // The bin starts with a BinHead structure read from offset 0; its memoryaddr
                    // serves as both the load address and the start address.
                    binhead = (Atmel_Module.BinHead)Common_Method.ConvertFunction.ByteArrayToStructure(downloadBuff, typeof(Atmel_Module.BinHead), 0);
                    downloadBuff = Atmel_Module.AnalyseAtmelBin.UnzipAtmelBin(binhead, downloadBuff);
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                    // The unzipped buffer is sent along with the marshalled size of BinHead and
                    // the load address.
                    Atmel_Module.ATMEL_Control.ATMEL_download_code(downloadBuff, Marshal.SizeOf(typeof(Atmel_Module.BinHead)), binhead.memoryaddr);
                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
                    // The status text shows the address as eight uppercase hex digits after 0x.
                    sender.SetProgress(100, string.Format("Jump to memory address 0x{0}", binhead.memoryaddr.ToString("X8", CultureInfo.InvariantCulture)));
                    Atmel_Module.ATMEL_Control.ATMEL_code_start(binhead.memoryaddr);
                }
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                Atmel_Module.ATMEL_Control.ATMEL_release();
            }
        }


        /// <summary>
        /// Path for a device running its own firmware. Each available bin is written raw over the
        /// connection in chunks no larger than MaxBufferSize, and byteExit is sent at the end. With
        /// a 10000-byte bin and a 4096-byte buffer, the writes are 4096, 4096 and 1808 bytes.
        /// Cancellation is checked before each chunk; it sets e.Cancel, returns false and leaves
        /// the rest unsent.
        /// </summary>
        bool RunFromFirmwareMode(ProgressForm sender, ref DoWorkEventArgs e, FormMain myForm, ref BarcodePrinter_API.Comm.IPrinterConnection connection,
            string strProgressFormat, ref string strProgressInfo)
        {
            PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;
            Atmel_Module.AtmelBin[] AbinList = myPage.AtmelBinList.AvailAbin;

            //download all *.bin file
            int filecount = AbinList.Count();
            for (int inputIndex = 0; inputIndex < filecount; inputIndex++)
            {
                strProgressInfo = string.Format(strProgressFormat, Path.GetFileName(AbinList[inputIndex].filename));
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));
                byte[] buff = AbinList[inputIndex].data;

                for (int positionIndex = 0; positionIndex < buff.Length; )
                {
                    int binSize;
                    // Progress here is the byte position against the bin's total length.
                    sender.SetProgress(positionIndex, buff.Length);
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return false;
                    }
                    binSize = Math.Min(myForm.MaxBufferSize, buff.Length - positionIndex);
                    connection.Write(buff, positionIndex, binSize);
                    positionIndex += binSize;
                }
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
            }

            connection.Write(Constant.byteExit);
            return true;
        }

        /// <summary>
        /// Worker for the storage init. The outer loop tries ports one after another until one
        /// connects. After loading the helper program through one of the two modes, it closes the
        /// connection and waits for the printer to reappear on USB under SpecialUSBModel. It then
        /// reopens the connection, asks for both storage sizes and pushes them into the page. An
        /// error ends the whole attempt with a message on the progress bar, and the finally closes
        /// whatever connection is still held.
        /// </summary>
        private void CallBack_StorageInit(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = sender.Argument as FormMain;
            BarcodePrinter_API.Comm.IPrinterConnection connection = null;
            PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;
            string strProgressFormat = GetResourceString.GetString("FORMAT_FIRMWARE_DOWNLOAD") + ", ";
            string strProgressFormater;
            string strProgressInfo = "";

            XML para = myPage.setting.AppInfo;

            try
            {
                int startPortListIndex = -1;
                for (; ; )
                {
                    //close before port to prevent bad thing
                    if (connection != null)
                    {
                        // Closes the previous attempt's connection before the next port is tried.
                        myForm.CloseInterface(connection, false, true);
                        connection = null;
                    }

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        // The index moves forward here and may be changed again by
                        // ModifyPortListIndex and by CreateInterface, both through ref; a value of
                        // -1 is checked below.
                        startPortListIndex++;
                        startPortListIndex = myForm.ModifyPortListIndex(ref startPortListIndex);
                        strProgressFormater = string.Format(strProgressFormat, myForm.ConverProgressInfo(startPortListIndex), "{0}");
                        strProgressInfo = string.Format(strProgressFormater, Path.GetFileName(myPage.AtmelBinList.AvailAbin[0].filename));
                        ////Create to new interface
                        connection =
                        parentForm.CreateInterface(true, true, true, ref startPortListIndex,
                        para.Menu_ReadTimeout, para.Menu_WriteTimeout, showException: Atmel_Module.ATMEL_Control.IsBreakPointMode());
                    }
                    catch (Exception ex)
                    {
                        // A failed connect is reported, and the loop moves on to the next port
                        // rather than stopping.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }


                    //non found any printer, so will be abort progressbar
                    if (-1 == startPortListIndex)
                    {
                        // -1 means no printer was found on any port, so the worker returns without
                        // setting Cancel or an error.
                        return;
                    }

                    if (null == connection)
                    {
                        // A null connection without an exception also moves on to the next port.
                        continue;
                    }

                    // The port name and port info choose the path. A false result ends the loop,
                    // and both modes return false only on cancellation.
                    if (Atmel_Module.ATMEL_Control.IsAtmelDevice(myForm.PortName, myForm.PortInfo))
                    {
                        if (!RunFromATMELMode(sender, ref e, myForm, connection, strProgressFormater, ref strProgressInfo))
                            break;
                    }
                    else
                    {
                        if (!RunFromFirmwareMode(sender, ref e, myForm, ref connection, strProgressFormater, ref strProgressInfo))
                            break;
                    }

                    sender.SetStyleMarquee(true);
                    // The model string and the timeouts are saved before closing, because the
                    // reopened connection is found by that model and opened with the same
                    // timeouts.
                    string tmpString = myPage.SpecialUSBModel;
                    string newDevice = "";
                    int rTimeout = connection.ReadTimeout;
                    int wTimeout = connection.WriteTimeout;

                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(GetResourceString.GetString("MSG_FIRMWARE_UPDATE") + ", "));
                    myForm.CloseInterface(connection, false, false);
                    connection = null;
                    int outIndex = 0;
                    string[] path = null;
                    string[] friendlyname = null;
                    string[] devices = null;

                    //Exiting program, it will re-enumeration
                    //Wait 30 seconds for new device
                    for (; ; )
                    {
                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Polls once per second. outIndex reaches 30 after the 30th sleep and
                        // throws, so there are 29 attempts over about 30 seconds.
                        System.Threading.Thread.Sleep(1000);
                        outIndex++;
                        if (!(outIndex < 30))
                            throw new BarcodePrinter_API.BarcodePrinterConnectionException();

                        try
                        {
                            // Picks the first device whose friendly name contains the model
                            // string; if none matches, newDevice keeps its previous value.
                            devices = BarcodePrinter_API.Comm.USBConnection.GetDevicePaths(ref path, ref friendlyname);
                            for (int devicesIndex = 0; devicesIndex < devices.Length; devicesIndex++)
                            {
                                if (-1 != friendlyname[devicesIndex].IndexOf(tmpString))
                                {
                                    newDevice = devices[devicesIndex];
                                    break;
                                }
                            }
                            connection = myForm.CreateInterface(tmpString, newDevice, rTimeout, wTimeout, showException: false);
                        }
                        catch
                        {
                            //Not detected, trying again
                            myForm.CloseInterface(connection, false, false);
                            // Any failure here counts as not found yet: the partly opened
                            // connection is closed and the next poll tries again.
                            connection = null;
                        }

                        if (null != connection)
                            break;
                    }
                    sender.SetStyleMarquee(false);

                    ////Get FLASH /  EEPROM
                    connection.Write(Constant.byteSpecial);
                    myForm.GetTrashData(connection);

                    // The second argument of the storage command selects the area: 0 here fills
                    // the mflash fields and 1 below fills the meeprom fields, matching type
                    // indices 0 and 1.
                    string sendString = String.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n", 0, 0, 0, 0);
                    byte[] sendBuff = Encoding.ASCII.GetBytes(sendString);
                    string response = myForm.GetResponse(connection, sendBuff, true);
                    // The reply is split on commas, and fields 1 and 2 are read as hex, so
                    // "100000" gives 1048576 and "1000" gives 4096. A reply with fewer than three
                    // fields throws, and the outer catch reports it.
                    string[] resultData = response.Split(',');
                    mflashsize = Convert.ToInt32(resultData[1], 16);
                    mflashblocksize = Convert.ToInt32(resultData[2], 16);

                    sendString = String.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n", 0, 1, 0, 0);
                    sendBuff = Encoding.ASCII.GetBytes(sendString);
                    response = myForm.GetResponse(connection, sendBuff, true);
                    resultData = response.Split(',');
                    meepromsize = Convert.ToInt32(resultData[1], 16);
                    meepromblocksize = Convert.ToInt32(resultData[2], 16);

                    // The page controls belong to the UI thread, so the type handler that loads
                    // the new sizes into them runs through Invoke.
                    myForm.Invoke(new Action(() => myPage.comboBox_Storage_Type_SelectedIndexChanged(null, null)));
                    // byteExit is sent before the loop is left, ending the session on the reopened
                    // connection.
                    connection.Write(Constant.byteExit);

                    break;
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
            }
            finally
            {
                myForm.CloseInterface(connection, false, false);
            }
        }
        #endregion
    }
}

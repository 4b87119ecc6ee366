/*
 * Handles four tool pages of the form: building an authentication command file from a product
 * serial number, computing a file's CRC-32 in a progress dialog, browsing and downloading files
 * from a connected device, and previewing a local file as a hex dump before splitting it. Long
 * jobs run in one of two places: a ProgressForm callback, which reads sendFileList and
 * parentForm.CurrentStream, or a BackgroundWorker. Both post control updates back with Invoke. The
 * file browser keeps state between calls: ms gathers the tree listing from SetButtonStatus(true,
 * false) until RunWorkerCompletedForTree, isLastCharReturn carries a held-back carriage return
 * from one chunk to the next, and msfile holds the decoded bytes that Export writes. The
 * LoadSetting and SaveSetting pairs move each page's values between its controls and
 * setting.AppInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        #region Authentication
        //Authentication.
        private void ModifyData_Page_Authentication()
        {
            // The XML object is initialised for the current model so that its stored serial number
            // can replace text that fails the character check below.
            XML myXML = new XML();
            myXML.Init2(this.setting.AppInfo.Main_CurrentModel);
        
            // Product S/N
            if (textBox_Authentication_ProductSerialNumber.Text.Length != 0)
            {
                #region Make sure 32 character
                // The serial is left-padded with '0' up to MaxLength. For example, with a
                // MaxLength of 32, "ABC" becomes 29 zeros followed by "ABC". Text already at
                // MaxLength is left unchanged.
                int addCount = textBox_Authentication_ProductSerialNumber.MaxLength - textBox_Authentication_ProductSerialNumber.Text.Length;
                if(addCount != 0)
                {
                    textBox_Authentication_ProductSerialNumber.Text = textBox_Authentication_ProductSerialNumber.Text.PadLeft(textBox_Authentication_ProductSerialNumber.MaxLength, '0');
                }
                #endregion
                #region Check string is or not ASCII 0x20-0x7F string.
                // The check runs after padding. If it fails, the whole text, padding included, is
                // replaced by the serial stored for the model.
                if (!CharCheck.Is0x20To0x7F(textBox_Authentication_ProductSerialNumber.Text))
                {
                    textBox_Authentication_ProductSerialNumber.Text = myXML.InternalTool_HardwareInfo_ProductSerialNumber;
                }
                #endregion
            }

            // After normalisation the serial is either empty or exactly MaxLength characters. The
            // Create button relies on this.
            Debug.Assert(textBox_Authentication_ProductSerialNumber.Text.Length == 0 || textBox_Authentication_ProductSerialNumber.MaxLength == textBox_Authentication_ProductSerialNumber.Text.Length);
        }
        //
        private void button_Authentication_Create_Click(object sender, EventArgs e)
        {
            // Normalising first means the empty check and the CRC both see the padded or replaced
            // serial, not the raw input.
            this.ModifyData_Page_Authentication();

            // An empty box stays empty through normalisation, so this is the only guard against
            // writing a command with no serial.
            if(textBox_Authentication_ProductSerialNumber.Text.Length == 0)
            {
                string errorMsg = "No Product Serial Number, please input again.";
                System.Windows.Forms.MessageBox.Show(errorMsg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                //save file.
                using (SaveFileDialog myFileDlg = new SaveFileDialog())
                {
                    // Suggests a default name. FileStream below uses FileMode.Create, so an
                    // existing file at the chosen path is overwritten.
                    myFileDlg.FileName = "Authentication.txt";
                    myFileDlg.Filter = GetResourceString.GetString("FILTER_TEXT");
                    myFileDlg.FilterIndex = 1;
                    myFileDlg.RestoreDirectory = true;
                    if (DialogResult.OK == myFileDlg.ShowDialog())
                    {
                        Ionic.Crc.CRC32 crc32;
                        uint crcResult;
                        string otherCmd;
                        byte[] temp;
                        FileStream fs;

                        crc32 = new Ionic.Crc.CRC32();
                        // The CRC starts from Authentication_Init_Value instead of the default
                        // seed, so the result depends on that value as well as on the serial.
                        crc32.Reset(Authentication_Init_Value);
                        // The serial is encoded as ASCII. The earlier 0x20-0x7F check keeps each
                        // character at one byte.
                        temp = Encoding.ASCII.GetBytes(textBox_Authentication_ProductSerialNumber.Text);
                        crc32.SlurpBlock(temp, 0, temp.Length);
                        // The same bytes are fed a second time, so the checksum covers the serial
                        // followed by itself. For a 32-character serial, 64 bytes go into the CRC.
                        crc32.SlurpBlock(temp, 0, temp.Length);                        
                        fs = new FileStream(myFileDlg.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);

                        crcResult = (uint)crc32.Crc32Result;
                        // The invariant culture gives plain decimal digits with no grouping
                        // separators, so the length written next matches the text.
                        otherCmd = crcResult.ToString(CultureInfo.InvariantCulture);
                        // The payload has the form "227,<length>,<value>;". For example, a CRC of
                        // 305419896 gives "227,9,305419896;". It is wrapped by Setnvrs and
                        // prefixed with the special-mode marker.
                        otherCmd = Constant.strSpecial + ArgCommand.Setnvrs(false, 1, String.Format("{0},{1},{2};", 227, otherCmd.Length, otherCmd));
                        // The reboot and exit commands follow on a new line, after the setting
                        // command.
                        otherCmd += Environment.NewLine + Constant.strReboot3 + Constant.strExit;

                        // The whole command text is written as ASCII bytes with no byte-order
                        // mark.
                        temp = Encoding.ASCII.GetBytes(otherCmd);
                        fs.Write(temp, 0, temp.Length);
                        fs.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Dialog and file errors are reported with the page name and this method's name,
                // so a failed save does not end the application.
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region Checksum
        /// <summary>
        /// Checksum page initialization.
        /// </summary>
        /// <param name="paraValue">Save current setting.</param>
        private void LoadSetting_Checksum(ref XML paraValue)
        {
            // Restores the last checksum file path. The checksum value box is not restored and
            // stays as it was.
            this.textBox_Checksum_FileName.Text = paraValue.InternalTool_Checksum_Filename;

            this.ModifyData_Page_Checksum();
        }
        //
        private void SaveSetting_Checksum()
        {
            // The control value is normalised first, so the saved value matches the one on screen.
            this.ModifyData_Page_Checksum();
            XML temp = setting.AppInfo;
            // Stores the current path as the checksum file name setting for the next
            // LoadSetting_Checksum.
            temp.InternalTool_Checksum_Filename = textBox_Checksum_FileName.Text;
        }
        //
        private void ModifyData_Page_Checksum()
        {            
        }
        //
        private void button_Checksum_FileName_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from the current text. An empty box opens in the process's
            // current directory; otherwise the folder and the name are split out of the stored
            // path.
            string dir = null;
            string file = null;
            file = this.textBox_Checksum_FileName.Text;
            if (String.IsNullOrEmpty(file))
            {
                file = "";
                dir = System.Environment.CurrentDirectory;
            }
            else
            {
                dir = Path.GetDirectoryName(file);
                file = Path.GetFileName(file);
            }

            try
            {
                using (OpenFileDialog dlgFile = new OpenFileDialog())
                {
                    dlgFile.FileName = file;
                    dlgFile.InitialDirectory = dir;
                    dlgFile.Filter = GetResourceString.GetString("FILTER_ALL");
                    dlgFile.FilterIndex = 1;
                    dlgFile.RestoreDirectory = true;
                    if (System.Windows.Forms.DialogResult.OK == dlgFile.ShowDialog())
                    {
                        // A newly chosen file clears the old checksum value, so the value shown
                        // never belongs to a different file.
                        this.textBox_Checksum_FileName.Text = dlgFile.FileName;
                        this.textBox_Checksum_Value.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
            }
        }
        //
        private void button_Checksum_Calculate_Click(object sender, EventArgs e)
        {
            // CallBack_Checksum reads this list through the current page. It must be filled before
            // ShowDialog and cleared only after the dialog closes, as the finally block does.
            sendFileList = new List<string>();

            string filename = textBox_Checksum_FileName.Text;
            
            #region Is File Exist ?
            // A missing file is reported before any dialog opens. An empty path also fails this
            // check and is reported the same way.
            if (!System.IO.File.Exists(filename))
            {
                string msg;
                msg = String.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), filename);
                System.Windows.Forms.MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            #endregion

            sendFileList.Add(filename);

            try
            {
                ProgressForm myDlg = new ProgressForm();
                myDlg.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_Checksum);
                // The parent form is passed as the argument. The callback takes the read buffer,
                // the current stream and the current page from it.
                myDlg.Argument = parentForm;
                myDlg.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                myDlg.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                myDlg.Text = GetResourceString.GetString("TITLE_CALCULATE_CHECKSUM");
                myDlg.MessageBoxCaption = FormMain.appTitle;
                myDlg.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult result = myDlg.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                }
                else if (result == DialogResult.Abort)
                {
                    // An Abort result can leave the callback's stream open. It is closed and
                    // cleared here so that CurrentStream is null afterwards.
                    if (parentForm.CurrentStream != null)
                    {
                        parentForm.CurrentStream.Close();
                        parentForm.CurrentStream = null;
                    }
                }
                else if (result == DialogResult.OK)
                {

                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Every path through the callback and the Abort branch is expected to leave
                // CurrentStream null.
                Debug.Assert(parentForm.CurrentStream == null);

                sendFileList = null;
            }
        }
        //
        void CallBack_Checksum(ProgressForm sender, DoWorkEventArgs e)
        {
            // The page is found through parentForm.CurrentPage, not this, so the callback works on
            // whichever PageInternalTool is the current page.
            FormMain parentForm = (FormMain)sender.Argument;
            PageInternalTool myPage = (PageInternalTool)(parentForm.CurrentPage);
            byte[] readBuffer = parentForm.ReadDataBuffer;
            FileStream fs = null;
            List<string> sendFileList = myPage.sendFileList;

            // The resource format is expected to hold a {0} placeholder, which is filled with the
            // bare file name on each pass.
            string temp = GetResourceString.GetString("FORMAT_CALCULATE_CHECKSUM") + @", ";
            string format;
            string file = "";
            string filename;
            int readedSize;
            long readedData;
            XML myXML = myPage.setting.AppInfo;
            
            try
            {
                format = temp;
                for (int index = 0; index < sendFileList.Count; index++)
                {
                    #region Calculate single file
                    file = sendFileList[index];
                    filename = Path.GetFileName(file);
                    file = String.Format(format, filename);
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(file));

                    // Create a stream for reading from the file.
                    parentForm.CurrentStream = new FileStream(sendFileList[index], FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                    // The stream is kept on the parent form so that the button handler and the
                    // finally block can close it if the work stops early.
                    fs = parentForm.CurrentStream;
                    fs.Seek(0, SeekOrigin.Begin);

                    // readedData counts the bytes consumed so far and drives the progress bar
                    // against fs.Length.
                    readedData = readedSize = 0;
                    Ionic.Crc.CRC32 crc32 = new Ionic.Crc.CRC32();
                    crc32.Reset();
                    while (true)
                    {
                        // Progress is reported and cancellation checked before each read, so a
                        // cancel takes effect within one buffer.
                        sender.SetProgress(readedData, fs.Length);
                        if (sender.CancellationPending)
                        {
                            // Setting e.Cancel and returning leaves the stream to the finally
                            // block, which closes it.
                            e.Cancel = true;
                            return;
                        }

                        // Each read is at most one parent read buffer. Only the readedSize bytes
                        // actually read are fed to the CRC, so a short final chunk is handled
                        // correctly.
                        readedSize = fs.Read(readBuffer, 0, readBuffer.Length);
                        //break loop while last data or no data.
                        if (0 == readedSize)
                        {
                            break;
                        }
                        crc32.SlurpBlock(readBuffer, 0, readedSize);
                        readedData += readedSize;
                    }

                    // The CRC is shown as hex text using the shared converter.
                    string checksum = ConvertFunction.DigitToHex((uint)crc32.Crc32Result, true);
                    // Invoke runs the text box update on the thread that owns the form, because
                    // this callback works outside the control's own call chain.
                    parentForm.Invoke(new Action(() => myPage.textBox_Checksum_Value.Text = checksum));

                    // The stream is closed and cleared as soon as each file is done, so the next
                    // file in the list opens cleanly.
                    parentForm.CurrentStream.Close();
                    parentForm.CurrentStream = null;

                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(file));
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any read or open error is shown in the progress form with the current file's
                // label. The finally block still releases the stream.
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(file, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                // Closes the stream on every exit path, including cancellation and exceptions,
                // which keeps the caller's assertion that CurrentStream is null.
                if (parentForm.CurrentStream != null)
                {
                    parentForm.CurrentStream.Close();
                    parentForm.CurrentStream = null;
                }
            }
        }
        #endregion

        #region Page File Browser
        //file browser.
        private void LoadSetting_FileBrowser(ref XML paraValue)
        {
            // Only the converted view is reset when the page loads. The tree and the raw text keep
            // their contents.
            this.RichTextBoxInit(richTextBox_FileBrowser_Convert);
        }
        //
        private void SaveSetting_FileBrowser()
        {
        }
        //
        private void RunWorkerProcessDataForTree(byte[] src)
        {
            // Appends each chunk of the tree listing to ms. The listing is parsed only once the
            // read completes. ms must already exist, which SetButtonStatus(true, false) ensures
            // before the request is sent.
            ms.Write(src, 0, src.Length);
        }
        //
        private void RunWorkerCompletedForTree()
        {
            string data;
            string[] lines;

            // The whole listing is decoded as ASCII in one piece, so lines split across chunks are
            // joined again before parsing.
            data = System.Text.Encoding.ASCII.GetString(ms.ToArray());
            treeView_FileBrowser.Nodes.Clear();
            // BeginUpdate stops the tree from redrawing while many nodes are added. It is paired
            // with EndUpdate below.
            treeView_FileBrowser.BeginUpdate();

            // Empty lines are dropped. Each remaining line is expected to hold a path between its
            // first '[' and its last ']'.
            lines = data.Split(Constant.strEnterList, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string oneLine in lines)
            {
                int prefix = oneLine.IndexOf("[");
                int affix = oneLine.LastIndexOf("]");
                // Lines without both brackets are ignored, so any other text in the reply adds no
                // nodes.
                if (-1 == prefix || -1 == affix)
                {
                    continue;
                }

                // Takes the trimmed text between the brackets. For example, "x [ a/b/c ] y" gives
                // "a/b/c", which splits into a, b and c.
                string substr = oneLine.Substring(prefix + 1, affix - prefix - 1).Trim();
                string[] subNodeData = substr.Split(Constant.strSlashList, System.StringSplitOptions.RemoveEmptyEntries);
                if (subNodeData.Length == 0)
                {
                    continue;
                }
            TreeNode subNode;
                // Nodes are looked up by key, and each node's key equals its text, so a repeated
                // path reuses existing nodes instead of adding duplicates.
                subNode = treeView_FileBrowser.Nodes[subNodeData[0]];
                if(subNode == null)
                {
                    treeView_FileBrowser.Nodes.Add(subNodeData[0], subNodeData[0]);
                    subNode = treeView_FileBrowser.Nodes[subNodeData[0]];
                }
                // Walks down one level per path segment, adding a child only when it is missing.
                // "a/b/c" followed by "a/b/d" gives a single a and a single b, holding c and d.
                for (int checkIndex = 1; checkIndex < subNodeData.Length; checkIndex++)
                {
                    TreeNode node = subNode.Nodes[subNodeData[checkIndex]];
                    if (node == null)
                    {
                        subNode.Nodes.Add(subNodeData[checkIndex], subNodeData[checkIndex]);
                        subNode = subNode.Nodes[subNodeData[checkIndex]];
                    }
                    else
                    {
                        subNode = node;
                    }
                }
            }
            //判斷有無資料夾
            if(treeView_FileBrowser.Nodes.Count == 0)
            {
                // If no line gave a node, a single placeholder node is shown. The AfterSelect
                // handler treats that node as selecting no path.
                string str = GetResourceString.GetString("STATUS_UNKNOWN");
                treeView_FileBrowser.Nodes.Add(str, str);
            }

            treeView_FileBrowser.EndUpdate();
            // Re-enables the buttons and, because this was a search, closes and clears ms.
            this.SetButtonStatus(true, true);
        }
        //
        private void RunWorkerProcessDataForFile(byte[] src)
        {
            // A carriage return held back from the previous chunk is put back at the front. A CR
            // LF pair split across two chunks then reaches the text box together.
            if (isLastCharReturn)
            {
                byte[] combineArray = new byte[src.Length + 1];
                combineArray[0] = 0x0D;
                src.CopyTo(combineArray, 1);

                // If this chunk ends in 0x0D, that byte is held back until the next chunk. For
                // example, "AB\r" appends "AB", and a following "\nCD" appends "\r\nCD". A
                // carriage return at the end of the final chunk is never appended.
                this.isLastCharReturn = combineArray[combineArray.Length - 1] == 0x0D;

                int saveLength = this.isLastCharReturn ? combineArray.Length - 1 : combineArray.Length;
                richTextBox_FileBrowser_Raw.AppendText(System.Text.Encoding.ASCII.GetString(combineArray, 0, saveLength));

            }
            else
            {
                //原本的src
                this.isLastCharReturn = src[src.Length - 1] == 0x0D;

                int saveLength = this.isLastCharReturn ? src.Length - 1 : src.Length;
                richTextBox_FileBrowser_Raw.AppendText(System.Text.Encoding.ASCII.GetString(src, 0, saveLength));
            }

            // Keeps the newest received text in view.
            this.richTextBox_FileBrowser_Raw.ScrollToCaret();
        }
        //
        private void RunWorkerCompletedForFile()
        {
            // Builds msfile and the converted view from the raw hex text. Then it re-enables the
            // buttons without touching ms, because ms is used only for searches.
            this.ConvertHexToData();
            this.SetButtonStatus(false, true);
        }
        //search, get
        private void SetButtonStatus(bool isSearch, bool enable)
        {
            // With enable set, the idle button layout is restored: everything is on except Stop.
            if (enable)
            {
                button_FileBrowser_Search.Enabled = enable;
                button_FileBrowser_Get.Enabled = enable;
                button_FileBrowser_Stop.Enabled = !enable;
                button_FileBrowser_Clear.Enabled = enable;
                button_FileBrowser_Export.Enabled = enable;

                // A finished search releases the stream that held the tree listing, so ms is null
                // between searches.
                if (isSearch)
                {
                    this.ms.Close();
                    this.ms = null;
                }
            }
            else
            {
                if (isSearch)
                {
                    // A new search needs a fresh ms for RunWorkerProcessDataForTree to append to.
                    // A placeholder node shows that the listing is pending.
                    this.ms = new MemoryStream();
                    treeView_FileBrowser.Nodes.Clear();
                    treeView_FileBrowser.Nodes.Add(GetResourceString.GetString("MSG_PLEASE_WAIT"));
                }
                // Both Search and Get clear the raw and converted views before new data arrives.
                richTextBox_FileBrowser_Raw.Clear();
                this.RichTextBoxInit(richTextBox_FileBrowser_Convert);

                button_FileBrowser_Search.Enabled = false;
                button_FileBrowser_Get.Enabled = false;
                // During a download Stop stays enabled, while during a search it stays disabled as
                // well, so only a download can be stopped from this page.
                button_FileBrowser_Stop.Enabled = !isSearch;
                button_FileBrowser_Clear.Enabled = false;
                button_FileBrowser_Export.Enabled = false;
            }
        }
        private void ConvertHexToData()
        {
            try
            {
                // msfile is rebuilt from scratch on each conversion, so an export always reflects
                // the last download only.
                msfile = new MemoryStream();
                string filename = Path.GetFileName(textBox_FileBrowser_FilePath.Text);
                foreach (string oneLine in richTextBox_FileBrowser_Raw.Lines)
                {
                    // Lines that contain the requested file's name are skipped. Every other line
                    // is treated as hex text and decoded.
                    if (oneLine.Contains(filename))
                    {
                        continue;
                    }
                    // Decoded bytes are appended in line order, so msfile holds the file contents
                    // as they appear in the raw view.
                    byte[] bf = ConvertFunction.ConvertHexStringToByteArray(oneLine);
                    this.msfile.Write(bf, 0, bf.Length);
                }
                this.FileSplitShowInfo();
            }
            catch
            {
                // Any decode or display error leaves msfile null. A later export then writes an
                // empty file.
                msfile = null;
            }
            finally
            {
            }
        }
        private void FileSplitShowInfo()
        {
            int readSize, i;
            // Builds hex-dump rows of LineByte bytes each, in the form "offset  hex  ascii". For
            // example, with a LineByte of 16 the third row starts at index 32 and prints
            // 0x00000020.
            byte[] byteData = this.msfile.ToArray();

            StringBuilder sb = new StringBuilder();
            for (uint index = 0; index < byteData.Length; index += (uint)this.LineByte)
            {

                // The last row may be shorter than LineByte when the data length is not a multiple
                // of it.
                readSize = (int)Math.Min(LineByte, byteData.Length - index);
                string showData = string.Format(CultureInfo.InvariantCulture, "0x{0:X8}  {1}  {2}", index, ByteArrayConverter.ToHexString(byteData, (int)index, readSize, LineByte, true), ByteArrayConverter.ToASCIIString(byteData, (int)index, readSize));
                sb.AppendLine(showData);

                // When the text reaches MaxBuffSize characters it is flushed to the box and
                // cleared, which limits how much text is held at once.
                if (this.MaxBuffSize <= sb.Length)
                {
                    this.Invoke(new Action(() => this.richTextBox_FileBrowser_Convert.AppendText(sb.ToString())));
                    sb.Remove(0, sb.Length);
                }

            }
            // Flushes whatever rows remain after the loop, which may be none.
            this.Invoke(new Action(() => this.richTextBox_FileBrowser_Convert.AppendText(sb.ToString())));
        }
        /// <summary>
        /// Save the converted file data to the export file.
        /// </summary>
        private void SaveToFile()
        {
            //開啟檔案
            FileStream fs = new FileStream(exportFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);
            // If nothing has been downloaded or decoded, the export file is still created, with no
            // content.
            if (msfile != null)
            {
                byte[] data = msfile.ToArray();
                fs.Write(data, 0, data.Length);
            }
            fs.Close();
        }
        //
        private void treeView_FileBrowser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The waiting and unknown placeholder nodes clear the path, so neither is sent as a
            // file name.
            if (treeView_FileBrowser.SelectedNode.FullPath == GetResourceString.GetString("MSG_PLEASE_WAIT") || 
                treeView_FileBrowser.SelectedNode.FullPath == GetResourceString.GetString("STATUS_UNKNOWN"))
            {
                textBox_FileBrowser_FilePath.Clear();
            }
            else
            {
                // A leading backslash is added, then every backslash becomes a slash. With a
                // backslash path separator, node path a\b\c becomes /a/b/c.
                this.textBox_FileBrowser_FilePath.Text = '\\'+this.treeView_FileBrowser.SelectedNode.FullPath;
                this.textBox_FileBrowser_FilePath.Text = this.textBox_FileBrowser_FilePath.Text.Replace('\\', '/');
            }

        }
        //
        private void button_FileBrowser_Search_Click(object sender, EventArgs e)
        {
            // Reading continues only when the current port name is "FILE" or "COM". Any other
            // connection gets a warning and nothing is sent.
            if ("FILE" != parentForm.CurrentPortName)
            {
                if("COM" != parentForm.CurrentPortName)
                {
                    string msg = GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ");
                    System.Windows.Forms.MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }


            // The request is two escape characters followed by the tree command and CR LF. It is
            // then wrapped between the special-mode marker and the exit command.
            string readCmd = "\x1B\x1Btree\r\n";
            if (!string.IsNullOrEmpty(readCmd))
            {
                readCmd = Constant.strSpecial + readCmd + Constant.strExit;
            }
            // The buttons are locked and ms is created before the request goes out, because the
            // parent may deliver data chunks to RunWorkerProcessDataForTree at any point after
            // this call.
            SetButtonStatus(true, false);
            // The parent form sends the command, passes each reply chunk to the first delegate and
            // calls the second when the read ends, waiting up to the shared read timeout.
            parentForm.GetStatusData(readCmd, new ProcessDataFunction(this.RunWorkerProcessDataForTree), new VoidFunction(this.RunWorkerCompletedForTree), Constant.GetReadTimeout);

        }
        //
        private void button_FileBrowser_Get_Click(object sender, EventArgs e)
        {

            string filepath = this.textBox_FileBrowser_FilePath.Text;
            
            if ("FILE" != parentForm.CurrentPortName)
            {
                if("COM" != parentForm.CurrentPortName)
                {
                    string msg = GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ");
                    System.Windows.Forms.MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }

            // The dump command takes the path exactly as shown in the box, which AfterSelect fills
            // in with forward slashes and a leading slash.
            string readCmd = "\u001B\u001Bdump " + filepath + Environment.NewLine;
            if (!string.IsNullOrEmpty(readCmd))
            {
                readCmd = Constant.strSpecial + readCmd + Constant.strExit;
            }
            // isSearch is false here, so ms is left alone and only the views are cleared before
            // the download starts.
            this.SetButtonStatus(false, false);
            parentForm.GetStatusData(readCmd, new ProcessDataFunction(this.RunWorkerProcessDataForFile), new VoidFunction(this.RunWorkerCompletedForFile), Constant.GetReadTimeout);
        }
        //
        private void button_FileBrowser_Stop_Click(object sender, EventArgs e)
        {
            // Asks the parent form to end the current status read.
            parentForm.StopGetStatusData();
        }
        //
        private void button_FileBrowser_Clear_Click(object sender, EventArgs e)
        {
            this.richTextBox_FileBrowser_Raw.Clear();
            this.RichTextBoxInit(richTextBox_FileBrowser_Convert);
            // Dropping msfile means a later export writes an empty file until the next download is
            // converted.
            msfile = null; ;
        }
        //
        private void button_FileBrowser_Export_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog myFileDlg = new SaveFileDialog())
                {
                    // The dialog starts in the folder of the last export, which is remembered in
                    // exportDir.
                    myFileDlg.InitialDirectory = exportDir;
                    myFileDlg.FileName = "Export.txt";
                    myFileDlg.Title = GetResourceString.GetString("TITLE_EXPORT");
                    myFileDlg.Filter = GetResourceString.GetString("FILTER_ALL");                    
                    myFileDlg.FilterIndex = 1;
                    myFileDlg.RestoreDirectory = true;
                    if (System.Windows.Forms.DialogResult.OK == myFileDlg.ShowDialog())
                    {
                        exportFilename = myFileDlg.FileName;
                        // Remembers the chosen folder for the next export before writing the file.
                        exportDir = Path.GetDirectoryName(myFileDlg.FileName);
                        this.SaveToFile();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
            }
        }
        #endregion

        #region File Split
        private void LoadSetting_FileSplit(ref XML paraValue)
        {
            // Clears the preview box, then sets the radio buttons from settings before enabling
            // the matching group box, because EnableFileSplitRadio reads the radio state.
            RichTextBoxInit(richTextBox_FileSplit);
            ModifyData_Page_Analyze();

            SetFileSplitRadio(ref paraValue);
            EnableFileSplitRadio();

            // Restores the skip option and the save folder. The start and end numbers are not set
            // here.
            checkBox_FileSplit_SplitString_Skip.Checked = paraValue.InternalTool_FileSplit_CheckedSkip;

            textBox_FileSplit_SaveFile_SavePath.Text = paraValue.InternalTool_FileSplit_SavePath;
        }
        //
        private void SaveSetting_FileSplit()
        {
            // Clamps the start position first, so the saved start never exceeds the saved end.
            ModifyData_Page_FileSplit();
            XML temp = setting.AppInfo;
            // Writes the selected mode index into the settings before the range values.
            GetFileSplitRadio();
            temp.InternalTool_FileSplit_StartNumber = (int)numericUpDown_FileSplit_FileRange_StartPosition.Value;
            temp.InternalTool_FileSplit_EndNumber = (int)numericUpDown_FileSplit_FileRange_EndPosition.Value;
            temp.InternalTool_FileSplit_CheckedSkip = checkBox_FileSplit_SplitString_Skip.Checked;
            temp.InternalTool_FileSplit_SavePath = textBox_FileSplit_SaveFile_SavePath.Text;
        }
        //
        private void ModifyData_Page_FileSplit()
        {
            //Make sure StartPosition <= EndPosition
            this.numericUpDown_FileSplit_FileRange_StartPosition.Value = Math.Min(numericUpDown_FileSplit_FileRange_StartPosition.Value, numericUpDown_FileSplit_FileRange_EndPosition.Value);
        }
        //
        #region SetFileSplitRadio
        private void SetFileSplitRadio(ref XML paraValue)
        {
            // Both radios are cleared first. An index other than 0 or 1 shows an error and leaves
            // both unchecked, and EnableFileSplitRadio then disables both group boxes.
            radioButton_FileSplit_FunctionSplitString.Checked  = false;
            radioButton_FileSplit_FunctionFileRange.Checked   = false;
            
            switch (paraValue.InternalTool_FileSplit_FileSplitIndex)
            {
                case 0:
                    radioButton_FileSplit_FunctionSplitString.Checked  = true;
                    break;
                case 1:
                    radioButton_FileSplit_FunctionFileRange.Checked   = true;
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        //
        private void GetFileSplitRadio()
        {
            // If neither radio is checked, the stored index is left as it was.
            XML temp = setting.AppInfo;
            if (radioButton_FileSplit_FunctionSplitString.Checked)
            {
                temp.InternalTool_FileSplit_FileSplitIndex = 0;
            }
            if (radioButton_FileSplit_FunctionFileRange.Checked)
            {
                temp.InternalTool_FileSplit_FileSplitIndex = 1;
            }
        }
        //
        private void EnableFileSplitRadio()
        {
            // Each group box is enabled only while its radio is checked, so only the active mode's
            // options can be edited.
            groupBox_FileSplit_SplitString.Enabled = radioButton_FileSplit_FunctionSplitString.Checked;
            groupBox_FileSplit_FileRange.Enabled   = radioButton_FileSplit_FunctionFileRange.Checked;
        }
        #endregion
        //
        private void SettingNumberRange(string filename)
        {
            try
            {
                using (FileStream fs = File.OpenRead(filename))
                {
                    // Both positions are limited to the file length, and current values above it
                    // are pulled down. For example, a 1000-byte file with a start of 5000 gives a
                    // start of 1000.
                    this.numericUpDown_FileSplit_FileRange_StartPosition.Maximum = fs.Length;
                    this.numericUpDown_FileSplit_FileRange_EndPosition.Maximum = fs.Length;
                    this.numericUpDown_FileSplit_FileRange_StartPosition.Value = Math.Min(numericUpDown_FileSplit_FileRange_StartPosition.Value, fs.Length);
                    this.numericUpDown_FileSplit_FileRange_EndPosition.Value = Math.Min(numericUpDown_FileSplit_FileRange_EndPosition.Value, fs.Length);
                }
            }
            catch
            {
                // If the file cannot be opened, both positions are reset to zero. The maximums
                // keep their previous values.
                this.numericUpDown_FileSplit_FileRange_StartPosition.Value = decimal.Zero;
                this.numericUpDown_FileSplit_FileRange_EndPosition.Value = decimal.Zero;
            }
        }
        //
        private void DoWork_ShowFileSplit(object senders, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The path is read from settings through the page passed to
            // RunWorkerAsync.
            BackgroundWorker worker = senders as BackgroundWorker;
            PageInternalTool page = e.Argument as PageInternalTool;
            string filename = page.setting.AppInfo.InternalTool_FileSplit_FilePath;
            byte[] readBuffer = null;
            uint fileDataSize = 0;
            int readedSize;
            uint readedData = 0;
            FileStream fs = null;
            // Select is disabled through Invoke for the duration of the preview.
            // RunWorkerCompleted_ShowFileSplit enables it again.
            this.Invoke(new Action(() => this.button_FileSplit_Select.Enabled = false));
            try
            {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                fileDataSize = (uint)fs.Length;
                fs.Seek(0, SeekOrigin.Begin);

                // The file is read one row of LineByte bytes at a time. Each row is formatted with
                // its offset, its hex bytes and its ASCII text, using only the readedSize bytes
                // actually read.
                readBuffer = new byte[LineByte];
                StringBuilder sb = new StringBuilder();
                for (readedData = 0; readedData < fileDataSize; readedData += (uint)LineByte)
                {
                    readedSize = fs.Read(readBuffer, 0, LineByte);
                    string temp = string.Format(CultureInfo.InvariantCulture, "0x{0:X8}  {1}  {2}", readedData, ByteArrayConverter.ToHexString(readBuffer, readedSize, LineByte, true), ByteArrayConverter.ToASCIIString(readBuffer, readedSize));
                    sb.AppendLine(temp);
                    // Text is flushed to the box through Invoke whenever it reaches MaxBuffSize
                    // characters, which limits memory for large files.
                    if (this.MaxBuffSize <= sb.Length)
                    {
                        this.Invoke(new Action(()=>richTextBox_FileSplit.AppendText(sb.ToString())));
                        sb.Remove(0, sb.Length);
                    }
                }
                // Flushes the remaining rows once every row has been read.
                this.Invoke(new Action(() => this.richTextBox_FileSplit.AppendText(sb.ToString())));
            }
            catch
            {
                // A read error ends the preview quietly. Rows already flushed stay in the box, and
                // no message is shown.
                readBuffer = null;
            }
            finally
            {
                // The stream is closed on every path, whether or not the loop finished.
                if (fs != null)
                    fs.Close();
            }
        }
        //
        private void RunWorkerCompleted_ShowFileSplit(object senders, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker worker = senders as BackgroundWorker;

            // Runs after the worker finishes or fails, and restores the Select button disabled in
            // DoWork_ShowFileSplit.
            button_FileSplit_Select.Enabled = true;
        }
        //
        private void FileSplitShowInfo(string filename)
        {
            // The box is cleared before the worker starts appending rows, so the preview shows
            // only the newly chosen file.
            RichTextBoxInit(richTextBox_FileSplit);

            // A new worker is created for each preview and its handlers are attached before
            // RunWorkerAsync. The page itself is passed as the argument.
            getDataWorker = new BackgroundWorker();
            getDataWorker.WorkerReportsProgress = false;
            getDataWorker.WorkerSupportsCancellation = true;
            getDataWorker.DoWork += new DoWorkEventHandler(DoWork_ShowFileSplit);
            getDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted_ShowFileSplit);
            Debug.Assert(!getDataWorker.IsBusy);
            getDataWorker.RunWorkerAsync(this);
        }
        //
        private void button_FileSplit_SelectPath_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog myDir = new FolderBrowserDialog())
                {
                    myDir.SelectedPath = textBox_FileSplit_SaveFile_SavePath.Text;
                    myDir.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_FILE");
                    if (System.Windows.Forms.DialogResult.OK == myDir.ShowDialog())
                    {
                        textBox_FileSplit_SaveFile_SavePath.Text = myDir.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
            }
        }
        //
        private void button_FileSplit_Select_Click(object sender, EventArgs e)
        {
            string dir = null;
            string file = null;
            // The last chosen path seeds the dialog, split into folder and name. Without one, the
            // dialog opens in the current directory.
            file = setting.AppInfo.InternalTool_FileSplit_FilePath;
            if (String.IsNullOrEmpty(file))
            {
                file = "";
                dir = System.Environment.CurrentDirectory;
            }
            else
            {
                dir = Path.GetDirectoryName(file);
                file = Path.GetFileName(file);
            }

            try
            {
                using (OpenFileDialog dlgFile = new OpenFileDialog())
                {
                    dlgFile.FileName = file;
                    dlgFile.InitialDirectory = dir;
                    dlgFile.Filter = GetResourceString.GetString("FILTER_ALL");
                    dlgFile.FilterIndex = 1;
                    dlgFile.RestoreDirectory = true;
                    if (System.Windows.Forms.DialogResult.OK == dlgFile.ShowDialog())
                    {
                        setting.AppInfo.InternalTool_FileSplit_FilePath = dlgFile.FileName;
                        // The position limits are set from the new file's length before the
                        // preview starts.
                        this.SettingNumberRange(setting.AppInfo.InternalTool_FileSplit_FilePath);
                        this.FileSplitShowInfo(setting.AppInfo.InternalTool_FileSplit_FilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
            }
        }
        //
        private void button_FileSplit_Split_Click(object sender, EventArgs e)
        {
            // Settings are saved first, so the split work reads the current mode, range, skip
            // option and save folder.
            this.SaveSetting_FileSplit();
            string filename = setting.AppInfo.InternalTool_FileSplit_FilePath;

            #region Is File Exist ?
            // A missing or empty path is reported, and no progress dialog is opened.
            if (!System.IO.File.Exists(filename))
            {
                string msg;
                msg = String.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), filename);
                System.Windows.Forms.MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            #endregion

            // The split callback finds the file through sendFileList. The list is cleared in the
            // finally block once the dialog closes.
            sendFileList = new List<string>();
            sendFileList.Add(filename);

            try
            {
                ProgressForm myDlg = new ProgressForm();
                myDlg.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_FileSplit);
                myDlg.Argument = parentForm;
                myDlg.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                myDlg.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                myDlg.Text = GetResourceString.GetString("TITLE_FILE_SPLIT");
                myDlg.MessageBoxCaption = FormMain.appTitle;
                myDlg.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult result = myDlg.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                }
                else if (result == DialogResult.Abort)
                {
                    // On Abort the open stream is closed and the parent's current connection is
                    // closed too. Both are asserted null below.
                    if (parentForm.CurrentStream != null)
                    {
                        parentForm.CurrentStream.Close();
                        parentForm.CurrentStream = null;
                    }

                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
                else if (result == DialogResult.OK)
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

                sendFileList = null;
            }
        }
        /// <summary>
        /// First occurrence of a character sequence in a another hay.
        /// </summary>
        /// <param name="src">The fist byte array.</param>
        /// <param name="index">Start index that search in first array.</param>
        /// <param name="pattern">Scond byte array.</param>
        /// <returns>Successful return index of first occurrence of second hay found; else return -1.</returns>
        int PatternAt(byte[] src, int index, byte[] pattern)
        {
            // Tries each start position from index up to src.Length - pattern.Length, so a match
            // never runs past the end of src. If the pattern is longer than the searched part, the
            // loop does not run and -1 is returned.
            for(int maxAddress = src.Length - pattern.Length + 1; index < maxAddress; index++)
            {
                // Quick check: Will this be a hit?
                if (src[index] != pattern[0])
                    continue;

                // Check the rest of the array
                int pos;
                // Compares the remaining bytes from the end towards position 1. pos reaches 0 only
                // when every byte matches. For example, src {1,2,3,2,3} with pattern {2,3} from
                // index 0 fails at 0 and returns 1.
                for (pos = pattern.Length - 1; pos >= 1 && src[index + pos] == pattern[pos]; --pos) ;
                if (pos == 0) return index;
            }

            return -1;
        }
        #endregion

    } //public partial class PageInternalTool : PageBase
} //namespace Printer_Utility

/*
 * Manages a printer utility's download page. It builds the tab set for the printer's emulation,
 * keeps the graphics tab's file list and options in the XML settings, and sends files to the
 * printer through a progress dialog. A send click checks the selection, stores the path in
 * sendFileList and opens a ProgressForm whose DoWork callback reads that list back through the
 * main form's CurrentPage. Each callback loops over port indexes from ModifyPortListIndex, opening
 * a connection per port and writing every file to it, until the index comes back -1, the user
 * cancels or an exception ends it. Graphics files are first turned into a monochrome image with a
 * header and a copy command by ConvertDownloadGraphics, and the table built in SetPageCallBack
 * ties each tab to its load, save and send handlers and its context menu mask.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;

using System.Diagnostics;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;

using BarcodePrinter_API.Comm;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        #region Download save directory

        /// <summary>
        /// Starting folder for download files; it defaults to the current user's desktop.
        /// </summary>
        private string imageDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        #endregion Download save directory

        #region Download Pop-Up Menu
        private string saveFile = null;

        /// <summary>
        /// Each Item_ value is a distinct bit for one context-menu entry; SetPageCallBack ORs them
        /// into each tab's ItemFlag mask, so a new entry needs an unused bit.
        /// </summary>
        private uint Item_Add = 0x0000_0001;
        private uint Item_Delete = 0x0000_0002;
        private uint Item_Clear = 0x0000_0004;
        private uint Item_S1 = 0x0000_0008;

        /// <summary>
        /// The select, reject and invert entries and their separator bit are only in fullFlag, not
        /// in shortFlag.
        /// </summary>
        private uint Item_SelectAll = 0x0000_0010;
        private uint Item_RejectAlll = 0x0000_0020;
        private uint Item_InvertAll = 0x0000_0040;
        private uint Item_S2 = 0x0000_0080;

        private uint Item_PastePath = 0x0000_0100;
        private uint Item_CopyFullPath = 0x0000_0200;
        private uint Item_OpenContainingFolder = 0x0000_0400;
        private uint Item_S3 = 0x0000_0800;

        private uint Item_Send = 0x0000_1000;
        private uint Item_S4 = 0x0000_2000;

        /// <summary>
        /// Item_Export and Item_S4 are set in neither mask built by SetPageCallBack.
        /// </summary>
        private uint Item_Export = 0x0000_4000;
        #endregion Download Pop-Up Menu

        // File list to be sent
        private List<string> sendFileList = null;
        private List<FileData> sendFileDataList = null;

        private Atmel_Module.AnalyseAtmelBin AtmelBinList = null;

        private System.ComponentModel.IContainer components = null;

        #region File transmission callback function
        /// <summary>
        /// Progress-dialog worker that writes each path in the page's sendFileList unchanged to the
        /// printer, repeating the whole set for every port index the main form yields. The dialog's
        /// Argument must be the FormMain, whose CurrentPage must be a PageDownload and whose
        /// ReadDataBuffer sets the chunk size.
        /// </summary>
        private void CallBack_GeneralSend(Common_Method.ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myParent = (FormMain)sender.Argument;
            IPrinterConnection myPrinter = null;

            PageDownload myPage = (PageDownload)myParent.CurrentPage;
            // The main form's shared read buffer sets the chunk size for every file.
            byte[] buffer = myParent.ReadDataBuffer;

            FileStream fileStream = null;
            List<string> fileList = myPage.sendFileList;
            string appSend = Common_Method.GetResourceString.GetString("FORMAT_FILE_DOWNLOAD") + ", ";
            string appInfo;
            string strInfo = "";

            int readSize, portListIndex;
            string strFilepath;
            long sumSize;

            // Read and write timeouts for every connection come from the saved menu settings.
            XML xmlInfo = myPage.setting.AppInfo;

            try
            {
                // Starts at -1 so the first increment asks for index 0.
                portListIndex = -1;

                // One pass per port: the connection from the previous pass is closed first, then
                // the next index is fetched and a new connection opened, so only one connection is
                // held at a time.
                while (true)
                {
                    if (null != myPrinter)
                    {
                        myParent.CloseInterface(myPrinter, false, true);
                        myPrinter = null;
                    }

                    // Cancel is checked once per port and once per chunk; it sets e.Cancel and
                    // leaves, and the finally block closes whatever is still open.
                    if (true == sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        // The index is advanced and then passed through ModifyPortListIndex, whose
                        // result replaces it and is used for the progress text and the connection.
                        portListIndex += 1;
                        portListIndex = myParent.ModifyPortListIndex(ref portListIndex);

                        // Formatting appSend with the port text as {0} and the literal "{0}" as
                        // {1} leaves a new {0} placeholder in appInfo, which the file name fills
                        // afterwards.
                        appInfo = string.Format(appSend, myParent.ConverProgressInfo(portListIndex), @"{0}");
                        // fileList[0] is read here, so the list must hold at least one path before
                        // the dialog starts.
                        strInfo = string.Format(appInfo, Path.GetFileName(fileList[0]));

                        myPrinter = parentForm.CreateInterface(
                            false,
                            true,
                            false,
                            ref portListIndex,
                            xmlInfo.Menu_ReadTimeout,
                            xmlInfo.Menu_WriteTimeout,
                            false);
                    }
                    catch (Exception ex)
                    {
                        // A failure to set up one port is reported on the progress bar and the
                        // loop goes on to the next index instead of ending the send.
                        sender.SetErrorProgress(Common_Method.CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    // A -1 index ends the send without an error message.
                    if (-1 == portListIndex)
                        return;

                    // A valid index without a connection skips straight to the next index.
                    if (null == myPrinter)
                        continue;

                    // Every file in the list goes to the current port before the loop moves to the
                    // next index.
                    for (int m = 0; m < fileList.Count; m++)
                    {
                        strFilepath = fileList[m]; // current file

                        strInfo = string.Format(appInfo, Path.GetFileName(strFilepath));
                        sender.SetProgress(0, Common_Method.CombineString.StartMessageForProgressBar(strInfo));

                        // The stream is kept in the main form's CurrentStream so the send button's
                        // Abort path, or the finally block here, can close it if the loop stops
                        // midway.
                        myParent.CurrentStream = new FileStream(
                            strFilepath,
                            FileMode.Open,
                            FileAccess.Read,
                            FileShare.Read,
                            2048,
                            false);
                        fileStream = myParent.CurrentStream;
                        fileStream.Seek(0, SeekOrigin.Begin);

                        readSize = 0;
                        sumSize = 0;

                        while (true)
                        {
                            // Progress is set from bytes sent against file length before each
                            // read, so a cancel is seen between chunks, not inside a write.
                            sender.SetProgress(sumSize, fileStream.Length);

                            if (true == sender.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }

                            // Reads at most one buffer, and a zero count means end of file.
                            // Example: with a 4096-byte buffer a 10000-byte file goes out as 4096,
                            // 4096 and 1808 bytes.
                            readSize = fileStream.Read(buffer, 0, buffer.Length);
                            if (0 == readSize)
                                break;

                            // Only the bytes actually read are written, so the last short chunk
                            // carries no leftover buffer content.
                            myPrinter.Write(buffer, 0, readSize);
                            sumSize += readSize;
                        }
                        myParent.CurrentStream.Close();
                        myParent.CurrentStream = null;

                        // Marks this file done; the next file restarts progress at zero.
                        sender.SetProgress(100, Common_Method.CombineString.FinishedMessageForProgressBar(strInfo));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error after port setup, such as a failed read or write, is reported and ends
                // the whole send, remaining ports included.
                sender.SetErrorProgress(Common_Method.CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                // Runs on return, cancel and error alike, so the file and the last connection are
                // closed on every exit.
                if (null != myParent.CurrentStream)
                {
                    myParent.CurrentStream.Close();
                    myParent.CurrentStream = null;
                }
                myParent.CloseInterface(myPrinter, false, false);
            }
        }
        #endregion File transmission callback function

        #region Graphics
        /// <summary>
        /// Rebuilds the graphics tab from saved settings: three columns, one group per name in
        /// Constant.strGraphicsType, the saved file list, and the emulation and ID controls. An
        /// out-of-range emulation index in paraValue is replaced by the default one and written
        /// back into paraValue.
        /// </summary>
        private void LoadSetting_Graphics(ref XML paraValue)
        {
            XML DefaultXML = new XML();

            // Graphics file list
            listView_Graphics.BeginUpdate();
            // Clear also drops the columns, so they are added again on each load.
            listView_Graphics.Clear();

            ColumnHeader header1 = new ColumnHeader();
            header1.Text = Common_Method.GetResourceString.GetString("TITLE_FILENAME");
            header1.TextAlign = HorizontalAlignment.Left;
            header1.Width = 140;

            ColumnHeader header2 = new ColumnHeader();
            header2.Text = Common_Method.GetResourceString.GetString("TITLE_IN_FOLDER");
            header2.TextAlign = HorizontalAlignment.Left;
            header2.Width = 270;

            ColumnHeader header3 = new ColumnHeader();
            header3.Text = Common_Method.GetResourceString.GetString("TITLE_SIZE");
            header3.TextAlign = HorizontalAlignment.Right;
            header3.Width = 80;

            listView_Graphics.Columns.AddRange(new ColumnHeader[] {
                header1, // Filename
                header2, // Parent Directory
                header3, // Filesize
            });

            listView_Graphics.Groups.Clear();
            // Groups are keyed by the type name, with the localized resource string as header.
            foreach (string item in Constant.strGraphicsType)
            {
                listView_Graphics.Groups.Add(item, Common_Method.GetResourceString.GetString(item));
            }

            if (paraValue.Download_Graphics_List != null)
            {
                foreach (ViewItem_File item in paraValue.Download_Graphics_List)
                {
                    // Entries whose file still exists are re-added from the path with their saved
                    // checked state; missing ones are added from the saved item as stored.
                    if (File.Exists(item.ToolTipText))
                    {
                        AddItemToListView("tabPage_Graphics", null, item.ToolTipText, item.Checked);
                    }
                    else
                    {
                        AddItemToListView("tabPage_Graphics", null, item);
                    }
                }
            }
            // BeginUpdate and EndUpdate keep the list from repainting for each added item.
            listView_Graphics.EndUpdate();

            // Rest of the graphic handling
            checkBox_Graphics_Check_Emulation.Checked = paraValue.Download_Graphics_CheckedEmulation;
            checkBox_Graphics_Check_Emulation.Checked = false; // reset graphic emulation
            // While the box stays unchecked, CallBack_GraphicsSend takes the emulation from the
            // saved combo index instead of asking the printer.
            checkBox_Graphics_Check_Emulation.Visible = false;

            comboBox_Graphics_Emulation.BeginUpdate();
            comboBox_Graphics_Emulation.Items.Clear();
            foreach (EmulationData item in Constant.strGraphicsEmulation)
            {
                comboBox_Graphics_Emulation.Items.Add(item.Name);
            }

            // Example: with three emulation names, a saved index of -1 or 3 is reset to the
            // default before it is applied.
            if (0 > paraValue.Download_Graphics_EmulationIndex ||
                paraValue.Download_Graphics_EmulationIndex >= comboBox_Graphics_Emulation.Items.Count)
            {
                paraValue.Download_Graphics_EmulationIndex = DefaultXML.Download_Graphics_EmulationIndex;
            }
            comboBox_Graphics_Emulation.SelectedIndex = paraValue.Download_Graphics_EmulationIndex;
            comboBox_Graphics_Emulation.EndUpdate();

            textBox_Graphics_Graphics_ID.Text = paraValue.Download_Graphics_GraphicsID;
        }
        /// <summary>
        /// Copies the graphics tab back into setting.AppInfo: the ID and emulation through
        /// ModifyData_Page_Graphics, then one ViewItem_File per list row.
        /// </summary>
        private void SaveSetting_Graphics()
        {
            ModifyData_Page_Graphics();

            XML myXML = setting.AppInfo;
            string[] sizeArray;
            int listCount = listView_Graphics.Items.Count;
            // Resizing to the row count drops stored entries beyond the current rows; each
            // remaining slot gets a fresh ViewItem_File.
            Array.Resize(ref myXML.Download_Graphics_List, listCount);
            for (int i = 0; i < listCount; i++)
            {
                myXML.Download_Graphics_List[i] = new ViewItem_File();
                myXML.Download_Graphics_List[i].Text = listView_Graphics.Items[i].Text;
                myXML.Download_Graphics_List[i].ToolTipText = listView_Graphics.Items[i].ToolTipText;
                myXML.Download_Graphics_List[i].Checked = listView_Graphics.Items[i].Checked;
                myXML.Download_Graphics_List[i].Type = 0;
                myXML.Download_Graphics_List[i].Folder = listView_Graphics.Items[i].SubItems[1].Text;

                // The size is parsed from the text before the first space as a decimal number, so
                // that column must start with digits; the text "2048 bytes" would store 2048,
                // while text without leading digits makes Convert throw.
                sizeArray = listView_Graphics.Items[i].SubItems[2].Text.Split(' ');
                myXML.Download_Graphics_List[i].Size = Convert.ToUInt32(sizeArray[0], 10);
            }
            myXML.Download_Graphics_CheckedEmulation = checkBox_Graphics_Check_Emulation.Checked;
            myXML.Download_Graphics_EmulationIndex = comboBox_Graphics_Emulation.SelectedIndex;

            myXML.Download_Graphics_GraphicsID = textBox_Graphics_Graphics_ID.Text;
        }
        /// <summary>
        /// Clears the ID text when IsLetterOrDigit rejects it, then stores ID and emulation index
        /// in the settings; the send button then sees a bad ID as an empty one and rejects it.
        /// </summary>
        private void ModifyData_Page_Graphics()
        {
            if (!Common_Method.CharCheck.IsLetterOrDigit(textBox_Graphics_Graphics_ID.Text))
            {
                textBox_Graphics_Graphics_ID.Text = "";
            }
            setting.AppInfo.Download_Graphics_GraphicsID = textBox_Graphics_Graphics_ID.Text;
            setting.AppInfo.Download_Graphics_EmulationIndex = comboBox_Graphics_Emulation.SelectedIndex;
        }
        /// <summary>
        /// Builds the full byte stream for one graphics download: byteSpecial, a copy command line
        /// for the emulation, the InteralImage header, the monochrome pixel rows, then byteExit.
        /// graDataSize in the command is header plus pixel bytes, the amount that follows the
        /// command line before byteExit.
        /// </summary>
        private byte[] ConvertDownloadGraphics(string filename, string emulation, string graphicsID)
        {
            MemoryStream ms = new MemoryStream();
            InteralImage internalImage = new InteralImage();
            int graDataSize;
            string strConvert;
            byte[] appBuf;

            byte[] GrfBuffer = null;
            // The header starts from a zero-filled byte array of the struct's marshalled size, so
            // every field not set below stays zero.
            byte[] grabyte = new byte[Marshal.SizeOf(internalImage)];
            internalImage = (InteralImage)Common_Method.ConvertFunction.ByteArrayToStructure(grabyte, internalImage.GetType(), 0);

            using (Bitmap bmp = new Bitmap(filename))
            {
                // ConvertColorToMono fills GrfBuffer with the packed one-bit image; its length
                // divided by the height gives the bytes per row.
                Common_Method.BitmapEx.ConvertColorToMono(bmp, ref GrfBuffer);
                // Example: a 50-row image whose buffer is 650 bytes gives rowWidth 13, pixel_count
                // 104 and byte_count 13.
                int rowWidth = GrfBuffer.Length / bmp.Height;

                // For PPLA the rows are copied in reverse, last row first, so the image is stored
                // bottom-up; the CRC below is taken over this reordered data.
                if (emulation == "PPLA")
                {
                    MemoryStream msTemp = new MemoryStream();
                    for (int i = bmp.Height; i > 0; i--)
                    {
                        msTemp.Write(GrfBuffer, (i - 1) * rowWidth, rowWidth);
                    }
                    GrfBuffer = msTemp.ToArray();
                }

                // CRC32 from the Ionic library over the exact bytes that are sent; the unchecked
                // cast keeps the int result's bit pattern as a uint.
                Ionic.Crc.CRC32 crc32 = new Ionic.Crc.CRC32();
                crc32.Reset();
                crc32.SlurpBlock(GrfBuffer, 0, GrfBuffer.Length);
                internalImage.CRC32 = unchecked((uint)crc32.Crc32Result);

                // Offsets, word count, module and revision are zero; only size, CRC and the
                // dimension counts carry data.
                internalImage.ip = 0;
                internalImage.sz = (uint)GrfBuffer.Length;
                internalImage.pixel_count = (ushort)(rowWidth << 3);
                internalImage.height = (ushort)bmp.Height;
                internalImage.byte_count = (ushort)rowWidth;
                internalImage.word_count = 0;
                internalImage.module = 0;
                internalImage.off_x = 0;
                internalImage.off_y = 0;
                internalImage.rev = 0;
            }

            // The filled struct is marshalled back over grabyte, which keeps its length.
            Common_Method.ConvertFunction.StructureToByteArray(internalImage, ref grabyte);
            ms.Write(Constant.byteSpecial, 0, Constant.byteSpecial.Length);

            strConvert = "";
            graDataSize = grabyte.Length + GrfBuffer.Length;
            // Only PPLA, PPLB and PPLZ build a command; any other emulation leaves it empty, and
            // CallBack_GraphicsSend throws before calling with such a name.
            switch (emulation)
            {
                case "PPLA":
                    strConvert = string.Format("\u001B\u001Bcp {0}A/{1} {2}\r\n"
                        , Constant.strSaveGraphicsFolder, graphicsID, graDataSize);
                    break;
                case "PPLB":

                    // PPLB passes the ID through Char0x20To0x7FToHex, while PPLA uses it as typed
                    // and PPLZ adds a .GRF suffix.
                    strConvert = string.Format("\u001B\u001Bcp {0}B/{1} {2}\r\n"
                        , Constant.strSaveGraphicsFolder, Common_Method.ConvertFunction.Char0x20To0x7FToHex(graphicsID), graDataSize);
                    break;
                case "PPLZ":
                    strConvert = string.Format("\u001B\u001Bcp {0}Z/{1}.GRF {2}\r\n"
                        , Constant.strSaveGraphicsFolder, graphicsID, graDataSize);
                    break;
            }
            // The command line is ASCII-encoded, so the ESC characters and CRLF go out as single
            // bytes.
            appBuf = Encoding.ASCII.GetBytes(strConvert);
            ms.Write(appBuf, 0, appBuf.Length);
            ms.Write(grabyte, 0, grabyte.Length);
            ms.Write(GrfBuffer, 0, GrfBuffer.Length);
            ms.Write(Constant.byteExit, 0, Constant.byteExit.Length);

            return ms.ToArray();
        }
        /// <summary>
        /// Lets through control keys such as Backspace and any key IsLetterOrDigit accepts, and
        /// swallows all others. Pasted text does not pass through this handler;
        /// ModifyData_Page_Graphics checks the whole text again before sending.
        /// </summary>
        private void textBox_Graphics_Graphics_ID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Common_Method.CharCheck.IsLetterOrDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// After the shared check handling, previews the first checked item: the original bitmap
        /// and the monochrome version made by the same ConvertColorToMono step used for download.
        /// With no checked items both previews are cleared.
        /// </summary>
        private void listView_Graphics_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            listView_ItemChecked(sender, e);

            ListView myListView = sender as ListView;

            if (0 == myListView.CheckedItems.Count)
            {
                pictureBox_Graphics_Original.Image = null;
                pictureBox_Graphics_Converted.Image = null;
            }
            else
            {
                // A missing file only shows a warning and leaves the previous previews in place.
                if (!File.Exists(myListView.CheckedItems[0].ToolTipText))
                {
                    string appInfo = string.Format(Common_Method.GetResourceString.GetString("FORMAT_FILE_NOT_EXIST")
                        , myListView.CheckedItems[0].ToolTipText);

                    MessageBox.Show(appInfo,
                        FormMain.appTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        Bitmap myBmp = new Bitmap(myListView.CheckedItems[0].ToolTipText);

                        // Show the Original Image
                        pictureBox_Graphics_Original.Image = myBmp;


                        // Convert Graphics to Mono and show the Monochrome Image
                        byte[] GrfBuffer = null;
                        Common_Method.BitmapEx.ConvertColorToMono(myBmp, ref GrfBuffer);

                        // Save1bppIndexed turns the packed buffer back into an image of the
                        // original width and height for display.
                        pictureBox_Graphics_Converted.Image = Common_Method.BitmapEx.Save1bppIndexed(
                            ImageFormat.Bmp, GrfBuffer, GrfBuffer.Length, myBmp.Width, myBmp.Height);
                    }
                    catch (Exception ex)
                    {
                        // Load or conversion errors are shown in a plain message box and do not
                        // change the check state.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        private void checkBox_Graphics_Check_Emulation_CheckedChanged(object sender, EventArgs e)
        {
            // Manual emulation choice is disabled while the printer is to report its own
            // emulation.
            comboBox_Graphics_Emulation.Enabled = !(checkBox_Graphics_Check_Emulation.Checked);
        }
        /// <summary>
        /// Checks that a file is checked, the ID is non-empty after cleaning and the file exists,
        /// then runs CallBack_GraphicsSend in a modal progress dialog. sendFileList is the hand-off
        /// to the callback and is reset to null once the dialog ends.
        /// </summary>
        private void button_Graphics_Send_Click(object sender, EventArgs e)
        {
            Debug.Assert(listView_Graphics.CheckedItems.Count <= 1); // Graphics files can only be downloaded one by one

            // Nothing checked: warn and stop before touching settings.
            if (0 == listView_Graphics.CheckedItems.Count)
            {
                MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"),
                    FormMain.appTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            ModifyData_Page_Graphics();

            // An empty ID here means either nothing was typed or the text was just cleared by
            // ModifyData_Page_Graphics; the message names the field by the label text with its
            // colons trimmed.
            if (0 == textBox_Graphics_Graphics_ID.Text.Length)
            {
                string errInfo = Common_Method.GetResourceString.GetString("FORMAT_ONLY_SUPPORT_LETTER_NUMBER");

                string outInfo = string.Format(errInfo
                    , label_Graphics_Graphics_ID.Text.Trim(new char[] { ':' }));

                MessageBox.Show(outInfo,
                    FormMain.appTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                textBox_Graphics_Graphics_ID.Focus();
                return;
            }

            // A fresh list per click, holding the single checked path.
            sendFileList = new List<string>();
            ListView.CheckedListViewItemCollection itemChecked = listView_Graphics.CheckedItems;
            string filename = itemChecked[0].ToolTipText;
            if (!File.Exists(filename))
            {
                string msg1 = string.Format(Common_Method.GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), filename);
                MessageBox.Show(msg1,
                    FormMain.appTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            sendFileList.Add(filename);

            try
            {
                #region show the dialog
                Common_Method.ProgressForm dlg = new Common_Method.ProgressForm();
                dlg.DoWork += new Common_Method.ProgressForm.DoWorkEventHandler(CallBack_GraphicsSend);
                // The callback casts Argument back to FormMain and reaches this page through its
                // CurrentPage.
                dlg.Argument = parentForm;
                dlg.DefaultStatusText = Common_Method.GetResourceString.GetString("MSG_PLEASE_WAIT");
                dlg.CancellingText = Common_Method.GetResourceString.GetString("MSG_CANCEL_OPERATION");
                dlg.Text = Common_Method.GetResourceString.GetString("TITLE_DOWNLOAD_GRAPHICS_FILE");
                dlg.MessageBoxCaption = FormMain.appTitle;

                dlg.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                // ShowDialog blocks until the worker finishes, is cancelled or is aborted.
                DialogResult ret = dlg.ShowDialog(); // Showing ProgressDialog... waiting for it to close

                if (ret == DialogResult.Cancel)
                {
                }
                else if (ret == DialogResult.Abort)
                {
                    // On Abort the worker may not have reached its cleanup, so the stream and
                    // connection still held by the main form are closed here.
                    if (null != parentForm.CurrentStream)
                    {
                        parentForm.CurrentStream.Close();
                        parentForm.CurrentStream = null;
                    }

                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
                else if (ret == DialogResult.OK)
                {
                }
                #endregion show the dialog
            }
            catch (Exception ex)
            {
                ShowException.Show(
                    this.Name,
                    MethodInfo.GetCurrentMethod().Name,
                    ex);
            }
            finally
            {
                // Whatever the outcome, the main form must hold no open stream or connection
                // afterwards; these asserts check it in debug builds.
                Debug.Assert(null == parentForm.CurrentStream);
                Debug.Assert(null == parentForm.CurrentConnection);

                sendFileList = null;
            }
        }
        /// <summary>
        /// Same port loop as CallBack_GeneralSend, but each file is first converted by
        /// ConvertDownloadGraphics and the resulting memory buffer is written in chunks of at most
        /// MaxBufferSize bytes.
        /// </summary>
        private void CallBack_GraphicsSend(Common_Method.ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myFormMain = sender.Argument as FormMain;
            IPrinterConnection myPrinter = null;

            PageDownload myPage = (myFormMain.CurrentPage) as PageDownload;
            List<string> fileList = myPage.sendFileList;

            byte[] buffer = null;

            string appSend = Common_Method.GetResourceString.GetString("FORMAT_GRAPHICS_DOWNLOAD") + ", ";
            string appInfo;
            string strInfo = "";

            int readSize, portListIndex;
            string strFilepath;
            string autoEmulation = "";
            XML xmlInfo = myPage.setting.AppInfo;

            try
            {
                portListIndex = -1;

                while (true)
                {
                    if (null != myPrinter)
                    {
                        myFormMain.CloseInterface(myPrinter, false, true);
                        myPrinter = null;
                    }

                    if (true == sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        portListIndex += 1;
                        portListIndex = myFormMain.ModifyPortListIndex(ref portListIndex);

                        appInfo = string.Format(appSend, myFormMain.ConverProgressInfo(portListIndex), @"{0}");
                        strInfo = string.Format(appInfo, Path.GetFileName(fileList[0]));
                        myPrinter = parentForm.CreateInterface(false, true, false, ref portListIndex,
                            xmlInfo.Menu_ReadTimeout, xmlInfo.Menu_WriteTimeout, false);
                    }
                    catch (Exception ex)
                    {
                        sender.SetErrorProgress(Common_Method.CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    if (-1 == portListIndex)
                        return;

                    if (null == myPrinter)
                        continue;

                    // With the check box set, the printer's Info reply is split on commas; its
                    // second field is matched against each Constant.strEmulation value taken as a
                    // character, and the first match names the emulation. Otherwise the name comes
                    // from the index ModifyData_Page_Graphics saved before the dialog opened.
                    if (myPage.checkBox_Graphics_Check_Emulation.Checked)
                    {
                        myFormMain.GetTrashData(myPrinter);

                        string strSendInfo = myFormMain.GetResponse(myPrinter, ArgCommand.Info(), true);

                        string[] strArg = strSendInfo.Split(',');

                        foreach (EmulationData item in Constant.strEmulation)
                        {
                            if (strArg[1].Equals(Convert.ToChar(item.Value).ToString()))
                            {
                                autoEmulation = item.Name;
                                // Invoke runs the combo box update on the thread that owns the
                                // control, since this callback runs under the progress dialog.
                                myPage.Invoke(new Action(() => myPage.comboBox_Graphics_Emulation.Text = item.Name));
                                break;
                            }
                        }
                    }
                    else
                        autoEmulation = Constant.strGraphicsEmulation[xmlInfo.Download_Graphics_EmulationIndex].Name;

                    for (int m = 0; m < fileList.Count; m++)
                    {
                        strFilepath = fileList[m]; // current file

                        strInfo = string.Format(appInfo, Path.GetFileName(strFilepath));
                        sender.SetProgress(0, Common_Method.CombineString.StartMessageForProgressBar(strInfo));

                        // The ID also comes from the saved settings, already cleaned by
                        // ModifyData_Page_Graphics.
                        string strGraphicsID = xmlInfo.Download_Graphics_GraphicsID;
                        // Any other emulation name throws, for example the empty name left when
                        // the Info reply matched no entry on the first port; the outer catch
                        // reports it and ends the send for all remaining ports.
                        switch (autoEmulation)
                        {
                            case "PPLA":
                            case "PPLB":
                            case "PPLZ":
                                buffer = myPage.ConvertDownloadGraphics(strFilepath, autoEmulation, strGraphicsID);
                                break;
                            default:
                                string appInfo3 = string.Format(Common_Method.GetResourceString.GetString("FORMAT_NOT_SUPPORT_DOWNLOAD_GRAPHICS"), autoEmulation);
                                throw new Exception(appInfo3);
                        }

                        // sumSize is the offset into buffer; both counters restart at zero for
                        // each file.
                        long sumSize = readSize = 0;
                        while (true)
                        {
                            sender.SetProgress(sumSize, (long)buffer.Length);

                            if (true == sender.CancellationPending) // Cancel the last printer action
                            {
                                e.Cancel = true;
                                return;
                            }

                            // Example: a 10000-byte buffer with MaxBufferSize 4096 is written as
                            // 4096, 4096 and 1808 bytes, then the zero remainder ends the loop.
                            readSize = Math.Min((int)(buffer.Length - sumSize), myFormMain.MaxBufferSize);

                            if (0 == readSize)
                            {
                                break;
                            }

                            myPrinter.Write(buffer, (int)sumSize, readSize);
                            sumSize += readSize;
                        }

                        sender.SetProgress(100, Common_Method.CombineString.FinishedMessageForProgressBar(strInfo));
                    }
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(Common_Method.CombineString.ExceptionForProgressBar(strInfo, ShowException.GetExceptionMessage(ex)));

                return;
            }
            finally
            {
                // This callback opens no file stream, so only the connection is closed.
                myFormMain.CloseInterface(myPrinter, false, false);
            }
        }
        #endregion graphics

        /// <summary>
        /// Sets up controls, binds to the main form through InitPage, then builds the tab table;
        /// SetListviewFont reads mainFocus, so it must be set first.
        /// </summary>
        public PageDownload(FormMain parent)
        {
            InitializeComponent();
            InitPage(parent);

            sendFileList = null;
            sendFileDataList = null;
            AtmelBinList = null;

            mainFocus = true;
            SetListviewFont();
            SetPageCallBack();
        }

        /// <summary>
        /// Bolds the basic-tab label that mainFocus selects and sets the other one to regular.
        /// </summary>
        private void SetListviewFont()
        {
            if (mainFocus)
            {
                label_Basic_main.Font = new Font(label_Basic_main.Font, FontStyle.Bold);
                label_Basic_Data.Font = new Font(label_Basic_Data.Font, FontStyle.Regular);
            }
            else
            {
                label_Basic_main.Font = new Font(label_Basic_main.Font, FontStyle.Regular);
                label_Basic_Data.Font = new Font(label_Basic_Data.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Builds the pageCallBack table, one entry per tab, with its name, controls, load, save
        /// and send handlers, file filter key and menu mask. fullFlag adds the select, reject and
        /// invert entries to shortFlag; the basic tab has no list view or filter, and only the
        /// graphics tab has a left-right splitter.
        /// </summary>
        private void SetPageCallBack()
        {
            uint fullFlag = Item_Add | Item_Delete | Item_Clear | Item_S1 |
                Item_SelectAll | Item_RejectAlll | Item_InvertAll | Item_S2 |
                Item_PastePath | Item_CopyFullPath | Item_OpenContainingFolder | Item_S3 |
                Item_Send;
            uint shortFlag = Item_Add | Item_Delete | Item_Clear | Item_S1 |
                Item_PastePath | Item_CopyFullPath | Item_OpenContainingFolder | Item_S3 |
                Item_Send;

            pageCallBack = new PageCallBackFunction[] {
                new PageCallBackFunction() {
                    // These TabPageName strings are the same keys passed to AddItemToListView,
                    // such as "tabPage_Graphics" and "tabPage_Firmware".
                    TabPageName = "tabPage_Firmware",
                    TabControl = tabPage_Firmware,
                    SplitUpDown = splitContainer_Firmware,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Firmware),
                    SaveSetting = new SaveSettingCB(SaveSetting_Firmware),
                    SendClick = new EventHandler(button_Firmware_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Firmware,
                    Filter = "FILTER_FIRMWARE",
                    ItemFlag = fullFlag
                },
                new PageCallBackFunction() {
                    TabPageName = "tabPage_Basic",
                    TabControl = tabPage_Basic,
                    SplitUpDown = splitContainer_Basic,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Basic),
                    SaveSetting = new SaveSettingCB(SaveSetting_Basic),
                    SendClick = new EventHandler(button_Basic_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = shortFlag
                },
                new PageCallBackFunction() {
                    TabPageName = "tabPage_Font",
                    TabControl = tabPage_Font,
                    SplitUpDown = splitContainer_Font,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Font),
                    SaveSetting = new SaveSettingCB(SaveSetting_Font),
                    SendClick = new EventHandler(button_Font_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Font,
                    Filter = "FILTER_ALL",
                    ItemFlag = fullFlag
                },
                new PageCallBackFunction() {
                    TabPageName = "tabPage_Font_General",
                    TabControl = tabPage_Font_General,
                    SplitUpDown = splitContainer_Font_General,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Font_General),
                    SaveSetting = new SaveSettingCB(SaveSetting_Font_General),
                    SendClick = new EventHandler(button_Font_General_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Font_General,
                    Filter = "FILTER_FONT_ALL",
                    ItemFlag = fullFlag
                },
                new PageCallBackFunction() {
                    TabPageName = "tabPage_General",
                    TabControl = tabPage_General,
                    SplitUpDown = splitContainer_General,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_General),
                    SaveSetting = new SaveSettingCB(SaveSetting_General),
                    SendClick = new EventHandler(button_General_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_General,
                    Filter = "FILTER_ALL",
                    ItemFlag = shortFlag
                },
                new PageCallBackFunction() {
                    TabPageName = "tabPage_Graphics",
                    TabControl = tabPage_Graphics,
                    SplitUpDown = splitContainer_Graphics,
                    SplitLeftRight = splitContainer_Graphics_LeftRight,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Graphics),
                    SaveSetting = new SaveSettingCB(SaveSetting_Graphics),
                    SendClick = new EventHandler(button_Graphics_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Graphics,
                    Filter = "FILTER_GRAPHICS",
                    ItemFlag = shortFlag
                },
            };

            SetTabPageSize(tabControl_Download);
        }

        /// <summary>
        /// Tabs are chosen for the main form's emulation before settings are loaded into them.
        /// </summary>
        private void PageDownload_Load(object sender, EventArgs e)
        {
            ChangePage(parentForm.EmulationValue);
            LoadSetting();
        }

        /// <summary>
        /// Rebuilds the visible tabs for an emulation code; the int is compared with character
        /// literals, so 'A' matches 65. The control is hidden while tabs are swapped. An unknown
        /// code shows an error and leaves the tab control visible but empty, since its tabs were
        /// already removed.
        /// </summary>
        public void ChangePage(int emulation)
        {
            tabControl_Download.Visible = false;
            tabControl_Download.Controls.Clear();

            switch (emulation)
            {
                case '0':
                case 'A':
                case 'B':
                case 'C':
                case 'I':
                case 'U':
                case 'Z':
                    tabControl_Download.Controls.Add(tabPage_Firmware);
                    tabControl_Download.Controls.Add(tabPage_Font_General);
                    tabControl_Download.Controls.Add(tabPage_Graphics);
                    tabControl_Download.Controls.Add(tabPage_General);
                    break;
                case 'E':
                    tabControl_Download.Controls.Add(tabPage_Firmware);
                    tabControl_Download.Controls.Add(tabPage_Font);
                    tabControl_Download.Controls.Add(tabPage_General);
                    break;
                case 'S':
                    tabControl_Download.Controls.Add(tabPage_Firmware);
                    tabControl_Download.Controls.Add(tabPage_General);
                    break;
                default:
                    tabControl_Download.Visible = true;
                    MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        Common_Method.GetResourceString.GetString("MSG_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
            }

            tabControl_Download.Visible = true;
        }

        /// <summary>
        /// Shows the download-to-memory, erase and backup controls only when ATMEL_Control reports
        /// the current port as an Atmel device.
        /// </summary>
        public void ChangeDownloadToMemory()
        {
            bool isAtmel = Atmel_Module.ATMEL_Control.IsAtmelDevice(parentForm.PortName, parentForm.PortInfo);

            checkBox_DownloadToMemory.Visible = isAtmel;
            button_Firmware_Erase.Visible = isAtmel;
            button_Firmware_Backup.Visible = isAtmel;
        }

        /// <summary>
        /// Adds a firmware file, unchecked, to the firmware tab's list.
        /// </summary>
        public void AddFirmwareFile(string file)
        {
            AddItemToListView("tabPage_Firmware", null, file, false);
        }

        /// <summary>
        /// Delete runs the delete menu handler with null arguments, and the key still goes to the
        /// base method so normal handling continues.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Keys.Delete == keyData)
            {
                deleteToolStripMenuItem_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Among entries with the fixed magic value and Arch 0xFF, returns the name whose Type
        /// equals the item's, else the one with Type 0, else an empty string. Only Type is read
        /// from viewItem.
        /// </summary>
        public string GetAtmelType(ViewItem_Bin viewItem)
        {
            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == 0x46467841u && item.Arch == 0xFF && item.Type == viewItem.Type)
                {
                    return item.Name;
                }
            }

            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == 0x46467841u && item.Arch == 0xFF && item.Type == 0)
                {
                    return item.Name;
                }
            }

            return "";
        }

        /// <summary>
        /// Looks up a name in three steps, the first match winning in each: exact magic, arch and
        /// type; then the same magic and arch with Type 0; then the magic alone with Arch and Type
        /// 0. Example: an item whose type has no entry gets its arch's Type 0 entry. No match gives
        /// an empty string.
        /// </summary>
        public string GetAtmelGroupName(ViewItem_Bin viewItem)
        {
            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == viewItem.Magic && item.Arch == viewItem.Arch && item.Type == viewItem.Type)
                {
                    return item.Name;
                }
            }

            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == viewItem.Magic && item.Arch == viewItem.Arch && item.Type == 0)
                {
                    return item.Name;
                }
            }

            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == viewItem.Magic && item.Arch == 0 && item.Type == 0)
                {
                    return item.Name;
                }
            }

            return "";
        }

        /// <summary>
        /// Reverse lookup that copies magic, arch and type from the first entry with that name;
        /// with no match the ref arguments keep the caller's values. Arch and Type are cast to
        /// byte.
        /// </summary>
        public void GetAtmelType(string strAtmelGroupName, ref uint magic, ref byte arch, ref byte type)
        {
            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Name == strAtmelGroupName)
                {
                    magic = item.Magic;
                    arch = (byte)item.Arch;
                    type = (byte)item.Type;
                    break;
                }
            }
        }
    }
}

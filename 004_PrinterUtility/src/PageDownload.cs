/*
 * Manages the firmware tab of a printer download page. It restores and saves the tab's file list
 * in the application settings, and it erases, backs up or sends firmware through modal progress
 * dialogs. LoadSetting_Firmware builds the list's nine columns and groups, and
 * SaveSetting_Firmware reads those columns back by position into ViewItem_Bin records, so the two
 * must keep the same column order. Sending parses the checked files into the shared AtmelBinList,
 * refuses invalid or overlapping sets, and hands off to a progress form whose callback does the
 * transfer; the list is disposed and cleared once the dialog closes. SaveImageLog and
 * SaveImageData also read AtmelBinList, writing a text summary of each image header and a single
 * padded flash image into imageDir.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageDownload : PageBase
    {
        private bool mainFocus;
        private TabControl tabControl_Download;
        private TabPage tabPage_Firmware;
        private SplitContainer splitContainer_Firmware;
        private Button button_Firmware_Send;
        /// <summary>
        /// The send handler uses this box only while it is visible as well as checked, and its
        /// state is saved with the firmware list.
        /// </summary>
        private CheckBox checkBox_DownloadToMemory;
        private ListView listView_Firmware;
        private ContextMenuStrip contextMenuStrip_Download;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem sendToolStripMenuItem;
        private TabPage tabPage_Basic;
        private TabPage tabPage_General;
        private SplitContainer splitContainer_General;
        private Button button_General_Send;
        private ListView listView_General;
        private SplitContainer splitContainer_Basic;
        private Button button_Basic_Send;
        private ListView listView_Basic;
        private SplitContainer splitContainer_Basic_Down;
        private ListView listView_Basic_Main;
        private ListView listView_Basic_Data;
        private Label label_Basic_main;
        private Label label_Basic_Data;
        private TabPage tabPage_Font;
        private SplitContainer splitContainer_Font;
        private Button button_Font_Send;
        private ListView listView_Font;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem rejectAllToolStripMenuItem;
        private ToolStripMenuItem invertAllToolStripMenuItem;
        private TabPage tabPage_Font_General;
        private SplitContainer splitContainer_Font_General;
        private Button button_Font_General_Send;
        private ListView listView_Font_General;
        private Button button_Firmware_Delete;
        private Button button_Firmware_Add;
        private Button button_Font_Delete;
        private Button button_Font_Add;
        private Button button_Font_General_Delete;
        private Button button_Font_General_Add;
        private Button button_Basic_Delete;
        private Button button_Basic_Add;
        private Button button_General_Delete;
        private Button button_General_Add;
        private Button button_Firmware_Erase;
        private TableLayoutPanel tableLayoutPanel_Basic_Main;
        private TableLayoutPanel tableLayoutPanel_Basic_Data;
        private TabPage tabPage_Graphics;
        private SplitContainer splitContainer_Graphics;
        private Button button_Graphics_Delete;
        private Button button_Graphics_Add;
        private Button button_Graphics_Send;
        private ListView listView_Graphics;
        private TableLayoutPanel tableLayoutPanel_Graphics_Right;
        private GroupBox groupBox_Graphics_ConvertedGraphics;
        private TableLayoutPanel tableLayoutPanel_Graphics_ConvertedGraphics;
        private CheckBox checkBox_Graphics_Check_Emulation;
        private Label label_Graphics_Graphics_ID;
        private ComboBox comboBox_Graphics_Emulation;
        private TextBox textBox_Graphics_Graphics_ID;
        private Label label_Graphics_Emulation;
        private SplitContainer splitContainer_Graphics_LeftRight;
        private TableLayoutPanel tableLayoutPanel_Graphics_Left;
        private GroupBox groupBox_Graphics_Original;
        private PictureBox pictureBox_Graphics_Original;
        private GroupBox groupBox_Graphics_Converted;
        private PictureBox pictureBox_Graphics_Converted;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem copyFullPathToolStripMenuItem;
        private ToolStripMenuItem openContainingFolderToolStripMenuItem;
        private ToolStripMenuItem pastePathToolStripMenuItem;
        private Button button_Firmware_Backup;
        private void LoadSetting_Basic(ref XML paraValue)
        {
        }
        private void SaveSetting_Basic()
        {
        }
        private bool CheckBasic(string listViewName, string filename)
        {
            return false;
        }
        private void button_Basic_Send_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the firmware list from saved settings: it recreates the columns, adds one group
        /// per AtmelType keyed by its Name, then re-adds each saved entry, all inside
        /// BeginUpdate/EndUpdate so the list does not repaint for every column, group and item
        /// added.
        /// </summary>
        private void LoadSetting_Firmware(ref XML paraValue)
        {
            listView_Firmware.BeginUpdate();
            // Clear removes columns as well as items, which is why every column is recreated
            // below.
            listView_Firmware.Clear();
            ColumnHeader chFileName = new ColumnHeader();
            chFileName.Text = Common_Method.GetResourceString.GetString("TITLE_FILENAME");
            chFileName.TextAlign = HorizontalAlignment.Left;
            chFileName.Width = 200;
            ColumnHeader chType = new ColumnHeader();
            chType.Text = Common_Method.GetResourceString.GetString("TITLE_TYPE");
            chType.TextAlign = HorizontalAlignment.Left;
            chType.Width = 70;
            ColumnHeader chSubtype = new ColumnHeader();
            chSubtype.Text = Common_Method.GetResourceString.GetString("TITLE_SUBTYPE");
            chSubtype.TextAlign = HorizontalAlignment.Left;
            chSubtype.Width = 70;
            ColumnHeader chFlash = new ColumnHeader();
            chFlash.Text = Common_Method.GetResourceString.GetString("TITLE_FLASH_ADDRESS");
            chFlash.TextAlign = HorizontalAlignment.Right;
            chFlash.Width = 90;
            ColumnHeader chFlashBackup = new ColumnHeader();
            chFlashBackup.Text = Common_Method.GetResourceString.GetString("TITLE_FLASH_BACKUP_ADDRESS");
            chFlashBackup.TextAlign = HorizontalAlignment.Right;
            chFlashBackup.Width = 110;
            ColumnHeader chMemory = new ColumnHeader();
            chMemory.Text = Common_Method.GetResourceString.GetString("TITLE_MEMORY_ADDRESS");
            chMemory.TextAlign = HorizontalAlignment.Right;
            chMemory.Width = 90;
            ColumnHeader chSize = new ColumnHeader();
            chSize.Text = Common_Method.GetResourceString.GetString("TITLE_SIZE");
            chSize.TextAlign = HorizontalAlignment.Right;
            chSize.Width = 70;
            ColumnHeader chUSize = new ColumnHeader();
            chUSize.Text = Common_Method.GetResourceString.GetString("TITLE_UNZIP_SIZE");
            chUSize.TextAlign = HorizontalAlignment.Right;
            chUSize.Width = 70;
            ColumnHeader chFirmVer = new ColumnHeader();
            chFirmVer.Text = Common_Method.GetResourceString.GetString("TITLE_VERSION");
            chFirmVer.TextAlign = HorizontalAlignment.Left;
            chFirmVer.Width = 70;
            // This order fixes the SubItems indexes SaveSetting_Firmware reads back: 2 subtype, 3
            // flash, 4 flash backup, 5 memory, 6 size, 7 unzip size, 8 version; inserting or
            // reordering a column shifts every one of them.
            listView_Firmware.Columns.AddRange(new ColumnHeader[] { chFileName, chType, chSubtype, chFlash, chFlashBackup, chMemory, chSize, chUSize, chFirmVer });
            listView_Firmware.Groups.Clear();
            // Groups are keyed by the AtmelType Name, and SaveSetting_Firmware passes each row's
            // Group.Name back to GetAtmelType to fill Magic, Arch and Type, so the group keys must
            // stay the type names.
            foreach (AtmelType at in Constant.strAtmelType)
            {
                listView_Firmware.Groups.Add(at.Name, Common_Method.GetResourceString.GetString(at.Name));
            }
            if (paraValue.Download_Firmware_List != null)
            {
                foreach (ViewItem_Bin item in paraValue.Download_Firmware_List)
                {
                    // When the saved path still exists, the entry is added from the path and its
                    // checked state alone, leaving the other columns to AddItemToListView;
                    // otherwise the stored ViewItem_Bin is added as saved, so a missing file still
                    // stays in the list.
                    if (File.Exists(item.ToolTipText))
                        AddItemToListView("tabPage_Firmware", (string)null, item.ToolTipText, item.Checked);
                    else
                        AddItemToListView("tabPage_Firmware", (string)null, (object)item);
                }
            }
            listView_Firmware.EndUpdate();
            ChangeDownloadToMemory();
            checkBox_DownloadToMemory.Checked = paraValue.Download_Firmware_CheckedDownloadToMemory;
        }
        /// <summary>
        /// Copies the firmware tab back into setting.AppInfo: the download-to-memory flag plus one
        /// ViewItem_Bin per list row, rebuilt by parsing the text each row shows in its columns.
        /// </summary>
        private void SaveSetting_Firmware()
        {
            XML appinfo = setting.AppInfo;
            appinfo.Download_Firmware_CheckedDownloadToMemory = checkBox_DownloadToMemory.Checked;
            // Array.Resize makes the saved array exactly as long as the list, creating it when
            // null and dropping entries for rows that were removed; every slot is then replaced
            // with a fresh record.
            Array.Resize(ref appinfo.Download_Firmware_List, listView_Firmware.Items.Count);
            for (int i = 0; i < listView_Firmware.Items.Count; ++i)
            {
                appinfo.Download_Firmware_List[i] = new ViewItem_Bin();
                appinfo.Download_Firmware_List[i].Text = listView_Firmware.Items[i].Text;
                appinfo.Download_Firmware_List[i].ToolTipText = listView_Firmware.Items[i].ToolTipText;
                appinfo.Download_Firmware_List[i].Checked = listView_Firmware.Items[i].Checked;
                // Magic, Arch and Type are not parsed from the Type column but recovered from the
                // row's group name, so a row without a group would throw here.
                GetAtmelType(listView_Firmware.Items[i].Group.Name, ref appinfo.Download_Firmware_List[i].Magic, ref appinfo.Download_Firmware_List[i].Arch, ref appinfo.Download_Firmware_List[i].Type);
                // For type 4 the subtype column holds a plain decimal number, e.g. "3" gives 3,
                // and text above 255 throws OverflowException; other types show a localized name
                // instead.
                if (4 == appinfo.Download_Firmware_List[i].Type)
                {
                    appinfo.Download_Firmware_List[i].SubType = Convert.ToByte(listView_Firmware.Items[i].SubItems[2].Text, 10);
                }
                else
                {
                    // The subtype becomes the index of the strAtmelSubType entry whose localized
                    // text equals the column text; if several match the last one wins, and if none
                    // matches SubType keeps the value the new ViewItem_Bin starts with.
                    int count = 0;
                    foreach (string item in Constant.strAtmelSubType)
                    {
                        if (listView_Firmware.Items[i].SubItems[2].Text == Common_Method.GetResourceString.GetString(item))
                            appinfo.Download_Firmware_List[i].SubType = (byte)count;
                        count++;
                    }
                }
                // Address columns are parsed as hexadecimal, and Convert.ToUInt32 with base 16
                // accepts an optional 0x prefix, so "0x20000" and "20000" both give 131072, while
                // any other text throws FormatException out of this method.
                appinfo.Download_Firmware_List[i].FlashAddr = Convert.ToUInt32(listView_Firmware.Items[i].SubItems[3].Text, 16);
                appinfo.Download_Firmware_List[i].FlashBackupAddr = Convert.ToUInt32(listView_Firmware.Items[i].SubItems[4].Text, 16);
                appinfo.Download_Firmware_List[i].MemoryAddr = Convert.ToUInt32(listView_Firmware.Items[i].SubItems[5].Text, 16);
                // The size columns carry a unit after a space, so only the first token is parsed
                // as decimal, e.g. "4096 B" yields 4096.
                string[] s = listView_Firmware.Items[i].SubItems[6].Text.Split(new char[] { ' ' });
                appinfo.Download_Firmware_List[i].Size = Convert.ToUInt32(s[0], 10);
                s = listView_Firmware.Items[i].SubItems[7].Text.Split(new char[] { ' ' });
                appinfo.Download_Firmware_List[i].UncompressSize = Convert.ToUInt32(s[0], 10);
                appinfo.Download_Firmware_List[i].Version = listView_Firmware.Items[i].SubItems[8].Text;
            }
        }
        /// <summary>
        /// Maps a header's arch code to the name of the first strAtmelArch entry with that code; an
        /// unknown code gives an empty string, which the log then passes to the resource lookup
        /// unchanged.
        /// </summary>
        private string GetAtmelArch(Atmel_Module.BinHead binhead)
        {
            foreach (AtmelArch item in Constant.strAtmelArch)
            {
                if (item.Arch == binhead.arch)
                    return item.Name;
            }
            return "";
        }
        /// <summary>
        /// Resolves a header's type in two passes over the entries with the fixed magic and arch
        /// 0xff: first the entry whose Type equals the header's type, then, failing that, the entry
        /// with Type 0 as a fallback. The result is empty only when neither exists, so a header
        /// type missing from the table is reported under the Type 0 name.
        /// </summary>
        private string GetAtmelType(Atmel_Module.BinHead binhead)
        {
            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == (uint)0x46467841 && item.Arch == 0xff && item.Type == binhead.type)
                    return item.Name;
            }
            foreach (AtmelType item in Constant.strAtmelType)
            {
                if (item.Magic == (uint)0x46467841 && item.Arch == 0xff && item.Type == 0)
                    return item.Name;
            }
            return "";
        }
        /// <summary>
        /// Builds a readable summary of every available image in AtmelBinList, one block per file
        /// listing its header fields under localized titles, and writes it to imageDir as
        /// &lt;name&gt;.log; AtmelBinList must be set when this runs.
        /// </summary>
        private void SaveImageLog(string strImageName)
        {
            string strImageLog = "";
            var abins = AtmelBinList.AvailAbin;
            var nabins = abins.Count();
            for (int i = 0; i < nabins; ++i)
            {
                var head = abins[i].binhead;
                strImageLog += string.Format("{0}\r\n", Path.GetFileName(abins[i].filename));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_MAGIC"), Common_Method.ConvertFunction.DigitToHex(head.magic, true));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_ARCH"), Common_Method.GetResourceString.GetString(GetAtmelArch(head)));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_TYPE"), Common_Method.GetResourceString.GetString(GetAtmelType(head)));
                // Type 4 images show the subtype as a number; for any other type the subtype byte
                // indexes strAtmelSubType, so a value past the end of that array throws
                // IndexOutOfRangeException.
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_SUBTYPE"), 4 == head.type ? head.subtype.ToString(CultureInfo.InvariantCulture) : Common_Method.GetResourceString.GetString(Constant.strAtmelSubType[head.subtype]));
                // The zip flag reads True only when compress equals exactly 1.
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_ZIP"), (1 == head.compress).ToString());
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_FLASH_ADDRESS"), Common_Method.ConvertFunction.DigitToHex(head.flashaddr, true));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_FLASH_BACKUP_ADDRESS"), Common_Method.ConvertFunction.DigitToHex(head.flashbackupaddr, true));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_MEMORY_ADDRESS"), Common_Method.ConvertFunction.DigitToHex(head.memoryaddr, true));
                strImageLog += string.Format("\t{0} : {1} B\r\n", Common_Method.GetResourceString.GetString("TITLE_SIZE"), head.size);
                strImageLog += string.Format("\t{0} : {1} B\r\n", Common_Method.GetResourceString.GetString("TITLE_UNZIP_SIZE"), head.uncompresssize);
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_DATA_CRC32"), Common_Method.ConvertFunction.DigitToHex(head.datacrc32, true));
                // The date uses the invariant culture with zero padding to 4, 2 and 2 digits, e.g.
                // year 5, month 3, day 9 prints as 0005/03/09.
                strImageLog += string.Format(CultureInfo.InvariantCulture, "\t{0} : {1:D4}/{2:D2}/{3:D2}\r\n", Common_Method.GetResourceString.GetString("TITLE_DATE"), head.year, head.month, head.day);
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_COMPANY_ID"), Common_Method.ConvertFunction.DigitToHex(head.companyid, true));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_PRODUCT_ID"), Common_Method.ConvertFunction.DigitToHex(head.productid, true));
                // The version bytes are decoded as ASCII with nothing trimmed.
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_VERSION"), Encoding.ASCII.GetString(head.version));
                strImageLog += string.Format("\t{0} : {1}\r\n", Common_Method.GetResourceString.GetString("TITLE_HEADER_CRC32"), Common_Method.ConvertFunction.DigitToHex(head.headcrc32, true));
                strImageLog += Environment.NewLine;
            }
            var strImageLogFilename = Path.Combine(imageDir, strImageName + ".log");
            // Passing UTF8Encoding(true) makes File.WriteAllText write a byte-order mark first,
            // and an existing log with the same name is overwritten.
            File.WriteAllText(strImageLogFilename, strImageLog, new UTF8Encoding(true));
        }
        /// <summary>
        /// Lays every available image out at its flash address in one memory stream, filling any
        /// gap before an image with 0xff bytes. The result is written to imageDir as
        /// &lt;name&gt;.nopmecc, and Nandbch.CreateImage then derives &lt;name&gt;.bin from that
        /// file.
        /// </summary>
        private void SaveImageData(string strImageName)
        {
            var ms = new MemoryStream();
            var abins = AtmelBinList.AvailAbin;
            var nabins = abins.Count();
            for (int i = 0; i < nabins; ++i)
            {
                var head = abins[i].binhead;
                uint flashaddr;
                if (head.flashaddr != 0)
                    flashaddr = head.flashaddr;
                else
                    flashaddr = 0;
                // Convertwritedata turns the raw image into the bytes written for the
                // SupportOldPeemeccType chip type; its last argument is true only for an image
                // placed at flash address 0.
                var writedata = Atmel_Module.ATMEL_Control.Convertwritedata(Atmel_Module.ATMELChipType.SupportOldPeemeccType, abins[i].data, 0 == flashaddr);
                var writelen = (uint)writedata.Length;
                // Gap filling expects images in ascending flash address order, each starting at or
                // after the end of the bytes already written. Example: a first image at 0
                // producing 4096 bytes, then one at 0x2000 (8192), puts 4096 bytes of 0xff before
                // the second image.
                if (ms.Length != flashaddr)
                {
                    uint npad = (uint)unchecked((long)flashaddr - ms.Length);
                    // Both gaps and image data are expected to be whole 2048-byte units; these
                    // asserts check that in debug builds only.
                    Debug.Assert(0 == npad % 2048);
                    var pads = Enumerable.Repeat((byte)0xff, (int)npad).ToArray();
                    ms.Write(pads, 0, pads.Length);
                }
                Debug.Assert(0 == writedata.Length % 2048);
                ms.Write(writedata, 0, writedata.Length);
            }
            var strImageFilename = Path.Combine(imageDir, strImageName + ".nopmecc");
            File.WriteAllBytes(strImageFilename, ms.ToArray());
            // CreateImage is given the path of the file just written, so that write has to finish
            // before this call.
            Common_Method.Nandbch.CreateImage(strImageFilename, Path.Combine(imageDir, strImageName + ".bin"));
        }
        /// <summary>
        /// Asks for confirmation, then runs CallBack_EraseFlash inside a modal ProgressForm with
        /// parentForm as its argument. Abort closes the current connection, Cancel and OK need
        /// nothing more here, and any exception is reported through ShowException rather than
        /// rethrown.
        /// </summary>
        private void button_Firmware_Erase_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_DOWNLOAD_ERASE_FLASH"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            try
            {
                //============================================
                //  create new dialog
                //============================================
                Common_Method.ProgressForm progressForm = new Common_Method.ProgressForm();
                progressForm.DoWork += new Common_Method.ProgressForm.DoWorkEventHandler(CallBack_EraseFlash);
                progressForm.Argument = parentForm;
                progressForm.DefaultStatusText = Common_Method.GetResourceString.GetString("MSG_PLEASE_WAIT");
                progressForm.CancellingText = Common_Method.GetResourceString.GetString("MSG_CANCEL_OPERATION");
                progressForm.Text = Common_Method.GetResourceString.GetString("TITLE_ERASE_FLASH");
                progressForm.MessageBoxCaption = FormMain.appTitle;
                progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                // ShowDialog blocks until the worker ends, and the DialogResult tells whether it
                // completed, was cancelled or aborted.
                DialogResult result = progressForm.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    // cancel
                }
                else if (result == DialogResult.Abort)
                {
                    // An aborted operation is expected to have released its stream already, so
                    // only the connection remains to be closed, which is what the checks in
                    // finally rely on.
                    Debug.Assert(parentForm.CurrentStream == null);

                    // disconnect
                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
                else if (result == DialogResult.OK)
                {
                    // complete
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Whatever the outcome, no stream or connection should remain open afterwards;
                // these checks run only in debug builds.
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
            }
        }

        /// <summary>
        /// Asks where to store a flash backup, then runs CallBack_BackupFlash in a modal
        /// ProgressForm with the same outcome handling as erase; cancelling the save dialog returns
        /// before any device work starts.
        /// </summary>
        private void button_Firmware_Backup_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The dialog opens in the folder of the last chosen backup, or on the desktop the
                // first time, and saveFile keeps the new choice for the next call.
                dialog.InitialDirectory = string.IsNullOrEmpty(saveFile) ?
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) :
                    Path.GetDirectoryName(saveFile);
                dialog.FileName = "BackupNandFlash.dat";
                dialog.Filter = Common_Method.GetResourceString.GetString("FILTER_ALL");
                dialog.FilterIndex = 1;
                // RestoreDirectory puts the process working directory back after the dialog
                // closes.
                dialog.RestoreDirectory = true;

                if (DialogResult.OK == dialog.ShowDialog())
                {
                    saveFile = dialog.FileName;
                }
                else
                {
                    return;
                }
            }

            try
            {
                //============================================
                //  create new dialog
                //============================================
                Common_Method.ProgressForm progressForm = new Common_Method.ProgressForm();
                progressForm.DoWork += new Common_Method.ProgressForm.DoWorkEventHandler(CallBack_BackupFlash);
                progressForm.Argument = parentForm;
                progressForm.DefaultStatusText = Common_Method.GetResourceString.GetString("MSG_PLEASE_WAIT");
                progressForm.CancellingText = Common_Method.GetResourceString.GetString("MSG_CANCEL_OPERATION");
                progressForm.Text = Common_Method.GetResourceString.GetString("TITLE_BACKUP_FLASH");
                progressForm.MessageBoxCaption = FormMain.appTitle;
                progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                DialogResult result = progressForm.ShowDialog();

                if (result == DialogResult.Cancel)
                {
                    // cancel
                }
                else if (result == DialogResult.Abort)
                {
                    Debug.Assert(parentForm.CurrentStream == null);

                    // disconnect
                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                }
                else if (result == DialogResult.OK)
                {
                    // complete
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
            }
        }
        
        /// <summary>
        /// Validates the checked firmware files, then sends them with CallBack_FirmwareSend in a
        /// modal ProgressForm. AtmelBinList holds the parsed files meanwhile, and every path out
        /// after it is created disposes it and sets it to null, the last one in the finally block
        /// once the dialog has run.
        /// </summary>
        private void button_Firmware_Send_Click(object sender, EventArgs e)
        {
            if (DialogResult.No == MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_DOWNLOAD_BIN"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            int checkedCount = listView_Firmware.CheckedItems.Count;

            if (0 == checkedCount)
            {
                MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Each row's ToolTipText holds its file path, the same value SaveSetting_Firmware
            // stores, and all checked paths are parsed together as one set.
            var checkedFilenames = listView_Firmware.CheckedItems.Cast<ListViewItem>().Select(item => item.ToolTipText).ToArray();
            AtmelBinList = new Atmel_Module.AnalyseAtmelBin(checkedFilenames);
            // Whether the set counts as valid depends on the connected device: IsAtmelDevice is
            // given parentForm's port name and info, and its answer is passed to IsAtmelBin.
            if (!AtmelBinList.IsAtmelBin(Atmel_Module.ATMEL_Control.IsAtmelDevice(parentForm.PortName, parentForm.PortInfo)))
            {
                // log starts as null; concatenating onto null gives the same text as starting from
                // an empty string.
                string log = null;
                foreach (var fn in AtmelBinList.InvalidFileNames)
                {
                    log += fn;
                    log += Environment.NewLine;
                }
                log += Common_Method.GetResourceString.GetString("MSG_ASK_BIN_FILE_REMOVE_OR_NOT");
                // Rows are removed only if the user agrees; either way nothing is sent and the
                // parsed list is released.
                if (DialogResult.Yes == MessageBox.Show(log, FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    foreach (string file in AtmelBinList.InvalidFileNames)
                    {
                        RemoveItemFromListView("tabPage_Firmware", null, file);
                    }
                }
                AtmelBinList.Dispose();
                AtmelBinList = null;
            }
            else if (AtmelBinList.IsOverlay())
            {
                // When IsOverlay reports true, the whole set is refused with a warning and nothing
                // is sent.
                string msg = Common_Method.GetResourceString.GetString("MSG_BIN_FILE_OVERLAY");
                MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                AtmelBinList.Dispose();
                AtmelBinList = null;
            }
            else
            {
                // Memory download applies only when the box is both visible and checked; it
                // accepts exactly one file, and that file must yield a bootloader or a firmware
                // array.
                if (checkBox_DownloadToMemory.Visible && checkBox_DownloadToMemory.Checked)
                {
                    if (1 < checkedCount)
                    {
                        MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_ONLY_SUPPORT_ONE_FILE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        AtmelBinList.Dispose();
                        AtmelBinList = null;
                        return;
                    }

                    byte[] boot, fw;
                    string result;
                    boot = AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.BinType_Bootloader, out result);
                    fw = AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.BinType_FW, out result);
                    // The file is refused only when both lookups return null; either array alone
                    // is enough to continue.
                    if (null == boot && null == fw)
                    {
                        MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NOT_BOOT_OR_FW"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        AtmelBinList.Dispose();
                        AtmelBinList = null;
                        return;
                    }
                }

                try
                {
                    //============================================
                    //  create new dialog
                    //============================================
                    Common_Method.ProgressForm progressForm = new Common_Method.ProgressForm();
                    progressForm.DoWork += new Common_Method.ProgressForm.DoWorkEventHandler(CallBack_FirmwareSend);
                    progressForm.Argument = parentForm;
                    progressForm.DefaultStatusText = Common_Method.GetResourceString.GetString("MSG_PLEASE_WAIT");
                    progressForm.CancellingText = Common_Method.GetResourceString.GetString("MSG_CANCEL_OPERATION");
                    progressForm.Text = Common_Method.GetResourceString.GetString("TITLE_DOWNLOAD_FIRMWARE");
                    progressForm.MessageBoxCaption = FormMain.appTitle;
                    progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                    DialogResult result = progressForm.ShowDialog();

                    if (result == DialogResult.Cancel)
                    {
                        // cancel
                    }
                    else if (result == DialogResult.Abort)
                    {
                        Debug.Assert(parentForm.CurrentStream == null);

                        // disconnect
                        parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                    }
                    else if (result == DialogResult.OK)
                    {
                        // complete
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
                finally
                {
                    Debug.Assert(parentForm.CurrentStream == null);
                    Debug.Assert(parentForm.CurrentConnection == null);

                    // Disposing in finally releases the parsed files whether the dialog completed,
                    // was cancelled, aborted or threw.
                    AtmelBinList.Dispose();
                    AtmelBinList = null;
                }
            }
        }
    }
}

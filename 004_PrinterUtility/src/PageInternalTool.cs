/*
 * Drives the Analyze tab of an internal tool page and loads and saves the Authentication tab's
 * serial number. Picking a file stores its path in setting.AppInfo. AnalyzeAndShowInfo then fills
 * listView_Analyze with the Atmel bin headers or NVR records found in that file. It also starts a
 * BackgroundWorker that writes a hex dump of the same file into richTextBox_Analyze. The worker
 * reads the path back from setting.AppInfo rather than taking it as a parameter, so the setting
 * must be written before analysis starts. button_Analyze_Select stays disabled while a dump runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common_Method;
using Atmel_Module;
using NVR_Module;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        /// <summary>
        /// Created fresh by each AnalyzeAndShowInfo call that has a file name, and never reused, so
        /// the IsBusy assertion there always sees a new worker.
        /// </summary>
        System.ComponentModel.BackgroundWorker getDataWorker = null;
        private string exportFilename;

        /// <summary>
        /// Controls for the tab pages. The methods below touch only richTextBox_Analyze,
        /// listView_Analyze, button_Analyze_Select and textBox_Authentication_ProductSerialNumber.
        /// </summary>
        private TabControl tabControl_InternalTool;
        private TabPage tabPage_EEPROM;
        private SplitContainer splitContainer_EEPROM;
        private Button button_EEPROM_Send;
        private RadioButton radioButton_Setting;
        private RadioButton radioButton_Getting;
        private RadioButton radioButton_Default;
        private RadioButton radioButton_Reset_ED;
        private RadioButton radioButton_Reset_FD;
        private RadioButton radioButton_Setting_ED;
        private TableLayoutPanel tableLayoutPanel_EEPROM;
        private Button button_EEPROM_Select;
        private TextBox textBox_EEPROM_SavePath;
        private RadioButton radioButton_Getting_AE;
        private RadioButton radioButton_Getting_ED;
        private ContextMenuStrip contextMenuStrip_Tool;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem sendToolStripMenuItem;
        private RadioButton radioButton_Setting_AE;
        private GroupBox groupBox_EEPROM_ResetDefault;
        private GroupBox groupBox_EEPROM_Getting;
        private GroupBox groupBox_EEPROM_Setting;
        private ListView listView_EEPROM;
        private TabPage tabPage_HardwareInfo;
        private SplitContainer splitContainer_HardwareInfo;
        private Button button_HardwareInfo_Send;
        private GroupBox groupBox_HardwareInfo_LAN;
        private Label label_HardwareInfo_MACAddress;
        private GroupBox groupBox_HardwareInfo_USB;
        private Label label_HardwareInfo_USBSerialNumber;
        private TextBox textBox_HardwareInfo_USBSerialNumber;
        private Button button_HardwareInfo_Get;
        private GroupBox groupBox_HardwareInfo_Product;
        private TextBox textBox_HardwareInfo_ProductSerialNumber;
        private Label label_HardwareInfo_ProductSerialNumber;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tabPage_SNMP;
        private SplitContainer splitContainer_SNMP;
        private Button button_SNMP_Send;
        private GroupBox groupBox_SNMP_Contact;
        private TextBox textBox_SNMP_Contact;
        private GroupBox groupBox_SNMP_GeneralServicePerson;
        private TextBox textBox_SNMP_GeneralServicePerson;
        private GroupBox groupBox_SNMP_GeneralCurrentOperator;
        private TextBox textBox_SNMP_GeneralCurrentOperator;
        private GroupBox groupBox_SNMP_Location;
        private TextBox textBox_SNMP_Location;
        private GroupBox groupBox_SNMP_Name;
        private TextBox textBox_SNMP_Name;
        private TestFlexFieldControl.MACAddressControl macAddressControl;
        private GroupBox groupBox_EEPROM_Select;
        private Button button_EEPROM_Delete;
        private Button button_EEPROM_Add;
        private RadioButton radioButton_Setting_Erase;
        private RadioButton radioButton_Setting_EFP;
        private RadioButton radioButton_Getting_EFP;
        private TabPage tabPage_Checksum;
        private SplitContainer splitContainer_Checksum;
        private Button button_Checksum_Calculate;
        private GroupBox groupBox_Checksum_File;
        private Label label_Checksum_FileName;
        private Button button_Checksum_FileName;
        private TextBox textBox_Checksum_FileName;
        private GroupBox groupBox_Checksum_Checksum;
        private TextBox textBox_Checksum_Value;
        private Label label_Checksum_Value;
        private TabPage tabPage_Authentication;
        private SplitContainer splitContainer_Authentication;
        private GroupBox groupBox_Authentication_Product;
        private TextBox textBox_Authentication_ProductSerialNumber;
        private Label label_Authentication_ProductSerialNumber;
        private Button button_Authentication_Create;
        private TabPage tabPage_Storage;
        private SplitContainer splitContainer_Storage;
        private Button button_Storage_Send;
        private GroupBox groupBox_Storage_Storage;
        private Label label_Storage_Type;
        private ComboBox comboBox_Storage_Type;
        private GroupBox groupBox_Storage_Read;
        private Button button_Storage_Read;
        private TextBox textBox_Storage_Read_SavePath;
        private Label label_Storage_ReadSavedFolder;
        private Label label_Storage_TotalSize;
        private NumericUpDown numericUpDown_Storage_TotalSize;
        private NumericUpDown numericUpDown_Storage_BlockSize;
        private Label label_Storage_BlockSize;
        private GroupBox groupBox_Storage_Condition;
        private ComboBox comboBox_Storage_Function;
        private Label label_Storage_Function;
        private NumericUpDown numericUpDown_Storage_Size;
        private NumericUpDown numericUpDown_Storage_StartAddress;
        private Label label_Storage_Size;
        private Label label_Storage_StartAddress;
        private GroupBox groupBox_Storage_Write;
        private Label label_Storage_WriteSavedFolder;
        private Button button_Storage_Write;
        private TextBox textBox_Storage_Write_FilePath;
        private Button button_Storage_Init;
        private Label label_Storage_Number_System;
        private ComboBox comboBox_Storage_NumberSystem;
        private TabPage tabPage_Analyze;
        private SplitContainer splitContainer_Analyze;
        private Button button_Analyze_Select;
        private SplitContainer splitContainer_Analyze_RightLeft;
        private RichTextBox richTextBox_Analyze;
        private ListView listView_Analyze;
        private ToolStripMenuItem getToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem restoreToDefaultToolStripMenuItem;
        private ToolStripMenuItem restoreDisplayToDefaultToolStripMenuItem;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem initializedToolStripMenuItem;
        private Label label_Storage_TotalSize_Unit;
        private Label label_Storage_BlockSize_Unit;
        private Label label_Storage_Size_Unit;
        private ToolStripMenuItem calculateToolStripMenuItem;
        private ToolStripMenuItem createToolStripMenuItem;
        private TabPage tabPage_FileSplit;
        private SplitContainer splitContainer_FileSplit;
        private Button button_FileSplit_Select;
        private SplitContainer splitContainer_FileSplit_RightLeft;
        private RichTextBox richTextBox_FileSplit;
        private TextBox textBox_FileSplit_SplitString;
        private Button button_FileSplit_Split;
        private Button button_FileSplit_SaveFile_SelectPath;
        private TextBox textBox_FileSplit_SaveFile_SavePath;
        private CheckBox checkBox_FileSplit_SplitString_Skip;
        private Label label_FileSplit_SplitString;
        private TableLayoutPanel tableLayoutPanel_FileSplit;
        private GroupBox groupBox_FileSplit_Function;
        private GroupBox groupBox_FileSplit_SplitString;
        private GroupBox groupBox_FileSplit_FileRange;
        private GroupBox groupBox_FileSplit_SaveFile;
        private NumericUpDown numericUpDown_FileSplit_FileRange_EndPosition;
        private NumericUpDown numericUpDown_FileSplit_FileRange_StartPosition;
        private Label label_FileSplit_FileRangeEndPosition;
        private Label label_FileSplit_FileRangeStartPosition;
        private Label label_FileSplit_SaveFileSavedFolder;
        private RadioButton radioButton_FileSplit_FunctionFileRange;
        private RadioButton radioButton_FileSplit_FunctionSplitString;
        private ToolStripMenuItem splitToolStripMenuItem;
        private TabPage tabPage_FileBrowser;
        private SplitContainer splitContainer_FileBrowser;
        private Button button_FileBrowser_Clear;
        private Button button_FileBrowser_Stop;
        private Button button_FileBrowser_Get;
        private SplitContainer splitContainer_FileBrowser_RightLeft;
        private RichTextBox richTextBox_FileBrowser_Raw;
        private TableLayoutPanel tableLayoutPanel_FileBrowser_Tree;
        private TreeView treeView_FileBrowser;
        private TextBox textBox_FileBrowser_FilePath;
        private Button button_FileBrowser_Export;
        private Button button_FileBrowser_Search;
        private SplitContainer splitContainer_FileBrpwser_UpDown;
        private TableLayoutPanel tableLayoutPanel_FileBrowser_Raw;
        private TableLayoutPanel tableLayoutPanell_FileBrowser_Convert;
        private Label label_FileBrowser_Raw;
        private Label label_FileBrowser_Convert;
        private RichTextBox richTextBox_FileBrowser_Convert;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem2;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem exportToolStripMenuItem;




        #region Analyze AtmelBin & NVR

        /// <summary>
        /// Puts the Analyze tab in its empty state: the hex dump shows only its header line and the
        /// list has a single "no file" column. This matches what AnalyzeAndShowInfo shows for an
        /// empty name, except for the column width.
        /// </summary>
        private void LoadSetting_Analyze(ref XML paraValue)
        {
            // Assigning Text replaces the whole box, so any earlier dump is discarded rather than
            // appended to.
            RichTextBoxInit(richTextBox_Analyze);
            // ListView.Clear removes columns as well as items, so a header column has to be added
            // again straight after.
            this.listView_Analyze.Clear();

            // 欄位Index為0固定為空白
            ColumnHeader header = new ColumnHeader { Text = GetResourceString.GetString("TITLE_NO_FILE"), TextAlign = HorizontalAlignment.Left, Width = 840 };
            this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { header });

            ModifyData_Page_Analyze();
        }

        private void SaveSetting_Analyze()
        {
            ModifyData_Page_Analyze();
        }

        /// <summary>
        /// Linear search of Constant.strAtmelArch for the first entry whose Arch equals the
        /// header's arch. It returns that entry's Name, or "" when nothing matches. The caller uses
        /// the result as a resource key.
        /// </summary>
        private string GetAtmelArch(BinHead binhead)
        {
            foreach (var m in Constant.strAtmelArch)
            {
                if (m.Arch == binhead.arch)
                {
                    return m.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Looks up a type name in two passes, both limited to entries with Magic 0x46467841 and
        /// Arch 0xFF. The first pass wants an exact Type match. The second falls back to the entry
        /// whose Type is 0. When neither pass finds an entry, the result is "".
        /// </summary>
        private string GetAtmelType(BinHead binhead)
        {
            foreach (var m in Constant.strAtmelType)
            {
                if ((m.Magic == 0x46467841) && (m.Arch == 0xFF) && (m.Type == binhead.type))
                {
                    return m.Name;
                }
            }
            // Fallback pass: an unknown type still gets the name of the Type 0 entry instead of an
            // empty key, as long as such an entry exists.
            foreach (var m in Constant.strAtmelType)
            {
                if ((m.Magic == 0x46467841) && (m.Arch == 0xFF) && (m.Type == 0))
                {
                    return m.Name;
                }
            }
            return "";
        }

        private void ModifyData_Page_Analyze()
        {
        }

        #endregion


        #region Private Method

        // 初始化 RichTextBox
        private void RichTextBoxInit(RichTextBox richTextBox)
        {
            // Column labels 00 to 0F assume sixteen bytes per dump row. DoWork_ShowFileData writes
            // rows of LineByte bytes under this line.
            richTextBox.Text = "Address     00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   Description" + Environment.NewLine;
        }

        /// <summary>
        /// Runs on the worker thread and produces the hex dump. It reads the file in rows of
        /// LineByte bytes and builds the text in a StringBuilder. Each UI update goes through
        /// Invoke because the controls belong to the UI thread.
        /// </summary>
        private void DoWork_ShowFileData(object senders, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = senders as System.ComponentModel.BackgroundWorker;
            // The page itself is passed as the worker argument by RunWorkerAsync(this). It gives
            // access to the setting that holds the file path.
            PageInternalTool analyze = (e.Argument as PageInternalTool);

            string filename = analyze.setting.AppInfo.InternalTool_Analyze_FilePath;
            byte[] dataBuffer = null;
            UInt32 totalsize = 0;
            int readsize;
            UInt32 i;

            FileStream inputstream = null;

            // Disabled from the worker thread through Invoke so that a second Select cannot start
            // another analysis mid-dump. RunWorkerCompleted_ShowFileData enables the button again.
            this.Invoke(new Action(() => button_Analyze_Select.Enabled = false));

            try
            {
                // FileShare.Read lets other readers open the file while the dump runs. The 2048 is
                // the stream's internal buffer size.
                inputstream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);

                // 計算取值
                totalsize = (UInt32)inputstream.Length;
                inputstream.Seek(0, SeekOrigin.Begin);
                // One row buffer is reused for the whole file. Bytes left from a previous row stay
                // in it when a later read returns fewer bytes.
                dataBuffer = new byte[LineByte];

                StringBuilder sb = new StringBuilder();
                // i is both the loop counter and the printed row address. If LineByte were 16, a
                // 40-byte file would give rows at 0, 16 and 32, and the last read would return 8
                // bytes.
                for (i = 0; i < totalsize; i += (UInt32)LineByte)
                {
                    // readsize can be smaller than LineByte on the last row. Both are passed to
                    // the hex converter, and readsize alone to the ASCII converter, so the text
                    // covers only bytes actually read.
                    readsize = inputstream.Read(dataBuffer, 0, LineByte);

                    // ex : Address     00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F   Description
                    //      0000_0000  45 46 49 00 15 71 01 00 47 41 20 00 00 88 40 00   EFI
                    string desc = string.Format(CultureInfo.InvariantCulture,
                            "0x{0:X8}  {1}  {2}", i,
                            ByteArrayConverter.ToHexString(dataBuffer, readsize, LineByte, true),
                            ByteArrayConverter.ToASCIIString(dataBuffer, readsize));

                    // A row is the offset as 0x plus eight uppercase hex digits (offset 32 gives
                    // 0x00000020), the hex bytes, then the ASCII column.
                    sb.AppendLine(desc);

                    // Text is flushed to the box in batches once the builder reaches MaxBuffSize
                    // characters, instead of one Invoke per row. Whatever remains after the loop
                    // is flushed once more.
                    if (MaxBuffSize <= sb.Length)
                    {
                        // limit size to maximum.
                        this.Invoke(new Action(() => richTextBox_Analyze.AppendText(sb.ToString())));
                        // This is only safe because Invoke blocks until the UI thread has run the
                        // lambda. sb.ToString() has therefore finished before the builder is
                        // emptied here.
                        sb.Remove(0, sb.Length);
                    }
                }
                // Last.
                this.Invoke(new Action(() => richTextBox_Analyze.AppendText(sb.ToString())));
            }
            catch
            {
                // Any failure while opening or reading ends the dump quietly. Rows already
                // appended stay in the box, and the completion handler still runs.
                dataBuffer = null;
            }
            finally
            {
                // Closes the stream whether or not reading succeeded. inputstream is null only
                // when the constructor itself threw.
                if (inputstream != null)
                    inputstream.Close();
            }
        }

        /// <summary>
        /// Raised on the UI thread after DoWork_ShowFileData returns, which makes touching the
        /// button directly safe here. DoWork catches its own exceptions, so this also runs after a
        /// failed read.
        /// </summary>
        private void RunWorkerCompleted_ShowFileData(object senders, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = senders as System.ComponentModel.BackgroundWorker;

            // Enable Button Select
            button_Analyze_Select.Enabled = true;
        }

        // 分析Atmel.Bin的檔案
        private void AnalyzeAndShowInfo(string filename)
        {
            // Resets both views before looking at the file, so stale results from the previous
            // file never mix with new ones.
            RichTextBoxInit(richTextBox_Analyze);
            this.listView_Analyze.Clear();

            // Used only to turn each Atmel header's version bytes into text. .NET's ASCII encoding
            // turns bytes above 0x7F into '?'.
            System.Text.Encoding encoder = System.Text.Encoding.ASCII;

            // With no file name, the list gets a single "no file" column and no worker is started,
            // so the dump area keeps only its header line.
            if (string.IsNullOrEmpty(filename))
            {
                // 欄位Index為0固定為空白
                ColumnHeader header = new ColumnHeader { Text = GetResourceString.GetString("TITLE_NO_FILE"), TextAlign = HorizontalAlignment.Left, Width = 920 };
                this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { header });
            }
            else
            {
                // Get File Type

                Atmel_Module.AtmelBinInfo[] ainfo = Atmel_Module.AnalyseAtmelBin.FindAtmelBin(filename);
                // Both detectors run on every file. When both return non-null, the Atmel branch
                // wins and the NVR result is ignored.
                NVR_Module.NVRInfo[] ninfo = NVR_Module.AnalyseNVR.FindNVR(filename);

                // A non-null array selects the Atmel bin layout of 17 columns. The subitems added
                // for each entry below must stay in this column order.
                if (ainfo != null) // 如果是Atmel Bin檔
                {
                    // 1.Set Header
                    ColumnHeader header1 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_ADDRESS"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header2 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_MAGIC"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header3 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_ARCH"), TextAlign = HorizontalAlignment.Left, Width = 60 };
                    ColumnHeader header4 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_TYPE"), TextAlign = HorizontalAlignment.Left, Width = 80 };
                    ColumnHeader header5 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_SUBTYPE"), TextAlign = HorizontalAlignment.Left, Width = 80 };
                    ColumnHeader header6 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_ZIP"), TextAlign = HorizontalAlignment.Right, Width = 60 };
                    ColumnHeader header7 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_FLASH_ADDRESS"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header8 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_FLASH_BACKUP_ADDRESS"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header9 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_MEMORY_ADDRESS"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header10 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_SIZE"), TextAlign = HorizontalAlignment.Right, Width = 80 };
                    ColumnHeader header11 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_UNZIP_SIZE"), TextAlign = HorizontalAlignment.Right, Width = 80 };
                    ColumnHeader header12 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_DATA_CRC32"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header13 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_DATE"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header14 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_COMPANY_ID"), TextAlign = HorizontalAlignment.Left, Width = 60 };
                    ColumnHeader header15 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_PRODUCT_ID"), TextAlign = HorizontalAlignment.Left, Width = 60 };
                    ColumnHeader header16 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_VERSION"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header17 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_HEADER_CRC32"), TextAlign = HorizontalAlignment.Left, Width = 90 };

                    this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { header1, header2, header3, header4, header5, header6, header7, header8, header9, header10, header11, header12, header13, header14, header15, header16, header17 });

                    // 2.How To Show Result.
                    listView_Analyze.BeginUpdate();

                    foreach (Atmel_Module.AtmelBinInfo binInfo in ainfo)
                    {
                        // item.Text fills the first column (address), and each SubItems.Add fills
                        // the next column in turn.
                        Atmel_Module.AtmelBinInfo bin = binInfo;

                        ListViewItem item = new ListViewItem();
                        item.Text = ConvertFunction.DigitToHex(bin.address, true);
                        item.ToolTipText = filename;
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.magic, true));
                        // Arch and type names are resource keys. An unmatched lookup passes "" to
                        // GetResourceString.GetString.
                        item.SubItems.Add(GetResourceString.GetString(GetAtmelArch(bin.binhead)));
                        item.SubItems.Add(GetResourceString.GetString(GetAtmelType(bin.binhead)));
                        // For type 4 the subtype is shown as a plain number. For other types it
                        // indexes Constant.strAtmelSubType to get a resource key.
                        if (4 == bin.binhead.type)
                            item.SubItems.Add(bin.binhead.subtype.ToString(CultureInfo.InvariantCulture));
                        else
                            item.SubItems.Add(GetResourceString.GetString(Constant.strAtmelSubType[bin.binhead.subtype]));
                        // Shows True only when compress is exactly 1; any other value shows False.
                        item.SubItems.Add((1 == bin.binhead.compress).ToString());
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.flashaddr, true));
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.flashbackupaddr, true));
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.memoryaddr, true));
                        // Sizes are shown as decimal byte counts with a " B" suffix. Addresses and
                        // CRCs go through DigitToHex instead.
                        item.SubItems.Add(bin.binhead.size + " B");
                        item.SubItems.Add(bin.binhead.uncompresssize + " B");
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.datacrc32, true));
                        // Years above 255 are used as stored. Smaller values get 0x700 (1792)
                        // added, so a stored 20 shows as 1812 and a stored 2019 stays 2019.
                        UInt32 year = (UInt32)(bin.binhead.year + (bin.binhead.year > 255 ? 0 : 0x700));
                        // Fixed-width date, year/month/day, with the invariant culture so the
                        // separators do not depend on the user's locale.
                        string YearTime = string.Format(CultureInfo.InvariantCulture, "{0:D4}/{1:D2}/{2:D2}",
                            year, bin.binhead.month, bin.binhead.day);
                        item.SubItems.Add(YearTime);
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.companyid, true));
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.productid, true));
                        // The version bytes are decoded in full, so any padding bytes they contain
                        // become characters in the cell.
                        item.SubItems.Add(encoder.GetString(bin.binhead.version));
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.binhead.headcrc32, true));

                        // 放到 ListView
                        listView_Analyze.Items.Add(item);
                    }

                    // Pairs with the BeginUpdate above, so the list repaints once after all rows
                    // are added instead of once per row.
                    listView_Analyze.EndUpdate();
                }
                else if (ninfo != null)// 如果是NVR檔
                {
                    // 1.Set Header
                    ColumnHeader header1 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_ADDRESS"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    // NVR layout of 7 columns. Each record below adds its subitems in this same
                    // order.
                    ColumnHeader header2 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_TYPE"), TextAlign = HorizontalAlignment.Left, Width = 120 };
                    ColumnHeader header3 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_SIZE"), TextAlign = HorizontalAlignment.Right, Width = 80 };
                    ColumnHeader header4 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_SERIAL_NUMBER"), TextAlign = HorizontalAlignment.Left, Width = 120 };
                    ColumnHeader header5 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_CRC32"), TextAlign = HorizontalAlignment.Left, Width = 90 };
                    ColumnHeader header6 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_BAD_BLOCK"), TextAlign = HorizontalAlignment.Left, Width = 100 };
                    ColumnHeader header7 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_CORRECT"), TextAlign = HorizontalAlignment.Left, Width = 100 };

                    this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { header1, header2, header3, header4, header5, header6, header7 });

                    // 2.How To Show Result.
                    listView_Analyze.BeginUpdate();

                    foreach (NVR_Module.NVRInfo bin in ninfo)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = ConvertFunction.DigitToHex(bin.address, true);
                        item.ToolTipText = filename;
                        // ToDescriptionString turns the record's type value into its display text.
                        // The remaining cells use plain ToString, so the booleans show as True or
                        // False.
                        item.SubItems.Add(bin.type.ToDescriptionString());
                        item.SubItems.Add(bin.size + " B");
                        item.SubItems.Add(bin.serial.ToString(CultureInfo.InvariantCulture));
                        item.SubItems.Add(ConvertFunction.DigitToHex(bin.CRC32, true));
                        item.SubItems.Add(bin.isbad.ToString());
                        item.SubItems.Add(bin.iscorrect.ToString());

                        // 放到 ListView
                        listView_Analyze.Items.Add(item);
                    }

                    listView_Analyze.EndUpdate();
                }
                else
                {
                    // Neither detector recognized the file, so the list shows a single "unknown"
                    // column. The hex dump below still runs for it.
                    ColumnHeader header1 = new ColumnHeader { Text = GetResourceString.GetString("TITLE_UNKNOWN"), TextAlign = HorizontalAlignment.Left, Width = 920 };
                    this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { header1 });
                }

                // A new worker is built for every analysis that has a file name. Cancellation is
                // enabled, but DoWork_ShowFileData never checks for it.
                getDataWorker = new System.ComponentModel.BackgroundWorker();
                getDataWorker.WorkerReportsProgress = false;
                getDataWorker.WorkerSupportsCancellation = true;
                getDataWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(DoWork_ShowFileData);
                getDataWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(RunWorkerCompleted_ShowFileData);
                Debug.Assert(!getDataWorker.IsBusy);
                // The worker reads its path from setting.AppInfo, not from filename. Callers must
                // store the path in the setting before calling this method, as
                // button_Analyze_Select_Click does.
                getDataWorker.RunWorkerAsync(this/*argument: use for get property*/);
            }
        }
        #endregion

        #region Click
        // 按下Atmel.Bin檔案分析
        private void button_Analyze_Select_Click(object sender, EventArgs e)
        {
            // Opens a file dialog seeded from the last analyzed path. On OK it saves the new path
            // and analyzes the file.
            string directoryname = null;
            string filename = null;

            // The stored full path is split into folder and name so the dialog reopens where the
            // user last was. With no stored path it starts in the process's current directory.
            filename = setting.AppInfo.InternalTool_Analyze_FilePath;
            if (string.IsNullOrEmpty(filename))
            {
                filename = "";
                directoryname = Environment.CurrentDirectory;
            }
            else
            {
                directoryname = Path.GetDirectoryName(filename);
                filename = Path.GetFileName(filename);
            }

            try
            {
                // 讀取檔案
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.FileName = filename;
                    dialog.InitialDirectory = directoryname;
                    dialog.Filter = GetResourceString.GetString("FILTER_ALL");
                    dialog.FilterIndex = 1;
                    // RestoreDirectory puts the process's current directory back after the dialog
                    // closes, so browsing does not change Environment.CurrentDirectory for later
                    // calls.
                    dialog.RestoreDirectory = true;

                    // The path is stored before AnalyzeAndShowInfo runs, because the background
                    // dump reads it from the setting. Cancelling the dialog leaves the old path
                    // and the current views untouched.
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        setting.AppInfo.InternalTool_Analyze_FilePath = dialog.FileName;
                        AnalyzeAndShowInfo(setting.AppInfo.InternalTool_Analyze_FilePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Deal with Exception.
                ShowException.Show(Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
        }

        #endregion


        #region Authentication

        /// <summary>
        /// Copies the saved product serial number from the settings object into its text box.
        /// </summary>
        private void LoadSetting_Authentication(ref XML paraValue)
        {
            // Initialize Set Value.

            // Authorization Page
            this.textBox_Authentication_ProductSerialNumber.Text = paraValue.InternalTool_Authentication_ProductSerialNumber;

            ModifyData_Page_Authentication();
        }

        /// <summary>
        /// Writes the text box's serial number back into this.setting.AppInfo, the settings object
        /// this page holds.
        /// </summary>
        private void SaveSetting_Authentication()
        {
            // Save Setting
            ModifyData_Page_Authentication();
            XML setting_paraValue = this.setting.AppInfo;

            // Authorization Page
            setting_paraValue.InternalTool_Authentication_ProductSerialNumber = this.textBox_Authentication_ProductSerialNumber.Text;

        }
        #endregion
    }
}

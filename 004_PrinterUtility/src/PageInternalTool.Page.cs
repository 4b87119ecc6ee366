/*
 * Implements an internal-tools page of tabs whose EEPROM list view, context menu and printer
 * storage read, write and erase flow are driven from the UI. The constructor builds a per-tab
 * table of callbacks and Item_ bit flags (pageCallBack) and sizes the tab control. List-view
 * helpers key every item by its full file path, so adding the same path again updates the existing
 * row. A storage request is validated and turned into sendFileList on the UI thread, then
 * CallBack_GetSetStorageData runs under a ProgressForm, sending ESC ESC "storage" text commands in
 * block-sized chunks. Both sides share sendFileList, parentForm.CurrentStream and the connection,
 * and both clear them when they finish.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;// Debug.Assert()
using System.Reflection;// MethodBase
using BarcodePrinter_API.Comm;// IPrinterConnection
using Common_Method;// ConvertFunction, ProgressForm
using System.ComponentModel;

namespace Printer_Utility
{
    //////////////////////// memory parameters ////////////////////////
    public partial class PageInternalTool : PageBase
    {
        public int LineByte = 16;
        public int MaxBuffSize = Common_Method.UnitConverter.MByteToByte(2);

        private uint Authentication_Init_Value = 0x89121121;

        /// <summary>
        /// Starts as the current user's desktop folder.
        /// </summary>
        private string exportDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        private bool isLastCharReturn = false;
        private MemoryStream ms = null;
        private MemoryStream msfile = null;

        /// <summary>
        /// Storage sends are refused unless parentForm.PortName equals this string; any other USB
        /// port name makes the user run the storage Init function first.
        /// </summary>
        public string SpecialUSBModel = "STORAGE TOOL";
        public string StorageTool = "StorageTool.abin";

        /// <summary>
        /// Flash and EEPROM capacities and block sizes, all held in bytes through UnitConverter;
        /// the EEPROM block size is a single byte.
        /// </summary>
        private int mflashsize = Common_Method.UnitConverter.MByteToByte(16);
        private int mflashblocksize = Common_Method.UnitConverter.KByteToByte(128);
        private int meepromsize = Common_Method.UnitConverter.KByteToByte(64);
        private int meepromblocksize = 1;

        // Flexiable one.
        private uint Item_Search =        0x00000001;
        /// <summary>
        /// Each Item_ constant, Item_Search included, is a single distinct bit, so a tab's ItemFlag
        /// is a bitwise OR of them; for example Item_Send | Item_Get gives 0xC0.
        /// </summary>
        private uint Item_S1 =            0x00000002;
        private uint Item_Add =           0x00000004;
        private uint Item_Delete =        0x00000008;
        private uint Item_Clear =         0x00000010;
        private uint Item_S2 =            0x00000020;
        private uint Item_Send =          0x00000040;
        private uint Item_Get =           0x00000080;
        private uint Item_Stop =          0x00000100;
        private uint Item_Clear2 =        0x00000200;
        private uint Item_S3 =            0x00000400;
        private uint Item_Select =        0x00000800;
        private uint Item_S4 =            0x00001000;
        private uint Item_Init =          0x00002000;
        private uint Item_Calculate =     0x00004000;
        private uint Item_Create =        0x00008000;
        private uint Item_Split =         0x00010000;
        private uint Item_S5 =            0x00020000;
        private uint Item_RTD =           0x00040000;
        private uint Item_RDTD =          0x00080000;
        private uint Item_S6 =            0x00100000;
        private uint Item_Export =        0x00200000;

        /// <summary>
        /// Filled by button_Storage_Send_Click, read by the worker through myPage.sendFileList, and
        /// set back to null in the finally blocks of both methods.
        /// </summary>
        private List<string> sendFileList = null;
        private Atmel_Module.AnalyseAtmelBin AtmelBinList = null;

        private System.ComponentModel.IContainer components = null;

        public PageInternalTool(FormMain parent)
        {
            InitializeComponent();
            InitPage(parent);

            sendFileList = null;

            // Must follow InitializeComponent, because the table built here stores references to
            // designer-created tab pages, split containers and list views, which are still null
            // before that call.
            SetPageCallBack();
        }

        private void SetPageCallBack()
        {
            // One entry per tab, with TabPageName equal to the tab's Name; the switch statements
            // on tabControl_InternalTool.SelectedTab.Name elsewhere in this class use the same
            // strings. Only the EEPROM entry supplies a list view and a filter key, and a null
            // handler leaves that tab without that action.
            pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_EEPROM",
                    TabControl = tabPage_EEPROM,
                    SplitUpDown = splitContainer_EEPROM,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_EEPROM),
                    SaveSetting = new SaveSettingCB(SaveSetting_EEPROM),
                    SendClick = new EventHandler(button_EEPROM_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_EEPROM,
                    Filter = "FILTER_ALL",
                    ItemFlag = Item_Add | Item_Delete | Item_Clear | Item_S2 | Item_Send
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_Storage",
                    TabControl = tabPage_Storage,
                    SplitUpDown = splitContainer_Storage,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Storage),
                    SaveSetting = new SaveSettingCB(SaveSetting_Storage),
                    SendClick = new EventHandler(button_Storage_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Send | Item_S3 | Item_Init | Item_S5 | Item_RTD | Item_RDTD
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_Analyze",
                    TabControl = tabPage_Analyze,
                    SplitUpDown = splitContainer_Analyze,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Analyze),
                    SaveSetting = new SaveSettingCB(SaveSetting_Analyze),
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Select
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_HardwareInfo",
                    TabControl = tabPage_HardwareInfo,
                    SplitUpDown = splitContainer_HardwareInfo,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_HardwareInfo),
                    SaveSetting = new SaveSettingCB(SaveSetting_HardwareInfo),
                    SendClick = new EventHandler(button_HardwareInfo_Send_Click),
                    GetClick = new EventHandler(button_HardwareInfo_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Send | Item_Get | Item_S3 | Item_RTD | Item_RDTD
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_SNMP",
                    TabControl = tabPage_SNMP,
                    SplitUpDown = splitContainer_SNMP,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_SNMP),
                    SaveSetting = new SaveSettingCB(SaveSetting_SNMP),
                    SendClick = new EventHandler(button_SNMP_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Send | Item_S3 | Item_RTD | Item_RDTD
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_Checksum",
                    TabControl = tabPage_Checksum,
                    SplitUpDown = splitContainer_Checksum,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Checksum),
                    SaveSetting = new SaveSettingCB(SaveSetting_Checksum),
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Calculate
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_Authentication",
                    TabControl = tabPage_Authentication,
                    SplitUpDown = splitContainer_Authentication,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Authentication),
                    SaveSetting = new SaveSettingCB(SaveSetting_Authentication),
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Create
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_FileSplit",
                    TabControl = tabPage_FileSplit,
                    SplitUpDown = splitContainer_FileSplit,
                    SplitLeftRight = splitContainer_FileSplit_RightLeft,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_FileSplit),
                    SaveSetting = new SaveSettingCB(SaveSetting_FileSplit),
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Select | Item_S4 | Item_Split
                },
                new PageCallBackFunction()
                {
                    TabPageName = "tabPage_FileBrowser",
                    TabControl = tabPage_FileBrowser,
                    SplitUpDown = splitContainer_FileBrowser,
                    SplitLeftRight = splitContainer_FileBrowser_RightLeft,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_FileBrowser),
                    SaveSetting = new SaveSettingCB(SaveSetting_FileBrowser),
                    SendClick = null,
                    GetClick = new EventHandler(button_FileBrowser_Get_Click),
                    StopClick = new EventHandler(button_FileBrowser_Stop_Click),
                    ClearClick = new EventHandler(button_FileBrowser_Clear_Click),
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Search | Item_S1 | Item_Get | Item_Stop | Item_Clear2 | Item_S6 | Item_Export
                }
            };

            // Runs only after pageCallBack has been assigned, so the full tab table already exists
            // when the tab control is passed on.
            SetTabPageSize(tabControl_InternalTool);
        }

        private void PageInternalTool_Load(object sender, EventArgs e)
        {
            // Loads the saved settings once the page is shown.
            LoadSetting();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The Delete key is routed to the context-menu delete handler whichever control has
            // focus; that handler returns early when the selected tab has no list view.
            if (Keys.Delete == keyData)
            {
                deleteToolStripMenuItem_Click(null, null);
            }

            // The base result is still returned, so the key is not marked as handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //////////////////////// list view ////////////////////////
        private bool AddItemToListView(string tabPageName, string str, bool check)
        {
            // Looks for an existing row whose key is the full path, so re-adding a file refreshes
            // that row instead of adding a duplicate. Returns true when the row was added or
            // updated.
            ListViewItem existItem = CheckItemFromListView(tabPageName, str);
            FileInfo fileInfo;

            // Only the EEPROM tab accepts files; on any other tab an error box is shown and false
            // is returned.
            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    fileInfo = new FileInfo(str);
                    // A path that no longer exists is dropped quietly with false, with no message
                    // shown.
                    if (!fileInfo.Exists)
                    {
                        return false;
                    }
                    break;

                default:
                    MessageBox.Show(
                        Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        Common_Method.GetResourceString.GetString("MSG_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return false;
            }

            ViewItem_File viewItem = new ViewItem_File();
            viewItem.Text = fileInfo.Name;
            viewItem.ToolTipText = str;
            viewItem.Checked = check;
            // Type 0 picks the group name at index 0 of Constant.strGereralType when the row is
            // created.
            viewItem.Type = 0;
            viewItem.Folder = fileInfo.DirectoryName;
            viewItem.Size = (uint)fileInfo.Length;

            // A new row is built from viewItem; an existing row gets only its name, folder and
            // size updated, keeping its checked state.
            if (existItem == null)
            {
                AddItemToListView(tabPageName, (object)viewItem);
            }
            else
            {
                UpdateItemToListView(tabPageName, existItem, viewItem);
            }

            return true;
        }

        /// <summary>
        /// Turns a ViewItem_File into a ListViewItem for the EEPROM list. Any other tab name shows
        /// the "no this item" error instead.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    ViewItem_File viewItem = (ViewItem_File)viewItem_obj;
                    ListViewItem item = new ListViewItem();
                    // The full path is the row's Name, which is the key that CheckItemFromListView
                    // and RemoveItemFromListView look up.
                    item.Name = viewItem.ToolTipText;
                    item.Text = viewItem.Text;
                    item.ToolTipText = viewItem.ToolTipText;
                    item.Checked = viewItem.Checked;
                    // Sub-item order is file name, folder, then size; UpdateItemToListView writes
                    // SubItems[1] and SubItems[2] by position and depends on this order.
                    item.SubItems.Add(viewItem.Folder);
                    item.SubItems.Add(string.Format("{0:0} B", viewItem.Size));
                    // The group is looked up by name, using viewItem.Type as the index into
                    // Constant.strGereralType.
                    item.Group = listView_EEPROM.Groups[Constant.strGereralType[(int)viewItem.Type]];
                    listView_EEPROM.Items.Add(item);
                    break;

                default:
                    MessageBox.Show(
                        Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        Common_Method.GetResourceString.GetString("MSG_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    break;
            }
        }

        /// <summary>
        /// Refreshes a row produced by the other overload; listview_item must be a ListViewItem and
        /// viewItem_obj a ViewItem_File.
        /// </summary>
        private void UpdateItemToListView(string tabPageName, object listview_item, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    ViewItem_File viewItem = (ViewItem_File)viewItem_obj;
                    ListViewItem item = (ListViewItem)listview_item;
                    item.Text = viewItem.Text;
                    // Positional indices match the add order: 1 is the folder and 2 is the size,
                    // for example 2048 shown as "2048 B".
                    item.SubItems[1].Text = viewItem.Folder;
                    item.SubItems[2].Text = string.Format("{0:0} B", viewItem.Size);
                    break;

                default:
                    MessageBox.Show(
                        Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                        Common_Method.GetResourceString.GetString("MSG_ERROR"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    break;
            }
        }

        /// <summary>
        /// Returns null when the tab has no list view or when no row has the given key.
        /// </summary>
        private ListViewItem CheckItemFromListView(string tabPageName, string str)
        {
            ListView listView = GetListViewObject(tabPageName);
            if (listView == null)
            {
                return null;
            }

            // The string indexer of ListView.Items matches the item key, here the full path, and
            // yields null when nothing matches.
            return listView.Items[str];
        }

        /// <summary>
        /// Removes the row keyed by the given path; nothing happens when there is no such row.
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, string str)
        {
            ListViewItem item = CheckItemFromListView(tabPageName, str);
            if (item == null)
            {
                return;
            }

            ListView listView = GetListViewObject(tabPageName);
            if (listView != null)
            {
                listView.Items.Remove(item);
            }
        }

        /// <summary>
        /// Removes by position in the tab's list view; the caller has to pass a valid index.
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, int index)
        {
            ListView listView = GetListViewObject(tabPageName);
            if (listView != null)
            {
                listView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Leave handler for numeric boxes that puts back the text when the user has emptied the
        /// field, taking it from the control's current Value.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;

            // Only an empty field is rewritten; any text still in the box is left for the control
            // to parse.
            if (string.IsNullOrEmpty(numericUpDown.Text))
            {
                // The braces are passed in as arguments because literal braces would need
                // escaping; with Hexadecimal false and DecimalPlaces 2 the pattern built is
                // "{0:D.2}".
                string format = string.Format("{2}0:{0}.{1}{3}",
                                              numericUpDown.Hexadecimal ? "X" : "D",
                                              numericUpDown.DecimalPlaces,
                                              "{",
                                              "}");
                // Value is cast to int, so any fractional part is dropped before formatting.
                numericUpDown.Text = string.Format(format, (int)numericUpDown.Value);
            }
        }

        /// <summary>
        /// Keeps at most one checked row: checking an item unchecks all the others.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Each uncheck raises ItemChecked again with Checked false, which skips this branch,
            // so the handler does not recurse any further.
            if (e.Item.Checked)
            {
                ListView listView = (ListView)sender;
                foreach (ListViewItem item in listView.CheckedItems)
                {
                    if (item.Index != e.Item.Index)
                    {
                        item.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only file drops are accepted, and they get the Link effect; listView_DragDrop adds files
        /// only when the effect is Link.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        /// <summary>
        /// Adds each dropped file to the selected tab's list, unchecked, skipping any path that is
        /// not an existing file (File.Exists is false for folders).
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            ListView listView = sender as ListView;
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

            // Wraps the adds in BeginUpdate and EndUpdate so the list repaints once instead of
            // once per file.
            listView.BeginUpdate();
            foreach (string file in files)
            {
                if (!File.Exists(file))
                {
                    continue;
                }

                // Each file has its own try, so one failing file is reported and the remaining
                // files are still added.
                try
                {
                    if (e.Effect == DragDropEffects.Link)
                    {
                        AddItemToListView(tabControl_InternalTool.SelectedTab.Name, file, false);
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
            listView.EndUpdate();
        }

        //////////////////////// context menu ////////////////////////
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the File Browser tab's search button handler.
            button_FileBrowser_Search_Click(null, null);
        }

        /// <summary>
        /// Opens a multi-select file dialog and adds every chosen file, unchecked, to the selected
        /// tab's list view.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string initialDirectory = null;
            string filter = null;

            // This overload also hands back the tab's filter key through the ref argument; it is
            // resolved to dialog filter text further down.
            ListView listView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name, ref filter);
            if (listView == null)
            {
                return;
            }

            // An empty list starts the dialog in the process's current directory; otherwise it
            // starts in the folder of the last row.
            int count = listView.Items.Count;
            if (count == 0)
            {
                initialDirectory = Environment.CurrentDirectory;
            }
            else
            {
                // ToolTipText holds the row's full path, so a last row at "C:\data\a.bin" gives
                // "C:\data".
                initialDirectory = Path.GetDirectoryName(listView.Items[count - 1].ToolTipText);
            }

            // Turns the filter key, such as "FILTER_ALL", into the localized dialog filter string.
            filter = Common_Method.GetResourceString.GetString(filter);

            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.InitialDirectory = initialDirectory;
                    openFileDialog.Filter = filter;
                    openFileDialog.FilterIndex = 1;
                    // RestoreDirectory makes the dialog put the process's current directory back
                    // afterwards, which keeps the empty-list default stable.
                    openFileDialog.Multiselect = true;
                    openFileDialog.RestoreDirectory = true;

                    if (DialogResult.OK == openFileDialog.ShowDialog())
                    {
                        listView.BeginUpdate();
                        foreach (string fileName in openFileDialog.FileNames)
                        {
                            AddItemToListView(tabControl_InternalTool.SelectedTab.Name, fileName, false);
                        }
                        listView.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Deletes every selected row of the current tab's list view; ProcessCmdKey also calls it
        /// with null arguments.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name);
            if (listView == null)
            {
                return;
            }

            listView.BeginUpdate();

            // The count is captured first because SelectedIndices is a live collection that
            // shrinks as rows are removed.
            int count = listView.SelectedItems.Count;
            ListView.SelectedIndexCollection indices = listView.SelectedIndices;
            string tabPageName = tabControl_InternalTool.SelectedTab.Name;

            // With rows 2, 5 and 7 selected, row 2 goes first; the others shift to 4 and 6 and
            // become the new first entries, so three passes remove all three rows.
            while (count != 0)
            {
                RemoveItemFromListView(tabPageName, indices[0]);
                count--;
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Removes every row of the current tab's list view and does nothing on tabs without one.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name);
            if (listView != null)
            {
                listView.Items.Clear();
            }
        }

        /// <summary>
        /// Send, Get, Stop and Clear from the menu go to RunClickHandler with the selected tab's
        /// Name and the matching ButtonType.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Get, sender, e);
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Stop, sender, e);
        }

        private void clearToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Clear, sender, e);
        }

        /// <summary>
        /// Select goes to the Analyze handler only on the Analyze tab; every other tab goes to the
        /// File Split select handler.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ("tabPage_Analyze" == tabControl_InternalTool.SelectedTab.Name)
            {
                button_Analyze_Select_Click(null, null);
            }
            else
            {
                button_FileSplit_Select_Click(null, null);
            }
        }

        //////////////////////// memory ////////////////////////
        private void button_Storage_Send_Click(object sender, EventArgs e)
        {
            // Saves the storage settings first, because the worker reads the function, type,
            // address, size and block size from setting.AppInfo rather than from the controls.
            SaveSetting_Storage();

            // Storage operations need the USB port and the special storage model name; either
            // mismatch shows a message and stops here.
            if ("USB" != parentForm.CurrentPortName)
            {
                MessageBox.Show(
                    Common_Method.GetResourceString.GetString("MSG_ONLY_SUPPORT_USB_INTERFACE"),
                    FormMain.appTitle,//"Printer Utility"
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }
            else if (SpecialUSBModel != parentForm.PortName)
            {
                //"Please do \"{0}\" function first to initialize the printer."
                string message = string.Format(
                                    Common_Method.GetResourceString.GetString("FORMAT_FUNCTION_NEED_INIT"),
                                    button_Storage_Init.Text);
                MessageBox.Show(
                    message,
                    FormMain.appTitle,//"Printer Utility"
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            // 1.Initialize SendFileList
            switch (this.comboBox_Storage_Function.SelectedIndex)
            {
                // GetStorageData.
                case (int)StorageFunctionIndex.Get:
                // Get and Get2 both save into a newly named file in the chosen folder, which must
                // already exist.
                case (int)StorageFunctionIndex.Get2:
                    if (!Directory.Exists(this.textBox_Storage_Read_SavePath.Text))
                    {
                        //"Folder - \"{0}\" is not exist."
                        string message = string.Format(
                                            Common_Method.GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"),
                                            this.textBox_Storage_Read_SavePath.Text);
                        MessageBox.Show(
                            message,
                            FormMain.appTitle,//"Printer Utility"
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Initialize SendFileList
                    this.sendFileList = new List<string>();// new parameter

                    string rdFile;

                    // The name is the storage type, then "ST_0x" with the hex start address,
                    // "SZ_0x" with the hex size, and a "_T_yyyyMMdd_HHmm" timestamp, ending in
                    // ".dat".
                    rdFile = this.comboBox_Storage_Type.Text + "_" + 
                         "ST_0x" + ConvertFunction.DigitToHex((uint)numericUpDown_Storage_StartAddress.Value) + "_" + 
                         "SZ_0x" + ConvertFunction.DigitToHex((uint)numericUpDown_Storage_Size.Value) + 
                         DateTime.Now.ToString("_T_yyyyMMdd_HHmm", System.Globalization.CultureInfo.InvariantCulture)+ 
                         ".dat";
                    // Only the first entry of sendFileList is ever used by the worker.
                    rdFile = Path.Combine(this.textBox_Storage_Read_SavePath.Text, rdFile);

                    // ...\Type_StartAddress(hex)_Size(hex)_Time.dat
                    this.sendFileList.Add(rdFile);

                    break;

                // SetStorageData.
                case (int)StorageFunctionIndex.Set:
                    // Check whether the file size exceed the size setting.
                    try
                    {
                        // FileInfo.Length throws for a missing file, and the catch below turns
                        // that, or a bad path, into the "file not exist" message.
                        FileInfo fileInfo = new FileInfo(this.textBox_Storage_Write_FilePath.Text);

                        // Rejects a write that would run past the end of storage; start 4096 with
                        // a 10000-byte file against a total of 8192 gives 14096 > 8192, so it is
                        // refused.
                        if (fileInfo.Length + this.numericUpDown_Storage_StartAddress.Value > 
                            this.numericUpDown_Storage_TotalSize.Value)
                        {
                            //"The starting address and file size combination exceeds the maximum storage size."
                            string message = string.Format(
                                                Common_Method.GetResourceString.GetString("MSG_FILE_SIZE_EXCEED_WRITE_SIZE"));
                            MessageBox.Show(
                                message,
                                FormMain.appTitle,//"Printer Utility"
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    catch
                    {//"<file path> is not exist."
                        string message = string.Format(
                                            Common_Method.GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"),
                                            this.textBox_Storage_Write_FilePath.Text);
                        MessageBox.Show(
                            message,
                            FormMain.appTitle,//"Printer Utility"
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        return;
                    }
                    
                    // Initialize SendFileList
                    this.sendFileList = new List<string>();// new parameter

                    // For Set, the worker sends the contents of this file path.
                    string wtFile = this.textBox_Storage_Write_FilePath.Text;
                    
                    this.sendFileList.Add(wtFile);

                    break;

                // Erase and Erase2 land here and leave sendFileList null, since the erase branch
                // of the worker uses only the address and size settings.
                default: break;
            }

            // 2.Get or Set or Clear data.
            try
            {
                try
                {
                    // The ProgressForm runs CallBack_GetSetStorageData as its work and gets
                    // parentForm as its Argument, which the worker casts back to FormMain.
                    ProgressForm progress = new ProgressForm();

                    progress.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_GetSetStorageData);
                    progress.Argument = parentForm;// send object

                    // Complete stauts.
                    // It will be displayed after 'back worker' completed.
                    progress.DefaultStatusText = Common_Method.GetResourceString.GetString("MSG_PLEASE_WAIT");//"Please wait..."
                    progress.CancellingText = Common_Method.GetResourceString.GetString("MSG_CANCEL_OPERATION");//"Cancelling operation"

                    // Set title.
                    switch (this.comboBox_Storage_Function.SelectedIndex)
                    {
                        // The dialog title follows the selected function; any unlisted index
                        // leaves the default title.
                        case (int)StorageFunctionIndex.Get:
                        case (int)StorageFunctionIndex.Get2:
                            progress.Text = Common_Method.GetResourceString.GetString("TITLE_GET_STORAGE_DATA");//"Get storage data"
                            break;

                        case (int)StorageFunctionIndex.Set:
                            progress.Text = Common_Method.GetResourceString.GetString("TITLE_SEND_STORAGE_DATA");//"Set storage data"
                            break;

                        case (int)StorageFunctionIndex.Erase:
                        case (int)StorageFunctionIndex.Erase2:
                            progress.Text = Common_Method.GetResourceString.GetString("TITLE_ERASE_STORAGE");//"Clear storage data"
                            break;

                        default: break;
                    }

                    progress.MessageBoxCaption = FormMain.appTitle;// "Printer Utility"

                    progress.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                    
                    // Blocks until the work ends; Cancel and OK need nothing more because the
                    // worker's own finally has already closed the stream and the interface.
                    DialogResult objData = progress.ShowDialog();

                    // User cancel process by self.
                    if (objData == DialogResult.Cancel)
                    {
                        ;
                    }
                    // Abort by error.
                    // CallBack_GetSetStorageData() had been done exit work and report error.
                    else if (objData == DialogResult.Abort)
                    {
                        // close current file
                        if (parentForm.CurrentStream != null)
                        {
                            // On Abort the stream and connection are closed here on the UI thread,
                            // in addition to the worker's own cleanup.
                            parentForm.CurrentStream.Close();
                            parentForm.CurrentStream = null;
                        }

                        parentForm.CloseInterface(parentForm.CurrentConnection, false, false);//no retry, no sleep
                    }
                    // Complete.
                    // CallBack_GetSetStorageData() had been done Close() and finish report.
                    else if (objData == DialogResult.OK)
                    {
                        ;
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
            finally
            {
                // Debug-only checks that the stream and the form's connection are both cleared
                // once the dialog has closed.
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
                
                // free to create a new one
                this.sendFileList = null;
            }
        }

        // We could not call Close() in CallBack_XX function.
        // All Close() must be excute at main thread(UI thread) with try/finally.
        private void CallBack_GetSetStorageData(ProgressForm sender, DoWorkEventArgs e)
        {
            // Argument was set to parentForm before the dialog opened, so myParentForm and
            // parentForm are the same form.
            FormMain myParentForm = sender.Argument as FormMain;

            IPrinterConnection currentConnection = null;
            PageInternalTool myPage = myParentForm.CurrentPage as PageInternalTool;
            // These are the form's shared buffers; the Set branch later points readBuffer at a new
            // array of one block, leaving the form's buffer untouched.
            byte[] sendBuffer = myParentForm.SendDataBuffer;
            byte[] readBuffer = myParentForm.ReadDataBuffer;

            FileStream currentDataFile = null;
            List<string> sendFileList = myPage.sendFileList;

            string statusText = "";

            // All request parameters come from the saved settings, which button_Storage_Send_Click
            // wrote before starting the worker.
            XML myXml = myPage.setting.AppInfo;
            
            // Start real work. 
            try
            {
                #region Start real work.
                // Starts at -1 so the first increment passes 0 to CreateInterface; CreateInterface
                // takes it by ref and can set it to -1 to end the work.
                int connectionCreatedCount = -1;
                // The loop ends only through cancellation, an exception, or CreateInterface
                // setting the count back to -1; after a finished pass it reconnects and goes round
                // again.
                while (true)
                {
                    // Reconnect(before next setting item).
                    if (currentConnection != null)
                    {
                        // The previous pass's connection is closed with the sleep flag set before
                        // a new one is opened.
                        myParentForm.CloseInterface(currentConnection, false, true);//no retry, SleeptWhenDone
                        currentConnection = null;
                    }

                    // Check whether the CANCEL button is pressed.
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    #region Create currentConnection
                    // Create currentInterface
                    try
                    {
                        // Counted before any attempt, so failed attempts also advance the progress
                        // info shown in the status text.
                        connectionCreatedCount++;

                        switch (myXml.InternalTool_Storage_FunctionIndex)
                        {
                            case (int)StorageFunctionIndex.Get:
                            case (int)StorageFunctionIndex.Get2:
                                // The first Format inserts the progress info and puts back a
                                // literal "{0}" placeholder, which the second Format then fills
                                // with the file name.
                                statusText = Common_Method.GetResourceString.GetString("FORMAT_DATA_GET_FILE") + ", ";

                                string message1 = string.Format(statusText,
                                                                myParentForm.ConverProgressInfo(connectionCreatedCount),
                                                                "{0}");
                                statusText = string.Format(message1,
                                                           Path.GetFileName(sendFileList[0]));
                                break;

                            case (int)StorageFunctionIndex.Set:
                                statusText = Common_Method.GetResourceString.GetString("FORMAT_DATA_SEND_FILE") + ", ";

                                string message2 = string.Format(statusText,
                                                                myParentForm.ConverProgressInfo(connectionCreatedCount),
                                                                "{0}");
                                statusText = string.Format(message2,
                                                           Path.GetFileName(sendFileList[0]));
                                break;

                            case (int)StorageFunctionIndex.Erase:
                            case (int)StorageFunctionIndex.Erase2:
                                // Erase status text shows the start address and size in hex
                                // instead of a file name.
                                statusText = Common_Method.GetResourceString.GetString("FORMAT_ERASE_STROAGE") + ", ";

                                string message3 = string.Format(statusText,
                                                                myParentForm.ConverProgressInfo(connectionCreatedCount),
                                                                "{0}");
                                statusText = string.Format(message3,
                                                           "Start Address:0x" + ConvertFunction.DigitToHex((uint)myXml.InternalTool_Storage_StartAddress) +
                                                           ", Size:0x" + ConvertFunction.DigitToHex((uint)myXml.InternalTool_Storage_Size));
                                break;

                            default: break;
                        }

                        // parentForm is the same object as myParentForm, since it was handed over
                        // as the ProgressForm argument.
                        currentConnection = parentForm.CreateInterface(true, 
                            false, //isUseConsole
                            false,
                            
                            ref connectionCreatedCount,

                            myXml.Menu_ReadTimeout,// timeout
                            myXml.Menu_WriteTimeout,// timeout
                            false);
                    }
                    catch (Exception ex)
                    {
                        // A failed connect is reported on the progress bar and the loop tries
                        // again.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(statusText,
                                                                                        ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    // Done or aborted in CreateInterface().
                    if (connectionCreatedCount == -1)
                    {
                        // CreateInterface sets the count to -1 when the work is done or was
                        // aborted.
                        return;
                    }
                    #endregion

                    #region Check before self flow
                    // A missing connection is retried on the next pass.
                    if (currentConnection == null)
                    {                        
                        // The CurrentInterface maybe has not been created, try again.
                        continue;
                    }
                    else
                    {
                        // Sends the special byte sequence and then drains leftover input, so the
                        // next response is the reply to the information query.
                        currentConnection.Write(Constant.byteSpecial);
                        myParentForm.GetTrashData(currentConnection);

                        // Get storage information.
                        string TxBuff = string.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n",
                                                        (int)StorageFlowIndex.Get_InformationData,
                                                        myXml.InternalTool_Storage_TypeIndex,
                                                        (int)0, 
                                                        (int)0);
                        // The information query is "ESC ESC storage <flow> <type> 0 0" followed by
                        // CR LF, sent as ASCII.
                        byte[] TxBuffDATA = Encoding.ASCII.GetBytes(TxBuff);
                        // The reply is read as comma-separated fields: field 0 is ignored, and
                        // fields 1 and 2 are the hex start address and total size.
                        string ResponseDATA = myParentForm.GetResponse(currentConnection, TxBuffDATA, true);

                        // Storage size = ex. 8000000
                        string[] buffinfor = ResponseDATA.Split(new char[] { ',' });

                        #region Dec
                        // For a reply "x,0,800000", start is 0 and size is 0x800000, which is
                        // 8388608 bytes; a reply with fewer than three fields throws into the
                        // outer catch.
                        int startAddress = Convert.ToInt32(buffinfor[1], 16);
                        int storageSize = Convert.ToInt32(buffinfor[2], 16);
                        #endregion

                        // When the printer's size does not match the page settings, the type combo
                        // handler is rerun on the UI thread, the exit bytes are sent, and an
                        // exception ends the work.
                        if (!myPage.CheckStorageSize(myXml.InternalTool_Storage_TypeIndex,
                                                       startAddress, storageSize))
                        {
                            myParentForm.Invoke((MethodInvoker)delegate ()
                            {
                                myPage.comboBox_Storage_Type_SelectedIndexChanged(null, null);
                            });

                            currentConnection.Write(Constant.byteExit);

                            statusText = "";

                            // statusText is cleared just before this, so the error shown on the
                            // progress bar is only this message.
                            throw new Exception(Common_Method.GetResourceString.GetString("MSG_SYNC_TOTAL_SIZE_WITH_PRINTER"));
                        }
                    }
                    #endregion


                    // Sets the progress bar to its start message for this pass.
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(statusText));

                    switch (myXml.InternalTool_Storage_FunctionIndex)
                        {
                            // Get flash data
                            case (int)StorageFunctionIndex.Get:
                            case (int)StorageFunctionIndex.Get2:
                                // FileMode.Create replaces any file with the same name and opens
                                // it with no sharing.
                                myParentForm.CurrentStream = new FileStream(sendFileList[0], FileMode.Create,
                                                                    FileAccess.ReadWrite, FileShare.None, 2048, false);
                                currentDataFile = myParentForm.CurrentStream;

                                // _readSize, _flashBlockSize and _nowSize are declared here, and
                                // the Set and Erase sections reuse them, because all sections of a
                                // switch share one scope.
                                int _readSize = (int)myXml.InternalTool_Storage_Size;
                                // The chunk size is the larger of the configured block size and
                                // the form's MaxBufferSize; with 131072 and 65536, chunks are
                                // 131072 bytes.
                                int _flashBlockSize = Math.Max((int)myXml.InternalTool_Storage_BlockSize, myParentForm.MaxBufferSize);
                                int _nowSize = 0;
                            do
                            {
                                int _offset = 0;
                                // The last chunk takes only what is left; 327680 bytes in
                                // 131072-byte chunks are read as 131072, 131072 and 65536.
                                int _readBlockSize = Math.Min(_readSize - _nowSize, _flashBlockSize);

                                sender.SetProgress(_nowSize, _readSize);

                                // Leftover input is drained before each request so the bytes read
                                // next belong to this chunk.
                                myParentForm.GetTrashData(currentConnection);

                                // The get command carries the absolute address (start plus bytes
                                // done) and the chunk length, both in hex.
                                string TxBuff = string.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n",
                                                                (int)StorageFlowIndex.SendCommand_GetPrinter,
                                                                myXml.InternalTool_Storage_TypeIndex,
                                               ConvertFunction.DigitToHex((uint)(myXml.InternalTool_Storage_StartAddress +
                                                                        (decimal)_nowSize)), 
                                               ConvertFunction.DigitToHex((uint)_readBlockSize));
                                byte[] TxBuffDATA = Encoding.ASCII.GetBytes(TxBuff);
                                currentConnection.Write(TxBuffDATA);

                                // Keeps reading and appending to the file until this chunk's byte
                                // count is reached, checking for Cancel before each read.
                                do
                                {
                                    // Check whether the CANCEL button is pressed.
                                    if (sender.CancellationPending)// maybe time out too long here.
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    // A Read can return less than the buffer size, so the running
                                    // offset decides when the chunk is complete.
                                    int RxCount = currentConnection.Read(readBuffer, 0, readBuffer.Length);
                                    currentDataFile.Write(readBuffer, 0, RxCount);

                                    _offset += RxCount;
                                } while (_readBlockSize != _offset);

                                // The outer loop ends when the chunk sizes add up exactly to the
                                // requested size.
                                _nowSize += _readBlockSize;
                            } while (_readSize != _nowSize);
                            // On success the file is closed and cleared right away, so the finally
                            // block finds nothing left to close.
                            myParentForm.CurrentStream.Close();
                            myParentForm.CurrentStream = null;
                                break;
                        

                        // Write flash data
                        case (int)StorageFunctionIndex.Set:
                            // The source file is opened read-only and can still be read by other
                            // processes.
                            myParentForm.CurrentStream = new FileStream(sendFileList[0], FileMode.Open,
                                                                FileAccess.Read, FileShare.Read, 2048, false);
                            currentDataFile = myParentForm.CurrentStream;
                            // Rewinds so the first chunk sent is the start of the file.
                            currentDataFile.Seek(0, SeekOrigin.Begin);
                            _readSize = (int)currentDataFile.Length;
                            _flashBlockSize = Math.Max((int)myXml.InternalTool_Storage_BlockSize, myParentForm.MaxBufferSize);
                            // The local buffer is set to one block, so each file Read returns at
                            // most one chunk.
                            readBuffer = new byte[_flashBlockSize];
                            _nowSize = 0;
                            // Each pass sends the next file chunk to the printer until the whole
                            // file has been sent. Example: a 300000-byte file with a 131072-byte
                            // block goes out as 131072, 131072 and 37856 bytes.
                            while (_nowSize < _readSize)
                            {
                                // The chunk length announced in the set command matches what the
                                // following Read should return.
                                int _readBlockSize = Math.Min(_flashBlockSize, _readSize - _nowSize);

                                sender.SetProgress(_nowSize, currentDataFile.Length);

                                // Check whether the CANCEL button is pressed.
                                if (sender.CancellationPending)// maybe time out too long here.
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // Type index 0 gets an erase command before each write, and it
                                // always covers a full _flashBlockSize; a 37856-byte last chunk
                                // still erases 131072 bytes from its address.
                                if (myXml.InternalTool_Storage_TypeIndex == 0)// eeprom need erase first
                                {                            
                                    // Erase EEPROM block data
                                    string TxBuff = string.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n",
                                                (int)StorageFlowIndex.SendCommand_ErasePrinter,
                                                    myXml.InternalTool_Storage_TypeIndex,                                                    
                                                    ConvertFunction.DigitToHex((uint)(myXml.InternalTool_Storage_StartAddress + 
                                                                              (decimal)_nowSize)),
                                                            ConvertFunction.DigitToHex((uint)_flashBlockSize));
                                    byte[] TxBuffDATA = Encoding.ASCII.GetBytes(TxBuff);
                                    currentConnection.Write(TxBuffDATA);
                                }

                                // Load new data to block data               
                                string TxBuf = string.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n",
                                                                (int)StorageFlowIndex.SendCommand_SetPrinter,
                                                                myXml.InternalTool_Storage_TypeIndex,
                                               ConvertFunction.DigitToHex((uint)(myXml.InternalTool_Storage_StartAddress +
                                                                        (decimal)_nowSize)), 
                                               ConvertFunction.DigitToHex((uint)_readBlockSize));     // _writeSize size
                                // The set command announces the address and chunk length, and the
                                // raw file bytes are written right after it.
                                byte[] TxBufDATA = Encoding.ASCII.GetBytes(TxBuf);
                                currentConnection.Write(TxBufDATA);

                                // A zero-byte read ends the loop early, even if _nowSize has not
                                // reached the file length.
                                int count = currentDataFile.Read(readBuffer, 0, readBuffer.Length);
                                if (count == 0)
                                {
                                    break;
                                }

                                // Write readBuffer
                                currentConnection.Write(readBuffer, 0, count);

                                // Progress advances by the bytes actually read and sent.
                                _nowSize += count;

                                // Printer output is drained after each chunk before the next
                                // command is sent.
                                myParentForm.GetTrashData(currentConnection);

                            }
                            // The source file is closed here on success, so the finally block has
                            // nothing left to close.
                            myParentForm.CurrentStream.Close();
                            myParentForm.CurrentStream = null;
                            break;

                        // Erase flash
                        case (int)StorageFunctionIndex.Erase:
                        case (int)StorageFunctionIndex.Erase2:
                            // Erase uses the configured size and the same chunk rule as Get, with
                            // no file involved.
                            _readSize = (int)myXml.InternalTool_Storage_Size;
                            _flashBlockSize = Math.Max((int)myXml.InternalTool_Storage_BlockSize, myParentForm.MaxBufferSize);
                            _nowSize = 0;
                            do
                            {
                                // A 327680-byte erase with 131072-byte chunks sends three
                                // commands: 131072, 131072 and 65536.
                                int _readBlockSize = Math.Min(_flashBlockSize, _readSize - _nowSize);
                                sender.SetProgress(_nowSize, _readSize);

                                // Check whether the CANCEL button is pressed.
                                if (sender.CancellationPending)// maybe time out too long here.
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                
                                // Each erase command carries the absolute hex address and length
                                // of its chunk.
                                string TxBuff = string.Format("\x1b\x1bstorage {0} {1} {2} {3}\r\n",
                                                                (int)StorageFlowIndex.SendCommand_ErasePrinter,
                                                                myXml.InternalTool_Storage_TypeIndex,
                                               ConvertFunction.DigitToHex((uint)(myXml.InternalTool_Storage_StartAddress +
                                                                        (decimal)_nowSize)), 
                                               ConvertFunction.DigitToHex((uint)_readBlockSize));
                                byte[] TxBuffDATA = Encoding.ASCII.GetBytes(TxBuff);
                                currentConnection.Write(TxBuffDATA);

                                _nowSize += _readBlockSize;

                                // Printer output is drained after each erase command.
                                myParentForm.GetTrashData(currentConnection);
                            } while (_readSize != _nowSize);
                            break;

                        default: break;
                    }

                    #region Check after self flow
                    // Exit bytes close the storage session on the printer after every function.
                    currentConnection.Write(Constant.byteExit);
                    #endregion

                    // Marks the pass as finished at 100 before the loop reconnects.
                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(statusText));
                }
                #endregion Start real work.
            }
            catch (Exception ex)
            {
                // Any exception, including a parse error or the size-mismatch message, is shown
                // with the current status text and ends the work.
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(statusText,
                                                                                ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
                // stream.Write() may be fail
                if (myParentForm.CurrentStream != null)
                {
                    // Closes the stream left open when a write, read or exception interrupted a
                    // transfer.
                    myParentForm.CurrentStream.Close();
                    myParentForm.CurrentStream = null;
                }

                // The connection is closed with no retry and no sleep, whichever way the work
                // ended.
                myParentForm.CloseInterface(currentConnection, false, false);// no retry, no sleep

                // free to create a new one
                myPage.sendFileList = null;
            }
        }
    }
}

/*
 * Runs a printer test page with three tabs: one sends checked files to the printer in timed
 * rounds, one compares two folder trees of pictures, and one repeatedly queries the printer
 * interface. SetPageCallBack registers each tab's load, save and button handlers with the base
 * page. A shared context menu shows only the items whose bits are set in the selected tab's flag.
 * Each long job starts from a button handler, which hands the parent form to a ProgressForm whose
 * DoWork callback does the work and reaches UI controls through Invoke. sendFileList carries the
 * checked paths from the Send click to the worker and is cleared afterwards.
 */
#pragma warning disable 0219

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Common_Method;

namespace Printer_Utility
{
    public partial class PageTest : PageBase
    {
        /// <summary>
        /// Context menu bits, one distinct power of two per menu item, in the same order as the
        /// menu. A tab's ItemFlag ORs together the bits it wants, and
        /// contextMenuStrip_Command_Opening shows an item only when its bit is set. The S names
        /// stand for the separators between groups of items.
        /// </summary>
        private uint Item_Add = 0x1;
        private uint Item_Delete = 0x2;
        private uint Item_Clear = 0x4;
        private uint Item_S1 = 0x8;
        private uint Item_Import = 0x10;
        private uint Item_Export = 0x20;
        private uint Item_S2 = 0x40;
        private uint Item_SelectAll = 0x80;
        private uint Item_RejectAlll = 0x100;
        private uint Item_InvertAll = 0x200;
        private uint Item_S3 = 0x400;
        private uint Item_PastePath = 0x800;
        private uint Item_CopyFullPath = 0x1000;
        private uint Item_OpenContainingFolder = 0x2000;
        private uint Item_S4 = 0x4000;
        private uint Item_Send = 0x8000;
        private uint Item_Clear2 = 0x10000;
        private uint Item_S5 = 0x20000;
        private uint Item_Compare = 0x40000;
        private uint Item_S6 = 0x80000;
        private uint Item_ChangeTabName = 0x100000;
        private uint Item_S7 = 0x200000;
        private uint Item_Log = 0x400000;
        private uint Item_StopLogging = 0x800000;

        /// <summary>
        /// Number of one-second waits allowed for a zero image count when
        /// checkBox_Command_GetLonger is ticked; without it the worker allows a single wait.
        /// </summary>
        private const int MaxRetryImageCount = 10;
        /// <summary>
        /// Starting folder for the log save dialog; once a log file is picked, this becomes that
        /// file's folder, so the next dialog opens there.
        /// </summary>
        private string logDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Path chosen in the log dialog; SetButtonLog opens it in append mode, so several logging
        /// sessions can add to one file.
        /// </summary>
        private string logFilename;
        /// <summary>
        /// Log file that is open while logging is on; AppendMessage writes to it only when it is
        /// not null. CallBack_CommandSend declares a local of the same name, so that worker never
        /// touches this field.
        /// </summary>
        private FileStream fs = null;

        /// <summary>
        /// Full paths of the checked Command rows. button_Command_Send_Click sets it just before
        /// opening the progress dialog, and the worker reads it through the page object. It is
        /// reset to null in the finally blocks once the dialog closes.
        /// </summary>
        private List<string> sendFileList;

        /// <summary>
        /// InitializeComponent must run before SetPageCallBack, because the callback table stores
        /// references to the controls and the tab pages are sized from them.
        /// </summary>
        public PageTest(FormMain parent)
        {
            InitializeComponent();
            sendFileList = null;
            InitPage(parent);
            SetPageCallBack();
        }

        private void SetPageCallBack()
        {
            // One entry per tab of tabControl_Test, matched by TabPageName. A null handler means
            // the tab has no such action, and the Interface Test entry is registered with Visible
            // false. For Command, ListViewObj is only a default: GetListViewObject returns the
            // list on the selected sub-tab instead. Each ItemFlag is the set of context menu bits
            // for that tab.
            pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction
                {
                    //***Command Sending***
                    TabPageName = "tabPage_Command",
                    TabControl = tabPage_Command,
                    SplitUpDown = splitContainer_Command,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = LoadSetting_Command,
                    SaveSetting = SaveSetting_Command,
                    SendClick = button_Command_Send_Click,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Command, //default listview source
                    Filter = "FILTER_ALL",
                    ItemFlag = Item_Add | Item_Delete | Item_Clear | Item_S1 |
                               Item_Import | Item_Export | Item_S2 |
                               Item_SelectAll | Item_RejectAlll | Item_InvertAll | Item_S3 |
                               Item_PastePath | Item_CopyFullPath | Item_OpenContainingFolder | Item_S4 |
                               Item_Send | Item_S5 |
                               Item_ChangeTabName,
                },
                new PageCallBackFunction
                {
                    //Image Compare
                    TabPageName = "tabPage_ImageCompare",
                    TabControl = tabPage_ImageCompare,
                    SplitUpDown = splitContainer_ImageCompare,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = LoadSetting_ImageCompare,
                    SaveSetting = SaveSetting_ImageCompare,
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_ImageCompare,
                    Filter = null,
                    ItemFlag = Item_Compare
                },
                new PageCallBackFunction
                {
                    //Interface Test
                    TabPageName = "tabPage_InterfaceTest",
                    TabControl = tabPage_InterfaceTest,
                    SplitUpDown = splitContainer_InterfaceTest,
                    SplitLeftRight = null,
                    Visible = false,
                    LoadSetting = LoadSetting_InterfaceTest,
                    SaveSetting = SaveSetting_InterfaceTest,
                    SendClick = button_InterfaceTest_Send_Click,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = button_InterfaceTest_Clear_Click,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Send | Item_Clear2 | Item_S5 | Item_Log | Item_StopLogging,
                },
            };
            SetTabPageSize(this.tabControl_Test);
        }

        private void PageTest_Load(object sender, EventArgs e)
        {
            // Settings are loaded from the base page's LoadSetting once the page has loaded, after
            // the constructor has built the controls and the callback table.
            LoadSetting();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The Delete key removes the selected rows of the current tab's list, wherever focus
            // is on the page. The key is still passed on to the base, so the focused control sees
            // it as well.
            if (Keys.Delete == keyData)
            {
                deleteToolStripMenuItem_Click(null, null);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override ListView GetListViewObject(string tabPageName)
        {
            if ("tabPage_Command" == tabPageName)
            {
                // Each Command sub-tab page holds only its ListView, as Controls[0], so this picks
                // the list on whichever of the five sub-tabs is selected.
                return tabControl_Command.TabPages[tabControl_Command.SelectedIndex].Controls[0] as ListView;
            }
            else
            {
                ListView lstv = base.GetListViewObject(tabPageName);
                return lstv;
            }
        }

        protected override ListView GetListViewObject(string tabPageName, ref string filter)
        {
            // The base call runs for every tab, so filter is whatever the base sets. Only the
            // returned list view is swapped for the Command tab, to the list on its selected
            // sub-tab.
            ListView lstv = base.GetListViewObject(tabPageName, ref filter);
            if ("tabPage_Command" == tabPageName)
            {
                lstv = tabControl_Command.TabPages[tabControl_Command.SelectedIndex].Controls[0] as ListView;
            }
            return lstv;
        }

        private bool AddItemToListView(string tabPageName, string str, bool check)
        {
            // The list is keyed by full path, so this lookup decides between adding a new row and
            // refreshing an existing one. A path that is already listed never makes a second row.
            ListViewItem listview_item = CheckItemFromListView(tabPageName, str);
            FileInfo fi = null;
            switch (tabPageName)
            {
                case "tabPage_Command":
                    fi = new FileInfo(str);
                    // A path that does not exist on disk returns false without any message.
                    // Callers such as Import, paste and drag-and-drop then go on to the next path.
                    if (!fi.Exists)
                    {
                        return false;
                    }
                    break;
                default:
                    // Only the Command tab holds file rows; any other tab name shows an error box
                    // and adds nothing.
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }
            // ViewItem_File carries the row values in the same shape the settings store them; Type
            // 0 is the only value this page writes.
            ViewItem_File f = new ViewItem_File();
            f.Text = fi.Name;
            f.ToolTipText = str;
            f.Checked = check;
            f.Type = 0;
            f.Folder = fi.DirectoryName;
            f.Size = (uint)fi.Length;

            if (null == listview_item)
            {
                AddItemToListView(tabPageName, f);
            }
            else
            {
                // An existing row keeps its own check box state, because the update rewrites only
                // its texts and not Checked.
                UpdateItemToListView(tabPageName, listview_item, f);
            }
            return true;
        }

        /// <summary>
        /// Builds one Command row from a ViewItem_File. It is also used directly by the settings
        /// loader for files that no longer exist, so their saved name, folder and size still
        /// appear.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_Command":
                    ViewItem_File vif = (ViewItem_File)viewItem_obj;
                    ListViewItem listview_item = new ListViewItem();
                    // Name is the lookup key and holds the full path. Column 0 is left with empty
                    // text so that it shows only the row's check box.
                    listview_item.Name = vif.ToolTipText;
                    listview_item.Text = "";
                    listview_item.ToolTipText = vif.ToolTipText;
                    listview_item.Checked = vif.Checked;
                    listview_item.SubItems.Add(vif.Text);
                    listview_item.SubItems.Add(vif.Folder);
                    // Size column text such as "1234 B"; SaveSetting_CommandFileList splits this
                    // on the space to get the number back.
                    listview_item.SubItems.Add(string.Format("{0:0} B", vif.Size));
                    ListView listview_source = GetListViewObject(tabPageName);
                    // Every file row goes into the first group named in Constant.strGereralType,
                    // which LosdSetting_CommandFileList creates on each of the five lists.
                    listview_item.Group = listview_source.Groups[Constant.strGereralType[0]];
                    listview_source.Items.Add(listview_item);
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private void UpdateItemToListView(string tabPageName, object listview_item, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_Command":
                    ViewItem_File vif = (ViewItem_File)viewItem_obj;
                    ListViewItem ltv = (ListViewItem)listview_item;
                    // Name is read before SubItems.Clear and written back after it, so the row
                    // keeps its full-path key for CheckItemFromListView lookups. The cleared
                    // columns are then added again in the same order as in a new row.
                    string tmp = ltv.Name;
                    ltv.SubItems.Clear();
                    ltv.Name = tmp;
                    ltv.Text = "";
                    ltv.SubItems.Add(vif.Text);
                    ltv.SubItems.Add(vif.Folder);
                    ltv.SubItems.Add(string.Format("{0:0} B", vif.Size));
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        private ListViewItem CheckItemFromListView(string tabPageName, string str)
        {
            ListView listview_source = GetListViewObject(tabPageName);
            if (null == listview_source) return null;
            // Items[key] looks up by Name, so the result is null when no row has that full path.
            return listview_source.Items[str];
        }

        private void RemoveItemFromListView(string tabPageName, string str)
        {
            ListViewItem listview_item = CheckItemFromListView(tabPageName, str);
            // A path that is not in the list is ignored.
            if (null == listview_item) return;
            ListView listview_source = GetListViewObject(tabPageName);
            if (null != listview_source)
            {
                listview_source.Items.Remove(listview_item);
            }
        }

        private void RemoveItemFromListView(string tabPageName, int index)
        {
            ListView listview_source = GetListViewObject(tabPageName);
            if (null != listview_source)
            {
                // The index refers to the list for the given tab; deleteToolStripMenuItem_Click
                // passes indexes taken from that same list.
                listview_source.Items.RemoveAt(index);
            }
        }

        private void SetListViewItemChecked(SelectType type)
        {
            // Works on the list shown for the selected outer tab; for Command, that is the list on
            // the selected sub-tab.
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (null == listview_source) return;
            // BeginUpdate and EndUpdate wrap the loop so the list repaints once rather than once
            // per row.
            listview_source.BeginUpdate();
            ListView.ListViewItemCollection listview_items = listview_source.Items;
            for (int i = 0; i < listview_items.Count; i++)
            {
                switch (type)
                {
                    case SelectType.SelectAll:
                        listview_items[i].Checked = true;
                        break;
                    case SelectType.RejectAll:
                        listview_items[i].Checked = false;
                        break;
                    case SelectType.InvertAll:
                        listview_items[i].Checked = !listview_items[i].Checked;
                        break;
                }
            }
            listview_source.EndUpdate();
        }

        #region ***Command***
        
        /// <summary>
        /// Rebuilds all five Command lists from the saved settings. Each sub-tab is selected in
        /// turn, because AddItemToListView finds its target list through GetListViewObject, which
        /// follows SelectedIndex. The tab control is hidden while this switching goes on, and the
        /// first sub-tab is selected again at the end.
        /// </summary>
        private void LosdSetting_CommandFileList(XML paraValue)
        {
            int index = 0;
            ViewItem_File[] listFile = null;
            tabControl_Command.Visible = false;
            foreach (TabPage tabpage in tabControl_Command.TabPages)
            {
                tabControl_Command.SelectedIndex = index;
                ListView listview_source = tabpage.Controls[0] as ListView;
                listview_source.BeginUpdate();
                // Clear removes columns as well as items, so the four columns and the groups are
                // built again on every load.
                listview_source.Clear();
                // Column 0 is 20 pixels wide and holds only the check boxes. Its header is painted
                // as a check box by listView_Command_DrawColumnHeader, so its title text is not
                // shown.
                ColumnHeader listview_column0 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_FILENAME"), TextAlign = HorizontalAlignment.Left, Width = 20 };
                ColumnHeader listview_column1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_FILENAME"), TextAlign = HorizontalAlignment.Left, Width = 200 };
                ColumnHeader listview_column2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_IN_FOLDER"), TextAlign = HorizontalAlignment.Left, Width = 300 };
                ColumnHeader listview_column3 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_SIZE"), TextAlign = HorizontalAlignment.Right, Width = 80 };
                listview_source.Columns.AddRange(new ColumnHeader[]
                {
                    listview_column0, listview_column1, listview_column2, listview_column3
                });
                listview_source.Groups.Clear();
                foreach (string str in Constant.strGereralType)
                {
                    listview_source.Groups.Add(str, GetResourceString.GetString(str));
                }
                // Sub-tab n takes its title from Test_Command_Group(n+1) and its files from the
                // matching Test_Command_List field, where index 0 uses the unnumbered list.
                switch (index)
                {
                    case 0:
                        tabControl_Command.TabPages[0].Text = paraValue.Test_Command_Group1;
                        listFile = paraValue.Test_Command_List;
                        break;
                    case 1:
                        tabControl_Command.TabPages[1].Text = paraValue.Test_Command_Group2;
                        listFile = paraValue.Test_Command_List2;
                        break;
                    case 2:
                        tabControl_Command.TabPages[2].Text = paraValue.Test_Command_Group3;
                        listFile = paraValue.Test_Command_List3;
                        break;
                    case 3:
                        tabControl_Command.TabPages[3].Text = paraValue.Test_Command_Group4;
                        listFile = paraValue.Test_Command_List4;
                        break;
                    case 4:
                        tabControl_Command.TabPages[4].Text = paraValue.Test_Command_Group5;
                        listFile = paraValue.Test_Command_List5;
                        break;
                    default:
                        listFile = null;
                        break;
                }
                if (null != listFile)
                {
                    foreach (ViewItem_File vif in listFile)
                    {
                        // Files still on disk are read again for their current name, folder and
                        // size, keeping the saved check state. Missing files are shown from the
                        // saved values, so they stay in the list.
                        if (File.Exists(vif.ToolTipText))
                        {
                            AddItemToListView("tabPage_Command", vif.ToolTipText, vif.Checked);
                        }
                        else
                        {
                            AddItemToListView("tabPage_Command", vif);
                        }
                    }
                }
                listview_source.EndUpdate();
                ++index;
            }
            tabControl_Command.SelectedIndex = 0;
            tabControl_Command.Visible = true;
        }
        /// <summary>
        /// Writes each sub-tab's title and rows back into para, one array per tab, in on-screen
        /// order.
        /// </summary>
        private void SaveSetting_CommandFileList(ref XML para)
        {
            int index = 0;
            // A ref local that the switch below points at the field for the current tab, so the
            // new array assigned to it lands in that tab's field of para.
            ref ViewItem_File[] listFile = ref para.Test_Command_List;
            foreach (TabPage tabpage in tabControl_Command.TabPages)
            {
                ListView listview_source = tabpage.Controls[0] as ListView;
                int item_count = listview_source.Items.Count;
                switch (index)
                {
                    case 0:
                        para.Test_Command_Group1 = tabControl_Command.TabPages[0].Text;
                        listFile = ref para.Test_Command_List;
                        break;
                    case 1:
                        para.Test_Command_Group2 = tabControl_Command.TabPages[1].Text;
                        listFile = ref para.Test_Command_List2;
                        break;
                    case 2:
                        para.Test_Command_Group3 = tabControl_Command.TabPages[2].Text;
                        listFile = ref para.Test_Command_List3;
                        break;
                    case 3:
                        para.Test_Command_Group4 = tabControl_Command.TabPages[3].Text;
                        listFile = ref para.Test_Command_List4;
                        break;
                    case 4:
                        para.Test_Command_Group5 = tabControl_Command.TabPages[4].Text;
                        listFile = ref para.Test_Command_List5;
                        break;
                    default:
                        listFile = null;
                        break;
                }
                // The array is rebuilt from the current rows, so an empty list saves an empty
                // array. Column 0 is skipped: the name, folder and size come from subitems 1 to 3.
                listFile = new ViewItem_File[item_count];
                for (int i = 0; i < item_count; i++)
                {
                    listFile[i] = new ViewItem_File();
                    listFile[i].Text = listview_source.Items[i].SubItems[1].Text;
                    listFile[i].ToolTipText = listview_source.Items[i].ToolTipText;
                    listFile[i].Checked = listview_source.Items[i].Checked;
                    listFile[i].Type = 0;
                    listFile[i].Folder = listview_source.Items[i].SubItems[2].Text;
                    // Size is parsed back from the display text: "1234 B" splits into "1234" and
                    // "B", and the first part is read as a base-10 uint, 1234.
                    string[] s = listview_source.Items[i].SubItems[3].Text.Split(' ');
                    listFile[i].Size = Convert.ToUInt32(s[0], 10);
                }
                ++index;
            }
        }
        /// <summary>
        /// Fills the Command controls from settings. Each number is checked against its control's
        /// range and, if outside it, replaced by the default from a new XML before being set, since
        /// NumericUpDown.Value rejects values outside Minimum..Maximum. Because paraValue is passed
        /// by ref, the corrected value also replaces the stored one.
        /// </summary>
        private void LoadSetting_Command(ref XML paraValue)
        {
            XML newSetting = new XML();
            // The file lists are loaded before the numeric limits are changed.
            LosdSetting_CommandFileList(paraValue);
            // The block size range follows the parent form's buffer size: its KB value becomes
            // both Minimum and the step. With a value of 2, Maximum is (2048 / 2) * 2 = 2048, and
            // the valid sizes are 2, 4, ... 2048.
            numericUpDown_Command_Blocksize.Minimum = (decimal)Common_Method.UnitConverter.ByteToKByte((uint)parentForm.MaxBufferSize);
            numericUpDown_Command_Blocksize.Increment = numericUpDown_Command_Blocksize.Minimum;
            numericUpDown_Command_Blocksize.Maximum = (new decimal(2048) / numericUpDown_Command_Blocksize.Minimum) * numericUpDown_Command_Blocksize.Minimum;
            // This check runs after Minimum and Maximum are changed, so a stored size is judged
            // against the buffer-based range.
            if (numericUpDown_Command_Blocksize.Minimum > paraValue.Test_Command_Blocksize || paraValue.Test_Command_Blocksize > numericUpDown_Command_Blocksize.Maximum)
            {
                paraValue.Test_Command_Blocksize = newSetting.Test_Command_Blocksize;
            }
            numericUpDown_Command_Blocksize.Value = paraValue.Test_Command_Blocksize;
            if (numericUpDown_Command_SleepTime_Blocksize.Minimum > paraValue.Test_Command_SleepTime_Blocksize || paraValue.Test_Command_SleepTime_Blocksize > numericUpDown_Command_SleepTime_Blocksize.Maximum)
            {
                paraValue.Test_Command_SleepTime_Blocksize = newSetting.Test_Command_SleepTime_Blocksize;
            }
            numericUpDown_Command_SleepTime_Blocksize.Value = paraValue.Test_Command_SleepTime_Blocksize;
            checkBox_Command_OpenCloseFile.Checked = paraValue.Test_Command_EnabledOpenCloseEachFile;
            if (numericUpDown_Command_SleepTime_SendFile.Minimum > paraValue.Test_Command_SleepTime_SendFile || paraValue.Test_Command_SleepTime_SendFile > numericUpDown_Command_SleepTime_SendFile.Maximum)
            {
                paraValue.Test_Command_SleepTime_SendFile = newSetting.Test_Command_SleepTime_SendFile;
            }
            numericUpDown_Command_SleepTime_SendFile.Value = paraValue.Test_Command_SleepTime_SendFile;
            checkBox_Command_OpenClosePort.Checked = paraValue.Test_Command_EnabledOpenCloseEachRound;
            if (numericUpDown_Command_RoundTimes.Minimum > paraValue.Test_Command_RoundTimes || paraValue.Test_Command_RoundTimes > numericUpDown_Command_RoundTimes.Maximum)
            {
                paraValue.Test_Command_RoundTimes = newSetting.Test_Command_RoundTimes;
            }
            numericUpDown_Command_RoundTimes.Value = paraValue.Test_Command_RoundTimes;
            if (numericUpDown_Command_SleepTime_RoundTime.Minimum > paraValue.Test_Command_SleepTime_RoundTime || paraValue.Test_Command_SleepTime_RoundTime > numericUpDown_Command_SleepTime_RoundTime.Maximum)
            {
                paraValue.Test_Command_SleepTime_RoundTime = newSetting.Test_Command_SleepTime_RoundTime;
            }
            numericUpDown_Command_SleepTime_RoundTime.Value = paraValue.Test_Command_SleepTime_RoundTime;
            checkBox_Command_GetSavePicture.Checked = paraValue.Test_Command_CheckedGetSavePicture;
            textBox_Command_SavePath.Text = paraValue.Test_Command_SavePath;
        }
        /// <summary>
        /// Copies the Command controls and the five file lists into setting.AppInfo.
        /// </summary>
        private void SaveSetting_Command()
        {
            XML app = setting.AppInfo;
            SaveSetting_CommandFileList(ref app);
            app.Test_Command_EnabledOpenCloseEachFile = checkBox_Command_OpenCloseFile.Checked;
            app.Test_Command_EnabledOpenCloseEachRound = checkBox_Command_OpenClosePort.Checked;
            app.Test_Command_SleepTime_SendFile = numericUpDown_Command_SleepTime_SendFile.Value;
            app.Test_Command_SleepTime_Blocksize = numericUpDown_Command_SleepTime_Blocksize.Value;
            app.Test_Command_SleepTime_RoundTime = numericUpDown_Command_SleepTime_RoundTime.Value;
            app.Test_Command_Blocksize = numericUpDown_Command_Blocksize.Value;
            app.Test_Command_RoundTimes = numericUpDown_Command_RoundTimes.Value;
            app.Test_Command_SavePath = textBox_Command_SavePath.Text;
            app.Test_Command_CheckedGetSavePicture = checkBox_Command_GetSavePicture.Checked;
        }

        #region *** Get Image ***
        /// <summary>
        /// Sends the enable request only while the flag says image mode is off and picture saving
        /// is ticked, then marks image mode as on. GetTrashData runs first so that stale bytes are
        /// not read as the reply. The reply must equal the request text exactly; otherwise the save
        /// box is cleared through Invoke, because this runs on the worker thread, and later picture
        /// reads in the run are skipped.
        /// </summary>
        private void EnableImageMode(FormMain myForm, PageTest myPage, BarcodePrinter_API.Comm.IPrinterConnection connection, ref bool disabledImageMode)
        {
            if (disabledImageMode && myPage.checkBox_Command_GetSavePicture.Checked)
            {
                myForm.GetTrashData(connection);
                string checkCommand = "\x1b\x1bimg S\r\n";
                string sendString = Constant.strSpecial + checkCommand + Constant.strExit;
                string response = myForm.GetResponse(connection, sendString, false);
                if (!checkCommand.Equals(response))
                {
                    myForm.Invoke(new System.Action(() => myPage.checkBox_Command_GetSavePicture.Checked = false));
                }
                // The flag is set even when the reply did not match, so no further enable request
                // is sent until DisableImageMode or a new connection resets it.
                disabledImageMode = false;
            }
        }
        /// <summary>
        /// Mirror of EnableImageMode: sends the disable request only while image mode is marked on
        /// and saving is ticked, then sets the flag back to off.
        /// </summary>
        private void DisableImageMode(FormMain myForm, PageTest myPage, BarcodePrinter_API.Comm.IPrinterConnection connection, ref bool disabledImageMode)
        {
            if (!disabledImageMode && myPage.checkBox_Command_GetSavePicture.Checked)
            {
                myForm.GetTrashData(connection);
                string checkCommand = "\x1b\x1bimg Z\r\n";
                string sendString = Constant.strSpecial + checkCommand + Constant.strExit;
                string response = myForm.GetResponse(connection, sendString, false);
                if (!checkCommand.Equals(response))
                {
                    myForm.Invoke(new System.Action(() => myPage.checkBox_Command_GetSavePicture.Checked = false));
                }
                disabledImageMode = true;
            }
        }
        #endregion

        /// <summary>
        /// Writes the full paths of every row on the selected Command sub-tab, checked or not, one
        /// per line. Check states and tab titles are not exported.
        /// </summary>
        private void button_Command_Export_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    sfd.FileName = "Export.txt";
                    sfd.Title = GetResourceString.GetString("TITLE_EXPORT");
                    sfd.Filter = GetResourceString.GetString("FILTER_TEXT");
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;
                    if (DialogResult.OK == sfd.ShowDialog())
                    {
                        ListView listview_source = GetListViewObject("tabPage_Command");
                        string[] lines = listview_source.Items.Cast<ListViewItem>().Select(item => item.ToolTipText).ToArray();
                        File.WriteAllLines(sfd.FileName, lines);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Each line of the chosen file is added as a checked row on the selected sub-tab. Lines
        /// naming missing files are skipped silently, and paths already listed are refreshed rather
        /// than duplicated.
        /// </summary>
        private void button_Command_Import_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    ofd.FileName = "";
                    ofd.Title = GetResourceString.GetString("TITLE_IMPORT");
                    ofd.Filter = GetResourceString.GetString("FILTER_TEXT");
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;
                    if (DialogResult.OK == ofd.ShowDialog())
                    {
                        string[] lines = File.ReadAllLines(ofd.FileName);
                        foreach (string str in lines)
                        {
                            AddItemToListView("tabPage_Command", str, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// The folder dialog starts at the current save path; Cancel leaves the path unchanged.
        /// </summary>
        private void button_Command_Select_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_Command_SavePath.Text;
                    fbd.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_PICTURE_DATA");
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        textBox_Command_SavePath.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Starts a command-send run for the checked rows of the selected sub-tab. Picture saving
        /// needs the USB port, so any other port is refused before anything else is checked.
        /// </summary>
        private void button_Command_Send_Click(object sender, EventArgs e)
        {
            if (checkBox_Command_GetSavePicture.Checked && "USB" != parentForm.CurrentPortName)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_SAVE_PICTURE_MODE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ListView listview_source = GetListViewObject("tabPage_Command");
            if (listview_source.CheckedItems.Count == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Snapshot of the checked paths in on-screen order; the worker reads this list instead
            // of touching the ListView.
            sendFileList = listview_source.CheckedItems.Cast<ListViewItem>().
                                    Select(item => item.ToolTipText).ToList<string>();

            try
            {
                ProgressForm p = new ProgressForm();
                p.DoWork += new ProgressForm.DoWorkEventHandler(this.CallBack_CommandSend);
                p.Argument = parentForm;
                p.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                p.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                p.Text = GetResourceString.GetString("TITLE_TEST");
                p.MessageBoxCaption = FormMain.appTitle;
                p.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                // ShowDialog blocks until the worker ends. On Abort, the parent's open file stream
                // and connection are closed here; Cancel and OK need no further work.
                DialogResult result = p.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                }
                else if (result == DialogResult.Abort)
                {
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
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Debug-only checks that the run left no stream or connection open on the parent
                // form.
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
                sendFileList = null;
            }
        }
        /// <summary>
        /// Worker for the command send. For each interface that CreateInterface yields, it runs
        /// RoundTimes rounds; each round sends every listed file in blocks, can read the printer's
        /// images back into a per-round folder, and may close and reopen the port between files and
        /// rounds. Cancellation is checked before each connection, file, block and image, and after
        /// each sleep.
        /// </summary>
        private void CallBack_CommandSend(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = (sender.Argument as FormMain);
            BarcodePrinter_API.Comm.IPrinterConnection connection = null;
            PageTest myPage = (myForm.CurrentPage as PageTest);
            byte[] readBuffer = myForm.ReadDataBuffer;
            byte[] imageData = null;
            // Local stream for the file being sent; the page's log field of the same name is not
            // used here.
            FileStream fs = null;
            List<string> fileList = myPage.sendFileList;
            string strFile = GetResourceString.GetString("FORMAT_FILE_TEST") + ", ";
            string strFormat;
            string errorString = "";

            int retryCounter;
            int retryImageCount;
            int totalCount = 0;
            int fileNameCounter;
            string source;
            string strSaveName;
            string fnnameWithFolderWithoutExtension = "";

            string _taskName, _response, _responseSum, sendString;
            string[] commands;
            int checkRequirement;
            int cmdLen;
            int cmdWid;
            int currentReadCount = 0;
            int ss_length = 0;
            int totalLength, sendLength;
            // True means image mode is marked off; EnableImageMode and DisableImageMode flip it,
            // and it is reset for each new connection.
            bool disabledImageMode = true;
            Stopwatch sw = new Stopwatch();
            try
            {
                // Starts at -1 and is passed by ref to CreateInterface. The loop returns when
                // counter is -1 after the call, and skips a pass that yields a null connection.
                int counter = -1;
                while (true)
                {
                    // The previous pass's connection is closed first, so each interface starts
                    // with a fresh connection.
                    if (null != connection)
                    {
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
                        ++counter;
                        // "{0}" is passed in as an argument, so strFormat keeps a {0} placeholder
                        // that later messages fill with a file name or a round label.
                        strFormat = string.Format(strFile, myForm.ConverProgressInfo(counter), "{0}", myPage.numericUpDown_Command_RoundTimes.Value);
                        errorString = string.Format(strFormat, GetResourceString.GetString("MSG_COMMAND"));
                        connection = myForm.CreateInterface(false, false, false, ref counter,
                        myForm.setting.AppInfo.Menu_ReadTimeout, myForm.setting.AppInfo.Menu_WriteTimeout, false);
                    }
                    catch (Exception ex)
                    {
                        // A failed connection is reported on the progress form and the loop moves
                        // on to the next one.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(errorString, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }
                    if (-1 == counter)
                    {
                        return;
                    }
                    if (null == connection)
                    {
                        continue;
                    }
                    myForm.GetTrashData(connection);
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(errorString));
                    disabledImageMode = true;
                    // The round count is read from the control on each check. For example, 3
                    // rounds over 2 files sends 6 files on each connection.
                    for (int roundTimes = 0; roundTimes < myPage.numericUpDown_Command_RoundTimes.Value; roundTimes++)
                    {
                        #region *** Create Folder ***
                        if (myPage.checkBox_Command_GetSavePicture.Checked)
                        {
                            // One folder per round under the save path, named by the 1-based round
                            // number: round 0 gives "00000001".
                            fnnameWithFolderWithoutExtension = Path.Combine(myPage.textBox_Command_SavePath.Text,
                                string.Format("{0:00000000}", (roundTimes + 1)));
                            Directory.CreateDirectory(fnnameWithFolderWithoutExtension);
                            sender.SetProgress(0, "Create Folder : " + Path.GetFileName(fnnameWithFolderWithoutExtension));
                        }
                        #endregion
                        // The retry allowance is chosen once per round and restored whenever a
                        // batch of images is read.
                        retryImageCount = checkBox_Command_GetLonger.Checked ? MaxRetryImageCount : 1;
                        sw.Reset();
                        sw.Start();
                        sender.SetProgress(0, string.Format(strFormat, "Round " + (roundTimes + 1).ToString()));
                        for (int i = 0; i < fileList.Count; i++)
                        {
                            sender.SetOtherMessage(string.Format("{0,10} / {1,-10}", i + 1, fileList.Count));
                            if (sender.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            EnableImageMode(myForm, myPage, connection, ref disabledImageMode);

                            source = fileList[i];
                            errorString = string.Format(strFormat, Path.GetFileName(source));
                            if (false == File.Exists(source))
                            {
                                sender.SetErrorProgress(0, CombineString.ExceptionForProgressBar(errorString, "Open fail."));
                                continue;
                            }
                            sender.SetProgress(0, errorString + "Send File Start");
                            // Debug-only check that the read buffer matches the block step that
                            // LoadSetting_Command set from the parent's buffer size.
                            Debug.Assert(readBuffer.Length == Common_Method.UnitConverter.KByteToByte((Int32)numericUpDown_Command_Blocksize.Increment));
                            // The stream is kept on the parent form as CurrentStream, so an abort
                            // and the finally block below can close it.
                            myForm.CurrentStream = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                            fs = myForm.CurrentStream;
                            totalLength = 0;
                            sendLength = 0;
                            while (true)
                            {
                                sender.SetProgress((long)totalLength, fs.Length);
                                if (sender.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }
                                // Reads at most one buffer; a count of zero marks the end of the
                                // file.
                                currentReadCount = fs.Read(readBuffer, 0, readBuffer.Length);
                                if (currentReadCount == 0)
                                {
                                    break;
                                }
                                connection.Write(readBuffer, 0, currentReadCount);
                                totalLength += currentReadCount;
                                // Pacing applies only when the sleep is not zero. sendLength
                                // counts bytes since the last pause; once it reaches the block
                                // size in bytes, the worker sleeps that many milliseconds and
                                // restarts the count. With a 4096-byte block and a 2048-byte
                                // buffer, it sleeps after every second write.
                                if (decimal.Zero != numericUpDown_Command_SleepTime_Blocksize.Value)
                                {
                                    sendLength += currentReadCount;
                                    if (sendLength >= Common_Method.UnitConverter.KByteToByte((int)numericUpDown_Command_Blocksize.Value))
                                    {
                                        Thread.Sleep((int)numericUpDown_Command_SleepTime_Blocksize.Value);
                                        sendLength = 0;
                                    }
                                }
                            }
                            myForm.CurrentStream.Close();
                            myForm.CurrentStream = null;
                            sender.SetProgress(100, errorString + "Send File End");

                            #region *** Read Image ***
                            if (myPage.checkBox_Command_GetSavePicture.Checked)
                            {
                                // Both counters restart for each file; fileNameCounter numbers
                                // every picture saved from this file across all batches.
                                retryCounter = fileNameCounter = 0;
                                System.Threading.Thread.Sleep(100);
                                // Sent once per file before polling starts; the matching
                                // Constant.byteExit goes out after the loop ends.
                                connection.Write(Constant.byteSpecial);
                                while (true)
                                {
                                    if (sender.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    myForm.GetTrashData(connection);

                                    Console.WriteLine("Send: <ESC><ESC>taskstatus");
                                    _response = myForm.GetResponse(connection, Constant.strTaskStatus, true);
                                    Console.WriteLine("Send: <ESC><ESC>img C");
                                    _taskName = "\x1b\x1bimg C";
                                    _responseSum = myForm.GetResponse(connection, _taskName + "\r\n", true);
                                    // The reply is comma-separated, and its first field must echo
                                    // the request. The second field is the picture count in hex,
                                    // so "1A" gives 26. If the echo does not match, totalCount
                                    // keeps the value from the last good reply.
                                    commands = _responseSum.Split(',');
                                    if (commands[0].Equals(_taskName))
                                    {
                                        totalCount = Convert.ToInt32(commands[1], 16);
                                    }

                                    // A zero count first uses up the allowed one-second retries.
                                    // After that, the loop ends only when the task status reply is
                                    // exactly "00,00,00"; any other status keeps it polling with
                                    // no further sleep until the run is cancelled.
                                    if (totalCount == 0)
                                    {
                                        if (retryCounter < retryImageCount)
                                        {
                                            ++retryCounter;
                                            Thread.Sleep(1000);
                                        }
                                        else if (_response.Equals("00,00,00"))
                                        {
                                            break;
                                        }
                                        continue;
                                    }
                                    sender.SetProgress(0, errorString + "Read Image Start");
                                    // Finding a batch restores the full retry allowance for the
                                    // next zero count.
                                    retryCounter = 0;
                                    for (int j = 0; j < totalCount; j++)
                                    {
                                        sender.SetProgress(j, totalCount);
                                        if (sender.CancellationPending)
                                        {
                                            e.Cancel = true;
                                            return;
                                        }
                                        cmdLen = 0;
                                        cmdWid = 0;
                                        // Each picture is saved as <round folder>\<source file
                                        // name>_<8-digit counter>, for example job_00000000 and
                                        // then job_00000001.
                                        strSaveName = Path.Combine(fnnameWithFolderWithoutExtension,
                                            Path.GetFileNameWithoutExtension(fileList[i]));
                                        strSaveName += string.Format("_{0:00000000}", fileNameCounter);
                                        ++fileNameCounter;

                                        _taskName = "\x1b\x1bimg D";
                                        sendString = _taskName + Constant.strExit;
                                        _response = myForm.GetResponse(connection, sendString, true);
                                        commands = _response.Split(',');
                                        checkRequirement = 0;
                                        if (commands[0].Equals(_taskName))
                                        {
                                            // The width field, in hex, is bytes per row and the
                                            // length field is rows. Width 0x64 and length 0x190
                                            // give 100 * 400 = 40000 bytes, saved as an 800 x 400
                                            // one-bit picture because each byte holds 8 pixels.
                                            cmdWid = Convert.ToInt32(commands[1], 16);
                                            cmdLen = Convert.ToInt32(commands[2], 16);
                                            checkRequirement = cmdWid * cmdLen;
                                        }
                                        // A size of zero, whether from a mismatched echo or zero
                                        // fields, skips the read, although the file counter has
                                        // already moved on.
                                        if (0 != checkRequirement)
                                        {
                                            // The buffer is kept across pictures and only ever
                                            // grown, so a small picture reuses a larger buffer;
                                            // the byte count passed to the save sets how much of
                                            // it is used.
                                            if (null == imageData || imageData.Length < checkRequirement)
                                            {
                                                imageData = new byte[checkRequirement];
                                            }
                                            ss_length = 0;
                                            do
                                            {
                                                // Read can return fewer bytes than requested, so the
                                                // loop continues at the offset reached until the
                                                // whole picture has arrived.
                                                currentReadCount = connection.Read(imageData, ss_length, checkRequirement - ss_length);
                                                ss_length += currentReadCount;
                                            } while (checkRequirement != ss_length);
                                            BitmapEx.Save1bppIndexed(strSaveName, ImageFormat.Png, imageData, checkRequirement, cmdWid * 8, cmdLen);
                                        }
                                    }
                                    sender.SetProgress(100, errorString + "Read Image End");
                                }
                                connection.Write(Constant.byteExit);
                            }
                            #endregion

                            #region ***Close Interface***
                            // Closes the port after each file when that option is ticked. Image
                            // mode is turned off first, so the next file's EnableImageMode sends
                            // the enable request again.
                            if (myPage.checkBox_Command_OpenCloseFile.Checked)
                            {
                                DisableImageMode(myForm, myPage, connection, ref disabledImageMode);
                                connection.Close();
                            }
                            
                            if (decimal.Zero != myPage.numericUpDown_Command_SleepTime_SendFile.Value)
                            {
                                // The sleep setting is in seconds with one decimal place: 1.5
                                // becomes 1500 ms.
                                int miniSec = Convert.ToInt32(1000 * myPage.numericUpDown_Command_SleepTime_SendFile.Value);
                                sender.SetProgress(100, string.Format("Sleep({0} ms) after each send file", miniSec));
                                Thread.Sleep(miniSec);
                            }
                            if (sender.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            // Reopens the port except after the last file; the end-of-round code
                            // reopens it for the next round.
                            if (myPage.checkBox_Command_OpenCloseFile.Checked && i != (fileList.Count - 1))
                            {
                                connection.Open();
                            }
                            #endregion
                        }
                        sw.Stop();
                        // The elapsed ticks are put into a DateTime only to print them as
                        // HH:mm:ss.fff, so 75.5 s shows "00:01:15.500". A run of a day or more
                        // shows only the remainder.
                        DateTime lastTime = new DateTime(sw.Elapsed.Ticks);
                        sender.SetProgress("Cost => " + lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));

                        // Closes the port after each round when that option is ticked, turning
                        // image mode off first.
                        if (myPage.checkBox_Command_OpenClosePort.Checked)
                        {
                            DisableImageMode(myForm, myPage, connection, ref disabledImageMode);
                            connection.Close();
                        }

                        if (decimal.Zero != myPage.numericUpDown_Command_SleepTime_RoundTime.Value)
                        {
                            int miniSec = Convert.ToInt32(1000 * myPage.numericUpDown_Command_SleepTime_RoundTime.Value);
                            sender.SetProgress(100, string.Format("Sleep({0} ms) after each round", miniSec));
                            Thread.Sleep(miniSec);
                        }
                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        // Reopens for the next round if either close option closed the port, but
                        // not after the last round.
                        if ((myPage.checkBox_Command_OpenCloseFile.Checked || myPage.checkBox_Command_OpenClosePort.Checked) && roundTimes != (myPage.numericUpDown_Command_RoundTimes.Value - 1))
                        {
                            connection.Open();
                        }
                    }
                    // Leaves the printer with image mode off before the loop closes this
                    // connection and asks for the next one.
                    DisableImageMode(myForm, myPage, connection, ref disabledImageMode);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole run; the elapsed time and the error are sent to the
                // progress form.
                sw.Stop();
                DateTime lastTime = new DateTime(sw.Elapsed.Ticks);
                sender.SetProgress("Cost => " + lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(errorString,
                                    ShowException.GetExceptionMessage(ex)));
            }
            finally
            {
                // A stream that is still open means the run stopped partway through a file. Image
                // mode is turned off and the file closed before the interface is closed.
                if (myForm.CurrentStream != null)
                {
                    DisableImageMode(myForm, myPage, connection, ref disabledImageMode);
                    myForm.CurrentStream.Close();
                    myForm.CurrentStream = null;
                }
                myForm.CloseInterface(connection, false, false);
            }
        }
        #endregion

        #region ***Image Compare***
        /// <summary>
        /// Rebuilds two columns and one group per entry of Constant.strCompareResult, then restores
        /// the three folder paths.
        /// </summary>
        private void LoadSetting_ImageCompare(ref XML paraValue)
        {
            listView_ImageCompare.BeginUpdate();
            listView_ImageCompare.Clear();
            ColumnHeader listview_column0 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_FILENAME"), TextAlign = HorizontalAlignment.Left, Width = 200 };
            ColumnHeader listview_column1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_IN_FOLDER"), TextAlign = HorizontalAlignment.Left, Width = 400 };
            listView_ImageCompare.Columns.AddRange(new ColumnHeader[] { listview_column0, listview_column1 });
            listView_ImageCompare.Groups.Clear();
            foreach (string str in Constant.strCompareResult)
            {
                listView_ImageCompare.Groups.Add(str, GetResourceString.GetString(str));
            }
            listView_ImageCompare.EndUpdate();
            textBox_ImageCompare_Contrast.Text = paraValue.Test_ImageCompare_Contrast;
            textBox_ImageCompare_Comparison.Text = paraValue.Test_ImageCompare_Comparison;
            textBox_ImageCompare_Result.Text = paraValue.Test_ImageCompare_Result;
        }
        private void SaveSetting_ImageCompare()
        {
            XML app = setting.AppInfo;
            app.Test_ImageCompare_Contrast = textBox_ImageCompare_Contrast.Text;
            app.Test_ImageCompare_Comparison = textBox_ImageCompare_Comparison.Text;
            app.Test_ImageCompare_Result = textBox_ImageCompare_Result.Text;
        }

        /// <summary>
        /// Collects every file under sDir, descending into subfolders. Errors are caught per folder
        /// and printed to the console, so an unreadable folder adds nothing while the rest of the
        /// tree is still searched.
        /// </summary>
        private void DirSearch(string sDir, List<string> lstFilesFound)
        {
            try
            {
                lstFilesFound.AddRange(Directory.GetFiles(sDir));
                foreach (string dd in Directory.GetDirectories(sDir))
                {
                    DirSearch(dd, lstFilesFound);
                }
            }
            catch (System.Exception excpt)
            {
                Console.WriteLine(excpt.Message);
            }
        }
        /// <summary>
        /// The row is built on the worker thread, and only the Add is passed to the UI thread
        /// through form.Invoke. The group is looked up by its name in the list's Groups.
        /// </summary>
        private void AddData(FormMain form, ListView listview, string fullfilename, string type)
        {
            ListViewItem ltvItem = new ListViewItem();
            ltvItem.Text = Path.GetFileName(fullfilename);
            ltvItem.ToolTipText = fullfilename;
            ltvItem.SubItems.Add(Path.GetDirectoryName(fullfilename));
            ltvItem.Group = listview.Groups[type];

            //The ListView control was created on a different thread than the thread that is trying to access it.
            form.Invoke(new System.Action(() => listview.Items.Add(ltvItem)));
        }
        /// <summary>
        /// Each of the three folder buttons opens the dialog at the current path and keeps that
        /// path if the dialog is cancelled.
        /// </summary>
        private void button_ImageCompare_Contrast_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_ImageCompare_Contrast.Text;
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        textBox_ImageCompare_Contrast.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        private void button_ImageCompare_Comparison_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_ImageCompare_Comparison.Text;
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        textBox_ImageCompare_Comparison.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        private void button_ImageCompare_Result_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_ImageCompare_Result.Text;
                    if (DialogResult.OK == fbd.ShowDialog())
                    {
                        textBox_ImageCompare_Result.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Clears old results first. If any two of the three folder texts are equal, compared as
        /// exact strings, the compare stops with a warning.
        /// </summary>
        private void button_ImageCompare_Compare_Click(object sender, EventArgs e)
        {
            listView_ImageCompare.Items.Clear();
            if (textBox_ImageCompare_Contrast.Text == textBox_ImageCompare_Comparison.Text ||
                textBox_ImageCompare_Contrast.Text == textBox_ImageCompare_Result.Text ||
                textBox_ImageCompare_Comparison.Text == textBox_ImageCompare_Result.Text)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_THREE_DIRECTORY_CANNOT_THE_SAME"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ProgressForm p = new ProgressForm();
                p.DoWork += new ProgressForm.DoWorkEventHandler(this.CallBack_ImageCompare);
                p.Argument = parentForm;
                p.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                p.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                p.Text = GetResourceString.GetString("TITLE_IMAGE_COMPARE");
                p.MessageBoxCaption = FormMain.appTitle;
                p.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult result = p.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                }
                else if (result == DialogResult.Abort)
                {
                }
                else if (result == DialogResult.OK)
                {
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
                sendFileList = null;
            }
        }
        /// <summary>
        /// Worker for the compare. It finds every file under the Contrast folder and pairs each one
        /// with the same relative path under the Comparison folder. BitmapEx.Compare's output
        /// picture is saved under Result, and each file is listed in a group.
        /// </summary>
        private void CallBack_ImageCompare(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain myForm = (sender.Argument as FormMain);
            PageTest myPage = (myForm.CurrentPage as PageTest);
            byte[] readBuffer = myForm.ReadDataBuffer;
            List<string> fileList = myPage.sendFileList;
            string strFile = GetResourceString.GetString("FORMAT_IMAGE_COMPARE") + ", ";
            string strShow = "";
            Bitmap contrast = null;
            Bitmap comparison = null;
            Bitmap result = null;
            bool same;
            Stopwatch sw = new Stopwatch();
            try
            {
                sw.Reset();
                sw.Start();
                strShow = GetResourceString.GetString("MSG_SEARCH_ALL_COMPARE_FILE") + ", ";
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strShow));
                List<string> FilesFound = new List<string>(0);
                // The whole tree is searched before any comparison, so progress can show a count
                // over the total.
                myPage.DirSearch(myPage.textBox_ImageCompare_Contrast.Text, FilesFound);
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                sw.Stop();
                DateTime lastTime = new DateTime(sw.Elapsed.Ticks);
                sender.SetProgress("Cost => " + lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
                sender.SetProgress(0, CombineString.FinishedMessageForProgressBar(strShow));

                string savedirectory;
                string savefilename;
                string grouptype;
                // The two output subfolders, "The Same" and "Difference", sit under the Result
                // path.
                string savepath_same = Path.Combine(myPage.textBox_ImageCompare_Result.Text, "The Same");
                string savepath_diff = Path.Combine(myPage.textBox_ImageCompare_Result.Text, "Difference");
                // The result folder and both subfolders are created up front; a picture's own
                // subfolder below them is made in the loop before its save.
                Directory.CreateDirectory(myPage.textBox_ImageCompare_Result.Text);
                Directory.CreateDirectory(savepath_same);
                Directory.CreateDirectory(savepath_diff);
                
                sw.Reset();
                sw.Start();

                long counter = 0;
                long total = FilesFound.Count;
                foreach (string filename in FilesFound)
                {
                    strShow = string.Format(strFile, filename);
                    sender.SetProgress(++counter, total);
                    sender.SetProgress(CombineString.StartMessageForProgressBar(strShow));
                    sender.SetOtherMessage(string.Format("{0,10} / {1,-10}", counter, total));
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Pairs files by text replacement: with Contrast C:\A and Comparison C:\B,
                    // C:\A\x\1.png maps to C:\B\x\1.png. Replace changes every occurrence of the
                    // Contrast text in the path.
                    savedirectory = filename.Replace(myPage.textBox_ImageCompare_Contrast.Text, myPage.textBox_ImageCompare_Comparison.Text);
                    try
                    {
                        // A file that cannot be loaded as a Bitmap, such as a non-picture, is
                        // listed under group 0 and not compared.
                        contrast = new Bitmap(filename);
                    }
                    catch
                    {
                        grouptype = Constant.strCompareResult[0];
                        myPage.AddData(myForm, myPage.listView_ImageCompare, filename, grouptype);
                        sender.SetProgress(CombineString.FinishedMessageForProgressBar(strShow));
                        continue;
                    }
                    bool check = File.Exists(savedirectory);
                    // A file with no partner passes null to Compare.
                    comparison = check ? new Bitmap(savedirectory) : null;
                    same = BitmapEx.Compare(contrast, comparison, out result);
                    // Both inputs are disposed as soon as the compare is done; only result is
                    // needed for the save.
                    if (null != contrast)
                    {
                        contrast.Dispose();
                        contrast = null;
                    }
                    if (null != comparison)
                    {
                        comparison.Dispose();
                        comparison = null;
                    }
                    // Compare's return value picks the target: true saves under "Difference" and
                    // lists the file in group 1, false saves under "The Same" in group 2. The path
                    // below the Contrast folder is kept.
                    savefilename = filename.Replace(myPage.textBox_ImageCompare_Contrast.Text, (same ? savepath_diff : savepath_same));
                    // Creates the mirrored subfolder before saving into it.
                    Directory.CreateDirectory(Path.GetDirectoryName(savefilename));
                    result.Save(savefilename);
                    grouptype = Constant.strCompareResult[(same ? 1 : 2)];
                    myPage.AddData(myForm, myPage.listView_ImageCompare, savefilename, grouptype);
                    sender.SetProgress(CombineString.FinishedMessageForProgressBar(strShow));
                }
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strShow,
                                    ShowException.GetExceptionMessage(ex)));
            }
            finally
            {
                // Disposes any input bitmap left open when an exception interrupted the loop.
                if (null != contrast)
                {
                    contrast.Dispose();
                    contrast = null;
                }
                if (null != comparison)
                {
                    comparison.Dispose();
                    comparison = null;
                }
                sw.Stop();
                DateTime lastTime = new DateTime(sw.Elapsed.Ticks);
                sender.SetProgress("Cost => " + lastTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
            }
        }
        #endregion

        #region ***Interface Test***
        /// <summary>
        /// Only the round count is range-checked and reset to a new XML's default; the sleep time
        /// is set as stored.
        /// </summary>
        private void LoadSetting_InterfaceTest(ref XML paraValue)
        {
            XML newSetting = new XML();
            if (numericUpDown_InterfaceTest_RoundTimes.Minimum > paraValue.Test_InterfaceTest_RoundTimes || numericUpDown_InterfaceTest_RoundTimes.Maximum < paraValue.Test_InterfaceTest_RoundTimes)
            {
                paraValue.Test_InterfaceTest_RoundTimes = newSetting.Test_InterfaceTest_RoundTimes;
            }
            numericUpDown_InterfaceTest_RoundTimes.Value = paraValue.Test_InterfaceTest_RoundTimes;
            numericUpDown_InterfaceTest_SleepTime_RoundTime.Value = paraValue.Test_InterfaceTest_SleepTime_RoundTime;
        }
        private void SaveSetting_InterfaceTest()
        {
            XML app = setting.AppInfo;
            app.Test_InterfaceTest_SleepTime_RoundTime = numericUpDown_InterfaceTest_SleepTime_RoundTime.Value;
            app.Test_InterfaceTest_RoundTimes = numericUpDown_InterfaceTest_RoundTimes.Value;
        }

        /// <summary>
        /// Adds a line to the text box and scrolls to it. While a log file is open, the same line
        /// is written to it as UTF-8. It touches UI controls, which is why the worker calls it
        /// through Invoke.
        /// </summary>
        private void AppendMessage(string message)
        {
            richTextBox_InterfaceTest_Text.AppendText(message + Environment.NewLine);
            richTextBox_InterfaceTest_Text.ScrollToCaret();
            if (fs != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(message + Environment.NewLine);
                fs.Write(bytes, 0, bytes.Length);
            }
        }
        /// <summary>
        /// isInit true is the idle state: Log enabled, Stop disabled, file closed. False starts
        /// logging: the buttons swap, and logFilename is opened in append mode unless a file is
        /// already open.
        /// </summary>
        private void SetButtonLog(bool isInit)
        {
            button_InterfaceTest_Log.Enabled = isInit;
            button_InterfaceTest_StopLogging.Enabled = !isInit;
            if (isInit)
            {
                if (null != fs)
                {
                    fs.Close();
                    fs = null;
                }
            }
            else
            {
                if (null == fs)
                {
                    fs = File.Open(logFilename, FileMode.Append);
                }
            }
        }
        /// <summary>
        /// Choosing the first test item forces the per-round close and reopen on; the other items
        /// leave that box as it is.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if(radioButton1.Checked)
            {
                checkBox_InterfaceTest_OpenClosePort.Checked = true;
            }
        }
        private void button_InterfaceTest_Send_Click(object sender, EventArgs e)
        {
            // The Multi-LAN port is refused before the test starts.
            if ("Multi-LAN" == parentForm.CurrentPortName)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_SUPPORT_MULTI_LAN_TO_READ"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ProgressForm p = new ProgressForm();
                p.DoWork += new ProgressForm.DoWorkEventHandler(this.CallBack_InterfaceTest);
                p.Argument = parentForm;
                p.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                p.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                p.Text = GetResourceString.GetString("TITLE_TEST");
                p.MessageBoxCaption = FormMain.appTitle;
                p.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult result = p.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                }
                else if (result == DialogResult.Abort)
                {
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
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
                sendFileList = null;
            }
        }
        /// <summary>
        /// Worker for the interface test. For each connection from CreateInterface, it runs
        /// RoundTimes rounds; each round sends the query chosen by the radio buttons, checks the
        /// reply length, and may close, sleep and reopen the port. Every status line goes both to
        /// the progress form and, through Invoke, to the text box and log.
        /// </summary>
        private void CallBack_InterfaceTest(ProgressForm sender, DoWorkEventArgs e)
        {
            string strShow;
            string strTemp;
            FormMain myForm = (sender.Argument as FormMain);
            BarcodePrinter_API.Comm.IPrinterConnection connection = null;
            PageTest myPage = (myForm.CurrentPage as PageTest);
            byte[] readBuffer = myForm.ReadDataBuffer;
            string strFile = GetResourceString.GetString("FORMAT_INTERFACE_TEST") + ", ";
            string strFormat;
            string errorString = "";
            long counter = 0;
            Stopwatch sw = new Stopwatch();
            try
            {
                int index = -1;
                while (true)
                {
                    if (null != connection)
                    {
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
                        ++index;
                        // strFormat keeps a {0} placeholder for round labels, and errorString
                        // fills it with the same progress info.
                        strFormat = string.Format(strFile, myForm.ConverProgressInfo(index), "{0}");
                        errorString = string.Format(strFormat, myForm.ConverProgressInfo(index));
                        connection = myForm.CreateInterface(false, false, false, ref index,
                            myForm.setting.AppInfo.Menu_ReadTimeout, myForm.setting.AppInfo.Menu_WriteTimeout, false);
                    }
                    catch (Exception ex)
                    {
                        // Connection failures are shown and logged, and then the next connection
                        // is tried.
                        strShow = CombineString.ExceptionForProgressBar(errorString,
                            ShowException.GetExceptionMessage(ex));
                        sender.SetErrorProgress(strShow);
                        this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));
                        continue;
                    }
                    if (-1 == index)
                    {
                        return;
                    }
                    if (null == connection)
                    {
                        continue;
                    }
                    myForm.GetTrashData(connection);
                    strShow = CombineString.StartMessageForProgressBar(errorString);
                    sender.SetProgress(0, strShow);
                    this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));
                    for (int i = 0; i < myPage.numericUpDown_InterfaceTest_RoundTimes.Value; i++)
                    {
                        sw.Reset();
                        sw.Start();
                        strShow = string.Format(strFormat, "Round " + (i + 1).ToString());
                        sender.SetProgress(0, strShow);
                        this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));

                        // Second item: sends ArgCommand.LastState() and expects a 35-character
                        // reply. Any other length throws and ends the whole test.
                        if (myPage.radioButton2.Checked)
                        {
                            this.Invoke(new System.Action(() => myPage.AppendMessage("Command: " + ArgCommand.LastState())));
                            strTemp = myPage.parentForm.GetResponse(connection, ArgCommand.LastState(), true);
                            this.Invoke(new System.Action(() => myPage.AppendMessage("Response: " + strTemp)));
                            if (strTemp.Length != 35)
                            {
                                throw new Exception(GetResourceString.GetString("MSG_DATA_FORMAT_WRONG_OR_DATA_ERROR"));
                            }
                        }
                        // Third item: sends ArgCommand.TildeHQES() with 144 as the expected length
                        // and requires exactly 144 characters back. With the first item nothing is
                        // sent, so a round only closes, sleeps and reopens the port.
                        if (myPage.radioButton3.Checked)
                        {
                            this.Invoke(new System.Action(() => myPage.AppendMessage("Command: " + ArgCommand.TildeHQES())));
                            strTemp = myPage.parentForm.GetResponse(connection, ArgCommand.TildeHQES(), 144);
                            this.Invoke(new System.Action(() => myPage.AppendMessage("Response: " + strTemp)));
                            if (strTemp.Length != 144)
                            {
                                throw new Exception(GetResourceString.GetString("MSG_DATA_FORMAT_WRONG_OR_DATA_ERROR"));
                            }
                        }
                        sw.Stop();
                        // counter sums the milliseconds of the query part of each round, because
                        // the sleep and reopen fall outside the stopwatch. It is printed as Total
                        // Cost in the finally block.
                        counter += sw.ElapsedMilliseconds;
                        strShow = "Cost => " + sw.ElapsedMilliseconds.ToString() + " ms";
                        sender.SetProgress(100, strShow);
                        this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));

                        if (checkBox_InterfaceTest_OpenClosePort.Checked)
                        {
                            // The close and reopen are read from this page's own check box.
                            connection.Close();
                        }
                        if (decimal.Zero != myPage.numericUpDown_InterfaceTest_SleepTime_RoundTime.Value)
                        {
                            int miniSec = Convert.ToInt32(1000 * myPage.numericUpDown_InterfaceTest_SleepTime_RoundTime.Value);
                            strShow = string.Format("Sleep({0} ms) after each round", miniSec);
                            sender.SetProgress(100, strShow);
                            this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));
                            Thread.Sleep(miniSec);
                        }
                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        if (checkBox_InterfaceTest_OpenClosePort.Checked)
                        {
                            // The port is reopened after every round while the box is ticked,
                            // including the last; the next pass of the outer loop then closes that
                            // connection.
                            connection.Open();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A query error ends the whole test, unlike a connection error; the cost of the
                // failed round is still reported.
                sw.Stop();
                strShow = "Cost => " + sw.ElapsedMilliseconds.ToString() + " ms";
                sender.SetProgress(strShow);
                this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));

                strShow = CombineString.ExceptionForProgressBar(errorString,
                                    ShowException.GetExceptionMessage(ex));
                sender.SetErrorProgress(strShow);
                this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));
            }
            finally
            {
                // The total is reported on every exit: normal end, cancel or error.
                strShow = Environment.NewLine + "Total Cost => " + counter.ToString() + " ms";
                sender.SetProgress(100, strShow);
                this.Invoke(new System.Action(() => myPage.AppendMessage(strShow)));
                if (myForm.CurrentStream != null)
                {
                    myForm.CurrentStream.Close();
                    myForm.CurrentStream = null;
                }
                myForm.CloseInterface(connection, false, false);
            }
        }
        private void button_InterfaceTest_Clear_Click(object sender, EventArgs e)
        {
            richTextBox_InterfaceTest_Text.Clear();
        }
        /// <summary>
        /// The chosen folder is kept in logDir for the next dialog, and logging starts at once
        /// through SetButtonLog(false). Cancel changes nothing.
        /// </summary>
        private void button_InterfaceTest_Log_Click(object sender, EventArgs e)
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
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        private void button_InterfaceTest_StopLogging_Click(object sender, EventArgs e)
        {
            SetButtonLog(true);
        }
        #endregion

        #region ***Drag & NumberFormat & Drop***
        /// <summary>
        /// When the user clears the box and leaves it, the text is rebuilt from Value. The format
        /// is built with string.Format, passing "{" and "}" as arguments so they stay literal. With
        /// one decimal place and no hex, it gives "{0:D.1}", which is then applied to Value cut to
        /// an int.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            if (string.IsNullOrEmpty(numericUpDown.Text))
            {
                string format = string.Format("{2}0:{0}.{1}{3}", numericUpDown.Hexadecimal ? "X" : "D", numericUpDown.DecimalPlaces, "{", "}");
                numericUpDown.Text = string.Format(format, (int)numericUpDown.Value);
            }
        }
        /// <summary>
        /// Copies the selected rows into a temporary ListView and drags that object.
        /// listView_DragEnter and listView_DragDrop recognise it by the ListView type name.
        /// </summary>
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListView listView = sender as ListView;
            ListView dragItems = new ListView();
            foreach (ListViewItem item in listView.SelectedItems)
            {
                dragItems.Items.Add((ListViewItem)item.Clone());
            }
            //以Move的效果啟動拖放操作開始
            this.DoDragDrop(dragItems, DragDropEffects.Move);
        }
        /// <summary>
        /// Files from the shell are accepted as Link and rows dragged from a list as Move; anything
        /// else is refused.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else if (e.Data.GetDataPresent(typeof(ListView).ToString()))
            {
                //允許移動
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                //不允許任何動作
                e.Effect = DragDropEffects.None;
            }
        }
        /// <summary>
        /// Dropped files: each existing path is added unchecked to the current tab's list through
        /// AddItemToListView, and only the Link effect set by DragEnter adds anything.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            ListView listView = (sender as ListView);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //如果是列舉檔案
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                listView.BeginUpdate();
                foreach (string file in files)
                {
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    try
                    {
                        switch (e.Effect)
                        {
                            case DragDropEffects.Link:
                                AddItemToListView(tabControl_Test.SelectedTab.Name, file, false);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                    }
                }
                listView.EndUpdate();
            }
            else if (e.Data.GetDataPresent(typeof(ListView).ToString()))
            {
                // Dropped rows: clones of the dragged rows are inserted, then the selected
                // originals are removed, which moves them.
                ListView dragItems = e.Data.GetData(typeof(ListView).ToString()) as ListView;
                if (dragItems.Items.Count == 0) return;
                try
                {
                    listView.BeginUpdate();
                    //捕獲滑鼠座標
                    Point p = listView.PointToClient(new Point(e.X, e.Y));
                    // 得到當前所指向專案的例項
                    ListViewItem draggedName = listView.GetItemAt(p.X, p.Y);
                    ListViewItem dragitem = null;

                    int index = 0;
                    // Dropping on empty space appends the clones at the end.
                    if (draggedName == null)
                    {
                        // 將拖來的名字新增到控制元件
                        for (int i = 0; i < dragItems.Items.Count; i++)
                        {
                            dragitem = dragItems.Items[i].Clone() as ListViewItem;
                            // The clone's Name is set from its tooltip path, so it keeps the
                            // full-path key used by Items[key] lookups.
                            dragitem.Name = dragitem.ToolTipText;
                            listView.Items.Add(dragitem);
                        }
                    }
                    else
                    {
                        // 找到所指向專案的索引號index
                        index = draggedName.Index;
                        // When moving down, the insert point goes one past the target so the rows
                        // land after it once the originals are removed. Dragging B onto D in
                        // A,B,C,D: index 3 > 1 becomes 4, giving A,B,C,D,B', then A,C,D,B'.
                        if (index > listView.SelectedItems[0].Index) index++;
                        // 插入條目 (倒序插入)
                        for (int i =dragItems.Items.Count - 1; i >= 0; i--)
                        {
                            // Inserting from last to first at one fixed index keeps the dragged
                            // rows in their original order.
                            dragitem = dragItems.Items[i].Clone() as ListViewItem;
                            dragitem.Name = dragitem.ToolTipText;
                            listView.Items.Insert(index, dragitem);
                        }
                    }
                    // 刪除
                    foreach (ListViewItem aa in listView.SelectedItems) listView.Items.Remove(aa);

                    // Every row after the last dropped clone is cloned, removed and added again at
                    // the end, one at a time, which leaves the order unchanged. Dragging D onto B
                    // gives A,D',B,C: selIndex is 2 and count is 2, so B moves to the end and then
                    // C, giving A,D',B,C again with fresh items.
                    int selIndex = listView.Items.IndexOf(dragitem) + 1;
                    int count = listView.Items.Count - selIndex;
                    while (count != 0)
                    {
                        ListViewItem dragitem2 = listView.Items[selIndex].Clone() as ListViewItem;
                        listView.Items.RemoveAt(selIndex);
                        dragitem2.Name = dragitem2.ToolTipText;
                        listView.Items.Add(dragitem2);
                        --count;
                    }
                    listView.EndUpdate();
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }
        #endregion

        #region ***Context Menu Strip***
        /// <summary>
        /// Opens a multi-select file dialog in the folder of the last row, or the process's current
        /// directory when the list is empty. The dialog filter is the resource string named by the
        /// filter that GetListViewObject returns.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int lvCount;
            string source = null;
            string strDialogFilter = null;
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name,
                ref strDialogFilter);
            if (listview_source == null) return;
            lvCount = listview_source.Items.Count;
            if (lvCount == 0)
            {
                source = System.Environment.CurrentDirectory;
            }
            else
            {
                source = Path.GetDirectoryName(listview_source.Items[lvCount - 1].ToolTipText);
            }
            strDialogFilter = GetResourceString.GetString(strDialogFilter);
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.InitialDirectory = source;
                    ofd.Filter = strDialogFilter;
                    ofd.FilterIndex = 1;
                    ofd.Multiselect = true;
                    ofd.RestoreDirectory = true;
                    if (DialogResult.OK == ofd.ShowDialog())
                    {
                        listview_source.BeginUpdate();
                        foreach (string str in ofd.FileNames)
                        {
                            AddItemToListView(tabControl_Test.SelectedTab.Name, str, false);
                        }
                        listview_source.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// SelectedIndices stays live: after each RemoveAt, the next selected row becomes entry 0,
        /// so removing entry 0 selCount times deletes them all. With rows 1 and 3 selected, row 1
        /// goes first, then the former row 3 at its new index 2.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (listview_source == null) return;
            listview_source.BeginUpdate();
            int selCount = listview_source.SelectedItems.Count;
            ListView.SelectedIndexCollection selectedIndexes = listview_source.SelectedIndices;
            string tabPageName = tabControl_Test.SelectedTab.Name;
            while (selCount != 0)
            {
                RemoveItemFromListView(tabPageName, selectedIndexes[0]);
                --selCount;
            }
            listview_source.EndUpdate();
        }
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (listview_source != null)
            {
                // Removes every row of the current list, leaving its columns and groups.
                listview_source.Items.Clear();
            }
        }
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the Send handler registered for the selected tab through the base page.
            RunClickHandler(tabControl_Test.SelectedTab.Name, ButtonType.Send, sender, e);
        }
        private void clear2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Test.SelectedTab.Name, ButtonType.Clear, sender, e);
        }
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Calls the Command tab's handlers directly; the menu shows Import and Export only for
            // that tab.
            button_Command_Import_Click(null, null);
        }
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Command_Export_Click(null, null);
        }
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.SelectAll);
        }
        private void rejectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.RejectAll);
        }
        private void invertAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.InvertAll);
        }
        private void compareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_ImageCompare_Compare_Click(null, null);
        }
        /// <summary>
        /// Only a shell file list on the clipboard is used, and each existing file is added
        /// unchecked. A plain-text clipboard only prints a console note.
        /// </summary>
        private void pastePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (listview_source != null)
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])data.GetData(DataFormats.FileDrop);
                    listview_source.BeginUpdate();
                    foreach (string file in files)
                    {
                        if (!File.Exists(file))
                        {
                            continue;
                        }
                        try
                        {
                            AddItemToListView(tabControl_Test.SelectedTab.Name, file, false);
                        }
                        catch (Exception ex)
                        {
                            ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                        }
                    }
                    listview_source.EndUpdate();
                }
                else
                {
                    Console.WriteLine("剪貼簿中沒有檔案拖放資料。");
                }
            }
        }
        /// <summary>
        /// Puts the selected rows' full paths on the clipboard in two forms: newline-joined text
        /// and a file-drop list. Paste Path on this page and a paste in Explorer can both use them,
        /// and the true argument keeps the data after the application exits.
        /// </summary>
        private void copyFullPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (listview_source != null)
            {
                try
                {
                    string[] urlNames = listview_source.SelectedItems.Cast<ListViewItem>().Select(item => item.Name).ToArray();
                    string urlNum = String.Join(Environment.NewLine, urlNames);
                    DataObject URLnum_DataObject = new DataObject();
                    URLnum_DataObject.SetText(urlNum);
                    System.Collections.Specialized.StringCollection URLname_StringCollection
                        = new System.Collections.Specialized.StringCollection();
                    URLname_StringCollection.AddRange(urlNames);
                    URLnum_DataObject.SetFileDropList(URLname_StringCollection);
                    Clipboard.SetDataObject(URLnum_DataObject, true);
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
        }
        /// <summary>
        /// Opens one Explorer window per distinct folder of the selected rows, so several files in
        /// the same folder open it only once.
        /// </summary>
        private void openContainingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (listview_source != null)
            {
                List<string> folders = new List<string>();
                foreach (ListViewItem item in listview_source.SelectedItems)
                {
                    string folder = Path.GetDirectoryName(item.Name);
                    if (!folders.Contains(folder))
                    {
                        folders.Add(folder);
                    }
                }
                foreach (string str in folders)
                {
                    System.Diagnostics.Process.Start("Explorer.exe", @"/n, /path," + str);
                }
            }
        }
        /// <summary>
        /// The names of the five text boxes map to sub-tabs 0 to 4. Typing renames the tab at once,
        /// and SaveSetting_CommandFileList later stores the titles.
        /// </summary>
        private void toolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            ToolStripTextBox xx = (sender as ToolStripTextBox);
            switch (xx.Name)
            {
                case "toolStripTextBox1":
                    tabControl_Command.TabPages[0].Text = xx.Text;
                    break;
                case "toolStripTextBox2":
                    tabControl_Command.TabPages[1].Text = xx.Text;
                    break;
                case "toolStripTextBox3":
                    tabControl_Command.TabPages[2].Text = xx.Text;
                    break;
                case "toolStripTextBox4":
                    tabControl_Command.TabPages[3].Text = xx.Text;
                    break;
                case "toolStripTextBox5":
                    tabControl_Command.TabPages[4].Text = xx.Text;
                    break;
            }
        }
        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_InterfaceTest_Log_Click(null, null);
        }
        private void stopLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_InterfaceTest_StopLogging_Click(null, null);
        }
        /// <summary>
        /// Shows each item whose bit is in the flag for the selected outer tab. The Image Compare
        /// tab's flag is only Item_Compare, so Compare is its only visible item. Visible and
        /// Enabled are set separately.
        /// </summary>
        private void contextMenuStrip_Command_Opening(object sender, CancelEventArgs e)
        {
            uint flag = GetContextMenuStripFlag(tabControl_Test.SelectedTab.Name);
            addToolStripMenuItem.Visible = (Item_Add & flag) > 0;
            deleteToolStripMenuItem.Visible = (Item_Delete & flag) > 0;
            clearToolStripMenuItem.Visible = (Item_Clear & flag) > 0;
            toolStripSeparator1.Visible = (Item_S1 & flag) > 0;

            importToolStripMenuItem.Visible = (Item_Import & flag) > 0;
            exportToolStripMenuItem.Visible = (Item_Export & flag) > 0;
            toolStripSeparator2.Visible = (Item_S2 & flag) > 0;

            selectAllToolStripMenuItem.Visible = (Item_SelectAll & flag) > 0;
            rejectAllToolStripMenuItem.Visible = (Item_RejectAlll & flag) > 0;
            invertAllToolStripMenuItem.Visible = (Item_InvertAll & flag) > 0;
            toolStripSeparator3.Visible = (Item_S3 & flag) > 0;

            IDataObject fcdata = Clipboard.GetDataObject();
            pastePathToolStripMenuItem.Visible = (Item_PastePath & flag) > 0;
            // Paste Path is greyed out unless the clipboard holds a shell file list.
            pastePathToolStripMenuItem.Enabled = fcdata.GetDataPresent(DataFormats.FileDrop);

            ListView listview_source = GetListViewObject(tabControl_Test.SelectedTab.Name);
            copyFullPathToolStripMenuItem.Visible = (Item_CopyFullPath & flag) > 0;
            // Copy Full Path and Open Containing Folder need at least one selected row.
            copyFullPathToolStripMenuItem.Enabled = listview_source != null ? listview_source.SelectedItems.Count > 0 : false;
            openContainingFolderToolStripMenuItem.Visible = (Item_OpenContainingFolder & flag) > 0;
            openContainingFolderToolStripMenuItem.Enabled = listview_source != null ? listview_source.SelectedItems.Count > 0 : false;
            toolStripSeparator4.Visible = (Item_S4 & flag) > 0;

            sendToolStripMenuItem.Visible = (Item_Send & flag) > 0;
            clear2ToolStripMenuItem.Visible = (Item_Clear2 & flag) > 0;
            toolStripSeparator5.Visible = (Item_S5 & flag) > 0;

            compareToolStripMenuItem.Visible = (Item_Compare & flag) > 0;
            toolStripSeparator6.Visible = (Item_S6 & flag) > 0;
            changeTabNameToolStripMenuItem.Visible = (Item_ChangeTabName & flag) > 0;
            // The text boxes are refilled with the current sub-tab titles each time the menu
            // opens. This raises toolStripTextBox_TextChanged, which writes the same titles back.
            toolStripTextBox1.Text = tabControl_Command.TabPages[0].Text;
            toolStripTextBox2.Text = tabControl_Command.TabPages[1].Text;
            toolStripTextBox3.Text = tabControl_Command.TabPages[2].Text;
            toolStripTextBox4.Text = tabControl_Command.TabPages[3].Text;
            toolStripTextBox5.Text = tabControl_Command.TabPages[4].Text;

            toolStripSeparator7.Visible = (Item_S7 & flag) > 0;
            logToolStripMenuItem.Visible = (Item_Log & flag) > 0;
            stopLoggingToolStripMenuItem.Visible = (Item_StopLogging & flag) > 0;
        }
        /// <summary>
        /// Column 0's header is painted as a check box whose state is the column's Tag. A missing
        /// Tag converts to false, and a Tag that cannot be converted is caught and also treated as
        /// false. Other headers draw normally.
        /// </summary>
        private void listView_Command_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.DrawBackground();
                bool selected = false;
                try
                {
                    selected = Convert.ToBoolean(e.Header.Tag);
                }
                catch (Exception) { }
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + 5), selected ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
            else
            {
                e.DrawDefault = true;
            }

        }
        private void listView_Command_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Rows use default drawing; only column 0's header is painted by hand.
            e.DrawDefault = true;
        }
        private void listView_Command_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// Clicking column 0 flips its Tag and sets every row's check box to the new state, then
        /// Invalidate repaints the header check box. Clicks on other columns do nothing.
        /// </summary>
        private void listView_Command_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView self = sender as ListView;
            if (e.Column == 0)
            {
                bool selected = false;
                try
                {
                    selected = Convert.ToBoolean(self.Columns[e.Column].Tag);
                }
                catch (Exception) { }
                self.Columns[e.Column].Tag = !selected;
                foreach (ListViewItem item in self.Items) item.Checked = !selected;
                self.Invalidate();
            }
        }
        #endregion
    }
}

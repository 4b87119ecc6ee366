/*
 * Creates the tool page and builds a table of per-tab callbacks that ties each tab to its load,
 * save and button handlers and to a bit mask of context-menu entries. On load, it removes hidden
 * tabs, loads settings and sets the status and log buttons to idle. Context-menu clicks are routed
 * to the selected tab's handlers. The Opening handler shows menu entries by mask and, on the
 * Status tab, copies the enabled state of the Status buttons. The status list is kept at exactly
 * one checked item, and any change of check or a switch away from the Status tab stops a running
 * status read.
 */
using Common_Method;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageTool : PageBase
    {
        /// <summary>
        /// InitializeComponent must run first, because SetPageCallBack stores references to the
        /// controls it creates.
        /// </summary>
        public PageTool(FormMain parent)
        {
            InitializeComponent();
            InitPage(parent);
            SetPageCallBack();
        }
        /// <summary>
        /// One bit per context-menu entry, in menu order. S1 to S3 are the separators. A tab's
        /// ItemFlag ORs together the entries it shows.
        /// </summary>
        private uint Item_Send = 0x00000001;
        private uint Item_Get = 0x00000002;
        private uint Item_Stop = 0x00000004;
        private uint Item_Clear = 0x00000008;
        private uint Item_S1 = 0x00000010;
        private uint Item_SendFile = 0x00000020;
        private uint Item_S2 = 0x00000040;
        private uint Item_SelectAll = 0x00000080;
        private uint Item_S3 = 0x00000100;
        private uint Item_Log = 0x00000200;
        private uint Item_StopLogging = 0x00000400;
        /// <summary>
        /// One entry per tab. A null handler means that tab has no such action. The Status mask
        /// combines bits 0x2 through 0x400, giving 0x7FE: every entry except Send.
        /// </summary>
        private void SetPageCallBack()
        {
            pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction
                {
                    TabPageName=tabPage_SingleCommand.Name,
                    TabControl=tabPage_SingleCommand,
                    SplitUpDown=splitContainer_SingleCommand,
                    SplitLeftRight=null,
                    Visible=true,
                    LoadSetting=LoadSetting_SingleCommand,
                    SaveSetting=SaveSetting_SingleCommand,
                    SendClick=button_SingleCommand_Send_Click,
                    GetClick=null,
                    StopClick=null,
                    ClearClick=null,
                    ListViewObj=null,
                    Filter=null,
                    ItemFlag=Item_Send,
                },
                new PageCallBackFunction
                {
                    TabPageName=tabPage_Status.Name,
                    TabControl=tabPage_Status,
                    SplitUpDown=splitContainer_Status,
                    SplitLeftRight=splitContainer_Status_RightLeft,
                    Visible=true,
                    LoadSetting=LoadSetting_Status,
                    SaveSetting=SaveSetting_Status,
                    SendClick=null,
                    GetClick=button_Status_Get_Click,
                    StopClick=button_Status_Stop_Click,
                    ClearClick=button_Status_Clear_Click,
                    ListViewObj=null,
                    Filter=null,
                    ItemFlag=Item_Get|Item_Stop|Item_Clear|Item_S1|Item_SendFile|Item_S2|Item_SelectAll|Item_S3|Item_Log|Item_StopLogging,
                },
                new PageCallBackFunction
                {
                    TabPageName=tabPage_USBMonitor.Name,
                    TabControl=tabPage_USBMonitor,
                    SplitUpDown=splitContainer_USBMonitor,
                    SplitLeftRight=null,
                    Visible=true,
                    LoadSetting=LoadSetting_USBMonitor,
                    SaveSetting=SaveSetting_USBMonitor,
                    SendClick=null,
                    GetClick=null,
                    StopClick=null,
                    ClearClick=button_USBMonitor_Clear_Click,
                    ListViewObj=null,
                    Filter=null,
                    ItemFlag=Item_Clear,
                },
            };
            // Sizing runs after the table exists.
            SetTabPageSize(tabControl_Tool);
        }
        /// <summary>
        /// Order: drop hidden tabs, load settings, then put the status and log buttons in the idle,
        /// not-logging state.
        /// </summary>
        private void PageTool_Load(object sender, EventArgs e)
        {
            ChangePage(parentForm.EmulationValue);
            LoadSetting();
            SetButtonStatus(true);
            SetButtonLog(true);
        }
        /// <summary>
        /// Hides the tab control while it removes each tab whose entry has Visible false, found by
        /// page name. Removal errors are swallowed. With the table above every entry is visible, so
        /// no tab is removed.
        /// </summary>
        public void ChangePage(int emulation)
        {
            tabControl_Tool.Visible = false;
            foreach (var d in pageCallBack)
                try
                {
                    if (!d.Visible)
                        tabControl_Tool.Controls.RemoveByKey(d.TabPageName);
                }
                catch
                {
                }
            tabControl_Tool.Visible = true;
        }
        /// <summary>
        /// Only the Status tab is handled. The item's Name keeps the resource key that
        /// button_Status_Get_Click matches against, while Text and tooltip are localized. All items
        /// go into the first status group.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_Status":
                    CommandDataEx ss = viewItem_obj as CommandDataEx;
                    System.Windows.Forms.ListViewItem ostatus_lvi = new System.Windows.Forms.ListViewItem();
                    ostatus_lvi.Name = ss.Name;
                    ostatus_lvi.Text = GetResourceString.GetString(ss.Name);
                    ostatus_lvi.ToolTipText = GetResourceString.GetString(ss.ToolTipText);
                    ostatus_lvi.Group = listView_Status.Groups[Constant.strStatusInfo[0]];
                    listView_Status.Items.Add(ostatus_lvi);
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }
        #region 功能
        /// <summary>
        /// If the user left the box empty, the text is rewritten from Value. The format is built
        /// from Hexadecimal and DecimalPlaces, e.g. "{0:D.1}" for a decimal box with one place, and
        /// Value is cast to int.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown nudObj = (sender as NumericUpDown);
            if (string.IsNullOrEmpty(nudObj.Text))
            {
                string format = string.Format("{2}0:{0}.{1}{3}", nudObj.Hexadecimal ? "X" : "D", nudObj.DecimalPlaces, '{', '}');
                nudObj.Text = string.Format(format, (int)nudObj.Value);
            }
        }
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            SetComboBoxDropDownWidth(sender, e);
        }

        /// <summary>
        /// Any check change first stops a running status read. Checking an item unchecks the
        /// others; their own events then see one item still checked and do nothing. Unchecking the
        /// last checked item checks it again, so exactly one stays checked.
        /// </summary>
        private void listView_Status_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListView listView = sender as ListView;
            parentForm.StopGetStatusData();
            if (e.Item.Checked)
            {
                foreach (ListViewItem lsvItem in listView.CheckedItems)
                {
                    if (lsvItem.Index != e.Item.Index)
                        lsvItem.Checked = false;
                }
            }
            else
            {
                if (listView.CheckedItems.Count == 0)
                    e.Item.Checked = true;
            }
        }

        /// <summary>
        /// Leaving the Status tab stops its read through the Stop handler.
        /// </summary>
        private void tabControl_Tool_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            if ("tabPage_Status" == tabControl.SelectedTab.Name)
                return;
            RunClickHandler("tabPage_Status", ButtonType.Stop, null, null);
        }

        /// <summary>
        /// The Send, Get, Stop and Clear entries run the selected tab's handler for that button.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name, ButtonType.Get, sender, e);
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name, ButtonType.Stop, sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name, ButtonType.Clear, sender, e);
        }

        /// <summary>
        /// The Send File, Log and Stop Logging entries call the Status handlers directly; those
        /// handlers ignore their arguments.
        /// </summary>
        private void sendFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_SendFile_Click(null, null);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBox_Status_Text.SelectAll();
            richTextBox_Status_Text.Focus();
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_Log_Click(null, null);
        }

        private void stopLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_StopLogging_Click(null, null);
        }

        /// <summary>
        /// Visibility comes from the selected tab's ItemFlag. On the Status tab each entry's
        /// enabled state copies its button, so the menu cannot start a second read. Other tabs
        /// force the shown entries to enabled; Log entries are hidden there, so they are not reset.
        /// </summary>
        private void contextMenuStrip_Tool_Opening(object sender, CancelEventArgs e)
        {
            uint flag = GetContextMenuStripFlag(tabControl_Tool.SelectedTab.Name);
            sendToolStripMenuItem.Visible = (Item_Send & flag) != 0x00;
            getToolStripMenuItem.Visible = (Item_Get & flag) != 0x00;
            stopToolStripMenuItem.Visible = (Item_Stop & flag) != 0x00;
            clearToolStripMenuItem.Visible = (Item_Clear & flag) != 0x00;
            toolStripSeparator1.Visible = (Item_S1 & flag) != 0x00;
            sendFileToolStripMenuItem.Visible = (Item_SendFile & flag) != 0x00;
            toolStripSeparator2.Visible = (Item_S2 & flag) != 0x00;
            selectAllToolStripMenuItem.Visible = (Item_SelectAll & flag) != 0x00;
            toolStripSeparator3.Visible = (Item_S3 & flag) != 0x00;
            logToolStripMenuItem.Visible = (Item_Log & flag) != 0x00;
            stopLoggingToolStripMenuItem.Visible = (Item_StopLogging & flag) != 0x00;
            if (tabControl_Tool.SelectedTab.Name == "tabPage_Status")
            {
                getToolStripMenuItem.Enabled = button_Status_Get.Enabled;
                stopToolStripMenuItem.Enabled = button_Status_Stop.Enabled;
                clearToolStripMenuItem.Enabled = button_Status_Clear.Enabled;
                sendFileToolStripMenuItem.Enabled = button_Status_SendFile.Enabled;
                logToolStripMenuItem.Enabled = button_Status_Log.Enabled;
                stopLoggingToolStripMenuItem.Enabled = button_Status_StopLogging.Enabled;
            }
            else
            {
                getToolStripMenuItem.Enabled = true;
                stopToolStripMenuItem.Enabled = true;
                clearToolStripMenuItem.Enabled = true;
                sendFileToolStripMenuItem.Enabled = true;
            }
        }
        #endregion

        #region Designer generated code

        private System.Windows.Forms.TabControl tabControl_Tool;
        private System.Windows.Forms.TabPage tabPage_SingleCommand;
        private System.Windows.Forms.SplitContainer splitContainer_SingleCommand;
        private System.Windows.Forms.Button button_SingleCommand_Send;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tool;
        private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox_SingleCommand;
        private System.Windows.Forms.RadioButton radioButton_Reboot;
        private System.Windows.Forms.RadioButton radioButton_MediaCalibration;
        private System.Windows.Forms.ComboBox comboBox_MediaCalibration;
        private System.Windows.Forms.RadioButton radioButton_ChangeEmulation;
        private System.Windows.Forms.ComboBox comboBox_SelectEmulation;
        private System.Windows.Forms.ComboBox comboBox_RibbonCalibration;
        private System.Windows.Forms.RadioButton radioButton_RibbonCalibration;
        private System.Windows.Forms.Label label_mm;
        /// <summary>
        /// Ribbon length runs from 0 to 999.9 mm in steps of 0.5. In decimal(9999,0,0,65536) the
        /// last value encodes a scale of one decimal place.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Ribbon_Length;
        private System.Windows.Forms.RadioButton radioButton_SelfTest;
        private System.Windows.Forms.RadioButton radioButton_ResetCommand;
        private System.Windows.Forms.TabPage tabPage_Status;
        private System.Windows.Forms.SplitContainer splitContainer_Status;
        private System.Windows.Forms.Button button_Status_Get;
        private System.Windows.Forms.Button button_Status_Stop;
        private System.Windows.Forms.Button button_Status_Clear;
        private System.Windows.Forms.SplitContainer splitContainer_Status_RightLeft;
        private System.Windows.Forms.ListView listView_Status;
        private System.Windows.Forms.RichTextBox richTextBox_Status_Text;
        private System.Windows.Forms.RadioButton radioButton_ClearStorage;
        private System.Windows.Forms.ComboBox comboBox_ClearStorage;
        private System.Windows.Forms.Label label_Pitch;
        private System.Windows.Forms.RadioButton radioButton_CutAction;
        private System.Windows.Forms.ComboBox comboBox_CutAction;
        private System.Windows.Forms.Button button_Status_SendFile;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem sendFileToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_HexDump;
        private System.Windows.Forms.RadioButton radioButton_Kic;
        private System.Windows.Forms.RadioButton radioButton_Softwarekey;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_AGCAUTO;
        private System.Windows.Forms.ComboBox comboBox_AGC;
        private System.Windows.Forms.Label label_Level;
        private System.Windows.Forms.NumericUpDown numericUpDown_AGC_Level;
        private System.Windows.Forms.RadioButton radioButton_AGC;
        private System.Windows.Forms.Button button_Status_StopLogging;
        private System.Windows.Forms.Button button_Status_Log;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopLoggingToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_Tracking;
        private System.Windows.Forms.ComboBox comboBox_Tracking;
        private System.Windows.Forms.Label label_SleepTime;
        private System.Windows.Forms.RadioButton radioButton_SleepTime;
        /// <summary>
        /// Sleep time runs from 0 to 120 in whole units.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_SleepTime;
        /// <summary>
        /// Hidden at load. Its radios only clear the main radios through
        /// radioButton_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_SingleCommand_Internal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SingleCommand_Internal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_SingleCommand;
        private System.Windows.Forms.RadioButton radioButton_CID;
        private System.Windows.Forms.RadioButton radioButton_SPECID;
        private System.Windows.Forms.TextBox textBox_SPECID;
        private System.Windows.Forms.RadioButton radioButton_SensorOffset;
        private System.Windows.Forms.ComboBox comboBox_SensorOffset;
        private System.Windows.Forms.NumericUpDown numericUpDown_SensorOffset_Length;
        private System.Windows.Forms.Label label_mm2;
        private System.Windows.Forms.Label label_Pitch2;
        private System.Windows.Forms.TabPage tabPage_USBMonitor;
        private System.Windows.Forms.SplitContainer splitContainer_USBMonitor;
        private System.Windows.Forms.Button button_USBMonitor_Clear;
        private System.Windows.Forms.RichTextBox richTextBox_USBMonitor_Text;
        private System.Windows.Forms.ToolStripMenuItem getToolStripMenuItem;
        private System.Windows.Forms.RadioButton radioButton_Rmini;
        private System.Windows.Forms.RadioButton radioButton_SensorOffsetUser;
        private System.Windows.Forms.ComboBox comboBox_SensorOffsetUser;
        private System.Windows.Forms.Label label_Pitch3;
        /// <summary>
        /// Sensor offset runs from -1.5 to 1.5 mm in steps of 0.1. The minimum's last int carries
        /// both the sign bit and the scale.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_SensorOffsetUser_Length;
        private System.Windows.Forms.Label label_mm3;
        private System.Windows.Forms.RadioButton radioButton_WinUSB;
        private System.Windows.Forms.ComboBox comboBox_WinUSB;
        private System.Windows.Forms.RadioButton radioButton_ResetWebPassword;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTool));
            this.splitContainer_SingleCommand = new System.Windows.Forms.SplitContainer();
            this.button_SingleCommand_Send = new System.Windows.Forms.Button();
            this.groupBox_SingleCommand_Internal = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_SingleCommand_Internal = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_Softwarekey = new System.Windows.Forms.RadioButton();
            this.radioButton_Kic = new System.Windows.Forms.RadioButton();
            this.radioButton_AGCAUTO = new System.Windows.Forms.RadioButton();
            this.radioButton_AGC = new System.Windows.Forms.RadioButton();
            this.label_Level = new System.Windows.Forms.Label();
            this.comboBox_AGC = new System.Windows.Forms.ComboBox();
            this.numericUpDown_AGC_Level = new System.Windows.Forms.NumericUpDown();
            this.radioButton_SensorOffset = new System.Windows.Forms.RadioButton();
            this.comboBox_SensorOffset = new System.Windows.Forms.ComboBox();
            this.label_Pitch2 = new System.Windows.Forms.Label();
            this.numericUpDown_SensorOffset_Length = new System.Windows.Forms.NumericUpDown();
            this.label_mm2 = new System.Windows.Forms.Label();
            this.radioButton_SPECID = new System.Windows.Forms.RadioButton();
            this.textBox_SPECID = new System.Windows.Forms.TextBox();
            this.radioButton_CID = new System.Windows.Forms.RadioButton();
            this.radioButton_Rmini = new System.Windows.Forms.RadioButton();
            this.radioButton_ResetWebPassword = new System.Windows.Forms.RadioButton();
            this.groupBox_SingleCommand = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_SingleCommand = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton_Reboot = new System.Windows.Forms.RadioButton();
            this.radioButton_ResetCommand = new System.Windows.Forms.RadioButton();
            this.radioButton_SelfTest = new System.Windows.Forms.RadioButton();
            this.radioButton_ChangeEmulation = new System.Windows.Forms.RadioButton();
            this.comboBox_SelectEmulation = new System.Windows.Forms.ComboBox();
            this.radioButton_MediaCalibration = new System.Windows.Forms.RadioButton();
            this.comboBox_MediaCalibration = new System.Windows.Forms.ComboBox();
            this.radioButton_RibbonCalibration = new System.Windows.Forms.RadioButton();
            this.comboBox_RibbonCalibration = new System.Windows.Forms.ComboBox();
            this.label_Pitch = new System.Windows.Forms.Label();
            this.numericUpDown_Ribbon_Length = new System.Windows.Forms.NumericUpDown();
            this.label_mm = new System.Windows.Forms.Label();
            this.radioButton_HexDump = new System.Windows.Forms.RadioButton();
            this.radioButton_SleepTime = new System.Windows.Forms.RadioButton();
            this.numericUpDown_SleepTime = new System.Windows.Forms.NumericUpDown();
            this.label_SleepTime = new System.Windows.Forms.Label();
            this.radioButton_Tracking = new System.Windows.Forms.RadioButton();
            this.comboBox_Tracking = new System.Windows.Forms.ComboBox();
            this.radioButton_CutAction = new System.Windows.Forms.RadioButton();
            this.comboBox_CutAction = new System.Windows.Forms.ComboBox();
            this.radioButton_ClearStorage = new System.Windows.Forms.RadioButton();
            this.comboBox_ClearStorage = new System.Windows.Forms.ComboBox();
            this.radioButton_SensorOffsetUser = new System.Windows.Forms.RadioButton();
            this.comboBox_SensorOffsetUser = new System.Windows.Forms.ComboBox();
            this.label_Pitch3 = new System.Windows.Forms.Label();
            this.numericUpDown_SensorOffsetUser_Length = new System.Windows.Forms.NumericUpDown();
            this.label_mm3 = new System.Windows.Forms.Label();
            this.radioButton_WinUSB = new System.Windows.Forms.RadioButton();
            this.comboBox_WinUSB = new System.Windows.Forms.ComboBox();
            this.splitContainer_Status = new System.Windows.Forms.SplitContainer();
            this.button_Status_StopLogging = new System.Windows.Forms.Button();
            this.button_Status_Log = new System.Windows.Forms.Button();
            this.button_Status_SendFile = new System.Windows.Forms.Button();
            this.button_Status_Clear = new System.Windows.Forms.Button();
            this.button_Status_Stop = new System.Windows.Forms.Button();
            this.button_Status_Get = new System.Windows.Forms.Button();
            this.splitContainer_Status_RightLeft = new System.Windows.Forms.SplitContainer();
            this.listView_Status = new System.Windows.Forms.ListView();
            this.richTextBox_Status_Text = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip_Tool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sendFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_USBMonitor = new System.Windows.Forms.SplitContainer();
            this.button_USBMonitor_Clear = new System.Windows.Forms.Button();
            this.richTextBox_USBMonitor_Text = new System.Windows.Forms.RichTextBox();
            this.tabControl_Tool = new System.Windows.Forms.TabControl();
            this.tabPage_SingleCommand = new System.Windows.Forms.TabPage();
            this.tabPage_Status = new System.Windows.Forms.TabPage();
            this.tabPage_USBMonitor = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SingleCommand)).BeginInit();
            this.splitContainer_SingleCommand.Panel1.SuspendLayout();
            this.splitContainer_SingleCommand.Panel2.SuspendLayout();
            this.splitContainer_SingleCommand.SuspendLayout();
            this.groupBox_SingleCommand_Internal.SuspendLayout();
            this.tableLayoutPanel_SingleCommand_Internal.SuspendLayout();
            this.numericUpDown_AGC_Level.BeginInit();
            this.numericUpDown_SensorOffset_Length.BeginInit();
            this.groupBox_SingleCommand.SuspendLayout();
            this.tableLayoutPanel_SingleCommand.SuspendLayout();
            this.numericUpDown_Ribbon_Length.BeginInit();
            this.numericUpDown_SleepTime.BeginInit();
            this.numericUpDown_SensorOffsetUser_Length.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Status)).BeginInit();
            this.splitContainer_Status.Panel1.SuspendLayout();
            this.splitContainer_Status.Panel2.SuspendLayout();
            this.splitContainer_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Status_RightLeft)).BeginInit();
            this.splitContainer_Status_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_Status_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_Status_RightLeft.SuspendLayout();
            this.contextMenuStrip_Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_USBMonitor)).BeginInit();
            this.splitContainer_USBMonitor.Panel1.SuspendLayout();
            this.splitContainer_USBMonitor.Panel2.SuspendLayout();
            this.splitContainer_USBMonitor.SuspendLayout();
            this.tabControl_Tool.SuspendLayout();
            this.tabPage_SingleCommand.SuspendLayout();
            this.tabPage_Status.SuspendLayout();
            this.tabPage_USBMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_SingleCommand
            // 
            resources.ApplyResources(this.splitContainer_SingleCommand, "splitContainer_SingleCommand");
            this.splitContainer_SingleCommand.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_SingleCommand.Name = "splitContainer_SingleCommand";
            // 
            // splitContainer_SingleCommand.Panel1
            // 
            this.splitContainer_SingleCommand.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_SingleCommand.Panel1.Controls.Add(this.button_SingleCommand_Send);
            // 
            // splitContainer_SingleCommand.Panel2
            // 
            resources.ApplyResources(this.splitContainer_SingleCommand.Panel2, "splitContainer_SingleCommand.Panel2");
            this.splitContainer_SingleCommand.Panel2.Controls.Add(this.groupBox_SingleCommand_Internal);
            this.splitContainer_SingleCommand.Panel2.Controls.Add(this.groupBox_SingleCommand);
            // 
            // button_SingleCommand_Send
            // 
            resources.ApplyResources(this.button_SingleCommand_Send, "button_SingleCommand_Send");
            this.button_SingleCommand_Send.Name = "button_SingleCommand_Send";
            this.button_SingleCommand_Send.UseVisualStyleBackColor = true;
            this.button_SingleCommand_Send.Click += new System.EventHandler(this.button_SingleCommand_Send_Click);
            // 
            // groupBox_SingleCommand_Internal
            // 
            this.groupBox_SingleCommand_Internal.Controls.Add(this.tableLayoutPanel_SingleCommand_Internal);
            resources.ApplyResources(this.groupBox_SingleCommand_Internal, "groupBox_SingleCommand_Internal");
            this.groupBox_SingleCommand_Internal.Name = "groupBox_SingleCommand_Internal";
            this.groupBox_SingleCommand_Internal.TabStop = false;
            // 
            // tableLayoutPanel_SingleCommand_Internal
            // 
            resources.ApplyResources(this.tableLayoutPanel_SingleCommand_Internal, "tableLayoutPanel_SingleCommand_Internal");
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_Softwarekey, 0, 0);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_Kic, 0, 1);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_AGCAUTO, 0, 2);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_AGC, 0, 3);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.label_Level, 0, 4);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.comboBox_AGC, 1, 3);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.numericUpDown_AGC_Level, 1, 4);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_SensorOffset, 0, 5);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.comboBox_SensorOffset, 1, 5);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.label_Pitch2, 0, 6);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.numericUpDown_SensorOffset_Length, 1, 6);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.label_mm2, 2, 6);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_SPECID, 0, 7);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.textBox_SPECID, 1, 7);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_CID, 0, 9);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_Rmini, 0, 8);
            this.tableLayoutPanel_SingleCommand_Internal.Controls.Add(this.radioButton_ResetWebPassword, 0, 10);
            this.tableLayoutPanel_SingleCommand_Internal.Name = "tableLayoutPanel_SingleCommand_Internal";
            // 
            // radioButton_Softwarekey
            // 
            resources.ApplyResources(this.radioButton_Softwarekey, "radioButton_Softwarekey");
            this.radioButton_Softwarekey.Name = "radioButton_Softwarekey";
            this.radioButton_Softwarekey.TabStop = true;
            this.radioButton_Softwarekey.UseVisualStyleBackColor = true;
            this.radioButton_Softwarekey.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Kic
            // 
            resources.ApplyResources(this.radioButton_Kic, "radioButton_Kic");
            this.radioButton_Kic.Name = "radioButton_Kic";
            this.radioButton_Kic.TabStop = true;
            this.radioButton_Kic.UseVisualStyleBackColor = true;
            this.radioButton_Kic.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_AGCAUTO
            // 
            resources.ApplyResources(this.radioButton_AGCAUTO, "radioButton_AGCAUTO");
            this.radioButton_AGCAUTO.Name = "radioButton_AGCAUTO";
            this.radioButton_AGCAUTO.TabStop = true;
            this.radioButton_AGCAUTO.UseVisualStyleBackColor = true;
            this.radioButton_AGCAUTO.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_AGC
            // 
            resources.ApplyResources(this.radioButton_AGC, "radioButton_AGC");
            this.radioButton_AGC.Name = "radioButton_AGC";
            this.radioButton_AGC.TabStop = true;
            this.radioButton_AGC.UseVisualStyleBackColor = true;
            this.radioButton_AGC.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label_Level
            // 
            resources.ApplyResources(this.label_Level, "label_Level");
            this.label_Level.Name = "label_Level";
            // 
            // comboBox_AGC
            // 
            resources.ApplyResources(this.comboBox_AGC, "comboBox_AGC");
            this.tableLayoutPanel_SingleCommand_Internal.SetColumnSpan(this.comboBox_AGC, 2);
            this.comboBox_AGC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AGC.FormattingEnabled = true;
            this.comboBox_AGC.Items.AddRange(new object[] {
            resources.GetString("comboBox_AGC.Items"),
            resources.GetString("comboBox_AGC.Items1")});
            this.comboBox_AGC.Name = "comboBox_AGC";
            // 
            // numericUpDown_AGC_Level
            // 
            resources.ApplyResources(this.numericUpDown_AGC_Level, "numericUpDown_AGC_Level");
            this.numericUpDown_AGC_Level.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_AGC_Level.Name = "numericUpDown_AGC_Level";
            // 
            // radioButton_SensorOffset
            // 
            resources.ApplyResources(this.radioButton_SensorOffset, "radioButton_SensorOffset");
            this.radioButton_SensorOffset.Name = "radioButton_SensorOffset";
            this.radioButton_SensorOffset.TabStop = true;
            this.radioButton_SensorOffset.UseVisualStyleBackColor = true;
            this.radioButton_SensorOffset.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_SensorOffset
            // 
            resources.ApplyResources(this.comboBox_SensorOffset, "comboBox_SensorOffset");
            this.tableLayoutPanel_SingleCommand_Internal.SetColumnSpan(this.comboBox_SensorOffset, 2);
            this.comboBox_SensorOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SensorOffset.FormattingEnabled = true;
            this.comboBox_SensorOffset.Items.AddRange(new object[] {
            resources.GetString("comboBox_SensorOffset.Items"),
            resources.GetString("comboBox_SensorOffset.Items1")});
            this.comboBox_SensorOffset.Name = "comboBox_SensorOffset";
            // 
            // label_Pitch2
            // 
            resources.ApplyResources(this.label_Pitch2, "label_Pitch2");
            this.label_Pitch2.Name = "label_Pitch2";
            // 
            // numericUpDown_SensorOffset_Length
            // 
            resources.ApplyResources(this.numericUpDown_SensorOffset_Length, "numericUpDown_SensorOffset_Length");
            this.numericUpDown_SensorOffset_Length.DecimalPlaces = 1;
            this.numericUpDown_SensorOffset_Length.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_SensorOffset_Length.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numericUpDown_SensorOffset_Length.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            -2147418112});
            this.numericUpDown_SensorOffset_Length.Name = "numericUpDown_SensorOffset_Length";
            // 
            // label_mm2
            // 
            resources.ApplyResources(this.label_mm2, "label_mm2");
            this.label_mm2.Name = "label_mm2";
            // 
            // radioButton_SPECID
            // 
            resources.ApplyResources(this.radioButton_SPECID, "radioButton_SPECID");
            this.radioButton_SPECID.Name = "radioButton_SPECID";
            this.radioButton_SPECID.TabStop = true;
            this.radioButton_SPECID.UseVisualStyleBackColor = true;
            this.radioButton_SPECID.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // textBox_SPECID
            // 
            resources.ApplyResources(this.textBox_SPECID, "textBox_SPECID");
            this.tableLayoutPanel_SingleCommand_Internal.SetColumnSpan(this.textBox_SPECID, 2);
            this.textBox_SPECID.Name = "textBox_SPECID";
            // 
            // radioButton_CID
            // 
            resources.ApplyResources(this.radioButton_CID, "radioButton_CID");
            this.radioButton_CID.Name = "radioButton_CID";
            this.radioButton_CID.TabStop = true;
            this.radioButton_CID.UseVisualStyleBackColor = true;
            this.radioButton_CID.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_Rmini
            // 
            resources.ApplyResources(this.radioButton_Rmini, "radioButton_Rmini");
            this.radioButton_Rmini.Name = "radioButton_Rmini";
            this.radioButton_Rmini.TabStop = true;
            this.radioButton_Rmini.UseVisualStyleBackColor = true;
            this.radioButton_Rmini.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_ResetWebPassword
            // 
            resources.ApplyResources(this.radioButton_ResetWebPassword, "radioButton_ResetWebPassword");
            this.radioButton_ResetWebPassword.Name = "radioButton_ResetWebPassword";
            this.radioButton_ResetWebPassword.TabStop = true;
            this.radioButton_ResetWebPassword.UseVisualStyleBackColor = true;
            this.radioButton_ResetWebPassword.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox_SingleCommand
            // 
            this.groupBox_SingleCommand.Controls.Add(this.tableLayoutPanel_SingleCommand);
            resources.ApplyResources(this.groupBox_SingleCommand, "groupBox_SingleCommand");
            this.groupBox_SingleCommand.Name = "groupBox_SingleCommand";
            this.groupBox_SingleCommand.TabStop = false;
            // 
            // tableLayoutPanel_SingleCommand
            // 
            resources.ApplyResources(this.tableLayoutPanel_SingleCommand, "tableLayoutPanel_SingleCommand");
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_Reboot, 0, 0);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_ResetCommand, 0, 1);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_SelfTest, 0, 2);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_ChangeEmulation, 0, 3);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_SelectEmulation, 1, 3);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_MediaCalibration, 0, 4);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_MediaCalibration, 1, 4);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_RibbonCalibration, 0, 5);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_RibbonCalibration, 1, 5);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.label_Pitch, 0, 6);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.numericUpDown_Ribbon_Length, 1, 6);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.label_mm, 2, 6);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_HexDump, 0, 13);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_SleepTime, 0, 12);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.numericUpDown_SleepTime, 1, 12);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.label_SleepTime, 2, 12);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_Tracking, 0, 11);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_Tracking, 1, 11);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_CutAction, 0, 10);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_CutAction, 1, 10);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_ClearStorage, 0, 9);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_ClearStorage, 1, 9);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_SensorOffsetUser, 0, 7);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_SensorOffsetUser, 1, 7);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.label_Pitch3, 0, 8);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.numericUpDown_SensorOffsetUser_Length, 1, 8);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.label_mm3, 2, 8);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.radioButton_WinUSB, 0, 14);
            this.tableLayoutPanel_SingleCommand.Controls.Add(this.comboBox_WinUSB, 1, 14);
            this.tableLayoutPanel_SingleCommand.Name = "tableLayoutPanel_SingleCommand";
            // 
            // radioButton_Reboot
            // 
            resources.ApplyResources(this.radioButton_Reboot, "radioButton_Reboot");
            this.radioButton_Reboot.Name = "radioButton_Reboot";
            this.radioButton_Reboot.TabStop = true;
            this.radioButton_Reboot.UseVisualStyleBackColor = true;
            this.radioButton_Reboot.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_ResetCommand
            // 
            resources.ApplyResources(this.radioButton_ResetCommand, "radioButton_ResetCommand");
            this.radioButton_ResetCommand.Name = "radioButton_ResetCommand";
            this.radioButton_ResetCommand.TabStop = true;
            this.radioButton_ResetCommand.UseVisualStyleBackColor = true;
            this.radioButton_ResetCommand.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_SelfTest
            // 
            resources.ApplyResources(this.radioButton_SelfTest, "radioButton_SelfTest");
            this.radioButton_SelfTest.Name = "radioButton_SelfTest";
            this.radioButton_SelfTest.TabStop = true;
            this.radioButton_SelfTest.UseVisualStyleBackColor = true;
            this.radioButton_SelfTest.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_ChangeEmulation
            // 
            resources.ApplyResources(this.radioButton_ChangeEmulation, "radioButton_ChangeEmulation");
            this.radioButton_ChangeEmulation.Name = "radioButton_ChangeEmulation";
            this.radioButton_ChangeEmulation.TabStop = true;
            this.radioButton_ChangeEmulation.UseVisualStyleBackColor = true;
            this.radioButton_ChangeEmulation.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_SelectEmulation
            // 
            resources.ApplyResources(this.comboBox_SelectEmulation, "comboBox_SelectEmulation");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_SelectEmulation, 2);
            this.comboBox_SelectEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectEmulation.FormattingEnabled = true;
            this.comboBox_SelectEmulation.Name = "comboBox_SelectEmulation";
            this.comboBox_SelectEmulation.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_MediaCalibration
            // 
            resources.ApplyResources(this.radioButton_MediaCalibration, "radioButton_MediaCalibration");
            this.radioButton_MediaCalibration.Name = "radioButton_MediaCalibration";
            this.radioButton_MediaCalibration.TabStop = true;
            this.radioButton_MediaCalibration.UseVisualStyleBackColor = true;
            this.radioButton_MediaCalibration.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_MediaCalibration
            // 
            resources.ApplyResources(this.comboBox_MediaCalibration, "comboBox_MediaCalibration");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_MediaCalibration, 2);
            this.comboBox_MediaCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MediaCalibration.FormattingEnabled = true;
            this.comboBox_MediaCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_MediaCalibration.Items"),
            resources.GetString("comboBox_MediaCalibration.Items1"),
            resources.GetString("comboBox_MediaCalibration.Items2")});
            this.comboBox_MediaCalibration.Name = "comboBox_MediaCalibration";
            this.comboBox_MediaCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_RibbonCalibration
            // 
            resources.ApplyResources(this.radioButton_RibbonCalibration, "radioButton_RibbonCalibration");
            this.radioButton_RibbonCalibration.Name = "radioButton_RibbonCalibration";
            this.radioButton_RibbonCalibration.TabStop = true;
            this.radioButton_RibbonCalibration.UseVisualStyleBackColor = true;
            this.radioButton_RibbonCalibration.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_RibbonCalibration
            // 
            resources.ApplyResources(this.comboBox_RibbonCalibration, "comboBox_RibbonCalibration");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_RibbonCalibration, 2);
            this.comboBox_RibbonCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RibbonCalibration.FormattingEnabled = true;
            this.comboBox_RibbonCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_RibbonCalibration.Items"),
            resources.GetString("comboBox_RibbonCalibration.Items1")});
            this.comboBox_RibbonCalibration.Name = "comboBox_RibbonCalibration";
            this.comboBox_RibbonCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_RibbonCalibration.SelectedIndexChanged += new System.EventHandler(this.comboBox_RibbonCalibration_SelectedIndexChanged);
            // 
            // label_Pitch
            // 
            resources.ApplyResources(this.label_Pitch, "label_Pitch");
            this.label_Pitch.Name = "label_Pitch";
            // 
            // numericUpDown_Ribbon_Length
            // 
            resources.ApplyResources(this.numericUpDown_Ribbon_Length, "numericUpDown_Ribbon_Length");
            this.numericUpDown_Ribbon_Length.DecimalPlaces = 1;
            this.numericUpDown_Ribbon_Length.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numericUpDown_Ribbon_Length.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.numericUpDown_Ribbon_Length.Name = "numericUpDown_Ribbon_Length";
            this.numericUpDown_Ribbon_Length.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_mm
            // 
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.Name = "label_mm";
            // 
            // radioButton_HexDump
            // 
            resources.ApplyResources(this.radioButton_HexDump, "radioButton_HexDump");
            this.radioButton_HexDump.Name = "radioButton_HexDump";
            this.radioButton_HexDump.TabStop = true;
            this.radioButton_HexDump.UseVisualStyleBackColor = true;
            this.radioButton_HexDump.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_SleepTime
            // 
            resources.ApplyResources(this.radioButton_SleepTime, "radioButton_SleepTime");
            this.radioButton_SleepTime.Name = "radioButton_SleepTime";
            this.radioButton_SleepTime.TabStop = true;
            this.radioButton_SleepTime.UseVisualStyleBackColor = true;
            this.radioButton_SleepTime.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // numericUpDown_SleepTime
            // 
            resources.ApplyResources(this.numericUpDown_SleepTime, "numericUpDown_SleepTime");
            this.numericUpDown_SleepTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown_SleepTime.Name = "numericUpDown_SleepTime";
            // 
            // label_SleepTime
            // 
            resources.ApplyResources(this.label_SleepTime, "label_SleepTime");
            this.label_SleepTime.Name = "label_SleepTime";
            // 
            // radioButton_Tracking
            // 
            resources.ApplyResources(this.radioButton_Tracking, "radioButton_Tracking");
            this.radioButton_Tracking.Name = "radioButton_Tracking";
            this.radioButton_Tracking.TabStop = true;
            this.radioButton_Tracking.UseVisualStyleBackColor = true;
            this.radioButton_Tracking.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_Tracking
            // 
            resources.ApplyResources(this.comboBox_Tracking, "comboBox_Tracking");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_Tracking, 2);
            this.comboBox_Tracking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tracking.FormattingEnabled = true;
            this.comboBox_Tracking.Items.AddRange(new object[] {
            resources.GetString("comboBox_Tracking.Items"),
            resources.GetString("comboBox_Tracking.Items1"),
            resources.GetString("comboBox_Tracking.Items2")});
            this.comboBox_Tracking.Name = "comboBox_Tracking";
            // 
            // radioButton_CutAction
            // 
            resources.ApplyResources(this.radioButton_CutAction, "radioButton_CutAction");
            this.radioButton_CutAction.Name = "radioButton_CutAction";
            this.radioButton_CutAction.TabStop = true;
            this.radioButton_CutAction.UseVisualStyleBackColor = true;
            this.radioButton_CutAction.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_CutAction
            // 
            resources.ApplyResources(this.comboBox_CutAction, "comboBox_CutAction");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_CutAction, 2);
            this.comboBox_CutAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CutAction.DropDownWidth = 210;
            this.comboBox_CutAction.FormattingEnabled = true;
            this.comboBox_CutAction.Items.AddRange(new object[] {
            resources.GetString("comboBox_CutAction.Items"),
            resources.GetString("comboBox_CutAction.Items1"),
            resources.GetString("comboBox_CutAction.Items2"),
            resources.GetString("comboBox_CutAction.Items3")});
            this.comboBox_CutAction.Name = "comboBox_CutAction";
            // 
            // radioButton_ClearStorage
            // 
            resources.ApplyResources(this.radioButton_ClearStorage, "radioButton_ClearStorage");
            this.radioButton_ClearStorage.Name = "radioButton_ClearStorage";
            this.radioButton_ClearStorage.TabStop = true;
            this.radioButton_ClearStorage.UseVisualStyleBackColor = true;
            this.radioButton_ClearStorage.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_ClearStorage
            // 
            resources.ApplyResources(this.comboBox_ClearStorage, "comboBox_ClearStorage");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_ClearStorage, 2);
            this.comboBox_ClearStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ClearStorage.DropDownWidth = 210;
            this.comboBox_ClearStorage.FormattingEnabled = true;
            this.comboBox_ClearStorage.Items.AddRange(new object[] {
            resources.GetString("comboBox_ClearStorage.Items"),
            resources.GetString("comboBox_ClearStorage.Items1"),
            resources.GetString("comboBox_ClearStorage.Items2"),
            resources.GetString("comboBox_ClearStorage.Items3")});
            this.comboBox_ClearStorage.Name = "comboBox_ClearStorage";
            this.comboBox_ClearStorage.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_SensorOffsetUser
            // 
            resources.ApplyResources(this.radioButton_SensorOffsetUser, "radioButton_SensorOffsetUser");
            this.radioButton_SensorOffsetUser.Name = "radioButton_SensorOffsetUser";
            this.radioButton_SensorOffsetUser.TabStop = true;
            this.radioButton_SensorOffsetUser.UseVisualStyleBackColor = true;
            this.radioButton_SensorOffsetUser.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_SensorOffsetUser
            // 
            resources.ApplyResources(this.comboBox_SensorOffsetUser, "comboBox_SensorOffsetUser");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_SensorOffsetUser, 2);
            this.comboBox_SensorOffsetUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SensorOffsetUser.FormattingEnabled = true;
            this.comboBox_SensorOffsetUser.Items.AddRange(new object[] {
            resources.GetString("comboBox_SensorOffsetUser.Items"),
            resources.GetString("comboBox_SensorOffsetUser.Items1")});
            this.comboBox_SensorOffsetUser.Name = "comboBox_SensorOffsetUser";
            // 
            // label_Pitch3
            // 
            resources.ApplyResources(this.label_Pitch3, "label_Pitch3");
            this.label_Pitch3.Name = "label_Pitch3";
            // 
            // numericUpDown_SensorOffsetUser_Length
            // 
            resources.ApplyResources(this.numericUpDown_SensorOffsetUser_Length, "numericUpDown_SensorOffsetUser_Length");
            this.numericUpDown_SensorOffsetUser_Length.DecimalPlaces = 1;
            this.numericUpDown_SensorOffsetUser_Length.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_SensorOffsetUser_Length.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            this.numericUpDown_SensorOffsetUser_Length.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            -2147418112});
            this.numericUpDown_SensorOffsetUser_Length.Name = "numericUpDown_SensorOffsetUser_Length";
            // 
            // label_mm3
            // 
            resources.ApplyResources(this.label_mm3, "label_mm3");
            this.label_mm3.Name = "label_mm3";
            // 
            // radioButton_WinUSB
            // 
            resources.ApplyResources(this.radioButton_WinUSB, "radioButton_WinUSB");
            this.radioButton_WinUSB.Name = "radioButton_WinUSB";
            this.radioButton_WinUSB.TabStop = true;
            this.radioButton_WinUSB.UseVisualStyleBackColor = true;
            this.radioButton_WinUSB.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // comboBox_WinUSB
            // 
            resources.ApplyResources(this.comboBox_WinUSB, "comboBox_WinUSB");
            this.tableLayoutPanel_SingleCommand.SetColumnSpan(this.comboBox_WinUSB, 2);
            this.comboBox_WinUSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WinUSB.FormattingEnabled = true;
            this.comboBox_WinUSB.Items.AddRange(new object[] {
            resources.GetString("comboBox_WinUSB.Items"),
            resources.GetString("comboBox_WinUSB.Items1")});
            this.comboBox_WinUSB.Name = "comboBox_WinUSB";
            // 
            // splitContainer_Status
            // 
            resources.ApplyResources(this.splitContainer_Status, "splitContainer_Status");
            this.splitContainer_Status.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Status.Name = "splitContainer_Status";
            // 
            // splitContainer_Status.Panel1
            // 
            this.splitContainer_Status.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_StopLogging);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Log);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_SendFile);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Clear);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Stop);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Get);
            // 
            // splitContainer_Status.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Status.Panel2, "splitContainer_Status.Panel2");
            this.splitContainer_Status.Panel2.Controls.Add(this.splitContainer_Status_RightLeft);
            // 
            // button_Status_StopLogging
            // 
            resources.ApplyResources(this.button_Status_StopLogging, "button_Status_StopLogging");
            this.button_Status_StopLogging.Name = "button_Status_StopLogging";
            this.button_Status_StopLogging.UseVisualStyleBackColor = true;
            this.button_Status_StopLogging.Click += new System.EventHandler(this.button_Status_StopLogging_Click);
            // 
            // button_Status_Log
            // 
            resources.ApplyResources(this.button_Status_Log, "button_Status_Log");
            this.button_Status_Log.Name = "button_Status_Log";
            this.button_Status_Log.UseVisualStyleBackColor = true;
            this.button_Status_Log.Click += new System.EventHandler(this.button_Status_Log_Click);
            // 
            // button_Status_SendFile
            // 
            resources.ApplyResources(this.button_Status_SendFile, "button_Status_SendFile");
            this.button_Status_SendFile.Name = "button_Status_SendFile";
            this.button_Status_SendFile.UseVisualStyleBackColor = true;
            this.button_Status_SendFile.Click += new System.EventHandler(this.button_Status_SendFile_Click);
            // 
            // button_Status_Clear
            // 
            resources.ApplyResources(this.button_Status_Clear, "button_Status_Clear");
            this.button_Status_Clear.Name = "button_Status_Clear";
            this.button_Status_Clear.UseVisualStyleBackColor = true;
            this.button_Status_Clear.Click += new System.EventHandler(this.button_Status_Clear_Click);
            // 
            // button_Status_Stop
            // 
            resources.ApplyResources(this.button_Status_Stop, "button_Status_Stop");
            this.button_Status_Stop.Name = "button_Status_Stop";
            this.button_Status_Stop.UseVisualStyleBackColor = true;
            this.button_Status_Stop.Click += new System.EventHandler(this.button_Status_Stop_Click);
            // 
            // button_Status_Get
            // 
            resources.ApplyResources(this.button_Status_Get, "button_Status_Get");
            this.button_Status_Get.Name = "button_Status_Get";
            this.button_Status_Get.UseVisualStyleBackColor = true;
            this.button_Status_Get.Click += new System.EventHandler(this.button_Status_Get_Click);
            // 
            // splitContainer_Status_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_Status_RightLeft, "splitContainer_Status_RightLeft");
            this.splitContainer_Status_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Status_RightLeft.Name = "splitContainer_Status_RightLeft";
            // 
            // splitContainer_Status_RightLeft.Panel1
            // 
            this.splitContainer_Status_RightLeft.Panel1.Controls.Add(this.listView_Status);
            // 
            // splitContainer_Status_RightLeft.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Status_RightLeft.Panel2, "splitContainer_Status_RightLeft.Panel2");
            this.splitContainer_Status_RightLeft.Panel2.Controls.Add(this.richTextBox_Status_Text);
            // 
            // listView_Status
            // 
            this.listView_Status.CheckBoxes = true;
            resources.ApplyResources(this.listView_Status, "listView_Status");
            this.listView_Status.FullRowSelect = true;
            this.listView_Status.HideSelection = false;
            this.listView_Status.MultiSelect = false;
            this.listView_Status.Name = "listView_Status";
            this.listView_Status.ShowItemToolTips = true;
            this.listView_Status.UseCompatibleStateImageBehavior = false;
            this.listView_Status.View = System.Windows.Forms.View.Details;
            this.listView_Status.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_Status_ItemChecked);
            // 
            // richTextBox_Status_Text
            // 
            this.richTextBox_Status_Text.ContextMenuStrip = this.contextMenuStrip_Tool;
            resources.ApplyResources(this.richTextBox_Status_Text, "richTextBox_Status_Text");
            this.richTextBox_Status_Text.Name = "richTextBox_Status_Text";
            this.richTextBox_Status_Text.ReadOnly = true;
            // 
            // contextMenuStrip_Tool
            // 
            this.contextMenuStrip_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToolStripMenuItem,
            this.getToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator1,
            this.sendFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.logToolStripMenuItem,
            this.stopLoggingToolStripMenuItem});
            this.contextMenuStrip_Tool.Name = "contextMenuStrip_Tool2";
            resources.ApplyResources(this.contextMenuStrip_Tool, "contextMenuStrip_Tool");
            this.contextMenuStrip_Tool.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Tool_Opening);
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
            // 
            // getToolStripMenuItem
            // 
            this.getToolStripMenuItem.Name = "getToolStripMenuItem";
            resources.ApplyResources(this.getToolStripMenuItem, "getToolStripMenuItem");
            this.getToolStripMenuItem.Click += new System.EventHandler(this.getToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // sendFileToolStripMenuItem
            // 
            this.sendFileToolStripMenuItem.Name = "sendFileToolStripMenuItem";
            resources.ApplyResources(this.sendFileToolStripMenuItem, "sendFileToolStripMenuItem");
            this.sendFileToolStripMenuItem.Click += new System.EventHandler(this.sendFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            resources.ApplyResources(this.logToolStripMenuItem, "logToolStripMenuItem");
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // stopLoggingToolStripMenuItem
            // 
            this.stopLoggingToolStripMenuItem.Name = "stopLoggingToolStripMenuItem";
            resources.ApplyResources(this.stopLoggingToolStripMenuItem, "stopLoggingToolStripMenuItem");
            this.stopLoggingToolStripMenuItem.Click += new System.EventHandler(this.stopLoggingToolStripMenuItem_Click);
            // 
            // splitContainer_USBMonitor
            // 
            resources.ApplyResources(this.splitContainer_USBMonitor, "splitContainer_USBMonitor");
            this.splitContainer_USBMonitor.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_USBMonitor.Name = "splitContainer_USBMonitor";
            // 
            // splitContainer_USBMonitor.Panel1
            // 
            this.splitContainer_USBMonitor.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_USBMonitor.Panel1.Controls.Add(this.button_USBMonitor_Clear);
            // 
            // splitContainer_USBMonitor.Panel2
            // 
            resources.ApplyResources(this.splitContainer_USBMonitor.Panel2, "splitContainer_USBMonitor.Panel2");
            this.splitContainer_USBMonitor.Panel2.Controls.Add(this.richTextBox_USBMonitor_Text);
            // 
            // button_USBMonitor_Clear
            // 
            resources.ApplyResources(this.button_USBMonitor_Clear, "button_USBMonitor_Clear");
            this.button_USBMonitor_Clear.Name = "button_USBMonitor_Clear";
            this.button_USBMonitor_Clear.UseVisualStyleBackColor = true;
            this.button_USBMonitor_Clear.Click += new System.EventHandler(this.button_USBMonitor_Clear_Click);
            // 
            // richTextBox_USBMonitor_Text
            // 
            this.richTextBox_USBMonitor_Text.ContextMenuStrip = this.contextMenuStrip_Tool;
            resources.ApplyResources(this.richTextBox_USBMonitor_Text, "richTextBox_USBMonitor_Text");
            this.richTextBox_USBMonitor_Text.Name = "richTextBox_USBMonitor_Text";
            this.richTextBox_USBMonitor_Text.ReadOnly = true;
            // 
            // tabControl_Tool
            // 
            this.tabControl_Tool.ContextMenuStrip = this.contextMenuStrip_Tool;
            this.tabControl_Tool.Controls.Add(this.tabPage_SingleCommand);
            this.tabControl_Tool.Controls.Add(this.tabPage_Status);
            this.tabControl_Tool.Controls.Add(this.tabPage_USBMonitor);
            resources.ApplyResources(this.tabControl_Tool, "tabControl_Tool");
            this.tabControl_Tool.Name = "tabControl_Tool";
            this.tabControl_Tool.SelectedIndex = 0;
            this.tabControl_Tool.SelectedIndexChanged += new System.EventHandler(this.tabControl_Tool_SelectedIndexChanged);
            // 
            // tabPage_SingleCommand
            // 
            this.tabPage_SingleCommand.Controls.Add(this.splitContainer_SingleCommand);
            resources.ApplyResources(this.tabPage_SingleCommand, "tabPage_SingleCommand");
            this.tabPage_SingleCommand.Name = "tabPage_SingleCommand";
            this.tabPage_SingleCommand.UseVisualStyleBackColor = true;
            // 
            // tabPage_Status
            // 
            this.tabPage_Status.Controls.Add(this.splitContainer_Status);
            resources.ApplyResources(this.tabPage_Status, "tabPage_Status");
            this.tabPage_Status.Name = "tabPage_Status";
            this.tabPage_Status.UseVisualStyleBackColor = true;
            // 
            // tabPage_USBMonitor
            // 
            this.tabPage_USBMonitor.Controls.Add(this.splitContainer_USBMonitor);
            resources.ApplyResources(this.tabPage_USBMonitor, "tabPage_USBMonitor");
            this.tabPage_USBMonitor.Name = "tabPage_USBMonitor";
            this.tabPage_USBMonitor.UseVisualStyleBackColor = true;
            // 
            // PageTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Tool);
            this.Name = "PageTool";
            this.Load += new System.EventHandler(this.PageTool_Load);
            this.splitContainer_SingleCommand.Panel1.ResumeLayout(false);
            this.splitContainer_SingleCommand.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SingleCommand)).EndInit();
            this.splitContainer_SingleCommand.ResumeLayout(false);
            this.groupBox_SingleCommand_Internal.ResumeLayout(false);
            this.tableLayoutPanel_SingleCommand_Internal.ResumeLayout(false);
            this.tableLayoutPanel_SingleCommand_Internal.PerformLayout();
            this.numericUpDown_AGC_Level.EndInit();
            this.numericUpDown_SensorOffset_Length.EndInit();
            this.groupBox_SingleCommand.ResumeLayout(false);
            this.tableLayoutPanel_SingleCommand.ResumeLayout(false);
            this.tableLayoutPanel_SingleCommand.PerformLayout();
            this.numericUpDown_Ribbon_Length.EndInit();
            this.numericUpDown_SleepTime.EndInit();
            this.numericUpDown_SensorOffsetUser_Length.EndInit();
            this.splitContainer_Status.Panel1.ResumeLayout(false);
            this.splitContainer_Status.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Status)).EndInit();
            this.splitContainer_Status.ResumeLayout(false);
            this.splitContainer_Status_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_Status_RightLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Status_RightLeft)).EndInit();
            this.splitContainer_Status_RightLeft.ResumeLayout(false);
            this.contextMenuStrip_Tool.ResumeLayout(false);
            this.splitContainer_USBMonitor.Panel1.ResumeLayout(false);
            this.splitContainer_USBMonitor.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_USBMonitor)).EndInit();
            this.splitContainer_USBMonitor.ResumeLayout(false);
            this.tabControl_Tool.ResumeLayout(false);
            this.tabPage_SingleCommand.ResumeLayout(false);
            this.tabPage_Status.ResumeLayout(false);
            this.tabPage_USBMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

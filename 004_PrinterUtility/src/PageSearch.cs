/*
 * Finds printers attached by USB or reachable by SNMP on the local networks and lists them,
 * grouped by interface, in a checkable list view, from which checked entries can become the active
 * connection or have their web pages opened. A search click starts a worker thread and a modal
 * progress dialog whose work method lists USB device paths directly, then runs an SNMP v1
 * discovery from each local IPv4 address. Discovery callbacks push found agents into a locked
 * queue and signal an event; the worker dequeues them, queries model name and TCP ports, picks a
 * print port and adds the row on the UI thread. When the dialog closes the worker is interrupted
 * and awaited.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BarcodePrinter_API.Comm;
using Common_Method;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
#region =====> Search
    public partial class PageSearch : PageBase
    {
        private TabPage tabPage_Printer;
        private SplitContainer splitContainer_Printer;
        private TabControl tabControl_Search;
        private ListView listView_Printer;
        private Button button_Printer_Search;
        private ContextMenuStrip contextMenuStrip_Printer;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem activeDeviceToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem rejectAllToolStripMenuItem;
        private ToolStripMenuItem invertAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem webControlToolStripMenuItem;
        private CheckBox checkBox_SearchAll_Enabled;
        private Button button_Printer_ActiveDevice;
        private Button button_Printer_WebControl;
        private ToolStripMenuItem webControlRemoteToolStripMenuItem;
        /// <summary>
        /// Owns the context menu so Dispose can release it along with any other designer
        /// components.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds AgentFoundEventArgs from discovery callbacks until ThreadProc takes them; Enqueue
        /// and Dequeue both lock its SyncRoot because the two sides run on different threads.
        /// </summary>
        private Queue queueAgentFoundEvent = new Queue();
        /// <summary>
        /// The per-search worker running ThreadProc; it is non-null only while a search click is in
        /// progress and is reset to null once the worker has stopped.
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// Wakes the worker when DiscovererAgentFound queues an agent; the search click resets it
        /// just before starting a new worker.
        /// </summary>
        private ManualResetEvent manualEvent = new ManualResetEvent(false);

        /// <summary>
        /// InitializeComponent must run first because SetPageCallBack reads the tab page, split
        /// container and list view it creates.
        /// </summary>
        public PageSearch(FormMain parent)
        {
            InitializeComponent();

            InitPage(parent);

            SetPageCallBack();
        }

        /// <summary>
        /// Registers the single Printer tab with the base page: its tab, split container and list
        /// view, plus LoadSetting_SearchPrinter and SaveSetting_SearchPrinter as setting handlers;
        /// the send, get, stop, clear and filter callbacks are null because this page has none.
        /// </summary>
        private void SetPageCallBack()
        {
            pageCallBack = new PageCallBackFunction[] {
                new PageCallBackFunction() {
                    TabPageName = tabPage_Printer.Name,
                    TabControl = tabPage_Printer,
                    SplitUpDown = splitContainer_Printer,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = LoadSetting_SearchPrinter,
                    SaveSetting = SaveSetting_SearchPrinter,
                    SendClick = null,
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = listView_Printer,
                    Filter = null,
                    ItemFlag = 0
                }
            };

            SetTabPageSize(tabControl_Search);
        }
        
        private void PageSearch_Load(object sender, EventArgs e)
        {
            LoadSetting();
        }

        /// <summary>
        /// Asks the agent for the OID in Constant.sysName over SNMP v1 on UDP port 161 with a 3000
        /// ms timeout, and asks again for Constant.sysDescr only when the first answer is an empty
        /// string. Any failure, such as a timeout, yields null rather than an exception, and that
        /// null becomes the row's model text.
        /// </summary>
        private string SNMPGetModelName(IPAddress address)
        {
            try
            {
                string strModelName = "";
                OctetString community = new OctetString(Constant.strCommunity);
                IPEndPoint endpoint = new IPEndPoint(address, 161);

                Variable nameVariable = new Variable(new ObjectIdentifier(Constant.sysName));
                IList<Variable> result = Messenger.Get(VersionCode.V1,
                                                       endpoint,
                                                       community,
                                                       new List<Variable> { nameVariable },
                                                       3000);
                strModelName = result[0].Data.ToString();

                if (strModelName.Length == 0)
                {
                    Variable descrVariable = new Variable(new ObjectIdentifier(Constant.sysDescr));
                    result = Messenger.Get(VersionCode.V1,
                                           endpoint,
                                           community,
                                           new List<Variable> { descrVariable },
                                           3000);
                    strModelName = result[0].Data.ToString();
                }

                return strModelName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Walks the SNMP table under Constant.tcpConnLocalPort and joins every non-zero cell value
        /// with ";", so "0", "9100" and "80" come back as "9100;80"; repeated values are kept. A
        /// non-numeric cell or any SNMP failure makes the whole result an empty string.
        /// </summary>
        private string SNMPGetPortNumber(IPAddress address)
        {
            try
            {
                string strTCPPortNumber = "";

                // Define the community string.
                OctetString community = new OctetString(Constant.strCommunity);

                // Define the agent's IP address and port.
                IPEndPoint endpoint = new IPEndPoint(address, 161);

                Variable[,] result = Messenger.GetTable(VersionCode.V1,
                                                        endpoint,
                                                        community,
                                                        new ObjectIdentifier(Constant.tcpConnLocalPort),
                                                        3000,
                                                        10, null);

                foreach (Variable item in result)
                {
                    if (Convert.ToInt32(item.Data.ToString(), 10) == 0) continue;
                    if (!string.IsNullOrEmpty(strTCPPortNumber)) strTCPPortNumber += ";";
                    strTCPPortNumber += item.Data.ToString();
                }

                return strTCPPortNumber;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Chooses the print port from a ";"-joined port list, dropping ports listed in
        /// vidInfoItem.PortNumber. If 9100 survives, or nothing survives, or the list is empty,
        /// 9100 is returned; otherwise the highest survivor wins. Example: "80;631;8000" with 80
        /// excluded leaves 631 and 8000, no 9100, so 8000. An entry that fails to parse counts as
        /// 0.
        /// </summary>
        private int GetJetDirectPortNumber(VIDSupportPortNumber vidInfoItem, string strTCPPortNumber)
        {
            int result;
            int portnumber = 9100;
            List<int> tcpPortNumberItems = new List<int>();
            string[] lstTcpPortNumber = strTCPPortNumber.Split(';');

            if (!string.IsNullOrEmpty(strTCPPortNumber))
            {
                foreach (string item in lstTcpPortNumber)
                {
                    int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
                    if (!vidInfoItem.PortNumber.Contains(result)) tcpPortNumberItems.Add(result);
                }

                if (0 != tcpPortNumberItems.Count)
                {
                    if (!tcpPortNumberItems.Contains(portnumber))
                    {
                        tcpPortNumberItems.Sort();
                        portnumber = tcpPortNumberItems[tcpPortNumberItems.Count - 1];
                    }
                }
            }

            return portnumber;
        }

        /// <summary>
        /// Same choice as the other overload, but first finds the exclusion list as the first
        /// Constant.strVIDSupportPNList entry whose VendorID occurs within strVendorID; with no
        /// match nothing is excluded. Example: vendor ID matched, "515;9100" with 515 excluded
        /// leaves 9100, so 9100 is returned.
        /// </summary>
        private int GetJetDirectPortNumber(string strVendorID, string strTCPPortNumber)
        {
            int result;
            int portnumber = 9100;
            List<int> tcpPortNumberItems = new List<int>();
            string[] lstTcpPortNumber = strTCPPortNumber.Split(';');
            VIDSupportPortNumber portNumber = null;

            if (!string.IsNullOrEmpty(strTCPPortNumber))
            {
                foreach (VIDSupportPortNumber item in Constant.strVIDSupportPNList)
                {
                    if (strVendorID.Contains(item.VendorID))
                    {
                        portNumber = item;
                        break;
                    }
                }

                foreach (string item in lstTcpPortNumber)
                {
                    int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out result);
                    if (portNumber == null || !portNumber.PortNumber.Contains(result)) tcpPortNumberItems.Add(result);
                }

                if (0 != tcpPortNumberItems.Count)
                {
                    if (!tcpPortNumberItems.Contains(portnumber))
                    {
                        tcpPortNumberItems.Sort();
                        portnumber = tcpPortNumberItems[tcpPortNumberItems.Count - 1];
                    }
                }
            }

            return portnumber;
        }
        
        /// <summary>
        /// Builds a ViewItem_Search from the raw strings and hands it to the other overload: str is
        /// both the interface text and tooltip, substr1 the model name, substr2 the TCP port list,
        /// substr3 the chosen port. Returns false, after an error box, for any tab name other than
        /// the Printer tab.
        /// </summary>
        private bool AddItemToListView(string tabPageName, string str, InterfaceType type, string substr1, string substr2, string substr3)
        {
            switch (tabPageName)
            {
                case "tabPage_Printer":
                ViewItem_Search viewitem = new ViewItem_Search();
                viewitem.ModelName = substr1;
                viewitem.ToolTipText = str;
                viewitem.Checked = false;
                viewitem.Type = type;
                viewitem.Interface = str;
                viewitem.TCPPortNumber = substr2;
                viewitem.JetDirectPortNumber = substr3;
                    // Each row starts unchecked, so a new search never carries over a previous
                    // selection.
                    AddItemToListView(tabPageName, viewitem);
                break;
                default:
                MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a ViewItem_Search into a row whose Name is the interface string, Text the model
        /// name, and SubItems 1 to 3 the interface, TCP port list and chosen port; the button
        /// handlers read these positions back by index.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_Printer":
                ViewItem_Search viewItem = viewItem_obj as ViewItem_Search;
                ListViewItem lvi = new ListViewItem();
                lvi.Name = viewItem.Interface;
                lvi.Text = viewItem.ModelName;
                lvi.ToolTipText = viewItem.ToolTipText;
                lvi.Checked = viewItem.Checked;
                lvi.SubItems.Add(viewItem.Interface);
                lvi.SubItems.Add(viewItem.TCPPortNumber);
                lvi.SubItems.Add(viewItem.JetDirectPortNumber);
                // The group key is the InterfaceType name, matching the keys
                // LoadSetting_SearchPrinter creates, so the groups must exist before any row is
                // added; the button handlers parse this group name back into an InterfaceType.
                lvi.Group = listView_Printer.Groups[viewItem.Type.ToString()];
                listView_Printer.Items.Add(lvi);
                break;
                default:
                MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                break;
            }
        }

        /// <summary>
        /// Applies select, clear or invert to every row of the list view the base page maps to the
        /// selected tab; BeginUpdate and EndUpdate keep the view from repainting once per row.
        /// </summary>
        private void SetListViewItemChecked(SelectType type)
        {
            ListView lv = GetListViewObject(tabControl_Search.SelectedTab.Name);
            // No list view for the selected tab means nothing to change.
            if (null == lv) return;
            lv.BeginUpdate();
            ListView.ListViewItemCollection lvic = lv.Items;
            for (int index = 0; index < lvic.Count; index++)
            {
                switch (type)
                {
                    case SelectType.SelectAll:
                    lvic[index].Checked = true;
                    break;
                    case SelectType.RejectAll:
                    lvic[index].Checked = false;
                    break;
                    case SelectType.InvertAll:
                    lvic[index].Checked = !lvic[index].Checked;
                    break;
                }
            }
            lv.EndUpdate();
        }

    #region =====> ContextMenuStrip Event
        /// <summary>
        /// The menu entries reuse the button handlers, which ignore sender and e, so passing null
        /// is enough.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Printer_Search_Click(null, null);
        }

        private void activeDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Printer_ActiveDevice_Click(null, null);
        }

        private void webControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Printer_WebControl_Click(null, null);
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
    #endregion

        /// <summary>
        /// Hides the remote web page entry each time the menu opens, whatever its designer
        /// visibility.
        /// </summary>
        private void contextMenuStrip_Printer_Opening(object sender, CancelEventArgs e)
        {
            webControlRemoteToolStripMenuItem.Visible = false;
        }

        private void listView_Printer_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a details-view list with checkboxes and tooltips in the lower split
        /// panel, the search, active device and web control buttons plus the search-all checkbox in
        /// the fixed upper panel, and the context menu attached to the tab control. Texts and
        /// layout come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSearch));
            this.listView_Printer = new System.Windows.Forms.ListView();
            this.contextMenuStrip_Printer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.activeDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.webControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webControlRemoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_Printer = new System.Windows.Forms.SplitContainer();
            this.button_Printer_WebControl = new System.Windows.Forms.Button();
            this.button_Printer_ActiveDevice = new System.Windows.Forms.Button();
            this.checkBox_SearchAll_Enabled = new System.Windows.Forms.CheckBox();
            this.button_Printer_Search = new System.Windows.Forms.Button();
            this.tabPage_Printer = new System.Windows.Forms.TabPage();
            this.tabControl_Search = new System.Windows.Forms.TabControl();
            this.contextMenuStrip_Printer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Printer)).BeginInit();
            this.splitContainer_Printer.Panel1.SuspendLayout();
            this.splitContainer_Printer.Panel2.SuspendLayout();
            this.splitContainer_Printer.SuspendLayout();
            this.tabPage_Printer.SuspendLayout();
            this.tabControl_Search.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Printer
            // 
            resources.ApplyResources(this.listView_Printer, "listView_Printer");
            this.listView_Printer.CheckBoxes = true;
            this.listView_Printer.FullRowSelect = true;
            this.listView_Printer.HideSelection = false;
            this.listView_Printer.Name = "listView_Printer";
            this.listView_Printer.ShowItemToolTips = true;
            this.listView_Printer.UseCompatibleStateImageBehavior = false;
            this.listView_Printer.View = System.Windows.Forms.View.Details;
            this.listView_Printer.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_Printer_ItemChecked);
            // 
            // contextMenuStrip_Printer
            // 
            this.contextMenuStrip_Printer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.rejectAllToolStripMenuItem,
            this.invertAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.activeDeviceToolStripMenuItem,
            this.toolStripSeparator3,
            this.webControlToolStripMenuItem,
            this.webControlRemoteToolStripMenuItem});
            this.contextMenuStrip_Printer.Name = "contextMenuStrip_Group";
            resources.ApplyResources(this.contextMenuStrip_Printer, "contextMenuStrip_Printer");
            this.contextMenuStrip_Printer.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Printer_Opening);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // rejectAllToolStripMenuItem
            // 
            this.rejectAllToolStripMenuItem.Name = "rejectAllToolStripMenuItem";
            resources.ApplyResources(this.rejectAllToolStripMenuItem, "rejectAllToolStripMenuItem");
            this.rejectAllToolStripMenuItem.Click += new System.EventHandler(this.rejectAllToolStripMenuItem_Click);
            // 
            // invertAllToolStripMenuItem
            // 
            this.invertAllToolStripMenuItem.Name = "invertAllToolStripMenuItem";
            resources.ApplyResources(this.invertAllToolStripMenuItem, "invertAllToolStripMenuItem");
            this.invertAllToolStripMenuItem.Click += new System.EventHandler(this.invertAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // activeDeviceToolStripMenuItem
            // 
            this.activeDeviceToolStripMenuItem.Name = "activeDeviceToolStripMenuItem";
            resources.ApplyResources(this.activeDeviceToolStripMenuItem, "activeDeviceToolStripMenuItem");
            this.activeDeviceToolStripMenuItem.Click += new System.EventHandler(this.activeDeviceToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // webControlToolStripMenuItem
            // 
            this.webControlToolStripMenuItem.Name = "webControlToolStripMenuItem";
            resources.ApplyResources(this.webControlToolStripMenuItem, "webControlToolStripMenuItem");
            this.webControlToolStripMenuItem.Click += new System.EventHandler(this.webControlToolStripMenuItem_Click);
            // 
            // webControlRemoteToolStripMenuItem
            // 
            this.webControlRemoteToolStripMenuItem.Name = "webControlRemoteToolStripMenuItem";
            resources.ApplyResources(this.webControlRemoteToolStripMenuItem, "webControlRemoteToolStripMenuItem");
            this.webControlRemoteToolStripMenuItem.Click += new System.EventHandler(this.webControlRemoteToolStripMenuItem_Click);
            // 
            // splitContainer_Printer
            // 
            resources.ApplyResources(this.splitContainer_Printer, "splitContainer_Printer");
            this.splitContainer_Printer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Printer.Name = "splitContainer_Printer";
            // 
            // splitContainer_Printer.Panel1
            // 
            this.splitContainer_Printer.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Printer.Panel1.Controls.Add(this.button_Printer_WebControl);
            this.splitContainer_Printer.Panel1.Controls.Add(this.button_Printer_ActiveDevice);
            this.splitContainer_Printer.Panel1.Controls.Add(this.checkBox_SearchAll_Enabled);
            this.splitContainer_Printer.Panel1.Controls.Add(this.button_Printer_Search);
            // 
            // splitContainer_Printer.Panel2
            // 
            this.splitContainer_Printer.Panel2.Controls.Add(this.listView_Printer);
            // 
            // button_Printer_WebControl
            // 
            resources.ApplyResources(this.button_Printer_WebControl, "button_Printer_WebControl");
            this.button_Printer_WebControl.Name = "button_Printer_WebControl";
            this.button_Printer_WebControl.UseVisualStyleBackColor = true;
            this.button_Printer_WebControl.Click += new System.EventHandler(this.button_Printer_WebControl_Click);
            // 
            // button_Printer_ActiveDevice
            // 
            resources.ApplyResources(this.button_Printer_ActiveDevice, "button_Printer_ActiveDevice");
            this.button_Printer_ActiveDevice.Name = "button_Printer_ActiveDevice";
            this.button_Printer_ActiveDevice.UseVisualStyleBackColor = true;
            this.button_Printer_ActiveDevice.Click += new System.EventHandler(this.button_Printer_ActiveDevice_Click);
            // 
            // checkBox_SearchAll_Enabled
            // 
            resources.ApplyResources(this.checkBox_SearchAll_Enabled, "checkBox_SearchAll_Enabled");
            this.checkBox_SearchAll_Enabled.Name = "checkBox_SearchAll_Enabled";
            this.checkBox_SearchAll_Enabled.UseVisualStyleBackColor = true;
            // 
            // button_Printer_Search
            // 
            resources.ApplyResources(this.button_Printer_Search, "button_Printer_Search");
            this.button_Printer_Search.Name = "button_Printer_Search";
            this.button_Printer_Search.UseVisualStyleBackColor = true;
            this.button_Printer_Search.Click += new System.EventHandler(this.button_Printer_Search_Click);
            // 
            // tabPage_Printer
            // 
            this.tabPage_Printer.Controls.Add(this.splitContainer_Printer);
            resources.ApplyResources(this.tabPage_Printer, "tabPage_Printer");
            this.tabPage_Printer.Name = "tabPage_Printer";
            this.tabPage_Printer.UseVisualStyleBackColor = true;
            // 
            // tabControl_Search
            // 
            resources.ApplyResources(this.tabControl_Search, "tabControl_Search");
            this.tabControl_Search.ContextMenuStrip = this.contextMenuStrip_Printer;
            this.tabControl_Search.Controls.Add(this.tabPage_Printer);
            this.tabControl_Search.Name = "tabControl_Search";
            this.tabControl_Search.SelectedIndex = 0;
            // 
            // PageSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Search);
            this.Name = "PageSearch";
            this.Load += new System.EventHandler(this.PageSearch_Load);
            this.contextMenuStrip_Printer.ResumeLayout(false);
            this.splitContainer_Printer.Panel1.ResumeLayout(false);
            this.splitContainer_Printer.Panel1.PerformLayout();
            this.splitContainer_Printer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Printer)).EndInit();
            this.splitContainer_Printer.ResumeLayout(false);
            this.tabPage_Printer.ResumeLayout(false);
            this.tabControl_Search.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
    #endregion

    #region  ▒▒▒▒▒ 설정 정보의 저장 & 읽기 ▒▒▒▒▒ 
    public partial class PageSearch : PageBase
    {
        /// <summary>
        /// Rebuilds the list from scratch: Clear drops rows and columns, then three columns and one
        /// group per InterfaceType in Constant.strSearchInfo are added. Rows carry four values, so
        /// the third column shows the ";"-joined TCP port list and the chosen port in SubItems[3]
        /// has no column; button_Printer_ActiveDevice_Click reads it from there.
        /// </summary>
        private void LoadSetting_SearchPrinter(ref XML paraValue)
        {
            // The search-all checkbox starts unchecked and is hidden here, so ThreadProc's vendor
            // filter decides which agents are listed.
            checkBox_SearchAll_Enabled.Visible = false;

            listView_Printer.BeginUpdate();
            listView_Printer.Clear();
            ColumnHeader columnHeader1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_MODEL_NAME"), TextAlign = HorizontalAlignment.Left, Width = 200 };
            ColumnHeader columnHeader2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_PORT_INFORMATION"), TextAlign = HorizontalAlignment.Left, Width = 500 };
            ColumnHeader columnHeader4 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_PORT_NUMBER"), TextAlign = HorizontalAlignment.Left, Width = 140 };
            listView_Printer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2, columnHeader4 });
            
            listView_Printer.Groups.Clear();
            foreach (InterfaceType type in Constant.strSearchInfo)
            {
                // Key is the enum name used by AddItemToListView and Enum.Parse in the button
                // handlers; the header is the enum's description text.
                listView_Printer.Groups.Add(type.ToString(), type.ToDescriptionString());
            }
            listView_Printer.EndUpdate();
        }

        private void SaveSetting_SearchPrinter()
        {

        }
    }
    #endregion

    #region  ▒▒▒▒▒ UDP Searching ▒▒▒▒▒
    public partial class PageSearch : PageBase
    {
        /// <summary>
        /// Runs on discovery threads, once per answering agent; a null argument is ignored. Queuing
        /// and signalling happen under the queue lock so the worker sees the item once the event
        /// wakes it.
        /// </summary>
        private void DiscovererAgentFound(object sender, AgentFoundEventArgs e)
        {
            if (e != null)
            {
                lock (queueAgentFoundEvent.SyncRoot)
                {
                    queueAgentFoundEvent.Enqueue(e);
                    // A null Variable is logged as an SNMP v3 announcement.
                    Console.WriteLine("{0} announces {1}", e.Agent, e.Variable == null ? "it supports v3" : e.Variable.Data.ToString());
                    manualEvent.Set();
                }
            }
        }

        /// <summary>
        /// Worker that drains agents queued by DiscovererAgentFound and queries each one over SNMP.
        /// It exits when WaitOne or Invoke throws, which the Interrupt in button_Printer_Search_Click's
        /// finally block causes.
        /// </summary>
        private void ThreadProc(object data)
        {
            // data is the page passed to Thread.Start by the search click.
            PageSearch myPage = data as PageSearch;
            while (true)
            {
                while (myPage.queueAgentFoundEvent.Count == 0)
                {
                    try { myPage.manualEvent.WaitOne(); }
                    catch (Exception) { return; }
                }

                AgentFoundEventArgs foundEvent;
                lock (myPage.queueAgentFoundEvent.SyncRoot)
                {
                    foundEvent = (AgentFoundEventArgs)myPage.queueAgentFoundEvent.Dequeue();
                }

                // The agent's answer to the discovery request, the Constant.sysObjectID value,
                // serves as the vendor ID matched against each VIDSupportPortNumber.VendorID.
                string strVendorID = foundEvent.Variable.Data.ToString();
                foreach (VIDSupportPortNumber item in Constant.strVIDSupportPNList)
                {
                    // The first matching entry triggers the SNMP queries and one row, then break
                    // stops the scan, so an agent is listed at most once; agents matching no entry
                    // are dropped unless search-all is checked.
                    if (myPage.checkBox_SearchAll_Enabled.Checked || strVendorID.Contains(item.VendorID))
                    {
                        //...Model Name
                        string strModelName = myPage.SNMPGetModelName(foundEvent.Agent.Address);

                        //...JetDirect Port Number
                        string strTCPPortNumber = myPage.SNMPGetPortNumber(foundEvent.Agent.Address);
                        int portnumber = myPage.GetJetDirectPortNumber(strVendorID, strTCPPortNumber);
                        
                        // Invoke runs the row insertion on the UI thread, which owns the list
                        // view, and blocks the worker until it is done.
                        try { myPage.Invoke(new Action(() => myPage.AddItemToListView("tabPage_Printer", foundEvent.Agent.Address.ToString(), InterfaceType.LAN, strModelName, strTCPPortNumber, portnumber.ToString(CultureInfo.InvariantCulture)))); }
                        catch (ThreadInterruptedException) { return; }
                        
                        break;
                    }
                }
            }
        }
    }
    #endregion

    #region  ▒▒▒▒▒ Left Button Click Event ▒▒▒▒▒ 
    public partial class PageSearch : PageBase
    {
        /// <summary>
        /// Clears old rows, starts a fresh worker and shows the progress dialog modally; the dialog
        /// runs CallBack_PrinterSearch while its message loop lets the worker's Invoke calls add
        /// rows. Cancel, abort and success all end the same way.
        /// </summary>
        private void button_Printer_Search_Click(object sender, EventArgs e)
        {
            listView_Printer.Items.Clear();

            try
            {
                {
                    thread = new Thread(new ParameterizedThreadStart(ThreadProc));
                    // Resetting before Start means the new worker waits until this search's first
                    // agent is queued.
                    manualEvent.Reset();
                    thread.Start(this);
                }

                ProgressForm pForm = new ProgressForm();
                pForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_PrinterSearch);
                pForm.Argument = parentForm;// Work Function으로 넘길 인자값 지정...
                pForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                pForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                pForm.Text = GetResourceString.GetString("TITLE_SEARCH_PRINTER");
                pForm.MessageBoxCaption = FormMain.appTitle;
                pForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult dr = pForm.ShowDialog();

                if (DialogResult.Cancel == dr)
                {
                }
                else if (DialogResult.Abort == dr)
                {
                }
                else if (DialogResult.OK == dr)
                {
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // Debug builds check that the search left the parent form with no open stream or
                // connection.
                Debug.Assert(parentForm.CurrentStream == null);
                Debug.Assert(parentForm.CurrentConnection == null);
                if (thread != null)
                {
                    // Interrupt breaks the worker out of its wait, then the loop polls every 10 ms
                    // until the thread has stopped, so a following search never shares the queue
                    // and event with an old worker.
                    thread.Interrupt();
                    while (thread.ThreadState != System.Threading.ThreadState.Stopped && thread.ThreadState != System.Threading.ThreadState.Aborted) { Thread.Sleep(10); }
                    thread = null;
                }
            }
        }

        /// <summary>
        /// Runs as the progress dialog's work method with the main form as Argument, and reaches
        /// this page through FormMain.CurrentPage, so the page must be current while searching. USB
        /// devices are listed first, then network agents; any exception ends both phases and is
        /// shown in the dialog with the current phase message.
        /// </summary>
        private void CallBack_PrinterSearch(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain fm = sender.Argument as FormMain;
            PageSearch myPage = fm.CurrentPage as PageSearch;
            // Phase prefix built from the interface description and the dialog title, reused for
            // start, finish and error messages.
            string strProgress = "[{0}], {1}, ";
            string strMessage = "";
            
            try
            {
                #region USB Search
                strMessage = string.Format(strProgress, Extensions.ToDescriptionString(InterfaceType.USB), sender.Text);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strMessage));
                
                string[] ModelName = new string[0];
                string[] ModelName1 = new string[0];
                // Paths and the second model array are read with the same index, so each path
                // pairs with the model name at its position.
                string[] DevicePath = USBConnection.GetDevicePaths(ref ModelName, ref ModelName1);
                for (int index = 0; index < DevicePath.Length; index++)
                {
                    // Invoke is synchronous, so the lambda reads index before the loop advances
                    // it. Progress then reports devices done out of total, such as 1 of 3, 2 of 3,
                    // 3 of 3.
                    myPage.Invoke(new Action(() => myPage.AddItemToListView("tabPage_Printer", DevicePath[index], InterfaceType.USB, ModelName1[index], "", "")));
                    sender.SetProgress(index + 1, DevicePath.Length);
                    if (sender.CancellationPending) { e.Cancel = true; return; }
                }

                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strMessage));
                #endregion

                #region Network Search
                strMessage = string.Format(strProgress, Extensions.ToDescriptionString(InterfaceType.LAN), sender.Text);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(strMessage));

                OctetString community = new OctetString(Constant.strCommunity);
                // Discovery requests go to the address in the SNMPSearchAddress setting on UDP
                // port 161; a value that does not parse as an IP address throws and ends the
                // search with an error.
                IPEndPoint endpoint = new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.SNMPSearchAddress), 161);
                Variable variable = new Variable(new ObjectIdentifier(Constant.sysObjectID));

                // Emptying the queue keeps agents from an earlier search out of this one.
                myPage.queueAgentFoundEvent.Clear();
                List<Discoverer> listDiscoverer = new List<Discoverer>();
                IPHostEntry heserver = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var item in heserver.AddressList)
                {
                    // Only IPv4 addresses get a discoverer; each is bound to that local address
                    // with port 0 so the system picks the source port.
                    if (AddressFamily.InterNetwork != item.AddressFamily) continue;
                    Discoverer discoverer = new Discoverer();
                    discoverer.AgentFound += new EventHandler<AgentFoundEventArgs>(DiscovererAgentFound);
                    discoverer.BeginDiscover(VersionCode.V1, new IPEndPoint(item, 0), endpoint, community, new List<Variable>() { variable });
                    listDiscoverer.Add(discoverer);
                }

                // Discoverers collect answers for 100 steps of 30 ms, about three seconds, while
                // the bar moves from 1 to 100; cancel is not checked during this wait.
                int i = 0;
                while (i < 100)
                {
                    System.Threading.Thread.Sleep(30);
                    sender.SetProgress(++i);
                }

                foreach (Discoverer discoverer in listDiscoverer)
                {
                    discoverer.EndDiscover();
                }
                
                // Waits in 100 ms steps until the worker has taken every queued agent, stopping
                // early if the user cancels.
                while (myPage.queueAgentFoundEvent.Count != 0)
                {
                    System.Threading.Thread.Sleep(100);
                    if (sender.CancellationPending) { e.Cancel = true; return; }
                }

                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strMessage));
                #endregion
            }
            catch (Exception ex)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strMessage, ShowException.GetExceptionMessage(ex)));
                return;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Requires at least one checked row and all checked rows in the same interface group as
        /// the first. One USB row or one LAN row becomes the main connection; several LAN rows
        /// become the multi-LAN list.
        /// </summary>
        private void button_Printer_ActiveDevice_Click(object sender, EventArgs e)
        {
            if (listView_Printer.CheckedItems.Count == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_ITEM_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ListView.CheckedListViewItemCollection checkedlvic = listView_Printer.CheckedItems;
            string interfacename = checkedlvic[0].Group.Name;
            InterfaceType intf = (InterfaceType)Enum.Parse(typeof(InterfaceType), interfacename);

            foreach (ListViewItem lvi in checkedlvic)
            {
                if (lvi.Group.Name != interfacename)
                {
                    MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_SINGLE_INTERFACE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            switch (intf)
            {
                case InterfaceType.USB:
                    if (1 < checkedlvic.Count)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_SINGLE_INTERFACE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // For USB rows Text is the model name and SubItems[1] the device path set by
                    // CallBack_PrinterSearch.
                    setting.AppInfo.Main_USBModelName = checkedlvic[0].Text;
                    setting.AppInfo.Main_USBDevicePath = checkedlvic[0].SubItems[1].Text;
                    parentForm.SetComboBoxPortName(InterfaceType.USB.ToDescriptionString());
                    break;
                case InterfaceType.LAN:
                    if (1 == checkedlvic.Count)
                    {
                        ListViewItem lvi = checkedlvic[0];
                        setting.AppInfo.Main_LAN_Address = lvi.SubItems[1].Text;
                        // SubItems[3] holds the chosen port, for example "9100", parsed as base
                        // 10.
                        setting.AppInfo.Main_LAN_PortNumber = Convert.ToInt32(lvi.SubItems[3].Text, 10);
                        parentForm.SetComboBoxPortName(InterfaceType.LAN.ToDescriptionString());
                    }
                    else
                    {
                        // Resizing to the checked count replaces the previous list, and the first
                        // entry becomes the default multi-LAN address and port.
                        Array.Resize(ref setting.AppInfo.Main_MultiLAN_AddressList, checkedlvic.Count);
                        int index = 0;
                        foreach (ListViewItem lvi in checkedlvic)
                        {
                            setting.AppInfo.Main_MultiLAN_AddressList[index] = new BarcodePrinter_API.Comm.TCPDialog.TCPListItem();
                            setting.AppInfo.Main_MultiLAN_AddressList[index].Address = lvi.SubItems[1].Text;
                            setting.AppInfo.Main_MultiLAN_AddressList[index].Port = Convert.ToInt32(lvi.SubItems[3].Text, 10);
                            setting.AppInfo.Main_MultiLAN_AddressList[index].Checked = this.Enabled;
                            index++;
                        }

                        setting.AppInfo.Main_MultiLAN_Address = setting.AppInfo.Main_MultiLAN_AddressList[0].Address;
                        setting.AppInfo.Main_MultiLAN_PortNumber = setting.AppInfo.Main_MultiLAN_AddressList[0].Port;
                        parentForm.SetComboBoxPortName("Multi-LAN");
                    }
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
        }

        private void button_Printer_WebControl_Click(object sender, EventArgs e)
        {
            if (listView_Printer.CheckedItems.Count == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_ITEM_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            ListView.CheckedListViewItemCollection checkedlvic = listView_Printer.CheckedItems;
            foreach (ListViewItem lvi in checkedlvic)
            {
                InterfaceType type = (InterfaceType)Enum.Parse(typeof(InterfaceType), lvi.Group.Name);
                switch (type)
                {
                    case InterfaceType.USB:
                    break;
                    case InterfaceType.LAN:
                    string ipaddress = @"http://" + lvi.SubItems[1].Text;
                    Process.Start(ipaddress);
                    break;
                    default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
        }

        /// <summary>
        /// Same as the web control button, but opens the RemoteDiag.htm page on each checked LAN
        /// row's address.
        /// </summary>
        private void webControlRemoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listView_Printer.CheckedItems.Count == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_ITEM_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ListView.CheckedListViewItemCollection checkedlvic = listView_Printer.CheckedItems;
            foreach (ListViewItem lvi in checkedlvic)
            {
                InterfaceType type = (InterfaceType)Enum.Parse(typeof(InterfaceType), lvi.Group.Name);
                switch (type)
                {
                    case InterfaceType.USB:
                    break;
                    case InterfaceType.LAN:
                    string ipaddress = @"http://" + lvi.SubItems[1].Text + "/RemoteDiag.htm";
                    Process.Start(ipaddress);
                    break;
                    default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                }
            }
        }
    }
    #endregion
}

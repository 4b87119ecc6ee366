namespace Printer_Utility
{
	partial class FormMain
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.MenuStrip menuStrip_Main;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer_leftright;
		private System.Windows.Forms.ListView listView_Main;
		private System.Windows.Forms.ImageList imageList_Icon;
		private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem windowsDefaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem en_US_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip_Port;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Port;
		private System.Windows.Forms.ToolStripButton toolStripButton_PortSetting;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStrip toolStrip_Printer;
		private System.Windows.Forms.ToolStripButton toolStripButton_SyncPrinter;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Model;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Emulation;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_DPI;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripLabel toolStripLabel_PortName;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripLabel toolStripLabel_Info;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem autoDetectUSBToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Timer timer_Main;
		private System.Windows.Forms.ToolStripMenuItem interfaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem readTimeoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem writeTimeoutToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Read;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Write;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton toolStripButton_GetStatus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripLabel toolStripLabel_Status;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem progressFormToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addDateTimeInformationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zh_TW_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zh_CN_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;




		/// <summary>
		/// Initializes the designer variables for the form and sets their inital values.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.splitContainer_leftright = new System.Windows.Forms.SplitContainer();
			this.listView_Main = new System.Windows.Forms.ListView();
			this.imageList_Icon = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip_Port = new System.Windows.Forms.ToolStrip();
			this.toolStripComboBox_Port = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButton_PortSetting = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel_PortName = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel_Info = new System.Windows.Forms.ToolStripLabel();
			this.toolStrip_Printer = new System.Windows.Forms.ToolStrip();
			this.toolStripComboBox_Model = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox_Emulation = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox_DPI = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_SyncPrinter = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton_GetStatus = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel_Status = new System.Windows.Forms.ToolStripLabel();
			this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.autoDetectUSBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readTimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBox_Write = new System.Windows.Forms.ToolStripComboBox();
			this.writeTimeoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripComboBox_Read = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.progressFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addDateTimeInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.en_US_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zh_TW_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zh_CN_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer_Main = new System.Windows.Forms.Timer(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.splitContainer_leftright.Panel1.SuspendLayout();
			this.splitContainer_leftright.SuspendLayout();
			this.toolStrip_Port.SuspendLayout();
			this.toolStrip_Printer.SuspendLayout();
			this.menuStrip_Main.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripContainer1.BottomToolStripPanel
			// 
			this.helpProvider.SetShowHelp(this.toolStripContainer1.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp"))));
			// 
			// toolStripContainer1.ContentPanel
			// 
			this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer_leftright);
			this.helpProvider.SetShowHelp(this.toolStripContainer1.ContentPanel, ((bool)(resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp"))));
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			// 
			// toolStripContainer1.LeftToolStripPanel
			// 
			this.helpProvider.SetShowHelp(this.toolStripContainer1.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp"))));
			this.toolStripContainer1.Name = "toolStripContainer1";
			// 
			// toolStripContainer1.RightToolStripPanel
			// 
			this.helpProvider.SetShowHelp(this.toolStripContainer1.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.toolStripContainer1, ((bool)(resources.GetObject("toolStripContainer1.ShowHelp"))));
			// 
			// toolStripContainer1.TopToolStripPanel
			// 
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Printer);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip_Port);
			this.helpProvider.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"))));
			// 
			// splitContainer_leftright
			// 
			resources.ApplyResources(this.splitContainer_leftright, "splitContainer_leftright");
			this.splitContainer_leftright.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_leftright.Name = "splitContainer_leftright";
			// 
			// splitContainer_leftright.Panel1
			// 
			this.splitContainer_leftright.Panel1.Controls.Add(this.listView_Main);
			this.helpProvider.SetShowHelp(this.splitContainer_leftright.Panel1, ((bool)(resources.GetObject("splitContainer_leftright.Panel1.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.splitContainer_leftright.Panel2, ((bool)(resources.GetObject("splitContainer_leftright.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.splitContainer_leftright, ((bool)(resources.GetObject("splitContainer_leftright.ShowHelp"))));

			// 
			// listView_Main
			// 
			resources.ApplyResources(this.listView_Main, "listView_Main");
			this.listView_Main.AutoArrange = false;
			this.listView_Main.FullRowSelect = true;
			this.listView_Main.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView_Main.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("listView_Main.Groups1")))});
			this.listView_Main.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("listView_Main.Items5")))});
			this.listView_Main.LargeImageList = this.imageList_Icon;
			this.listView_Main.MultiSelect = false;
			this.listView_Main.Name = "listView_Main";
			this.helpProvider.SetShowHelp(this.listView_Main, ((bool)(resources.GetObject("listView_Main.ShowHelp"))));
			this.listView_Main.ShowItemToolTips = true;
			this.listView_Main.UseCompatibleStateImageBehavior = false;
			this.listView_Main.SelectedIndexChanged += new System.EventHandler(this.listView_Main_SelectedIndexChanged);
			// 
			// imageList_Icon
			// 
			this.imageList_Icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Icon.ImageStream")));
			this.imageList_Icon.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList_Icon.Images.SetKeyName(0, "print-download.png");
			this.imageList_Icon.Images.SetKeyName(1, "print-download-select.png");
			this.imageList_Icon.Images.SetKeyName(2, "application-check-icon.png");
			this.imageList_Icon.Images.SetKeyName(3, "application-check-icon-select.png");
			this.imageList_Icon.Images.SetKeyName(4, "spellcheck.png");
			this.imageList_Icon.Images.SetKeyName(5, "spellcheck-select.png");
			this.imageList_Icon.Images.SetKeyName(6, "tools.png");
			this.imageList_Icon.Images.SetKeyName(7, "tools-select.png");
			this.imageList_Icon.Images.SetKeyName(8, "SNMP.png");
			this.imageList_Icon.Images.SetKeyName(9, "SNMP-select.png");
			this.imageList_Icon.Images.SetKeyName(10, "selectedFont.png");
			this.imageList_Icon.Images.SetKeyName(11, "selectedFont - select.png");
			this.imageList_Icon.Images.SetKeyName(12, "printer-search.png");
			this.imageList_Icon.Images.SetKeyName(13, "printer-search-select.png");
			// 
			// toolStrip_Port
			// 
			resources.ApplyResources(this.toolStrip_Port, "toolStrip_Port");
			this.toolStrip_Port.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_Port,
            this.toolStripButton_PortSetting,
            this.toolStripSeparator1,
            this.toolStripSeparator7,
            this.toolStripLabel_PortName,
            this.toolStripSeparator6,
            this.toolStripLabel_Info});
			this.toolStrip_Port.Name = "toolStrip_Port";
			this.helpProvider.SetShowHelp(this.toolStrip_Port, ((bool)(resources.GetObject("toolStrip_Port.ShowHelp"))));
			this.toolStrip_Port.Stretch = true;
			// 
			// toolStripComboBox_Port
			// 
			this.toolStripComboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Port.Name = "toolStripComboBox_Port";
			resources.ApplyResources(this.toolStripComboBox_Port, "toolStripComboBox_Port");
			this.toolStripComboBox_Port.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Port_SelectedIndexChanged);
			// 
			// toolStripButton_PortSetting
			// 
			resources.ApplyResources(this.toolStripButton_PortSetting, "toolStripButton_PortSetting");
			this.toolStripButton_PortSetting.Name = "toolStripButton_PortSetting";
			this.toolStripButton_PortSetting.Click += new System.EventHandler(this.toolStripButton_PortSetting_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// toolStripLabel_PortName
			// 
			this.toolStripLabel_PortName.Name = "toolStripLabel_PortName";
			resources.ApplyResources(this.toolStripLabel_PortName, "toolStripLabel_PortName");
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// toolStripLabel_Info
			// 
			this.toolStripLabel_Info.Name = "toolStripLabel_Info";
			resources.ApplyResources(this.toolStripLabel_Info, "toolStripLabel_Info");
			// 
			// toolStrip_Printer
			// 
			resources.ApplyResources(this.toolStrip_Printer, "toolStrip_Printer");
			this.toolStrip_Printer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_Model,
            this.toolStripSeparator3,
            this.toolStripComboBox_Emulation,
            this.toolStripSeparator4,
            this.toolStripComboBox_DPI,
            this.toolStripSeparator2,
            this.toolStripButton_SyncPrinter,
            this.toolStripSeparator10,
            this.toolStripSeparator11,
            this.toolStripButton_GetStatus,
            this.toolStripSeparator12,
            this.toolStripLabel_Status});
			this.toolStrip_Printer.Name = "toolStrip_Printer";
			this.helpProvider.SetShowHelp(this.toolStrip_Printer, ((bool)(resources.GetObject("toolStrip_Printer.ShowHelp"))));
			// 
			// toolStripComboBox_Model
			// 
			this.toolStripComboBox_Model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Model.Name = "toolStripComboBox_Model";
			resources.ApplyResources(this.toolStripComboBox_Model, "toolStripComboBox_Model");
			this.toolStripComboBox_Model.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Model_SelectedIndexChanged);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripComboBox_Emulation
			// 
			this.toolStripComboBox_Emulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Emulation.Name = "toolStripComboBox_Emulation";
			resources.ApplyResources(this.toolStripComboBox_Emulation, "toolStripComboBox_Emulation");
			this.toolStripComboBox_Emulation.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Emulation_SelectedIndexChanged);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// toolStripComboBox_DPI
			// 
			this.toolStripComboBox_DPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_DPI.DropDownWidth = 75;
			this.toolStripComboBox_DPI.Name = "toolStripComboBox_DPI";
			resources.ApplyResources(this.toolStripComboBox_DPI, "toolStripComboBox_DPI");
			this.toolStripComboBox_DPI.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_DPI_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripButton_SyncPrinter
			// 
			resources.ApplyResources(this.toolStripButton_SyncPrinter, "toolStripButton_SyncPrinter");
			this.toolStripButton_SyncPrinter.Name = "toolStripButton_SyncPrinter";
			this.toolStripButton_SyncPrinter.Click += new System.EventHandler(this.toolStripButton_SyncPrinter_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// toolStripButton_GetStatus
			// 
			resources.ApplyResources(this.toolStripButton_GetStatus, "toolStripButton_GetStatus");
			this.toolStripButton_GetStatus.Name = "toolStripButton_GetStatus";
			this.toolStripButton_GetStatus.Click += new System.EventHandler(this.toolStripButton_GetStatus_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
			// 
			// toolStripLabel_Status
			// 
			this.toolStripLabel_Status.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripLabel_Status.Name = "toolStripLabel_Status";
			resources.ApplyResources(this.toolStripLabel_Status, "toolStripLabel_Status");
			// 
			// menuStrip_Main
			// 
			this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip_Main, "menuStrip_Main");
			this.menuStrip_Main.Name = "menuStrip_Main";
			this.helpProvider.SetShowHelp(this.menuStrip_Main, ((bool)(resources.GetObject("menuStrip_Main.ShowHelp"))));
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
			this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// settingToolStripMenuItem
			// 
			this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoDetectUSBToolStripMenuItem,
            this.interfaceToolStripMenuItem,
            this.toolStripSeparator9,
            this.progressFormToolStripMenuItem,
            this.toolStripSeparator5,
            this.languageToolStripMenuItem});
			this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
			resources.ApplyResources(this.settingToolStripMenuItem, "settingToolStripMenuItem");
			// 
			// autoDetectUSBToolStripMenuItem
			// 
			this.autoDetectUSBToolStripMenuItem.Checked = true;
			this.autoDetectUSBToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoDetectUSBToolStripMenuItem.Name = "autoDetectUSBToolStripMenuItem";
			resources.ApplyResources(this.autoDetectUSBToolStripMenuItem, "autoDetectUSBToolStripMenuItem");
			this.autoDetectUSBToolStripMenuItem.Click += new System.EventHandler(this.autoDetectUSBToolStripMenuItem_Click);
			// 
			// interfaceToolStripMenuItem
			// 
			this.interfaceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readTimeoutToolStripMenuItem,
            this.writeTimeoutToolStripMenuItem});
			this.interfaceToolStripMenuItem.Name = "interfaceToolStripMenuItem";
			resources.ApplyResources(this.interfaceToolStripMenuItem, "interfaceToolStripMenuItem");
			// 
			// readTimeoutToolStripMenuItem
			// 
			this.readTimeoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_Read});
			this.readTimeoutToolStripMenuItem.Name = "readTimeoutToolStripMenuItem";
			resources.ApplyResources(this.readTimeoutToolStripMenuItem, "readTimeoutToolStripMenuItem");
			// 
			// toolStripComboBox_Write
			// 
			this.toolStripComboBox_Write.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Write.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox_Write.Items"),
            resources.GetString("toolStripComboBox_Write.Items1"),
            resources.GetString("toolStripComboBox_Write.Items2"),
            resources.GetString("toolStripComboBox_Write.Items3"),
            resources.GetString("toolStripComboBox_Write.Items4"),
            resources.GetString("toolStripComboBox_Write.Items5"),
            resources.GetString("toolStripComboBox_Write.Items6"),
            resources.GetString("toolStripComboBox_Write.Items7"),
            resources.GetString("toolStripComboBox_Write.Items8"),
            resources.GetString("toolStripComboBox_Write.Items9"),
            resources.GetString("toolStripComboBox_Write.Items10"),
            resources.GetString("toolStripComboBox_Write.Items11"),
            resources.GetString("toolStripComboBox_Write.Items12"),
            resources.GetString("toolStripComboBox_Write.Items13"),
            resources.GetString("toolStripComboBox_Write.Items14"),
            resources.GetString("toolStripComboBox_Write.Items15"),
            resources.GetString("toolStripComboBox_Write.Items16"),
            resources.GetString("toolStripComboBox_Write.Items17"),
            resources.GetString("toolStripComboBox_Write.Items18"),
            resources.GetString("toolStripComboBox_Write.Items19")});
			this.toolStripComboBox_Write.Name = "toolStripComboBox_Write";
			resources.ApplyResources(this.toolStripComboBox_Write, "toolStripComboBox_Write");
			this.toolStripComboBox_Write.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Write_SelectedIndexChanged);
			// 
			// writeTimeoutToolStripMenuItem
			// 
			this.writeTimeoutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox_Write});
			this.writeTimeoutToolStripMenuItem.Name = "writeTimeoutToolStripMenuItem";
			resources.ApplyResources(this.writeTimeoutToolStripMenuItem, "writeTimeoutToolStripMenuItem");
			// 
			// toolStripComboBox_Read
			// 
			this.toolStripComboBox_Read.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Read.Items.AddRange(new object[] {
            resources.GetString("toolStripComboBox_Read.Items"),
            resources.GetString("toolStripComboBox_Read.Items1"),
            resources.GetString("toolStripComboBox_Read.Items2"),
            resources.GetString("toolStripComboBox_Read.Items3"),
            resources.GetString("toolStripComboBox_Read.Items4"),
            resources.GetString("toolStripComboBox_Read.Items5"),
            resources.GetString("toolStripComboBox_Read.Items6"),
            resources.GetString("toolStripComboBox_Read.Items7"),
            resources.GetString("toolStripComboBox_Read.Items8"),
            resources.GetString("toolStripComboBox_Read.Items9"),
            resources.GetString("toolStripComboBox_Read.Items10"),
            resources.GetString("toolStripComboBox_Read.Items11"),
            resources.GetString("toolStripComboBox_Read.Items12"),
            resources.GetString("toolStripComboBox_Read.Items13"),
            resources.GetString("toolStripComboBox_Read.Items14"),
            resources.GetString("toolStripComboBox_Read.Items15"),
            resources.GetString("toolStripComboBox_Read.Items16"),
            resources.GetString("toolStripComboBox_Read.Items17"),
            resources.GetString("toolStripComboBox_Read.Items18"),
            resources.GetString("toolStripComboBox_Read.Items19")});
			this.toolStripComboBox_Read.Name = "toolStripComboBox_Read";
			resources.ApplyResources(this.toolStripComboBox_Read, "toolStripComboBox_Read");
			this.toolStripComboBox_Read.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Read_SelectedIndexChanged);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// progressFormToolStripMenuItem
			// 
			this.progressFormToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDateTimeInformationToolStripMenuItem});
			this.progressFormToolStripMenuItem.Name = "progressFormToolStripMenuItem";
			resources.ApplyResources(this.progressFormToolStripMenuItem, "progressFormToolStripMenuItem");
			// 
			// addDateTimeInformationToolStripMenuItem
			// 
			this.addDateTimeInformationToolStripMenuItem.Name = "addDateTimeInformationToolStripMenuItem";
			resources.ApplyResources(this.addDateTimeInformationToolStripMenuItem, "addDateTimeInformationToolStripMenuItem");
			this.addDateTimeInformationToolStripMenuItem.Click += new System.EventHandler(this.addDateTimeInformationToolStripMenuItem_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsDefaultToolStripMenuItem,
            this.toolStripMenuItem1,
            this.en_US_ToolStripMenuItem,
            this.zh_TW_ToolStripMenuItem,
            this.zh_CN_ToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
			// 
			// windowsDefaultToolStripMenuItem
			// 
			this.windowsDefaultToolStripMenuItem.Checked = true;
			this.windowsDefaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.windowsDefaultToolStripMenuItem.Name = "windowsDefaultToolStripMenuItem";
			resources.ApplyResources(this.windowsDefaultToolStripMenuItem, "windowsDefaultToolStripMenuItem");
			this.windowsDefaultToolStripMenuItem.Click += new System.EventHandler(this.windowsDefaultToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// en_US_ToolStripMenuItem
			// 
			this.en_US_ToolStripMenuItem.Name = "en_US_ToolStripMenuItem";
			resources.ApplyResources(this.en_US_ToolStripMenuItem, "en_US_ToolStripMenuItem");
			this.en_US_ToolStripMenuItem.Click += new System.EventHandler(this.en_US_ToolStripMenuItem_Click);
			// 
			// zh_TW_ToolStripMenuItem
			// 
			this.zh_TW_ToolStripMenuItem.Name = "zh_TW_ToolStripMenuItem";
			resources.ApplyResources(this.zh_TW_ToolStripMenuItem, "zh_TW_ToolStripMenuItem");
			this.zh_TW_ToolStripMenuItem.Click += new System.EventHandler(this.zh_TW_ToolStripMenuItem_Click);
			// 
			// zh_CN_ToolStripMenuItem
			// 
			this.zh_CN_ToolStripMenuItem.Name = "zh_CN_ToolStripMenuItem";
			resources.ApplyResources(this.zh_CN_ToolStripMenuItem, "zh_CN_ToolStripMenuItem");
			this.zh_CN_ToolStripMenuItem.Click += new System.EventHandler(this.zh_CN_ToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			// 
			// timer_Main
			// 
			this.timer_Main.Tick += new System.EventHandler(this.timer_Main_Tick);
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Controls.Add(this.menuStrip_Main);
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MainMenuStrip = this.menuStrip_Main;
			this.Name = "FormMain";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.splitContainer_leftright.Panel1.ResumeLayout(false);
			this.splitContainer_leftright.ResumeLayout(false);
			this.toolStrip_Port.ResumeLayout(false);
			this.toolStrip_Port.PerformLayout();
			this.toolStrip_Printer.ResumeLayout(false);
			this.toolStrip_Printer.PerformLayout();
			this.menuStrip_Main.ResumeLayout(false);
			this.menuStrip_Main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

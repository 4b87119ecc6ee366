namespace Printer_Utility
{
    partial class PageDownload
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageDownload));
            this.splitContainer_Basic_Down = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_Basic_Main = new System.Windows.Forms.TableLayoutPanel();
            this.label_Basic_main = new System.Windows.Forms.Label();
            this.listView_Basic_Main = new System.Windows.Forms.ListView();
            this.tableLayoutPanel_Basic_Data = new System.Windows.Forms.TableLayoutPanel();
            this.label_Basic_Data = new System.Windows.Forms.Label();
            this.listView_Basic_Data = new System.Windows.Forms.ListView();
            this.contextMenuStrip_Download = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pastePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFullPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openContainingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_Firmware = new System.Windows.Forms.SplitContainer();
            this.button_Firmware_Erase = new System.Windows.Forms.Button();
            this.button_Firmware_Delete = new System.Windows.Forms.Button();
            this.button_Firmware_Add = new System.Windows.Forms.Button();
            this.button_Firmware_Send = new System.Windows.Forms.Button();
            this.checkBox_DownloadToMemory = new System.Windows.Forms.CheckBox();
            this.listView_Firmware = new System.Windows.Forms.ListView();
            this.splitContainer_Font = new System.Windows.Forms.SplitContainer();
            this.button_Font_Delete = new System.Windows.Forms.Button();
            this.button_Font_Add = new System.Windows.Forms.Button();
            this.button_Font_Send = new System.Windows.Forms.Button();
            this.listView_Font = new System.Windows.Forms.ListView();
            this.splitContainer_Font_General = new System.Windows.Forms.SplitContainer();
            this.button_Font_General_Delete = new System.Windows.Forms.Button();
            this.button_Font_General_Add = new System.Windows.Forms.Button();
            this.button_Font_General_Send = new System.Windows.Forms.Button();
            this.listView_Font_General = new System.Windows.Forms.ListView();
            this.splitContainer_Basic = new System.Windows.Forms.SplitContainer();
            this.button_Basic_Delete = new System.Windows.Forms.Button();
            this.button_Basic_Add = new System.Windows.Forms.Button();
            this.button_Basic_Send = new System.Windows.Forms.Button();
            this.listView_Basic = new System.Windows.Forms.ListView();
            this.splitContainer_General = new System.Windows.Forms.SplitContainer();
            this.button_General_Delete = new System.Windows.Forms.Button();
            this.button_General_Add = new System.Windows.Forms.Button();
            this.button_General_Send = new System.Windows.Forms.Button();
            this.listView_General = new System.Windows.Forms.ListView();
            this.tabControl_Download = new System.Windows.Forms.TabControl();
            this.tabPage_Firmware = new System.Windows.Forms.TabPage();
            this.tabPage_Font = new System.Windows.Forms.TabPage();
            this.tabPage_Font_General = new System.Windows.Forms.TabPage();
            this.tabPage_Graphics = new System.Windows.Forms.TabPage();
            this.splitContainer_Graphics = new System.Windows.Forms.SplitContainer();
            this.button_Graphics_Delete = new System.Windows.Forms.Button();
            this.button_Graphics_Add = new System.Windows.Forms.Button();
            this.button_Graphics_Send = new System.Windows.Forms.Button();
            this.splitContainer_Graphics_LeftRight = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_Graphics_Left = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Graphics_Original = new System.Windows.Forms.GroupBox();
            this.pictureBox_Graphics_Original = new System.Windows.Forms.PictureBox();
            this.groupBox_Graphics_Converted = new System.Windows.Forms.GroupBox();
            this.pictureBox_Graphics_Converted = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel_Graphics_Right = new System.Windows.Forms.TableLayoutPanel();
            this.listView_Graphics = new System.Windows.Forms.ListView();
            this.groupBox_Graphics_ConvertedGraphics = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_Graphics_ConvertedGraphics = new System.Windows.Forms.TableLayoutPanel();
            this.label_Graphics_Emulation = new System.Windows.Forms.Label();
            this.comboBox_Graphics_Emulation = new System.Windows.Forms.ComboBox();
            this.label_Graphics_Graphics_ID = new System.Windows.Forms.Label();
            this.textBox_Graphics_Graphics_ID = new System.Windows.Forms.TextBox();
            this.checkBox_Graphics_Check_Emulation = new System.Windows.Forms.CheckBox();
            this.tabPage_Basic = new System.Windows.Forms.TabPage();
            this.tabPage_General = new System.Windows.Forms.TabPage();
            this.button_Firmware_Backup = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Basic_Down)).BeginInit();
            this.splitContainer_Basic_Down.Panel1.SuspendLayout();
            this.splitContainer_Basic_Down.Panel2.SuspendLayout();
            this.splitContainer_Basic_Down.SuspendLayout();
            this.tableLayoutPanel_Basic_Main.SuspendLayout();
            this.tableLayoutPanel_Basic_Data.SuspendLayout();
            this.contextMenuStrip_Download.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Firmware)).BeginInit();
            this.splitContainer_Firmware.Panel1.SuspendLayout();
            this.splitContainer_Firmware.Panel2.SuspendLayout();
            this.splitContainer_Firmware.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Font)).BeginInit();
            this.splitContainer_Font.Panel1.SuspendLayout();
            this.splitContainer_Font.Panel2.SuspendLayout();
            this.splitContainer_Font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Font_General)).BeginInit();
            this.splitContainer_Font_General.Panel1.SuspendLayout();
            this.splitContainer_Font_General.Panel2.SuspendLayout();
            this.splitContainer_Font_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Basic)).BeginInit();
            this.splitContainer_Basic.Panel1.SuspendLayout();
            this.splitContainer_Basic.Panel2.SuspendLayout();
            this.splitContainer_Basic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_General)).BeginInit();
            this.splitContainer_General.Panel1.SuspendLayout();
            this.splitContainer_General.Panel2.SuspendLayout();
            this.splitContainer_General.SuspendLayout();
            this.tabControl_Download.SuspendLayout();
            this.tabPage_Firmware.SuspendLayout();
            this.tabPage_Font.SuspendLayout();
            this.tabPage_Font_General.SuspendLayout();
            this.tabPage_Graphics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Graphics)).BeginInit();
            this.splitContainer_Graphics.Panel1.SuspendLayout();
            this.splitContainer_Graphics.Panel2.SuspendLayout();
            this.splitContainer_Graphics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Graphics_LeftRight)).BeginInit();
            this.splitContainer_Graphics_LeftRight.Panel1.SuspendLayout();
            this.splitContainer_Graphics_LeftRight.Panel2.SuspendLayout();
            this.splitContainer_Graphics_LeftRight.SuspendLayout();
            this.tableLayoutPanel_Graphics_Left.SuspendLayout();
            this.groupBox_Graphics_Original.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Graphics_Original)).BeginInit();
            this.groupBox_Graphics_Converted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Graphics_Converted)).BeginInit();
            this.tableLayoutPanel_Graphics_Right.SuspendLayout();
            this.groupBox_Graphics_ConvertedGraphics.SuspendLayout();
            this.tableLayoutPanel_Graphics_ConvertedGraphics.SuspendLayout();
            this.tabPage_Basic.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.SuspendLayout();
			// 
			// splitContainer_Basic_Down
			// 
			resources.ApplyResources(this.splitContainer_Basic_Down, "splitContainer_Basic_Down");
			this.splitContainer_Basic_Down.Name = "splitContainer_Basic_Down";
			// 
			// splitContainer_Basic_Down.Panel1
			// 
			this.splitContainer_Basic_Down.Panel1.Controls.Add(this.tableLayoutPanel_Basic_Main);
			// 
			// splitContainer_Basic_Down.Panel2
			// 
			this.splitContainer_Basic_Down.Panel2.Controls.Add(this.tableLayoutPanel_Basic_Data);
			// 
			// tableLayoutPanel_Basic_Main
			// 
			resources.ApplyResources(this.tableLayoutPanel_Basic_Main, "tableLayoutPanel_Basic_Main");
			this.tableLayoutPanel_Basic_Main.Controls.Add(this.label_Basic_main, 0, 0);
			this.tableLayoutPanel_Basic_Main.Controls.Add(this.listView_Basic_Main, 0, 1);
			this.tableLayoutPanel_Basic_Main.Name = "tableLayoutPanel_Basic_Main";
			// 
			// label_Basic_main
			// 
			resources.ApplyResources(this.label_Basic_main, "label_Basic_main");
			this.label_Basic_main.Name = "label_Basic_main";
			// 
			// listView_Basic_Main
			// 
			this.listView_Basic_Main.AllowDrop = true;
			this.listView_Basic_Main.CheckBoxes = true;
			resources.ApplyResources(this.listView_Basic_Main, "listView_Basic_Main");
			this.listView_Basic_Main.FullRowSelect = true;
			this.listView_Basic_Main.HideSelection = false;
			this.listView_Basic_Main.Name = "listView_Basic_Main";
			this.listView_Basic_Main.ShowItemToolTips = true;
			this.listView_Basic_Main.UseCompatibleStateImageBehavior = false;
			this.listView_Basic_Main.View = System.Windows.Forms.View.Details;
			this.listView_Basic_Main.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			this.listView_Basic_Main.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Basic_Main.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView_Basic_Main.Enter += new System.EventHandler(this.listView_Basic_Main_Enter);
			// 
			// tableLayoutPanel_Basic_Data
			// 
			resources.ApplyResources(this.tableLayoutPanel_Basic_Data, "tableLayoutPanel_Basic_Data");
			this.tableLayoutPanel_Basic_Data.Controls.Add(this.label_Basic_Data, 0, 0);
			this.tableLayoutPanel_Basic_Data.Controls.Add(this.listView_Basic_Data, 0, 1);
			this.tableLayoutPanel_Basic_Data.Name = "tableLayoutPanel_Basic_Data";
			// 
			// label_Basic_Data
			// 
			resources.ApplyResources(this.label_Basic_Data, "label_Basic_Data");
			this.label_Basic_Data.Name = "label_Basic_Data";
			// 
			// listView_Basic_Data
			// 
			this.listView_Basic_Data.AllowDrop = true;
			this.listView_Basic_Data.CheckBoxes = true;
			resources.ApplyResources(this.listView_Basic_Data, "listView_Basic_Data");
			this.listView_Basic_Data.FullRowSelect = true;
			this.listView_Basic_Data.HideSelection = false;
			this.listView_Basic_Data.Name = "listView_Basic_Data";
			this.listView_Basic_Data.ShowItemToolTips = true;
			this.listView_Basic_Data.UseCompatibleStateImageBehavior = false;
			this.listView_Basic_Data.View = System.Windows.Forms.View.Details;
			this.listView_Basic_Data.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Basic_Data.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			this.listView_Basic_Data.Enter += new System.EventHandler(this.listView_Basic_Data_Enter);
			// 
			// contextMenuStrip_Download
			// 
			this.contextMenuStrip_Download.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.rejectAllToolStripMenuItem,
            this.invertAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.pastePathToolStripMenuItem,
            this.copyFullPathToolStripMenuItem,
            this.openContainingFolderToolStripMenuItem,
            this.toolStripSeparator3,
            this.sendToolStripMenuItem,
            this.toolStripSeparator4,
            this.exportToolStripMenuItem});
			this.contextMenuStrip_Download.Name = "contextMenuStrip_AtmelDownload";
			resources.ApplyResources(this.contextMenuStrip_Download, "contextMenuStrip_Download");
			this.contextMenuStrip_Download.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Download_Opening);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
			// pastePathToolStripMenuItem
			// 
			this.pastePathToolStripMenuItem.Name = "pastePathToolStripMenuItem";
			resources.ApplyResources(this.pastePathToolStripMenuItem, "pastePathToolStripMenuItem");
			this.pastePathToolStripMenuItem.Click += new System.EventHandler(this.pastePathToolStripMenuItem_Click);
			// 
			// copyFullPathToolStripMenuItem
			// 
			this.copyFullPathToolStripMenuItem.Name = "copyFullPathToolStripMenuItem";
			resources.ApplyResources(this.copyFullPathToolStripMenuItem, "copyFullPathToolStripMenuItem");
			this.copyFullPathToolStripMenuItem.Click += new System.EventHandler(this.copyFullPathToolStripMenuItem_Click);
			// 
			// openContainingFolderToolStripMenuItem
			// 
			this.openContainingFolderToolStripMenuItem.Name = "openContainingFolderToolStripMenuItem";
			resources.ApplyResources(this.openContainingFolderToolStripMenuItem, "openContainingFolderToolStripMenuItem");
			this.openContainingFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainingFolderToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// sendToolStripMenuItem
			// 
			this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
			resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
			this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// splitContainer_Firmware
			// 
			resources.ApplyResources(this.splitContainer_Firmware, "splitContainer_Firmware");
			this.splitContainer_Firmware.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Firmware.Name = "splitContainer_Firmware";
			// 
			// splitContainer_Firmware.Panel1
			// 
			this.splitContainer_Firmware.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_Firmware.Panel1.Controls.Add(this.button_Firmware_Backup);
			this.splitContainer_Firmware.Panel1.Controls.Add(this.button_Firmware_Erase);
			this.splitContainer_Firmware.Panel1.Controls.Add(this.button_Firmware_Delete);
			this.splitContainer_Firmware.Panel1.Controls.Add(this.button_Firmware_Add);
			this.splitContainer_Firmware.Panel1.Controls.Add(this.button_Firmware_Send);
			this.splitContainer_Firmware.Panel1.Controls.Add(this.checkBox_DownloadToMemory);
			// 
			// splitContainer_Firmware.Panel2
			// 
			this.splitContainer_Firmware.Panel2.Controls.Add(this.listView_Firmware);
			// 
			// button_Firmware_Erase
			// 
			resources.ApplyResources(this.button_Firmware_Erase, "button_Firmware_Erase");
			this.button_Firmware_Erase.Name = "button_Firmware_Erase";
			this.button_Firmware_Erase.UseVisualStyleBackColor = true;
			this.button_Firmware_Erase.Click += new System.EventHandler(this.button_Firmware_Erase_Click);
			// 
			// button_Firmware_Delete
			// 
			resources.ApplyResources(this.button_Firmware_Delete, "button_Firmware_Delete");
			this.button_Firmware_Delete.Name = "button_Firmware_Delete";
			this.button_Firmware_Delete.UseVisualStyleBackColor = true;
			this.button_Firmware_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_Firmware_Add
			// 
			resources.ApplyResources(this.button_Firmware_Add, "button_Firmware_Add");
			this.button_Firmware_Add.Name = "button_Firmware_Add";
			this.button_Firmware_Add.UseVisualStyleBackColor = true;
			this.button_Firmware_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_Firmware_Send
			// 
			resources.ApplyResources(this.button_Firmware_Send, "button_Firmware_Send");
			this.button_Firmware_Send.Name = "button_Firmware_Send";
			this.button_Firmware_Send.UseVisualStyleBackColor = true;
			this.button_Firmware_Send.Click += new System.EventHandler(this.button_Firmware_Send_Click);
			// 
			// checkBox_DownloadToMemory
			// 
			resources.ApplyResources(this.checkBox_DownloadToMemory, "checkBox_DownloadToMemory");
			this.checkBox_DownloadToMemory.Name = "checkBox_DownloadToMemory";
			this.checkBox_DownloadToMemory.Tag = "";
			this.checkBox_DownloadToMemory.UseVisualStyleBackColor = true;
			// 
			// listView_Firmware
			// 
			this.listView_Firmware.AllowDrop = true;
			this.listView_Firmware.CheckBoxes = true;
			resources.ApplyResources(this.listView_Firmware, "listView_Firmware");
			this.listView_Firmware.FullRowSelect = true;
			this.listView_Firmware.HideSelection = false;
			this.listView_Firmware.Name = "listView_Firmware";
			this.listView_Firmware.ShowItemToolTips = true;
			this.listView_Firmware.UseCompatibleStateImageBehavior = false;
			this.listView_Firmware.View = System.Windows.Forms.View.Details;
			this.listView_Firmware.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Firmware.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			// 
			// splitContainer_Font
			// 
			resources.ApplyResources(this.splitContainer_Font, "splitContainer_Font");
			this.splitContainer_Font.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Font.Name = "splitContainer_Font";
			// 
			// splitContainer_Font.Panel1
			// 
			this.splitContainer_Font.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_Font.Panel1.Controls.Add(this.button_Font_Delete);
			this.splitContainer_Font.Panel1.Controls.Add(this.button_Font_Add);
			this.splitContainer_Font.Panel1.Controls.Add(this.button_Font_Send);
			// 
			// splitContainer_Font.Panel2
			// 
			this.splitContainer_Font.Panel2.Controls.Add(this.listView_Font);
			// 
			// button_Font_Delete
			// 
			resources.ApplyResources(this.button_Font_Delete, "button_Font_Delete");
			this.button_Font_Delete.Name = "button_Font_Delete";
			this.button_Font_Delete.UseVisualStyleBackColor = true;
			this.button_Font_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_Font_Add
			// 
			resources.ApplyResources(this.button_Font_Add, "button_Font_Add");
			this.button_Font_Add.Name = "button_Font_Add";
			this.button_Font_Add.UseVisualStyleBackColor = true;
			this.button_Font_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_Font_Send
			// 
			resources.ApplyResources(this.button_Font_Send, "button_Font_Send");
			this.button_Font_Send.Name = "button_Font_Send";
			this.button_Font_Send.UseVisualStyleBackColor = true;
			this.button_Font_Send.Click += new System.EventHandler(this.button_Font_Send_Click);
			// 
			// listView_Font
			// 
			this.listView_Font.AllowDrop = true;
			this.listView_Font.CheckBoxes = true;
			resources.ApplyResources(this.listView_Font, "listView_Font");
			this.listView_Font.FullRowSelect = true;
			this.listView_Font.HideSelection = false;
			this.listView_Font.Name = "listView_Font";
			this.listView_Font.ShowItemToolTips = true;
			this.listView_Font.UseCompatibleStateImageBehavior = false;
			this.listView_Font.View = System.Windows.Forms.View.Details;
			this.listView_Font.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Font.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			// 
			// splitContainer_Font_General
			// 
			resources.ApplyResources(this.splitContainer_Font_General, "splitContainer_Font_General");
			this.splitContainer_Font_General.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Font_General.Name = "splitContainer_Font_General";
			// 
			// splitContainer_Font_General.Panel1
			// 
			this.splitContainer_Font_General.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_Font_General.Panel1.Controls.Add(this.button_Font_General_Delete);
			this.splitContainer_Font_General.Panel1.Controls.Add(this.button_Font_General_Add);
			this.splitContainer_Font_General.Panel1.Controls.Add(this.button_Font_General_Send);
			// 
			// splitContainer_Font_General.Panel2
			// 
			this.splitContainer_Font_General.Panel2.Controls.Add(this.listView_Font_General);
			// 
			// button_Font_General_Delete
			// 
			resources.ApplyResources(this.button_Font_General_Delete, "button_Font_General_Delete");
			this.button_Font_General_Delete.Name = "button_Font_General_Delete";
			this.button_Font_General_Delete.UseVisualStyleBackColor = true;
			this.button_Font_General_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_Font_General_Add
			// 
			resources.ApplyResources(this.button_Font_General_Add, "button_Font_General_Add");
			this.button_Font_General_Add.Name = "button_Font_General_Add";
			this.button_Font_General_Add.UseVisualStyleBackColor = true;
			this.button_Font_General_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_Font_General_Send
			// 
			resources.ApplyResources(this.button_Font_General_Send, "button_Font_General_Send");
			this.button_Font_General_Send.Name = "button_Font_General_Send";
			this.button_Font_General_Send.UseVisualStyleBackColor = true;
			this.button_Font_General_Send.Click += new System.EventHandler(this.button_Font_General_Send_Click);
			// 
			// listView_Font_General
			// 
			this.listView_Font_General.AllowDrop = true;
			this.listView_Font_General.CheckBoxes = true;
			resources.ApplyResources(this.listView_Font_General, "listView_Font_General");
			this.listView_Font_General.FullRowSelect = true;
			this.listView_Font_General.HideSelection = false;
			this.listView_Font_General.Name = "listView_Font_General";
			this.listView_Font_General.ShowItemToolTips = true;
			this.listView_Font_General.UseCompatibleStateImageBehavior = false;
			this.listView_Font_General.View = System.Windows.Forms.View.Details;
			this.listView_Font_General.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Font_General.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			// 
			// splitContainer_Basic
			// 
			resources.ApplyResources(this.splitContainer_Basic, "splitContainer_Basic");
			this.splitContainer_Basic.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Basic.Name = "splitContainer_Basic";
			// 
			// splitContainer_Basic.Panel1
			// 
			this.splitContainer_Basic.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_Basic.Panel1.Controls.Add(this.button_Basic_Delete);
			this.splitContainer_Basic.Panel1.Controls.Add(this.button_Basic_Add);
			this.splitContainer_Basic.Panel1.Controls.Add(this.button_Basic_Send);
			// 
			// splitContainer_Basic.Panel2
			// 
			this.splitContainer_Basic.Panel2.Controls.Add(this.splitContainer_Basic_Down);
			this.splitContainer_Basic.Panel2.Controls.Add(this.listView_Basic);
			// 
			// button_Basic_Delete
			// 
			resources.ApplyResources(this.button_Basic_Delete, "button_Basic_Delete");
			this.button_Basic_Delete.Name = "button_Basic_Delete";
			this.button_Basic_Delete.UseVisualStyleBackColor = true;
			this.button_Basic_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_Basic_Add
			// 
			resources.ApplyResources(this.button_Basic_Add, "button_Basic_Add");
			this.button_Basic_Add.Name = "button_Basic_Add";
			this.button_Basic_Add.UseVisualStyleBackColor = true;
			this.button_Basic_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_Basic_Send
			// 
			resources.ApplyResources(this.button_Basic_Send, "button_Basic_Send");
			this.button_Basic_Send.Name = "button_Basic_Send";
			this.button_Basic_Send.UseVisualStyleBackColor = true;
			this.button_Basic_Send.Click += new System.EventHandler(this.button_Basic_Send_Click);
			// 
			// listView_Basic
			// 
			resources.ApplyResources(this.listView_Basic, "listView_Basic");
			this.listView_Basic.FullRowSelect = true;
			this.listView_Basic.HideSelection = false;
			this.listView_Basic.MultiSelect = false;
			this.listView_Basic.Name = "listView_Basic";
			this.listView_Basic.ShowItemToolTips = true;
			this.listView_Basic.UseCompatibleStateImageBehavior = false;
			this.listView_Basic.View = System.Windows.Forms.View.Details;
			// 
			// splitContainer_General
			// 
			resources.ApplyResources(this.splitContainer_General, "splitContainer_General");
			this.splitContainer_General.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_General.Name = "splitContainer_General";
			// 
			// splitContainer_General.Panel1
			// 
			this.splitContainer_General.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_General.Panel1.Controls.Add(this.button_General_Delete);
			this.splitContainer_General.Panel1.Controls.Add(this.button_General_Add);
			this.splitContainer_General.Panel1.Controls.Add(this.button_General_Send);
			// 
			// splitContainer_General.Panel2
			// 
			this.splitContainer_General.Panel2.Controls.Add(this.listView_General);
			// 
			// button_General_Delete
			// 
			resources.ApplyResources(this.button_General_Delete, "button_General_Delete");
			this.button_General_Delete.Name = "button_General_Delete";
			this.button_General_Delete.UseVisualStyleBackColor = true;
			this.button_General_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_General_Add
			// 
			resources.ApplyResources(this.button_General_Add, "button_General_Add");
			this.button_General_Add.Name = "button_General_Add";
			this.button_General_Add.UseVisualStyleBackColor = true;
			this.button_General_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_General_Send
			// 
			resources.ApplyResources(this.button_General_Send, "button_General_Send");
			this.button_General_Send.Name = "button_General_Send";
			this.button_General_Send.UseVisualStyleBackColor = true;
			this.button_General_Send.Click += new System.EventHandler(this.button_General_Send_Click);
			// 
			// listView_General
			// 
			this.listView_General.AllowDrop = true;
			this.listView_General.CheckBoxes = true;
			resources.ApplyResources(this.listView_General, "listView_General");
			this.listView_General.FullRowSelect = true;
			this.listView_General.HideSelection = false;
			this.listView_General.Name = "listView_General";
			this.listView_General.ShowItemToolTips = true;
			this.listView_General.UseCompatibleStateImageBehavior = false;
			this.listView_General.View = System.Windows.Forms.View.Details;
			this.listView_General.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			this.listView_General.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_General.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			// 
			// tabControl_Download
			// 
			this.tabControl_Download.ContextMenuStrip = this.contextMenuStrip_Download;
			this.tabControl_Download.Controls.Add(this.tabPage_Firmware);
			this.tabControl_Download.Controls.Add(this.tabPage_Font);
			this.tabControl_Download.Controls.Add(this.tabPage_Font_General);
			this.tabControl_Download.Controls.Add(this.tabPage_Graphics);
			this.tabControl_Download.Controls.Add(this.tabPage_Basic);
			this.tabControl_Download.Controls.Add(this.tabPage_General);
			resources.ApplyResources(this.tabControl_Download, "tabControl_Download");
			this.tabControl_Download.Name = "tabControl_Download";
			this.tabControl_Download.SelectedIndex = 0;
			// 
			// tabPage_Firmware
			// 
			resources.ApplyResources(this.tabPage_Firmware, "tabPage_Firmware");
			this.tabPage_Firmware.Controls.Add(this.splitContainer_Firmware);
			this.tabPage_Firmware.Name = "tabPage_Firmware";
			this.tabPage_Firmware.UseVisualStyleBackColor = true;
			// 
			// tabPage_Font
			// 
			this.tabPage_Font.Controls.Add(this.splitContainer_Font);
			resources.ApplyResources(this.tabPage_Font, "tabPage_Font");
			this.tabPage_Font.Name = "tabPage_Font";
			this.tabPage_Font.UseVisualStyleBackColor = true;
			// 
			// tabPage_Font_General
			// 
			this.tabPage_Font_General.Controls.Add(this.splitContainer_Font_General);
			resources.ApplyResources(this.tabPage_Font_General, "tabPage_Font_General");
			this.tabPage_Font_General.Name = "tabPage_Font_General";
			this.tabPage_Font_General.UseVisualStyleBackColor = true;
			// 
			// tabPage_Graphics
			// 
			this.tabPage_Graphics.Controls.Add(this.splitContainer_Graphics);
			resources.ApplyResources(this.tabPage_Graphics, "tabPage_Graphics");
			this.tabPage_Graphics.Name = "tabPage_Graphics";
			this.tabPage_Graphics.UseVisualStyleBackColor = true;
			// 
			// splitContainer_Graphics
			// 
			resources.ApplyResources(this.splitContainer_Graphics, "splitContainer_Graphics");
			this.splitContainer_Graphics.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Graphics.Name = "splitContainer_Graphics";
			// 
			// splitContainer_Graphics.Panel1
			// 
			this.splitContainer_Graphics.Panel1.BackColor = System.Drawing.Color.SkyBlue;
			this.splitContainer_Graphics.Panel1.Controls.Add(this.button_Graphics_Delete);
			this.splitContainer_Graphics.Panel1.Controls.Add(this.button_Graphics_Add);
			this.splitContainer_Graphics.Panel1.Controls.Add(this.button_Graphics_Send);
			// 
			// splitContainer_Graphics.Panel2
			// 
			this.splitContainer_Graphics.Panel2.Controls.Add(this.splitContainer_Graphics_LeftRight);
			// 
			// button_Graphics_Delete
			// 
			resources.ApplyResources(this.button_Graphics_Delete, "button_Graphics_Delete");
			this.button_Graphics_Delete.Name = "button_Graphics_Delete";
			this.button_Graphics_Delete.UseVisualStyleBackColor = true;
			this.button_Graphics_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// button_Graphics_Add
			// 
			resources.ApplyResources(this.button_Graphics_Add, "button_Graphics_Add");
			this.button_Graphics_Add.Name = "button_Graphics_Add";
			this.button_Graphics_Add.UseVisualStyleBackColor = true;
			this.button_Graphics_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// button_Graphics_Send
			// 
			resources.ApplyResources(this.button_Graphics_Send, "button_Graphics_Send");
			this.button_Graphics_Send.Name = "button_Graphics_Send";
			this.button_Graphics_Send.UseVisualStyleBackColor = true;
			this.button_Graphics_Send.Click += new System.EventHandler(this.button_Graphics_Send_Click);
			// 
			// splitContainer_Graphics_LeftRight
			// 
			resources.ApplyResources(this.splitContainer_Graphics_LeftRight, "splitContainer_Graphics_LeftRight");
			this.splitContainer_Graphics_LeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer_Graphics_LeftRight.Name = "splitContainer_Graphics_LeftRight";
			// 
			// splitContainer_Graphics_LeftRight.Panel1
			// 
			this.splitContainer_Graphics_LeftRight.Panel1.Controls.Add(this.tableLayoutPanel_Graphics_Left);
			// 
			// splitContainer_Graphics_LeftRight.Panel2
			// 
			this.splitContainer_Graphics_LeftRight.Panel2.Controls.Add(this.tableLayoutPanel_Graphics_Right);
			// 
			// tableLayoutPanel_Graphics_Left
			// 
			resources.ApplyResources(this.tableLayoutPanel_Graphics_Left, "tableLayoutPanel_Graphics_Left");
			this.tableLayoutPanel_Graphics_Left.Controls.Add(this.groupBox_Graphics_Original, 0, 0);
			this.tableLayoutPanel_Graphics_Left.Controls.Add(this.groupBox_Graphics_Converted, 0, 1);
			this.tableLayoutPanel_Graphics_Left.Name = "tableLayoutPanel_Graphics_Left";
			// 
			// groupBox_Graphics_Original
			// 
			this.groupBox_Graphics_Original.Controls.Add(this.pictureBox_Graphics_Original);
			resources.ApplyResources(this.groupBox_Graphics_Original, "groupBox_Graphics_Original");
			this.groupBox_Graphics_Original.Name = "groupBox_Graphics_Original";
			this.groupBox_Graphics_Original.TabStop = false;
			// 
			// pictureBox_Graphics_Original
			// 
			resources.ApplyResources(this.pictureBox_Graphics_Original, "pictureBox_Graphics_Original");
			this.pictureBox_Graphics_Original.Name = "pictureBox_Graphics_Original";
			this.pictureBox_Graphics_Original.TabStop = false;
			// 
			// groupBox_Graphics_Converted
			// 
			this.groupBox_Graphics_Converted.Controls.Add(this.pictureBox_Graphics_Converted);
			resources.ApplyResources(this.groupBox_Graphics_Converted, "groupBox_Graphics_Converted");
			this.groupBox_Graphics_Converted.Name = "groupBox_Graphics_Converted";
			this.groupBox_Graphics_Converted.TabStop = false;
			// 
			// pictureBox_Graphics_Converted
			// 
			resources.ApplyResources(this.pictureBox_Graphics_Converted, "pictureBox_Graphics_Converted");
			this.pictureBox_Graphics_Converted.Name = "pictureBox_Graphics_Converted";
			this.pictureBox_Graphics_Converted.TabStop = false;
			// 
			// tableLayoutPanel_Graphics_Right
			// 
			resources.ApplyResources(this.tableLayoutPanel_Graphics_Right, "tableLayoutPanel_Graphics_Right");
			this.tableLayoutPanel_Graphics_Right.Controls.Add(this.listView_Graphics, 0, 1);
			this.tableLayoutPanel_Graphics_Right.Controls.Add(this.groupBox_Graphics_ConvertedGraphics, 0, 0);
			this.tableLayoutPanel_Graphics_Right.Name = "tableLayoutPanel_Graphics_Right";
			// 
			// listView_Graphics
			// 
			this.listView_Graphics.AllowDrop = true;
			this.listView_Graphics.CheckBoxes = true;
			this.tableLayoutPanel_Graphics_Right.SetColumnSpan(this.listView_Graphics, 2);
			this.listView_Graphics.ContextMenuStrip = this.contextMenuStrip_Download;
			resources.ApplyResources(this.listView_Graphics, "listView_Graphics");
			this.listView_Graphics.FullRowSelect = true;
			this.listView_Graphics.HideSelection = false;
			this.listView_Graphics.Name = "listView_Graphics";
			this.listView_Graphics.ShowItemToolTips = true;
			this.listView_Graphics.UseCompatibleStateImageBehavior = false;
			this.listView_Graphics.View = System.Windows.Forms.View.Details;
			this.listView_Graphics.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_Graphics_ItemChecked);
			this.listView_Graphics.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
			this.listView_Graphics.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
			// 
			// groupBox_Graphics_ConvertedGraphics
			// 
			this.tableLayoutPanel_Graphics_Right.SetColumnSpan(this.groupBox_Graphics_ConvertedGraphics, 2);
			this.groupBox_Graphics_ConvertedGraphics.Controls.Add(this.tableLayoutPanel_Graphics_ConvertedGraphics);
			resources.ApplyResources(this.groupBox_Graphics_ConvertedGraphics, "groupBox_Graphics_ConvertedGraphics");
			this.groupBox_Graphics_ConvertedGraphics.Name = "groupBox_Graphics_ConvertedGraphics";
			this.groupBox_Graphics_ConvertedGraphics.TabStop = false;
			// 
			// tableLayoutPanel_Graphics_ConvertedGraphics
			// 
			resources.ApplyResources(this.tableLayoutPanel_Graphics_ConvertedGraphics, "tableLayoutPanel_Graphics_ConvertedGraphics");
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Controls.Add(this.label_Graphics_Emulation, 0, 0);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Controls.Add(this.comboBox_Graphics_Emulation, 1, 0);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Controls.Add(this.label_Graphics_Graphics_ID, 0, 1);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Controls.Add(this.textBox_Graphics_Graphics_ID, 1, 1);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Controls.Add(this.checkBox_Graphics_Check_Emulation, 2, 1);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.Name = "tableLayoutPanel_Graphics_ConvertedGraphics";
			// 
			// label_Graphics_Emulation
			// 
			resources.ApplyResources(this.label_Graphics_Emulation, "label_Graphics_Emulation");
			this.label_Graphics_Emulation.Name = "label_Graphics_Emulation";
			// 
			// comboBox_Graphics_Emulation
			// 
			resources.ApplyResources(this.comboBox_Graphics_Emulation, "comboBox_Graphics_Emulation");
			this.comboBox_Graphics_Emulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Graphics_Emulation.FormattingEnabled = true;
			this.comboBox_Graphics_Emulation.Items.AddRange(new object[] {
            resources.GetString("comboBox_Graphics_Emulation.Items"),
            resources.GetString("comboBox_Graphics_Emulation.Items1")});
			this.comboBox_Graphics_Emulation.Name = "comboBox_Graphics_Emulation";
			// 
			// label_Graphics_Graphics_ID
			// 
			resources.ApplyResources(this.label_Graphics_Graphics_ID, "label_Graphics_Graphics_ID");
			this.label_Graphics_Graphics_ID.Name = "label_Graphics_Graphics_ID";
			// 
			// textBox_Graphics_Graphics_ID
			// 
			resources.ApplyResources(this.textBox_Graphics_Graphics_ID, "textBox_Graphics_Graphics_ID");
			this.textBox_Graphics_Graphics_ID.Name = "textBox_Graphics_Graphics_ID";
			this.textBox_Graphics_Graphics_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Graphics_Graphics_ID_KeyPress);
			// 
			// checkBox_Graphics_Check_Emulation
			// 
			resources.ApplyResources(this.checkBox_Graphics_Check_Emulation, "checkBox_Graphics_Check_Emulation");
			this.checkBox_Graphics_Check_Emulation.Name = "checkBox_Graphics_Check_Emulation";
			this.checkBox_Graphics_Check_Emulation.UseVisualStyleBackColor = true;
			this.checkBox_Graphics_Check_Emulation.CheckedChanged += new System.EventHandler(this.checkBox_Graphics_Check_Emulation_CheckedChanged);
			// 
			// tabPage_Basic
			// 
			this.tabPage_Basic.Controls.Add(this.splitContainer_Basic);
			resources.ApplyResources(this.tabPage_Basic, "tabPage_Basic");
			this.tabPage_Basic.Name = "tabPage_Basic";
			this.tabPage_Basic.UseVisualStyleBackColor = true;
			// 
			// tabPage_General
			// 
			this.tabPage_General.Controls.Add(this.splitContainer_General);
			resources.ApplyResources(this.tabPage_General, "tabPage_General");
			this.tabPage_General.Name = "tabPage_General";
			this.tabPage_General.UseVisualStyleBackColor = true;
			// 
			// button_Firmware_Backup
			// 
			resources.ApplyResources(this.button_Firmware_Backup, "button_Firmware_Backup");
			this.button_Firmware_Backup.Name = "button_Firmware_Backup";
			this.button_Firmware_Backup.UseVisualStyleBackColor = true;
			this.button_Firmware_Backup.Click += new System.EventHandler(this.button_Firmware_Backup_Click);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl_Download);
			this.Name = "PageDownload";
			this.Load += new System.EventHandler(PageDownload_Load);
			this.splitContainer_Basic_Down.Panel1.ResumeLayout(false);
			this.splitContainer_Basic_Down.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Basic_Down)).EndInit();
			this.splitContainer_Basic_Down.ResumeLayout(false);
			this.tableLayoutPanel_Basic_Main.ResumeLayout(false);
			this.tableLayoutPanel_Basic_Main.PerformLayout();
			this.tableLayoutPanel_Basic_Data.ResumeLayout(false);
			this.tableLayoutPanel_Basic_Data.PerformLayout();
			this.contextMenuStrip_Download.ResumeLayout(false);
			this.splitContainer_Firmware.Panel1.ResumeLayout(false);
			this.splitContainer_Firmware.Panel1.PerformLayout();
			this.splitContainer_Firmware.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Firmware)).EndInit();
			this.splitContainer_Firmware.ResumeLayout(false);
			this.splitContainer_Font.Panel1.ResumeLayout(false);
			this.splitContainer_Font.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Font)).EndInit();
			this.splitContainer_Font.ResumeLayout(false);
			this.splitContainer_Font_General.Panel1.ResumeLayout(false);
			this.splitContainer_Font_General.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Font_General)).EndInit();
			this.splitContainer_Font_General.ResumeLayout(false);
			this.splitContainer_Basic.Panel1.ResumeLayout(false);
			this.splitContainer_Basic.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Basic)).EndInit();
			this.splitContainer_Basic.ResumeLayout(false);
			this.splitContainer_General.Panel1.ResumeLayout(false);
			this.splitContainer_General.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_General)).EndInit();
			this.splitContainer_General.ResumeLayout(false);
			this.tabControl_Download.ResumeLayout(false);
			this.tabPage_Firmware.ResumeLayout(false);
			this.tabPage_Font.ResumeLayout(false);
			this.tabPage_Font_General.ResumeLayout(false);
			this.tabPage_Graphics.ResumeLayout(false);
			this.splitContainer_Graphics.Panel1.ResumeLayout(false);
			this.splitContainer_Graphics.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Graphics)).EndInit();
			this.splitContainer_Graphics.ResumeLayout(false);
			this.splitContainer_Graphics_LeftRight.Panel1.ResumeLayout(false);
			this.splitContainer_Graphics_LeftRight.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer_Graphics_LeftRight)).EndInit();
			this.splitContainer_Graphics_LeftRight.ResumeLayout(false);
			this.tableLayoutPanel_Graphics_Left.ResumeLayout(false);
			this.groupBox_Graphics_Original.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Graphics_Original)).EndInit();
			this.groupBox_Graphics_Converted.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Graphics_Converted)).EndInit();
			this.tableLayoutPanel_Graphics_Right.ResumeLayout(false);
			this.groupBox_Graphics_ConvertedGraphics.ResumeLayout(false);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.ResumeLayout(false);
			this.tableLayoutPanel_Graphics_ConvertedGraphics.PerformLayout();
			this.tabPage_Basic.ResumeLayout(false);
			this.tabPage_General.ResumeLayout(false);
			this.ResumeLayout(false);

        }
    }
}

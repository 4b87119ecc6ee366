/*
 * Provides a settings page with two tabs: one turns a font chosen from the system into a font
 * file, and the other loads such a file and edits its characters dot by dot. On the Multibyte tab,
 * a FontDialog choice goes into selectedFont, and a measuring MakeFontFile (m_MakeFont) drives the
 * one-character preview and the info list. Convert passes the output path, the optional
 * character-list file and the code page through properties to CallBack_ConvertFont, which a
 * ProgressForm runs. On the FontEdit tab, m_MakeFontInfo holds the loaded font and m_charex is a
 * working copy of one character. FontEditPreView(true) writes m_charex back to m_MakeFontInfo
 * before moving to another code, and Export saves the file and reloads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using System.Reflection;          // GetCurrentMethod

using Common_Method;
using static Printer_Utility.Constant;

namespace Printer_Utility
{
    public partial class PageFont : PageBase
    {
        #region フィールド
        /// <summary>
        /// Font last picked in the Select dialog, or the 24-point default set in
        /// LoadSetting_Multibyte; the dialog opens on it and CallBack_ConvertFont builds the real
        /// converter from it.
        /// </summary>
        Font selectedFont = null;
        /// <summary>
        /// Converter built with zero spaces only to measure the selected font and render the
        /// preview; the actual conversion uses its own instance.
        /// </summary>
        MakeFontFile m_MakeFont;

        /// <summary>
        /// Bit values tested against a tab's ItemFlag in contextMenuStrip_Font_Opening. The
        /// Multibyte tab registers Select|Convert (1|2 = 3) and FontEdit registers Import|Export
        /// (8|16 = 24); neither includes the separator bit 4.
        /// </summary>
        uint Item_Select = 1;   // 選択中のPageだと、このMenuStripItemは表示する
        uint Item_Convert = 2;
        uint Item_S1 = 4;
        uint Item_Import = 8;
        uint Item_Export = 16;

        #endregion

        #region メソッド
        // 画面初期化
        public PageFont(FormMain parent)
        {
            // The designer controls must exist before InitPage and before SetPageCallBack, which
            // stores references to the tab pages and split containers.
            InitializeComponent();
            InitPage(parent);

            SetPageCallBack();
        }
        /// <summary>
        /// Builds the per-tab table that pairs each tab page with its split containers, its load
        /// and save routines and its context-menu flags; in this class the two
        /// LoadSetting_/SaveSetting_ methods are referenced only here.
        /// </summary>
        private void SetPageCallBack()
        {
            // NOTE：初期表示の有無の設定はsetting.ExecLoadSaveSettingのpageCallBackで指定する
            pageCallBack = new PageCallBackFunction[]
            {
                new PageCallBackFunction() { TabPageName = "tabPage_Multibyte", TabControl = tabPage_Multibyte, SplitUpDown = splitContainer_Multibyte, SplitLeftRight = splitContainer_Multibyte_RightLeft, Visible = true,
                    LoadSetting = LoadSetting_Multibyte, SaveSetting = SaveSetting_Multibyte, SendClick = null, GetClick = null, StopClick = null, ClearClick = null, ListViewObj = null, Filter = null, ItemFlag= Item_Select | Item_Convert  },
                new PageCallBackFunction() { TabPageName = "tabPage_FontEdit", TabControl = tabPage_FontEdit, SplitUpDown = splitContainer_FontEdit, SplitLeftRight = splitContainer_FontEdit_RightLeft, Visible = true,
                    LoadSetting = LoadSetting_FontEdit, SaveSetting =SaveSetting_FontEdit , SendClick = null, GetClick = null, StopClick = null, ClearClick = null, ListViewObj = null, Filter = null, ItemFlag = Item_Import | Item_Export  },
            };
            // Runs after the table is filled, once both tab pages are known.
            SetTabPageSize(tabControl_Font);
        }

        private void PageFont_Load(object sender, EventArgs e)
        {
            // Base-class load; the per-tab loaders run through the delegates in pageCallBack.
            LoadSetting();
        }

        // NumericUpDownに数値を入れて、tabキーで次のコントロールに以降した場合
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            // Shared by the FontID, TopSpace and BottomSpace spinners, all of which are wired to
            // this Leave handler.
            NumericUpDown n = sender as NumericUpDown;

            // 値が入っていない場合は、Minimum を入力する
            if (string.IsNullOrEmpty(n.Text) == true)
            {
                // The braces go in as arguments 2 and 3 so they survive this outer Format call and
                // become the braces of the inner format string; the spec letter follows
                // Hexadecimal and the digits follow DecimalPlaces.
                string format = string.Format("{2}0:{0}.{1}{3}", n.Hexadecimal == true ? "X" : "D", n.DecimalPlaces, "{", "}");
                // The spinner's current Value is written back as text, truncated to an int, so an
                // emptied box shows a number again after focus leaves it.
                n.Text = string.Format(format, (int)n.Value);
            }
        }

        // ComboBoxのドロップダウン時に、大きさを文字数に合わせる
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            // Widens the codepage list to fit its longest entry before it opens.
            SetComboBoxDropDownWidth(sender, e);
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu items reuse the button handlers with null sender and args, so those handlers
            // must not depend on either.
            button_Multibyte_Select_Click(null, null);
        }

        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Multibyte_Convert_Click(null, null);
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_FontEdit_Import_Click(null, null);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_FontEdit_Export_Click(null, null);
        }

        /// <summary>
        /// Decides per opening which menu items show, based on the tab currently selected in
        /// tabControl_Font.
        /// </summary>
        private void contextMenuStrip_Font_Opening(object sender, CancelEventArgs e)
        {
            string tab_name = tabControl_Font.SelectedTab.Name;
            // The result is a bit mask tested against the Item_ constants below.
            uint flag = GetContextMenuStripFlag(tab_name);

            // A nonzero AND means the bit is set; for example, a mask of 3 shows Select and
            // Convert and hides the separator, Import and Export.
            selectToolStripMenuItem.Visible = ((Item_Select & flag) > 0);
            convertToolStripMenuItem.Visible = ((Item_Convert & flag) > 0);
            toolStripSeparator1.Visible = ((Item_S1 & flag) > 0);
            importToolStripMenuItem.Visible = ((Item_Import & flag) > 0);
            exportToolStripMenuItem.Visible = ((Item_Export & flag) > 0);

            // 有効状態は同じ機能のボタンに合わせる
            if (tab_name == tabPage_FontEdit.Name)
            {
                // Import and Export mirror the buttons, so Export stays disabled until
                // AnalyzeAndShowInfo has opened a font.
                importToolStripMenuItem.Enabled = button_FontEdit_Import.Enabled;
                exportToolStripMenuItem.Enabled = button_FontEdit_Export.Enabled;
            }
            else
            {
                // On any other tab these items are made enabled; their visibility still comes from
                // the mask.
                importToolStripMenuItem.Enabled = true;
                exportToolStripMenuItem.Enabled = true;
            }
        }


        #endregion

        #region デザイナーで生成されたコード
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_Font;
        private System.Windows.Forms.TabPage tabPage_Multibyte;
        private SplitContainer splitContainer_Multibyte;
        private Button button_Multibyte_Select;
        private GroupBox groupBox_Multibyte_ConvertedFont;
        private Label label_Multibyte_FontID;
        /// <summary>
        /// Range 900 to 999, default 900; the value becomes the output file name in
        /// button_Multibyte_Convert_Click.
        /// </summary>
        private NumericUpDown numericUpDown_Multibyte_FontID;
        private Label label_Multibyte_SavedFolder;
        private Button button_Multibyte_SavedFolder;
        private TextBox textBox_Multibyte_SavedFolder;
        private Button button_Multibyte_Convert;
        private ListView listView_Multibyte_FontInfo;
        private GroupBox groupBox_Multibyte_SaveGraphics;
        private Button button_Multibyte_SaveCharPicture_SavedFolder;
        private TextBox textBox_Multibyte_SaveCharPicture_SavedFolder;
        private Label label_Multibyte_SaveCharPicture_SavedFolder;
        private SplitContainer splitContainer_Multibyte_RightLeft;
        private ContextMenuStrip contextMenuStrip_Font;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripMenuItem convertToolStripMenuItem;
        private GroupBox groupBox_Multibyte_DeleteSpace;
        private Label label_Multibyte_BottomSpace;
        /// <summary>
        /// The designer sets Maximum to 0; AddFontIntormation raises it to half the font height, so
        /// Value cannot be set above that before a font is measured.
        /// </summary>
        private NumericUpDown numericUpDown_Multibyte_BottomSpace;
        private Label label_Multibyte_TopSpace;
        /// <summary>
        /// Same 0 Maximum as BottomSpace until AddFontIntormation sets it.
        /// </summary>
        private NumericUpDown numericUpDown_Multibyte_TopSpace;
        private Label label_Multibyte_Codepage;
        private ComboBox comboBox_Multibyte_Codepage;
        private GroupBox groupBox_Multibyte_Enhance;
        private CheckBox checkBox_Multibyte_Select_Char_File;
        private CheckBox checkBox_Multibyte_SaveCharGraphics_Converted1bpp;
        private CheckBox checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp;
        private CheckBox checkBox_Multibyte_SaveCharGraphics_DrawArea;
        private PictureBox pictureBox_Multibyte_PreView;
        private TableLayoutPanel tableLayoutPanel_Multibyte;
        private Label label_Multibyte_BrightnessThreshold;
        /// <summary>
        /// Decimal bits {5,0,0,131072} carry a scale of 2 in the flags word (131072 = 2 &lt;&lt;
        /// 16), giving an increment of 0.05; the default {85,…,131072} is 0.85, and Maximum is 1.
        /// </summary>
        private NumericUpDown numericUpDown_Multibyte_BrightnessThreshold;
        private CheckBox checkBox_Multibyte_Select_Fix_Pitch_only;
        private GroupBox groupBox_Multibyte_PreView;
        private TextBox textBox_Multibyte_PreView;
        private Label label_Multibyte_Word_Size;
        private System.Windows.Forms.TabPage tabPage_FontEdit;
        private SplitContainer splitContainer_FontEdit;
        private Button button_FontEdit_Import;
        private SplitContainer splitContainer_FontEdit_RightLeft;
        private ListView listView_FontEdit_FontInfo;
        private GroupBox groupBox_FontEdit_PreView;
        private PictureBox pictureBox_FontEdit_PreView;
        private GroupBox groupBox_FontEdit_Font;
        private GroupBox groupBox_FontEdit_Char;
        private Label label_FontEdit_Baseline;
        /// <summary>
        /// Maximum is reset to the font's OutputHeight by the CurrentBaseline setter.
        /// </summary>
        private NumericUpDown numericUpDown_FontEdit_Baseline;
        private Button button_FontEdit_Export;
        private Label label_FontEdit_CharCode;
        /// <summary>
        /// Hexadecimal spinner whose Maximum bits {-1,0,0,0} make 4294967295, so any uint code
        /// fits; its value is cast to uint for every lookup.
        /// </summary>
        private NumericUpDown numericUpDown_FontEdit_CharCode;
        private GroupBox groupBox_FontEdit_Control;
        private TableLayoutPanel tableLayoutPanel_FontEdit;
        private Button button_FontEdit_Up;
        private Button button_FontEdit_Down;
        private Button button_FontEdit_Right;
        private Button button_FontEdit_Left;
        private Button button_FontEdit_Clear;
        private Button button_FontEdit_Rotate180;
        private Button button_FontEdit_Original;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        /// <summary>
        /// Maximum starts at 0 and is set only by the CurrentCharWidth setter.
        /// </summary>
        private NumericUpDown numericUpDown_FontEdit_CharWidth;
        private Label label_FontEdit_CharWidth;
        private Label label__FontEdit_CharWidth_Unit;

        /// <summary> 
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns contextMenuStrip_Font, which was created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageFont));
            this.splitContainer_Multibyte = new System.Windows.Forms.SplitContainer();
            this.button_Multibyte_Convert = new System.Windows.Forms.Button();
            this.button_Multibyte_Select = new System.Windows.Forms.Button();
            this.splitContainer_Multibyte_RightLeft = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_Multibyte = new System.Windows.Forms.TableLayoutPanel();
            this.listView_Multibyte_FontInfo = new System.Windows.Forms.ListView();
            this.groupBox_Multibyte_PreView = new System.Windows.Forms.GroupBox();
            this.label_Multibyte_Word_Size = new System.Windows.Forms.Label();
            this.textBox_Multibyte_PreView = new System.Windows.Forms.TextBox();
            this.pictureBox_Multibyte_PreView = new System.Windows.Forms.PictureBox();
            this.groupBox_Multibyte_Enhance = new System.Windows.Forms.GroupBox();
            this.checkBox_Multibyte_Select_Fix_Pitch_only = new System.Windows.Forms.CheckBox();
            this.numericUpDown_Multibyte_BrightnessThreshold = new System.Windows.Forms.NumericUpDown();
            this.label_Multibyte_BrightnessThreshold = new System.Windows.Forms.Label();
            this.checkBox_Multibyte_Select_Char_File = new System.Windows.Forms.CheckBox();
            this.groupBox_Multibyte_DeleteSpace = new System.Windows.Forms.GroupBox();
            this.label_Multibyte_BottomSpace = new System.Windows.Forms.Label();
            this.numericUpDown_Multibyte_BottomSpace = new System.Windows.Forms.NumericUpDown();
            this.label_Multibyte_TopSpace = new System.Windows.Forms.Label();
            this.numericUpDown_Multibyte_TopSpace = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Multibyte_ConvertedFont = new System.Windows.Forms.GroupBox();
            this.comboBox_Multibyte_Codepage = new System.Windows.Forms.ComboBox();
            this.label_Multibyte_Codepage = new System.Windows.Forms.Label();
            this.button_Multibyte_SavedFolder = new System.Windows.Forms.Button();
            this.textBox_Multibyte_SavedFolder = new System.Windows.Forms.TextBox();
            this.label_Multibyte_SavedFolder = new System.Windows.Forms.Label();
            this.label_Multibyte_FontID = new System.Windows.Forms.Label();
            this.numericUpDown_Multibyte_FontID = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Multibyte_SaveGraphics = new System.Windows.Forms.GroupBox();
            this.checkBox_Multibyte_SaveCharGraphics_Converted1bpp = new System.Windows.Forms.CheckBox();
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp = new System.Windows.Forms.CheckBox();
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea = new System.Windows.Forms.CheckBox();
            this.button_Multibyte_SaveCharPicture_SavedFolder = new System.Windows.Forms.Button();
            this.textBox_Multibyte_SaveCharPicture_SavedFolder = new System.Windows.Forms.TextBox();
            this.label_Multibyte_SaveCharPicture_SavedFolder = new System.Windows.Forms.Label();
            this.splitContainer_FontEdit = new System.Windows.Forms.SplitContainer();
            this.button_FontEdit_Export = new System.Windows.Forms.Button();
            this.button_FontEdit_Import = new System.Windows.Forms.Button();
            this.splitContainer_FontEdit_RightLeft = new System.Windows.Forms.SplitContainer();
            this.groupBox_FontEdit_PreView = new System.Windows.Forms.GroupBox();
            this.pictureBox_FontEdit_PreView = new System.Windows.Forms.PictureBox();
            this.groupBox_FontEdit_Control = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel_FontEdit = new System.Windows.Forms.TableLayoutPanel();
            this.button_FontEdit_Up = new System.Windows.Forms.Button();
            this.button_FontEdit_Down = new System.Windows.Forms.Button();
            this.button_FontEdit_Right = new System.Windows.Forms.Button();
            this.button_FontEdit_Left = new System.Windows.Forms.Button();
            this.button_FontEdit_Clear = new System.Windows.Forms.Button();
            this.button_FontEdit_Rotate180 = new System.Windows.Forms.Button();
            this.button_FontEdit_Original = new System.Windows.Forms.Button();
            this.groupBox_FontEdit_Char = new System.Windows.Forms.GroupBox();
            this.label__FontEdit_CharWidth_Unit = new System.Windows.Forms.Label();
            this.label_FontEdit_CharWidth = new System.Windows.Forms.Label();
            this.numericUpDown_FontEdit_CharWidth = new System.Windows.Forms.NumericUpDown();
            this.label_FontEdit_CharCode = new System.Windows.Forms.Label();
            this.numericUpDown_FontEdit_CharCode = new System.Windows.Forms.NumericUpDown();
            this.listView_FontEdit_FontInfo = new System.Windows.Forms.ListView();
            this.groupBox_FontEdit_Font = new System.Windows.Forms.GroupBox();
            this.label_FontEdit_Baseline = new System.Windows.Forms.Label();
            this.numericUpDown_FontEdit_Baseline = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip_Font = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Font = new System.Windows.Forms.TabControl();
            this.tabPage_Multibyte = new System.Windows.Forms.TabPage();
            this.tabPage_FontEdit = new System.Windows.Forms.TabPage();
            this.splitContainer_Multibyte.Panel1.SuspendLayout();
            this.splitContainer_Multibyte.Panel2.SuspendLayout();
            this.splitContainer_Multibyte.SuspendLayout();
            this.splitContainer_Multibyte_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_Multibyte_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_Multibyte_RightLeft.SuspendLayout();
            this.tableLayoutPanel_Multibyte.SuspendLayout();
            this.groupBox_Multibyte_PreView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Multibyte_PreView)).BeginInit();
            this.groupBox_Multibyte_Enhance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_BrightnessThreshold)).BeginInit();
            this.groupBox_Multibyte_DeleteSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_BottomSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_TopSpace)).BeginInit();
            this.groupBox_Multibyte_ConvertedFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_FontID)).BeginInit();
            this.groupBox_Multibyte_SaveGraphics.SuspendLayout();
            this.splitContainer_FontEdit.Panel1.SuspendLayout();
            this.splitContainer_FontEdit.Panel2.SuspendLayout();
            this.splitContainer_FontEdit.SuspendLayout();
            this.splitContainer_FontEdit_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_FontEdit_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_FontEdit_RightLeft.SuspendLayout();
            this.groupBox_FontEdit_PreView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FontEdit_PreView)).BeginInit();
            this.groupBox_FontEdit_Control.SuspendLayout();
            this.tableLayoutPanel_FontEdit.SuspendLayout();
            this.groupBox_FontEdit_Char.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_CharWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_CharCode)).BeginInit();
            this.groupBox_FontEdit_Font.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_Baseline)).BeginInit();
            this.contextMenuStrip_Font.SuspendLayout();
            this.tabControl_Font.SuspendLayout();
            this.tabPage_Multibyte.SuspendLayout();
            this.tabPage_FontEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Multibyte
            // 
            resources.ApplyResources(this.splitContainer_Multibyte, "splitContainer_Multibyte");
            this.splitContainer_Multibyte.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Multibyte.Name = "splitContainer_Multibyte";
            // 
            // splitContainer_Multibyte.Panel1
            // 
            this.splitContainer_Multibyte.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Multibyte.Panel1.Controls.Add(this.button_Multibyte_Convert);
            this.splitContainer_Multibyte.Panel1.Controls.Add(this.button_Multibyte_Select);
            // 
            // splitContainer_Multibyte.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Multibyte.Panel2, "splitContainer_Multibyte.Panel2");
            this.splitContainer_Multibyte.Panel2.Controls.Add(this.splitContainer_Multibyte_RightLeft);
            // 
            // button_Multibyte_Convert
            // 
            resources.ApplyResources(this.button_Multibyte_Convert, "button_Multibyte_Convert");
            this.button_Multibyte_Convert.Name = "button_Multibyte_Convert";
            this.button_Multibyte_Convert.UseVisualStyleBackColor = true;
            this.button_Multibyte_Convert.Click += new System.EventHandler(this.button_Multibyte_Convert_Click);
            // 
            // button_Multibyte_Select
            // 
            resources.ApplyResources(this.button_Multibyte_Select, "button_Multibyte_Select");
            this.button_Multibyte_Select.Name = "button_Multibyte_Select";
            this.button_Multibyte_Select.UseVisualStyleBackColor = true;
            this.button_Multibyte_Select.Click += new System.EventHandler(this.button_Multibyte_Select_Click);
            // 
            // splitContainer_Multibyte_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_Multibyte_RightLeft, "splitContainer_Multibyte_RightLeft");
            this.splitContainer_Multibyte_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Multibyte_RightLeft.Name = "splitContainer_Multibyte_RightLeft";
            // 
            // splitContainer_Multibyte_RightLeft.Panel1
            // 
            this.splitContainer_Multibyte_RightLeft.Panel1.Controls.Add(this.tableLayoutPanel_Multibyte);
            // 
            // splitContainer_Multibyte_RightLeft.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Multibyte_RightLeft.Panel2, "splitContainer_Multibyte_RightLeft.Panel2");
            this.splitContainer_Multibyte_RightLeft.Panel2.Controls.Add(this.groupBox_Multibyte_Enhance);
            this.splitContainer_Multibyte_RightLeft.Panel2.Controls.Add(this.groupBox_Multibyte_DeleteSpace);
            this.splitContainer_Multibyte_RightLeft.Panel2.Controls.Add(this.groupBox_Multibyte_ConvertedFont);
            this.splitContainer_Multibyte_RightLeft.Panel2.Controls.Add(this.groupBox_Multibyte_SaveGraphics);
            // 
            // tableLayoutPanel_Multibyte
            // 
            resources.ApplyResources(this.tableLayoutPanel_Multibyte, "tableLayoutPanel_Multibyte");
            this.tableLayoutPanel_Multibyte.Controls.Add(this.listView_Multibyte_FontInfo, 0, 0);
            this.tableLayoutPanel_Multibyte.Controls.Add(this.groupBox_Multibyte_PreView, 0, 1);
            this.tableLayoutPanel_Multibyte.Name = "tableLayoutPanel_Multibyte";
            // 
            // listView_Multibyte_FontInfo
            // 
            resources.ApplyResources(this.listView_Multibyte_FontInfo, "listView_Multibyte_FontInfo");
            this.listView_Multibyte_FontInfo.HideSelection = false;
            this.listView_Multibyte_FontInfo.Name = "listView_Multibyte_FontInfo";
            this.listView_Multibyte_FontInfo.UseCompatibleStateImageBehavior = false;
            this.listView_Multibyte_FontInfo.View = System.Windows.Forms.View.Details;
            // 
            // groupBox_Multibyte_PreView
            // 
            this.groupBox_Multibyte_PreView.Controls.Add(this.label_Multibyte_Word_Size);
            this.groupBox_Multibyte_PreView.Controls.Add(this.textBox_Multibyte_PreView);
            this.groupBox_Multibyte_PreView.Controls.Add(this.pictureBox_Multibyte_PreView);
            resources.ApplyResources(this.groupBox_Multibyte_PreView, "groupBox_Multibyte_PreView");
            this.groupBox_Multibyte_PreView.Name = "groupBox_Multibyte_PreView";
            this.groupBox_Multibyte_PreView.TabStop = false;
            // 
            // label_Multibyte_Word_Size
            // 
            resources.ApplyResources(this.label_Multibyte_Word_Size, "label_Multibyte_Word_Size");
            this.label_Multibyte_Word_Size.Name = "label_Multibyte_Word_Size";
            // 
            // textBox_Multibyte_PreView
            // 
            resources.ApplyResources(this.textBox_Multibyte_PreView, "textBox_Multibyte_PreView");
            this.textBox_Multibyte_PreView.Name = "textBox_Multibyte_PreView";
            this.textBox_Multibyte_PreView.TextChanged += new System.EventHandler(this.textBox_Multibyte_PreView_TextChanged);
            // 
            // pictureBox_Multibyte_PreView
            // 
            resources.ApplyResources(this.pictureBox_Multibyte_PreView, "pictureBox_Multibyte_PreView");
            this.pictureBox_Multibyte_PreView.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_Multibyte_PreView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Multibyte_PreView.InitialImage = null;
            this.pictureBox_Multibyte_PreView.Name = "pictureBox_Multibyte_PreView";
            this.pictureBox_Multibyte_PreView.TabStop = false;
            // 
            // groupBox_Multibyte_Enhance
            // 
            this.groupBox_Multibyte_Enhance.Controls.Add(this.checkBox_Multibyte_Select_Fix_Pitch_only);
            this.groupBox_Multibyte_Enhance.Controls.Add(this.numericUpDown_Multibyte_BrightnessThreshold);
            this.groupBox_Multibyte_Enhance.Controls.Add(this.label_Multibyte_BrightnessThreshold);
            this.groupBox_Multibyte_Enhance.Controls.Add(this.checkBox_Multibyte_Select_Char_File);
            resources.ApplyResources(this.groupBox_Multibyte_Enhance, "groupBox_Multibyte_Enhance");
            this.groupBox_Multibyte_Enhance.Name = "groupBox_Multibyte_Enhance";
            this.groupBox_Multibyte_Enhance.TabStop = false;
            // 
            // checkBox_Multibyte_Select_Fix_Pitch_only
            // 
            resources.ApplyResources(this.checkBox_Multibyte_Select_Fix_Pitch_only, "checkBox_Multibyte_Select_Fix_Pitch_only");
            this.checkBox_Multibyte_Select_Fix_Pitch_only.Name = "checkBox_Multibyte_Select_Fix_Pitch_only";
            this.checkBox_Multibyte_Select_Fix_Pitch_only.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_Multibyte_BrightnessThreshold
            // 
            this.numericUpDown_Multibyte_BrightnessThreshold.DecimalPlaces = 2;
            this.numericUpDown_Multibyte_BrightnessThreshold.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            resources.ApplyResources(this.numericUpDown_Multibyte_BrightnessThreshold, "numericUpDown_Multibyte_BrightnessThreshold");
            this.numericUpDown_Multibyte_BrightnessThreshold.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_BrightnessThreshold.Name = "numericUpDown_Multibyte_BrightnessThreshold";
            this.numericUpDown_Multibyte_BrightnessThreshold.Value = new decimal(new int[] {
            85,
            0,
            0,
            131072});
            this.numericUpDown_Multibyte_BrightnessThreshold.ValueChanged += new System.EventHandler(this.numericUpDown_Multibyte_ValueChanged);
            // 
            // label_Multibyte_BrightnessThreshold
            // 
            resources.ApplyResources(this.label_Multibyte_BrightnessThreshold, "label_Multibyte_BrightnessThreshold");
            this.label_Multibyte_BrightnessThreshold.Name = "label_Multibyte_BrightnessThreshold";
            // 
            // checkBox_Multibyte_Select_Char_File
            // 
            resources.ApplyResources(this.checkBox_Multibyte_Select_Char_File, "checkBox_Multibyte_Select_Char_File");
            this.checkBox_Multibyte_Select_Char_File.Name = "checkBox_Multibyte_Select_Char_File";
            this.checkBox_Multibyte_Select_Char_File.UseVisualStyleBackColor = true;
            // 
            // groupBox_Multibyte_DeleteSpace
            // 
            this.groupBox_Multibyte_DeleteSpace.Controls.Add(this.label_Multibyte_BottomSpace);
            this.groupBox_Multibyte_DeleteSpace.Controls.Add(this.numericUpDown_Multibyte_BottomSpace);
            this.groupBox_Multibyte_DeleteSpace.Controls.Add(this.label_Multibyte_TopSpace);
            this.groupBox_Multibyte_DeleteSpace.Controls.Add(this.numericUpDown_Multibyte_TopSpace);
            resources.ApplyResources(this.groupBox_Multibyte_DeleteSpace, "groupBox_Multibyte_DeleteSpace");
            this.groupBox_Multibyte_DeleteSpace.Name = "groupBox_Multibyte_DeleteSpace";
            this.groupBox_Multibyte_DeleteSpace.TabStop = false;
            // 
            // label_Multibyte_BottomSpace
            // 
            resources.ApplyResources(this.label_Multibyte_BottomSpace, "label_Multibyte_BottomSpace");
            this.label_Multibyte_BottomSpace.Name = "label_Multibyte_BottomSpace";
            // 
            // numericUpDown_Multibyte_BottomSpace
            // 
            resources.ApplyResources(this.numericUpDown_Multibyte_BottomSpace, "numericUpDown_Multibyte_BottomSpace");
            this.numericUpDown_Multibyte_BottomSpace.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_BottomSpace.Name = "numericUpDown_Multibyte_BottomSpace";
            this.numericUpDown_Multibyte_BottomSpace.ValueChanged += new System.EventHandler(this.numericUpDown_Multibyte_ValueChanged);
            this.numericUpDown_Multibyte_BottomSpace.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Multibyte_TopSpace
            // 
            resources.ApplyResources(this.label_Multibyte_TopSpace, "label_Multibyte_TopSpace");
            this.label_Multibyte_TopSpace.Name = "label_Multibyte_TopSpace";
            // 
            // numericUpDown_Multibyte_TopSpace
            // 
            resources.ApplyResources(this.numericUpDown_Multibyte_TopSpace, "numericUpDown_Multibyte_TopSpace");
            this.numericUpDown_Multibyte_TopSpace.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_TopSpace.Name = "numericUpDown_Multibyte_TopSpace";
            this.numericUpDown_Multibyte_TopSpace.ValueChanged += new System.EventHandler(this.numericUpDown_Multibyte_ValueChanged);
            this.numericUpDown_Multibyte_TopSpace.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // groupBox_Multibyte_ConvertedFont
            // 
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.comboBox_Multibyte_Codepage);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.label_Multibyte_Codepage);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.button_Multibyte_SavedFolder);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.textBox_Multibyte_SavedFolder);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.label_Multibyte_SavedFolder);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.label_Multibyte_FontID);
            this.groupBox_Multibyte_ConvertedFont.Controls.Add(this.numericUpDown_Multibyte_FontID);
            resources.ApplyResources(this.groupBox_Multibyte_ConvertedFont, "groupBox_Multibyte_ConvertedFont");
            this.groupBox_Multibyte_ConvertedFont.Name = "groupBox_Multibyte_ConvertedFont";
            this.groupBox_Multibyte_ConvertedFont.TabStop = false;
            // 
            // comboBox_Multibyte_Codepage
            // 
            this.comboBox_Multibyte_Codepage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Multibyte_Codepage.FormattingEnabled = true;
            this.comboBox_Multibyte_Codepage.Items.AddRange(new object[] {
            resources.GetString("comboBox_Multibyte_Codepage.Items"),
            resources.GetString("comboBox_Multibyte_Codepage.Items1"),
            resources.GetString("comboBox_Multibyte_Codepage.Items2"),
            resources.GetString("comboBox_Multibyte_Codepage.Items3"),
            resources.GetString("comboBox_Multibyte_Codepage.Items4"),
            resources.GetString("comboBox_Multibyte_Codepage.Items5"),
            resources.GetString("comboBox_Multibyte_Codepage.Items6")});
            resources.ApplyResources(this.comboBox_Multibyte_Codepage, "comboBox_Multibyte_Codepage");
            this.comboBox_Multibyte_Codepage.Name = "comboBox_Multibyte_Codepage";
            this.comboBox_Multibyte_Codepage.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_Multibyte_Codepage
            // 
            resources.ApplyResources(this.label_Multibyte_Codepage, "label_Multibyte_Codepage");
            this.label_Multibyte_Codepage.Name = "label_Multibyte_Codepage";
            // 
            // button_Multibyte_SavedFolder
            // 
            resources.ApplyResources(this.button_Multibyte_SavedFolder, "button_Multibyte_SavedFolder");
            this.button_Multibyte_SavedFolder.Name = "button_Multibyte_SavedFolder";
            this.button_Multibyte_SavedFolder.UseVisualStyleBackColor = true;
            this.button_Multibyte_SavedFolder.Click += new System.EventHandler(this.button_Multibyte_SavedFolder_Click);
            // 
            // textBox_Multibyte_SavedFolder
            // 
            resources.ApplyResources(this.textBox_Multibyte_SavedFolder, "textBox_Multibyte_SavedFolder");
            this.textBox_Multibyte_SavedFolder.Name = "textBox_Multibyte_SavedFolder";
            // 
            // label_Multibyte_SavedFolder
            // 
            resources.ApplyResources(this.label_Multibyte_SavedFolder, "label_Multibyte_SavedFolder");
            this.label_Multibyte_SavedFolder.Name = "label_Multibyte_SavedFolder";
            // 
            // label_Multibyte_FontID
            // 
            resources.ApplyResources(this.label_Multibyte_FontID, "label_Multibyte_FontID");
            this.label_Multibyte_FontID.Name = "label_Multibyte_FontID";
            // 
            // numericUpDown_Multibyte_FontID
            // 
            resources.ApplyResources(this.numericUpDown_Multibyte_FontID, "numericUpDown_Multibyte_FontID");
            this.numericUpDown_Multibyte_FontID.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_FontID.Minimum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_FontID.Name = "numericUpDown_Multibyte_FontID";
            this.numericUpDown_Multibyte_FontID.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.numericUpDown_Multibyte_FontID.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // groupBox_Multibyte_SaveGraphics
            // 
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.checkBox_Multibyte_SaveCharGraphics_Converted1bpp);
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp);
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.checkBox_Multibyte_SaveCharGraphics_DrawArea);
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.button_Multibyte_SaveCharPicture_SavedFolder);
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.textBox_Multibyte_SaveCharPicture_SavedFolder);
            this.groupBox_Multibyte_SaveGraphics.Controls.Add(this.label_Multibyte_SaveCharPicture_SavedFolder);
            resources.ApplyResources(this.groupBox_Multibyte_SaveGraphics, "groupBox_Multibyte_SaveGraphics");
            this.groupBox_Multibyte_SaveGraphics.Name = "groupBox_Multibyte_SaveGraphics";
            this.groupBox_Multibyte_SaveGraphics.TabStop = false;
            // 
            // checkBox_Multibyte_SaveCharGraphics_Converted1bpp
            // 
            resources.ApplyResources(this.checkBox_Multibyte_SaveCharGraphics_Converted1bpp, "checkBox_Multibyte_SaveCharGraphics_Converted1bpp");
            this.checkBox_Multibyte_SaveCharGraphics_Converted1bpp.Name = "checkBox_Multibyte_SaveCharGraphics_Converted1bpp";
            this.checkBox_Multibyte_SaveCharGraphics_Converted1bpp.UseVisualStyleBackColor = true;
            // 
            // checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp
            // 
            resources.ApplyResources(this.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp, "checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp");
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp.Name = "checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp";
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp.UseVisualStyleBackColor = true;
            // 
            // checkBox_Multibyte_SaveCharGraphics_DrawArea
            // 
            resources.ApplyResources(this.checkBox_Multibyte_SaveCharGraphics_DrawArea, "checkBox_Multibyte_SaveCharGraphics_DrawArea");
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea.Name = "checkBox_Multibyte_SaveCharGraphics_DrawArea";
            this.checkBox_Multibyte_SaveCharGraphics_DrawArea.UseVisualStyleBackColor = true;
            // 
            // button_Multibyte_SaveCharPicture_SavedFolder
            // 
            resources.ApplyResources(this.button_Multibyte_SaveCharPicture_SavedFolder, "button_Multibyte_SaveCharPicture_SavedFolder");
            this.button_Multibyte_SaveCharPicture_SavedFolder.Name = "button_Multibyte_SaveCharPicture_SavedFolder";
            this.button_Multibyte_SaveCharPicture_SavedFolder.UseVisualStyleBackColor = true;
            this.button_Multibyte_SaveCharPicture_SavedFolder.Click += new System.EventHandler(this.button_Multibyte_SaveCharPicture_SavedFolder_Click);
            // 
            // textBox_Multibyte_SaveCharPicture_SavedFolder
            // 
            resources.ApplyResources(this.textBox_Multibyte_SaveCharPicture_SavedFolder, "textBox_Multibyte_SaveCharPicture_SavedFolder");
            this.textBox_Multibyte_SaveCharPicture_SavedFolder.Name = "textBox_Multibyte_SaveCharPicture_SavedFolder";
            // 
            // label_Multibyte_SaveCharPicture_SavedFolder
            // 
            resources.ApplyResources(this.label_Multibyte_SaveCharPicture_SavedFolder, "label_Multibyte_SaveCharPicture_SavedFolder");
            this.label_Multibyte_SaveCharPicture_SavedFolder.Name = "label_Multibyte_SaveCharPicture_SavedFolder";
            // 
            // splitContainer_FontEdit
            // 
            resources.ApplyResources(this.splitContainer_FontEdit, "splitContainer_FontEdit");
            this.splitContainer_FontEdit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_FontEdit.Name = "splitContainer_FontEdit";
            // 
            // splitContainer_FontEdit.Panel1
            // 
            this.splitContainer_FontEdit.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_FontEdit.Panel1.Controls.Add(this.button_FontEdit_Export);
            this.splitContainer_FontEdit.Panel1.Controls.Add(this.button_FontEdit_Import);
            // 
            // splitContainer_FontEdit.Panel2
            // 
            resources.ApplyResources(this.splitContainer_FontEdit.Panel2, "splitContainer_FontEdit.Panel2");
            this.splitContainer_FontEdit.Panel2.Controls.Add(this.splitContainer_FontEdit_RightLeft);
            // 
            // button_FontEdit_Export
            // 
            resources.ApplyResources(this.button_FontEdit_Export, "button_FontEdit_Export");
            this.button_FontEdit_Export.Name = "button_FontEdit_Export";
            this.button_FontEdit_Export.UseVisualStyleBackColor = true;
            this.button_FontEdit_Export.Click += new System.EventHandler(this.button_FontEdit_Export_Click);
            // 
            // button_FontEdit_Import
            // 
            resources.ApplyResources(this.button_FontEdit_Import, "button_FontEdit_Import");
            this.button_FontEdit_Import.Name = "button_FontEdit_Import";
            this.button_FontEdit_Import.UseVisualStyleBackColor = true;
            this.button_FontEdit_Import.Click += new System.EventHandler(this.button_FontEdit_Import_Click);
            // 
            // splitContainer_FontEdit_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_FontEdit_RightLeft, "splitContainer_FontEdit_RightLeft");
            this.splitContainer_FontEdit_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_FontEdit_RightLeft.Name = "splitContainer_FontEdit_RightLeft";
            // 
            // splitContainer_FontEdit_RightLeft.Panel1
            // 
            this.splitContainer_FontEdit_RightLeft.Panel1.Controls.Add(this.groupBox_FontEdit_PreView);
            // 
            // splitContainer_FontEdit_RightLeft.Panel2
            // 
            resources.ApplyResources(this.splitContainer_FontEdit_RightLeft.Panel2, "splitContainer_FontEdit_RightLeft.Panel2");
            this.splitContainer_FontEdit_RightLeft.Panel2.Controls.Add(this.groupBox_FontEdit_Control);
            this.splitContainer_FontEdit_RightLeft.Panel2.Controls.Add(this.groupBox_FontEdit_Char);
            this.splitContainer_FontEdit_RightLeft.Panel2.Controls.Add(this.listView_FontEdit_FontInfo);
            this.splitContainer_FontEdit_RightLeft.Panel2.Controls.Add(this.groupBox_FontEdit_Font);
            // 
            // groupBox_FontEdit_PreView
            // 
            resources.ApplyResources(this.groupBox_FontEdit_PreView, "groupBox_FontEdit_PreView");
            this.groupBox_FontEdit_PreView.Controls.Add(this.pictureBox_FontEdit_PreView);
            this.groupBox_FontEdit_PreView.Name = "groupBox_FontEdit_PreView";
            this.groupBox_FontEdit_PreView.TabStop = false;
            // 
            // pictureBox_FontEdit_PreView
            // 
            this.pictureBox_FontEdit_PreView.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox_FontEdit_PreView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox_FontEdit_PreView, "pictureBox_FontEdit_PreView");
            this.pictureBox_FontEdit_PreView.InitialImage = null;
            this.pictureBox_FontEdit_PreView.Name = "pictureBox_FontEdit_PreView";
            this.pictureBox_FontEdit_PreView.TabStop = false;
            this.pictureBox_FontEdit_PreView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_FontEdit_PreView_MouseUp);
            // 
            // groupBox_FontEdit_Control
            // 
            this.groupBox_FontEdit_Control.Controls.Add(this.tableLayoutPanel_FontEdit);
            resources.ApplyResources(this.groupBox_FontEdit_Control, "groupBox_FontEdit_Control");
            this.groupBox_FontEdit_Control.Name = "groupBox_FontEdit_Control";
            this.groupBox_FontEdit_Control.TabStop = false;
            // 
            // tableLayoutPanel_FontEdit
            // 
            resources.ApplyResources(this.tableLayoutPanel_FontEdit, "tableLayoutPanel_FontEdit");
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Up, 3, 0);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Down, 3, 2);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Right, 4, 1);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Left, 2, 1);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Clear, 0, 0);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Rotate180, 0, 1);
            this.tableLayoutPanel_FontEdit.Controls.Add(this.button_FontEdit_Original, 0, 2);
            this.tableLayoutPanel_FontEdit.Name = "tableLayoutPanel_FontEdit";
            // 
            // button_FontEdit_Up
            // 
            resources.ApplyResources(this.button_FontEdit_Up, "button_FontEdit_Up");
            this.button_FontEdit_Up.Name = "button_FontEdit_Up";
            this.button_FontEdit_Up.UseVisualStyleBackColor = true;
            this.button_FontEdit_Up.Click += new System.EventHandler(this.button_FontEdit_Up_Click);
            // 
            // button_FontEdit_Down
            // 
            resources.ApplyResources(this.button_FontEdit_Down, "button_FontEdit_Down");
            this.button_FontEdit_Down.Name = "button_FontEdit_Down";
            this.button_FontEdit_Down.UseVisualStyleBackColor = true;
            this.button_FontEdit_Down.Click += new System.EventHandler(this.button_FontEdit_Down_Click);
            // 
            // button_FontEdit_Right
            // 
            resources.ApplyResources(this.button_FontEdit_Right, "button_FontEdit_Right");
            this.button_FontEdit_Right.Name = "button_FontEdit_Right";
            this.button_FontEdit_Right.UseVisualStyleBackColor = true;
            this.button_FontEdit_Right.Click += new System.EventHandler(this.button_FontEdit_Right_Click);
            // 
            // button_FontEdit_Left
            // 
            resources.ApplyResources(this.button_FontEdit_Left, "button_FontEdit_Left");
            this.button_FontEdit_Left.Name = "button_FontEdit_Left";
            this.button_FontEdit_Left.UseVisualStyleBackColor = true;
            this.button_FontEdit_Left.Click += new System.EventHandler(this.button_FontEdit_Left_Click);
            // 
            // button_FontEdit_Clear
            // 
            resources.ApplyResources(this.button_FontEdit_Clear, "button_FontEdit_Clear");
            this.button_FontEdit_Clear.Name = "button_FontEdit_Clear";
            this.button_FontEdit_Clear.UseVisualStyleBackColor = true;
            this.button_FontEdit_Clear.Click += new System.EventHandler(this.button_FontEdit_Clear_Click);
            // 
            // button_FontEdit_Rotate180
            // 
            resources.ApplyResources(this.button_FontEdit_Rotate180, "button_FontEdit_Rotate180");
            this.button_FontEdit_Rotate180.Name = "button_FontEdit_Rotate180";
            this.button_FontEdit_Rotate180.UseVisualStyleBackColor = true;
            this.button_FontEdit_Rotate180.Click += new System.EventHandler(this.button_FontEditTool_Rotate180_Click);
            // 
            // button_FontEdit_Original
            // 
            resources.ApplyResources(this.button_FontEdit_Original, "button_FontEdit_Original");
            this.button_FontEdit_Original.Name = "button_FontEdit_Original";
            this.button_FontEdit_Original.UseVisualStyleBackColor = true;
            this.button_FontEdit_Original.Click += new System.EventHandler(this.button_FontEdit_Original_Click);
            // 
            // groupBox_FontEdit_Char
            // 
            this.groupBox_FontEdit_Char.Controls.Add(this.label__FontEdit_CharWidth_Unit);
            this.groupBox_FontEdit_Char.Controls.Add(this.label_FontEdit_CharWidth);
            this.groupBox_FontEdit_Char.Controls.Add(this.numericUpDown_FontEdit_CharWidth);
            this.groupBox_FontEdit_Char.Controls.Add(this.label_FontEdit_CharCode);
            this.groupBox_FontEdit_Char.Controls.Add(this.numericUpDown_FontEdit_CharCode);
            resources.ApplyResources(this.groupBox_FontEdit_Char, "groupBox_FontEdit_Char");
            this.groupBox_FontEdit_Char.Name = "groupBox_FontEdit_Char";
            this.groupBox_FontEdit_Char.TabStop = false;
            // 
            // label__FontEdit_CharWidth_Unit
            // 
            resources.ApplyResources(this.label__FontEdit_CharWidth_Unit, "label__FontEdit_CharWidth_Unit");
            this.label__FontEdit_CharWidth_Unit.Name = "label__FontEdit_CharWidth_Unit";
            // 
            // label_FontEdit_CharWidth
            // 
            resources.ApplyResources(this.label_FontEdit_CharWidth, "label_FontEdit_CharWidth");
            this.label_FontEdit_CharWidth.Name = "label_FontEdit_CharWidth";
            // 
            // numericUpDown_FontEdit_CharWidth
            // 
            resources.ApplyResources(this.numericUpDown_FontEdit_CharWidth, "numericUpDown_FontEdit_CharWidth");
            this.numericUpDown_FontEdit_CharWidth.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_FontEdit_CharWidth.Name = "numericUpDown_FontEdit_CharWidth";
            this.numericUpDown_FontEdit_CharWidth.ValueChanged += new System.EventHandler(this.numericUpDown_FontEdit_CharWidth_ValueChanged);
            // 
            // label_FontEdit_CharCode
            // 
            resources.ApplyResources(this.label_FontEdit_CharCode, "label_FontEdit_CharCode");
            this.label_FontEdit_CharCode.Name = "label_FontEdit_CharCode";
            // 
            // numericUpDown_FontEdit_CharCode
            // 
            this.numericUpDown_FontEdit_CharCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_FontEdit_CharCode, "numericUpDown_FontEdit_CharCode");
            this.numericUpDown_FontEdit_CharCode.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numericUpDown_FontEdit_CharCode.Name = "numericUpDown_FontEdit_CharCode";
            this.numericUpDown_FontEdit_CharCode.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_FontEdit_CharCode.ValueChanged += new System.EventHandler(this.numericUpDown_FontEdit_CharCode_ValueChanged);
            // 
            // listView_FontEdit_FontInfo
            // 
            this.listView_FontEdit_FontInfo.HideSelection = false;
            resources.ApplyResources(this.listView_FontEdit_FontInfo, "listView_FontEdit_FontInfo");
            this.listView_FontEdit_FontInfo.Name = "listView_FontEdit_FontInfo";
            this.listView_FontEdit_FontInfo.UseCompatibleStateImageBehavior = false;
            this.listView_FontEdit_FontInfo.View = System.Windows.Forms.View.Details;
            // 
            // groupBox_FontEdit_Font
            // 
            this.groupBox_FontEdit_Font.Controls.Add(this.label_FontEdit_Baseline);
            this.groupBox_FontEdit_Font.Controls.Add(this.numericUpDown_FontEdit_Baseline);
            resources.ApplyResources(this.groupBox_FontEdit_Font, "groupBox_FontEdit_Font");
            this.groupBox_FontEdit_Font.Name = "groupBox_FontEdit_Font";
            this.groupBox_FontEdit_Font.TabStop = false;
            // 
            // label_FontEdit_Baseline
            // 
            resources.ApplyResources(this.label_FontEdit_Baseline, "label_FontEdit_Baseline");
            this.label_FontEdit_Baseline.Name = "label_FontEdit_Baseline";
            // 
            // numericUpDown_FontEdit_Baseline
            // 
            resources.ApplyResources(this.numericUpDown_FontEdit_Baseline, "numericUpDown_FontEdit_Baseline");
            this.numericUpDown_FontEdit_Baseline.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_FontEdit_Baseline.Name = "numericUpDown_FontEdit_Baseline";
            this.numericUpDown_FontEdit_Baseline.ValueChanged += new System.EventHandler(this.numericUpDown_FontEdit_Baseline_ValueChanged);
            // 
            // contextMenuStrip_Font
            // 
            this.contextMenuStrip_Font.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.contextMenuStrip_Font.Name = "contextMenuStrip_Font";
            resources.ApplyResources(this.contextMenuStrip_Font, "contextMenuStrip_Font");
            this.contextMenuStrip_Font.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Font_Opening);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            resources.ApplyResources(this.convertToolStripMenuItem, "convertToolStripMenuItem");
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // tabControl_Font
            // 
            this.tabControl_Font.ContextMenuStrip = this.contextMenuStrip_Font;
            this.tabControl_Font.Controls.Add(this.tabPage_Multibyte);
            this.tabControl_Font.Controls.Add(this.tabPage_FontEdit);
            resources.ApplyResources(this.tabControl_Font, "tabControl_Font");
            this.tabControl_Font.Name = "tabControl_Font";
            this.tabControl_Font.SelectedIndex = 0;
            // 
            // tabPage_Multibyte
            // 
            this.tabPage_Multibyte.Controls.Add(this.splitContainer_Multibyte);
            resources.ApplyResources(this.tabPage_Multibyte, "tabPage_Multibyte");
            this.tabPage_Multibyte.Name = "tabPage_Multibyte";
            this.tabPage_Multibyte.UseVisualStyleBackColor = true;
            // 
            // tabPage_FontEdit
            // 
            this.tabPage_FontEdit.Controls.Add(this.splitContainer_FontEdit);
            resources.ApplyResources(this.tabPage_FontEdit, "tabPage_FontEdit");
            this.tabPage_FontEdit.Name = "tabPage_FontEdit";
            this.tabPage_FontEdit.UseVisualStyleBackColor = true;
            // 
            // PageFont
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Font);
            this.Name = "PageFont";
            this.Load += new System.EventHandler(this.PageFont_Load);
            this.splitContainer_Multibyte.Panel1.ResumeLayout(false);
            this.splitContainer_Multibyte.Panel2.ResumeLayout(false);
            this.splitContainer_Multibyte.ResumeLayout(false);
            this.splitContainer_Multibyte_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_Multibyte_RightLeft.Panel2.ResumeLayout(false);
            this.splitContainer_Multibyte_RightLeft.ResumeLayout(false);
            this.tableLayoutPanel_Multibyte.ResumeLayout(false);
            this.groupBox_Multibyte_PreView.ResumeLayout(false);
            this.groupBox_Multibyte_PreView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Multibyte_PreView)).EndInit();
            this.groupBox_Multibyte_Enhance.ResumeLayout(false);
            this.groupBox_Multibyte_Enhance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_BrightnessThreshold)).EndInit();
            this.groupBox_Multibyte_DeleteSpace.ResumeLayout(false);
            this.groupBox_Multibyte_DeleteSpace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_BottomSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_TopSpace)).EndInit();
            this.groupBox_Multibyte_ConvertedFont.ResumeLayout(false);
            this.groupBox_Multibyte_ConvertedFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Multibyte_FontID)).EndInit();
            this.groupBox_Multibyte_SaveGraphics.ResumeLayout(false);
            this.groupBox_Multibyte_SaveGraphics.PerformLayout();
            this.splitContainer_FontEdit.Panel1.ResumeLayout(false);
            this.splitContainer_FontEdit.Panel2.ResumeLayout(false);
            this.splitContainer_FontEdit.ResumeLayout(false);
            this.splitContainer_FontEdit_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_FontEdit_RightLeft.Panel1.PerformLayout();
            this.splitContainer_FontEdit_RightLeft.Panel2.ResumeLayout(false);
            this.splitContainer_FontEdit_RightLeft.ResumeLayout(false);
            this.groupBox_FontEdit_PreView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_FontEdit_PreView)).EndInit();
            this.groupBox_FontEdit_Control.ResumeLayout(false);
            this.tableLayoutPanel_FontEdit.ResumeLayout(false);
            this.tableLayoutPanel_FontEdit.PerformLayout();
            this.groupBox_FontEdit_Char.ResumeLayout(false);
            this.groupBox_FontEdit_Char.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_CharWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_CharCode)).EndInit();
            this.groupBox_FontEdit_Font.ResumeLayout(false);
            this.groupBox_FontEdit_Font.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FontEdit_Baseline)).EndInit();
            this.contextMenuStrip_Font.ResumeLayout(false);
            this.tabControl_Font.ResumeLayout(false);
            this.tabPage_Multibyte.ResumeLayout(false);
            this.tabPage_FontEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 自動生成されているプロパティ
        /// <summary>
        /// Set by the Convert handler and read by CallBack_ConvertFont through the page object;
        /// SelectFilename is empty when no character file is used.
        /// </summary>
        public string SaveFilename { get; set; }
        public string SelectFilename { get; set; }
        #endregion

        #region Multibyteプロパティ
        /// <summary>
        /// Code page of the chosen Constant.strFontList entry, handed to the converter and used to
        /// pick the character file's encoding.
        /// </summary>
        public int Codepage { get; set; }
        #endregion

        #region Multibyteメソッド
        // 設定読込み、Multibyteタブ
        private void LoadSetting_Multibyte(ref XML paraValue)
        {
            // A fresh XML supplies the default for any stored value found out of range below; the
            // default is also written back into paraValue.
            XML wkXml = new XML();

            // 「Multibyteタブ」
            {
                // 表示テキストの「TITLE_NAME」が５桁に満たないので、100に変更
                listView_Multibyte_FontInfo.BeginUpdate();
                listView_Multibyte_FontInfo.Clear();

                // Clear() also removed the old columns, so they are rebuilt on every load.
                ColumnHeader col1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_NAME"), TextAlign = HorizontalAlignment.Left, Width = 100 };    //100
                ColumnHeader col2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_CONTENT"), TextAlign = HorizontalAlignment.Left, Width = 180 };    //180
                ColumnHeader col3 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_UNIT"), TextAlign = HorizontalAlignment.Left, Width = 50 };       //50

                listView_Multibyte_FontInfo.Columns.AddRange(new ColumnHeader[] { col1, col2, col3 });

                // Groupを作成
                listView_Multibyte_FontInfo.Groups.Clear();
                // One group per Constant.strFontInfo entry; AddItemToListView puts every row in
                // the first group, so that list must not be empty.
                foreach (string group in Constant.strFontInfo)
                {
                    listView_Multibyte_FontInfo.Groups.Add(group, GetResourceString.GetString(group));
                }
                listView_Multibyte_FontInfo.EndUpdate();

                // PictureBoxにフォントの情報を表示する
                // デフォルトのFontを設定中の場合があるため、デフォルトを使用する
                selectedFont = new Font(this.Font.FontFamily, 24);
                // Measures the font, sets the TopSpace/BottomSpace maxima and draws the preview.
                // This must run before the range checks below, which compare against those maxima.
                AddFontIntormation(selectedFont);

                comboBox_Multibyte_Codepage.BeginUpdate();
                comboBox_Multibyte_Codepage.Items.Clear();
                foreach (FontData dt in Constant.strFontList)
                {
                    comboBox_Multibyte_Codepage.Items.Add(dt.Name);
                }
                // Rejects an index outside the codepage list; for example, -1 or a value equal to
                // Items.Count falls back to the default index.
                if (0 > paraValue.Font_Multibyte_CodepageIndex || paraValue.Font_Multibyte_CodepageIndex >= comboBox_Multibyte_Codepage.Items.Count)
                {
                    paraValue.Font_Multibyte_CodepageIndex = wkXml.Font_Multibyte_CodepageIndex;
                }
                comboBox_Multibyte_Codepage.SelectedIndex = paraValue.Font_Multibyte_CodepageIndex;
                comboBox_Multibyte_Codepage.EndUpdate();


                // Stored IDs outside 900 to 999 revert to the default before assignment, because
                // setting Value outside the spinner's range is rejected by NumericUpDown.
                if (numericUpDown_Multibyte_FontID.Minimum > paraValue.Font_Multibyte_FontID
                    || paraValue.Font_Multibyte_FontID > numericUpDown_Multibyte_FontID.Maximum)
                {
                    paraValue.Font_Multibyte_FontID = wkXml.Font_Multibyte_FontID;
                }
                numericUpDown_Multibyte_FontID.Value = (decimal)paraValue.Font_Multibyte_FontID;

                checkBox_Multibyte_Select_Char_File.Checked = paraValue.Font_Multibyte_EnabledSelectCharFile;

                checkBox_Multibyte_Select_Fix_Pitch_only.Checked = paraValue.Font_Multibyte_EnabledFixedPitchOnly;

                // Each Value change here and below raises ValueChanged, which runs PreView with
                // the new settings.
                numericUpDown_Multibyte_BrightnessThreshold.Value = paraValue.Font_Multibyte_BrightnessThreshold;

                // Checked against the maximum AddFontIntormation just set from the measured font
                // height.
                if (numericUpDown_Multibyte_TopSpace.Minimum > paraValue.Font_Multibyte_TopSpace
                    || paraValue.Font_Multibyte_TopSpace > numericUpDown_Multibyte_TopSpace.Maximum)
                {
                    paraValue.Font_Multibyte_TopSpace = wkXml.Font_Multibyte_TopSpace;
                }
                numericUpDown_Multibyte_TopSpace.Value = (decimal)paraValue.Font_Multibyte_TopSpace;

                if (numericUpDown_Multibyte_BottomSpace.Minimum > paraValue.Font_Multibyte_BottomSpace
                    || paraValue.Font_Multibyte_BottomSpace > numericUpDown_Multibyte_BottomSpace.Maximum)
                {
                    paraValue.Font_Multibyte_BottomSpace = wkXml.Font_Multibyte_BottomSpace;
                }
                numericUpDown_Multibyte_BottomSpace.Value = (decimal)paraValue.Font_Multibyte_BottomSpace;

                textBox_Multibyte_SavedFolder.Text = paraValue.Font_Multibyte_SavePath;

                // The three picture-saving options always start unchecked on load, whatever
                // SaveSetting_Multibyte stored.
                checkBox_Multibyte_SaveCharGraphics_DrawArea.Checked = false;
                checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp.Checked = false;
                checkBox_Multibyte_SaveCharGraphics_Converted1bpp.Checked = false;
                textBox_Multibyte_SaveCharPicture_SavedFolder.Text = paraValue.Font_Multibyte_SaveCharPicture_SavePath;
            }

            // フォームデザインで設定されている場合があるため、プロパティに反映する
            ModifyData_Page_FontMultibyte();
        }

        // 設定保存、Multibyteタブ
        private void SaveSetting_Multibyte()
        {
            // フォームデザインで設定されている場合があるため、プロパティに反映する
            ModifyData_Page_FontMultibyte();

            // フォント作成の設定を退避
            XML wkXml = setting.AppInfo;

            // 「Multibyteタブ」
            {
                // Copies each control's current value into the matching property of wkXml, which
                // is taken from setting.AppInfo.
                wkXml.Font_Multibyte_CodepageIndex = comboBox_Multibyte_Codepage.SelectedIndex;

                wkXml.Font_Multibyte_FontID = (int)numericUpDown_Multibyte_FontID.Value;

                wkXml.Font_Multibyte_EnabledSelectCharFile = checkBox_Multibyte_Select_Char_File.Checked;
                wkXml.Font_Multibyte_EnabledFixedPitchOnly = checkBox_Multibyte_Select_Fix_Pitch_only.Checked;
                wkXml.Font_Multibyte_BrightnessThreshold = numericUpDown_Multibyte_BrightnessThreshold.Value;

                wkXml.Font_Multibyte_TopSpace = (int)numericUpDown_Multibyte_TopSpace.Value;
                wkXml.Font_Multibyte_BottomSpace = (int)numericUpDown_Multibyte_BottomSpace.Value;

                wkXml.Font_Multibyte_SavePath = textBox_Multibyte_SavedFolder.Text;
                wkXml.Font_Multibyte_EnabledSaveCharGraphicsDrawArea = checkBox_Multibyte_SaveCharGraphics_DrawArea.Checked;
                wkXml.Font_Multibyte_EnabledSaveCharGraphicsDrawArea1bpp = checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp.Checked;
                wkXml.Font_Multibyte_EnabledSaveCharGraphicsConverted1bpp = checkBox_Multibyte_SaveCharGraphics_Converted1bpp.Checked;
                wkXml.Font_Multibyte_SaveCharPicture_SavePath = textBox_Multibyte_SaveCharPicture_SavedFolder.Text;
            }
        }

        // プレビュー画面の表示
        private void PreView()
        {
            // 倍率の算出
            int multiple = Gridmap.CalcGridMultiple(pictureBox_Multibyte_PreView.Width, pictureBox_Multibyte_PreView.Height, m_MakeFont.FullHeight);

            // 画像データを画面に表示
            m_MakeFont.BrightnessThreshold = (double)numericUpDown_Multibyte_BrightnessThreshold.Value;
            // The converter may trim or adjust the requested top and bottom spaces, so its
            // TopSpace and BottomSpace are read back afterwards.
            pictureBox_Multibyte_PreView.Image = m_MakeFont.ConvertOneCharToBitmap(
                this.textBox_Multibyte_PreView.Text,
                (int)numericUpDown_Multibyte_TopSpace.Value,
                (int)numericUpDown_Multibyte_BottomSpace.Value,
                multiple);

            // フォント生成に使うスペースに変更があれば、表示を更新する
            numericUpDown_Multibyte_TopSpace.Value = m_MakeFont.TopSpace;
            // Writing the adjusted spaces into the spinners raises ValueChanged and re-runs
            // PreView only when a value actually changes; the nested call then sees matching
            // values and stops.
            numericUpDown_Multibyte_BottomSpace.Value = m_MakeFont.BottomSpace;

            // プレビューしている文字のビットマップイメージの大きさを表示する
            if (pictureBox_Multibyte_PreView.Image != null)
            {
                Size sz = pictureBox_Multibyte_PreView.Image.Size;
                // Turns the enlarged image back into dot counts; for example, an image 97 pixels
                // wide with multiple 3 gives (97 - 1) / 4 = 24.
                label_Multibyte_Word_Size.Text = string.Format("( W , H ) = ( {0} , {1} )", (sz.Width - 1) / (multiple + 1), (sz.Height - 1) / (multiple + 1));
            }
            else
            {
                label_Multibyte_Word_Size.Text = string.Format("( W , H ) = ( {0} , {1} )", 0, 0);
            }
        }

        // プロパティに反映する
        private void ModifyData_Page_FontMultibyte()
        {

        }

        /// <summary>
        /// Casts the argument to ViewItem_General and adds one row with two subitems (content and
        /// unit) to the Multibyte info list.
        /// </summary>
        private void AddItemToListView(object viewItem_obj)
        {
            ViewItem_General viewItem = viewItem_obj as ViewItem_General;

            ListViewItem lvi = new ListViewItem();
            lvi.Name = viewItem.ToolTipText;
            lvi.Text = viewItem.Text;
            lvi.ToolTipText = viewItem.ToolTipText;
            lvi.Checked = viewItem.Checked;
            lvi.SubItems.Add(viewItem.Sub1);
            lvi.SubItems.Add(viewItem.Sub2);
            // Every row goes into the first group created in LoadSetting_Multibyte.
            lvi.Group = listView_Multibyte_FontInfo.Groups[0];

            listView_Multibyte_FontInfo.Items.Add(lvi);
        }
        private void AddFontIntormation(Font font)
        {
            // Zero top and bottom spaces, so FullWidth and FullHeight describe the whole cell of
            // the font.
            m_MakeFont = new MakeFontFile(font, 0, 0);
            m_MakeFont.BrightnessThreshold = (double)numericUpDown_Multibyte_BrightnessThreshold.Value;

            // Integer half of the full height; for example, FullHeight 33 allows at most 16 rows
            // to be removed at the top and 16 at the bottom.
            numericUpDown_Multibyte_TopSpace.Maximum = m_MakeFont.FullHeight / 2;
            numericUpDown_Multibyte_BottomSpace.Maximum = m_MakeFont.FullHeight / 2;

            listView_Multibyte_FontInfo.BeginUpdate();
            listView_Multibyte_FontInfo.Items.Clear();

            string wkStr = string.Format("( {0} , {1} )", m_MakeFont.FullWidth, m_MakeFont.FullHeight);
            string wkStr2 = GetResourceString.GetString("TITLE_PIXEL");
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_NAME"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.FontName, Sub2 = "" }); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_SIZE"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.Font.Size.ToString(CultureInfo.InvariantCulture), Sub2 = "" }); Debug.Assert(font.Size == font.SizeInPoints); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_FULLWIDTH"), ToolTipText = "", Checked = false, Sub1 = wkStr, Sub2 = wkStr2 }); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_BOLD"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.Font.Bold.ToString(), Sub2 = "" }); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_ITALIC"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.Font.Italic.ToString(), Sub2 = "" }); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_STRIKEOUT"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.Font.Strikeout.ToString(), Sub2 = "" }); }
            { AddItemToListView(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_UNDERLINE"), ToolTipText = "", Checked = false, Sub1 = m_MakeFont.Font.Underline.ToString(), Sub2 = "" }); }

            listView_Multibyte_FontInfo.EndUpdate();

            // プレビュー画面の表示
            PreView();
        }

        /// <summary>
        /// Shared by the threshold, top-space and bottom-space spinners; any change re-renders the
        /// preview.
        /// </summary>
        private void numericUpDown_Multibyte_ValueChanged(object sender, EventArgs e)
        {
            PreView();
        }

        /// <summary>
        /// Each edit of the sample text re-renders it through the measuring converter.
        /// </summary>
        private void textBox_Multibyte_PreView_TextChanged(object sender, EventArgs e)
        {
            PreView();
        }

        // 「Select」のボタンをクリックしたとき
        private void button_Multibyte_Select_Click(object sender, EventArgs e)
        {
            try
            {
                using (FontDialog fd = new FontDialog())
                {
                    //DLLから作成するので縦書きは不要
                    fd.FixedPitchOnly = checkBox_Multibyte_Select_Fix_Pitch_only.Checked;       // チェックがある場合は等幅のみ表示する
                    fd.FontMustExist = true;        // チェックがある場合、存在しないフォントが指定されたら警告メッセージを表示する
                    fd.AllowVerticalFonts = false;      // チェックがある場合、縦向きのフォントを表示する

                    // The dialog opens on the current font, and selectedFont changes only when the
                    // user confirms with OK.
                    fd.Font = selectedFont;

                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        selectedFont = fd.Font;
                        // Rebuilding measures the new font, resets the space maxima, refills the
                        // list and redraws the preview.
                        AddFontIntormation(selectedFont);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // 「Convert」のボタンをクリックしたとき
        private void button_Multibyte_Convert_Click(object sender, EventArgs e)
        {
            // 出力先のフォルダが存在しない場合はメッセージ表示
            if (Directory.Exists(textBox_Multibyte_SavedFolder.Text) == false)
            {
                string msg = string.Format(GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"), textBox_Multibyte_SavedFolder.Text);
                MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 保存するファイル名の作成
            SaveFilename = Path.Combine(textBox_Multibyte_SavedFolder.Text, numericUpDown_Multibyte_FontID.Value.ToString(CultureInfo.InvariantCulture) + Constant.strGALROZA);
            // The name is the font ID plus Constant.strGALROZA in the chosen folder; an existing
            // file is replaced only if the user answers Yes.
            if (File.Exists(SaveFilename) == true)
            {
                string msg = string.Format(GetResourceString.GetString("FORMAT_FILE_EXIST_AND_OVERWRITE"), SaveFilename);
                if (DialogResult.No == MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
            }

            // 使用する文字のファイルを設定。空のデータが戻れば、使われない
            if (checkBox_Multibyte_Select_Char_File.Checked == true)
            {
                // メッセージ表示
                string ab = Constant.strFontList[comboBox_Multibyte_Codepage.SelectedIndex].Name;
                // Any codepage entry whose name contains "UTF" is announced as
                // "UTF-8/UTF-16/UTF-32", since the same character file may be in any of those
                // encodings.
                string msg1 = string.Format(GetResourceString.GetString("FORMAT_SELECT_CHAR_FILE"), Path.GetFileName(SaveFilename), ab.Contains("UTF") == true ? "UTF-8/UTF-16/UTF-32" : ab);
                MessageBox.Show(msg1);

                try
                {
                    using (OpenFileDialog ofd = new OpenFileDialog())
                    {
                        ofd.Filter = GetResourceString.GetString("FILTER_ALL");
                        ofd.FilterIndex = 1;
                        ofd.Multiselect = false;                    // 複数もしくは単数を選択可能
                        ofd.RestoreDirectory = true;
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            // Cancelling the file dialog ends the whole conversion without
                            // starting the progress window.
                            SelectFilename = ofd.FileName;
                        }
                        else return; // キャンセルされたので、終了
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
            else SelectFilename = "";

            // Read after the dialogs, so it reflects the codepage selected at the moment of
            // conversion.
            Codepage = Constant.strFontList[comboBox_Multibyte_Codepage.SelectedIndex].Codepage;

            try
            {
                try
                {
                    // The progress dialog runs CallBack_ConvertFont; the callback finds this page
                    // through Argument (parentForm) and its CurrentPage.
                    ProgressForm f = new ProgressForm();

                    // イベント
                    f.DoWork += new ProgressForm.
                        DoWorkEventHandler(CallBack_ConvertFont);

                    // Sender
                    f.Argument = parentForm;

                    f.DefaultStatusText = GetResourceString.GetString(("MSG_PLEASE_WAIT"));
                    f.CancellingText = GetResourceString.GetString(("MSG_CANCEL_OPERATION"));
                    f.Text = GetResourceString.GetString(("TITLE_CONVERT_FONT"));
                    f.MessageBoxCaption = FormMain.appTitle;
                    f.AddDateTimeInfo = parentForm.AddDataTimeInfo;

                    DialogResult dr = f.ShowDialog();
                    // Cancel and OK need no follow-up here; only Abort can leave the output stream
                    // open.
                    if (dr == DialogResult.Cancel)
                    {
                    }
                    else if (dr == DialogResult.Abort)
                    {
                        // 強制的に閉じて終了したので、開かれたままのストリームがあれば閉じる
                        if (parentForm.CurrentStream != null)
                        {
                            // The stream is the FileStream that CallBack_ConvertFont stored in
                            // parentForm.CurrentStream.
                            parentForm.CurrentStream.Close();
                            parentForm.CurrentStream = null;
                        }
                    }
                    else if (dr == DialogResult.OK)
                    {
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }
            }
            finally
            {
                // クリアしておかないと、エラーになった場合に開きっぱなしになるため
                Debug.Assert(parentForm.CurrentStream == null);
                // The callback's finally block and the Abort branch above are expected to have
                // cleared the shared stream and connection by now.
                Debug.Assert(parentForm.CurrentConnection == null);
            }
        }

        // フォントの変換
        private void CallBack_ConvertFont(ProgressForm sender, DoWorkEventArgs e)
        {
            // All inputs come from the page found through parent.CurrentPage, so this page must be
            // the current one while the dialog runs.
            FormMain parent = sender.Argument as FormMain;
            PageFont page = parent.CurrentPage as PageFont;

            byte[] buffer = parent.ReadDataBuffer;          // 最大変換ファイルは最大の大きさとする
            FileStream outStream = null;

            // 進捗
            string wkStr = GetResourceString.GetString("FORMAT_CONVERT_FONT") + ", ";

            // フォーマットを作成
            string format;
            string msg = "";
            XML wkXml = page.setting.AppInfo;

            // 変換
            try
            {
                // The resource text is a format string: argument 0 becomes "FILE", and argument 1
                // is kept as a "{0}" placeholder that the next line fills with the output file
                // name.
                format = string.Format(wkStr, "FILE", "{0}");
                msg = string.Format(format, Path.GetFileName(page.SaveFilename));
                sender.SetStyleMarquee(true);
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(msg));
                // Unlike m_MakeFont, this converter receives the code page and the current top and
                // bottom spaces, along with the threshold and picture-saving options below.
                MakeFontFile makeFontFile = new MakeFontFile(page.selectedFont, page.Codepage,
                    (int)page.numericUpDown_Multibyte_TopSpace.Value, (int)page.numericUpDown_Multibyte_BottomSpace.Value);

                makeFontFile.BrightnessThreshold = (double)page.numericUpDown_Multibyte_BrightnessThreshold.Value;

                makeFontFile.SaveCharGraphicsDrawArea = page.checkBox_Multibyte_SaveCharGraphics_DrawArea.Checked;
                makeFontFile.SaveCharGraphicsDrawArea1bpp = page.checkBox_Multibyte_SaveCharGraphics_DrawArea1bpp.Checked;
                makeFontFile.SaveCharGraphicsConverted1bpp = page.checkBox_Multibyte_SaveCharGraphics_Converted1bpp.Checked;
                makeFontFile.SaveCharPicturePath = page.textBox_Multibyte_SaveCharPicture_SavedFolder.Text;

                // FileMode.Create truncates an existing file. The stream is also published on
                // parent.CurrentStream, so the Abort path and the finally below can close it.
                parent.CurrentStream = new FileStream(page.SaveFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);
                outStream = parent.CurrentStream;

                sender.SetProgress(0, CombineString.StartMessageForProgressBar(GetResourceString.GetString("MSG_CONVERT") + ", "));

                // ★キャンセルされた場合の対応
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // The header is prepared before any characters are converted and is saved only
                // later, in SaveHeader.
                makeFontFile.SetHeader();

                if (string.IsNullOrEmpty(page.SelectFilename) == true)
                {
                    // Without a character file, ConvertCharToBitmap(ii) runs for ii = 0, 1 and 2,
                    // moving the bar to 20, 40 and 60 with a cancel check after each call.
                    for (int ii = 0; ii < 3; ii++)
                    {
                        makeFontFile.ConvertCharToBitmap(ii);
                        // For example, ii = 2 sets 20 * 3 = 60, just before the 70 reported after
                        // ConvertScope.
                        sender.SetProgress(20 * (ii + 1));

                        // ★キャンセルされた場合の対応
                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    FileStream fs = File.Open(page.SelectFilename, FileMode.Open);
                    // Code pages 1201 and 12001 read the character file as UTF-8.
                    // StreamReader(Stream, Encoding) still follows a byte-order mark when the file
                    // has one.
                    Encoding enc = page.Codepage == 1201 || page.Codepage == 12001 ? Encoding.UTF8 : MakeFontFile.GetEncoding(page.Codepage);
                    StreamReader sr = new StreamReader(fs, enc);
                    // Appending "? " makes '?' and space part of every converted font, even when
                    // the character file does not contain them.
                    string contents = sr.ReadToEnd() + "? ";     // 強制的に末尾に？を追加して、使われない文字でも変換対象とする
                                                                // ストリームとリーダーは閉じる必要がない（そもそもストリームは先で閉じている）
                    fs.Close();

                    // Here the text decides which characters are converted, instead of the three
                    // numbered passes above.
                    makeFontFile.ConvertCharToBitmap(contents);
                }

                // convertリストを使用して、スコープを作成(ConvertCharToBitmap　もしくは　ConvertCharToBitmap 処理後であること)
                makeFontFile.ConvertScope();

                // ConvertScope must follow ConvertCharToBitmap, since it uses the list that
                // conversion filled.
                sender.SetProgress(70, CombineString.FinishedMessageForProgressBar(GetResourceString.GetString("MSG_CONVERT") + ", "));

                // ファイルに保存
                sender.SetProgress(70, CombineString.StartMessageForProgressBar(GetResourceString.GetString("MSG_SAVE") + ", "));

                // ★キャンセルされた場合の対応
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Writes go to the one stream in this sequence: header (false), scope, character
                // offsets, bitmaps, then header again with true.
                makeFontFile.SaveHeader(outStream, false);

                makeFontFile.SaveScope(outStream);
                sender.SetProgress(80);

                // ★キャンセルされた場合の対応
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Each cancel check returns before the next write, and the finally block below
                // still closes the stream.
                makeFontFile.SaveCharOffset(outStream);
                sender.SetProgress(90);

                // ★キャンセルされた場合の対応
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                makeFontFile.SaveCharBitmap(outStream);
                // Second header write, after every bitmap is on the stream.
                makeFontFile.SaveHeader(outStream, true);
                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(GetResourceString.GetString("MSG_SAVE") + ", "));

                sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(msg));
                sender.SetStyleMarquee(false);
            }
            catch (Exception ex)
            {
                // 進捗値は途中
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(msg, ShowException.GetExceptionMessage(ex)));
                // The error message replaces the progress text; the bar is left where the failing
                // step stopped, and the stream is closed in finally.
                return;
            }
            finally
            {
                // 入り口でもクリアしている。出口でもクリアする
                if (parent.CurrentStream != null)
                {
                    // Runs on success, cancel and error alike, so parent.CurrentStream is null
                    // when the dialog returns.
                    parent.CurrentStream.Close();
                    parent.CurrentStream = null;
                }

                // 仕様として、時間の記述は出さない
            }
            return;
        }

        // フォルダの選択
        private void button_Multibyte_SavedFolder_Click(object sender, EventArgs e)
        {
            // The dialog starts at the folder already typed, and the text box changes only on OK.
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_Multibyte_SavedFolder.Text;
                    fbd.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_FONT");
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        textBox_Multibyte_SavedFolder.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>
        /// Same flow as the font folder, but for the folder where per-character pictures are saved.
        /// </summary>
        private void button_Multibyte_SaveCharPicture_SavedFolder_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    fbd.SelectedPath = textBox_Multibyte_SaveCharPicture_SavedFolder.Text;
                    fbd.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_CHAR_PICTURE");
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        textBox_Multibyte_SaveCharPicture_SavedFolder.Text = fbd.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        #endregion

        #region FontEditプロパティ
        /// <summary>
        /// Font file loaded on the FontEdit tab; every edit operation and the Export button act on
        /// it.
        /// </summary>
        MakeFontFile m_MakeFontInfo;
        /// <summary>
        /// Working copy of the character on screen. Edits change it here, and FontEditPreView(true)
        /// hands it back through UpdateCharData before another character is loaded.
        /// </summary>
        CHAR_HEADER_EX m_charex;
        byte[] m_OriginalCharBitmapData;    // 変数代入にしている領域にコピーすると、値も書き換わってしまう
        /// <summary>
        /// Width of the character as loaded, restored by the Original button together with
        /// m_OriginalCharBitmapData.
        /// </summary>
        int m_OriginalCharWidth;
        /// <summary>
        /// Factor applied to OutputWidth for the width spinner's upper limit.
        /// </summary>
        int MAX_MultipleWidth = 2;      // 等倍＋全角文字を想定

        /// <summary>
        /// The width spinner is the single source of the edited width. Setting it raises
        /// ValueChanged, which reshapes m_charex.data only when the new value differs from
        /// header.dfCharW.
        /// </summary>
        public int CurrentCharWidth
        {
            get
            {
                return (int)numericUpDown_FontEdit_CharWidth.Value;
            }
            set
            {
                // 最大値を設定(幅が変わって参照エラーとならないように小さい場合はそちらを優先する(位置を移動中の場合)。0文字使用はありえる)
                // データがない場合は0にする
                numericUpDown_FontEdit_CharWidth.Maximum = value == 0 ? 0 : Math.Max(m_MakeFontInfo.OutputWidth * MAX_MultipleWidth, value);

                // Maximum is set before Value, so a value wider than twice OutputWidth is still
                // accepted; for example, OutputWidth 16 and value 40 give Maximum 40, and value 20
                // gives Maximum 32.
                numericUpDown_FontEdit_CharWidth.Value = value;
            }
        }

        public int CurrentBaseline
        {
            get
            {
                return (int)numericUpDown_FontEdit_Baseline.Value;
            }
            set
            {
                // The baseline may range from 0 to OutputHeight; Maximum is set first so that the
                // new Value fits.
                numericUpDown_FontEdit_Baseline.Maximum = m_MakeFontInfo.OutputHeight;
                numericUpDown_FontEdit_Baseline.Value = value;
            }
        }

        public int Multiple
        {
            get
            {
                // プレビュー用PictureBoxの大きさに収まる、倍率の算出
                // 高さと文字幅の大きいほうを基準にする
                int maxData = Math.Max(m_MakeFontInfo.OutputHeight, CurrentCharWidth);
                // The larger of height and width decides the scale; for example, height 24 and
                // width 48 fit a 48-dot square into the picture box.
                return Gridmap.CalcGridMultiple(pictureBox_FontEdit_PreView.Width, pictureBox_FontEdit_PreView.Height, maxData);
            }
        }

        #endregion

        #region FontEditメソッド
        // 設定読込み、FontEditタブ
        private void LoadSetting_FontEdit(ref XML paraValue)
        {
            XML wkXml = new XML();

            {
                listView_FontEdit_FontInfo.BeginUpdate();
                listView_FontEdit_FontInfo.Clear();

                ColumnHeader col1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_NAME"), TextAlign = HorizontalAlignment.Left, Width = 100 };    //100
                ColumnHeader col2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_CONTENT"), TextAlign = HorizontalAlignment.Left, Width = 260 };    //260
                ColumnHeader col3 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_UNIT"), TextAlign = HorizontalAlignment.Left, Width = 50 };       //50

                listView_FontEdit_FontInfo.Columns.AddRange(new ColumnHeader[] { col1, col2, col3 });

                // Groupを作成
                listView_FontEdit_FontInfo.Groups.Clear();
                foreach (string group in Constant.strFontInfo)
                {
                    listView_FontEdit_FontInfo.Groups.Add(group, GetResourceString.GetString(group));
                }
                listView_FontEdit_FontInfo.EndUpdate();

                // フォントの作成
                AnalyzeAndShowInfo(null);
            }

            // フォームデザインで設定されている場合があるため、プロパティに反映する
            ModifyData_Page_FontEdit();
        }

        // 設定保存、FontEditタブ
        private void SaveSetting_FontEdit()
        {
            // フォームデザインで設定されている場合があるため、プロパティに反映する
            ModifyData_Page_FontEdit();

            XML wkXml = setting.AppInfo;
        }

        // プロパティに反映する
        private void ModifyData_Page_FontEdit()
        {
        }

        // プレビュー画面の表示
        private void FontEditPreView(bool searchChar)
        {
            // When searchChar is false, only the current m_charex is redrawn and no character data
            // is exchanged with m_MakeFontInfo.
            if (searchChar)
            {
                // 範囲外の場合は、近いほうを表示用に採用する
                uint preCharCode = m_charex.value;
                // Saves edits to the old character before loading the new one; skipping this step
                // would discard them.
                m_MakeFontInfo.UpdateCharData(ref m_charex);
                m_charex = m_MakeFontInfo.GetCharData((uint)numericUpDown_FontEdit_CharCode.Value);
                if (m_charex.data == null)
                {
                    // If the code has no character, the search moves in the direction the user
                    // went; for example, a move from 0x41 to a missing 0x42 takes the next
                    // existing code, and a move down takes the previous one.
                    if (preCharCode < numericUpDown_FontEdit_CharCode.Value) m_charex = m_MakeFontInfo.GetNextCharData((uint)numericUpDown_FontEdit_CharCode.Value);
                    else m_charex = m_MakeFontInfo.GetPreCharData((uint)numericUpDown_FontEdit_CharCode.Value);
                }

                // 画像データを変数に確保
                if (m_charex.data == null)
                {
                    m_OriginalCharBitmapData = null;
                    m_OriginalCharWidth = 0;
                    CurrentCharWidth = 0;
                }
                else
                {
                    // A separate array is kept because Original later copies from it into
                    // m_charex.data, which the edit operations change.
                    m_OriginalCharBitmapData = new byte[m_charex.data.Length];
                    m_OriginalCharWidth = m_charex.header.dfCharW;
                    Array.Copy(m_charex.data, m_OriginalCharBitmapData, m_charex.data.Length);

                    // 画面表示を更新
                    numericUpDown_FontEdit_CharCode.Value = m_charex.value;
                    // Setting the code spinner just above re-enters this method through
                    // ValueChanged when the found code differs; that nested pass finds the same
                    // character and stops. Width is set after m_charex is replaced, so the width
                    // handler sees equal values and does not reshape.
                    CurrentCharWidth = m_charex.header.dfCharW;
                }
            }

            // 画像データを表示
            if (m_charex.data == null)
            {
                pictureBox_FontEdit_PreView.Image = null;
            }
            else
            {
                // The grid image is drawn from the current bytes, the character width, the font
                // height, the zoom from Multiple and the font baseline.
                Bitmap bitmap = Gridmap.CreateGridBitmap(
                        (int)m_charex.header.dfCharOrient,      // 縦書き対応は不要。開発者検討用
                        m_charex.data,
                        m_charex.data.Length,
                        (int)m_charex.header.dfCharW,
                        m_MakeFontInfo.OutputHeight,
                        Multiple,
                        m_MakeFontInfo.Baseline);
                pictureBox_FontEdit_PreView.Image = bitmap;
            }
        }

        /// <summary>
        /// Fills the FontEdit info list from m_MakeFontInfo; with an empty file name the list is
        /// left cleared.
        /// </summary>
        private void SetFontInformation(string filename)
        {
            listView_FontEdit_FontInfo.BeginUpdate();
            listView_FontEdit_FontInfo.Items.Clear();

            if (string.IsNullOrEmpty(filename) == false)
            {
                string wkStr2 = GetResourceString.GetString("TITLE_PIXEL");
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_NAME"), ToolTipText = "", Checked = false, Sub1 = filename, Sub2 = "" }); }
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_CODEPAGE"), ToolTipText = "", Checked = false, Sub1 = Charset.GetCodepageName(m_MakeFontInfo.Codepage), Sub2 = "" }); }
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_WIDTH"), ToolTipText = "", Checked = false, Sub1 = m_MakeFontInfo.OutputWidth.ToString(CultureInfo.InvariantCulture), Sub2 = wkStr2 }); }
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_HEIGHT"), ToolTipText = "", Checked = false, Sub1 = m_MakeFontInfo.OutputHeight.ToString(CultureInfo.InvariantCulture), Sub2 = wkStr2 }); }
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_BASELINE"), ToolTipText = "", Checked = false, Sub1 = m_MakeFontInfo.Baseline.ToString(CultureInfo.InvariantCulture), Sub2 = wkStr2 }); }
                { AddItemToListView_FontEdit(new ViewItem_General() { Text = GetResourceString.GetString("TITLE_CHAR_COUNT"), ToolTipText = "", Checked = false, Sub1 = m_MakeFontInfo.GetCharCount().ToString(CultureInfo.InvariantCulture), Sub2 = "" }); }
            }

            listView_FontEdit_FontInfo.EndUpdate();
        }

        // 引数はViewItem_General型
        private void AddItemToListView_FontEdit(object viewItem_obj)
        {
            // Same as AddItemToListView, but adds the row to the FontEdit list.
            ViewItem_General viewItem = viewItem_obj as ViewItem_General;

            ListViewItem lvi = new ListViewItem();
            lvi.Name = viewItem.ToolTipText;
            lvi.Text = viewItem.Text;
            lvi.ToolTipText = viewItem.ToolTipText;
            lvi.Checked = viewItem.Checked;
            lvi.SubItems.Add(viewItem.Sub1);
            lvi.SubItems.Add(viewItem.Sub2);
            // All rows go into the first group made in LoadSetting_FontEdit.
            lvi.Group = listView_FontEdit_FontInfo.Groups[0];
            listView_FontEdit_FontInfo.Items.Add(lvi);
        }

        // フォントファイルを読み込んで分析し、情報を表示する
        private void AnalyzeAndShowInfo(string filename)
        {
            // Every load starts from a new MakeFontFile; the return value of FromFile decides
            // which controls are enabled afterwards.
            m_MakeFontInfo = new MakeFontFile();
            bool fileOpen = m_MakeFontInfo.FromFile(filename);

            // While the groups are disabled, the spinners inside them report Enabled as false, so
            // the value changes made below do not start a preview through the CharCode handler.
            groupBox_FontEdit_Font.Enabled = false;
            groupBox_FontEdit_Char.Enabled = false;
            groupBox_FontEdit_Control.Enabled = false;
            pictureBox_FontEdit_PreView.Enabled = false;
            button_FontEdit_Export.Enabled = false;

            // Spaceのコードは通常ある場合が多いため、カーソル位置はそこに置く
            numericUpDown_FontEdit_CharCode.Value = 0x20;

            // This raises the baseline ValueChanged, which copies the value into m_MakeFontInfo
            // and refreshes the list without redrawing.
            CurrentBaseline = m_MakeFontInfo.Baseline;
            m_charex = new CHAR_HEADER_EX();
            m_OriginalCharBitmapData = null;
            m_OriginalCharWidth = 0;

            // Uses the name held by the loaded object, so a failed load can leave the list empty.
            SetFontInformation(m_MakeFontInfo.SavedFilename);

            // These controls are re-enabled only when the file opened, which also enables the
            // Export item in the context menu.
            groupBox_FontEdit_Font.Enabled = fileOpen;  // フォントを開いていなければOFF
            groupBox_FontEdit_Char.Enabled = fileOpen;  // フォントを開いていなければOFF
            groupBox_FontEdit_Control.Enabled = fileOpen;// フォントを開いていなければOFF
            pictureBox_FontEdit_PreView.Enabled = fileOpen; // フォントを開いていなければOFF
            button_FontEdit_Export.Enabled = fileOpen;      // フォントを開いていなければOFF

            // With the new empty m_charex, a search starting at 0x20 picks the first character to
            // show.
            FontEditPreView(true);
        }

        /// <summary>
        /// Starts the dialog in the folder of the last imported or exported file, or in the working
        /// directory if none is stored.
        /// </summary>
        private void button_FontEdit_Import_Click(object sender, EventArgs e)
        {
            //　設定からフォルダ・ファイル名を取得し、無ければデフォルトを開く
            string folder = null;
            string filename = null;

            // 設定XMLのプロパティから「Font_FontEdit」を取得する
            filename = setting.AppInfo.Font_FontEdit_FilePath;
            // Both Import and Export read and write the same stored path, Font_FontEdit_FilePath.
            if (string.IsNullOrEmpty(filename))
            {
                filename = "";
                folder = Directory.GetCurrentDirectory();
            }
            else
            {
                folder = Path.GetDirectoryName(filename);
                filename = Path.GetFileName(filename);
            }

            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.FileName = filename;
                    ofd.InitialDirectory = folder;
                    ofd.Title = GetResourceString.GetString("TITLE_IMPORT");
                    ofd.Filter = GetResourceString.GetString("FILTER_FONT");
                    ofd.FilterIndex = 1;
                    ofd.RestoreDirectory = true;
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // The path is stored before analysis, so it is kept even if the file then
                        // fails to load.
                        setting.AppInfo.Font_FontEdit_FilePath = ofd.FileName;
                        AnalyzeAndShowInfo(ofd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Saves the edited font under a new name and then reloads it from disk.
        /// </summary>
        private void button_FontEdit_Export_Click(object sender, System.EventArgs e)
        {
            //　設定からフォルダ・ファイル名を取得し、無ければデフォルトを開く
            string folder = null;
            string filename = null;

            // 設定XMLのプロパティから「Font_FontEdit」を取得する
            filename = setting.AppInfo.Font_FontEdit_FilePath;
            if (string.IsNullOrEmpty(filename))
            {
                filename = "";
                folder = Directory.GetCurrentDirectory();
            }
            else
            {
                folder = Path.GetDirectoryName(filename);
                filename = Path.GetFileName(filename);
            }

            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.FileName = filename;
                    sfd.InitialDirectory = folder;
                    sfd.Title = GetResourceString.GetString("TITLE_EXPORT");
                    sfd.Filter = GetResourceString.GetString("FILTER_FONT");
                    sfd.FilterIndex = 1;
                    sfd.RestoreDirectory = true;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen path becomes both the stored setting and the font's save
                        // target before Save runs.
                        setting.AppInfo.Font_FontEdit_FilePath = sfd.FileName;

                        // ファイル名の更新
                        m_MakeFontInfo.SavedFilename = sfd.FileName;

                        // バッファの保存
                        FontEditPreView(true);          // 編集中の文字をバッファに反映する
                        // The FontEditPreView(true) just above has already pushed m_charex back,
                        // so the saved buffer includes the character still on screen.
                        m_MakeFontInfo.Save();

                        // 情報を再読込(文字数などが更新される)
                        AnalyzeAndShowInfo(m_MakeFontInfo.SavedFilename);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        // ベースラインの変更
        private void numericUpDown_FontEdit_Baseline_ValueChanged(object sender, EventArgs e)
        {
            // バッファ値を更新
            m_MakeFontInfo.Baseline = CurrentBaseline;

            // 出力エリア(OutputWidthなど)の情報更新が必要なので、再読み込みを行う
            SetFontInformation(m_MakeFontInfo.SavedFilename);

            // The list refresh above always runs; the redraw is skipped while AnalyzeAndShowInfo
            // keeps the group disabled.
            NumericUpDown nud = sender as NumericUpDown;
            if (nud.Enabled) FontEditPreView(false);        // 情報取得中は止める
        }

        // 文字コードの変更
        private void numericUpDown_FontEdit_CharCode_ValueChanged(object sender, EventArgs e)
        {
            // A code change starts a full search-and-load, saving the previous character first.
            NumericUpDown nud = sender as NumericUpDown;
            if (nud.Enabled) FontEditPreView(true);        // 情報取得中は止める
        }

        // 横幅の変更
        private void numericUpDown_FontEdit_CharWidth_ValueChanged(object sender, EventArgs e)
        {
            // 画面表示に合わせて、変数を更新する
            if (CurrentCharWidth != m_charex.header.dfCharW)
            {
                // ０文字幅の指定はあり得るが、データ数が少なくなる
                if (CurrentCharWidth == 0)
                {
                    m_charex.data = null;
                }
                else
                {
                    // Byte counts per row for the new and the old width decide whether the array
                    // must be rebuilt or only bits trimmed.
                    int curByte = Common_Method.BitmapEx.PerLineByte(CurrentCharWidth, 1, 1);          // 増やされた指定幅（設計上として１バイトを切れてバイトのみ対象）
                    int oldByte = Common_Method.BitmapEx.PerLineByte(m_charex.header.dfCharW, 1, 1);   // もともとの横幅でのバイト数（設計上として１バイトを切れてバイトのみ対象）
                    // Example: if a row grows from 2 bytes to 3, each of the OutputHeight rows
                    // copies its 2 bytes to offset hh * 3, and the third byte stays 0.
                    if (curByte != oldByte)
                    {
                        // バイトが変わった場合は、シフトを先にする
                        int copySize = Math.Min(curByte, oldByte);
                        // When data was null (a width of 0 before), the new array stays all zeros.
                        byte[] newArray = new byte[curByte * m_MakeFontInfo.OutputHeight];
                        if (m_charex.data != null)
                        for (int hh = 0; hh < m_MakeFontInfo.OutputHeight; hh++)
                        {
                            Array.Copy(m_charex.data, hh * oldByte, newArray, hh * curByte, copySize);
                        }

                        // データ入れ替え
                        m_charex.data = newArray;
                    }
                    else
                    {
                        // ビット処理
                        for (int hh = 0; hh < m_MakeFontInfo.OutputHeight; hh++)
                        {
                            // ビット単位の延長に応じて、データを書き換える（伸ばした場合は、余りは０になる）
                            Common_Method.BitProcess.ReserveBit(m_charex.data, hh * curByte, CurrentCharWidth);
                        }
                    }
                }

                // The header width is updated only after the bytes match it, so later handlers see
                // a consistent pair.
                m_charex.header.dfCharW = (ushort)CurrentCharWidth;
                FontEditPreView(false);         // 情報取得中は止める
            }
        }

        // ↑ボタン
        private void button_FontEdit_Up_Click(object sender, EventArgs e)
        {
            // Each tool button changes m_charex through MoveCharData and redraws without a search,
            // so the edit stays in the working copy until the code changes or Export runs.
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Up);
            FontEditPreView(false);
        }

        // →ボタン
        private void button_FontEdit_Right_Click(object sender, EventArgs e)
        {
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Right);
            FontEditPreView(false);
        }

        // ↓ボタン
        private void button_FontEdit_Down_Click(object sender, EventArgs e)
        {
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Down);
            FontEditPreView(false);
        }

        // ←ボタン
        private void button_FontEdit_Left_Click(object sender, EventArgs e)
        {
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Left);
            FontEditPreView(false);
        }

        // クリアボタン
        private void button_FontEdit_Clear_Click(object sender, EventArgs e)
        {
            // Clear goes through the same MoveCharData entry point, with MoveType.Clear.
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Clear);
            FontEditPreView(false);
        }

        // 回転ボタン
        private void button_FontEditTool_Rotate180_Click(object sender, EventArgs e)
        {
            // Rotation uses the same path, with MoveType.Rotate180.
            m_MakeFontInfo.MoveCharData(ref m_charex, MoveType.Rotate180);
            FontEditPreView(false);
        }

        // 復帰ボタン
        private void button_FontEdit_Original_Click(object sender, EventArgs e)
        {
            // 空のデータをチェック
            if (m_OriginalCharBitmapData == null)
            {
                m_charex.data = null;
            }
            else
            {
                // データの作成
                int oldByte = Common_Method.BitmapEx.PerLineByte(m_charex.header.dfCharW, 1, 1);   // もともとの横幅でのバイト数（設計上として１バイトを切れてバイトのみ対象）
                // Row lengths for the current width and the original width. When they match, the
                // existing array is reused; otherwise a new array of the original length is
                // allocated.
                int curByte = Common_Method.BitmapEx.PerLineByte(m_OriginalCharWidth, 1, 1);          // 元に戻す指定幅（設計上として１バイトを切れてバイトのみ対象）
                if (curByte != oldByte)
                {
                    // バイトが変わった場合は、シフトを先にする
                    m_charex.data = new byte[m_OriginalCharBitmapData.Length];
                }

                // オリジナル文字
                Array.Copy(m_OriginalCharBitmapData, m_charex.data, m_OriginalCharBitmapData.Length);
            }

            // 横幅情報
            m_charex.header.dfCharW = (ushort)m_OriginalCharWidth;

            // 画面表示を更新
            CurrentCharWidth = m_OriginalCharWidth;
            // header.dfCharW was restored before CurrentCharWidth, so the width handler found the
            // values equal and left the restored bytes alone.
            FontEditPreView(false);
        }

        // プレビュー画面をクリックした場合
        private void pictureBox_FontEdit_PreView_MouseUp(object sender, MouseEventArgs e)
        {
            // マウス座標から、文字データを反転（０＜－＞１の入れ替え）させる
            m_MakeFontInfo.InverseCharData(ref m_charex, Multiple, e.X, e.Y);
            // The click position is converted to a dot using the same Multiple used to draw the
            // grid, and the image is redrawn from the changed working copy.
            FontEditPreView(false);
        }
        #endregion
    }
}

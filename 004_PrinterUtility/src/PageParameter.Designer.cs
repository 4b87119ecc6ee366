#pragma warning disable IDE1006
namespace Printer_Utility
{
    partial class PageParameter
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParameter));
            resources.ApplyResources(this.label_Flow_Control, "label_Flow_Control");
            this.label_Flow_Control.Name = "label_Flow_Control";
            // 
            // comboBox_Flow_Control
            // 
            this.comboBox_Flow_Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Flow_Control.FormattingEnabled = true;
            this.comboBox_Flow_Control.Items.AddRange(new object[] {
            resources.GetString("comboBox_Flow_Control.Items"),
            resources.GetString("comboBox_Flow_Control.Items1"),
            resources.GetString("comboBox_Flow_Control.Items2")});
            resources.ApplyResources(this.comboBox_Flow_Control, "comboBox_Flow_Control");
            this.comboBox_Flow_Control.Name = "comboBox_Flow_Control";
            this.comboBox_Flow_Control.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_Stop_Bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Stop_Bit.FormattingEnabled = true;
            this.comboBox_Stop_Bit.Items.AddRange(new object[] {
            resources.GetString("comboBox_Stop_Bit.Items"),
            resources.GetString("comboBox_Stop_Bit.Items1")});
            resources.ApplyResources(this.comboBox_Stop_Bit, "comboBox_Stop_Bit");
            this.comboBox_Stop_Bit.Name = "comboBox_Stop_Bit";
            this.comboBox_Stop_Bit.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Parity.FormattingEnabled = true;
            this.comboBox_Parity.Items.AddRange(new object[] {
            resources.GetString("comboBox_Parity.Items"),
            resources.GetString("comboBox_Parity.Items1"),
            resources.GetString("comboBox_Parity.Items2")});
            resources.ApplyResources(this.comboBox_Parity, "comboBox_Parity");
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_Data_Length
            // 
            this.comboBox_Data_Length.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Data_Length.FormattingEnabled = true;
            this.comboBox_Data_Length.Items.AddRange(new object[] {
            resources.GetString("comboBox_Data_Length.Items"),
            resources.GetString("comboBox_Data_Length.Items1")});
            resources.ApplyResources(this.comboBox_Data_Length, "comboBox_Data_Length");
            this.comboBox_Data_Length.Name = "comboBox_Data_Length";
            this.comboBox_Data_Length.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_Baud_Rate
            // 
            this.comboBox_Baud_Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baud_Rate.FormattingEnabled = true;
            this.comboBox_Baud_Rate.Items.AddRange(new object[] {
            resources.GetString("comboBox_Baud_Rate.Items"),
            resources.GetString("comboBox_Baud_Rate.Items1"),
            resources.GetString("comboBox_Baud_Rate.Items2"),
            resources.GetString("comboBox_Baud_Rate.Items3"),
            resources.GetString("comboBox_Baud_Rate.Items4"),
            resources.GetString("comboBox_Baud_Rate.Items5"),
            resources.GetString("comboBox_Baud_Rate.Items6")});
            resources.ApplyResources(this.comboBox_Baud_Rate, "comboBox_Baud_Rate");
            this.comboBox_Baud_Rate.Name = "comboBox_Baud_Rate";
            this.comboBox_Baud_Rate.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_Stop_Bit
            // 
            resources.ApplyResources(this.label_Stop_Bit, "label_Stop_Bit");
            this.label_Stop_Bit.Name = "label_Stop_Bit";
            // 
            // label_Parity
            // 
            resources.ApplyResources(this.label_Parity, "label_Parity");
            this.label_Parity.Name = "label_Parity";
            // 
            // label_Data_Length
            // 
            resources.ApplyResources(this.label_Data_Length, "label_Data_Length");
            this.label_Data_Length.Name = "label_Data_Length";
            // 
            // label_Baud_Rate
            // 
            resources.ApplyResources(this.label_Baud_Rate, "label_Baud_Rate");
            this.label_Baud_Rate.Name = "label_Baud_Rate";
            // 
            // splitContainer_PPLZ
            // 
            resources.ApplyResources(this.splitContainer_PPLZ, "splitContainer_PPLZ");
            this.splitContainer_PPLZ.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_PPLZ.Name = "splitContainer_PPLZ";
            // 
            // splitContainer_PPLZ.Panel1
            //
            this.splitContainer_PPLZ.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_PPLZ.Panel1.Controls.Add(this.button_PPLZ_General_Get);
            this.splitContainer_PPLZ.Panel1.Controls.Add(this.button_PPLZ_General_Send);
            // 
            // splitContainer_PPLZ.Panel2
            //
            resources.ApplyResources(this.splitContainer_PPLZ.Panel2, "splitContainer_PPLZ.Panel2");
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_LCD);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Buzzer);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_RTC);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Gap);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Action);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Label);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Control);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Position);
            this.splitContainer_PPLZ.Panel2.Controls.Add(this.groupBox_PPLZ_General_Supply);
            // 
            // button_PPLZ_General_Get
            //
            resources.ApplyResources(this.button_PPLZ_General_Get, "button_PPLZ_General_Get");
            this.button_PPLZ_General_Get.Name = "button_PPLZ_General_Get";
            this.button_PPLZ_General_Get.UseVisualStyleBackColor = true;
            this.button_PPLZ_General_Get.Click += new System.EventHandler(this.button_PPLZ_General_Get_Click);
            // 
            // button_PPLZ_General_Send
            //
            resources.ApplyResources(this.button_PPLZ_General_Send, "button_PPLZ_General_Send");
            this.button_PPLZ_General_Send.Name = "button_PPLZ_General_Send";
            this.button_PPLZ_General_Send.UseVisualStyleBackColor = true;
            this.button_PPLZ_General_Send.Click += new System.EventHandler(this.button_PPLZ_General_Send_Click);
            // 
            // groupBox_PPLZ_General_LCD
            //
            this.groupBox_PPLZ_General_LCD.Controls.Add(this.textBox_PPLZ_LCD_Password);
            this.groupBox_PPLZ_General_LCD.Controls.Add(this.label_PPLZ_LCD_Password);
            resources.ApplyResources(this.groupBox_PPLZ_General_LCD, "groupBox_PPLZ_General_LCD");
            this.groupBox_PPLZ_General_LCD.Name = "groupBox_PPLZ_General_LCD";
            this.groupBox_PPLZ_General_LCD.TabStop = false;
            // 
            // textBox_PPLZ_LCD_Password
            //
            resources.ApplyResources(this.textBox_PPLZ_LCD_Password, "textBox_PPLZ_LCD_Password");
            this.textBox_PPLZ_LCD_Password.Name = "textBox_PPLZ_LCD_Password";
            this.textBox_PPLZ_LCD_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x30To0x39);
            // 
            // label_PPLZ_LCD_Password
            //
            resources.ApplyResources(this.label_PPLZ_LCD_Password, "label_PPLZ_LCD_Password");
            this.label_PPLZ_LCD_Password.Name = "label_PPLZ_LCD_Password";
            // 
            // groupBox_PPLZ_General_Buzzer
            //
            this.groupBox_PPLZ_General_Buzzer.Controls.Add(this.comboBox_PPLZ_Buzzer_Buzzer);
            this.groupBox_PPLZ_General_Buzzer.Controls.Add(this.label_PPLZ_Buzzer_Buzzer);
            resources.ApplyResources(this.groupBox_PPLZ_General_Buzzer, "groupBox_PPLZ_General_Buzzer");
            this.groupBox_PPLZ_General_Buzzer.Name = "groupBox_PPLZ_General_Buzzer";
            this.groupBox_PPLZ_General_Buzzer.TabStop = false;
            // 
            // comboBox_PPLZ_Buzzer_Buzzer
            //
            this.comboBox_PPLZ_Buzzer_Buzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Buzzer_Buzzer.FormattingEnabled = true;
            this.comboBox_PPLZ_Buzzer_Buzzer.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Buzzer_Buzzer.Items"),
            resources.GetString("comboBox_PPLZ_Buzzer_Buzzer.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Buzzer_Buzzer, "comboBox_PPLZ_Buzzer_Buzzer");
            this.comboBox_PPLZ_Buzzer_Buzzer.Name = "comboBox_PPLZ_Buzzer_Buzzer";
            // 
            // label_PPLZ_Buzzer_Buzzer
            //
            resources.ApplyResources(this.label_PPLZ_Buzzer_Buzzer, "label_PPLZ_Buzzer_Buzzer");
            this.label_PPLZ_Buzzer_Buzzer.Name = "label_PPLZ_Buzzer_Buzzer";
            // 
            // groupBox_PPLZ_General_RTC
            //
            this.groupBox_PPLZ_General_RTC.Controls.Add(this.comboBox_PPLZ_DateTimeMode);
            this.groupBox_PPLZ_General_RTC.Controls.Add(this.label_PPLZ_Time);
            this.groupBox_PPLZ_General_RTC.Controls.Add(this.dateTimePicker_PPLZ_Time);
            this.groupBox_PPLZ_General_RTC.Controls.Add(this.label_PPLZ_Date);
            this.groupBox_PPLZ_General_RTC.Controls.Add(this.dateTimePicker_PPLZ_Date);
            resources.ApplyResources(this.groupBox_PPLZ_General_RTC, "groupBox_PPLZ_General_RTC");
            this.groupBox_PPLZ_General_RTC.Name = "groupBox_PPLZ_General_RTC";
            this.groupBox_PPLZ_General_RTC.TabStop = false;
            // 
            // comboBox_PPLZ_DateTimeMode
            //
            this.comboBox_PPLZ_DateTimeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_DateTimeMode.FormattingEnabled = true;
            this.comboBox_PPLZ_DateTimeMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_DateTimeMode.Items"),
            resources.GetString("comboBox_PPLZ_DateTimeMode.Items1"),
            resources.GetString("comboBox_PPLZ_DateTimeMode.Items2")});
            resources.ApplyResources(this.comboBox_PPLZ_DateTimeMode, "comboBox_PPLZ_DateTimeMode");
            this.comboBox_PPLZ_DateTimeMode.Name = "comboBox_PPLZ_DateTimeMode";
            this.comboBox_PPLZ_DateTimeMode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_PPLZ_DateTimeMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_PPLZ_DateTimeMode_SelectedIndexChanged);
            // 
            // label_PPLZ_Time
            //
            resources.ApplyResources(this.label_PPLZ_Time, "label_PPLZ_Time");
            this.label_PPLZ_Time.Name = "label_PPLZ_Time";
            // 
            // dateTimePicker_PPLZ_Time
            //
            resources.ApplyResources(this.dateTimePicker_PPLZ_Time, "dateTimePicker_PPLZ_Time");
            this.dateTimePicker_PPLZ_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_PPLZ_Time.Name = "dateTimePicker_PPLZ_Time";
            this.dateTimePicker_PPLZ_Time.ShowUpDown = true;
            // 
            // label_PPLZ_Date
            //
            resources.ApplyResources(this.label_PPLZ_Date, "label_PPLZ_Date");
            this.label_PPLZ_Date.Name = "label_PPLZ_Date";
            // 
            // dateTimePicker_PPLZ_Date
            //
            resources.ApplyResources(this.dateTimePicker_PPLZ_Date, "dateTimePicker_PPLZ_Date");
            this.dateTimePicker_PPLZ_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_PPLZ_Date.Name = "dateTimePicker_PPLZ_Date";
            // 
            // groupBox_PPLZ_General_Gap
            //
            this.groupBox_PPLZ_General_Gap.Controls.Add(this.label_PPLZ_BigGap_Unit);
            this.groupBox_PPLZ_General_Gap.Controls.Add(this.label_PPLZ_Big_Gap);
            this.groupBox_PPLZ_General_Gap.Controls.Add(this.numericUpDown_PPLZ_BigGap);
            resources.ApplyResources(this.groupBox_PPLZ_General_Gap, "groupBox_PPLZ_General_Gap");
            this.groupBox_PPLZ_General_Gap.Name = "groupBox_PPLZ_General_Gap";
            this.groupBox_PPLZ_General_Gap.TabStop = false;
            // 
            // label_PPLZ_BigGap_Unit
            //
            resources.ApplyResources(this.label_PPLZ_BigGap_Unit, "label_PPLZ_BigGap_Unit");
            this.label_PPLZ_BigGap_Unit.Name = "label_PPLZ_BigGap_Unit";
            // 
            // label_PPLZ_Big_Gap
            //
            resources.ApplyResources(this.label_PPLZ_Big_Gap, "label_PPLZ_Big_Gap");
            this.label_PPLZ_Big_Gap.Name = "label_PPLZ_Big_Gap";
            // 
            // numericUpDown_PPLZ_BigGap
            //
            this.numericUpDown_PPLZ_BigGap.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_BigGap.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_PPLZ_BigGap, "numericUpDown_PPLZ_BigGap");
            this.numericUpDown_PPLZ_BigGap.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_BigGap.Name = "numericUpDown_PPLZ_BigGap";
            // 
            // groupBox_PPLZ_General_Action
            //
            this.groupBox_PPLZ_General_Action.Controls.Add(this.label_PPLZ_Action_Print_Speed_Unit);
            this.groupBox_PPLZ_General_Action.Controls.Add(this.numericUpDown_PPLZ_PrintSpeed);
            this.groupBox_PPLZ_General_Action.Controls.Add(this.numericUpDown_PPLZ_PrintDarkness);
            this.groupBox_PPLZ_General_Action.Controls.Add(this.label_PPLZ_Print_Speed);
            this.groupBox_PPLZ_General_Action.Controls.Add(this.label_PPLZ_Print_Darkness);
            resources.ApplyResources(this.groupBox_PPLZ_General_Action, "groupBox_PPLZ_General_Action");
            this.groupBox_PPLZ_General_Action.Name = "groupBox_PPLZ_General_Action";
            this.groupBox_PPLZ_General_Action.TabStop = false;
            // 
            // label_PPLZ_Action_Print_Speed_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Action_Print_Speed_Unit, "label_PPLZ_Action_Print_Speed_Unit");
            this.label_PPLZ_Action_Print_Speed_Unit.Name = "label_PPLZ_Action_Print_Speed_Unit";
            // 
            // numericUpDown_PPLZ_PrintSpeed
            //
            resources.ApplyResources(this.numericUpDown_PPLZ_PrintSpeed, "numericUpDown_PPLZ_PrintSpeed");
            this.numericUpDown_PPLZ_PrintSpeed.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintSpeed.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintSpeed.Name = "numericUpDown_PPLZ_PrintSpeed";
            this.numericUpDown_PPLZ_PrintSpeed.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintSpeed.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown_PPLZ_PrintDarkness
            //
            resources.ApplyResources(this.numericUpDown_PPLZ_PrintDarkness, "numericUpDown_PPLZ_PrintDarkness");
            this.numericUpDown_PPLZ_PrintDarkness.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintDarkness.Name = "numericUpDown_PPLZ_PrintDarkness";
            this.numericUpDown_PPLZ_PrintDarkness.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintDarkness.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_PPLZ_Print_Speed
            //
            resources.ApplyResources(this.label_PPLZ_Print_Speed, "label_PPLZ_Print_Speed");
            this.label_PPLZ_Print_Speed.Name = "label_PPLZ_Print_Speed";
            // 
            // label_PPLZ_Print_Darkness
            //
            resources.ApplyResources(this.label_PPLZ_Print_Darkness, "label_PPLZ_Print_Darkness");
            this.label_PPLZ_Print_Darkness.Name = "label_PPLZ_Print_Darkness";
            // 
            // groupBox_PPLZ_General_Label
            //
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Detect_Label_Height_Unit);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Label_Height_Unit);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Detect_Label_Height);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Label_Height);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.numericUpDown_PPLZ_DetectLabelHeight);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.numericUpDown_PPLZ_LabelHeight);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Label_Width_Unit);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.label_PPLZ_Label_Width);
            this.groupBox_PPLZ_General_Label.Controls.Add(this.numericUpDown_PPLZ_LabelWidth);
            resources.ApplyResources(this.groupBox_PPLZ_General_Label, "groupBox_PPLZ_General_Label");
            this.groupBox_PPLZ_General_Label.Name = "groupBox_PPLZ_General_Label";
            this.groupBox_PPLZ_General_Label.TabStop = false;
            // 
            // label_PPLZ_Detect_Label_Height_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Detect_Label_Height_Unit, "label_PPLZ_Detect_Label_Height_Unit");
            this.label_PPLZ_Detect_Label_Height_Unit.Name = "label_PPLZ_Detect_Label_Height_Unit";
            // 
            // label_PPLZ_Label_Height_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Label_Height_Unit, "label_PPLZ_Label_Height_Unit");
            this.label_PPLZ_Label_Height_Unit.Name = "label_PPLZ_Label_Height_Unit";
            // 
            // label_PPLZ_Detect_Label_Height
            //
            resources.ApplyResources(this.label_PPLZ_Detect_Label_Height, "label_PPLZ_Detect_Label_Height");
            this.label_PPLZ_Detect_Label_Height.Name = "label_PPLZ_Detect_Label_Height";
            // 
            // label_PPLZ_Label_Height
            //
            resources.ApplyResources(this.label_PPLZ_Label_Height, "label_PPLZ_Label_Height");
            this.label_PPLZ_Label_Height.Name = "label_PPLZ_Label_Height";
            // 
            // numericUpDown_PPLZ_DetectLabelHeight
            //
            this.numericUpDown_PPLZ_DetectLabelHeight.DecimalPlaces = 1;
            resources.ApplyResources(this.numericUpDown_PPLZ_DetectLabelHeight, "numericUpDown_PPLZ_DetectLabelHeight");
            this.numericUpDown_PPLZ_DetectLabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_DetectLabelHeight.Maximum = new decimal(new int[] {
            5080,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_DetectLabelHeight.Name = "numericUpDown_PPLZ_DetectLabelHeight";
            // 
            // numericUpDown_PPLZ_LabelHeight
            //
            this.numericUpDown_PPLZ_LabelHeight.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_LabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_PPLZ_LabelHeight, "numericUpDown_PPLZ_LabelHeight");
            this.numericUpDown_PPLZ_LabelHeight.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_LabelHeight.Name = "numericUpDown_PPLZ_LabelHeight";
            this.numericUpDown_PPLZ_LabelHeight.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Label_Leave);
            // 
            // label_PPLZ_Label_Width_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Label_Width_Unit, "label_PPLZ_Label_Width_Unit");
            this.label_PPLZ_Label_Width_Unit.Name = "label_PPLZ_Label_Width_Unit";
            // 
            // label_PPLZ_Label_Width
            //
            resources.ApplyResources(this.label_PPLZ_Label_Width, "label_PPLZ_Label_Width");
            this.label_PPLZ_Label_Width.Name = "label_PPLZ_Label_Width";
            // 
            // numericUpDown_PPLZ_LabelWidth
            //
            this.numericUpDown_PPLZ_LabelWidth.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_LabelWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_PPLZ_LabelWidth, "numericUpDown_PPLZ_LabelWidth");
            this.numericUpDown_PPLZ_LabelWidth.Maximum = new decimal(new int[] {
            104,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_LabelWidth.Name = "numericUpDown_PPLZ_LabelWidth";
            this.numericUpDown_PPLZ_LabelWidth.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Label_Leave);
            // 
            // groupBox_PPLZ_General_Control
            //
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_CutMode);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Cut_Mode);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_CalibrationMode);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Calibration_Mode);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_AutoHeadCheck);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Auto_Head_Check);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_FeedKey);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Feed_Key);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_ReprintAfterError);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Reprint_After_Error);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.comboBox_PPLZ_Control_AutoCalibration);
            this.groupBox_PPLZ_General_Control.Controls.Add(this.label_PPLZ_Auto_Calibration);
            resources.ApplyResources(this.groupBox_PPLZ_General_Control, "groupBox_PPLZ_General_Control");
            this.groupBox_PPLZ_General_Control.Name = "groupBox_PPLZ_General_Control";
            this.groupBox_PPLZ_General_Control.TabStop = false;
            // 
            // comboBox_PPLZ_Control_CutMode
            //
            this.comboBox_PPLZ_Control_CutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_CutMode.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_CutMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_CutMode.Items"),
            resources.GetString("comboBox_PPLZ_Control_CutMode.Items1"),
            resources.GetString("comboBox_PPLZ_Control_CutMode.Items2")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_CutMode, "comboBox_PPLZ_Control_CutMode");
            this.comboBox_PPLZ_Control_CutMode.Name = "comboBox_PPLZ_Control_CutMode";
            this.comboBox_PPLZ_Control_CutMode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Cut_Mode
            //
            resources.ApplyResources(this.label_PPLZ_Cut_Mode, "label_PPLZ_Cut_Mode");
            this.label_PPLZ_Cut_Mode.Name = "label_PPLZ_Cut_Mode";
            // 
            // comboBox_PPLZ_Control_CalibrationMode
            //
            this.comboBox_PPLZ_Control_CalibrationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_CalibrationMode.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_CalibrationMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items1"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items2"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items3"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items4")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_CalibrationMode, "comboBox_PPLZ_Control_CalibrationMode");
            this.comboBox_PPLZ_Control_CalibrationMode.Name = "comboBox_PPLZ_Control_CalibrationMode";
            this.comboBox_PPLZ_Control_CalibrationMode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Calibration_Mode
            //
            resources.ApplyResources(this.label_PPLZ_Calibration_Mode, "label_PPLZ_Calibration_Mode");
            this.label_PPLZ_Calibration_Mode.Name = "label_PPLZ_Calibration_Mode";
            // 
            // comboBox_PPLZ_Control_AutoHeadCheck
            //
            this.comboBox_PPLZ_Control_AutoHeadCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_AutoHeadCheck.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_AutoHeadCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_AutoHeadCheck.Items"),
            resources.GetString("comboBox_PPLZ_Control_AutoHeadCheck.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_AutoHeadCheck, "comboBox_PPLZ_Control_AutoHeadCheck");
            this.comboBox_PPLZ_Control_AutoHeadCheck.Name = "comboBox_PPLZ_Control_AutoHeadCheck";
            this.comboBox_PPLZ_Control_AutoHeadCheck.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Auto_Head_Check
            //
            resources.ApplyResources(this.label_PPLZ_Auto_Head_Check, "label_PPLZ_Auto_Head_Check");
            this.label_PPLZ_Auto_Head_Check.Name = "label_PPLZ_Auto_Head_Check";
            // 
            // comboBox_PPLZ_Control_FeedKey
            //
            this.comboBox_PPLZ_Control_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_FeedKey.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_FeedKey.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_FeedKey.Items"),
            resources.GetString("comboBox_PPLZ_Control_FeedKey.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_FeedKey, "comboBox_PPLZ_Control_FeedKey");
            this.comboBox_PPLZ_Control_FeedKey.Name = "comboBox_PPLZ_Control_FeedKey";
            this.comboBox_PPLZ_Control_FeedKey.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Feed_Key
            //
            resources.ApplyResources(this.label_PPLZ_Feed_Key, "label_PPLZ_Feed_Key");
            this.label_PPLZ_Feed_Key.Name = "label_PPLZ_Feed_Key";
            // 
            // comboBox_PPLZ_Control_ReprintAfterError
            //
            this.comboBox_PPLZ_Control_ReprintAfterError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_ReprintAfterError.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_ReprintAfterError.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_ReprintAfterError.Items"),
            resources.GetString("comboBox_PPLZ_Control_ReprintAfterError.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_ReprintAfterError, "comboBox_PPLZ_Control_ReprintAfterError");
            this.comboBox_PPLZ_Control_ReprintAfterError.Name = "comboBox_PPLZ_Control_ReprintAfterError";
            this.comboBox_PPLZ_Control_ReprintAfterError.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Reprint_After_Error
            //
            resources.ApplyResources(this.label_PPLZ_Reprint_After_Error, "label_PPLZ_Reprint_After_Error");
            this.label_PPLZ_Reprint_After_Error.Name = "label_PPLZ_Reprint_After_Error";
            // 
            // comboBox_PPLZ_Control_AutoCalibration
            //
            this.comboBox_PPLZ_Control_AutoCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_AutoCalibration.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_AutoCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items1"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items2"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items3")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_AutoCalibration, "comboBox_PPLZ_Control_AutoCalibration");
            this.comboBox_PPLZ_Control_AutoCalibration.Name = "comboBox_PPLZ_Control_AutoCalibration";
            this.comboBox_PPLZ_Control_AutoCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Auto_Calibration
            //
            resources.ApplyResources(this.label_PPLZ_Auto_Calibration, "label_PPLZ_Auto_Calibration");
            this.label_PPLZ_Auto_Calibration.Name = "label_PPLZ_Auto_Calibration";
            // 
            // groupBox_PPLZ_General_Position
            //
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Cutter_Unit);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.numericUpDown_PPLZ_POS_Cutter);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Cutter);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_TearOff_Unit);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.numericUpDown_PPLZ_TearOff);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Tear_Off);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Position_Y_Unit);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.numericUpDown_PPLZ_Position_Y);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Y_Coordinate);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_Position_X_Unit);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.numericUpDown_PPLZ_Position_X);
            this.groupBox_PPLZ_General_Position.Controls.Add(this.label_PPLZ_X_Coordinate);
            resources.ApplyResources(this.groupBox_PPLZ_General_Position, "groupBox_PPLZ_General_Position");
            this.groupBox_PPLZ_General_Position.Name = "groupBox_PPLZ_General_Position";
            this.groupBox_PPLZ_General_Position.TabStop = false;
            // 
            // label_PPLZ_Cutter_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Cutter_Unit, "label_PPLZ_Cutter_Unit");
            this.label_PPLZ_Cutter_Unit.Name = "label_PPLZ_Cutter_Unit";
            // 
            // numericUpDown_PPLZ_POS_Cutter
            //
            this.numericUpDown_PPLZ_POS_Cutter.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_POS_Cutter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_PPLZ_POS_Cutter, "numericUpDown_PPLZ_POS_Cutter");
            this.numericUpDown_PPLZ_POS_Cutter.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_POS_Cutter.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            -2147483648});
            this.numericUpDown_PPLZ_POS_Cutter.Name = "numericUpDown_PPLZ_POS_Cutter";
            this.numericUpDown_PPLZ_POS_Cutter.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Cutter
            //
            resources.ApplyResources(this.label_PPLZ_Cutter, "label_PPLZ_Cutter");
            this.label_PPLZ_Cutter.Name = "label_PPLZ_Cutter";
            // 
            // label_PPLZ_TearOff_Unit
            //
            resources.ApplyResources(this.label_PPLZ_TearOff_Unit, "label_PPLZ_TearOff_Unit");
            this.label_PPLZ_TearOff_Unit.Name = "label_PPLZ_TearOff_Unit";
            // 
            // numericUpDown_PPLZ_TearOff
            //
            this.numericUpDown_PPLZ_TearOff.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_TearOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_PPLZ_TearOff, "numericUpDown_PPLZ_TearOff");
            this.numericUpDown_PPLZ_TearOff.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_TearOff.Minimum = new decimal(new int[] {
            12,
            0,
            0,
            -2147483648});
            this.numericUpDown_PPLZ_TearOff.Name = "numericUpDown_PPLZ_TearOff";
            this.numericUpDown_PPLZ_TearOff.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Tear_Off
            //
            resources.ApplyResources(this.label_PPLZ_Tear_Off, "label_PPLZ_Tear_Off");
            this.label_PPLZ_Tear_Off.Name = "label_PPLZ_Tear_Off";
            // 
            // label_PPLZ_Position_Y_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Position_Y_Unit, "label_PPLZ_Position_Y_Unit");
            this.label_PPLZ_Position_Y_Unit.Name = "label_PPLZ_Position_Y_Unit";
            // 
            // numericUpDown_PPLZ_Position_Y
            //
            resources.ApplyResources(this.numericUpDown_PPLZ_Position_Y, "numericUpDown_PPLZ_Position_Y");
            this.numericUpDown_PPLZ_Position_Y.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_Position_Y.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            -2147483648});
            this.numericUpDown_PPLZ_Position_Y.Name = "numericUpDown_PPLZ_Position_Y";
            this.numericUpDown_PPLZ_Position_Y.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Y_Coordinate
            //
            resources.ApplyResources(this.label_PPLZ_Y_Coordinate, "label_PPLZ_Y_Coordinate");
            this.label_PPLZ_Y_Coordinate.Name = "label_PPLZ_Y_Coordinate";
            // 
            // label_PPLZ_Position_X_Unit
            //
            resources.ApplyResources(this.label_PPLZ_Position_X_Unit, "label_PPLZ_Position_X_Unit");
            this.label_PPLZ_Position_X_Unit.Name = "label_PPLZ_Position_X_Unit";
            // 
            // numericUpDown_PPLZ_Position_X
            //
            resources.ApplyResources(this.numericUpDown_PPLZ_Position_X, "numericUpDown_PPLZ_Position_X");
            this.numericUpDown_PPLZ_Position_X.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_Position_X.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            -2147483648});
            this.numericUpDown_PPLZ_Position_X.Name = "numericUpDown_PPLZ_Position_X";
            this.numericUpDown_PPLZ_Position_X.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_X_Coordinate
            //
            resources.ApplyResources(this.label_PPLZ_X_Coordinate, "label_PPLZ_X_Coordinate");
            this.label_PPLZ_X_Coordinate.Name = "label_PPLZ_X_Coordinate";
            // 
            // groupBox_PPLZ_General_Supply
            //
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.comboBox_PPLZ_Supply_MultipleLabel);
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.label_PPLZ_Multiple_Label);
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.comboBox_PPLZ_Supply_SensorType);
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.comboBox_PPLZ_Supply_PrintMethod);
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.label_PPLZ_Sensor_Type);
            this.groupBox_PPLZ_General_Supply.Controls.Add(this.label_PPLZ_Print_Method);
            resources.ApplyResources(this.groupBox_PPLZ_General_Supply, "groupBox_PPLZ_General_Supply");
            this.groupBox_PPLZ_General_Supply.Name = "groupBox_PPLZ_General_Supply";
            this.groupBox_PPLZ_General_Supply.TabStop = false;
            // 
            // comboBox_PPLZ_Supply_MultipleLabel
            //
            this.comboBox_PPLZ_Supply_MultipleLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Supply_MultipleLabel.FormattingEnabled = true;
            this.comboBox_PPLZ_Supply_MultipleLabel.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Supply_MultipleLabel.Items"),
            resources.GetString("comboBox_PPLZ_Supply_MultipleLabel.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Supply_MultipleLabel, "comboBox_PPLZ_Supply_MultipleLabel");
            this.comboBox_PPLZ_Supply_MultipleLabel.Name = "comboBox_PPLZ_Supply_MultipleLabel";
            // 
            // label_PPLZ_Multiple_Label
            //
            resources.ApplyResources(this.label_PPLZ_Multiple_Label, "label_PPLZ_Multiple_Label");
            this.label_PPLZ_Multiple_Label.Name = "label_PPLZ_Multiple_Label";
            // 
            // comboBox_PPLZ_Supply_SensorType
            //
            this.comboBox_PPLZ_Supply_SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Supply_SensorType.FormattingEnabled = true;
            this.comboBox_PPLZ_Supply_SensorType.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items"),
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items1"),
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items2")});
            resources.ApplyResources(this.comboBox_PPLZ_Supply_SensorType, "comboBox_PPLZ_Supply_SensorType");
            this.comboBox_PPLZ_Supply_SensorType.Name = "comboBox_PPLZ_Supply_SensorType";
            this.comboBox_PPLZ_Supply_SensorType.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_PPLZ_Supply_PrintMethod
            //
            this.comboBox_PPLZ_Supply_PrintMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Supply_PrintMethod.FormattingEnabled = true;
            this.comboBox_PPLZ_Supply_PrintMethod.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Supply_PrintMethod.Items"),
            resources.GetString("comboBox_PPLZ_Supply_PrintMethod.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Supply_PrintMethod, "comboBox_PPLZ_Supply_PrintMethod");
            this.comboBox_PPLZ_Supply_PrintMethod.Name = "comboBox_PPLZ_Supply_PrintMethod";
            this.comboBox_PPLZ_Supply_PrintMethod.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_PPLZ_Sensor_Type
            //
            resources.ApplyResources(this.label_PPLZ_Sensor_Type, "label_PPLZ_Sensor_Type");
            this.label_PPLZ_Sensor_Type.Name = "label_PPLZ_Sensor_Type";
            // 
            // label_PPLZ_Print_Method
            //
            resources.ApplyResources(this.label_PPLZ_Print_Method, "label_PPLZ_Print_Method");
            this.label_PPLZ_Print_Method.Name = "label_PPLZ_Print_Method";
            // 
            // splitContainer_TPCL
            //
            resources.ApplyResources(this.splitContainer_TPCL, "splitContainer_TPCL");
            this.splitContainer_TPCL.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_TPCL.Name = "splitContainer_TPCL";
            // 
            // splitContainer_TPCL.Panel1
            //
            this.splitContainer_TPCL.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_TPCL.Panel1.Controls.Add(this.button_TPCL_General_Get);
            this.splitContainer_TPCL.Panel1.Controls.Add(this.button_TPCL_General_Send);
            // 
            // splitContainer_TPCL.Panel2
            //
            resources.ApplyResources(this.splitContainer_TPCL.Panel2, "splitContainer_TPCL.Panel2");
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Product);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Command);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_RTC);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_BASIC);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Position);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Action);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Control);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Supply);
            this.splitContainer_TPCL.Panel2.Controls.Add(this.groupBox_TPCL_General_Image);
            // 
            // button_TPCL_General_Get
            //
            resources.ApplyResources(this.button_TPCL_General_Get, "button_TPCL_General_Get");
            this.button_TPCL_General_Get.Name = "button_TPCL_General_Get";
            this.button_TPCL_General_Get.UseVisualStyleBackColor = true;
            this.button_TPCL_General_Get.Click += new System.EventHandler(this.button_TPCL_General_Get_Click);
            // 
            // button_TPCL_General_Send
            //
            resources.ApplyResources(this.button_TPCL_General_Send, "button_TPCL_General_Send");
            this.button_TPCL_General_Send.Name = "button_TPCL_General_Send";
            this.button_TPCL_General_Send.UseVisualStyleBackColor = true;
            this.button_TPCL_General_Send.Click += new System.EventHandler(this.button_TPCL_General_Send_Click);
            // 
            // groupBox_TPCL_General_Product
            //
            this.groupBox_TPCL_General_Product.Controls.Add(this.textBox_TPCL_Product_ProductSerialNumber);
            this.groupBox_TPCL_General_Product.Controls.Add(this.label_TPCL_Product_ProductSerialNumber);
            this.groupBox_TPCL_General_Product.Controls.Add(this.label_TPCL_Product_Destination);
            this.groupBox_TPCL_General_Product.Controls.Add(this.comboBox_TPCL_Product_Destination);
            resources.ApplyResources(this.groupBox_TPCL_General_Product, "groupBox_TPCL_General_Product");
            this.groupBox_TPCL_General_Product.Name = "groupBox_TPCL_General_Product";
            this.groupBox_TPCL_General_Product.TabStop = false;
            // 
            // textBox_TPCL_Product_ProductSerialNumber
            //
            resources.ApplyResources(this.textBox_TPCL_Product_ProductSerialNumber, "textBox_TPCL_Product_ProductSerialNumber");
            this.textBox_TPCL_Product_ProductSerialNumber.Name = "textBox_TPCL_Product_ProductSerialNumber";
            this.textBox_TPCL_Product_ProductSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0x7F);
            // 
            // label_TPCL_Product_ProductSerialNumber
            //
            resources.ApplyResources(this.label_TPCL_Product_ProductSerialNumber, "label_TPCL_Product_ProductSerialNumber");
            this.label_TPCL_Product_ProductSerialNumber.Name = "label_TPCL_Product_ProductSerialNumber";
            // 
            // label_TPCL_Product_Destination
            //
            resources.ApplyResources(this.label_TPCL_Product_Destination, "label_TPCL_Product_Destination");
            this.label_TPCL_Product_Destination.Name = "label_TPCL_Product_Destination";
            // 
            // comboBox_TPCL_Product_Destination
            //
            this.comboBox_TPCL_Product_Destination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Product_Destination.FormattingEnabled = true;
            this.comboBox_TPCL_Product_Destination.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Product_Destination.Items"),
            resources.GetString("comboBox_TPCL_Product_Destination.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Product_Destination, "comboBox_TPCL_Product_Destination");
            this.comboBox_TPCL_Product_Destination.Name = "comboBox_TPCL_Product_Destination";
            this.comboBox_TPCL_Product_Destination.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // groupBox_TPCL_General_Command
            //
            this.groupBox_TPCL_General_Command.Controls.Add(this.label_TPCL_Control_Code);
            this.groupBox_TPCL_General_Command.Controls.Add(this.comboBox_TPCL_Command_ControlCode);
            resources.ApplyResources(this.groupBox_TPCL_General_Command, "groupBox_TPCL_General_Command");
            this.groupBox_TPCL_General_Command.Name = "groupBox_TPCL_General_Command";
            this.groupBox_TPCL_General_Command.TabStop = false;
            // 
            // label_TPCL_Control_Code
            //
            resources.ApplyResources(this.label_TPCL_Control_Code, "label_TPCL_Control_Code");
            this.label_TPCL_Control_Code.Name = "label_TPCL_Control_Code";
            // 
            // comboBox_TPCL_Command_ControlCode
            //
            this.comboBox_TPCL_Command_ControlCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Command_ControlCode.FormattingEnabled = true;
            this.comboBox_TPCL_Command_ControlCode.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Command_ControlCode.Items"),
            resources.GetString("comboBox_TPCL_Command_ControlCode.Items1"),
            resources.GetString("comboBox_TPCL_Command_ControlCode.Items2")});
            resources.ApplyResources(this.comboBox_TPCL_Command_ControlCode, "comboBox_TPCL_Command_ControlCode");
            this.comboBox_TPCL_Command_ControlCode.Name = "comboBox_TPCL_Command_ControlCode";
            this.comboBox_TPCL_Command_ControlCode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // groupBox_TPCL_General_RTC
            //
            this.groupBox_TPCL_General_RTC.Controls.Add(this.comboBox_TPCL_RTC_Renewal);
            this.groupBox_TPCL_General_RTC.Controls.Add(this.label_TPCL_Renewal);
            this.groupBox_TPCL_General_RTC.Controls.Add(this.label_TPCL_Low_Battery_Check);
            this.groupBox_TPCL_General_RTC.Controls.Add(this.comboBox_TPCL_RTC_BatteryCheck);
            resources.ApplyResources(this.groupBox_TPCL_General_RTC, "groupBox_TPCL_General_RTC");
            this.groupBox_TPCL_General_RTC.Name = "groupBox_TPCL_General_RTC";
            this.groupBox_TPCL_General_RTC.TabStop = false;
            // 
            // comboBox_TPCL_RTC_Renewal
            //
            this.comboBox_TPCL_RTC_Renewal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_RTC_Renewal.FormattingEnabled = true;
            this.comboBox_TPCL_RTC_Renewal.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_RTC_Renewal.Items"),
            resources.GetString("comboBox_TPCL_RTC_Renewal.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_RTC_Renewal, "comboBox_TPCL_RTC_Renewal");
            this.comboBox_TPCL_RTC_Renewal.Name = "comboBox_TPCL_RTC_Renewal";
            this.comboBox_TPCL_RTC_Renewal.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Renewal
            //
            resources.ApplyResources(this.label_TPCL_Renewal, "label_TPCL_Renewal");
            this.label_TPCL_Renewal.Name = "label_TPCL_Renewal";
            // 
            // label_TPCL_Low_Battery_Check
            //
            resources.ApplyResources(this.label_TPCL_Low_Battery_Check, "label_TPCL_Low_Battery_Check");
            this.label_TPCL_Low_Battery_Check.Name = "label_TPCL_Low_Battery_Check";
            // 
            // comboBox_TPCL_RTC_BatteryCheck
            //
            this.comboBox_TPCL_RTC_BatteryCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_RTC_BatteryCheck.FormattingEnabled = true;
            this.comboBox_TPCL_RTC_BatteryCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_RTC_BatteryCheck.Items"),
            resources.GetString("comboBox_TPCL_RTC_BatteryCheck.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_RTC_BatteryCheck, "comboBox_TPCL_RTC_BatteryCheck");
            this.comboBox_TPCL_RTC_BatteryCheck.Name = "comboBox_TPCL_RTC_BatteryCheck";
            this.comboBox_TPCL_RTC_BatteryCheck.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // groupBox_TPCL_General_BASIC
            //
            this.groupBox_TPCL_General_BASIC.Controls.Add(this.comboBox_TPCL_BASIC_Interpreter);
            this.groupBox_TPCL_General_BASIC.Controls.Add(this.label_TPCL_BASIC_Interpreter);
            resources.ApplyResources(this.groupBox_TPCL_General_BASIC, "groupBox_TPCL_General_BASIC");
            this.groupBox_TPCL_General_BASIC.Name = "groupBox_TPCL_General_BASIC";
            this.groupBox_TPCL_General_BASIC.TabStop = false;
            // 
            // comboBox_TPCL_BASIC_Interpreter
            //
            this.comboBox_TPCL_BASIC_Interpreter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_BASIC_Interpreter.FormattingEnabled = true;
            this.comboBox_TPCL_BASIC_Interpreter.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_BASIC_Interpreter.Items"),
            resources.GetString("comboBox_TPCL_BASIC_Interpreter.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_BASIC_Interpreter, "comboBox_TPCL_BASIC_Interpreter");
            this.comboBox_TPCL_BASIC_Interpreter.Name = "comboBox_TPCL_BASIC_Interpreter";
            this.comboBox_TPCL_BASIC_Interpreter.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_BASIC_Interpreter
            //
            resources.ApplyResources(this.label_TPCL_BASIC_Interpreter, "label_TPCL_BASIC_Interpreter");
            this.label_TPCL_BASIC_Interpreter.Name = "label_TPCL_BASIC_Interpreter";
            // 
            // groupBox_TPCL_General_Position
            //
            this.groupBox_TPCL_General_Position.Controls.Add(this.label_mm);
            this.groupBox_TPCL_General_Position.Controls.Add(this.numericUpDown_TPCL_Position_X);
            this.groupBox_TPCL_General_Position.Controls.Add(this.label_TPCL_X_Coordinate);
            resources.ApplyResources(this.groupBox_TPCL_General_Position, "groupBox_TPCL_General_Position");
            this.groupBox_TPCL_General_Position.Name = "groupBox_TPCL_General_Position";
            this.groupBox_TPCL_General_Position.TabStop = false;
            // 
            // label_mm
            //
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.Name = "label_mm";
            // 
            // numericUpDown_TPCL_Position_X
            //
            this.numericUpDown_TPCL_Position_X.DecimalPlaces = 1;
            this.numericUpDown_TPCL_Position_X.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_TPCL_Position_X, "numericUpDown_TPCL_Position_X");
            this.numericUpDown_TPCL_Position_X.Maximum = new decimal(new int[] {
            995,
            0,
            0,
            65536});
            this.numericUpDown_TPCL_Position_X.Minimum = new decimal(new int[] {
            995,
            0,
            0,
            -2147418112});
            this.numericUpDown_TPCL_Position_X.Name = "numericUpDown_TPCL_Position_X";
            this.numericUpDown_TPCL_Position_X.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_TPCL_X_Coordinate
            //
            resources.ApplyResources(this.label_TPCL_X_Coordinate, "label_TPCL_X_Coordinate");
            this.label_TPCL_X_Coordinate.Name = "label_TPCL_X_Coordinate";
            // 
            // groupBox_TPCL_General_Action
            //
            this.groupBox_TPCL_General_Action.Controls.Add(this.label_TPCL_Forward_Feed_Wait);
            this.groupBox_TPCL_General_Action.Controls.Add(this.comboBox_TPCL_Action_ForwardFeedWait);
            resources.ApplyResources(this.groupBox_TPCL_General_Action, "groupBox_TPCL_General_Action");
            this.groupBox_TPCL_General_Action.Name = "groupBox_TPCL_General_Action";
            this.groupBox_TPCL_General_Action.TabStop = false;
            // 
            // label_TPCL_Forward_Feed_Wait
            //
            resources.ApplyResources(this.label_TPCL_Forward_Feed_Wait, "label_TPCL_Forward_Feed_Wait");
            this.label_TPCL_Forward_Feed_Wait.Name = "label_TPCL_Forward_Feed_Wait";
            // 
            // comboBox_TPCL_Action_ForwardFeedWait
            //
            this.comboBox_TPCL_Action_ForwardFeedWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Action_ForwardFeedWait.FormattingEnabled = true;
            this.comboBox_TPCL_Action_ForwardFeedWait.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Action_ForwardFeedWait.Items"),
            resources.GetString("comboBox_TPCL_Action_ForwardFeedWait.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Action_ForwardFeedWait, "comboBox_TPCL_Action_ForwardFeedWait");
            this.comboBox_TPCL_Action_ForwardFeedWait.Name = "comboBox_TPCL_Action_ForwardFeedWait";
            this.comboBox_TPCL_Action_ForwardFeedWait.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // groupBox_TPCL_General_Control
            //
            this.groupBox_TPCL_General_Control.Controls.Add(this.comboBox_TPCL_Control_ReprintAfterError);
            this.groupBox_TPCL_General_Control.Controls.Add(this.label_TPCL_Reprint_After_Error);
            this.groupBox_TPCL_General_Control.Controls.Add(this.comboBox_TPCL_Control_AutoCalibration);
            this.groupBox_TPCL_General_Control.Controls.Add(this.comboBox_TPCL_Control_AutoHeadCheck);
            this.groupBox_TPCL_General_Control.Controls.Add(this.comboBox_TPCL_Control_FeedKey);
            this.groupBox_TPCL_General_Control.Controls.Add(this.label_TPCL_Auto_Calibration);
            this.groupBox_TPCL_General_Control.Controls.Add(this.label_TPCL_Auto_Head_Check);
            this.groupBox_TPCL_General_Control.Controls.Add(this.label_TPCL_Feed_Key);
            resources.ApplyResources(this.groupBox_TPCL_General_Control, "groupBox_TPCL_General_Control");
            this.groupBox_TPCL_General_Control.Name = "groupBox_TPCL_General_Control";
            this.groupBox_TPCL_General_Control.TabStop = false;
            // 
            // comboBox_TPCL_Control_ReprintAfterError
            //
            this.comboBox_TPCL_Control_ReprintAfterError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_ReprintAfterError.FormattingEnabled = true;
            this.comboBox_TPCL_Control_ReprintAfterError.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_ReprintAfterError.Items"),
            resources.GetString("comboBox_TPCL_Control_ReprintAfterError.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_ReprintAfterError, "comboBox_TPCL_Control_ReprintAfterError");
            this.comboBox_TPCL_Control_ReprintAfterError.Name = "comboBox_TPCL_Control_ReprintAfterError";
            this.comboBox_TPCL_Control_ReprintAfterError.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Reprint_After_Error
            //
            resources.ApplyResources(this.label_TPCL_Reprint_After_Error, "label_TPCL_Reprint_After_Error");
            this.label_TPCL_Reprint_After_Error.Name = "label_TPCL_Reprint_After_Error";
            // 
            // comboBox_TPCL_Control_AutoCalibration
            //
            this.comboBox_TPCL_Control_AutoCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_AutoCalibration.FormattingEnabled = true;
            this.comboBox_TPCL_Control_AutoCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items"),
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items1"),
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items2"),
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items3")});
            resources.ApplyResources(this.comboBox_TPCL_Control_AutoCalibration, "comboBox_TPCL_Control_AutoCalibration");
            this.comboBox_TPCL_Control_AutoCalibration.Name = "comboBox_TPCL_Control_AutoCalibration";
            this.comboBox_TPCL_Control_AutoCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_TPCL_Control_AutoHeadCheck
            //
            this.comboBox_TPCL_Control_AutoHeadCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_AutoHeadCheck.FormattingEnabled = true;
            this.comboBox_TPCL_Control_AutoHeadCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_AutoHeadCheck.Items"),
            resources.GetString("comboBox_TPCL_Control_AutoHeadCheck.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_AutoHeadCheck, "comboBox_TPCL_Control_AutoHeadCheck");
            this.comboBox_TPCL_Control_AutoHeadCheck.Name = "comboBox_TPCL_Control_AutoHeadCheck";
            this.comboBox_TPCL_Control_AutoHeadCheck.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_TPCL_Control_FeedKey
            //
            this.comboBox_TPCL_Control_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_FeedKey.FormattingEnabled = true;
            this.comboBox_TPCL_Control_FeedKey.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_FeedKey.Items"),
            resources.GetString("comboBox_TPCL_Control_FeedKey.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_FeedKey, "comboBox_TPCL_Control_FeedKey");
            this.comboBox_TPCL_Control_FeedKey.Name = "comboBox_TPCL_Control_FeedKey";
            this.comboBox_TPCL_Control_FeedKey.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Auto_Calibration
            //
            resources.ApplyResources(this.label_TPCL_Auto_Calibration, "label_TPCL_Auto_Calibration");
            this.label_TPCL_Auto_Calibration.Name = "label_TPCL_Auto_Calibration";
            // 
            // label_TPCL_Auto_Head_Check
            //
            resources.ApplyResources(this.label_TPCL_Auto_Head_Check, "label_TPCL_Auto_Head_Check");
            this.label_TPCL_Auto_Head_Check.Name = "label_TPCL_Auto_Head_Check";
            // 
            // label_TPCL_Feed_Key
            //
            resources.ApplyResources(this.label_TPCL_Feed_Key, "label_TPCL_Feed_Key");
            this.label_TPCL_Feed_Key.Name = "label_TPCL_Feed_Key";
            // 
            // groupBox_TPCL_General_Supply
            //
            this.groupBox_TPCL_General_Supply.Controls.Add(this.comboBox_TPCL_Supply_MultipleLabel);
            this.groupBox_TPCL_General_Supply.Controls.Add(this.label_TPCL_Multiple_Label);
            this.groupBox_TPCL_General_Supply.Controls.Add(this.comboBox_TPCL_Supply_RibbonSensor);
            this.groupBox_TPCL_General_Supply.Controls.Add(this.label_TPCL_Ribbon_Sensor);
            resources.ApplyResources(this.groupBox_TPCL_General_Supply, "groupBox_TPCL_General_Supply");
            this.groupBox_TPCL_General_Supply.Name = "groupBox_TPCL_General_Supply";
            this.groupBox_TPCL_General_Supply.TabStop = false;
            // 
            // comboBox_TPCL_Supply_MultipleLabel
            //
            this.comboBox_TPCL_Supply_MultipleLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Supply_MultipleLabel.FormattingEnabled = true;
            this.comboBox_TPCL_Supply_MultipleLabel.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Supply_MultipleLabel.Items"),
            resources.GetString("comboBox_TPCL_Supply_MultipleLabel.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Supply_MultipleLabel, "comboBox_TPCL_Supply_MultipleLabel");
            this.comboBox_TPCL_Supply_MultipleLabel.Name = "comboBox_TPCL_Supply_MultipleLabel";
            this.comboBox_TPCL_Supply_MultipleLabel.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Multiple_Label
            //
            resources.ApplyResources(this.label_TPCL_Multiple_Label, "label_TPCL_Multiple_Label");
            this.label_TPCL_Multiple_Label.Name = "label_TPCL_Multiple_Label";
            // 
            // comboBox_TPCL_Supply_RibbonSensor
            //
            this.comboBox_TPCL_Supply_RibbonSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Supply_RibbonSensor.FormattingEnabled = true;
            this.comboBox_TPCL_Supply_RibbonSensor.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Supply_RibbonSensor.Items"),
            resources.GetString("comboBox_TPCL_Supply_RibbonSensor.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Supply_RibbonSensor, "comboBox_TPCL_Supply_RibbonSensor");
            this.comboBox_TPCL_Supply_RibbonSensor.Name = "comboBox_TPCL_Supply_RibbonSensor";
            this.comboBox_TPCL_Supply_RibbonSensor.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Ribbon_Sensor
            //
            resources.ApplyResources(this.label_TPCL_Ribbon_Sensor, "label_TPCL_Ribbon_Sensor");
            this.label_TPCL_Ribbon_Sensor.Name = "label_TPCL_Ribbon_Sensor";
            // 
            // groupBox_TPCL_General_Image
            //
            this.groupBox_TPCL_General_Image.Controls.Add(this.numericUpDown_TPCL_Image_EUROCode);
            this.groupBox_TPCL_General_Image.Controls.Add(this.label_TPCL_MaxiCode_Spec);
            this.groupBox_TPCL_General_Image.Controls.Add(this.comboBox_TPCL_Image_MaxiCodeSpec);
            this.groupBox_TPCL_General_Image.Controls.Add(this.comboBox_TPCL_Image_ZeroFont);
            this.groupBox_TPCL_General_Image.Controls.Add(this.label_TPCL_EURO_Code);
            this.groupBox_TPCL_General_Image.Controls.Add(this.label_TPCL_Zero_Font);
            this.groupBox_TPCL_General_Image.Controls.Add(this.comboBox_TPCL_Image_CharCode);
            this.groupBox_TPCL_General_Image.Controls.Add(this.label_TPCL_Codepage);
            resources.ApplyResources(this.groupBox_TPCL_General_Image, "groupBox_TPCL_General_Image");
            this.groupBox_TPCL_General_Image.Name = "groupBox_TPCL_General_Image";
            this.groupBox_TPCL_General_Image.TabStop = false;
            // 
            // numericUpDown_TPCL_Image_EUROCode
            //
            this.numericUpDown_TPCL_Image_EUROCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_TPCL_Image_EUROCode, "numericUpDown_TPCL_Image_EUROCode");
            this.numericUpDown_TPCL_Image_EUROCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Image_EUROCode.Minimum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Image_EUROCode.Name = "numericUpDown_TPCL_Image_EUROCode";
            this.numericUpDown_TPCL_Image_EUROCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Image_EUROCode.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_TPCL_MaxiCode_Spec
            //
            resources.ApplyResources(this.label_TPCL_MaxiCode_Spec, "label_TPCL_MaxiCode_Spec");
            this.label_TPCL_MaxiCode_Spec.Name = "label_TPCL_MaxiCode_Spec";
            // 
            // comboBox_TPCL_Image_MaxiCodeSpec
            //
            this.comboBox_TPCL_Image_MaxiCodeSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_MaxiCodeSpec.FormattingEnabled = true;
            this.comboBox_TPCL_Image_MaxiCodeSpec.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_MaxiCodeSpec.Items"),
            resources.GetString("comboBox_TPCL_Image_MaxiCodeSpec.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Image_MaxiCodeSpec, "comboBox_TPCL_Image_MaxiCodeSpec");
            this.comboBox_TPCL_Image_MaxiCodeSpec.Name = "comboBox_TPCL_Image_MaxiCodeSpec";
            this.comboBox_TPCL_Image_MaxiCodeSpec.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_TPCL_Image_ZeroFont
            //
            this.comboBox_TPCL_Image_ZeroFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_ZeroFont.FormattingEnabled = true;
            this.comboBox_TPCL_Image_ZeroFont.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_ZeroFont.Items"),
            resources.GetString("comboBox_TPCL_Image_ZeroFont.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Image_ZeroFont, "comboBox_TPCL_Image_ZeroFont");
            this.comboBox_TPCL_Image_ZeroFont.Name = "comboBox_TPCL_Image_ZeroFont";
            this.comboBox_TPCL_Image_ZeroFont.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_EURO_Code
            //
            resources.ApplyResources(this.label_TPCL_EURO_Code, "label_TPCL_EURO_Code");
            this.label_TPCL_EURO_Code.Name = "label_TPCL_EURO_Code";
            // 
            // label_TPCL_Zero_Font
            //
            resources.ApplyResources(this.label_TPCL_Zero_Font, "label_TPCL_Zero_Font");
            this.label_TPCL_Zero_Font.Name = "label_TPCL_Zero_Font";
            // 
            // comboBox_TPCL_Image_CharCode
            //
            this.comboBox_TPCL_Image_CharCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_CharCode.FormattingEnabled = true;
            this.comboBox_TPCL_Image_CharCode.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_CharCode.Items"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items1"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items2"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items3"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items4"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items5"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items6"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items7"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items8"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items9"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items10"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items11"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items12"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items13"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items14"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items15")});
            resources.ApplyResources(this.comboBox_TPCL_Image_CharCode, "comboBox_TPCL_Image_CharCode");
            this.comboBox_TPCL_Image_CharCode.Name = "comboBox_TPCL_Image_CharCode";
            this.comboBox_TPCL_Image_CharCode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_TPCL_Codepage
            //
            resources.ApplyResources(this.label_TPCL_Codepage, "label_TPCL_Codepage");
            this.label_TPCL_Codepage.Name = "label_TPCL_Codepage";
            // 
            // splitContainer_LANIPV6
            //
            resources.ApplyResources(this.splitContainer_LANIPV6, "splitContainer_LANIPV6");
            this.splitContainer_LANIPV6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        }

        #endregion
    }
}
#pragma warning restore IDE1006

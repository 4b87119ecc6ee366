using System;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParameter));
            this.comboBox_SBPL_Protocol_Status.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Protocol_Status.Items"),
            resources.GetString("comboBox_SBPL_Protocol_Status.Items1"),
            resources.GetString("comboBox_SBPL_Protocol_Status.Items2"),
            resources.GetString("comboBox_SBPL_Protocol_Status.Items3"),
            resources.GetString("comboBox_SBPL_Protocol_Status.Items4")});
            resources.ApplyResources(this.comboBox_SBPL_Protocol_Status, "comboBox_SBPL_Protocol_Status");
            this.comboBox_SBPL_Protocol_Status.Name = "comboBox_SBPL_Protocol_Status";
            this.comboBox_SBPL_Protocol_Status.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Status
            // 
            resources.ApplyResources(this.label_SBPL_Status, "label_SBPL_Status");
            this.label_SBPL_Status.Name = "label_SBPL_Status";
            // 
            // groupBox_SBPL_General_Image
            // 
            this.groupBox_SBPL_General_Image.Controls.Add(this.comboBox_SBPL_Image_ZeroSlash);
            this.groupBox_SBPL_General_Image.Controls.Add(this.label_SBPL_Zero_Slash);
            resources.ApplyResources(this.groupBox_SBPL_General_Image, "groupBox_SBPL_General_Image");
            this.groupBox_SBPL_General_Image.Name = "groupBox_SBPL_General_Image";
            this.groupBox_SBPL_General_Image.TabStop = false;
            // 
            // comboBox_SBPL_Image_ZeroSlash
            // 
            this.comboBox_SBPL_Image_ZeroSlash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Image_ZeroSlash.FormattingEnabled = true;
            this.comboBox_SBPL_Image_ZeroSlash.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Image_ZeroSlash.Items"),
            resources.GetString("comboBox_SBPL_Image_ZeroSlash.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Image_ZeroSlash, "comboBox_SBPL_Image_ZeroSlash");
            this.comboBox_SBPL_Image_ZeroSlash.Name = "comboBox_SBPL_Image_ZeroSlash";
            this.comboBox_SBPL_Image_ZeroSlash.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Zero_Slash
            // 
            resources.ApplyResources(this.label_SBPL_Zero_Slash, "label_SBPL_Zero_Slash");
            this.label_SBPL_Zero_Slash.Name = "label_SBPL_Zero_Slash";
            // 
            // groupBox_SBPL_General_Action
            // 
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Action_Tear_Off_Wait_Time_Unit);
            this.groupBox_SBPL_General_Action.Controls.Add(this.comboBox_SBPL_Action_TearOffWait);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Tear_Off_Wait);
            this.groupBox_SBPL_General_Action.Controls.Add(this.comboBox_SBPL_Action_StopPositionForDispenser);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Stop_Position_For_Dispenser);
            this.groupBox_SBPL_General_Action.Controls.Add(this.numericUpDown_SBPL_Action_TearOffWaitTime);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Tear_Off_Wait_Time);
            this.groupBox_SBPL_General_Action.Controls.Add(this.comboBox_SBPL_Action_StopPositionForCutter);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Stop_Position_For_Cutter);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Action_Print_Speed_Unit);
            this.groupBox_SBPL_General_Action.Controls.Add(this.numericUpDown_SBPL_Action_PrintSpeed);
            this.groupBox_SBPL_General_Action.Controls.Add(this.numericUpDown_SBPL_Action_PrintDarkness);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Print_Speed);
            this.groupBox_SBPL_General_Action.Controls.Add(this.label_SBPL_Print_Darkness);
            resources.ApplyResources(this.groupBox_SBPL_General_Action, "groupBox_SBPL_General_Action");
            this.groupBox_SBPL_General_Action.Name = "groupBox_SBPL_General_Action";
            this.groupBox_SBPL_General_Action.TabStop = false;
            // 
            // label_SBPL_Action_Tear_Off_Wait_Time_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Action_Tear_Off_Wait_Time_Unit, "label_SBPL_Action_Tear_Off_Wait_Time_Unit");
            this.label_SBPL_Action_Tear_Off_Wait_Time_Unit.Name = "label_SBPL_Action_Tear_Off_Wait_Time_Unit";
            // 
            // comboBox_SBPL_Action_TearOffWait
            // 
            this.comboBox_SBPL_Action_TearOffWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Action_TearOffWait.FormattingEnabled = true;
            this.comboBox_SBPL_Action_TearOffWait.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Action_TearOffWait.Items"),
            resources.GetString("comboBox_SBPL_Action_TearOffWait.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Action_TearOffWait, "comboBox_SBPL_Action_TearOffWait");
            this.comboBox_SBPL_Action_TearOffWait.Name = "comboBox_SBPL_Action_TearOffWait";
            this.comboBox_SBPL_Action_TearOffWait.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_SBPL_Action_TearOffWait.SelectedIndexChanged += new System.EventHandler(this.comboBox_SBPL_Action_StopPosition_SelectedIndexChanged);
            // 
            // label_SBPL_Tear_Off_Wait
            // 
            resources.ApplyResources(this.label_SBPL_Tear_Off_Wait, "label_SBPL_Tear_Off_Wait");
            this.label_SBPL_Tear_Off_Wait.Name = "label_SBPL_Tear_Off_Wait";
            // 
            // comboBox_SBPL_Action_StopPositionForDispenser
            // 
            this.comboBox_SBPL_Action_StopPositionForDispenser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Action_StopPositionForDispenser.FormattingEnabled = true;
            this.comboBox_SBPL_Action_StopPositionForDispenser.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Action_StopPositionForDispenser.Items"),
            resources.GetString("comboBox_SBPL_Action_StopPositionForDispenser.Items1"),
            resources.GetString("comboBox_SBPL_Action_StopPositionForDispenser.Items2")});
            resources.ApplyResources(this.comboBox_SBPL_Action_StopPositionForDispenser, "comboBox_SBPL_Action_StopPositionForDispenser");
            this.comboBox_SBPL_Action_StopPositionForDispenser.Name = "comboBox_SBPL_Action_StopPositionForDispenser";
            this.comboBox_SBPL_Action_StopPositionForDispenser.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_SBPL_Action_StopPositionForDispenser.SelectedIndexChanged += new System.EventHandler(this.comboBox_SBPL_Action_StopPosition_SelectedIndexChanged);
            // 
            // label_SBPL_Stop_Position_For_Dispenser
            // 
            resources.ApplyResources(this.label_SBPL_Stop_Position_For_Dispenser, "label_SBPL_Stop_Position_For_Dispenser");
            this.label_SBPL_Stop_Position_For_Dispenser.Name = "label_SBPL_Stop_Position_For_Dispenser";
            // 
            // numericUpDown_SBPL_Action_TearOffWaitTime
            // 
            this.numericUpDown_SBPL_Action_TearOffWaitTime.DecimalPlaces = 1;
            this.numericUpDown_SBPL_Action_TearOffWaitTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_SBPL_Action_TearOffWaitTime, "numericUpDown_SBPL_Action_TearOffWaitTime");
            this.numericUpDown_SBPL_Action_TearOffWaitTime.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_TearOffWaitTime.Name = "numericUpDown_SBPL_Action_TearOffWaitTime";
            this.numericUpDown_SBPL_Action_TearOffWaitTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_TearOffWaitTime.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_SBPL_Tear_Off_Wait_Time
            // 
            resources.ApplyResources(this.label_SBPL_Tear_Off_Wait_Time, "label_SBPL_Tear_Off_Wait_Time");
            this.label_SBPL_Tear_Off_Wait_Time.Name = "label_SBPL_Tear_Off_Wait_Time";
            // 
            // comboBox_SBPL_Action_StopPositionForCutter
            // 
            this.comboBox_SBPL_Action_StopPositionForCutter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Action_StopPositionForCutter.FormattingEnabled = true;
            this.comboBox_SBPL_Action_StopPositionForCutter.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Action_StopPositionForCutter.Items"),
            resources.GetString("comboBox_SBPL_Action_StopPositionForCutter.Items1"),
            resources.GetString("comboBox_SBPL_Action_StopPositionForCutter.Items2")});
            resources.ApplyResources(this.comboBox_SBPL_Action_StopPositionForCutter, "comboBox_SBPL_Action_StopPositionForCutter");
            this.comboBox_SBPL_Action_StopPositionForCutter.Name = "comboBox_SBPL_Action_StopPositionForCutter";
            this.comboBox_SBPL_Action_StopPositionForCutter.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_SBPL_Action_StopPositionForCutter.SelectedIndexChanged += new System.EventHandler(this.comboBox_SBPL_Action_StopPosition_SelectedIndexChanged);
            // 
            // label_SBPL_Stop_Position_For_Cutter
            // 
            resources.ApplyResources(this.label_SBPL_Stop_Position_For_Cutter, "label_SBPL_Stop_Position_For_Cutter");
            this.label_SBPL_Stop_Position_For_Cutter.Name = "label_SBPL_Stop_Position_For_Cutter";
            // 
            // label_SBPL_Action_Print_Speed_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Action_Print_Speed_Unit, "label_SBPL_Action_Print_Speed_Unit");
            this.label_SBPL_Action_Print_Speed_Unit.Name = "label_SBPL_Action_Print_Speed_Unit";
            // 
            // numericUpDown_SBPL_Action_PrintSpeed
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_Action_PrintSpeed, "numericUpDown_SBPL_Action_PrintSpeed");
            this.numericUpDown_SBPL_Action_PrintSpeed.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintSpeed.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintSpeed.Name = "numericUpDown_SBPL_Action_PrintSpeed";
            this.numericUpDown_SBPL_Action_PrintSpeed.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintSpeed.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // numericUpDown_SBPL_Action_PrintDarkness
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_Action_PrintDarkness, "numericUpDown_SBPL_Action_PrintDarkness");
            this.numericUpDown_SBPL_Action_PrintDarkness.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintDarkness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintDarkness.Name = "numericUpDown_SBPL_Action_PrintDarkness";
            this.numericUpDown_SBPL_Action_PrintDarkness.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_SBPL_Action_PrintDarkness.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_SBPL_Print_Speed
            // 
            resources.ApplyResources(this.label_SBPL_Print_Speed, "label_SBPL_Print_Speed");
            this.label_SBPL_Print_Speed.Name = "label_SBPL_Print_Speed";
            // 
            // label_SBPL_Print_Darkness
            // 
            resources.ApplyResources(this.label_SBPL_Print_Darkness, "label_SBPL_Print_Darkness");
            this.label_SBPL_Print_Darkness.Name = "label_SBPL_Print_Darkness";
            // 
            // groupBox_SBPL_General_Label
            // 
            this.groupBox_SBPL_General_Label.Controls.Add(this.label_SBPL_Label_Height_Unit);
            this.groupBox_SBPL_General_Label.Controls.Add(this.label_SBPL_Label_Height);
            this.groupBox_SBPL_General_Label.Controls.Add(this.numericUpDown_SBPL_LabelHeight);
            this.groupBox_SBPL_General_Label.Controls.Add(this.label_SBPL_Label_Width_Unit);
            this.groupBox_SBPL_General_Label.Controls.Add(this.label_SBPL_Label_Width);
            this.groupBox_SBPL_General_Label.Controls.Add(this.numericUpDown_SBPL_LabelWidth);
            resources.ApplyResources(this.groupBox_SBPL_General_Label, "groupBox_SBPL_General_Label");
            this.groupBox_SBPL_General_Label.Name = "groupBox_SBPL_General_Label";
            this.groupBox_SBPL_General_Label.TabStop = false;
            // 
            // label_SBPL_Label_Height_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Label_Height_Unit, "label_SBPL_Label_Height_Unit");
            this.label_SBPL_Label_Height_Unit.Name = "label_SBPL_Label_Height_Unit";
            // 
            // label_SBPL_Label_Height
            // 
            resources.ApplyResources(this.label_SBPL_Label_Height, "label_SBPL_Label_Height");
            this.label_SBPL_Label_Height.Name = "label_SBPL_Label_Height";
            // 
            // numericUpDown_SBPL_LabelHeight
            // 
            this.numericUpDown_SBPL_LabelHeight.DecimalPlaces = 1;
            this.numericUpDown_SBPL_LabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_SBPL_LabelHeight, "numericUpDown_SBPL_LabelHeight");
            this.numericUpDown_SBPL_LabelHeight.Maximum = new decimal(new int[] {
            54610,
            0,
            0,
            65536});
            this.numericUpDown_SBPL_LabelHeight.Name = "numericUpDown_SBPL_LabelHeight";
            this.numericUpDown_SBPL_LabelHeight.Leave += new System.EventHandler(this.numericUpDown_SBPL_Label_Leave);
            // 
            // label_SBPL_Label_Width_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Label_Width_Unit, "label_SBPL_Label_Width_Unit");
            this.label_SBPL_Label_Width_Unit.Name = "label_SBPL_Label_Width_Unit";
            // 
            // label_SBPL_Label_Width
            // 
            resources.ApplyResources(this.label_SBPL_Label_Width, "label_SBPL_Label_Width");
            this.label_SBPL_Label_Width.Name = "label_SBPL_Label_Width";
            // 
            // numericUpDown_SBPL_LabelWidth
            // 
            this.numericUpDown_SBPL_LabelWidth.DecimalPlaces = 1;
            this.numericUpDown_SBPL_LabelWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_SBPL_LabelWidth, "numericUpDown_SBPL_LabelWidth");
            this.numericUpDown_SBPL_LabelWidth.Maximum = new decimal(new int[] {
            1016,
            0,
            0,
            65536});
            this.numericUpDown_SBPL_LabelWidth.Name = "numericUpDown_SBPL_LabelWidth";
            this.numericUpDown_SBPL_LabelWidth.Leave += new System.EventHandler(this.numericUpDown_SBPL_Label_Leave);
            // 
            // groupBox_SBPL_General_Control
            // 
            this.groupBox_SBPL_General_Control.Controls.Add(this.comboBox_SBPL_Control_AutoHeadCheck);
            this.groupBox_SBPL_General_Control.Controls.Add(this.label_SBPL_Auto_Head_Check);
            this.groupBox_SBPL_General_Control.Controls.Add(this.comboBox_SBPL_Control_FeedKey);
            this.groupBox_SBPL_General_Control.Controls.Add(this.label_SBPL_Feed_Key);
            this.groupBox_SBPL_General_Control.Controls.Add(this.comboBox_SBPL_Control_ReprintAfterError);
            this.groupBox_SBPL_General_Control.Controls.Add(this.label_SBPL_Reprint_After_Error);
            this.groupBox_SBPL_General_Control.Controls.Add(this.comboBox_SBPL_Control_AutoCalibration);
            this.groupBox_SBPL_General_Control.Controls.Add(this.label_SBPL_Auto_Calibration);
            resources.ApplyResources(this.groupBox_SBPL_General_Control, "groupBox_SBPL_General_Control");
            this.groupBox_SBPL_General_Control.Name = "groupBox_SBPL_General_Control";
            this.groupBox_SBPL_General_Control.TabStop = false;
            // 
            // comboBox_SBPL_Control_AutoHeadCheck
            // 
            this.comboBox_SBPL_Control_AutoHeadCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Control_AutoHeadCheck.FormattingEnabled = true;
            this.comboBox_SBPL_Control_AutoHeadCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Control_AutoHeadCheck.Items"),
            resources.GetString("comboBox_SBPL_Control_AutoHeadCheck.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Control_AutoHeadCheck, "comboBox_SBPL_Control_AutoHeadCheck");
            this.comboBox_SBPL_Control_AutoHeadCheck.Name = "comboBox_SBPL_Control_AutoHeadCheck";
            this.comboBox_SBPL_Control_AutoHeadCheck.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Auto_Head_Check
            // 
            resources.ApplyResources(this.label_SBPL_Auto_Head_Check, "label_SBPL_Auto_Head_Check");
            this.label_SBPL_Auto_Head_Check.Name = "label_SBPL_Auto_Head_Check";
            // 
            // comboBox_SBPL_Control_FeedKey
            // 
            this.comboBox_SBPL_Control_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Control_FeedKey.FormattingEnabled = true;
            this.comboBox_SBPL_Control_FeedKey.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Control_FeedKey.Items"),
            resources.GetString("comboBox_SBPL_Control_FeedKey.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Control_FeedKey, "comboBox_SBPL_Control_FeedKey");
            this.comboBox_SBPL_Control_FeedKey.Name = "comboBox_SBPL_Control_FeedKey";
            this.comboBox_SBPL_Control_FeedKey.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Feed_Key
            // 
            resources.ApplyResources(this.label_SBPL_Feed_Key, "label_SBPL_Feed_Key");
            this.label_SBPL_Feed_Key.Name = "label_SBPL_Feed_Key";
            // 
            // comboBox_SBPL_Control_ReprintAfterError
            // 
            this.comboBox_SBPL_Control_ReprintAfterError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Control_ReprintAfterError.FormattingEnabled = true;
            this.comboBox_SBPL_Control_ReprintAfterError.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Control_ReprintAfterError.Items"),
            resources.GetString("comboBox_SBPL_Control_ReprintAfterError.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Control_ReprintAfterError, "comboBox_SBPL_Control_ReprintAfterError");
            this.comboBox_SBPL_Control_ReprintAfterError.Name = "comboBox_SBPL_Control_ReprintAfterError";
            this.comboBox_SBPL_Control_ReprintAfterError.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Reprint_After_Error
            // 
            resources.ApplyResources(this.label_SBPL_Reprint_After_Error, "label_SBPL_Reprint_After_Error");
            this.label_SBPL_Reprint_After_Error.Name = "label_SBPL_Reprint_After_Error";
            // 
            // comboBox_SBPL_Control_AutoCalibration
            // 
            this.comboBox_SBPL_Control_AutoCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Control_AutoCalibration.FormattingEnabled = true;
            this.comboBox_SBPL_Control_AutoCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Control_AutoCalibration.Items"),
            resources.GetString("comboBox_SBPL_Control_AutoCalibration.Items1"),
            resources.GetString("comboBox_SBPL_Control_AutoCalibration.Items2"),
            resources.GetString("comboBox_SBPL_Control_AutoCalibration.Items3")});
            resources.ApplyResources(this.comboBox_SBPL_Control_AutoCalibration, "comboBox_SBPL_Control_AutoCalibration");
            this.comboBox_SBPL_Control_AutoCalibration.Name = "comboBox_SBPL_Control_AutoCalibration";
            this.comboBox_SBPL_Control_AutoCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Auto_Calibration
            // 
            resources.ApplyResources(this.label_SBPL_Auto_Calibration, "label_SBPL_Auto_Calibration");
            this.label_SBPL_Auto_Calibration.Name = "label_SBPL_Auto_Calibration";
            // 
            // groupBox_SBPL_General_Position
            // 
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Cutter_Unit);
            this.groupBox_SBPL_General_Position.Controls.Add(this.numericUpDown_SBPL_POS_Cutter);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Cutter);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Continuous_Unit);
            this.groupBox_SBPL_General_Position.Controls.Add(this.numericUpDown_SBPL_POS_Continuous);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Continuous);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_TearOff_Unit);
            this.groupBox_SBPL_General_Position.Controls.Add(this.numericUpDown_SBPL_POS_TearOff);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Tear_Off);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Position_Y_Unit);
            this.groupBox_SBPL_General_Position.Controls.Add(this.numericUpDown_SBPL_POS_Position_Y);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Y_Coordinate);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_Position_X_Unit);
            this.groupBox_SBPL_General_Position.Controls.Add(this.numericUpDown_SBPL_POS_Position_X);
            this.groupBox_SBPL_General_Position.Controls.Add(this.label_SBPL_X_Coordinate);
            resources.ApplyResources(this.groupBox_SBPL_General_Position, "groupBox_SBPL_General_Position");
            this.groupBox_SBPL_General_Position.Name = "groupBox_SBPL_General_Position";
            this.groupBox_SBPL_General_Position.TabStop = false;
            // 
            // label_SBPL_Cutter_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Cutter_Unit, "label_SBPL_Cutter_Unit");
            this.label_SBPL_Cutter_Unit.Name = "label_SBPL_Cutter_Unit";
            // 
            // numericUpDown_SBPL_POS_Cutter
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_POS_Cutter, "numericUpDown_SBPL_POS_Cutter");
            this.numericUpDown_SBPL_POS_Cutter.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_SBPL_POS_Cutter.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.numericUpDown_SBPL_POS_Cutter.Name = "numericUpDown_SBPL_POS_Cutter";
            this.numericUpDown_SBPL_POS_Cutter.Leave += new System.EventHandler(this.numericUpDown_SBPL_Position_Leave);
            // 
            // label_SBPL_Cutter
            // 
            resources.ApplyResources(this.label_SBPL_Cutter, "label_SBPL_Cutter");
            this.label_SBPL_Cutter.Name = "label_SBPL_Cutter";
            // 
            // label_SBPL_Continuous_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Continuous_Unit, "label_SBPL_Continuous_Unit");
            this.label_SBPL_Continuous_Unit.Name = "label_SBPL_Continuous_Unit";
            // 
            // numericUpDown_SBPL_POS_Continuous
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_POS_Continuous, "numericUpDown_SBPL_POS_Continuous");
            this.numericUpDown_SBPL_POS_Continuous.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_SBPL_POS_Continuous.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.numericUpDown_SBPL_POS_Continuous.Name = "numericUpDown_SBPL_POS_Continuous";
            this.numericUpDown_SBPL_POS_Continuous.Leave += new System.EventHandler(this.numericUpDown_SBPL_Position_Leave);
            // 
            // label_SBPL_Continuous
            // 
            resources.ApplyResources(this.label_SBPL_Continuous, "label_SBPL_Continuous");
            this.label_SBPL_Continuous.Name = "label_SBPL_Continuous";
            // 
            // label_SBPL_TearOff_Unit
            // 
            resources.ApplyResources(this.label_SBPL_TearOff_Unit, "label_SBPL_TearOff_Unit");
            this.label_SBPL_TearOff_Unit.Name = "label_SBPL_TearOff_Unit";
            // 
            // numericUpDown_SBPL_POS_TearOff
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_POS_TearOff, "numericUpDown_SBPL_POS_TearOff");
            this.numericUpDown_SBPL_POS_TearOff.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDown_SBPL_POS_TearOff.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.numericUpDown_SBPL_POS_TearOff.Name = "numericUpDown_SBPL_POS_TearOff";
            this.numericUpDown_SBPL_POS_TearOff.Leave += new System.EventHandler(this.numericUpDown_SBPL_Position_Leave);
            // 
            // label_SBPL_Tear_Off
            // 
            resources.ApplyResources(this.label_SBPL_Tear_Off, "label_SBPL_Tear_Off");
            this.label_SBPL_Tear_Off.Name = "label_SBPL_Tear_Off";
            // 
            // label_SBPL_Position_Y_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Position_Y_Unit, "label_SBPL_Position_Y_Unit");
            this.label_SBPL_Position_Y_Unit.Name = "label_SBPL_Position_Y_Unit";
            // 
            // numericUpDown_SBPL_POS_Position_Y
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_POS_Position_Y, "numericUpDown_SBPL_POS_Position_Y");
            this.numericUpDown_SBPL_POS_Position_Y.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.numericUpDown_SBPL_POS_Position_Y.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            -2147483648});
            this.numericUpDown_SBPL_POS_Position_Y.Name = "numericUpDown_SBPL_POS_Position_Y";
            this.numericUpDown_SBPL_POS_Position_Y.Leave += new System.EventHandler(this.numericUpDown_SBPL_Position_Leave);
            // 
            // label_SBPL_Y_Coordinate
            // 
            resources.ApplyResources(this.label_SBPL_Y_Coordinate, "label_SBPL_Y_Coordinate");
            this.label_SBPL_Y_Coordinate.Name = "label_SBPL_Y_Coordinate";
            // 
            // label_SBPL_Position_X_Unit
            // 
            resources.ApplyResources(this.label_SBPL_Position_X_Unit, "label_SBPL_Position_X_Unit");
            this.label_SBPL_Position_X_Unit.Name = "label_SBPL_Position_X_Unit";
            // 
            // numericUpDown_SBPL_POS_Position_X
            // 
            resources.ApplyResources(this.numericUpDown_SBPL_POS_Position_X, "numericUpDown_SBPL_POS_Position_X");
            this.numericUpDown_SBPL_POS_Position_X.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.numericUpDown_SBPL_POS_Position_X.Minimum = new decimal(new int[] {
            800,
            0,
            0,
            -2147483648});
            this.numericUpDown_SBPL_POS_Position_X.Name = "numericUpDown_SBPL_POS_Position_X";
            this.numericUpDown_SBPL_POS_Position_X.Leave += new System.EventHandler(this.numericUpDown_SBPL_Position_Leave);
            // 
            // label_SBPL_X_Coordinate
            // 
            resources.ApplyResources(this.label_SBPL_X_Coordinate, "label_SBPL_X_Coordinate");
            this.label_SBPL_X_Coordinate.Name = "label_SBPL_X_Coordinate";
            // 
            // groupBox_SBPL_General_Supply
            // 
            this.groupBox_SBPL_General_Supply.Controls.Add(this.comboBox_SBPL_Supply_SensorType);
            this.groupBox_SBPL_General_Supply.Controls.Add(this.comboBox_SBPL_Supply_PrintMethod);
            this.groupBox_SBPL_General_Supply.Controls.Add(this.label_SBPL_Sensor_Type);
            this.groupBox_SBPL_General_Supply.Controls.Add(this.label_SBPL_Print_Method);
            resources.ApplyResources(this.groupBox_SBPL_General_Supply, "groupBox_SBPL_General_Supply");
            this.groupBox_SBPL_General_Supply.Name = "groupBox_SBPL_General_Supply";
            this.groupBox_SBPL_General_Supply.TabStop = false;
            // 
            // comboBox_SBPL_Supply_SensorType
            // 
            this.comboBox_SBPL_Supply_SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Supply_SensorType.FormattingEnabled = true;
            this.comboBox_SBPL_Supply_SensorType.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Supply_SensorType.Items"),
            resources.GetString("comboBox_SBPL_Supply_SensorType.Items1"),
            resources.GetString("comboBox_SBPL_Supply_SensorType.Items2")});
            resources.ApplyResources(this.comboBox_SBPL_Supply_SensorType, "comboBox_SBPL_Supply_SensorType");
            this.comboBox_SBPL_Supply_SensorType.Name = "comboBox_SBPL_Supply_SensorType";
            this.comboBox_SBPL_Supply_SensorType.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_SBPL_Supply_PrintMethod
            // 
            this.comboBox_SBPL_Supply_PrintMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Supply_PrintMethod.FormattingEnabled = true;
            this.comboBox_SBPL_Supply_PrintMethod.Items.AddRange(new object[] {
            resources.GetString("comboBox_SBPL_Supply_PrintMethod.Items"),
            resources.GetString("comboBox_SBPL_Supply_PrintMethod.Items1")});
            resources.ApplyResources(this.comboBox_SBPL_Supply_PrintMethod, "comboBox_SBPL_Supply_PrintMethod");
            this.comboBox_SBPL_Supply_PrintMethod.Name = "comboBox_SBPL_Supply_PrintMethod";
            this.comboBox_SBPL_Supply_PrintMethod.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_SBPL_Sensor_Type
            // 
            resources.ApplyResources(this.label_SBPL_Sensor_Type, "label_SBPL_Sensor_Type");
            this.label_SBPL_Sensor_Type.Name = "label_SBPL_Sensor_Type";
            // 
            // label_SBPL_Print_Method
            // 
            resources.ApplyResources(this.label_SBPL_Print_Method, "label_SBPL_Print_Method");
            this.label_SBPL_Print_Method.Name = "label_SBPL_Print_Method";
            // 
            // contextMenuStrip_Parameter
            // 
            this.contextMenuStrip_Parameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToolStripMenuItem,
            this.getToolStripMenuItem,
            this.toolStripSeparator1,
            this.restoreToDefaultToolStripMenuItem,
            this.restoreDisplayToDefaultToolStripMenuItem});
            this.contextMenuStrip_Parameter.Name = "contextMenuStrip_Parameter";
            resources.ApplyResources(this.contextMenuStrip_Parameter, "contextMenuStrip_Parameter");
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // restoreToDefaultToolStripMenuItem
            // 
            this.restoreToDefaultToolStripMenuItem.Name = "restoreToDefaultToolStripMenuItem";
            resources.ApplyResources(this.restoreToDefaultToolStripMenuItem, "restoreToDefaultToolStripMenuItem");
            this.restoreToDefaultToolStripMenuItem.Click += new System.EventHandler(this.restoreToDefaultToolStripMenuItem_Click);
            // 
            // restoreDisplayToDefaultToolStripMenuItem
            // 
            this.restoreDisplayToDefaultToolStripMenuItem.Name = "restoreDisplayToDefaultToolStripMenuItem";
            resources.ApplyResources(this.restoreDisplayToDefaultToolStripMenuItem, "restoreDisplayToDefaultToolStripMenuItem");
            this.restoreDisplayToDefaultToolStripMenuItem.Click += new System.EventHandler(this.restoreDisplayToDefaultToolStripMenuItem_Click);
            // 
            // tabPage_LAN
            // 
            this.tabPage_LAN.Controls.Add(this.splitContainer_LAN);
            resources.ApplyResources(this.tabPage_LAN, "tabPage_LAN");
            this.tabPage_LAN.Name = "tabPage_LAN";
            this.tabPage_LAN.UseVisualStyleBackColor = true;
            // 
            // tabPage_COM
            // 
            this.tabPage_COM.Controls.Add(this.splitContainer_COM);
            resources.ApplyResources(this.tabPage_COM, "tabPage_COM");
            this.tabPage_COM.Name = "tabPage_COM";
            this.tabPage_COM.UseVisualStyleBackColor = true;
            // 
            // tabPage_PPLZ_General
            // 
            this.tabPage_PPLZ_General.Controls.Add(this.splitContainer_PPLZ);
            resources.ApplyResources(this.tabPage_PPLZ_General, "tabPage_PPLZ_General");
            this.tabPage_PPLZ_General.Name = "tabPage_PPLZ_General";
            this.tabPage_PPLZ_General.UseVisualStyleBackColor = true;
            // 
            // tabPage_TPCL_General
            // 
            this.tabPage_TPCL_General.Controls.Add(this.splitContainer_TPCL);
            resources.ApplyResources(this.tabPage_TPCL_General, "tabPage_TPCL_General");
            this.tabPage_TPCL_General.Name = "tabPage_TPCL_General";
            this.tabPage_TPCL_General.UseVisualStyleBackColor = true;
            // 
            // tabControl_Parameter
            // 
            this.tabControl_Parameter.ContextMenuStrip = this.contextMenuStrip_Parameter;
            this.tabControl_Parameter.Controls.Add(this.tabPage_TPCL_General);
            this.tabControl_Parameter.Controls.Add(this.tabPage_SBPL_General);
            this.tabControl_Parameter.Controls.Add(this.tabPage_PPLZ_General);
            this.tabControl_Parameter.Controls.Add(this.tabPage_COM);
            this.tabControl_Parameter.Controls.Add(this.tabPage_LAN);
            this.tabControl_Parameter.Controls.Add(this.tabPage_LANIPV6);
            this.tabControl_Parameter.Controls.Add(this.tabPage_WLAN);
            this.tabControl_Parameter.Controls.Add(this.tabPage_Bluetooth);
            resources.ApplyResources(this.tabControl_Parameter, "tabControl_Parameter");
            this.tabControl_Parameter.Name = "tabControl_Parameter";
            this.tabControl_Parameter.SelectedIndex = 0;
            // 
            // tabPage_SBPL_General
            // 
            this.tabPage_SBPL_General.Controls.Add(this.splitContainer_SBPL);
            resources.ApplyResources(this.tabPage_SBPL_General, "tabPage_SBPL_General");
            this.tabPage_SBPL_General.Name = "tabPage_SBPL_General";
            this.tabPage_SBPL_General.UseVisualStyleBackColor = true;
            // 
            // tabPage_LANIPV6
            // 
            this.tabPage_LANIPV6.Controls.Add(this.splitContainer_LANIPV6);
            resources.ApplyResources(this.tabPage_LANIPV6, "tabPage_LANIPV6");
            this.tabPage_LANIPV6.Name = "tabPage_LANIPV6";
            this.tabPage_LANIPV6.UseVisualStyleBackColor = true;
            // 
            // tabPage_WLAN
            // 
            this.tabPage_WLAN.Controls.Add(this.splitContainer_WLAN);
            resources.ApplyResources(this.tabPage_WLAN, "tabPage_WLAN");
            this.tabPage_WLAN.Name = "tabPage_WLAN";
            this.tabPage_WLAN.UseVisualStyleBackColor = true;
            // 
            // tabPage_Bluetooth
            // 
            this.tabPage_Bluetooth.Controls.Add(this.splitContainer_Bluetooth);
            resources.ApplyResources(this.tabPage_Bluetooth, "tabPage_Bluetooth");
            this.tabPage_Bluetooth.Name = "tabPage_Bluetooth";
            this.tabPage_Bluetooth.UseVisualStyleBackColor = true;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Parameter);
            this.Name = "PageParameter";
            this.Load += new System.EventHandler(this.PageParameter_Load);
            this.splitContainer_LAN.Panel1.ResumeLayout(false);
            this.splitContainer_LAN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_LAN)).EndInit();
            this.splitContainer_LAN.ResumeLayout(false);
            this.groupBox_LAN_WINS.ResumeLayout(false);
            this.groupBox_LAN_WINS.PerformLayout();
            this.groupBox_LAN_CURRENT_TCPIP.ResumeLayout(false);
            this.groupBox_LAN_CURRENT_TCPIP.PerformLayout();
            this.groupBox_LAN_TRAP.ResumeLayout(false);
            this.groupBox_LAN_TRAP.PerformLayout();
            this.groupBox_LAN_Server.ResumeLayout(false);
            this.groupBox_LAN_Server.PerformLayout();
            this.groupBox_LAN_Protocol.ResumeLayout(false);
            this.groupBox_LAN_Protocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Port_Number)).EndInit();
            this.groupBox_LAN_TCPIP.ResumeLayout(false);
            this.groupBox_LAN_TCPIP.PerformLayout();
            this.splitContainer_COM.Panel1.ResumeLayout(false);
            this.splitContainer_COM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_COM)).EndInit();
            this.splitContainer_COM.ResumeLayout(false);
            this.groupBox_COM_RS232.ResumeLayout(false);
            this.groupBox_COM_RS232.PerformLayout();
            this.splitContainer_PPLZ.Panel1.ResumeLayout(false);
            this.splitContainer_PPLZ.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_PPLZ)).EndInit();
            this.splitContainer_PPLZ.ResumeLayout(false);
            this.groupBox_PPLZ_General_LCD.ResumeLayout(false);
            this.groupBox_PPLZ_General_LCD.PerformLayout();
            this.groupBox_PPLZ_General_Buzzer.ResumeLayout(false);
            this.groupBox_PPLZ_General_Buzzer.PerformLayout();
            this.groupBox_PPLZ_General_RTC.ResumeLayout(false);
            this.groupBox_PPLZ_General_RTC.PerformLayout();
            this.groupBox_PPLZ_General_Gap.ResumeLayout(false);
            this.groupBox_PPLZ_General_Gap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_BigGap)).EndInit();
            this.groupBox_PPLZ_General_Action.ResumeLayout(false);
            this.groupBox_PPLZ_General_Action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintDarkness)).EndInit();
            this.groupBox_PPLZ_General_Label.ResumeLayout(false);
            this.groupBox_PPLZ_General_Label.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_DetectLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelWidth)).EndInit();
            this.groupBox_PPLZ_General_Control.ResumeLayout(false);
            this.groupBox_PPLZ_General_Control.PerformLayout();
            this.groupBox_PPLZ_General_Position.ResumeLayout(false);
            this.groupBox_PPLZ_General_Position.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_POS_Cutter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_TearOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_X)).EndInit();
            this.groupBox_PPLZ_General_Supply.ResumeLayout(false);
            this.groupBox_PPLZ_General_Supply.PerformLayout();
            this.splitContainer_TPCL.Panel1.ResumeLayout(false);
            this.splitContainer_TPCL.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_TPCL)).EndInit();
            this.splitContainer_TPCL.ResumeLayout(false);
            this.groupBox_TPCL_General_Product.ResumeLayout(false);
            this.groupBox_TPCL_General_Product.PerformLayout();
            this.groupBox_TPCL_General_Command.ResumeLayout(false);
            this.groupBox_TPCL_General_Command.PerformLayout();
            this.groupBox_TPCL_General_RTC.ResumeLayout(false);
            this.groupBox_TPCL_General_RTC.PerformLayout();
            this.groupBox_TPCL_General_BASIC.ResumeLayout(false);
            this.groupBox_TPCL_General_BASIC.PerformLayout();
            this.groupBox_TPCL_General_Position.ResumeLayout(false);
            this.groupBox_TPCL_General_Position.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Position_X)).EndInit();
            this.groupBox_TPCL_General_Action.ResumeLayout(false);
            this.groupBox_TPCL_General_Action.PerformLayout();
            this.groupBox_TPCL_General_Control.ResumeLayout(false);
            this.groupBox_TPCL_General_Control.PerformLayout();
            this.groupBox_TPCL_General_Supply.ResumeLayout(false);
            this.groupBox_TPCL_General_Supply.PerformLayout();
            this.groupBox_TPCL_General_Image.ResumeLayout(false);
            this.groupBox_TPCL_General_Image.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Image_EUROCode)).EndInit();
            this.splitContainer_LANIPV6.Panel1.ResumeLayout(false);
            this.splitContainer_LANIPV6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_LANIPV6)).EndInit();
            this.splitContainer_LANIPV6.ResumeLayout(false);
            this.groupBox_LAN_CURRENT_IPV6.ResumeLayout(false);
            this.groupBox_LAN_CURRENT_IPV6.PerformLayout();
            this.groupBox_LANIPV6_IPV6.ResumeLayout(false);
            this.groupBox_LANIPV6_IPV6.PerformLayout();
            this.splitContainer_WLAN.Panel1.ResumeLayout(false);
            this.splitContainer_WLAN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_WLAN)).EndInit();
            this.splitContainer_WLAN.ResumeLayout(false);
            this.groupBox_WLAN_Current_Protocol.ResumeLayout(false);
            this.groupBox_WLAN_Current_Protocol.PerformLayout();
            this.groupBox_WLAN_Init.ResumeLayout(false);
            this.groupBox_WLAN_Init.PerformLayout();
            this.groupBox_WLAN_WEP.ResumeLayout(false);
            this.groupBox_WLAN_WEP.PerformLayout();
            this.groupBox_WLAN_Server.ResumeLayout(false);
            this.groupBox_WLAN_Server.PerformLayout();
            this.groupBox_WLAN_Authentication.ResumeLayout(false);
            this.groupBox_WLAN_Authentication.PerformLayout();
            this.groupBox_WLAN_EAP.ResumeLayout(false);
            this.groupBox_WLAN_EAP.PerformLayout();
            this.groupBox_WLAN_INFO.ResumeLayout(false);
            this.groupBox_WLAN_INFO.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WLAN_RSSI)).EndInit();
            this.groupBox_WLAN_WPA.ResumeLayout(false);
            this.groupBox_WLAN_WPA.PerformLayout();
            this.groupBox_WLAN_Current_IPv4.ResumeLayout(false);
            this.groupBox_WLAN_Current_IPv4.PerformLayout();
            this.groupBox_WLAN_Protocol.ResumeLayout(false);
            this.groupBox_WLAN_Protocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_WLAN_PortNumber)).EndInit();
            this.groupBox_WLAN_IPv4.ResumeLayout(false);
            this.groupBox_WLAN_IPv4.PerformLayout();
            this.splitContainer_Bluetooth.Panel1.ResumeLayout(false);
            this.splitContainer_Bluetooth.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Bluetooth)).EndInit();
            this.splitContainer_Bluetooth.ResumeLayout(false);
            this.groupBox_Bluetooth_Setting.ResumeLayout(false);
            this.groupBox_Bluetooth_Setting.PerformLayout();
            this.splitContainer_SBPL.Panel1.ResumeLayout(false);
            this.splitContainer_SBPL.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_SBPL)).EndInit();
            this.splitContainer_SBPL.ResumeLayout(false);
            this.groupBox_SBPL_General_Nonstandard_Protocol.ResumeLayout(false);
            this.groupBox_SBPL_General_Nonstandard_Protocol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_OfflineCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_NULLCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_CANCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ENQCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ESCCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_ETXCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_NonProtocol_STXCode)).EndInit();
            this.groupBox_SBPL_General_Protocol.ResumeLayout(false);
            this.groupBox_SBPL_General_Protocol.PerformLayout();
            this.groupBox_SBPL_General_Image.ResumeLayout(false);
            this.groupBox_SBPL_General_Image.PerformLayout();
            this.groupBox_SBPL_General_Action.ResumeLayout(false);
            this.groupBox_SBPL_General_Action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_TearOffWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_PrintSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_Action_PrintDarkness)).EndInit();
            this.groupBox_SBPL_General_Label.ResumeLayout(false);
            this.groupBox_SBPL_General_Label.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_LabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_LabelWidth)).EndInit();
            this.groupBox_SBPL_General_Control.ResumeLayout(false);
            this.groupBox_SBPL_General_Control.PerformLayout();
            this.groupBox_SBPL_General_Position.ResumeLayout(false);
            this.groupBox_SBPL_General_Position.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Cutter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Continuous)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_TearOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Position_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SBPL_POS_Position_X)).EndInit();
            this.groupBox_SBPL_General_Supply.ResumeLayout(false);
            this.groupBox_SBPL_General_Supply.PerformLayout();
            this.contextMenuStrip_Parameter.ResumeLayout(false);
            this.tabPage_LAN.ResumeLayout(false);
            this.tabPage_COM.ResumeLayout(false);
            this.tabPage_PPLZ_General.ResumeLayout(false);
            this.tabPage_TPCL_General.ResumeLayout(false);
            this.tabControl_Parameter.ResumeLayout(false);
            this.tabPage_SBPL_General.ResumeLayout(false);
            this.tabPage_LANIPV6.ResumeLayout(false);
            this.tabPage_WLAN.ResumeLayout(false);
            this.tabPage_Bluetooth.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

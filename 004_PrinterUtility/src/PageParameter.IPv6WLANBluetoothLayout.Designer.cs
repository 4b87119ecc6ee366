using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Printer_Utility;
using System.Text;
using Common_Method;
using System.Drawing;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        #region InitializeCompoenet
        /// <summary>
        /// Lays out the IPv6, WLAN, Bluetooth and SBPL pages; RSSI ranges from -128 to 127.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParameter));
            // 
            // splitContainer_LANIPV6
            // 
            resources.ApplyResources(this.splitContainer_LANIPV6, "splitContainer_LANIPV6");
            this.splitContainer_LANIPV6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_LANIPV6.Name = "splitContainer_LANIPV6";
            // 
            // splitContainer_LANIPV6.Panel1
            // 
            this.splitContainer_LANIPV6.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_LANIPV6.Panel1.Controls.Add(this.button_LANIPV6_Get);
            this.splitContainer_LANIPV6.Panel1.Controls.Add(this.button_LANIPV6_Send);
            // 
            // splitContainer_LANIPV6.Panel2
            // 
            resources.ApplyResources(this.splitContainer_LANIPV6.Panel2, "splitContainer_LANIPV6.Panel2");
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.groupBox_LAN_CURRENT_IPV6);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.groupBox_LANIPV6_IPV6);
            // 
            // button_LANIPV6_Get
            // 
            resources.ApplyResources(this.button_LANIPV6_Get, "button_LANIPV6_Get");
            this.button_LANIPV6_Get.Name = "button_LANIPV6_Get";
            this.button_LANIPV6_Get.UseVisualStyleBackColor = true;
            this.button_LANIPV6_Get.Click += new System.EventHandler(this.button_LANIPV6_Get_Click);
            // 
            // button_LANIPV6_Send
            // 
            resources.ApplyResources(this.button_LANIPV6_Send, "button_LANIPV6_Send");
            this.button_LANIPV6_Send.Name = "button_LANIPV6_Send";
            this.button_LANIPV6_Send.UseVisualStyleBackColor = true;
            this.button_LANIPV6_Send.Click += new System.EventHandler(this.button_LANIPV6_Send_Click);
            // 
            // groupBox_LAN_CURRENT_IPV6
            // 
            this.groupBox_LAN_CURRENT_IPV6.Controls.Add(this.iPv6AddressControl_Current_LinkLocal);
            this.groupBox_LAN_CURRENT_IPV6.Controls.Add(this.iPv6AddressControl_Current_IP);
            this.groupBox_LAN_CURRENT_IPV6.Controls.Add(this.label_Current_LinkLocal_Address);
            this.groupBox_LAN_CURRENT_IPV6.Controls.Add(this.label_Current_IPV6_Address);
            resources.ApplyResources(this.groupBox_LAN_CURRENT_IPV6, "groupBox_LAN_CURRENT_IPV6");
            this.groupBox_LAN_CURRENT_IPV6.Name = "groupBox_LAN_CURRENT_IPV6";
            this.groupBox_LAN_CURRENT_IPV6.TabStop = false;
            // 
            // iPv6AddressControl_Current_LinkLocal
            // 
            this.iPv6AddressControl_Current_LinkLocal.AllowInternalTab = false;
            this.iPv6AddressControl_Current_LinkLocal.AutoHeight = true;
            this.iPv6AddressControl_Current_LinkLocal.BackColor = SystemColors.Window;
            this.iPv6AddressControl_Current_LinkLocal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6AddressControl_Current_LinkLocal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPv6AddressControl_Current_LinkLocal.FieldCount = 8;
            resources.ApplyResources(this.iPv6AddressControl_Current_LinkLocal, "iPv6AddressControl_Current_LinkLocal");
            this.iPv6AddressControl_Current_LinkLocal.Name = "iPv6AddressControl_Current_LinkLocal";
            this.iPv6AddressControl_Current_LinkLocal.ReadOnly = false;
            // 
            // iPv6AddressControl_Current_IP
            // 
            this.iPv6AddressControl_Current_IP.AllowInternalTab = false;
            this.iPv6AddressControl_Current_IP.AutoHeight = true;
            this.iPv6AddressControl_Current_IP.BackColor = SystemColors.Window;
            this.iPv6AddressControl_Current_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6AddressControl_Current_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPv6AddressControl_Current_IP.FieldCount = 8;
            resources.ApplyResources(this.iPv6AddressControl_Current_IP, "iPv6AddressControl_Current_IP");
            this.iPv6AddressControl_Current_IP.Name = "iPv6AddressControl_Current_IP";
            this.iPv6AddressControl_Current_IP.ReadOnly = false;
            // 
            // label_Current_LinkLocal_Address
            // 
            resources.ApplyResources(this.label_Current_LinkLocal_Address, "label_Current_LinkLocal_Address");
            this.label_Current_LinkLocal_Address.Name = "label_Current_LinkLocal_Address";
            // 
            // label_Current_IPV6_Address
            // 
            resources.ApplyResources(this.label_Current_IPV6_Address, "label_Current_IPV6_Address");
            this.label_Current_IPV6_Address.Name = "label_Current_IPV6_Address";
            // 
            // groupBox_LANIPV6_IPV6
            // 
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.iPv6InterfaceIDControl_InterfaceID);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.iPv6AddressControl_IP);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.label_IPV6_Interface_ID);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.label_IPV6_IP_Address);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.comboBox_IPV6_Mode);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.comboBox_IPV6_Address_Type);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.label_IPV6_Mode);
            this.groupBox_LANIPV6_IPV6.Controls.Add(this.label_IPV6_Address_Type);
            resources.ApplyResources(this.groupBox_LANIPV6_IPV6, "groupBox_LANIPV6_IPV6");
            this.groupBox_LANIPV6_IPV6.Name = "groupBox_LANIPV6_IPV6";
            this.groupBox_LANIPV6_IPV6.TabStop = false;
            // 
            // iPv6InterfaceIDControl_InterfaceID
            // 
            this.iPv6InterfaceIDControl_InterfaceID.AllowInternalTab = false;
            this.iPv6InterfaceIDControl_InterfaceID.AutoHeight = true;
            this.iPv6InterfaceIDControl_InterfaceID.BackColor = SystemColors.Window;
            this.iPv6InterfaceIDControl_InterfaceID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6InterfaceIDControl_InterfaceID.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPv6InterfaceIDControl_InterfaceID.FieldCount = 4;
            resources.ApplyResources(this.iPv6InterfaceIDControl_InterfaceID, "iPv6InterfaceIDControl_InterfaceID");
            this.iPv6InterfaceIDControl_InterfaceID.Name = "iPv6InterfaceIDControl_InterfaceID";
            this.iPv6InterfaceIDControl_InterfaceID.ReadOnly = false;
            // 
            // iPv6AddressControl_IP
            // 
            this.iPv6AddressControl_IP.AllowInternalTab = false;
            this.iPv6AddressControl_IP.AutoHeight = true;
            this.iPv6AddressControl_IP.BackColor = SystemColors.Window;
            this.iPv6AddressControl_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.iPv6AddressControl_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.iPv6AddressControl_IP.FieldCount = 8;
            resources.ApplyResources(this.iPv6AddressControl_IP, "iPv6AddressControl_IP");
            this.iPv6AddressControl_IP.Name = "iPv6AddressControl_IP";
            this.iPv6AddressControl_IP.ReadOnly = false;
            // 
            // label_IPV6_Interface_ID
            // 
            resources.ApplyResources(this.label_IPV6_Interface_ID, "label_IPV6_Interface_ID");
            this.label_IPV6_Interface_ID.Name = "label_IPV6_Interface_ID";
            // 
            // label_IPV6_IP_Address
            // 
            resources.ApplyResources(this.label_IPV6_IP_Address, "label_IPV6_IP_Address");
            this.label_IPV6_IP_Address.Name = "label_IPV6_IP_Address";
            // 
            // comboBox_IPV6_Mode
            // 
            this.comboBox_IPV6_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPV6_Mode.FormattingEnabled = true;
            this.comboBox_IPV6_Mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_IPV6_Mode.Items"),
            resources.GetString("comboBox_IPV6_Mode.Items1"),
            resources.GetString("comboBox_IPV6_Mode.Items2")});
            resources.ApplyResources(this.comboBox_IPV6_Mode, "comboBox_IPV6_Mode");
            this.comboBox_IPV6_Mode.Name = "comboBox_IPV6_Mode";
            this.comboBox_IPV6_Mode.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_IPV6_Address_Type
            // 
            this.comboBox_IPV6_Address_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPV6_Address_Type.FormattingEnabled = true;
            this.comboBox_IPV6_Address_Type.Items.AddRange(new object[] {
            resources.GetString("comboBox_IPV6_Address_Type.Items"),
            resources.GetString("comboBox_IPV6_Address_Type.Items1"),
            resources.GetString("comboBox_IPV6_Address_Type.Items2"),
            resources.GetString("comboBox_IPV6_Address_Type.Items3")});
            resources.ApplyResources(this.comboBox_IPV6_Address_Type, "comboBox_IPV6_Address_Type");
            this.comboBox_IPV6_Address_Type.Name = "comboBox_IPV6_Address_Type";
            this.comboBox_IPV6_Address_Type.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_IPV6_Mode
            // 
            resources.ApplyResources(this.label_IPV6_Mode, "label_IPV6_Mode");
            this.label_IPV6_Mode.Name = "label_IPV6_Mode";
            // 
            // label_IPV6_Address_Type
            // 
            resources.ApplyResources(this.label_IPV6_Address_Type, "label_IPV6_Address_Type");
            this.label_IPV6_Address_Type.Name = "label_IPV6_Address_Type";
            // 
            // splitContainer_WLAN
            // 
            resources.ApplyResources(this.splitContainer_WLAN, "splitContainer_WLAN");
            this.splitContainer_WLAN.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_WLAN.Name = "splitContainer_WLAN";
            // 
            // splitContainer_WLAN.Panel1
            // 
            this.splitContainer_WLAN.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_WLAN.Panel1.Controls.Add(this.button_WLAN_Get);
            this.splitContainer_WLAN.Panel1.Controls.Add(this.button_WLAN_Send);
            // 
            // splitContainer_WLAN.Panel2
            // 
            resources.ApplyResources(this.splitContainer_WLAN.Panel2, "splitContainer_WLAN.Panel2");
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Current_Protocol);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Init);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_WEP);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Server);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Authentication);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_EAP);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_INFO);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_WPA);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Current_IPv4);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_Protocol);
            this.splitContainer_WLAN.Panel2.Controls.Add(this.groupBox_WLAN_IPv4);
            // 
            // button_WLAN_Get
            // 
            resources.ApplyResources(this.button_WLAN_Get, "button_WLAN_Get");
            this.button_WLAN_Get.Name = "button_WLAN_Get";
            this.button_WLAN_Get.UseVisualStyleBackColor = true;
            this.button_WLAN_Get.Click += new System.EventHandler(this.button_WLAN_Get_Click);
            // 
            // button_WLAN_Send
            // 
            resources.ApplyResources(this.button_WLAN_Send, "button_WLAN_Send");
            this.button_WLAN_Send.Name = "button_WLAN_Send";
            this.button_WLAN_Send.UseVisualStyleBackColor = true;
            this.button_WLAN_Send.Click += new System.EventHandler(this.button_WLAN_Send_Click);
            // 
            // groupBox_WLAN_Current_Protocol
            // 
            this.groupBox_WLAN_Current_Protocol.Controls.Add(this.comboBox_WLAN_Currect_Channel);
            this.groupBox_WLAN_Current_Protocol.Controls.Add(this.label_WLAN_Currect_Channel);
            this.groupBox_WLAN_Current_Protocol.Controls.Add(this.textBox_WLAN_Currect_SSID);
            this.groupBox_WLAN_Current_Protocol.Controls.Add(this.label_WLAN_Currect_SSID);
            resources.ApplyResources(this.groupBox_WLAN_Current_Protocol, "groupBox_WLAN_Current_Protocol");
            this.groupBox_WLAN_Current_Protocol.Name = "groupBox_WLAN_Current_Protocol";
            this.groupBox_WLAN_Current_Protocol.TabStop = false;
            // 
            // comboBox_WLAN_Currect_Channel
            // 
            this.comboBox_WLAN_Currect_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_Currect_Channel.FormattingEnabled = true;
            this.comboBox_WLAN_Currect_Channel.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_Currect_Channel.Items"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items1"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items2"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items3"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items4"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items5"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items6"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items7"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items8"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items9"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items10"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items11"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items12"),
            resources.GetString("comboBox_WLAN_Currect_Channel.Items13")});
            resources.ApplyResources(this.comboBox_WLAN_Currect_Channel, "comboBox_WLAN_Currect_Channel");
            this.comboBox_WLAN_Currect_Channel.Name = "comboBox_WLAN_Currect_Channel";
            this.comboBox_WLAN_Currect_Channel.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_WLAN_Currect_Channel
            // 
            resources.ApplyResources(this.label_WLAN_Currect_Channel, "label_WLAN_Currect_Channel");
            this.label_WLAN_Currect_Channel.Name = "label_WLAN_Currect_Channel";
            // 
            // textBox_WLAN_Currect_SSID
            // 
            resources.ApplyResources(this.textBox_WLAN_Currect_SSID, "textBox_WLAN_Currect_SSID");
            this.textBox_WLAN_Currect_SSID.Name = "textBox_WLAN_Currect_SSID";
            // 
            // label_WLAN_Currect_SSID
            // 
            resources.ApplyResources(this.label_WLAN_Currect_SSID, "label_WLAN_Currect_SSID");
            this.label_WLAN_Currect_SSID.Name = "label_WLAN_Currect_SSID";
            // 
            // groupBox_WLAN_Init
            // 
            this.groupBox_WLAN_Init.Controls.Add(this.checkBox_WLAN_Init);
            resources.ApplyResources(this.groupBox_WLAN_Init, "groupBox_WLAN_Init");
            this.groupBox_WLAN_Init.Name = "groupBox_WLAN_Init";
            this.groupBox_WLAN_Init.TabStop = false;
            // 
            // checkBox_WLAN_Init
            // 
            resources.ApplyResources(this.checkBox_WLAN_Init, "checkBox_WLAN_Init");
            this.checkBox_WLAN_Init.Name = "checkBox_WLAN_Init";
            this.checkBox_WLAN_Init.UseVisualStyleBackColor = true;
            this.checkBox_WLAN_Init.CheckedChanged += new System.EventHandler(this.checkBox_WLAN_Init_CheckedChanged);
            // 
            // groupBox_WLAN_WEP
            // 
            this.groupBox_WLAN_WEP.Controls.Add(this.textBox_WLAN_WEP_Key4);
            this.groupBox_WLAN_WEP.Controls.Add(this.textBox_WLAN_WEP_Key3);
            this.groupBox_WLAN_WEP.Controls.Add(this.textBox_WLAN_WEP_Key2);
            this.groupBox_WLAN_WEP.Controls.Add(this.textBox_WLAN_WEP_Key1);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_Key4);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_Key3);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_Key2);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_KeyIndex);
            this.groupBox_WLAN_WEP.Controls.Add(this.comboBox_WLAN_WEP_KeyIndex);
            this.groupBox_WLAN_WEP.Controls.Add(this.comboBox_WLAN_WEP);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_Enabled);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_Key1);
            this.groupBox_WLAN_WEP.Controls.Add(this.label_WLAN_WEP_InputType);
            this.groupBox_WLAN_WEP.Controls.Add(this.comboBox_WLAN_WEP_InputType);
            resources.ApplyResources(this.groupBox_WLAN_WEP, "groupBox_WLAN_WEP");
            this.groupBox_WLAN_WEP.Name = "groupBox_WLAN_WEP";
            this.groupBox_WLAN_WEP.TabStop = false;
            // 
            // textBox_WLAN_WEP_Key4
            // 
            this.textBox_WLAN_WEP_Key4.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_WEP_Key4, "textBox_WLAN_WEP_Key4");
            this.textBox_WLAN_WEP_Key4.Name = "textBox_WLAN_WEP_Key4";
            this.textBox_WLAN_WEP_Key4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_WLAN_WEP_KeyPress);
            // 
            // textBox_WLAN_WEP_Key3
            // 
            this.textBox_WLAN_WEP_Key3.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_WEP_Key3, "textBox_WLAN_WEP_Key3");
            this.textBox_WLAN_WEP_Key3.Name = "textBox_WLAN_WEP_Key3";
            this.textBox_WLAN_WEP_Key3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_WLAN_WEP_KeyPress);
            // 
            // textBox_WLAN_WEP_Key2
            // 
            this.textBox_WLAN_WEP_Key2.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_WEP_Key2, "textBox_WLAN_WEP_Key2");
            this.textBox_WLAN_WEP_Key2.Name = "textBox_WLAN_WEP_Key2";
            this.textBox_WLAN_WEP_Key2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_WLAN_WEP_KeyPress);
            // 
            // textBox_WLAN_WEP_Key1
            // 
            this.textBox_WLAN_WEP_Key1.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_WEP_Key1, "textBox_WLAN_WEP_Key1");
            this.textBox_WLAN_WEP_Key1.Name = "textBox_WLAN_WEP_Key1";
            this.textBox_WLAN_WEP_Key1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_WLAN_WEP_KeyPress);
            // 
            // label_WLAN_WEP_Key4
            // 
            resources.ApplyResources(this.label_WLAN_WEP_Key4, "label_WLAN_WEP_Key4");
            this.label_WLAN_WEP_Key4.Name = "label_WLAN_WEP_Key4";
            // 
            // label_WLAN_WEP_Key3
            // 
            resources.ApplyResources(this.label_WLAN_WEP_Key3, "label_WLAN_WEP_Key3");
            this.label_WLAN_WEP_Key3.Name = "label_WLAN_WEP_Key3";
            // 
            // label_WLAN_WEP_Key2
            // 
            resources.ApplyResources(this.label_WLAN_WEP_Key2, "label_WLAN_WEP_Key2");
            this.label_WLAN_WEP_Key2.Name = "label_WLAN_WEP_Key2";
            // 
            // label_WLAN_WEP_KeyIndex
            // 
            resources.ApplyResources(this.label_WLAN_WEP_KeyIndex, "label_WLAN_WEP_KeyIndex");
            this.label_WLAN_WEP_KeyIndex.Name = "label_WLAN_WEP_KeyIndex";
            // 
            // comboBox_WLAN_WEP_KeyIndex
            // 
            this.comboBox_WLAN_WEP_KeyIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_WEP_KeyIndex.FormattingEnabled = true;
            this.comboBox_WLAN_WEP_KeyIndex.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_WEP_KeyIndex.Items"),
            resources.GetString("comboBox_WLAN_WEP_KeyIndex.Items1"),
            resources.GetString("comboBox_WLAN_WEP_KeyIndex.Items2"),
            resources.GetString("comboBox_WLAN_WEP_KeyIndex.Items3")});
            resources.ApplyResources(this.comboBox_WLAN_WEP_KeyIndex, "comboBox_WLAN_WEP_KeyIndex");
            this.comboBox_WLAN_WEP_KeyIndex.Name = "comboBox_WLAN_WEP_KeyIndex";
            this.comboBox_WLAN_WEP_KeyIndex.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // comboBox_WLAN_WEP
            // 
            this.comboBox_WLAN_WEP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_WEP.FormattingEnabled = true;
            this.comboBox_WLAN_WEP.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_WEP.Items"),
            resources.GetString("comboBox_WLAN_WEP.Items1")});
            resources.ApplyResources(this.comboBox_WLAN_WEP, "comboBox_WLAN_WEP");
            this.comboBox_WLAN_WEP.Name = "comboBox_WLAN_WEP";
            this.comboBox_WLAN_WEP.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_WEP.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_WEP_SelectedIndexChanged);
            // 
            // label_WLAN_WEP_Enabled
            // 
            resources.ApplyResources(this.label_WLAN_WEP_Enabled, "label_WLAN_WEP_Enabled");
            this.label_WLAN_WEP_Enabled.Name = "label_WLAN_WEP_Enabled";
            // 
            // label_WLAN_WEP_Key1
            // 
            resources.ApplyResources(this.label_WLAN_WEP_Key1, "label_WLAN_WEP_Key1");
            this.label_WLAN_WEP_Key1.Name = "label_WLAN_WEP_Key1";
            // 
            // label_WLAN_WEP_InputType
            // 
            resources.ApplyResources(this.label_WLAN_WEP_InputType, "label_WLAN_WEP_InputType");
            this.label_WLAN_WEP_InputType.Name = "label_WLAN_WEP_InputType";
            // 
            // comboBox_WLAN_WEP_InputType
            // 
            this.comboBox_WLAN_WEP_InputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_WEP_InputType.FormattingEnabled = true;
            this.comboBox_WLAN_WEP_InputType.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_WEP_InputType.Items"),
            resources.GetString("comboBox_WLAN_WEP_InputType.Items1")});
            resources.ApplyResources(this.comboBox_WLAN_WEP_InputType, "comboBox_WLAN_WEP_InputType");
            this.comboBox_WLAN_WEP_InputType.Name = "comboBox_WLAN_WEP_InputType";
            this.comboBox_WLAN_WEP_InputType.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_WEP_InputType.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_InputType_SelectedIndexChanged);
            // 
            // groupBox_WLAN_Server
            // 
            this.groupBox_WLAN_Server.Controls.Add(this.textBox_WLAN_Device_ID);
            this.groupBox_WLAN_Server.Controls.Add(this.label_WLAN_Device_ID);
            this.groupBox_WLAN_Server.Controls.Add(this.comboBox_WLAN_DHCP);
            this.groupBox_WLAN_Server.Controls.Add(this.label_WLAN_DHCP);
            resources.ApplyResources(this.groupBox_WLAN_Server, "groupBox_WLAN_Server");
            this.groupBox_WLAN_Server.Name = "groupBox_WLAN_Server";
            this.groupBox_WLAN_Server.TabStop = false;
            // 
            // textBox_WLAN_Device_ID
            // 
            resources.ApplyResources(this.textBox_WLAN_Device_ID, "textBox_WLAN_Device_ID");
            this.textBox_WLAN_Device_ID.Name = "textBox_WLAN_Device_ID";
            this.textBox_WLAN_Device_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0xFFExcept0x22);
            // 
            // label_WLAN_Device_ID
            // 
            resources.ApplyResources(this.label_WLAN_Device_ID, "label_WLAN_Device_ID");
            this.label_WLAN_Device_ID.Name = "label_WLAN_Device_ID";
            // 
            // comboBox_WLAN_DHCP
            // 
            this.comboBox_WLAN_DHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_DHCP.FormattingEnabled = true;
            this.comboBox_WLAN_DHCP.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_DHCP.Items"),
            resources.GetString("comboBox_WLAN_DHCP.Items1"),
            resources.GetString("comboBox_WLAN_DHCP.Items2")});
            resources.ApplyResources(this.comboBox_WLAN_DHCP, "comboBox_WLAN_DHCP");
            this.comboBox_WLAN_DHCP.Name = "comboBox_WLAN_DHCP";
            this.comboBox_WLAN_DHCP.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_WLAN_DHCP
            // 
            resources.ApplyResources(this.label_WLAN_DHCP, "label_WLAN_DHCP");
            this.label_WLAN_DHCP.Name = "label_WLAN_DHCP";
            // 
            // groupBox_WLAN_Authentication
            // 
            this.groupBox_WLAN_Authentication.Controls.Add(this.comboBox_WLAN_Authentication);
            this.groupBox_WLAN_Authentication.Controls.Add(this.label_WLAN_Authentication);
            resources.ApplyResources(this.groupBox_WLAN_Authentication, "groupBox_WLAN_Authentication");
            this.groupBox_WLAN_Authentication.Name = "groupBox_WLAN_Authentication";
            this.groupBox_WLAN_Authentication.TabStop = false;
            // 
            // comboBox_WLAN_Authentication
            // 
            this.comboBox_WLAN_Authentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_Authentication.FormattingEnabled = true;
            this.comboBox_WLAN_Authentication.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_Authentication.Items"),
            resources.GetString("comboBox_WLAN_Authentication.Items1"),
            resources.GetString("comboBox_WLAN_Authentication.Items2"),
            resources.GetString("comboBox_WLAN_Authentication.Items3"),
            resources.GetString("comboBox_WLAN_Authentication.Items4"),
            resources.GetString("comboBox_WLAN_Authentication.Items5")});
            resources.ApplyResources(this.comboBox_WLAN_Authentication, "comboBox_WLAN_Authentication");
            this.comboBox_WLAN_Authentication.Name = "comboBox_WLAN_Authentication";
            this.comboBox_WLAN_Authentication.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_Authentication.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_Authentication_SelectedIndexChanged);
            // 
            // label_WLAN_Authentication
            // 
            resources.ApplyResources(this.label_WLAN_Authentication, "label_WLAN_Authentication");
            this.label_WLAN_Authentication.Name = "label_WLAN_Authentication";
            // 
            // groupBox_WLAN_EAP
            // 
            this.groupBox_WLAN_EAP.Controls.Add(this.textBox_WLAN_EAP_Password);
            this.groupBox_WLAN_EAP.Controls.Add(this.label_WLAN_EAP_Password);
            this.groupBox_WLAN_EAP.Controls.Add(this.textBox_WLAN_EAP_User_Name);
            this.groupBox_WLAN_EAP.Controls.Add(this.label_WLAN_EAP_User_Name);
            this.groupBox_WLAN_EAP.Controls.Add(this.comboBox_WLAN_EAP_Method);
            this.groupBox_WLAN_EAP.Controls.Add(this.label_WLAN_EAP_Method);
            resources.ApplyResources(this.groupBox_WLAN_EAP, "groupBox_WLAN_EAP");
            this.groupBox_WLAN_EAP.Name = "groupBox_WLAN_EAP";
            this.groupBox_WLAN_EAP.TabStop = false;
            // 
            // textBox_WLAN_EAP_Password
            // 
            this.textBox_WLAN_EAP_Password.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_EAP_Password, "textBox_WLAN_EAP_Password");
            this.textBox_WLAN_EAP_Password.Name = "textBox_WLAN_EAP_Password";
            this.textBox_WLAN_EAP_Password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0x7FExcept0x22);
            // 
            // label_WLAN_EAP_Password
            // 
            resources.ApplyResources(this.label_WLAN_EAP_Password, "label_WLAN_EAP_Password");
            this.label_WLAN_EAP_Password.Name = "label_WLAN_EAP_Password";
            this.label_WLAN_EAP_Password.Tag = "";
            // 
            // textBox_WLAN_EAP_User_Name
            // 
            resources.ApplyResources(this.textBox_WLAN_EAP_User_Name, "textBox_WLAN_EAP_User_Name");
            this.textBox_WLAN_EAP_User_Name.Name = "textBox_WLAN_EAP_User_Name";
            this.textBox_WLAN_EAP_User_Name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0x7FExcept0x22);
            // 
            // label_WLAN_EAP_User_Name
            // 
            resources.ApplyResources(this.label_WLAN_EAP_User_Name, "label_WLAN_EAP_User_Name");
            this.label_WLAN_EAP_User_Name.Name = "label_WLAN_EAP_User_Name";
            this.label_WLAN_EAP_User_Name.Tag = "";
            // 
            // comboBox_WLAN_EAP_Method
            // 
            this.comboBox_WLAN_EAP_Method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_EAP_Method.FormattingEnabled = true;
            this.comboBox_WLAN_EAP_Method.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_EAP_Method.Items"),
            resources.GetString("comboBox_WLAN_EAP_Method.Items1"),
            resources.GetString("comboBox_WLAN_EAP_Method.Items2"),
            resources.GetString("comboBox_WLAN_EAP_Method.Items3"),
            resources.GetString("comboBox_WLAN_EAP_Method.Items4")});
            resources.ApplyResources(this.comboBox_WLAN_EAP_Method, "comboBox_WLAN_EAP_Method");
            this.comboBox_WLAN_EAP_Method.Name = "comboBox_WLAN_EAP_Method";
            this.comboBox_WLAN_EAP_Method.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_EAP_Method.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_EAP_Method_SelectedIndexChanged);
            // 
            // label_WLAN_EAP_Method
            // 
            resources.ApplyResources(this.label_WLAN_EAP_Method, "label_WLAN_EAP_Method");
            this.label_WLAN_EAP_Method.Name = "label_WLAN_EAP_Method";
            this.label_WLAN_EAP_Method.Tag = "";
            // 
            // groupBox_WLAN_INFO
            // 
            this.groupBox_WLAN_INFO.Controls.Add(this.label_WLAN_RSSI_Unit);
            this.groupBox_WLAN_INFO.Controls.Add(this.numericUpDown_WLAN_RSSI);
            this.groupBox_WLAN_INFO.Controls.Add(this.label_WLAN_RSSI);
            resources.ApplyResources(this.groupBox_WLAN_INFO, "groupBox_WLAN_INFO");
            this.groupBox_WLAN_INFO.Name = "groupBox_WLAN_INFO";
            this.groupBox_WLAN_INFO.TabStop = false;
            // 
            // label_WLAN_RSSI_Unit
            // 
            resources.ApplyResources(this.label_WLAN_RSSI_Unit, "label_WLAN_RSSI_Unit");
            this.label_WLAN_RSSI_Unit.Name = "label_WLAN_RSSI_Unit";
            // 
            // numericUpDown_WLAN_RSSI
            // 
            resources.ApplyResources(this.numericUpDown_WLAN_RSSI, "numericUpDown_WLAN_RSSI");
            this.numericUpDown_WLAN_RSSI.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_WLAN_RSSI.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.numericUpDown_WLAN_RSSI.Name = "numericUpDown_WLAN_RSSI";
            this.numericUpDown_WLAN_RSSI.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_WLAN_RSSI
            // 
            resources.ApplyResources(this.label_WLAN_RSSI, "label_WLAN_RSSI");
            this.label_WLAN_RSSI.Name = "label_WLAN_RSSI";
            // 
            // groupBox_WLAN_WPA
            // 
            this.groupBox_WLAN_WPA.Controls.Add(this.textBox_WLAN_WPA_Key);
            this.groupBox_WLAN_WPA.Controls.Add(this.comboBox_WLAN_WPA_Encryption);
            this.groupBox_WLAN_WPA.Controls.Add(this.label_WLAN_WPA_Encryption);
            this.groupBox_WLAN_WPA.Controls.Add(this.label_WLAN_WPA_Key);
            resources.ApplyResources(this.groupBox_WLAN_WPA, "groupBox_WLAN_WPA");
            this.groupBox_WLAN_WPA.Name = "groupBox_WLAN_WPA";
            this.groupBox_WLAN_WPA.TabStop = false;
            // 
            // textBox_WLAN_WPA_Key
            // 
            this.textBox_WLAN_WPA_Key.Delay = 3000;
            resources.ApplyResources(this.textBox_WLAN_WPA_Key, "textBox_WLAN_WPA_Key");
            this.textBox_WLAN_WPA_Key.Name = "textBox_WLAN_WPA_Key";
            this.textBox_WLAN_WPA_Key.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0x7FExcept0x22);
            // 
            // comboBox_WLAN_WPA_Encryption
            // 
            this.comboBox_WLAN_WPA_Encryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_WPA_Encryption.FormattingEnabled = true;
            this.comboBox_WLAN_WPA_Encryption.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_WPA_Encryption.Items"),
            resources.GetString("comboBox_WLAN_WPA_Encryption.Items1"),
            resources.GetString("comboBox_WLAN_WPA_Encryption.Items2")});
            resources.ApplyResources(this.comboBox_WLAN_WPA_Encryption, "comboBox_WLAN_WPA_Encryption");
            this.comboBox_WLAN_WPA_Encryption.Name = "comboBox_WLAN_WPA_Encryption";
            this.comboBox_WLAN_WPA_Encryption.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_WPA_Encryption.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_WPA_Encryption_SelectedIndexChanged);
            // 
            // label_WLAN_WPA_Encryption
            // 
            resources.ApplyResources(this.label_WLAN_WPA_Encryption, "label_WLAN_WPA_Encryption");
            this.label_WLAN_WPA_Encryption.Name = "label_WLAN_WPA_Encryption";
            // 
            // label_WLAN_WPA_Key
            // 
            resources.ApplyResources(this.label_WLAN_WPA_Key, "label_WLAN_WPA_Key");
            this.label_WLAN_WPA_Key.Name = "label_WLAN_WPA_Key";
            // 
            // groupBox_WLAN_Current_IPv4
            // 
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.ipAddressControl_WLAN_Current_Gateway);
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.ipAddressControl_WLAN_Current_Submask);
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.ipAddressControl_WLAN_Current_IP);
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.label_WLAN_Current_Gateway);
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.label_WLAN_Current_Submask);
            this.groupBox_WLAN_Current_IPv4.Controls.Add(this.label_WLAN_Current_IP);
            resources.ApplyResources(this.groupBox_WLAN_Current_IPv4, "groupBox_WLAN_Current_IPv4");
            this.groupBox_WLAN_Current_IPv4.Name = "groupBox_WLAN_Current_IPv4";
            this.groupBox_WLAN_Current_IPv4.TabStop = false;
            // 
            // ipAddressControl_WLAN_Current_Gateway
            // 
            this.ipAddressControl_WLAN_Current_Gateway.AllowInternalTab = false;
            this.ipAddressControl_WLAN_Current_Gateway.AutoHeight = true;
            this.ipAddressControl_WLAN_Current_Gateway.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_Current_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_Current_Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_Current_Gateway.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_Current_Gateway, "ipAddressControl_WLAN_Current_Gateway");
            this.ipAddressControl_WLAN_Current_Gateway.Name = "ipAddressControl_WLAN_Current_Gateway";
            this.ipAddressControl_WLAN_Current_Gateway.ReadOnly = false;
            // 
            // ipAddressControl_WLAN_Current_Submask
            // 
            this.ipAddressControl_WLAN_Current_Submask.AllowInternalTab = false;
            this.ipAddressControl_WLAN_Current_Submask.AutoHeight = true;
            this.ipAddressControl_WLAN_Current_Submask.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_Current_Submask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_Current_Submask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_Current_Submask.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_Current_Submask, "ipAddressControl_WLAN_Current_Submask");
            this.ipAddressControl_WLAN_Current_Submask.Name = "ipAddressControl_WLAN_Current_Submask";
            this.ipAddressControl_WLAN_Current_Submask.ReadOnly = false;
            // 
            // ipAddressControl_WLAN_Current_IP
            // 
            this.ipAddressControl_WLAN_Current_IP.AllowInternalTab = false;
            this.ipAddressControl_WLAN_Current_IP.AutoHeight = true;
            this.ipAddressControl_WLAN_Current_IP.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_Current_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_Current_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_Current_IP.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_Current_IP, "ipAddressControl_WLAN_Current_IP");
            this.ipAddressControl_WLAN_Current_IP.Name = "ipAddressControl_WLAN_Current_IP";
            this.ipAddressControl_WLAN_Current_IP.ReadOnly = false;
            // 
            // label_WLAN_Current_Gateway
            // 
            resources.ApplyResources(this.label_WLAN_Current_Gateway, "label_WLAN_Current_Gateway");
            this.label_WLAN_Current_Gateway.Name = "label_WLAN_Current_Gateway";
            // 
            // label_WLAN_Current_Submask
            // 
            resources.ApplyResources(this.label_WLAN_Current_Submask, "label_WLAN_Current_Submask");
            this.label_WLAN_Current_Submask.Name = "label_WLAN_Current_Submask";
            // 
            // label_WLAN_Current_IP
            // 
            resources.ApplyResources(this.label_WLAN_Current_IP, "label_WLAN_Current_IP");
            this.label_WLAN_Current_IP.Name = "label_WLAN_Current_IP";
            // 
            // groupBox_WLAN_Protocol
            // 
            this.groupBox_WLAN_Protocol.Controls.Add(this.comboBox_WLAN_Country_Code);
            this.groupBox_WLAN_Protocol.Controls.Add(this.label_WLAN_Country_Code);
            this.groupBox_WLAN_Protocol.Controls.Add(this.comboBox_WLAN_Channel);
            this.groupBox_WLAN_Protocol.Controls.Add(this.label_WLAN_PortNumber);
            this.groupBox_WLAN_Protocol.Controls.Add(this.numericUpDown_WLAN_PortNumber);
            this.groupBox_WLAN_Protocol.Controls.Add(this.label_WLAN_Channel);
            this.groupBox_WLAN_Protocol.Controls.Add(this.textBox_WLAN_SSID);
            this.groupBox_WLAN_Protocol.Controls.Add(this.label_WLAN_SSID);
            this.groupBox_WLAN_Protocol.Controls.Add(this.comboBox_WLAN_Join);
            this.groupBox_WLAN_Protocol.Controls.Add(this.label_WLAN_Join);
            resources.ApplyResources(this.groupBox_WLAN_Protocol, "groupBox_WLAN_Protocol");
            this.groupBox_WLAN_Protocol.Name = "groupBox_WLAN_Protocol";
            this.groupBox_WLAN_Protocol.TabStop = false;
            // 
            // comboBox_WLAN_Country_Code
            // 
            this.comboBox_WLAN_Country_Code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_Country_Code.FormattingEnabled = true;
            this.comboBox_WLAN_Country_Code.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_Country_Code.Items")});
            resources.ApplyResources(this.comboBox_WLAN_Country_Code, "comboBox_WLAN_Country_Code");
            this.comboBox_WLAN_Country_Code.Name = "comboBox_WLAN_Country_Code";
            this.comboBox_WLAN_Country_Code.Sorted = true;
            this.comboBox_WLAN_Country_Code.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_Country_Code.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_Country_Code_SelectedIndexChanged);
            // 
            // label_WLAN_Country_Code
            // 
            resources.ApplyResources(this.label_WLAN_Country_Code, "label_WLAN_Country_Code");
            this.label_WLAN_Country_Code.Name = "label_WLAN_Country_Code";
            // 
            // comboBox_WLAN_Channel
            // 
            this.comboBox_WLAN_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_Channel.FormattingEnabled = true;
            this.comboBox_WLAN_Channel.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_Channel.Items"),
            resources.GetString("comboBox_WLAN_Channel.Items1"),
            resources.GetString("comboBox_WLAN_Channel.Items2"),
            resources.GetString("comboBox_WLAN_Channel.Items3"),
            resources.GetString("comboBox_WLAN_Channel.Items4"),
            resources.GetString("comboBox_WLAN_Channel.Items5"),
            resources.GetString("comboBox_WLAN_Channel.Items6"),
            resources.GetString("comboBox_WLAN_Channel.Items7"),
            resources.GetString("comboBox_WLAN_Channel.Items8"),
            resources.GetString("comboBox_WLAN_Channel.Items9"),
            resources.GetString("comboBox_WLAN_Channel.Items10"),
            resources.GetString("comboBox_WLAN_Channel.Items11"),
            resources.GetString("comboBox_WLAN_Channel.Items12"),
            resources.GetString("comboBox_WLAN_Channel.Items13")});
            resources.ApplyResources(this.comboBox_WLAN_Channel, "comboBox_WLAN_Channel");
            this.comboBox_WLAN_Channel.Name = "comboBox_WLAN_Channel";
            this.comboBox_WLAN_Channel.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_Channel.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_Channel_SelectedIndexChanged);
            // 
            // label_WLAN_PortNumber
            // 
            resources.ApplyResources(this.label_WLAN_PortNumber, "label_WLAN_PortNumber");
            this.label_WLAN_PortNumber.Name = "label_WLAN_PortNumber";
            // 
            // numericUpDown_WLAN_PortNumber
            // 
            resources.ApplyResources(this.numericUpDown_WLAN_PortNumber, "numericUpDown_WLAN_PortNumber");
            this.numericUpDown_WLAN_PortNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numericUpDown_WLAN_PortNumber.Name = "numericUpDown_WLAN_PortNumber";
            this.numericUpDown_WLAN_PortNumber.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown_WLAN_PortNumber.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_WLAN_Channel
            // 
            resources.ApplyResources(this.label_WLAN_Channel, "label_WLAN_Channel");
            this.label_WLAN_Channel.Name = "label_WLAN_Channel";
            // 
            // textBox_WLAN_SSID
            // 
            resources.ApplyResources(this.textBox_WLAN_SSID, "textBox_WLAN_SSID");
            this.textBox_WLAN_SSID.Name = "textBox_WLAN_SSID";
            this.textBox_WLAN_SSID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress_0x20To0xFFExcept0x22);
            // 
            // label_WLAN_SSID
            // 
            resources.ApplyResources(this.label_WLAN_SSID, "label_WLAN_SSID");
            this.label_WLAN_SSID.Name = "label_WLAN_SSID";
            // 
            // comboBox_WLAN_Join
            // 
            this.comboBox_WLAN_Join.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WLAN_Join.FormattingEnabled = true;
            this.comboBox_WLAN_Join.Items.AddRange(new object[] {
            resources.GetString("comboBox_WLAN_Join.Items"),
            resources.GetString("comboBox_WLAN_Join.Items1")});
            resources.ApplyResources(this.comboBox_WLAN_Join, "comboBox_WLAN_Join");
            this.comboBox_WLAN_Join.Name = "comboBox_WLAN_Join";
            this.comboBox_WLAN_Join.DropDown += new System.EventHandler(this.comboBox_DropDown);
            this.comboBox_WLAN_Join.SelectedIndexChanged += new System.EventHandler(this.comboBox_WLAN_Join_SelectedIndexChanged);
            // 
            // label_WLAN_Join
            // 
            resources.ApplyResources(this.label_WLAN_Join, "label_WLAN_Join");
            this.label_WLAN_Join.Name = "label_WLAN_Join";
            // 
            // groupBox_WLAN_IPv4
            // 
            this.groupBox_WLAN_IPv4.Controls.Add(this.ipAddressControl_WLAN_Gateway);
            this.groupBox_WLAN_IPv4.Controls.Add(this.ipAddressControl_WLAN_Submask);
            this.groupBox_WLAN_IPv4.Controls.Add(this.ipAddressControl_WLAN_IP);
            this.groupBox_WLAN_IPv4.Controls.Add(this.label_WLAN_Gateway);
            this.groupBox_WLAN_IPv4.Controls.Add(this.label_WLAN_Submask);
            this.groupBox_WLAN_IPv4.Controls.Add(this.label_WLAN_IP);
            resources.ApplyResources(this.groupBox_WLAN_IPv4, "groupBox_WLAN_IPv4");
            this.groupBox_WLAN_IPv4.Name = "groupBox_WLAN_IPv4";
            this.groupBox_WLAN_IPv4.TabStop = false;
            // 
            // ipAddressControl_WLAN_Gateway
            // 
            this.ipAddressControl_WLAN_Gateway.AllowInternalTab = false;
            this.ipAddressControl_WLAN_Gateway.AutoHeight = true;
            this.ipAddressControl_WLAN_Gateway.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_Gateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_Gateway.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_Gateway, "ipAddressControl_WLAN_Gateway");
            this.ipAddressControl_WLAN_Gateway.Name = "ipAddressControl_WLAN_Gateway";
            this.ipAddressControl_WLAN_Gateway.ReadOnly = false;
            // 
            // ipAddressControl_WLAN_Submask
            // 
            this.ipAddressControl_WLAN_Submask.AllowInternalTab = false;
            this.ipAddressControl_WLAN_Submask.AutoHeight = true;
            this.ipAddressControl_WLAN_Submask.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_Submask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_Submask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_Submask.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_Submask, "ipAddressControl_WLAN_Submask");
            this.ipAddressControl_WLAN_Submask.Name = "ipAddressControl_WLAN_Submask";
            this.ipAddressControl_WLAN_Submask.ReadOnly = false;
            // 
            // ipAddressControl_WLAN_IP
            // 
            this.ipAddressControl_WLAN_IP.AllowInternalTab = false;
            this.ipAddressControl_WLAN_IP.AutoHeight = true;
            this.ipAddressControl_WLAN_IP.BackColor = SystemColors.Window;
            this.ipAddressControl_WLAN_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl_WLAN_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl_WLAN_IP.FieldCount = 4;
            resources.ApplyResources(this.ipAddressControl_WLAN_IP, "ipAddressControl_WLAN_IP");
            this.ipAddressControl_WLAN_IP.Name = "ipAddressControl_WLAN_IP";
            this.ipAddressControl_WLAN_IP.ReadOnly = false;
            // 
            // label_WLAN_Gateway
            // 
            resources.ApplyResources(this.label_WLAN_Gateway, "label_WLAN_Gateway");
            this.label_WLAN_Gateway.Name = "label_WLAN_Gateway";
            // 
            // label_WLAN_Submask
            // 
            resources.ApplyResources(this.label_WLAN_Submask, "label_WLAN_Submask");
            this.label_WLAN_Submask.Name = "label_WLAN_Submask";
            // 
            // label_WLAN_IP
            // 
            resources.ApplyResources(this.label_WLAN_IP, "label_WLAN_IP");
            this.label_WLAN_IP.Name = "label_WLAN_IP";
            // 
            // splitContainer_Bluetooth
            // 
            resources.ApplyResources(this.splitContainer_Bluetooth, "splitContainer_Bluetooth");
            this.splitContainer_Bluetooth.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Bluetooth.Name = "splitContainer_Bluetooth";
            // 
            // splitContainer_Bluetooth.Panel1
            // 
            this.splitContainer_Bluetooth.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Bluetooth.Panel1.Controls.Add(this.button_Bluetooth_Get);
            this.splitContainer_Bluetooth.Panel1.Controls.Add(this.button_Bluetooth_Send);
            // 
            // splitContainer_Bluetooth.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Bluetooth.Panel2, "splitContainer_Bluetooth.Panel2");
            this.splitContainer_Bluetooth.Panel2.Controls.Add(this.groupBox_Bluetooth_Setting);
            // 
            // button_Bluetooth_Get
            // 
            resources.ApplyResources(this.button_Bluetooth_Get, "button_Bluetooth_Get");
            this.button_Bluetooth_Get.Name = "button_Bluetooth_Get";
            this.button_Bluetooth_Get.UseVisualStyleBackColor = true;
            this.button_Bluetooth_Get.Click += new System.EventHandler(this.button_Bluetooth_Get_Click);
            // 
            // button_Bluetooth_Send
            // 
            resources.ApplyResources(this.button_Bluetooth_Send, "button_Bluetooth_Send");
            this.button_Bluetooth_Send.Name = "button_Bluetooth_Send";
            this.button_Bluetooth_Send.UseVisualStyleBackColor = true;
            this.button_Bluetooth_Send.Click += new System.EventHandler(this.button_Bluetooth_Send_Click);
            // 
            // groupBox_Bluetooth_Setting
            // 
            this.groupBox_Bluetooth_Setting.Controls.Add(this.comboBox_BT_Inquiry_Control);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.label_BT_Inquiry_Control);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.macAddressControl_BD_Address);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.label_BT_BD_Address);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.textBox_BT_DeviceName);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.label_BT_DeviceName);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.textBox_BT_Pincode);
            this.groupBox_Bluetooth_Setting.Controls.Add(this.label_BT_Pincode);
            resources.ApplyResources(this.groupBox_Bluetooth_Setting, "groupBox_Bluetooth_Setting");
            this.groupBox_Bluetooth_Setting.Name = "groupBox_Bluetooth_Setting";
            this.groupBox_Bluetooth_Setting.TabStop = false;
            // 
            // comboBox_BT_Inquiry_Control
            // 
            this.comboBox_BT_Inquiry_Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BT_Inquiry_Control.DropDownWidth = 220;
            this.comboBox_BT_Inquiry_Control.FormattingEnabled = true;
            this.comboBox_BT_Inquiry_Control.Items.AddRange(new object[] {
            resources.GetString("comboBox_BT_Inquiry_Control.Items"),
            resources.GetString("comboBox_BT_Inquiry_Control.Items1"),
            resources.GetString("comboBox_BT_Inquiry_Control.Items2")});
            resources.ApplyResources(this.comboBox_BT_Inquiry_Control, "comboBox_BT_Inquiry_Control");
            this.comboBox_BT_Inquiry_Control.Name = "comboBox_BT_Inquiry_Control";
            this.comboBox_BT_Inquiry_Control.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // label_BT_Inquiry_Control
            // 
            resources.ApplyResources(this.label_BT_Inquiry_Control, "label_BT_Inquiry_Control");
            this.label_BT_Inquiry_Control.Name = "label_BT_Inquiry_Control";
            // 
            // macAddressControl_BD_Address
            // 
            this.macAddressControl_BD_Address.AllowInternalTab = false;
            this.macAddressControl_BD_Address.AutoHeight = true;
            this.macAddressControl_BD_Address.BackColor = SystemColors.Window;
            this.macAddressControl_BD_Address.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macAddressControl_BD_Address.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.macAddressControl_BD_Address, "macAddressControl_BD_Address");
            this.macAddressControl_BD_Address.FieldCount = 6;
            this.macAddressControl_BD_Address.Name = "macAddressControl_BD_Address";
            this.macAddressControl_BD_Address.ReadOnly = false;
            // 
            // label_BT_BD_Address
            // 
            resources.ApplyResources(this.label_BT_BD_Address, "label_BT_BD_Address");
            this.label_BT_BD_Address.Name = "label_BT_BD_Address";
            // 
            // textBox_BT_DeviceName
            // 
            resources.ApplyResources(this.textBox_BT_DeviceName, "textBox_BT_DeviceName");
            this.textBox_BT_DeviceName.Name = "textBox_BT_DeviceName";
            // 
            // label_BT_DeviceName
            // 
            resources.ApplyResources(this.label_BT_DeviceName, "label_BT_DeviceName");
            this.label_BT_DeviceName.Name = "label_BT_DeviceName";
            // 
            // textBox_BT_Pincode
            // 
            resources.ApplyResources(this.textBox_BT_Pincode, "textBox_BT_Pincode");
            this.textBox_BT_Pincode.Name = "textBox_BT_Pincode";
            // 
            // label_BT_Pincode
            // 
            resources.ApplyResources(this.label_BT_Pincode, "label_BT_Pincode");
            this.label_BT_Pincode.Name = "label_BT_Pincode";
            // 
            // splitContainer_SBPL
            // 
            resources.ApplyResources(this.splitContainer_SBPL, "splitContainer_SBPL");
            this.splitContainer_SBPL.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_SBPL.Name = "splitContainer_SBPL";
            // 
            // splitContainer_SBPL.Panel1
            // 
            this.splitContainer_SBPL.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_SBPL.Panel1.Controls.Add(this.button_SBPL_General_Get);
            this.splitContainer_SBPL.Panel1.Controls.Add(this.button_SBPL_General_Send);
            // 
            // splitContainer_SBPL.Panel2
            // 
            resources.ApplyResources(this.splitContainer_SBPL.Panel2, "splitContainer_SBPL.Panel2");
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Nonstandard_Protocol);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Protocol);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Image);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Action);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Label);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Control);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Position);
            this.splitContainer_SBPL.Panel2.Controls.Add(this.groupBox_SBPL_General_Supply);
            // 
            // button_SBPL_General_Get
            // 
            resources.ApplyResources(this.button_SBPL_General_Get, "button_SBPL_General_Get");
            this.button_SBPL_General_Get.Name = "button_SBPL_General_Get";
            this.button_SBPL_General_Get.UseVisualStyleBackColor = true;
            this.button_SBPL_General_Get.Click += new System.EventHandler(this.button_SBPL_General_Get_Click);
            // 
            // button_SBPL_General_Send
            // 
            resources.ApplyResources(this.button_SBPL_General_Send, "button_SBPL_General_Send");
            this.button_SBPL_General_Send.Name = "button_SBPL_General_Send";
            this.button_SBPL_General_Send.UseVisualStyleBackColor = true;
            this.button_SBPL_General_Send.Click += new System.EventHandler(this.button_SBPL_General_Send_Click);
            // 
            // groupBox_SBPL_General_Nonstandard_Protocol
            // 
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.checkBox_SBPL_NonProtocol);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_OfflineCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_Offline_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_NULLCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_NULL_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_CANCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_CAN_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_ENQCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_ENQ_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_ESCCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_ESC_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_ETXCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_ETX_Code);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.numericUpDown_SBPL_NonProtocol_STXCode);
            this.groupBox_SBPL_General_Nonstandard_Protocol.Controls.Add(this.label_SBPL_STX_Code);
            resources.ApplyResources(this.groupBox_SBPL_General_Nonstandard_Protocol, "groupBox_SBPL_General_Nonstandard_Protocol");
            this.groupBox_SBPL_General_Nonstandard_Protocol.Name = "groupBox_SBPL_General_Nonstandard_Protocol";
            this.groupBox_SBPL_General_Nonstandard_Protocol.TabStop = false;
            // 
            // checkBox_SBPL_NonProtocol
            // 
            resources.ApplyResources(this.checkBox_SBPL_NonProtocol, "checkBox_SBPL_NonProtocol");
            this.checkBox_SBPL_NonProtocol.Checked = true;
            this.checkBox_SBPL_NonProtocol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SBPL_NonProtocol.Name = "checkBox_SBPL_NonProtocol";
            this.checkBox_SBPL_NonProtocol.UseVisualStyleBackColor = true;
            this.checkBox_SBPL_NonProtocol.CheckedChanged += new System.EventHandler(this.checkBox_SBPL_Nonstandard_Protocol_CheckedChanged);
            // 
            // numericUpDown_SBPL_NonProtocol_OfflineCode
            // 
            this.numericUpDown_SBPL_NonProtocol_OfflineCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_OfflineCode, "numericUpDown_SBPL_NonProtocol_OfflineCode");
            this.numericUpDown_SBPL_NonProtocol_OfflineCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_OfflineCode.Name = "numericUpDown_SBPL_NonProtocol_OfflineCode";
            this.numericUpDown_SBPL_NonProtocol_OfflineCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_OfflineCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_Offline_Code
            // 
            resources.ApplyResources(this.label_SBPL_Offline_Code, "label_SBPL_Offline_Code");
            this.label_SBPL_Offline_Code.Name = "label_SBPL_Offline_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_NULLCode
            // 
            this.numericUpDown_SBPL_NonProtocol_NULLCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_NULLCode, "numericUpDown_SBPL_NonProtocol_NULLCode");
            this.numericUpDown_SBPL_NonProtocol_NULLCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_NULLCode.Name = "numericUpDown_SBPL_NonProtocol_NULLCode";
            this.numericUpDown_SBPL_NonProtocol_NULLCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_NULLCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_NULL_Code
            // 
            resources.ApplyResources(this.label_SBPL_NULL_Code, "label_SBPL_NULL_Code");
            this.label_SBPL_NULL_Code.Name = "label_SBPL_NULL_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_CANCode
            // 
            this.numericUpDown_SBPL_NonProtocol_CANCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_CANCode, "numericUpDown_SBPL_NonProtocol_CANCode");
            this.numericUpDown_SBPL_NonProtocol_CANCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_CANCode.Name = "numericUpDown_SBPL_NonProtocol_CANCode";
            this.numericUpDown_SBPL_NonProtocol_CANCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_CANCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_CAN_Code
            // 
            resources.ApplyResources(this.label_SBPL_CAN_Code, "label_SBPL_CAN_Code");
            this.label_SBPL_CAN_Code.Name = "label_SBPL_CAN_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_ENQCode
            // 
            this.numericUpDown_SBPL_NonProtocol_ENQCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_ENQCode, "numericUpDown_SBPL_NonProtocol_ENQCode");
            this.numericUpDown_SBPL_NonProtocol_ENQCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ENQCode.Name = "numericUpDown_SBPL_NonProtocol_ENQCode";
            this.numericUpDown_SBPL_NonProtocol_ENQCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ENQCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_ENQ_Code
            // 
            resources.ApplyResources(this.label_SBPL_ENQ_Code, "label_SBPL_ENQ_Code");
            this.label_SBPL_ENQ_Code.Name = "label_SBPL_ENQ_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_ESCCode
            // 
            this.numericUpDown_SBPL_NonProtocol_ESCCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_ESCCode, "numericUpDown_SBPL_NonProtocol_ESCCode");
            this.numericUpDown_SBPL_NonProtocol_ESCCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ESCCode.Name = "numericUpDown_SBPL_NonProtocol_ESCCode";
            this.numericUpDown_SBPL_NonProtocol_ESCCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ESCCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_ESC_Code
            // 
            resources.ApplyResources(this.label_SBPL_ESC_Code, "label_SBPL_ESC_Code");
            this.label_SBPL_ESC_Code.Name = "label_SBPL_ESC_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_ETXCode
            // 
            this.numericUpDown_SBPL_NonProtocol_ETXCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_ETXCode, "numericUpDown_SBPL_NonProtocol_ETXCode");
            this.numericUpDown_SBPL_NonProtocol_ETXCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ETXCode.Name = "numericUpDown_SBPL_NonProtocol_ETXCode";
            this.numericUpDown_SBPL_NonProtocol_ETXCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_ETXCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_ETX_Code
            // 
            resources.ApplyResources(this.label_SBPL_ETX_Code, "label_SBPL_ETX_Code");
            this.label_SBPL_ETX_Code.Name = "label_SBPL_ETX_Code";
            // 
            // numericUpDown_SBPL_NonProtocol_STXCode
            // 
            this.numericUpDown_SBPL_NonProtocol_STXCode.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_SBPL_NonProtocol_STXCode, "numericUpDown_SBPL_NonProtocol_STXCode");
            this.numericUpDown_SBPL_NonProtocol_STXCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_STXCode.Name = "numericUpDown_SBPL_NonProtocol_STXCode";
            this.numericUpDown_SBPL_NonProtocol_STXCode.Value = new decimal(new int[] {
            176,
            0,
            0,
            0});
            this.numericUpDown_SBPL_NonProtocol_STXCode.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // label_SBPL_STX_Code
            // 
            resources.ApplyResources(this.label_SBPL_STX_Code, "label_SBPL_STX_Code");
            this.label_SBPL_STX_Code.Name = "label_SBPL_STX_Code";
            // 
            // groupBox_SBPL_General_Protocol
            // 
            this.groupBox_SBPL_General_Protocol.Controls.Add(this.comboBox_SBPL_Protocol_Status);
            this.groupBox_SBPL_General_Protocol.Controls.Add(this.label_SBPL_Status);
            resources.ApplyResources(this.groupBox_SBPL_General_Protocol, "groupBox_SBPL_General_Protocol");
            this.groupBox_SBPL_General_Protocol.Name = "groupBox_SBPL_General_Protocol";
            this.groupBox_SBPL_General_Protocol.TabStop = false;
            // 
            // comboBox_SBPL_Protocol_Status
            // 
            this.comboBox_SBPL_Protocol_Status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SBPL_Protocol_Status.FormattingEnabled = true;
        }
        #endregion
    }
}

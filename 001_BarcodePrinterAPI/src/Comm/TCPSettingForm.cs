/*
 * A modal dialog for picking one printer address and port, and optionally a checked list of
 * address/port pairs. The caller sets Address, Port, PortList, EnablePort, MultiSelect,
 * SupportNonIPAddress and AddressList before showing it, because the Load handler copies them into
 * the controls only once. OK validates the typed address and port, rewrites a parsed IP through
 * TCPConnection.IPAddressNonTransitional, and copies the controls back into those properties.
 * _addressListTables mirrors the list rows under "address:port" keys so that duplicates can be
 * refused; Add, Delete and Clear update it alongside the ListView.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Linq;


using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Util;

namespace BarcodePrinter_API.Comm
{
	internal class TCPSettingForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView listView_Address;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_Address;
		private System.Windows.Forms.ComboBox comboBox_Port;
		private System.Windows.Forms.Label label_Port;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Add;
		private System.Windows.Forms.ColumnHeader columnHeader_Address;
		private System.Windows.Forms.ColumnHeader columnHeader_Port;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem checkToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uncheckToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uncheckAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.MaskedTextBox ipAddressControl;
        /// <summary>
        /// Read by the Load handler only when MultiSelect is true. Reset sets it to null. On OK it
        /// is replaced by a snapshot of every list row.
        /// </summary>
        public TCPDialog.TCPListItem[] AddressList;
		private int _port;
		private int[] _portList;
		private bool _supportNonIPAddress;
        /// <summary>
        /// Maps "address:port" to its ListViewItem. It is created only in the Load handler and only
        /// when MultiSelect is true, so the Add, Delete and Clear handlers rely on the multi-select
        /// layout having been loaded.
        /// </summary>
        private Hashtable _addressListTables;
		private string _messageBoxCaption;
		private string _address;
		private bool _enablePort;
		private bool _multiSelect;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.listView_Address = new System.Windows.Forms.ListView();
            this.columnHeader_Address = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader_Port = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uncheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ipAddressControl = new System.Windows.Forms.MaskedTextBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.label_Address = new System.Windows.Forms.Label();
            this.contextMenuStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Address
            // 
            this.listView_Address.CheckBoxes = true;
            this.listView_Address.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Address,
            this.columnHeader_Port});
            this.listView_Address.ContextMenuStrip = this.contextMenuStrip;
            this.listView_Address.FullRowSelect = true;
            this.listView_Address.HideSelection = false;
            this.listView_Address.Location = new System.Drawing.Point(12, 12);
            this.listView_Address.Name = "listView_Address";
            this.listView_Address.ShowItemToolTips = true;
            this.listView_Address.Size = new System.Drawing.Size(340, 174);
            this.listView_Address.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView_Address.TabIndex = 0;
            this.listView_Address.UseCompatibleStateImageBehavior = false;
            this.listView_Address.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_Address
            // 
            this.columnHeader_Address.Text = "Address/NetBIOS Name";
            this.columnHeader_Address.Width = 276;
            // 
            // columnHeader_Port
            // 
            this.columnHeader_Port.Text = "Port";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkToolStripMenuItem,
            this.checkAllToolStripMenuItem,
            this.toolStripSeparator1,
            this.uncheckToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.deleteToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(140, 148);
            // 
            // checkToolStripMenuItem
            // 
            this.checkToolStripMenuItem.Name = "checkToolStripMenuItem";
            this.checkToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.checkToolStripMenuItem.Text = "Check";
            this.checkToolStripMenuItem.Click += new System.EventHandler(this.checkToolStripMenuItem_Click);
            // 
            // checkAllToolStripMenuItem
            // 
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            this.checkAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.checkAllToolStripMenuItem.Text = "Check All";
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.checkAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // uncheckToolStripMenuItem
            // 
            this.uncheckToolStripMenuItem.Name = "uncheckToolStripMenuItem";
            this.uncheckToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.uncheckToolStripMenuItem.Text = "Uncheck";
            this.uncheckToolStripMenuItem.Click += new System.EventHandler(this.uncheckToolStripMenuItem_Click);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.uncheckAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(136, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ipAddressControl);
            this.panel1.Controls.Add(this.button_Add);
            this.panel1.Controls.Add(this.button_Cancel);
            this.panel1.Controls.Add(this.button_OK);
            this.panel1.Controls.Add(this.comboBox_Port);
            this.panel1.Controls.Add(this.label_Port);
            this.panel1.Controls.Add(this.label_Address);
            this.panel1.Location = new System.Drawing.Point(1, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(363, 101);
            this.panel1.TabIndex = 6;
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.Location = new System.Drawing.Point(133, 10);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.Size = new System.Drawing.Size(218, 22);
            this.ipAddressControl.TabIndex = 1;
            this.ipAddressControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ipAddressControl_KeyPress);
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(11, 63);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(96, 23);
            this.button_Add.TabIndex = 5;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(255, 63);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(96, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(133, 63);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(96, 23);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.FormatString = "N0";
            this.comboBox_Port.Items.AddRange(new object[] {
            "2000",
            "9100"});
            this.comboBox_Port.Location = new System.Drawing.Point(133, 37);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(218, 20);
            this.comboBox_Port.TabIndex = 2;
            this.comboBox_Port.Text = "9100";
            this.comboBox_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_Port_KeyPress);
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(9, 41);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(27, 12);
            this.label_Port.TabIndex = 7;
            this.label_Port.Text = "Port:";
            // 
            // label_Address
            // 
            this.label_Address.AutoSize = true;
            this.label_Address.Location = new System.Drawing.Point(9, 13);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new System.Drawing.Size(120, 12);
            this.label_Address.TabIndex = 6;
            this.label_Address.Text = "Address/NetBIOS Name:";
            // 
            // TCPSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 292);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.listView_Address);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TCPSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting LAN";
            this.Load += new System.EventHandler(this.TCPSettingForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;

		public string MessageBoxCaption
		{
			get { return _messageBoxCaption; }
			set { _messageBoxCaption = value; }
		}

		public string Address
		{
			get { return _address; }
			set { _address = value; }
		}

		public bool SupportNonIPAddress
		{
			get
			{
				return _supportNonIPAddress;
			}
			// The setter writes control text, so it can only run after InitializeComponent has
			// created listView_Address and label_Address.
			set
			{
				_supportNonIPAddress = value;

				if( !value )
				{
					listView_Address.Columns[0].Text = "IP Address";
					label_Address.Text = "IP Address:";
				}
				else
				{
					listView_Address.Columns[0].Text = "Address/Host Name";
					label_Address.Text = "Address/Host Name:";
				}
			}
		}

		public int Port
		{
			get
			{
				return _port;
			}
			set
			{
				// Accepts 0 through 65535 inclusive; for example, 65536 or -1 throws
				// BarcodePrinterIllegalArgumentException and leaves the old port in place.
				if( 0 <= value && value <= 65535 )
					_port = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		public int[] PortList
		{
			get
			{
				return _portList;
			}
			set
			{
				// Null is accepted and leaves the designer's port choices, 2000 and 9100, in the
				// combo box. Otherwise every entry must be in 0..65535 before any of them is
				// stored.
				if( null != value )
				{
					foreach( int port in value )
					{
						if( 0 > port || port > 65535 )
							throw new BarcodePrinterIllegalArgumentException();
					}
				}

				_portList = value;
			}
		}

		public bool EnablePort
		{
			get { return _enablePort; }
			set { _enablePort = value; }
		}

		public bool MultiSelect
		{
			get { return _multiSelect; }
			set { _multiSelect = value; }
		}

        /// <summary>
        /// InitializeComponent must run first, because the SupportNonIPAddress setter relabels
        /// controls that it creates.
        /// </summary>
        public TCPSettingForm()
		{
			InitializeComponent();

			MessageBoxCaption = "";
			MultiSelect = true;
			EnablePort = true;
			SupportNonIPAddress = false;
			Reset();
		}

		private void SetListViewItemCheck( bool isCheck )
		{
			listView_Address.BeginUpdate();
			// Counts down, decrementing before use; with 3 selected rows it sets indices 2, 1 and
			// 0. BeginUpdate/EndUpdate repaint once at the end.
			for( int index = listView_Address.SelectedItems.Count ; 0 != index ; )
			{
				index--;
				listView_Address.SelectedItems[index].Checked = isCheck;
			}
			listView_Address.EndUpdate();
		}

		private void SetListViewItemCheckAll( bool isCheck )
		{
			int index = listView_Address.Items.Count;

			listView_Address.BeginUpdate();
			while( 0 != index )
			{
				index--;
				listView_Address.Items[index].Checked = isCheck;
			}
			listView_Address.EndUpdate();
		}

		public void Reset()
		{
            Address = "0.0.0.0";
			AddressList = null;
			Port = 9100;
		}

		private void TCPSettingForm_Load(object sender, System.EventArgs e)
		{
			// Any exception here ends loading silently. For example, two AddressList entries with
			// the same address and port make Hashtable.Add throw, so the entries after them are
			// not shown.
			try
			{
				ipAddressControl.Text = Address;
				comboBox_Port.Text = Port.ToString();
				comboBox_Port.Enabled = EnablePort;

				if( null != PortList )
				{
					comboBox_Port.BeginUpdate();
					comboBox_Port.Items.Clear();
					foreach( int port in PortList )
						comboBox_Port.Items.Add( ((ushort)port).ToString() );
					comboBox_Port.EndUpdate();
				}

				if( MultiSelect )
				{
					_addressListTables = new Hashtable();

					if( null != AddressList )
					{
						listView_Address.BeginUpdate();
                        for (var index = 0; index < AddressList.Count(); index++)
						{
							System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
							item.Text = AddressList[index].Address;
							item.Checked = AddressList[index].Checked;
							item.SubItems.Add( AddressList[index].Port.ToString() );
							listView_Address.Items.Add( item );

							// Uses the same key format as the Add and Delete handlers, so that
							// rows loaded here are found as duplicates and removed correctly
							// later.
							string key = AddressList[index].Address + ":" + AddressList[index].Port.ToString();
							_addressListTables.Add( key, item );
						}
						listView_Address.EndUpdate();
					}
				}
				else
				{
					System.Drawing.Size size = this.Size;
					System.Drawing.Point panel1Location = panel1.Location;

					listView_Address.Visible = false;
					// Hides the list and moves the panel to the top, shrinking the window by the
					// panel's former Y offset (192 pixels in the designer layout).
					size.Height -= panel1Location.Y;
					panel1Location.Y = 0;
					panel1.Location = panel1Location;

					this.Size = size;
					button_Add.Visible = false;
				}
			}
			catch
			{
			}
		}

		private void ipAddressControl_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( !SupportNonIPAddress )
			{
				// Allows the characters of IPv4 and IPv6 text: digits, hex letters, ':', '.' and
				// '%' for a scope id. Control characters such as Backspace also pass.
				if( char.IsDigit( e.KeyChar ) ||
					':' == e.KeyChar ||
					'.' == e.KeyChar ||
					'%' == e.KeyChar ||
					'a' <= e.KeyChar && e.KeyChar <= 'f' ||
					'A' <= e.KeyChar && e.KeyChar <= 'F' )
					e.Handled = false;
				else if( char.IsControl( e.KeyChar ) )
					e.Handled = false;
				else
					e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}

		private void comboBox_Port_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if( char.IsDigit( e.KeyChar ) )
			{
                var aComboBox = (ComboBox)sender;
				string value = aComboBox.Text;
				// Builds the text that would result from replacing the selection with the typed
				// digit. For example, "910" plus "0" gives 9100 and is accepted, while "65535"
				// plus "0" gives 655350 and is rejected.
				value = value.Remove( aComboBox.SelectionStart, aComboBox.SelectionLength );
				value = value.Insert( aComboBox.SelectionStart, e.KeyChar.ToString() );

				int intValue;
				if( int.TryParse( value, out intValue ) && 0 <= intValue && intValue <= 65535 )
					e.Handled = false;
				else
					e.Handled = true;
			}
			else if( char.IsControl( e.KeyChar ) )
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void button_Add_Click(object sender, System.EventArgs e)
		{
            // Stays IPAddress.None when parsing fails but non-IP names are allowed; the typed text
            // is then stored as it is.
            var address = IPAddress.None;

            // 1. Data validation.

            try
			{
                address = IPAddress.Parse( ipAddressControl.Text );
            }
			catch
			{
				if( !SupportNonIPAddress )
				{
					MessageBox.Show( "Only IPv4 or IPv6 supported, please input again.", MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
					ipAddressControl.Focus();
					return;
				}
			}

			try
			{
				// Base-10 parse; an empty or non-numeric text throws and lands in the same message
				// as an out-of-range value.
				int port = System.Convert.ToInt32( comboBox_Port.Text, 10 );
				if( 0 > port || port > 65535 )
				{
					throw new Exception();
				}
			}
			catch
			{
				MessageBox.Show( string.Format( "The range of the port is 0-{0}, please input again.", (ushort)65535 ), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
				comboBox_Port.Focus();
				return;
			}

			// 2. Change packed IPv6 zeros to compressed IPv6 zeros.

            if ( !IPAddress.None.Equals(address) )
            {
                ipAddressControl.Text = TCPConnection.IPAddressNonTransitional(true, address);
            }
				
			// 3. Add into list box.

			var listViewKey = ipAddressControl.Text + ":" + comboBox_Port.Text;
			// An existing address:port pair makes Add do nothing, without a message.
			if( _addressListTables.ContainsKey( listViewKey ) )
				return;

            var item = new ListViewItem();
			// New rows start checked.
			item.Checked = true;
			item.Text = ipAddressControl.Text;
			item.SubItems.Add( comboBox_Port.Text );
			listView_Address.Items.Add( item );

			_addressListTables.Add( listViewKey, item );
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
            int port;
            var address = IPAddress.None;

            // 1. Data validation.

            try
			{
				address = IPAddress.Parse( ipAddressControl.Text );
			}
			catch
			{
				if( !SupportNonIPAddress )
				{
					MessageBox.Show( "Only IPv4 or IPv6 supported, please input again.", MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
					ipAddressControl.Focus();
					return;
				}
			}

			try
			{
				port = System.Convert.ToInt32( comboBox_Port.Text, 10 );
				if( 0 > port || port > 65535 )
				{
					throw new Exception();
				}
			}
			catch
			{
				MessageBox.Show( string.Format( "The range of the port is 0-{0}, please input again.", (ushort)65535 ), MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1 );
				comboBox_Port.Focus();
				return;
			}

			// 2. Change packed IPv6 zeros to compressed IPv6 zeros.

			if( !IPAddress.None.Equals( address ) )
				ipAddressControl.Text = TCPConnection.IPAddressNonTransitional( true, address );
				
			// 3. Update Class parameters.

			Address = ipAddressControl.Text;
			// The port text was already validated above, so the Port setter will not throw here.
			Port = System.Convert.ToInt32( comboBox_Port.Text, 10 );

			// Array.Resize also works when AddressList is null and creates a new array. Every slot
			// is then overwritten, so the result follows the ListView's ascending sort order, not
			// the order the rows were added.
			Array.Resize( ref AddressList, listView_Address.Items.Count );
			for(var index = 0; index < listView_Address.Items.Count; index++)
			{
                AddressList[index] = new TCPDialog.TCPListItem();
				AddressList[index].Address = listView_Address.Items[index].Text;
				AddressList[index].Checked = listView_Address.Items[index].Checked;
				// Column 1 holds text that came either from an int in AddressList or from a port
				// validated by Add, so it parses.
				AddressList[index].Port = System.Convert.ToInt32( listView_Address.Items[index].SubItems[1].Text, 10 );
			}

			// 4. Return OK to parent.

			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		private void checkToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetListViewItemCheck( true );
		}

		private void checkAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetListViewItemCheckAll( true );
		}

		private void uncheckToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetListViewItemCheck( false );
		}

		private void uncheckAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SetListViewItemCheckAll( false );
		}

		private void deleteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			listView_Address.BeginUpdate();
            // Each pass removes the first selected row, which shrinks SelectedIndices. The count
            // is captured once and used only as a number of passes.
            for (var index = listView_Address.SelectedIndices.Count; 0 != index;)
            {
                var item = listView_Address.Items[listView_Address.SelectedIndices[0]];
                var listViewKey = item.Text + ":" + item.SubItems[1].Text;
                _addressListTables.Remove( listViewKey );
                listView_Address.Items.RemoveAt( listView_Address.SelectedIndices[0] );
                index--;
            }
		    listView_Address.EndUpdate();
		}

		private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Clearing happens unless the user answers No.
			if( MessageBox.Show( "Are you sure to clear list?", MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 )
                == DialogResult.No )
                return;

            listView_Address.Items.Clear();
			// The key table is cleared together with the rows, so that earlier pairs can be added
			// again.
			_addressListTables.Clear();
		}
	}
}

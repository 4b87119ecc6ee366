using System;
using System.Windows.Forms;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Dialog that lists ports or devices, one row each, and lets the user pick one. The USB and
    /// LPT dialogs fill it; SelectedIndex is the row chosen (-1 for none).
    /// </summary>
    internal class PortListForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView listView_Port;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        /// <summary>
        /// -1 means no row is chosen.
        /// </summary>
        private int _selectedIndex = -1;

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; }
        }

        public PortListForm(params string[] columns)
        {
            InitializeComponent();
            foreach (string column in columns)
            {
                // Each column gets an equal share of the list's client width, less 2 pixels. With
                // two columns each gets half the width minus 2. With no columns the loop does not
                // run, so nothing is divided by zero.
                listView_Port.Columns.Add(column, listView_Port.ClientSize.Width / columns.Length - 2);
            }
        }

        private void InitializeComponent()
        {
            this.listView_Port = new System.Windows.Forms.ListView();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView_Port
            // 
            this.listView_Port.FullRowSelect = true;
            this.listView_Port.HideSelection = false;
            this.listView_Port.MultiSelect = false;
            this.listView_Port.Location = new System.Drawing.Point(12, 12);
            this.listView_Port.Name = "listView_Port";
            this.listView_Port.Size = new System.Drawing.Size(440, 180);
            this.listView_Port.TabIndex = 0;
            this.listView_Port.View = System.Windows.Forms.View.Details;
            this.listView_Port.DoubleClick += new System.EventHandler(this.button_OK_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(254, 202);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(96, 23);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(356, 202);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(96, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "Cancel";
            // 
            // PortListForm
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(464, 237);
            this.Controls.Add(this.listView_Port);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PortListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PortListForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the rows; each row holds one text per column.
        /// </summary>
        public void SetRows(string[][] rows)
        {
            // BeginUpdate and EndUpdate hold off redrawing until every row has been added.
            listView_Port.BeginUpdate();
            listView_Port.Items.Clear();
            foreach (string[] row in rows)
            {
                listView_Port.Items.Add(new ListViewItem(row));
            }
            listView_Port.EndUpdate();
        }

        private void PortListForm_Load(object sender, EventArgs e)
        {
            // An index out of range, including the -1 from Array.IndexOf, leaves nothing selected.
            if (0 <= _selectedIndex && _selectedIndex < listView_Port.Items.Count)
            {
                listView_Port.Items[_selectedIndex].Selected = true;
                listView_Port.Items[_selectedIndex].EnsureVisible();
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Without a row chosen the dialog stays open.
            if (0 == listView_Port.SelectedIndices.Count)
            {
                return;
            }
            // MultiSelect is off, so there is at most one selected index.
            _selectedIndex = listView_Port.SelectedIndices[0];
            // Setting DialogResult closes the modal form. A double click on a row and the Enter
            // key also come through here.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}

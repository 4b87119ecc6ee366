namespace Common_Method
{
    partial class ProgressForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_Status = new System.Windows.Forms.Label();
            this.label_Other = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.listBox_Message = new System.Windows.Forms.ListBox();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Status
            // 
            this.label_Status.AutoEllipsis = true;
            this.label_Status.Location = new System.Drawing.Point(12, 9);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(360, 18);
            this.label_Status.TabIndex = 0;
            // 
            // label_Other
            // 
            this.label_Other.Location = new System.Drawing.Point(378, 9);
            this.label_Other.Name = "label_Other";
            this.label_Other.Size = new System.Drawing.Size(194, 18);
            this.label_Other.TabIndex = 1;
            this.label_Other.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 30);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(560, 20);
            this.progressBar.TabIndex = 2;
            // 
            // listBox_Message
            // 
            this.listBox_Message.HorizontalScrollbar = true;
            this.listBox_Message.IntegralHeight = false;
            this.listBox_Message.Location = new System.Drawing.Point(12, 58);
            this.listBox_Message.Name = "listBox_Message";
            this.listBox_Message.Size = new System.Drawing.Size(560, 200);
            this.listBox_Message.TabIndex = 3;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(497, 266);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 301);
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.label_Other);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.listBox_Message);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.Label label_Other;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ListBox listBox_Message;
        private System.Windows.Forms.Button button_Cancel;
    }
}

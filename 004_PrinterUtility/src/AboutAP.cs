using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Printer_Utility
{
	/// <summary>
	/// The About box: the logo, the program's title, version and copyright, read from the same
	/// assembly attributes that FormMain reads.
	/// </summary>
	public class AboutAP : Form
	{
		private PictureBox pictureBox_Logo;
		private Label label_Title;
		private Label label_Version;
		private Label label_Copyright;
		private Button button_OK;

		public AboutAP()
		{
			// This must run first, because it creates the labels and picture box that the lines
			// below assign to.
			InitializeComponent();

			Assembly assembly = Assembly.GetExecutingAssembly();
			AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			// A missing or empty title attribute falls back to the assembly's simple name.
			string titleText = (title != null && title.Title != "") ? title.Title : assembly.GetName().Name;

			this.Text = "About " + titleText;
			this.label_Title.Text = titleText;
			this.label_Version.Text = "Version " + assembly.GetName().Version.ToString();
			this.label_Copyright.Text = (copyright != null) ? copyright.Copyright : "";
			this.pictureBox_Logo.Image = Properties.Resources.IXLERA_logo;
		}

		/// <summary>
		/// OK is both the accept and the cancel button, so Enter and Esc both close the dialog with
		/// OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox_Logo = new PictureBox();
			this.label_Title = new Label();
			this.label_Version = new Label();
			this.label_Copyright = new Label();
			this.button_OK = new Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBox_Logo
			//
			this.pictureBox_Logo.Location = new Point(12, 12);
			this.pictureBox_Logo.Name = "pictureBox_Logo";
			this.pictureBox_Logo.Size = new Size(120, 120);
			this.pictureBox_Logo.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox_Logo.TabStop = false;
			//
			// label_Title
			//
			this.label_Title.AutoSize = true;
			this.label_Title.Font = new Font(this.Font, FontStyle.Bold);
			this.label_Title.Location = new Point(150, 20);
			this.label_Title.Name = "label_Title";
			//
			// label_Version
			//
			this.label_Version.AutoSize = true;
			this.label_Version.Location = new Point(150, 50);
			this.label_Version.Name = "label_Version";
			//
			// label_Copyright
			//
			this.label_Copyright.AutoSize = true;
			this.label_Copyright.Location = new Point(150, 80);
			this.label_Copyright.Name = "label_Copyright";
			//
			// button_OK
			//
			this.button_OK.DialogResult = DialogResult.OK;
			this.button_OK.Location = new Point(287, 112);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new Size(75, 23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			//
			// AboutAP
			//
			this.AcceptButton = this.button_OK;
			this.CancelButton = this.button_OK;
			this.ClientSize = new Size(374, 147);
			this.Controls.Add(this.pictureBox_Logo);
			this.Controls.Add(this.label_Title);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.label_Copyright);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutAP";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Logo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

// Stand-in replacement for the outside PasswordTextBox library, which no package registry here serves.
// Written from the program's designers: a TextBox that masks what it holds, with a Delay in milliseconds.
using System;
using System.Windows.Forms;

namespace Password
{
	/// <summary>
	/// A TextBox that shows its text masked. While the user types, the text stays readable until Delay ms
	/// have passed since the last key (or focus leaves); then it is masked again. Text holds the real characters.
	/// </summary>
	public class PasswordTextBox : TextBox
	{
		private const char Mask = '*';
		private readonly Timer timer = new Timer();

		public PasswordTextBox()
		{
			PasswordChar = Mask;
			timer.Tick += (sender, e) => MaskNow();
		}

		/// <summary>Milliseconds typed text stays readable; 0 or less keeps it masked all the time.</summary>
		public int Delay { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// The form's own KeyPress handlers run first and may reject the key.
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || Delay <= 0 || ReadOnly) return;
			PasswordChar = '\0';
			timer.Stop();
			timer.Interval = Delay;
			timer.Start();
		}

		protected override void OnLeave(EventArgs e)
		{
			MaskNow();
			base.OnLeave(e);
		}

		private void MaskNow()
		{
			timer.Stop();
			PasswordChar = Mask;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) timer.Dispose();
			base.Dispose(disposing);
		}
	}
}

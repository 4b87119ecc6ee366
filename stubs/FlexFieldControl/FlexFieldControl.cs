// Stand-in replacement for the outside FlexFieldControl library, which no package registry here serves.
// Written from the program's designers and pages: an address editor whose Text holds the address.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FlexFieldControlLib
{
	/// <summary>
	/// Edits an address made of FieldCount fields joined by a separator ("192.168.0.1", "00:11:22:33:44:55")
	/// in one borderless TextBox inside the control's own border. Typing is limited to the field digits and the
	/// separator, and to FieldCount full fields.
	/// </summary>
	public class FlexFieldControl : UserControl
	{
		private readonly TextBox textBox = new TextBox();
		private readonly char separator;
		private readonly int fieldLength;
		private readonly int radix;
		private int fieldCount;
		private bool autoHeight;

		protected FlexFieldControl(char separator, int fieldLength, int radix, int fieldCount)
		{
			this.separator = separator;
			this.fieldLength = fieldLength;
			this.radix = radix;
			textBox.BorderStyle = BorderStyle.None;
			textBox.Dock = DockStyle.Fill;
			textBox.KeyPress += FieldKeyPress;
			textBox.TextChanged += (sender, e) => OnTextChanged(e);
			Controls.Add(textBox);
			FieldCount = fieldCount;
		}

		/// <summary>The address as typed or set, fields joined by the separator.</summary>
		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return textBox.Text; }
			set { textBox.Text = value; }
		}

		/// <summary>Number of fields; the typed text holds at most this many full fields and their separators.</summary>
		public int FieldCount
		{
			get { return fieldCount; }
			set
			{
				if (value < 1) throw new ArgumentOutOfRangeException(nameof(value));
				fieldCount = value;
				textBox.MaxLength = value * fieldLength + value - 1;
			}
		}

		public bool ReadOnly
		{
			get { return textBox.ReadOnly; }
			set { textBox.ReadOnly = value; }
		}

		/// <summary>When true, Tab and Shift+Tab move between fields, leaving the control only from the last (first) field.</summary>
		public bool AllowInternalTab { get; set; }

		/// <summary>When true, the control's height follows the text height of its font.</summary>
		public bool AutoHeight
		{
			get { return autoHeight; }
			set
			{
				autoHeight = value;
				if (value) Height = Height;
			}
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (autoHeight) height = textBox.PreferredHeight + (Height - ClientSize.Height);
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (autoHeight) Height = Height;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			textBox.BackColor = BackColor;
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (AllowInternalTab && (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift)))
			{
				string text = textBox.Text;
				int caret = textBox.SelectionStart;
				// Start of the field to select: after the next separator, or the field before the current one;
				// -1 when there is none and the key leaves the control as usual.
				int start;
				if (keyData == Keys.Tab)
				{
					int next = text.IndexOf(separator, caret);
					start = next < 0 ? -1 : next + 1;
				}
				else
				{
					int current = caret == 0 ? 0 : text.LastIndexOf(separator, caret - 1) + 1;
					start = current == 0 ? -1 : current < 2 ? 0 : text.LastIndexOf(separator, current - 2) + 1;
				}
				if (start >= 0)
				{
					int end = text.IndexOf(separator, start);
					textBox.Select(start, (end < 0 ? text.Length : end) - start);
					return true;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		private void FieldKeyPress(object sender, KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if (char.IsControl(c) || c == separator) return;
			bool digit = radix == 16 ? Uri.IsHexDigit(c) : c >= '0' && c <= '9';
			e.Handled = !digit;
		}
	}
}

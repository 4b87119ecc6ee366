/*
 * A modal WinForms dialog for editing serial port settings: port, baud rate, data bits, parity,
 * stop bits and handshake. The caller sets the value properties, the allowed-value lists and the
 * Enabled/Visible flags before showing the form, because the Load handler reads them to fill the
 * combo boxes. In Load, each value is kept only if its combo box offers it; otherwise a preferred
 * default is used, or else the first item. The OK button parses the combo box texts back into the
 * properties, which revalidate them, and sets DialogResult. The Default button calls Reset, which
 * re-picks defaults from whatever the combo boxes hold.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.ComponentModel;

using Marshal = System.Runtime.InteropServices.Marshal;
using System.Drawing;

namespace BarcodePrinter_API.Comm
{
	class SerialSettingForm : System.Windows.Forms.Form
	{
		#region Port name
		/// <summary>
		/// Holds the real device id, such as "COM3", never the merged id and friendly-name display
		/// text that the combo box shows.
		/// </summary>
		private string _portName;
		/// <summary>
		/// Port ids from EnumPort, in the same order as the port combo box items added in Load, so
		/// an item index is also an index here; it stays empty until Load runs.
		/// </summary>
		string[] _deviceIdList;

		/// <summary>設定ポート名</summary>
		public string PortName
		{
			get
			{
				return _portName;
			}
			set
			{
				// IndexOf returning 0 means the value starts with "COM", so "COM3" is accepted and
				// "XCOM3" throws; a null value makes IndexOf throw before the check.
				if (0 == value.IndexOf(@"COM"))
					_portName = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}
		#endregion

		#region FriendlyName
		/// <summary>
		/// Stays "" unless OK is pressed with FriendyNameVisible true and the chosen text matches a
		/// listed port.
		/// </summary>
		string _friendyName;
		bool _friendyNameVisible;
		/// <summary>
		/// Friendly names from EnumPort, read at the same index as _deviceIdList.
		/// </summary>
		string[] _friendyNameList;

		/// <summary>フレンドリーネーム</summary>
		public string FriendyName
		{
			get
			{
				return _friendyName;
			}
		}

		/// <summary>ポートIDとフレンドリーネームを表示する。</summary>
		public bool FriendyNameVisible
		{
			get
			{
				return _friendyNameVisible;
			}
			set
			{
				_friendyNameVisible = value;
			}
		}
		#endregion


		#region Enabled and Visible

		/// <summary>PortNameが有効なら、true。</summary>
		public bool PortNameEnabled { get; set; }

		/// <summary>PortNameが可視なら、true。</summary>
		public bool PortNameVisible { get; set; }

		/// <summary>BaudRateが有効なら、true。</summary>
		public bool BaudRateEnabled { get; set; }

		/// <summary>BaudRateが可視なら、true。</summary>
		public bool BaudRateVisible { get; set; }

		/// <summary>DataBitsが有効なら、true。</summary>
		public bool DataBitsEnabled { get; set; }

		/// <summary>DataBitsが可視なら、true。</summary>
		public bool DataBitsVisible { get; set; }

		/// <summary>Parityが有効なら、true。</summary>
		public bool ParityEnabled { get; set; }

		/// <summary>Parityが可視なら、true。</summary>
		public bool ParityVisible { get; set; }

		/// <summary>StopBitsが有効なら、true。</summary>
		public bool StopBitsEnabled { get; set; }

		/// <summary>StopBitsが可視なら、true。</summary>
		public bool StopBitsVisible { get; set; }

		/// <summary>Handshakeが有効なら、true。</summary>
		public bool HandshakeEnabled { get; set; }

		/// <summary>Handshakeが可視なら、true。</summary>
		public bool HandshakeVisible { get; set; }

		#endregion

		#region Base serial settings
		int _baudRate;
		/// <summary>
		/// Built-in baud rates, stored into BaudRateList by the constructor and used by Load when
		/// the list is null.
		/// </summary>
		int[] iBaudRate = { 110, 300, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 
							115200, 230400, 460800, 921600 };

		/// <summary>通信速度。</summary>
		public int BaudRate
		{
			get
			{
				return _baudRate;
			}
			set
			{
				// Only positive rates pass; 0 or a negative rate throws and leaves the previous
				// value.
				if (0 < value)
					_baudRate = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		int[] _baudRateList;

		/// <summary>ボーレート一覧。</summary>
		public int[] BaudRateList
		{
			get
			{
				return _baudRateList;
			}
			set
			{
				// Every element is checked before the array is stored, so a rejected array leaves
				// the earlier list in place.
				foreach (int i in value)
				{
					if (0 >= i)
					throw new BarcodePrinterIllegalArgumentException();
				}
				_baudRateList = value;
			}
		}

		int _dataBits;
		int[] iDataBits = { 5, 6, 7, 8 };

		/// <summary>データビット長。</summary>
		public int DataBits
		{
			get
			{
				return _dataBits;
			}
			set
			{
				// Accepts 5 through 8 inclusive; 4 or 9 throws.
				if (5 <= value && value <= 8)
					_dataBits = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		int[] _dataBitsList;

		/// <summary>データビット長。</summary>
		public int[] DataBitsList
		{
			get
			{
				return _dataBitsList;
			}
			set
			{
				foreach (int i in value)
				{
					if (5 > i || i > 8)
						throw new BarcodePrinterIllegalArgumentException();
				}
				_dataBitsList = value;
			}
		}

		SerialParity _parity;

		/// <summary>パリティ。</summary>
		public SerialParity Parity
		{
			get
			{
				return _parity;
			}
			set
			{
				// IsDefined rejects integers cast to the enum that match no named member, such as
				// (SerialParity)99.
				if (Enum.IsDefined(typeof(SerialParity), value))
					_parity = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		SerialParity[] _parityList;

		/// <summary>パリティ。</summary>
		public SerialParity[] ParityList
		{
			get
			{
				return _parityList;
			}
			set
			{
				foreach (SerialParity i in value)
				{
					if (!Enum.IsDefined(typeof(SerialParity), i))
						throw new BarcodePrinterIllegalArgumentException();
				}
				_parityList = value;
			}
		}

		SerialStopBits _stopBits;

		/// <summary>ストップビット長。</summary>
		public SerialStopBits StopBits
		{
			get
			{
				return _stopBits;
			}
			set
			{
				if (Enum.IsDefined(typeof(SerialStopBits), value))
					_stopBits = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		SerialStopBits[] _stopBitsList;

		/// <summary>ストップビット長</summary>
		public SerialStopBits[] StopBitsList
		{
			get
			{
				return _stopBitsList;
			}
			set
			{
				foreach (SerialStopBits i in value)
				{
					if (!Enum.IsDefined(typeof(SerialStopBits), i))
						throw new BarcodePrinterIllegalArgumentException();
				}
				_stopBitsList = value;
			}
		}

		SerialHandshake _handshake;

		/// <summary>ハンドシェーク。</summary>
		public SerialHandshake Handshake
		{
			get
			{
				return _handshake;
			}
			set
			{
				if (Enum.IsDefined(typeof(SerialHandshake), value))
					_handshake = value;
				else
					throw new BarcodePrinterIllegalArgumentException();
			}
		}

		SerialHandshake[] _handshakeList;

		/// <summary>ハンドシェイク</summary>
		public SerialHandshake[] HandshakeList
		{
			get
			{
				return _handshakeList;
			}
			set
			{
				foreach (SerialHandshake i in value)
				{
					if (!Enum.IsDefined(typeof(SerialHandshake), i))
						throw new BarcodePrinterIllegalArgumentException();
				}
				_handshakeList = value;
			}
		}

		#endregion

		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Default;
		private System.Windows.Forms.Button button_Cancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label label_PortName;
		private System.Windows.Forms.Label label_BaudRate;
		private System.Windows.Forms.ComboBox comboBox_PortName;
		private System.Windows.Forms.ComboBox comboBox_BaudRate;
		private System.Windows.Forms.Label label_Parity;
		private System.Windows.Forms.ComboBox comboBox_Parity;
		private System.Windows.Forms.Label label_DataBits;
		private System.Windows.Forms.ComboBox comboBox_DataBits;
		private System.Windows.Forms.Label label_StopBits;
		private System.Windows.Forms.ComboBox comboBox_StopBits;
		private System.Windows.Forms.Label label_Handshake;
		private System.Windows.Forms.ComboBox comboBox_Handshake;
		private Panel panel1;

		/// <summary>
		/// Constractor.
		/// This call is required by the Windows Form Designer.
		/// </summary>
		public SerialSettingForm()
		{
			// Must run first: Reset at the end of the constructor reads the combo boxes' Items,
			// which exist only after this call.
			InitializeComponent();

			// Empty arrays let IndexOfPortName return -1 and keep the loops working before Load
			// has enumerated ports.
			_deviceIdList = new string[0];

			_friendyName = "";
			_friendyNameVisible = false;
			_friendyNameList = new string[0];

			PortNameEnabled = true;
			BaudRateEnabled = true;
			DataBitsEnabled = true;
			ParityEnabled = true;
			StopBitsEnabled = true;
			HandshakeEnabled = true;

			PortNameVisible = true;
			BaudRateVisible = true;
			DataBitsVisible = true;
			ParityVisible = true;
			StopBitsVisible = true;
			HandshakeVisible = true;

			// These two go through the validating setters; the three enum lists below are written
			// straight into their fields.
			BaudRateList = iBaudRate;
			DataBitsList = iDataBits;

			// Array.Resize on a null field creates a new five-element array, which is then filled
			// in the order the combo box will show.
			Array.Resize(ref _parityList, 5);
			_parityList[0] = SerialParity.None;
			_parityList[1] = SerialParity.Odd;
			_parityList[2] = SerialParity.Even;
			_parityList[3] = SerialParity.Mark;
			_parityList[4] = SerialParity.Space;

			Array.Resize(ref _stopBitsList, 4);
			_stopBitsList[0] = SerialStopBits.None;
			_stopBitsList[1] = SerialStopBits.One;
			_stopBitsList[2] = SerialStopBits.Two;
			_stopBitsList[3] = SerialStopBits.OnePointFive;

			Array.Resize(ref _handshakeList, 4);
			_handshakeList[0] = SerialHandshake.None;
			_handshakeList[1] = SerialHandshake.XOnXOff;
			_handshakeList[2] = SerialHandshake.RequestToSend;
			_handshakeList[3] = SerialHandshake.RequestToSendXOnXOff;

			// At this point every combo box is empty, so Reset takes its fixed defaults: 9600, 8,
			// None, One and None.
			Reset();
		}

		/// <summary>
		/// Builds the port combo box text for one index: with FriendyNameVisible, id "COM3" and
		/// name "X" give "COM3 : X"; otherwise just "COM3".
		/// </summary>
		string MerageDeviceIdAndFriendyName(int index)
		{
			if (FriendyNameVisible)
			{
				return _deviceIdList[index] + " : " + _friendyNameList[index];
			}
			else
			{
				return _deviceIdList[index];
			}
		}

		/// <summary>
		/// Shows a port in the combo box, using the merged display text when the name is a known
		/// device id so that it matches an item exactly.
		/// </summary>
		void SetComboBoxPortName(string portName)
		{
			int i = IndexOfPortName(portName);
			if (-1 == i)
			{
				comboBox_PortName.Text = portName; // フレンドリーネームを指定するとここではマッチしない。
			}
			else
			{
				comboBox_PortName.Text = MerageDeviceIdAndFriendyName(i);
			}
		}


		/// <summary>
		/// Linear search with ordinal, case-sensitive string.Equals; returns the first matching
		/// index, or -1 when nothing matches or the list is empty.
		/// </summary>
		int IndexOfPortName(string portName)
		{
			int i = 0;
			foreach (string id in _deviceIdList)
			{
				bool isMatch = id.Equals(portName);
				if (isMatch)
				{
					return i;
				}
				++i;
			}
			return -1;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		public void Reset()
		{
			// Each setting prefers its fixed default when its combo box is empty or offers that
			// default, and otherwise takes the combo box's first item; the chosen values are then
			// written into the combo box texts.
			PortName = @"COM1";
			if (0 == comboBox_BaudRate.Items.Count)
			{
				BaudRate = 9600;
			}
			else
			{
				// Baud and data-bit items are stored as strings, so the default is looked up as
				// the string "9600"; the enum combo boxes below hold enum values and are searched
				// with the value itself.
				if (comboBox_BaudRate.Items.Contains(9600.ToString()))
					BaudRate = 9600;
				else
					BaudRate = Convert.ToInt32(comboBox_BaudRate.Items[0].ToString(), 10);
			}
			if (0 == comboBox_DataBits.Items.Count)
			{
				DataBits = 8;
			}
			else
			{
				if (comboBox_DataBits.Items.Contains(8.ToString()))
					DataBits = 8;
				else
					DataBits = Convert.ToInt32(comboBox_DataBits.Items[0].ToString(), 10);
			}
			if (0 == comboBox_Parity.Items.Count)
			{
				Parity = SerialParity.None;
			}
			else
			{
				if (comboBox_Parity.Items.Contains(SerialParity.None))
					Parity = SerialParity.None;
				else
					Parity = (SerialParity)Enum.Parse(typeof(SerialParity), comboBox_Parity.Items[0].ToString(), true);
			}
			if (0 == comboBox_StopBits.Items.Count)
			{
				StopBits = SerialStopBits.One;
			}
			else
			{
				if (comboBox_StopBits.Items.Contains(SerialStopBits.One))
					StopBits = SerialStopBits.One;
				else
					StopBits = (SerialStopBits)Enum.Parse(typeof(SerialStopBits), comboBox_StopBits.Items[0].ToString(), true);
			}
			if (0 == comboBox_Handshake.Items.Count)
			{
				Handshake = SerialHandshake.None;
			}
			else
			{
				if (comboBox_Handshake.Items.Contains(SerialHandshake.None))
					Handshake = SerialHandshake.None;
				else
					Handshake = (SerialHandshake)Enum.Parse(typeof(SerialHandshake), comboBox_Handshake.Items[0].ToString(), true);
			}

			// The port goes through SetComboBoxPortName so that a known id is shown in its merged
			// form.
			SetComboBoxPortName(PortName);
			comboBox_BaudRate.Text = BaudRate.ToString();
			comboBox_DataBits.Text = DataBits.ToString();
			comboBox_Parity.Text = Parity.ToString();
			comboBox_StopBits.Text = StopBits.ToString();
			comboBox_Handshake.Text = Handshake.ToString();
		}

		/// <summary>
		/// Fills the combo boxes once, in order: port, baud rate, data bits, parity, stop bits and
		/// handshake. Each block adds the items, snaps the current value to one that is offered,
		/// sets the text and applies the Enabled/Visible flags, all between BeginUpdate and
		/// EndUpdate.
		/// </summary>
		private void SerialSettingForm_Load(object sender, System.EventArgs e)
		{
			comboBox_PortName.BeginUpdate();

			// Starts from the designer width and grows to the widest measured item, so a long
			// merged name is not cut off in the drop-down list.
			float max_width = comboBox_PortName.DropDownWidth;

			{
				// ポート名の収集
				string[] unusedList = new string[0];
				// Returns the port ids and fills _friendyNameList through the ref parameter; the
				// third list is not used afterwards.
				_deviceIdList = EnumPort.GetPortNames(EnumPort.SearchType.Serial, ref _friendyNameList, ref unusedList);

				using (System.Drawing.Graphics g = Graphics.FromHwnd(comboBox_PortName.Handle))
				{

					for (int i = 0; i < _deviceIdList.Count(); ++i)
					{
						string item = MerageDeviceIdAndFriendyName(i);
						comboBox_PortName.Items.Add(item);

						// 最大幅の決定
						SizeF len = g.MeasureString(item, comboBox_PortName.Font);
						max_width = Math.Max(max_width, len.Width);
					}

					g.Dispose();
				}
			}

			// The measured float width is truncated to whole pixels.
			comboBox_PortName.DropDownWidth = (int)max_width;
			// A preset port that was not enumerated falls back to "COM1", which is shown as raw
			// text when COM1 itself was not found.
			if (-1 == IndexOfPortName(PortName))
			{
				PortName = @"COM1";
			}
			SetComboBoxPortName(PortName);
			comboBox_PortName.Enabled = PortNameEnabled;
			comboBox_PortName.Visible = PortNameVisible;
			comboBox_PortName.EndUpdate();

			comboBox_BaudRate.BeginUpdate();
			if(null == this.BaudRateList)
			{
				foreach (int i in iBaudRate)
					comboBox_BaudRate.Items.Add(i.ToString());
			}
			else
			{
				foreach (int i in this.BaudRateList)
					comboBox_BaudRate.Items.Add(i.ToString());
			}

			// Example: with the list {19200, 38400} and BaudRate 9600, neither the current value
			// nor "9600" is offered, so BaudRate becomes 19200, the first item.
			if (!comboBox_BaudRate.Items.Contains(_baudRate.ToString()))
			{
				if (comboBox_BaudRate.Items.Contains(9600.ToString()))
					BaudRate = 9600;
				else
					BaudRate = Convert.ToInt32(comboBox_BaudRate.Items[0].ToString(), 10);
			}
			comboBox_BaudRate.Text = BaudRate.ToString();
			comboBox_BaudRate.Enabled = this.BaudRateEnabled;
			comboBox_BaudRate.Visible = this.BaudRateVisible;
			comboBox_BaudRate.EndUpdate();

			comboBox_DataBits.BeginUpdate();
			if (null == this.DataBitsList)
			{
				foreach (int i in iDataBits)
					comboBox_DataBits.Items.Add(i.ToString());
			}
			else
			{
				foreach (int i in this.DataBitsList)
					comboBox_DataBits.Items.Add(i.ToString());
			}

			if (!comboBox_DataBits.Items.Contains(_dataBits.ToString()))
			{
				if (comboBox_DataBits.Items.Contains(8.ToString()))
					DataBits = 8;
				else
					DataBits = Convert.ToInt32(comboBox_DataBits.Items[0].ToString(), 10);
			}
			comboBox_DataBits.Text = DataBits.ToString();
			comboBox_DataBits.Enabled = this.DataBitsEnabled;
			comboBox_DataBits.Visible = this.DataBitsVisible;
			comboBox_DataBits.EndUpdate();

			comboBox_Parity.BeginUpdate();
			if (null == this.ParityList)
			{
				this.comboBox_Parity.Items.Add(SerialParity.None);
				this.comboBox_Parity.Items.Add(SerialParity.Odd);
				this.comboBox_Parity.Items.Add(SerialParity.Even);
				this.comboBox_Parity.Items.Add(SerialParity.Mark);
				this.comboBox_Parity.Items.Add(SerialParity.Space);
			}
			else
			{
				foreach (SerialParity i in this.ParityList)
					this.comboBox_Parity.Items.Add(i);
			}

			// The parity items are enum values, so the stored value is compared directly and not
			// as text.
			if (!comboBox_Parity.Items.Contains(_parity))
			{
				if (comboBox_Parity.Items.Contains(SerialParity.None))
					Parity = SerialParity.None;
				else
					Parity = (SerialParity)Enum.Parse(typeof(SerialParity), comboBox_Parity.Items[0].ToString(), true);
			}
			comboBox_Parity.Text = Parity.ToString();
			comboBox_Parity.Enabled = this.ParityEnabled;
			comboBox_Parity.Visible = this.ParityVisible;
			comboBox_Parity.EndUpdate();

			comboBox_StopBits.BeginUpdate();
			if (null == this.StopBitsList)
			{
				this.comboBox_StopBits.Items.Add(SerialStopBits.None);
				this.comboBox_StopBits.Items.Add(SerialStopBits.One);
				this.comboBox_StopBits.Items.Add(SerialStopBits.Two);
				this.comboBox_StopBits.Items.Add(SerialStopBits.OnePointFive);
			}
			else
			{
				foreach (SerialStopBits i in this.StopBitsList)
					this.comboBox_StopBits.Items.Add(i);
			}

			if (!comboBox_StopBits.Items.Contains(_stopBits))
			{
				if (comboBox_StopBits.Items.Contains(SerialStopBits.One))
					StopBits = SerialStopBits.One;
				else
					StopBits = (SerialStopBits)Enum.Parse(typeof(SerialStopBits), comboBox_StopBits.Items[0].ToString(), true);
			}
			comboBox_StopBits.Text = StopBits.ToString();
			comboBox_StopBits.Enabled = this.StopBitsEnabled;
			comboBox_StopBits.Visible = this.StopBitsVisible;
			comboBox_StopBits.EndUpdate();

			comboBox_Handshake.BeginUpdate();
			if (null == this.HandshakeList)
			{
				this.comboBox_Handshake.Items.Add(SerialHandshake.None);
				this.comboBox_Handshake.Items.Add(SerialHandshake.XOnXOff);
				this.comboBox_Handshake.Items.Add(SerialHandshake.RequestToSend);
				this.comboBox_Handshake.Items.Add(SerialHandshake.RequestToSendXOnXOff);
			}
			else
			{
				foreach (SerialHandshake i in this.HandshakeList)
					this.comboBox_Handshake.Items.Add(i);
			}

			if (!comboBox_Handshake.Items.Contains(_handshake))
			{
				if (comboBox_Handshake.Items.Contains(SerialHandshake.None))
					Handshake = SerialHandshake.None;
				else
					Handshake = (SerialHandshake)Enum.Parse(typeof(SerialHandshake), comboBox_Handshake.Items[0].ToString(), true);
			}
			comboBox_Handshake.Text = Handshake.ToString();
			comboBox_Handshake.Enabled = this.HandshakeEnabled;
			comboBox_Handshake.Visible = this.HandshakeVisible;
			comboBox_Handshake.EndUpdate();
		}

		private void button_Default_Click(object sender, System.EventArgs e)
		{
			Reset();
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// The items were added in _deviceIdList order, so the index of the selected text maps
			// it back to the real id; when the text matches no item, PortName keeps its earlier
			// value.
			int index = this.comboBox_PortName.Items.IndexOf(this.comboBox_PortName.Text);
			// 実際のポート名に戻す
			if (-1 != index)
				this.PortName = _deviceIdList[index];

			// The friendly name is saved only when it was shown, because only then does the item
			// text contain it.
			if (FriendyNameVisible && -1 != index)
			{
				_friendyName = _friendyNameList[index]; // フレンドリーネームを保存
			}
			// The texts come from the items added in Load; the setters check the parsed values
			// again and throw when they are out of range.
			this.BaudRate = Convert.ToInt32(this.comboBox_BaudRate.Text, 10);
			this.DataBits = Convert.ToInt32(this.comboBox_DataBits.Text, 10);
			this.Parity = (SerialParity)Enum.Parse(typeof(SerialParity), this.comboBox_Parity.Text, true);
			this.StopBits = (SerialStopBits)Enum.Parse(typeof(SerialStopBits), this.comboBox_StopBits.Text, true);
			this.Handshake = (SerialHandshake)Enum.Parse(typeof(SerialHandshake), this.comboBox_Handshake.Text, true);

			// Setting DialogResult on a form shown with ShowDialog closes it and returns this
			// result to the caller.
			DialogResult = DialogResult.OK;
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose call, when disposing is
			// true; the base form's cleanup runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Default = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.label_PortName = new System.Windows.Forms.Label();
			this.label_BaudRate = new System.Windows.Forms.Label();
			this.comboBox_PortName = new System.Windows.Forms.ComboBox();
			this.comboBox_BaudRate = new System.Windows.Forms.ComboBox();
			this.label_Parity = new System.Windows.Forms.Label();
			this.comboBox_Parity = new System.Windows.Forms.ComboBox();
			this.label_DataBits = new System.Windows.Forms.Label();
			this.comboBox_DataBits = new System.Windows.Forms.ComboBox();
			this.label_StopBits = new System.Windows.Forms.Label();
			this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
			this.label_Handshake = new System.Windows.Forms.Label();
			this.comboBox_Handshake = new System.Windows.Forms.ComboBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(106, 256);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Default
			// 
			this.button_Default.Location = new System.Drawing.Point(12, 256);
			this.button_Default.Name = "button_Default";
			this.button_Default.Size = new System.Drawing.Size(80, 23);
			this.button_Default.TabIndex = 2;
			this.button_Default.Text = "Default";
			this.button_Default.UseVisualStyleBackColor = true;
			this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(200, 256);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(80, 23);
			this.button_Cancel.TabIndex = 1;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// label_PortName
			// 
			this.label_PortName.AutoSize = true;
			this.label_PortName.Location = new System.Drawing.Point(42, 19);
			this.label_PortName.Name = "label_PortName";
			this.label_PortName.Size = new System.Drawing.Size(54, 12);
			this.label_PortName.TabIndex = 1;
			this.label_PortName.Text = "Port Name";
			// 
			// label_BaudRate
			// 
			this.label_BaudRate.AutoSize = true;
			this.label_BaudRate.Location = new System.Drawing.Point(42, 54);
			this.label_BaudRate.Name = "label_BaudRate";
			this.label_BaudRate.Size = new System.Drawing.Size(54, 12);
			this.label_BaudRate.TabIndex = 2;
			this.label_BaudRate.Text = "Baud Rate";
			// 
			// comboBox_PortName
			// 
			this.comboBox_PortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_PortName.FormattingEnabled = true;
			this.comboBox_PortName.Location = new System.Drawing.Point(102, 16);
			this.comboBox_PortName.Name = "comboBox_PortName";
			this.comboBox_PortName.Size = new System.Drawing.Size(147, 20);
			this.comboBox_PortName.TabIndex = 3;
			// 
			// comboBox_BaudRate
			// 
			this.comboBox_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BaudRate.FormattingEnabled = true;
			this.comboBox_BaudRate.Location = new System.Drawing.Point(102, 51);
			this.comboBox_BaudRate.Name = "comboBox_BaudRate";
			this.comboBox_BaudRate.Size = new System.Drawing.Size(147, 20);
			this.comboBox_BaudRate.TabIndex = 4;
			// 
			// label_Parity
			// 
			this.label_Parity.AutoSize = true;
			this.label_Parity.Location = new System.Drawing.Point(64, 124);
			this.label_Parity.Name = "label_Parity";
			this.label_Parity.Size = new System.Drawing.Size(32, 12);
			this.label_Parity.TabIndex = 5;
			this.label_Parity.Text = "Parity";
			// 
			// comboBox_Parity
			// 
			this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Parity.FormattingEnabled = true;
			this.comboBox_Parity.Location = new System.Drawing.Point(102, 121);
			this.comboBox_Parity.Name = "comboBox_Parity";
			this.comboBox_Parity.Size = new System.Drawing.Size(147, 20);
			this.comboBox_Parity.TabIndex = 6;
			// 
			// label_DataBits
			// 
			this.label_DataBits.AutoSize = true;
			this.label_DataBits.Location = new System.Drawing.Point(49, 89);
			this.label_DataBits.Name = "label_DataBits";
			this.label_DataBits.Size = new System.Drawing.Size(47, 12);
			this.label_DataBits.TabIndex = 7;
			this.label_DataBits.Text = "Data Bits";
			// 
			// comboBox_DataBits
			// 
			this.comboBox_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBits.FormattingEnabled = true;
			this.comboBox_DataBits.Location = new System.Drawing.Point(102, 86);
			this.comboBox_DataBits.Name = "comboBox_DataBits";
			this.comboBox_DataBits.Size = new System.Drawing.Size(147, 20);
			this.comboBox_DataBits.TabIndex = 5;
			// 
			// label_StopBits
			// 
			this.label_StopBits.AutoSize = true;
			this.label_StopBits.Location = new System.Drawing.Point(49, 159);
			this.label_StopBits.Name = "label_StopBits";
			this.label_StopBits.Size = new System.Drawing.Size(47, 12);
			this.label_StopBits.TabIndex = 9;
			this.label_StopBits.Text = "Stop Bits";
			// 
			// comboBox_StopBits
			// 
			this.comboBox_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBits.FormattingEnabled = true;
			this.comboBox_StopBits.Location = new System.Drawing.Point(102, 156);
			this.comboBox_StopBits.Name = "comboBox_StopBits";
			this.comboBox_StopBits.Size = new System.Drawing.Size(147, 20);
			this.comboBox_StopBits.TabIndex = 7;
			// 
			// label_Handshake
			// 
			this.label_Handshake.AutoSize = true;
			this.label_Handshake.Location = new System.Drawing.Point(40, 194);
			this.label_Handshake.Name = "label_Handshake";
			this.label_Handshake.Size = new System.Drawing.Size(56, 12);
			this.label_Handshake.TabIndex = 11;
			this.label_Handshake.Text = "Handshake";
			// 
			// comboBox_Handshake
			// 
			this.comboBox_Handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Handshake.FormattingEnabled = true;
			this.comboBox_Handshake.Location = new System.Drawing.Point(102, 191);
			this.comboBox_Handshake.Name = "comboBox_Handshake";
			this.comboBox_Handshake.Size = new System.Drawing.Size(147, 20);
			this.comboBox_Handshake.TabIndex = 8;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.comboBox_Handshake);
			this.panel1.Controls.Add(this.label_Handshake);
			this.panel1.Controls.Add(this.comboBox_StopBits);
			this.panel1.Controls.Add(this.label_StopBits);
			this.panel1.Controls.Add(this.comboBox_DataBits);
			this.panel1.Controls.Add(this.label_DataBits);
			this.panel1.Controls.Add(this.comboBox_Parity);
			this.panel1.Controls.Add(this.label_Parity);
			this.panel1.Controls.Add(this.comboBox_BaudRate);
			this.panel1.Controls.Add(this.comboBox_PortName);
			this.panel1.Controls.Add(this.label_BaudRate);
			this.panel1.Controls.Add(this.label_PortName);
			this.panel1.ForeColor = System.Drawing.Color.Black;
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(268, 229);
			this.panel1.TabIndex = 15;
			// 
			// SerialSettingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 292);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Default);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SerialSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Setting Serial";
			this.Load += new System.EventHandler(this.SerialSettingForm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

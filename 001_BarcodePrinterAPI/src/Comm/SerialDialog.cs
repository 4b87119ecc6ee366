/*
 * Presents a serial-port settings form as a standard Windows Forms common dialog, so callers
 * configure and show it like any other CommonDialog. Each public property reads or writes the
 * matching member of the one SerialSettingForm built in the constructor. For each setting there is
 * a current value, a list of choices, and enabled and visible flags. Callers set these before
 * ShowDialog, which runs RunDialog, and read the chosen values afterwards. Reset is passed through
 * to the form.
 */
using System;
using System.Windows.Forms;

namespace BarcodePrinter_API.Comm
{
    public class SerialDialog : System.Windows.Forms.CommonDialog
    {
        /// <summary>
        /// Created once in the constructor and reused on every show, so values picked in one
        /// session are still there the next time the dialog opens unless Reset is called.
        /// </summary>
        private SerialSettingForm _serialform;

        public string Caption
        {
            get { return _serialform.Text; }
            set { _serialform.Text = value; }
        }

        public string PortName
        {
            get { return _serialform.PortName; }
            set { _serialform.PortName = value; }
        }

        /// <summary>
        /// Read-only: callers can show or hide this value through FriendyNameVisible but cannot
        /// assign it here.
        /// </summary>
        public string FriendyName
        {
            get { return _serialform.FriendyName; }
        }

        public bool FriendyNameVisible
        {
            get { return _serialform.FriendyNameVisible; }
            set { _serialform.FriendyNameVisible = value; }
        }

        public bool PortNameEnabled
        {
            get { return _serialform.PortNameEnabled; }
            set { _serialform.PortNameEnabled = value; }
        }

        public bool PortNameVisible
        {
            get { return _serialform.PortNameVisible; }
            set { _serialform.PortNameVisible = value; }
        }

        public int BaudRate
        {
            get { return _serialform.BaudRate; }
            set { _serialform.BaudRate = value; }
        }

        public int[] BaudRateList
        {
            get { return _serialform.BaudRateList; }
            set { _serialform.BaudRateList = value; }
        }

        public bool BaudRateEnabled
        {
            get { return _serialform.BaudRateEnabled; }
            set { _serialform.BaudRateEnabled = value; }
        }

        public bool BaudRateVisible
        {
            get { return _serialform.BaudRateVisible; }
            set { _serialform.BaudRateVisible = value; }
        }

        public int DataBits
        {
            get { return _serialform.DataBits; }
            set { _serialform.DataBits = value; }
        }

        public int[] DataBitsList
        {
            get { return _serialform.DataBitsList; }
            set { _serialform.DataBitsList = value; }
        }

        public bool DataBitsEnabled
        {
            get { return _serialform.DataBitsEnabled; }
            set { _serialform.DataBitsEnabled = value; }
        }

        public bool DataBitsVisible
        {
            get { return _serialform.DataBitsVisible; }
            set { _serialform.DataBitsVisible = value; }
        }

        public SerialParity Parity
        {
            get { return _serialform.Parity; }
            set { _serialform.Parity = value; }
        }

        public SerialParity[] ParityList
        {
            get { return _serialform.ParityList; }
            set { _serialform.ParityList = value; }
        }

        public bool ParityEnabled
        {
            get { return _serialform.ParityEnabled; }
            set { _serialform.ParityEnabled = value; }
        }

        public bool ParityVisible
        {
            get { return _serialform.ParityVisible; }
            set { _serialform.ParityVisible = value; }
        }

        public SerialStopBits StopBits
        {
            get { return _serialform.StopBits; }
            set { _serialform.StopBits = value; }
        }

        public SerialStopBits[] StopBitsList
        {
            get { return _serialform.StopBitsList; }
            set { _serialform.StopBitsList = value; }
        }

        public bool StopBitsEnabled
        {
            get { return _serialform.StopBitsEnabled; }
            set { _serialform.StopBitsEnabled = value; }
        }

        public bool StopBitsVisible
        {
            get { return _serialform.StopBitsVisible; }
            set { _serialform.StopBitsVisible = value; }
        }

        public SerialHandshake Handshake
        {
            get { return _serialform.Handshake; }
            set { _serialform.Handshake = value; }
        }

        public SerialHandshake[] HandshakeList
        {
            get { return _serialform.HandshakeList; }
            set { _serialform.HandshakeList = value; }
        }

        public bool HandshakeEnabled
        {
            get { return _serialform.HandshakeEnabled; }
            set { _serialform.HandshakeEnabled = value; }
        }

        public bool HandshakeVisible
        {
            get { return _serialform.HandshakeVisible; }
            set { _serialform.HandshakeVisible = value; }
        }

        /// <summary>
        /// The form is built here rather than on first show, because every property dereferences
        /// _serialform and must work before the dialog is ever displayed.
        /// </summary>
        public SerialDialog()
        {
            _serialform = new SerialSettingForm();
        }

        /// <summary>
        /// Overrides CommonDialog.Reset; the values it restores come from SerialSettingForm.Reset.
        /// </summary>
        public override void Reset()
        {
            _serialform.Reset();
        }

        /// <summary>
        /// Called by CommonDialog.ShowDialog. hwndOwner is not used, so the form is shown modally
        /// with no explicit owner. Only DialogResult.OK from the form counts as success. Any other
        /// result, such as Cancel or closing the window, returns false, and ShowDialog then reports
        /// Cancel to the caller.
        /// </summary>
        protected override bool RunDialog(IntPtr hwndOwner)
        {
            if (DialogResult.OK == _serialform.ShowDialog())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }       //class Finish
}

using System;
using System.Windows.Forms;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// A CommonDialog wrapper around TCPSettingForm, in the manner of SerialDialog: every
    /// property reads or writes the form, so values set before ShowDialog are the form's initial
    /// state and values read afterwards are what the form holds.
    /// </summary>
    public class TCPDialog : System.Windows.Forms.CommonDialog
    {
        /// <summary>
        /// One entry of the address list; public with a parameterless constructor so that
        /// XmlSerializer can store it in the settings.
        /// </summary>
        public class TCPListItem
        {
            public string Address;
            public bool Checked;
            public int Port;
        }

        /// <summary>
        /// The enums below are the settings a printer's LAN page offers; each value is the index
        /// of that choice in the page's list.
        /// </summary>
        public enum TCPSocketEnableType
        {
            Disable = 0,
            Enable = 1
        }

        public enum TCPSnmpAgentEnableType
        {
            Disable = 0,
            Enable = 1
        }

        public enum TCPDhcpEnableType
        {
            Disable = 0,
            Enable = 1
        }

        public enum ComunityNameType
        {
            Disable = 0,
            Enable = 1
        }

        public enum TCPIPv6ModeType
        {
            Disable = 0
        }

        public enum TCPIPv6TypeType
        {
            Automatic = 0
        }

        private TCPSettingForm _tcpform;

        public string Caption
        {
            get { return _tcpform.Text; }
            set { _tcpform.Text = value; }
        }

        public string MessageBoxCaption
        {
            get { return _tcpform.MessageBoxCaption; }
            set { _tcpform.MessageBoxCaption = value; }
        }

        public string Address
        {
            get { return _tcpform.Address; }
            set { _tcpform.Address = value; }
        }

        public int Port
        {
            get { return _tcpform.Port; }
            set { _tcpform.Port = value; }
        }

        public int[] PortList
        {
            get { return _tcpform.PortList; }
            set { _tcpform.PortList = value; }
        }

        public bool EnablePort
        {
            get { return _tcpform.EnablePort; }
            set { _tcpform.EnablePort = value; }
        }

        public bool MultiSelect
        {
            get { return _tcpform.MultiSelect; }
            set { _tcpform.MultiSelect = value; }
        }

        public bool SupportNonIPAddress
        {
            get { return _tcpform.SupportNonIPAddress; }
            set { _tcpform.SupportNonIPAddress = value; }
        }

        public TCPListItem[] AddressList
        {
            get { return _tcpform.AddressList; }
            set { _tcpform.AddressList = value; }
        }

        public TCPDialog()
        {
            _tcpform = new TCPSettingForm();
        }

        public override void Reset()
        {
            _tcpform.Reset();
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            return DialogResult.OK == _tcpform.ShowDialog();
        }
    }
}

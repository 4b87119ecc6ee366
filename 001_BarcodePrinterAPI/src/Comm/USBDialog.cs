/*
 * Fills a two-column list of model name and device path with the USB devices found when the dialog
 * runs, preselects the row whose path equals DevicePath, and on OK stores that row's path and
 * name. Reset sets both to empty strings; a cancelled dialog leaves them unchanged.
 */
using System;
using System.Windows.Forms;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Lets the user choose one of the USB devices present (USBConnection.GetDevicePaths).
    /// DevicePath set before ShowDialog is preselected; after OK, DevicePath and ModelName are
    /// those of the chosen device.
    /// </summary>
    public class USBDialog : System.Windows.Forms.CommonDialog
    {
        private PortListForm _usbform;
        private string _devicePath;
        private string _modelName;

        public string Caption
        {
            get { return _usbform.Text; }
            set { _usbform.Text = value; }
        }

        public string DevicePath
        {
            get { return _devicePath; }
            set { _devicePath = value; }
        }

        public string ModelName
        {
            get { return _modelName; }
        }

        public USBDialog()
        {
            _usbform = new PortListForm("Model Name", "Device Path");
            _usbform.Text = "Setting USB";
            Reset();
        }

        public override void Reset()
        {
            _devicePath = "";
            _modelName = "";
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            // GetDevicePaths replaces both arrays; these empty ones only satisfy the ref
            // parameters.
            string[] addresses = new string[0];
            string[] modelNames = new string[0];
            string[] paths = USBConnection.GetDevicePaths(ref addresses, ref modelNames);

            var rows = new string[paths.Length][];
            for (int i = 0; i < paths.Length; i++)
            {
                rows[i] = new string[] { modelNames[i], paths[i] };
            }
            _usbform.SetRows(rows);
            // IndexOf gives -1 when DevicePath is empty or its device is no longer present, so no
            // row is preselected.
            _usbform.SelectedIndex = Array.IndexOf(paths, _devicePath);

            if (DialogResult.OK != _usbform.ShowDialog())
            {
                return false;
            }
            // paths and modelNames share indexes, so one SelectedIndex picks both values.
            _devicePath = paths[_usbform.SelectedIndex];
            _modelName = modelNames[_usbform.SelectedIndex];
            return true;
        }
    }
}

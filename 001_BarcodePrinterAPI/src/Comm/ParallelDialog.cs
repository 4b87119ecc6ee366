using System;
using System.Windows.Forms;

namespace BarcodePrinter_API.Comm
{
    /// <summary>
    /// Lets the user choose one of the parallel ports of the machine (EnumPort). PortName set
    /// before ShowDialog is preselected; after OK it is the chosen port.
    /// </summary>
    public class ParallelDialog : System.Windows.Forms.CommonDialog
    {
        private PortListForm _parallelform;
        private string _portName;

        public string Caption
        {
            get { return _parallelform.Text; }
            set { _parallelform.Text = value; }
        }

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        public ParallelDialog()
        {
            _parallelform = new PortListForm("Port", "Name");
            _parallelform.Text = "Setting LPT";
            Reset();
        }

        public override void Reset()
        {
            _portName = ParallelConnection.DefaultPortName;
        }

        protected override bool RunDialog(IntPtr hwndOwner)
        {
            string[] friendlyNames = new string[0];
            string[] deviceIds = new string[0];
            // The loop reads friendlyNames[i] for every name, so both arrays must have the same
            // length and order.
            string[] names = EnumPort.GetPortNames(EnumPort.SearchType.Parallel, ref friendlyNames, ref deviceIds);

            var rows = new string[names.Length][];
            for (int i = 0; i < names.Length; i++)
            {
                rows[i] = new string[] { names[i], friendlyNames[i] };
            }
            _parallelform.SetRows(rows);
            // Array.IndexOf gives -1 when the stored port is not present, and PortListForm then
            // preselects nothing.
            _parallelform.SelectedIndex = Array.IndexOf(names, _portName);

            // On Cancel, PortName keeps its earlier value.
            if (DialogResult.OK != _parallelform.ShowDialog())
            {
                return false;
            }
            // PortListForm returns OK only after a row is chosen, so this index is a valid row.
            _portName = names[_parallelform.SelectedIndex];
            return true;
        }
    }
}

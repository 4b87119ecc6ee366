using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Common_Method
{
    /// <summary>
    /// Modal progress dialog that runs the DoWork handlers on a BackgroundWorker once it is shown.
    /// ShowDialog gives OK when the work ends normally, Cancel when it ends cancelled (Cancel
    /// button, closing the window, or e.Cancel), and Abort when it reported an error through
    /// SetErrorProgress or threw. After an error the dialog stays open so that its lines can be
    /// read; otherwise it closes by itself.
    /// </summary>
    public partial class ProgressForm : Form
    {
        public delegate void DoWorkEventHandler(ProgressForm sender, DoWorkEventArgs e);

        public event DoWorkEventHandler DoWork;

        public object Argument { get; set; }
        public string DefaultStatusText { get; set; }
        public string CancellingText { get; set; }
        public string MessageBoxCaption { get; set; }
        /// <summary>
        /// Puts the time in front of each line.
        /// </summary>
        public bool AddDateTimeInfo { get; set; }

        private readonly BackgroundWorker worker = new BackgroundWorker();
        private volatile bool hasError;
        private bool closeRequested;
        private bool completed;
        private DialogResult result = DialogResult.None;

        public ProgressForm()
        {
            InitializeComponent();
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(Worker_DoWork);
            this.Shown += new EventHandler(ProgressForm_Shown);
            this.FormClosing += new FormClosingEventHandler(ProgressForm_FormClosing);
        }

        public bool CancellationPending { get { return worker.CancellationPending; } }

        public void SetProgress(string message) { UI(() => AddLine(message)); }

        /// <summary>
        /// value is a percentage.
        /// </summary>
        public void SetProgress(int value, string message) { UI(() => { SetBar(value); AddLine(message); }); }

        public void SetProgress(int value) { UI(() => SetBar(value)); }

        public void SetProgress(long current, long total) { UI(() => SetBar(total == 0 ? 100 : (int)(current * 100 / total))); }

        public void SetErrorProgress(string message)
        {
            hasError = true;
            UI(() => AddLine(message));
        }

        public void SetErrorProgress(int value, string message)
        {
            hasError = true;
            UI(() => { SetBar(value); AddLine(message); });
        }

        public void SetStyleMarquee(bool marquee)
        {
            UI(() => progressBar.Style = marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous);
        }

        public void SetOtherMessage(string message) { UI(() => label_Other.Text = message); }

        private void UI(Action action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void SetBar(int value)
        {
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
        }

        private void AddLine(string message)
        {
            if (AddDateTimeInfo)
                message = DateTime.Now.ToString("HH:mm:ss.fff  ", CultureInfo.InvariantCulture) + message;
            listBox_Message.TopIndex = listBox_Message.Items.Add(message);
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            label_Status.Text = DefaultStatusText;
            worker.RunWorkerAsync(Argument);
        }

        /// <summary>
        /// The end is handed to the form's own thread here rather than through RunWorkerCompleted,
        /// which Mono delivers only to the first thread that showed a form.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Exception error = null;
            try
            {
                DoWork?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            BeginInvoke(new Action<bool, Exception>(WorkCompleted), e.Cancel, error);
        }

        private void WorkCompleted(bool cancelled, Exception error)
        {
            completed = true;
            if (error != null)
            {
                hasError = true;
                AddLine(error.Message);
                MessageBox.Show(this, error.Message, MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (hasError)
                result = DialogResult.Abort;
            else if (cancelled || worker.CancellationPending)
                result = DialogResult.Cancel;
            else
                result = DialogResult.OK;

            if (result == DialogResult.Abort && !closeRequested)
            {
                // The lines stay for the user to read; the button now closes the dialog.
                button_Cancel.Text = "Close";
                button_Cancel.Enabled = true;
                return;
            }
            Close();
        }

        private void RequestCancel()
        {
            if (!worker.CancellationPending)
            {
                worker.CancelAsync();
                label_Status.Text = CancellingText;
                button_Cancel.Enabled = false;
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (completed)
                Close();
            else
                RequestCancel();
        }

        /// <summary>
        /// Closing while the work runs asks it to cancel and waits for it to end.
        /// </summary>
        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!completed)
            {
                closeRequested = true;
                RequestCancel();
                e.Cancel = true;
                return;
            }
            DialogResult = result;
        }
    }
}

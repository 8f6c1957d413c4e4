using System;
using System.Windows.Forms;

namespace TalraVex
{
    /// <summary>
    /// The serial console: shows what is sent to and received from the module, and sends a typed
    /// line as a command on Enter.
    /// </summary>
    public partial class ConsoleForm : Form
    {
        private CoreWifi _coreWiFi;

        public ConsoleForm()
        {
            InitializeComponent();
        }

        internal void setCoreWifi(CoreWifi coreWiFi)
        {
            _coreWiFi = coreWiFi;
            _coreWiFi.DataSentEventHandler += new OnDataSentEventHandler(Append);
            _coreWiFi.DataReceivedEventHandler += new OnDataReceivedEventHandler(Append);
        }

        private delegate void AppendCallback(String text);
        /// <summary>
        /// Serial events arrive on other threads; Invoke re-enters this method on the UI thread.
        /// </summary>
        public void Append(String text)
        {
            if (tb_console.InvokeRequired)
            {
                Invoke(new AppendCallback(Append), new object[] { text });
            }
            else
            {
                tb_console.AppendText(text.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine));
            }
        }

        public Boolean InputEnabled
        {
            get { return tb_input.Enabled; }
            set { tb_input.Enabled = value; }
        }

        private void tb_input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                _coreWiFi.SendCommand(tb_input.Text + "\r");
                tb_input.Clear();
            }
        }

        /// <summary>
        /// Closing only hides the window; the main form shows it again at the next Open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}

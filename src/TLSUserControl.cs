/*
 * Panel for sending TLS material to the module, chosen by radio button as slot 0 (root CA), 1
 * (certificate) or 2 (private key). The panel is enabled only while the CoreWifi port is open and
 * the module is in NETWORK_MODE, and it is updated from CoreWifi's port and RF-mode events, so
 * setCoreWiFi must be called before the panel can become usable. Choosing a slot asks CheckTLS
 * whether content already exists there. Loading a file puts its text in the log box, Upload passes
 * that text to SendTLS for the selected slot, and Delete All calls DeleteTLS.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TalraVex
{
    public partial class TLSUserControl : UserControl
    {
        private CoreWifi _coreWiFi = null;
        /// <summary>
        /// Holds -1 until a radio button is checked, and afterwards 0, 1 or 2. This is the slot
        /// index passed to CheckTLS and SendTLS.
        /// </summary>
        private int selected = -1;
        public TLSUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this once, before the panel can be enabled. Nothing here unsubscribes the handlers.
        /// </summary>
        internal void setCoreWiFi(CoreWifi coreWiFi)
        {
            this._coreWiFi = coreWiFi;
            this._coreWiFi.PortEventHandler += PortEventHandler;
            this._coreWiFi.RFModeChangedEventHandler += RFModeChangedEventHandler;
        }

        /// <summary>
        /// Both handlers compute the same condition. Each takes the changed value from its event
        /// and reads the other value from CoreWifi.
        /// </summary>
        private void RFModeChangedEventHandler(RF_MODE mode)
        {
            panel.Enabled = _coreWiFi.IsOpen
             && mode == RF_MODE.NETWORK_MODE;
        }

        private void PortEventHandler(bool isOpen)
        {
            panel.Enabled = isOpen
             && _coreWiFi.Rf_mode == RF_MODE.NETWORK_MODE;
        }

        private void bt_file_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                // Opens in the folder of the last chosen file, or in c:\ when no file has been
                // chosen yet.
                fd.InitialDirectory = (tb_filepath.Text == string.Empty ? "c:\\" : Path.GetDirectoryName(tb_filepath.Text));
                fd.Filter = "hello (*.xls)|*.xls|All files (*.*)|*.*";
                // FilterIndex is 1-based, so 2 preselects the All files entry.
                fd.FilterIndex = 2;
                fd.RestoreDirectory = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    tb_filepath.Text = fd.FileName;
                    // Reads the whole file as text into the log box, replacing any placeholder;
                    // this is exactly the text that Upload sends.
                    using (StreamReader sr = new StreamReader(fd.OpenFile()))
                    {
                        tb_log.Text = sr.ReadToEnd();
                    }
                    // Upload is enabled only when there is both non-empty text and a selected
                    // slot. Every slot change disables it again.
                    if((tb_log.TextLength) > 0 && (selected >= 0))
                    {
                        bt_upload.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Both preconditions are checked again at click time. After a successful upload the button
        /// stays disabled and the text becomes the placeholder; only a failure re-enables the
        /// button. Nothing happens when no CoreWifi has been set.
        /// </summary>
        private void bt_upload_Click(object sender, EventArgs e)
        {
            if(selected < 0)
            {
                MessageBox.Show("Please select!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (tb_log.TextLength == 0)
            {
                MessageBox.Show("No input value!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_coreWiFi != null)
            {
                Button button = (Button)sender;
                button.Enabled = false;
                
                if (_coreWiFi.SendTLS(selected, tb_log.Text))
                {
                    tb_log.Text = "<Content exists>";
                }else
                {
                    MessageBox.Show("Failed to upload the TLS", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    button.Enabled = true;
                }
            }
        }

        private async Task<bool> do_check(int input)
        {
            if(_coreWiFi != null)
            {
                return await _coreWiFi.CheckTLS(input);
            }
            return false;
        }

        /// <summary>
        /// CheckedChanged also fires for the button being unchecked, so only the newly checked one
        /// acts. Because the existence check is awaited first, selected keeps the previous slot
        /// until the reply arrives. Afterwards File Search is enabled and Upload disabled, so a
        /// file must be loaded again for each slot.
        /// </summary>
        private async void rb_rootca_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                if (await do_check(0))
                {
                    tb_log.Text = "<Content exists>";
                }else
                {
                    tb_log.Text = string.Empty;
                }
                selected = 0;
                bt_file.Enabled = true;
                bt_upload.Enabled = false;
            }
        }

        /// <summary>
        /// Same sequence as the root CA handler, for slot 1.
        /// </summary>
        private async void rb_certificate_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                if (await do_check(1))
                {
                    tb_log.Text = "<Content exists>";
                }
                else
                {
                    tb_log.Text = string.Empty;
                }
                selected = 1;
                bt_file.Enabled = true;
                bt_upload.Enabled = false;
            }
        }

        /// <summary>
        /// Same sequence as the root CA handler, for slot 2.
        /// </summary>
        private async void rb_privatekey_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked)
            {
                if (await do_check(2))
                {
                    tb_log.Text = "<Content exists>";
                }
                else
                {
                    tb_log.Text = string.Empty;
                }
                selected = 2;
                bt_file.Enabled = true;
                bt_upload.Enabled = false;
            }
        }

        /// <summary>
        /// The button is disabled only while the delete is awaited and is re-enabled whatever the
        /// result. On success the log is cleared and Upload disabled, but the selected slot is
        /// kept.
        /// </summary>
        private async void bt_delete_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (_coreWiFi != null)
            {
                button.Enabled = false;
                if (await _coreWiFi.DeleteTLS())
                {
                    tb_log.Text = string.Empty;
                    bt_upload.Enabled = false;
                }else
                {
                    MessageBox.Show("Failed to delete the TLS!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                button.Enabled = true;
            }
        }
    }
}

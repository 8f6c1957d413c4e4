/*
 * Main window of a serial AT-command tool. It owns one CoreWifi link and one console window, and
 * hands the same link to every tab's user control, so all tabs share one port and its state.
 * Opening the port runs a handshake chain: echo on, chip name, version, factory reset, boot-mode
 * probe, RF mode choice and network mode reset. The port, baud-rate and RF-mode widgets write
 * straight into CoreWifi properties. Port events, device-change messages and network-mode changes
 * flow back into update_status and the RF-mode group.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

namespace TalraVex
{
    public partial class TalraVex_Form : Form
    {
        /// <summary>
        /// Windows message sent when devices are added or removed; the form uses it to re-list
        /// serial ports.
        /// </summary>
        const int WM_DEVICECHANGE = 0x219;
        /// <summary>
        /// An index into combo_baudrate's items, not a rate: index 7 selects "115200".
        /// </summary>
        const int DEFAULT_BAUDRATE = 7;
        /// <summary>
        /// Result code from CoreWifi's AT command event meaning the board gave no answer.
        /// </summary>
        const int ERR_NO_RESPONSE = -100;
        private CoreWifi _coreWiFi = new CoreWifi();
        private ConsoleForm console = new ConsoleForm();

        public TalraVex_Form()
        {
            InitializeComponent();

            // If this checks the certification button, its CheckedChanged handler runs and writes
            // the mode and its label.
            rb_certification_mode.Checked = _coreWiFi.Rf_mode == RF_MODE.CERTIFICATION_MODE;
            // Setting the index raises combo_baudrate_SelectedIndexChanged, so CoreWifi.BaudRate
            // starts at 115200 without any user choice.
            combo_baudrate.SelectedIndex = DEFAULT_BAUDRATE;
            refresh_available_comport();
            // OnHandleDestroyed detaches these three handlers and must name the same methods.
            _coreWiFi.ATCMDEventHandler += new OnATCMDEnevtHandler(ATCMDEventHandler);
            _coreWiFi.NetworkModeChanged += new OnNetworkModeChangedHandler( NetworkModeChangedHandler );
            _coreWiFi.PortEventHandler += new OnPortEventHandler(PortEventHandler);

            // The OTP control also receives the console so it can write to it.
            console.setCoreWifi(_coreWiFi);
            certificationUserControl.setCoreWiFi(_coreWiFi);
            networkUserControl.setCoreWiFi(_coreWiFi);
            otpUserControl.setCoreWiFi(_coreWiFi, console);
            dataTransferUserControl.setCoreWiFi(_coreWiFi);
            mqttUserControl.setCoreWiFi(_coreWiFi);
            tlsUserControl.setCoreWiFi(_coreWiFi);

            // The title carries the assembly's major.minor.build version and replaces the
            // designer's "Form1".
            Version v = Assembly.GetExecutingAssembly().GetName().Version;
            Text = string.Format("DA16200 DA16600 AT GUI Tool v{0}.{1}.{2}", v.Major, v.Minor, v.Build);
        }

        /// <summary>
        /// Detaches the handlers and closes everything in CoreWifi before the handle goes, so the
        /// link stops calling back into this form.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_coreWiFi != null)
            {
                _coreWiFi.ATCMDEventHandler -= new OnATCMDEnevtHandler(ATCMDEventHandler);
                _coreWiFi.NetworkModeChanged -= new OnNetworkModeChangedHandler( NetworkModeChangedHandler );
                _coreWiFi.PortEventHandler -= new OnPortEventHandler(PortEventHandler);
                _coreWiFi.CloseAll();
            }
            base.OnHandleDestroyed(e);
        }

        private void PortEventHandler(bool isOpen)
        {
            update_status(isOpen);
        }

        private void NetworkModeChangedHandler(NETWORK_MODE mode)
        {
            // The RF mode can only be changed while no network mode is active; any other mode
            // locks the group.
            gb_rf_mode.Enabled = (mode == NETWORK_MODE.NONE);
        }

        private void ATCMDEventHandler(int result)
        {
            // Only the no-response code is reported; other results are ignored here.
            if(result == ERR_NO_RESPONSE)
            {
                console.Append("No Response : Please check EVB Board\r\n");
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Any device arrival or removal re-lists the ports, which also closes the link if
                // its open port has vanished.
                case WM_DEVICECHANGE:
                    refresh_available_comport();
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// An open port locks the port, rate and Refresh controls, and console input follows the
        /// same flag; Open stays usable only while at least one port is listed.
        /// </summary>
        private void update_status(bool isOpen)
        {
            combo_comport.Enabled = !isOpen;
            combo_baudrate.Enabled = !isOpen;

            tb_connect_status.Text = isOpen ? "Conneted" : "Disconnected";
            tb_connect_status.BackColor = isOpen ? System.Drawing.Color.Green : System.Drawing.Color.Red;

            bt_connect.Text = isOpen ? "Close" : "Open";
            bt_connect.Enabled = combo_comport.Items.Count > 0;
            bt_refresh.Enabled = !isOpen;

            // On close, the RF group is unlocked and the mode display falls back to a placeholder.
            if (!isOpen)
            {
                gb_rf_mode.Enabled = true;

                tb_rf_mode.Text = "-";
                tb_rf_mode.BackColor = System.Drawing.SystemColors.InfoText;
            }

            console.InputEnabled = isOpen;
        }

        /// <summary>
        /// The button stays disabled across all awaits so a second click cannot start another open
        /// or close; every branch re-enables it at the end.
        /// </summary>
        private async void bt_connect_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;

            if(_coreWiFi.IsOpen == false)
            {
                // The console is placed just below this form the first time it is shown.
                if(console.Visible == false)
                {
                    console.StartPosition = FormStartPosition.Manual;
                    console.Location = new System.Drawing.Point( this.Location.X, this.Location.Y + this.Size.Height );
                    console.Show();
                }

                if(_coreWiFi.OpenSerial())
                {
                    // The status is shown as open before the AT handshake, so the port reads
                    // Connected even if EchoOn fails. The update enables the button, so it is
                    // disabled again until the handshake ends.
                    update_status(_coreWiFi.IsOpen);
                    bt.Enabled = false;
                    if (await _coreWiFi.EchoOn())
                    {
                        tb_chipname.Text = _coreWiFi.ChipName();
                        var version = _coreWiFi.Version();
                        if(version != String.Empty)
                        {
                            Console.WriteLine(version);
                            update_version_info(version);
                        }
                        await _coreWiFi.FactoryReset();
                        // The BOOT_MODE(1) result decides whether certification mode may be
                        // chosen; if not, network mode is forced.
                        bool isCertSupported = await _coreWiFi.BOOT_MODE(1);
                        rb_certification_mode.Enabled = isCertSupported;
                        if ( !isCertSupported )
                        {
                            rb_certification_mode.Checked = false;
                            rb_network_mode.Checked = true;
                        }

                        // Rf_mode is written from whichever button ends up checked, and the status
                        // box then turns green.
                        if ( rb_certification_mode.Checked )
                        {
                            _coreWiFi.Rf_mode = RF_MODE.CERTIFICATION_MODE;
                            tb_rf_mode.Text = rb_certification_mode.Text;
                        }

                        if( rb_network_mode.Checked )
                        {
                            _coreWiFi.Rf_mode = RF_MODE.NETWORK_MODE;
                            tb_rf_mode.Text = rb_network_mode.Text;
                        }

                        tb_rf_mode.BackColor = System.Drawing.Color.Green;
                        // Each session starts with no network mode and a cleared network tab.
                        await _coreWiFi.SetNetworkMode(NETWORK_MODE.NONE);

                        networkUserControl.Clean();
                    }
                    else
                    {
                        // On handshake failure the port stays open, but the RF group is locked and
                        // marked ERROR.
                        gb_rf_mode.Enabled = false;
                        tb_rf_mode.Text = "ERROR";
                        tb_rf_mode.BackColor = System.Drawing.Color.Red;
                        MessageBox.Show("AT Mode Connect Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("Failed to open the serial port!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Certification is re-enabled on close because the next board is probed again on
                // open.
                rb_certification_mode.Enabled = true;
                _coreWiFi.CloseSerial();
                update_status(_coreWiFi.IsOpen);
                await _coreWiFi.SetNetworkMode(NETWORK_MODE.NONE);
            }
            bt.Enabled = true;
        }

        private void update_version_info(string version)
        {
            // Example: "A,B" puts "A" in tb_mainos and "B" in tb_ramlib, and later fields are
            // ignored; Split yields at least one element, so with no comma only tb_mainos changes.
            var splited_version = version.Split(',');
            if( splited_version.Length >= 1)
                tb_mainos.Text = splited_version[0];
            if( splited_version.Length >= 2)
                tb_ramlib.Text = splited_version[1];
        }

        private void bt_refresh_Click(object sender, EventArgs e)
        {
            refresh_available_comport();
            update_status(_coreWiFi.IsOpen);
        }

        private void refresh_available_comport()
        {
            // If the link is open but no listed port matches its port name, the link is closed.
            string[] port_list = _coreWiFi.getAvailablePorts();
            if(_coreWiFi != null)
            {
                if(_coreWiFi.IsOpen)
                {
                    bool found = false;
                    foreach(string port in port_list)
                    {
                        if(_coreWiFi.CheckOpenedPortName(port))
                        {
                            found = true;
                        }
                    }

                    if(found == false)
                    {
                        _coreWiFi.CloseSerial();
                    }
                }
            }

            combo_comport.Items.Clear();
            // With no ports the combo stays empty and Open is disabled. Selecting the open port, or
            // else index 0, fires combo_comport_SelectedIndexChanged, which sets PortName.
            if (port_list.Length > 0)
            {
                combo_comport.Items.AddRange(port_list);
                // Example: with ports ["COM3","COM5"] and the link open on COM5, index 1 is
                // selected; if the open port is not listed, IndexOf gives -1 and nothing is
                // selected.
                combo_comport.SelectedIndex = _coreWiFi.IsOpen ? Array.IndexOf(port_list, _coreWiFi.PortName) : 0;
            }

            bt_connect.Enabled = (port_list.Length > 0);
        }

        private void combo_comport_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            _coreWiFi.PortName = cb.SelectedItem.ToString();
        }

        private void combo_baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // Items are decimal strings, so "115200" parses to 115200 and becomes the rate used on
            // the next open.
            _coreWiFi.BaudRate = Int32.Parse(cb.SelectedItem.ToString());
        }

        private void rb_certification_mode_CheckedChanged(object sender, EventArgs e)
        {
            // Writes its mode and label each time this button's Checked value changes.
            RadioButton rb = (RadioButton)sender;
            _coreWiFi.Rf_mode = RF_MODE.CERTIFICATION_MODE;
            tb_rf_mode.Text = rb.Text;
        }

        private void rb_network_mode_CheckedChanged(object sender, EventArgs e)
        {
            // Writes its mode and label each time this button's Checked value changes.
            RadioButton rb = (RadioButton)sender;
            _coreWiFi.Rf_mode = RF_MODE.NETWORK_MODE;
            tb_rf_mode.Text = rb.Text;
        }
    }
}

/*
 * Drives certification tests on a Wi-Fi core through a WinForms panel with four areas: mode
 * selection (NET with a country, or TEST), TX test setup with start and stop, an RX test with
 * counters and a progress bar, and Wi-Fi scan and connect. Nothing works until setCoreWiFi
 * supplies the core. That call subscribes to the core's events and selects default items, and
 * those selections fire the setting handlers that write values into the core. Every core event
 * handler checks InvokeRequired and re-invokes itself on the UI thread, because events may arrive
 * on other threads. The designer starts the group boxes disabled; port and RF-mode events enable
 * the mode group, mode selection enables TX, RX or Wi-Fi, and test and scan events lock or unlock
 * controls while work runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TalraVex
{
    public partial class CertificationUserControl : UserControl
    {
        /// <summary>
        /// Null until setCoreWiFi runs. The button handlers return early while it is null, and the
        /// setting handlers skip writing to it.
        /// </summary>
        private CoreWifi _coreWiFi = null;

        /// <summary>
        /// Caps the RX test duration in seconds. InitializeComponent uses it as the test-time
        /// control's Maximum, and bt_start_rx_Click uses it to clamp a typed value.
        /// </summary>
        private const int RX_TEST_TIME_MAX = 3600;

        /// <summary>
        /// Only builds the controls. No core is attached yet, so the group boxes keep their
        /// designer state of disabled.
        /// </summary>
        public CertificationUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once per core instance, because each call adds another subscription to every event.
        /// The field is assigned before the defaults are selected so that the change handlers those
        /// selections fire can write their values to the core.
        /// </summary>
        internal void setCoreWiFi(CoreWifi coreWiFi)
        {
            // Event Handlers
            _coreWiFi = coreWiFi;
            _coreWiFi.PortEventHandler += new OnPortEventHandler(PortEventHandler);
            _coreWiFi.RFModeChangedEventHandler += new OnRFModeChangedEventHandler(RFModeChagnedEventHandler);
            _coreWiFi.RXTestEnabledtHandler += new OnRXTestEnabledtHandler(RXTestEnabledtHandler);
            _coreWiFi.RXTestReporttHandler += new OnRXTestReporttHandler(RXTestReporttHandler);
            _coreWiFi.TXTestEnabledtHandler += new OnTXTestEnabledtHandler(TXTestEnabledtHandler);
            _coreWiFi.ScanCompletedEvent += new OnScanCompletedEventHandler(ScanCompletedEventHandler);
            _coreWiFi.TXTestPacketSizetHandler += new OnTXTestPacketSizetHandler(TXTestPacketSizetHandler);

            // Default
            combo_country.SelectedIndex = 0;
            // Selecting index 0 fires combo_channel_SelectedIndexChanged, which enables the Start
            // RX button.
            combo_rx_channel.SelectedIndex = 0;
            combo_tx_channel.SelectedIndex = 0;
            // Index 0 is "B_1Mbps". Its handler rebuilds the preamble list with the two 11B
            // entries, selects the first one and stores TXTestDataRate = 0.
            combo_tx_datarate.SelectedIndex = 0;
            combo_tx_datapattern.SelectedIndex = 0;
            combo_tx_power.SelectedIndex = 0;
            // The data-rate handler has already selected index 0 here, so this line usually
            // changes nothing. With "11B_LONG" selected, TXTestPreamble is true and TXTestGreen is
            // true.
            combo_tx_preamble.SelectedIndex = 0;
            // Fires rb_packet_CheckedChanged, which calls setTXTestMode(PACKETIZED). That stores
            // the mode in the core and enables the packet-only controls inside the TX group, which
            // is still disabled.
            rb_packet.Checked = true;
        }

        private delegate void TXTestPacketSizetCallback(int size);
        /// <summary>
        /// Shows the packet size the core reports. Assigning Value raises ValueChanged, so
        /// num_tx_packet_size_ValueChanged writes the same size back to TXTestPacketSize. A size
        /// outside the 1..1000 range set in the designer makes NumericUpDown throw.
        /// </summary>
        private void TXTestPacketSizetHandler(int size)
        {
            if (this.num_tx_packet_size.InvokeRequired)
            {
                TXTestPacketSizetCallback d = new TXTestPacketSizetCallback(TXTestPacketSizetHandler);
                // Invoke blocks the raising thread until the UI thread has run the handler again
                // with the same argument.
                Invoke(d, new object[] { size });
            }
            else
            {
                this.num_tx_packet_size.Value = size;
            }
        }

        /// <summary>
        /// Reuses TestEnabledCallback because the signature matches. The mode group is enabled only
        /// while the port is open and the core reports CERTIFICATION_MODE.
        /// RFModeChagnedEventHandler applies the same rule from the other side.
        /// </summary>
        private void PortEventHandler(bool isOpen)
        {
            if (this.gb_mode.InvokeRequired)
            {
                TestEnabledCallback d = new TestEnabledCallback(PortEventHandler);
                Invoke(d, new object[] { isOpen });
            }
            else
            {
                this.gb_mode.Enabled = (isOpen) && (_coreWiFi.Rf_mode == RF_MODE.CERTIFICATION_MODE);
            }
        }

        private delegate void RFModeChangedCallback(RF_MODE mode);
        /// <summary>
        /// Mirrors PortEventHandler: the mode comes from the event, and the open state is read from
        /// the core.
        /// </summary>
        private void RFModeChagnedEventHandler(RF_MODE mode)
        {
            if (this.gb_mode.InvokeRequired)
            {
                RFModeChangedCallback d = new RFModeChangedCallback(RFModeChagnedEventHandler);
                Invoke(d, new object[] { mode });
            }
            else
            {
                this.gb_mode.Enabled = (_coreWiFi.IsOpen) && (mode == RF_MODE.CERTIFICATION_MODE);
            }
        }

        private delegate void TXTestEnabledCallback(bool enabled);
        /// <summary>
        /// The shared bool delegate used to marshal the port, TX-enabled and RX-enabled events.
        /// </summary>
        private delegate void TestEnabledCallback(bool enabled);
        /// <summary>
        /// Runs when the TX test starts (true) or stops (false). The start, radio, channel and
        /// power controls are the inverse of the stop button, so settings cannot change while a
        /// test runs.
        /// </summary>
        private void TXTestEnabledtHandler(bool enalbed)
        {
            if (this.bt_start_tx.InvokeRequired)
            {
                TestEnabledCallback d = new TestEnabledCallback(TXTestEnabledtHandler);
                Invoke(d, new object[] { enalbed });
            }
            else
            {
                this.bt_start_tx.Enabled = !enalbed;
                this.rb_packet.Enabled = !enalbed;
                this.rb_cont.Enabled = !enalbed;
                this.rb_cw.Enabled = !enalbed;
                this.bt_stop_tx.Enabled = enalbed;
                this.combo_tx_channel.Enabled = !enalbed;
                this.combo_tx_power.Enabled = !enalbed;

                // On stop, the mode group comes back only if no RX test is running. setTXTestMode
                // then restores the enable pattern for the current TX mode, which the start branch
                // turned off.
                if (!enalbed)
                {
                    this.gb_mode.Enabled = !_coreWiFi.EnabledRXTest;
                    setTXTestMode(_coreWiFi.TXTestMode);
                }
                else
                {
                    // On start, every packet setting is locked whatever the mode.
                    this.gb_mode.Enabled = false;
                    this.combo_tx_datapattern.Enabled = false;
                    this.combo_tx_datarate.Enabled = false;
                    this.combo_tx_preamble.Enabled = false;
                    this.num_tx_packet_amount.Enabled = false;
                    this.num_tx_packet_size.Enabled = false;
                    this.cb_short_gi.Enabled = false;

                    // Only packetized mode is split further. With amount 0 (infinite), the stop
                    // button stays enabled and start stays disabled. With a finite amount such as
                    // 100, the mode radios, the mode group and the RX group are enabled again
                    // while start stays disabled.
                    if (_coreWiFi.TXTestMode == TX_TEST_MODE.PACKETIZED)
                    {
                        if (_coreWiFi.TXTestAmount == 0)
                        {
                            this.bt_stop_tx.Enabled = true;
                            this.bt_start_tx.Enabled = false;
                        }
                        else
                        {
                            this.rb_packet.Enabled = true;
                            this.rb_cont.Enabled = true;
                            this.rb_cw.Enabled = true;
                            this.gb_mode.Enabled = true;
                            this.gb_rx_setting.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One button serves as both Start RX and Stop RX; bt_start_rx_Click reads EnabledRXTest to
        /// choose the action. The button is always re-enabled here because the click handler
        /// disabled it before starting.
        /// </summary>
        private void RXTestEnabledtHandler(bool enalbed)
        {
            if (this.bt_start_rx.InvokeRequired)
            {
                TestEnabledCallback d = new TestEnabledCallback(RXTestEnabledtHandler);
                Invoke(d, new object[] { enalbed });
            }
            else
            {
                this.bt_start_rx.Enabled = true;
                this.bt_start_rx.Text = enalbed ? "Stop RX" : "Start RX";
                this.num_test_time.Enabled = !enalbed;
                this.combo_rx_channel.Enabled = !enalbed;
                this.bt_clear.Enabled = !enalbed;

                if (!enalbed)
                {
                    // Unlocks mode selection only when no TX test is also running.
                    this.gb_mode.Enabled = !_coreWiFi.EnabledTXTest;
                }
                else
                {
                    this.gb_mode.Enabled = false;
                }
            }
        }

        private delegate void RXTestReportCallback(int[] report);
        private void RXTestReporttHandler(int[] report)
        {
            // Report layout: 0 valid, 1 FCS error, 2 PHY error, 3 overflow, 4 error, 5 total, 6
            // remaining seconds, 7 total seconds. Shorter reports are dropped before marshalling, so
            // the indexing below cannot go out of range.
            const int lengthOfReport = 8;

            if (report.Length < lengthOfReport)
            {
                return;
            }

            if (this.tb_rx_valid.InvokeRequired)
            {
                RXTestReportCallback d = new RXTestReportCallback(RXTestReporttHandler);
                Invoke(d, new object[] { report });
            }
            else
            {
                // Indices 0 to 5 go into the six read-only counter boxes. Index 4 goes into
                // tb_rx_error, which the layout places on the Success Rate row with a % suffix.
                this.tb_rx_valid.Text = report[0].ToString();
                this.tb_rx_fcs.Text = report[1].ToString();
                this.tb_rx_phy.Text = report[2].ToString();
                this.tb_rx_ovr.Text = report[3].ToString();
                this.tb_rx_error.Text = report[4].ToString();
                this.tb_rx_total.Text = report[5].ToString();

                //infinity moode
                if(report[7] == 0)
                {
                    // A total of 0 seconds means an unlimited test. The progress bar is not
                    // stepped and both time boxes show the infinity sign.
                    this.tb_time_remain.Text = "∞";
                    this.tb_time_total.Text = "∞";
                    return;
                }

                // The bar moves one step per report, and its Maximum was set to the test time at
                // start.
                int remainTime = report[6];
                this.pb_rx_test.PerformStep();
                // Remaining and total seconds are shown as the report gives them, with no further
                // calculation.
                this.tb_time_remain.Text = remainTime.ToString();
                this.tb_time_total.Text = report[7].ToString();
            }
        }

        private delegate void ScanCompletedEventCallback(ArrayList result);
        /// <summary>
        /// Results are ignored unless the core is in CERTIFICATION_MODE. Items are added in result
        /// order, and combo_wifi_list_SelectedIndexChanged passes the combo position to
        /// GetScanResult. An empty SSID is listed as "[Hidden]".
        /// </summary>
        private void ScanCompletedEventHandler(ArrayList result)
        {
            if ((_coreWiFi == null) || (_coreWiFi.Rf_mode != RF_MODE.CERTIFICATION_MODE))
            {
                return;
            }

            if (this.combo_wifi_list.InvokeRequired)
            {
                ScanCompletedEventCallback d = new ScanCompletedEventCallback(ScanCompletedEventHandler);
                Invoke(d, new object[] { result });
            }
            else
            {
                this.combo_wifi_list.Items.Clear();
                for (int i = 0; i < result.Count; i++)
                {
                    WAP item = (WAP)result[i];
                    this.combo_wifi_list.Items.Add((item.SSID != String.Empty) ? item.SSID : ("[Hidden]"));
                }

                // With no results, the list stays disabled with nothing selected and the count
                // shows "0". Otherwise, selecting index 0 fires the selection handler, which fills
                // in the detail boxes.
                if(result.Count > 0)
                {
                    this.combo_wifi_list.SelectedIndex = 0;
                    this.combo_wifi_list.Enabled = true;
                }

                this.tb_wifi_num.Text = result.Count.ToString();
                // Restores what bt_wifi_search_Click disabled. The Connect button is enabled only
                // by the selection handler.
                this.gb_mode.Enabled = true;
                this.gb_rx_setting.Enabled = true;
                this.bt_wifi_search.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the mode chosen with the radio buttons. The mode controls are disabled while the
        /// await runs, so the call cannot start twice. On failure, the enabled states of the three
        /// groups are restored from a snapshot. A successful NET mode enables the Wi-Fi and RX
        /// groups; a successful TEST mode enables the TX and RX groups.
        /// </summary>
        private async void bt_mode_select_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            if (_coreWiFi == null)
            {   return; }

            bt.Enabled = false;
            this.rb_net_mode.Enabled = false;
            this.rb_test_mode.Enabled = false;
            // Snapshot taken before any group is disabled, so a failure can restore exactly the
            // earlier state.
            bool rx = this.gb_rx_setting.Enabled, tx = this.gb_tx_setting.Enabled, wifi = this.gb_wifi_config.Enabled;

            if (this.rb_net_mode.Checked)
            {
                this.combo_country.Enabled = false;
                this.gb_rx_setting.Enabled = false;
                this.gb_tx_setting.Enabled = false;
                this.gb_wifi_config.Enabled = false;

                // The country is passed as its list position, for example "KOREA" is 2 and "EU" is
                // 5.
                if (await _coreWiFi.SetNetMode(this.combo_country.SelectedIndex) == false)
                {
                    MessageBox.Show("Failed to set NET mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    bt.Enabled = true;
                    this.rb_net_mode.Enabled = true;
                    this.rb_test_mode.Enabled = true;
                    this.combo_country.Enabled = true;
                    this.gb_rx_setting.Enabled = rx;
                    this.gb_tx_setting.Enabled = tx;
                    this.gb_wifi_config.Enabled = wifi;

                    return;
                }
                // A successful mode change clears the earlier scan results and details.
                do_clear_wifi_list();
                this.combo_country.Enabled = true;
                this.gb_wifi_config.Enabled = true;
                this.gb_rx_setting.Enabled = true;
            }
            // Both radios are in gb_mode, so at most one can be checked and at most one branch
            // runs.
            if (this.rb_test_mode.Checked)
            {
                this.gb_rx_setting.Enabled = false;
                this.gb_tx_setting.Enabled = false;
                this.gb_wifi_config.Enabled = false;

                if (await _coreWiFi.SetTestMode() == false)
                {
                    MessageBox.Show("Failed to set Test mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    bt.Enabled = true;
                    this.rb_net_mode.Enabled = true;
                    this.rb_test_mode.Enabled = true;
                    this.gb_rx_setting.Enabled = rx;
                    this.gb_tx_setting.Enabled = tx;
                    this.gb_wifi_config.Enabled = wifi;
                    return;
                }
                do_clear_wifi_list();
                this.gb_tx_setting.Enabled = true;
                this.gb_rx_setting.Enabled = true;
            }
            this.rb_net_mode.Enabled = true;
            this.rb_test_mode.Enabled = true;
            bt.Enabled = true;
        }

        /// <summary>
        /// Returns the Wi-Fi panel to its state before a scan. The Connect button and the typed
        /// password text are left as they are.
        /// </summary>
        private void do_clear_wifi_list()
        {
            this.combo_wifi_list.Items.Clear();
            this.tb_wifi_idx.Text = String.Empty;
            this.tb_wifi_num.Text = String.Empty;
            this.tb_wifi_ssid.Text = String.Empty;
            this.tb_wifi_security.Text = String.Empty;
            this.tb_wifi_mac.Text = String.Empty;
            this.combo_wifi_list.Enabled = false;
            tb_wifi_password.Enabled = false;
        }

        private void combo_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Index -1, meaning no country, disables Select.
            this.bt_mode_select.Enabled = cb.SelectedIndex >= 0;
        }

        private void combo_channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Start RX stays disabled until a channel is selected.
            this.bt_start_rx.Enabled = cb.SelectedIndex >= 0;
        }

        /// <summary>
        /// When a test is running, the click calls StopRXTest without awaiting it, and the button
        /// state changes when RXTestEnabledtHandler runs. Otherwise the click checks the inputs,
        /// clamps the time, starts the test and sets up the progress bar.
        /// </summary>
        private async void bt_start_rx_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            if (_coreWiFi == null)
            {   return;   }

            if (_coreWiFi.EnabledRXTest)
            {
                _coreWiFi.StopRXTest();
            }
            else
            {
                if (this.combo_rx_channel.SelectedIndex < 0 || this.num_test_time.Text == string.Empty)
                {
                    return;
                }
                
                button.Enabled = false;
                reset_rx_results();
                
                // Text is read instead of Value because typed text can be above Maximum before the
                // control validates it. For example, 5000 is clamped to 3600 and written back.
                int test_time = int.Parse(this.num_test_time.Text);
                if (test_time > RX_TEST_TIME_MAX)
                {
                    test_time = RX_TEST_TIME_MAX;
                    this.num_test_time.Text = test_time.ToString();
                }

                // The channel is passed as its list position, 0 for CH1 up to 12 for CH13. On
                // failure the button is re-enabled here. On success it stays disabled until
                // RXTestEnabledtHandler re-enables it as "Stop RX".
                if (await _coreWiFi.StartRXTest(this.combo_rx_channel.SelectedIndex, test_time) == false)
                {
                    button.Enabled = true;
                }
                else
                {
                    this.pb_rx_test.Value = 0;
                    this.pb_rx_test.Minimum = 0;
                    // Maximum equals the test time in seconds and Step is 1, so a 60-second test
                    // fills after 60 reports. A time of 0 gives Maximum 0, and the report handler
                    // then never steps the bar.
                    this.pb_rx_test.Maximum = test_time;
                    this.pb_rx_test.Step = 1;
                }
            }
        }

        /// <summary>
        /// Resets only the six counter boxes. The time boxes, the progress bar and the core are
        /// left unchanged.
        /// </summary>
        private void reset_rx_results()
        {
            this.tb_rx_valid.Text = "0";
            this.tb_rx_fcs.Text = "0";
            this.tb_rx_phy.Text = "0";
            this.tb_rx_ovr.Text = "0";
            this.tb_rx_total.Text = "0";
            this.tb_rx_error.Text = "0";
        }

        private void rb_net_mode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            // The country list is editable only in NET mode.
            this.combo_country.Enabled = rb.Checked;

            if (rb.Checked)
            {
                // Select is enabled only when a country is also chosen.
                this.bt_mode_select.Enabled = this.combo_country.SelectedIndex >= 0;
            }
        }

        private void rb_test_mode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            // TEST mode needs no country, so Select is always enabled. Unchecking does nothing
            // here; the other radio's handler sets the state.
            if (rb.Checked)
            {
                this.bt_mode_select.Enabled = true;
            }
        }

        private void bt_clear_Click(object sender, EventArgs e)
        {
            // Clears the displayed counters without telling the core.
            reset_rx_results();
        }

        private void rb_packet_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            // CheckedChanged fires on the radio that is unchecked and on the one that is checked;
            // only the one being checked acts. The same holds for rb_cont and rb_cw.
            if (rb.Checked)
            {
                setTXTestMode(TX_TEST_MODE.PACKETIZED);
            }
        }
        private void rb_cont_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                setTXTestMode(TX_TEST_MODE.CONTINUOUS);
            }
        }

        private void rb_cw_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            if (rb.Checked)
            {
                setTXTestMode(TX_TEST_MODE.CW);
            }
        }

        /// <summary>
        /// Stores the mode in the core, then enables the controls that mode uses. PACKETIZED
        /// enables rate, pattern, amount, size and short GI, and enables the preamble only for B_
        /// and N_ rates. CONTINUOUS enables only the rate. CW enables none of them.
        /// TXTestEnabledtHandler calls this after a stop to restore the pattern.
        /// </summary>
        private void setTXTestMode(TX_TEST_MODE mode)
        {
            if (_coreWiFi!= null)
            {
                _coreWiFi.TXTestMode = mode;
            }

            switch (mode)
            {
                case TX_TEST_MODE.PACKETIZED:
                    // SelectedItem is null when no rate is selected, and the preamble's enabled
                    // state is then left unchanged. For example, "G_6Mbps" disables the preamble
                    // and "N_MCS3" enables it.
                    if (this.combo_tx_datarate.SelectedItem != null)
                    {
                        string dr = this.combo_tx_datarate.SelectedItem.ToString();
                        this.combo_tx_preamble.Enabled = dr.Contains("B_") || dr.Contains("N_");
                    }
                    this.combo_tx_datarate.Enabled = true;
                    this.combo_tx_datapattern.Enabled = true;
                    this.num_tx_packet_amount.Enabled = true;
                    this.num_tx_packet_size.Enabled = true;
                    this.cb_short_gi.Enabled = true;
                    break;
                case TX_TEST_MODE.CONTINUOUS:
                    this.combo_tx_datarate.Enabled = true;
                    this.combo_tx_datapattern.Enabled = false;
                    this.combo_tx_preamble.Enabled = false;
                    this.num_tx_packet_amount.Enabled = false;
                    this.num_tx_packet_size.Enabled = false;
                    this.cb_short_gi.Enabled = false;
                    break;
                case TX_TEST_MODE.CW:
                    this.combo_tx_datarate.Enabled = false;
                    this.combo_tx_datapattern.Enabled = false;
                    this.combo_tx_preamble.Enabled = false;
                    this.num_tx_packet_amount.Enabled = false;
                    this.num_tx_packet_size.Enabled = false;
                    this.cb_short_gi.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the preamble list for the rate family: B_ rates get 11B_LONG and 11B_SHORT, N_
        /// rates get 11N_MIXED and 11N_GREEN, and G_ rates get an empty, disabled list. Selecting
        /// index 0 fires the preamble handler, which writes its flags to the core.
        /// </summary>
        private void combo_tx_datarate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            string dr = cb.SelectedItem.ToString();

            if (dr.Contains("B_"))
            {
                this.combo_tx_preamble.Items.Clear();
                this.combo_tx_preamble.Items.Add("11B_LONG");
                this.combo_tx_preamble.Items.Add("11B_SHORT");
                this.combo_tx_preamble.SelectedIndex = 0;
                this.combo_tx_preamble.Enabled = true; 
            }
            else if (dr.Contains("N_"))
            {
                this.combo_tx_preamble.Items.Clear();
                this.combo_tx_preamble.Items.Add("11N_MIXED");
                this.combo_tx_preamble.Items.Add("11N_GREEN");
                this.combo_tx_preamble.SelectedIndex = 0;
                this.combo_tx_preamble.Enabled = true;
            }
            else
            {
                this.combo_tx_preamble.Items.Clear();
                // ResetText also clears the displayed text, because removing the items may leave
                // the old text in the box.
                this.combo_tx_preamble.ResetText();
                this.combo_tx_preamble.Enabled = false;
            }

            if (_coreWiFi != null)
            {
                // The rate is stored as its list position, for example "G_6Mbps" is 4 and "N_MCS0"
                // is 12.
                _coreWiFi.TXTestDataRate = cb.SelectedIndex;
            }
        }

        private async void bt_start_tx_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if ((_coreWiFi == null) || _coreWiFi.EnabledTXTest)
            {   return; }

            // No settings are passed here; the setting handlers have already written them to the
            // core's TXTest* properties as they changed. The button stays disabled until
            // TXTestEnabledtHandler runs.
            bt.Enabled = false;
            await _coreWiFi.StartTXTest();
        }

        private async void bt_stop_tx_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if ((_coreWiFi == null) || !_coreWiFi.EnabledTXTest)
            { return; }

            // Only sends the request. The controls change when the TX-enabled event reports false.
            await _coreWiFi.StopTXTest();
        }

        private void combo_tx_channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (_coreWiFi != null)
            {
                // The position 0 to 12 maps to CH1 to CH13.
                _coreWiFi.TXTestChannel = cb.SelectedIndex;
            }
        }

        private void combo_tx_power_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (_coreWiFi != null)
            {
                // The position 0 to 11 equals the power number shown.
                _coreWiFi.TXTestPower = cb.SelectedIndex;
            }
        }

        private void num_tx_packet_amount_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;

            if (_coreWiFi != null)
            {
                // The designer sets no range, so NumericUpDown uses its defaults of 0 to 100. By
                // the TX group's label, 0 means infinite mode, and TXTestEnabledtHandler treats an
                // amount of 0 differently.
                _coreWiFi.TXTestAmount = (int)nud.Value;
            }
        }

        private void num_tx_packet_size_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = (NumericUpDown)sender;

            if (_coreWiFi != null)
            {
                // Always between 1 and 1000 because of the designer limits.
                _coreWiFi.TXTestPacketSize = (int)nud.Value;
            }
        }

        private async void bt_wifi_search_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (_coreWiFi == null)
            {   return; }

            // Disables mode, RX, Connect and the list while the scan runs.
            // ScanCompletedEventHandler turns them back on when results arrive.
            button.Enabled = false;
            this.gb_mode.Enabled = false;
            this.gb_rx_setting.Enabled = false;
            this.bt_wifi_connect.Enabled = false;
            this.combo_wifi_list.Enabled = false;

            // If the scan cannot start, the mode group, RX group and Search are enabled again
            // here. The list and Connect stay disabled.
            if (await _coreWiFi.Scan() == false)
            {
                this.gb_mode.Enabled = true;
                this.gb_rx_setting.Enabled = true;
                button.Enabled = true;
            }
        }

        private void combo_wifi_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (_coreWiFi == null)
            {
                return;
            }

            // The combo position is used as the index into the core's scan results, which works
            // because ScanCompletedEventHandler adds them in the same order.
            WAP item = _coreWiFi.GetScanResult(cb.SelectedIndex);

            if (item != null)
            {
                // The index shown is 1-based, so position 0 displays "1" beside the total count.
                int idx = cb.SelectedIndex + 1;

                this.tb_wifi_idx.Text = idx.ToString();
                this.tb_wifi_ssid.Text = item.SSID;
                // An empty SSID, which the list shows as "[Hidden]", makes the SSID box editable
                // so the user can type the network name.
                this.tb_wifi_ssid.ReadOnly = (item.SSID == String.Empty) ? false : true;
                this.tb_wifi_security.Text = item.security;
                this.tb_wifi_mac.Text = item.MAC;
                this.tb_wifi_password.Enabled = item.HasSecurity();
                this.mtb_wifi_index.Enabled = item.IsWEP();
                this.bt_wifi_connect.Enabled = checkConnectable(item);
            }
        }

        /// <summary>
        /// Open networks can always connect. Secured ones need both password and SSID text, and WEP
        /// networks also need a key index. For example, a hidden WPA network with a password but an
        /// empty SSID box returns false until a name is typed.
        /// </summary>
        private bool checkConnectable(WAP item)
        {
            if (!item.HasSecurity())
            {
                return true;
            }

            if (this.tb_wifi_password.TextLength > 0 && tb_wifi_ssid.TextLength > 0)
            {
                if (!item.IsWEP())
                {
                    return true;
                }
                else if (this.mtb_wifi_index.TextLength > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void tb_wifi_password_TextChanged(object sender, EventArgs e)
        {
            // Checks again whether Connect is allowed each time the password changes;
            // tb_wifi_ssid_TextChanged does the same for the SSID.
            WAP item = _coreWiFi.GetScanResult(combo_wifi_list.SelectedIndex);
            if (item != null)
            {
                this.bt_wifi_connect.Enabled = checkConnectable(item);
            }
        }

        /// <summary>
        /// One button toggles connect and disconnect based on the core's Connected state.
        /// Disconnect is not awaited and restores the list and Search. Connect counts as successful
        /// only when the core's configuration text contains "COMPLETED". While connected, the list
        /// and Search stay disabled so the selection cannot change.
        /// </summary>
        private async void bt_wifi_connect_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            if (_coreWiFi == null)
            {   return; }

            if (_coreWiFi.Connected)
            {
                _coreWiFi.Disconnect();

                this.gb_mode.Enabled = true;
                this.combo_wifi_list.Enabled = true;
                this.bt_wifi_search.Enabled = true;
                this.bt_wifi_connect.Text = "Connect";
            }
            else
            {
                WAP item = _coreWiFi.GetScanResult(combo_wifi_list.SelectedIndex);

                if (item != null)
                { 
                    if ((this.tb_wifi_password.Text == String.Empty) && item.HasSecurity())
                    {
                        MessageBox.Show("Please input password for the AP.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    this.gb_mode.Enabled = false;
                    this.gb_rx_setting.Enabled = false;
                    this.gb_wifi_config.Enabled = false;

                    // The typed SSID is passed because a hidden network has no SSID in its scan
                    // result. The mask "0" allows one digit, default "0", and that value is passed
                    // even for networks that are not WEP.
                    if (await _coreWiFi.Connect(item, this.tb_wifi_ssid.Text, this.tb_wifi_password.Text, int.Parse(mtb_wifi_index.Text)))
                    {
                        string config = await _coreWiFi.GetWiFiConfig();

                        // An empty configuration string or one without "COMPLETED" counts as a
                        // failure even when Connect returned true.
                        if ((config != String.Empty) && (config.Contains("COMPLETED")))
                        {
                            // A hidden network keeps the SSID that was typed.
                            this.tb_wifi_ssid.Text = (item.SSID != String.Empty) ? item.SSID : this.tb_wifi_ssid.Text;
                            this.tb_wifi_security.Text =  item.security;
                            this.tb_wifi_mac.Text = item.MAC;
                            this.tb_wifi_password.Enabled = false;
                            this.gb_rx_setting.Enabled = true;
                            this.gb_wifi_config.Enabled = true;
                            this.combo_wifi_list.Enabled = false;
                            this.bt_wifi_search.Enabled = false;
                            this.bt_wifi_connect.Text = "Disconnect";

                            return;
                        }
                    }
                    // Reached when Connect fails and when the status check fails. All three groups
                    // are re-enabled so the user can try again.
                    MessageBox.Show("Failed to connect!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.gb_mode.Enabled = true;
                    this.gb_rx_setting.Enabled = true;
                    this.gb_wifi_config.Enabled = true;
                }
            }
        }

        private void cb_short_gi_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;

            if (_coreWiFi != null)
            {
                // The flag is written whenever the box changes. The box can be checked only in
                // packetized mode, because setTXTestMode disables it in the other modes.
                _coreWiFi.TXTestShortGI = cb.Checked;
            }
        }

        private void combo_tx_preamble_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (_coreWiFi != null)
            {
                string preamble = cb.SelectedItem.ToString();
                if (preamble != String.Empty)
                {
                    // Both flags are written for every choice: 11B_LONG gives true/true, 11B_SHORT
                    // gives false/true, 11N_MIXED gives false/false and 11N_GREEN gives
                    // false/true. The flag that does not belong to the current rate family is
                    // still overwritten.
                    _coreWiFi.TXTestPreamble = (preamble == "11B_LONG") ? true: false;   //11B_SHORT
                    _coreWiFi.TXTestGreen = (preamble == "11N_MIXED") ? false : true;    //11N_GREEN
                }
            }
        }

        private void tb_wifi_ssid_TextChanged(object sender, EventArgs e)
        {
            // Runs when a hidden network's SSID is typed, and also when the selection handler
            // writes the SSID text.
            WAP item = _coreWiFi.GetScanResult(combo_wifi_list.SelectedIndex);
            if (item != null)
            {
                this.bt_wifi_connect.Enabled = checkConnectable(item);
            }
        }
    }
}

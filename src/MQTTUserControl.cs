/*
 * Runs the MQTT client page of a WinForms tool that drives a Wi-Fi module through a CoreWifi
 * object. setCoreWiFi subscribes the control to that object's port, RF mode, connection, MQTT and
 * DPM events, and OnHandleDestroyed removes the same seven handlers. Each handler moves onto the
 * UI thread with Invoke and then enables or disables controls. Button clicks read the broker,
 * login, keep-alive, topic, QoS and TLS fields, await the matching CoreWifi call and show a
 * message box when it returns false. validateMQTTConfigs gates the Connect button, received and
 * published messages are appended to tb_rx, and the DPM path sends one combined enable call built
 * from the same fields.
 */
using TalraVex.Classes;
using System;
using System.Net;
using System.Windows.Forms;

namespace TalraVex
{
    public partial class MQTTUserControl : UserControl
    {
        /// <summary>
        /// Null until setCoreWiFi runs; most click handlers return early while it is null, so the
        /// page sends nothing before an instance is attached.
        /// </summary>
        private CoreWifi _coreWiFi;

        /// <summary>
        /// Lets Append re-invoke itself on the UI thread when it is called from another thread.
        /// </summary>
        private delegate void AppendTextCallback(string text);
        /// <summary>
        /// Shared by every handler that takes one bool, not only the connection status, so each of
        /// them can re-invoke itself through this.Invoke.
        /// </summary>
        private delegate void UpdateConnectStatusCallback(bool enabled);

        public MQTTUserControl()
        {
            InitializeComponent();

            // Clears the broker, login and topic fields and selects the first QoS and TLS items,
            // which replaces the port text set in InitializeComponent; the keep-alive box is not
            // reset. TextChanged handlers fire here but only toggle buttons and call
            // validateMQTTConfigs, and none of them reads _coreWiFi.
            resetConfiguration();
        }

        /// <summary>
        /// Detaches exactly the seven handlers that setCoreWiFi attached, so a CoreWifi instance
        /// that outlives this control stops calling Invoke on a control whose window is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_coreWiFi != null)
            {
                _coreWiFi.PortEventHandler -= PortEventHandler;
                _coreWiFi.RFModeChangedEventHandler -= RFModeChagnedEventHandler;
                _coreWiFi.ConnectEventHandler -= ConnectEventHandler;
                _coreWiFi.MQTTClientEnabledHandler -= MQTTClientEnabledHandler;
                _coreWiFi.MQTTClientMessageHandler -= MQTTClientMessageHandler;
                _coreWiFi.MQTTClientWakeupHandler -= MQTTClientWakeupHandler;
                _coreWiFi.DPMEnabledEventHandler -= DPMEnalbedEventHandler;
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Stores the instance and subscribes to its events. Call it once per control: a second
        /// call adds every handler again, and each event would then run twice.
        /// </summary>
        internal void setCoreWiFi(CoreWifi coreWiFi)
        {
            _coreWiFi = coreWiFi;

            _coreWiFi.PortEventHandler += PortEventHandler;
            _coreWiFi.RFModeChangedEventHandler += RFModeChagnedEventHandler;
            _coreWiFi.ConnectEventHandler += ConnectEventHandler;
            _coreWiFi.MQTTClientEnabledHandler += MQTTClientEnabledHandler;
            _coreWiFi.MQTTClientMessageHandler += MQTTClientMessageHandler;
            _coreWiFi.MQTTClientWakeupHandler += MQTTClientWakeupHandler;
            _coreWiFi.DPMEnabledEventHandler += DPMEnalbedEventHandler;
        }

        private delegate void RFModeChangedCallback(RF_MODE mode);
        private void RFModeChagnedEventHandler(RF_MODE mode)
        {
            // CoreWifi may raise this event off the UI thread; Invoke blocks the raising thread
            // until the same method runs again on the UI thread with the same argument.
            if (panel.InvokeRequired)
            {
                RFModeChangedCallback d = new RFModeChangedCallback(RFModeChagnedEventHandler);
                this.Invoke(d, new object[] { mode });
            }
            else
            {
                // The panel, disabled in InitializeComponent, is usable only while the port is
                // open, the module is in NETWORK_MODE and it is connected. This handler takes the
                // mode from its argument and the other two from _coreWiFi; the port and connect
                // handlers apply the same rule with their own argument.
                panel.Enabled = _coreWiFi.IsOpen && (mode == RF_MODE.NETWORK_MODE) && _coreWiFi.Connected;
            }
        }

        private void PortEventHandler(bool isOpen)
        {
            if (panel.InvokeRequired)
            {
                UpdateConnectStatusCallback d = new UpdateConnectStatusCallback(PortEventHandler);
                this.Invoke(d, new object[] { isOpen });
            }
            else
            {
                panel.Enabled = isOpen && (_coreWiFi.Rf_mode == RF_MODE.NETWORK_MODE) && _coreWiFi.Connected;
            }
        }

        private void ConnectEventHandler(bool connected)
        {
            if (panel.InvokeRequired)
            {
                UpdateConnectStatusCallback d = new UpdateConnectStatusCallback(ConnectEventHandler);
                this.Invoke(d, new object[] { connected });
            }
            else
            {
                // For example, port open and NETWORK_MODE with connected false gives false, which
                // disables the panel and every control inside it.
                panel.Enabled = (_coreWiFi.IsOpen && (_coreWiFi.Rf_mode == RF_MODE.NETWORK_MODE)) & connected;
            }
        }

        private void MQTTClientEnabledHandler(bool enabled)
        {
            UpdateConnectStatus(enabled);
        }

        /// <summary>
        /// Brings the page in line with whether the MQTT client is on. It shows O or X, toggles the
        /// Connect caption, and locks the broker, QoS, TLS and login fields while connected so they
        /// cannot change under a live session.
        /// </summary>
        internal void UpdateConnectStatus(bool enabled)
        {
            // An event can arrive after the page is closed, so the method returns without touching
            // any control once the control is disposed.
            if (bt_connect.IsDisposed)
            {
                return;
            }

            if (bt_connect.InvokeRequired)
            {
                UpdateConnectStatusCallback d = new UpdateConnectStatusCallback(UpdateConnectStatus);
                this.Invoke(d, new object[] { enabled });
            }
            else
            {
                tb_result.Text = enabled ? "O" : "X";
                bt_connect.Text = enabled ? "Disconnect" : "Connect";
                // Connect serves both to connect and to disconnect, but it is usable only while
                // the fields pass validateMQTTConfigs and DPM is off.
                bt_connect.Enabled = validateMQTTConfigs() && !_coreWiFi.EnabledDPM;
                // tb_tx_TextChanged also reads this enabled state to decide whether PUBLISH can be
                // pressed.
                bt_dpm.Enabled = enabled && !_coreWiFi.EnabledDPM;
                tb_tx.Enabled = enabled;

                combo_qos.Enabled = !enabled;
                combo_tls.Enabled = !enabled;
                mtb_mqtt_ip.Enabled = !enabled;
                mtb_mqtt_port.Enabled = !enabled;
                tb_mqtt_id.Enabled = !enabled;
                tb_mqtt_password.Enabled = !enabled;
                bt_login_save.Enabled = !enabled;

                if (enabled)
                {
                    tb_rx.AppendText("\r\n*** [MQTT] Connected ***\r\n\r\n");
                }
                else
                {
                    tb_rx.AppendText("\r\n*** [MQTT] Disconnected ***\r\n\r\n");
                }
            }
        }

        private void MQTTClientWakeupHandler(bool wakeup)
        {
            WakupStatus(wakeup);
        }

        private void WakupStatus(bool wakeup)
        {
            if (tb_dpm_status.InvokeRequired)
            {
                UpdateConnectStatusCallback d = new UpdateConnectStatusCallback(WakupStatus);
                this.Invoke(d, new object[] { wakeup });
            }
            else
            {
                // On wake-up both DPM and Sleep become usable; on the sleep notification both are
                // disabled.
                tb_dpm_status.Text = wakeup ? "DPM Wake-up" : "DPM Sleep";
                bt_dpm.Enabled = wakeup;
                bt_sleep.Enabled = wakeup;
            }
        }

        private void DPMEnalbedEventHandler(bool enabled)
        {
            DPMStatus(enabled);
        }

        private void DPMStatus(bool enabled)
        {
            if (tb_dpm_status.InvokeRequired)
            {
                UpdateConnectStatusCallback d = new UpdateConnectStatusCallback(DPMStatus);
                this.Invoke(d, new object[] { enabled });
            }
            else
            {
                // With DPM on, Connect, Reset and DPM are locked and the status reads DPM Sleep;
                // with DPM off they are unlocked and it reads Disabled. Sleep is disabled in both
                // cases until WakupStatus reports a wake-up.
                tb_dpm_status.Text = enabled ? "DPM Sleep" : "Disabled";
                bt_dpm.Enabled = !enabled;
                bt_sleep.Enabled = false;
                bt_connect.Enabled = !enabled;
                bt_reset.Enabled = !enabled;
            }
        }

        private void MQTTClientMessageHandler(string topic, string value)
        {
            DateTime now = DateTime.Now;

            // Drops a message when its topic or its payload is empty.
            if (topic != string.Empty && value != string.Empty)
            {
                // For example, topic t and payload v received at 15:05:09 give "3:05:09 PM [SUB :
                // t]" and then "v", each on its own line; the AM/PM designator follows the current
                // culture.
                string msg = string.Format("{0} [SUB : {1}]\r\n{2}\r\n", now.ToString("h:mm:ss tt"), topic, value);
                Append(msg);
            }
        }

        /// <summary>
        /// Can be called from any thread, because it marshals to the UI thread and skips a disposed
        /// box.
        /// </summary>
        internal void Append(string data)
        {
            if (tb_rx.IsDisposed)
            {
                return;
            }

            if (tb_rx.InvokeRequired)
            {
                AppendTextCallback d = new AppendTextCallback(Append);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                tb_rx.AppendText(data);
            }
        }
        #region Connection
        private void tb_mqtt_id_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Save for the login needs both ID and password to be non-empty, so each handler
            // checks its own box and the other one.
            bt_login_save.Enabled = tb.TextLength > 0 && tb_mqtt_password.TextLength > 0;
        }

        private void tb_mqtt_password_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bt_login_save.Enabled = tb.TextLength > 0 && tb_mqtt_id.TextLength > 0;
        }

        private async void bt_login_save_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            string id = tb_mqtt_id.Text;
            string pwd = tb_mqtt_password.Text;

            if (id.Length > 0 && pwd.Length > 0)
            {
                // Disabled during the await so that a second click cannot start an overlapping
                // call, and enabled again whether the call succeeded or not.
                bt.Enabled = false;

                if (!await _coreWiFi.MQTTSetLoginInfo(id, pwd))
                {
                    MessageBox.Show("Failed to set the login information!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                bt.Enabled = true;
            }
        }

        private void mtb_ka_sec_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox tb = (MaskedTextBox)sender;
            // The mask accepts only digits, so any non-empty text is a candidate value.
            bt_ka_save.Enabled = tb.Text != string.Empty;
        }

        private async void bt_ka_save_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            // For example, the text 3600 parses to 3600, which MQTTSetKeepAlive receives as the
            // period in seconds.
            int sec = (mtb_ka_sec.Text != string.Empty) ? int.Parse(mtb_ka_sec.Text) : -1;

            if (mtb_ka_sec.Text != string.Empty)
            {
                bt.Enabled = false;

                if (!await _coreWiFi.MQTTSetKeepAlive(sec))
                {
                    MessageBox.Show("Failed to set the keep alive!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                bt.Enabled = true;
            }
        }
        #endregion

        private void tb_sub_topic_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Adding a subscribe topic needs some text in the entry box.
            bt_sub_topic_add.Enabled = tb.TextLength > 0;
        }

        private async void bt_sub_topic_add_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            string topic = tb_sub_topic.Text;

            if (topic.Length > 0)
            {
                bt.Enabled = false;

                // On success the topic joins the list and the entry box is cleared. Clearing fires
                // tb_sub_topic_TextChanged, which disables the + button, so this method enables
                // the button again only on failure.
                if (await _coreWiFi.MQTTAddSubscribeTopic(topic))
                {
                    lb_sub_topic.Items.Add(topic);
                    tb_sub_topic.Text = "";
                    // The first listed topic can complete the configuration, so Connect is
                    // re-evaluated.
                    bt_connect.Enabled = validateMQTTConfigs();
                }
                else
                {        
                    MessageBox.Show("Failed to add a topic to subscribe!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bt.Enabled = true;
                }
            }
        }

        private void lb_sub_topic_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            // The - button is usable only while a list item is selected.
            bt_sub_topic_del.Enabled = (lb.SelectedIndex >= 0);
        }

        private async void bt_sub_topic_del_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            if (lb_sub_topic.SelectedIndex >= 0 && lb_sub_topic.SelectedItem.ToString() != string.Empty)
            {
                bt.Enabled = false;

                // The item leaves the list only after the module accepts the deletion; emptying
                // the list turns Connect off through validateMQTTConfigs.
                if (await _coreWiFi.MQTTDeleteSubscribeTopic(lb_sub_topic.SelectedItem.ToString()))
                {
                    lb_sub_topic.Items.Remove(lb_sub_topic.SelectedItem);
                    bt_connect.Enabled = validateMQTTConfigs();
                }
                else
                {
                    MessageBox.Show("Failed to remove a topic to cancle subscribe!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                bt.Enabled = true;
            }
        }

        private void tb_pub_topic_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            bt_pub_topic_save.Enabled = tb.TextLength > 0;
            // The publish topic is one of the conditions for Connect, so Connect is re-evaluated
            // on every edit.
            bt_connect.Enabled = validateMQTTConfigs();
        }

        private async void bt_pub_topic_save_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            string topic = tb_pub_topic.Text;

            if (topic.Length > 0)
            {
                bt.Enabled = false;

                // Save sends the topic right away; bt_connect_Click also sends the box's current
                // text again before it connects.
                if (!await _coreWiFi.MQTTSetPublishTopic(topic))
                {
                    MessageBox.Show("Failed to set a topic to be published!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                bt.Enabled = true;
            }
        }

        private void mtb_mqtt_port_TextChanged(object sender, EventArgs e)
        {
            bt_connect.Enabled = validateMQTTConfigs();
        }

        /// <summary>
        /// Connect requires an IP that MakeIPAddress accepts, a non-empty port, at least one listed
        /// subscribe topic and a non-empty publish topic. For example, a valid IP, port 1883 and
        /// one listed topic with an empty publish box return false. Subscribe topics are sent when
        /// they are added, not here.
        /// </summary>
        private bool validateMQTTConfigs()
        {
            return MaskedIPAddress.MakeIPAddress(mtb_mqtt_ip.Text) != null
                && mtb_mqtt_port.Text != string.Empty
                && lb_sub_topic.Items.Count > 0
                && tb_pub_topic.TextLength > 0;
        }

        private void mtb_mqtt_ip_TextChanged(object sender, EventArgs e)
        {
            bt_connect.Enabled = validateMQTTConfigs();
        }

        private async void bt_connect_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            // Connects when the client is off and disconnects when it is on.
            if (!_coreWiFi.EnabledMQTTClient)
            {
                IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_mqtt_ip.Text);
                string port = mtb_mqtt_port.Text;

                if (ip != null && port != string.Empty)
                {
                    bt.Enabled = false;

                    // Each setup step reports its own failure, but the sequence goes on, so a
                    // failed QoS or TLS call still leads to the broker and enable calls. QoS is
                    // sent as the combo index 0 to 2, and TLS is true only for the second item.
                    if (!await _coreWiFi.MQTTSetQoS(combo_qos.SelectedIndex))
                    {
                        MessageBox.Show("Failed to set the QoS level!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if (!await _coreWiFi.MQTTSetTLS(combo_tls.SelectedIndex == 1))
                    {
                        MessageBox.Show("Failed to set the TLS!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if (tb_pub_topic.TextLength > 0)
                    {
                        if (!await _coreWiFi.MQTTSetPublishTopic(tb_pub_topic.Text))
                        {
                            MessageBox.Show("Failed to set publish topic!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                    // The broker is set last before enabling, using the IP text from
                    // IPAddress.ToString and the port text as typed.
                    if (!await _coreWiFi.MQTTSetBroker(ip.ToString(), port))
                    {
                        MessageBox.Show("Failed to set broker!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    tb_rx.AppendText("\r\n*** [MQTT] Connecting... ***\r\n\r\n");

                    if (!await _coreWiFi.MQTTEnableClient(true))
                    {
                        MessageBox.Show("Failed to connect to the MQTT Broker!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    // The button stays disabled here; in this class it is enabled again by
                    // UpdateConnectStatus, which runs on the client-enabled event.
                    bt.Select();
                }
            }
            else
            {
                bt.Enabled = false;

                if (!await _coreWiFi.MQTTEnableClient(false))
                {
                    MessageBox.Show("Failed to disconnect from the MQTT Broker!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                bt.Enabled = true;
            }
        }

        private void tb_tx_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Publishing follows the same state as the DPM button: UpdateConnectStatus enables it
            // when connected without DPM, and WakupStatus enables it on wake-up.
            bt_send.Enabled = (tb.TextLength > 0 && bt_dpm.Enabled);
        }

        private async void bt_send_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            if (tb_tx.TextLength > 0)
            {
                bt.Enabled = false;

                if (!await _coreWiFi.MQTTPublishMessage(tb_tx.Text))
                {
                    MessageBox.Show("Failed to publish message!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Only successful publishes are echoed to tb_rx, labelled with the text
                    // currently in the publish-topic box.
                    string msg = string.Format("[PUB : {0}]\r\n{1}\r\n", tb_pub_topic.Text, tb_tx.Text);
                    Append(msg);
                }

                // The input box is cleared whether or not the publish worked.
                tb_tx.Text = "";

                bt.Enabled = true;
            }
        }

        private async void bt_reset_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi == null)
            {
                return;
            }

            bt.Enabled = false;

            // Disconnects before resetting. Each failure is reported, but the next step still
            // runs, and the local fields are cleared in every case.
            if (!await _coreWiFi.MQTTEnableClient(false))
            {
                MessageBox.Show("Failed to disconnect from the MQTT Broker!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            if(!await _coreWiFi.MQTTResetClient())
            {
                MessageBox.Show("Failed to reset MQTT client!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            resetConfiguration();

            // resetConfiguration has emptied the topic list, which already fails validation;
            // Connect is also set off directly.
            bt_connect.Enabled = false;

            bt.Enabled = true;
        }

        /// <summary>
        /// Setting these values fires the TextChanged handlers, which recompute the Save, + and
        /// Connect buttons from the emptied fields.
        /// </summary>
        private void resetConfiguration()
        {
            mtb_mqtt_ip.Text = "";
            mtb_mqtt_port.Text = "";
            tb_mqtt_id.Text = "";
            tb_mqtt_password.Text = "";
            tb_pub_topic.Text = "";
            tb_sub_topic.Text = "";
            lb_sub_topic.Items.Clear();

            combo_qos.SelectedIndex = 0;
            combo_tls.SelectedIndex = 0;
        }

        private async void bt_dpm_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;

            // Works as a toggle: with DPM on, it sends EnableDPM(0) and leaves the button disabled
            // until DPMStatus enables it again on the DPM event.
            if (_coreWiFi.EnabledDPM)
            {
                Append("DPM Deinit...\r\n");
                await _coreWiFi.EnableDPM(0);
                return;
            }

            string id = tb_mqtt_id.Text;
            string pwd = tb_mqtt_password.Text;

            // Login must be given as both ID and password or as neither. Neither means the module
            // connects without credentials. A subscribe topic must be listed, since the first one
            // goes into the enable call.
            if ((id == string.Empty && pwd != string.Empty) ||
                (id != string.Empty && pwd == string.Empty) || lb_sub_topic.Items.Count == 0)
            {
                MessageBox.Show("Please check the connection informations!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bt.Enabled = true;
                return;
            }
            
            // The module's MQTT setup is reset before the single combined enable call, so that
            // call starts from the fields shown here.
            if (await _coreWiFi.MQTTResetClient())
            {
                IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_mqtt_ip.Text);

                if (ip != null)
                {
                    string m_ip = ip.ToString();
                    string m_port = mtb_mqtt_port.Text;
                    string m_sub_topic = lb_sub_topic.Items[0].ToString();
                    string m_pub_topic = tb_pub_topic.Text;
                    // Unlike bt_connect_Click, QoS and TLS are sent here as the selected item
                    // text: 0 to 2 for QoS, and 0 or 1 for TLS.
                    string m_qos = combo_qos.SelectedItem.ToString();
                    string m_tls = combo_tls.SelectedItem.ToString();

                    bool enabled;
                    // An empty ID means a connection without credentials, so both credentials are
                    // passed as null.
                    if (id == string.Empty)
                    {
                        enabled = await _coreWiFi.MQTTEnableClientWithOption(m_ip, m_port, m_sub_topic, m_pub_topic, m_qos, m_tls, null, null);
                    }
                    else
                    {
                        enabled = await _coreWiFi.MQTTEnableClientWithOption(m_ip, m_port, m_sub_topic, m_pub_topic, m_qos, m_tls, id, pwd);
                    }
                    if (!enabled)
                    {
                        MessageBox.Show("Failed to enable MQTT client!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bt.Enabled = true;
                        return;
                    }

                    Append("DPM Init...\r\n");

                    // The enable call carries only the first topic. When more topics are listed,
                    // that topic is deleted and every listed topic, the first included, is added
                    // back in list order. The loop stops at the first failed add, and a failed
                    // delete skips the re-adding. For example, with a, b, c: delete a, then add a,
                    // b and c.
                    if (lb_sub_topic.Items.Count > 1)
                    {
                        if(await _coreWiFi.MQTTDeleteSubscribeTopic(m_sub_topic))
                        {
                            for(int i = 0; i < lb_sub_topic.Items.Count; i++)
                            {
                                if(!await _coreWiFi.MQTTAddSubscribeTopic(lb_sub_topic.Items[i].ToString()))
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // On success Connect is locked; the DPM button stays disabled, as DPMStatus
                    // also sets it for the enabled state.
                    if(await _coreWiFi.EnableDPM(1))
                    {
                        bt_connect.Enabled = false;
                    }
                    else
                    {
                        MessageBox.Show("Failed to enable DPM mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bt.Enabled = true;
                    }

                }
                else
                {
                    MessageBox.Show("Please check the connection informations!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bt.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Error on reset MQTT client!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bt.Enabled = true;
            }
        }

        private async void bt_sleep_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            bt.Enabled = false;

            // for redundancy
            bool result = await _coreWiFi.SetSleepEXT();

            // The second SetSleepEXT call runs only when the first returns false, so there are at
            // most two attempts.
            if ( ! result )
            {
                result = await _coreWiFi.SetSleepEXT();
            }

            // On success both Sleep and DPM stay disabled until WakupStatus enables them on the
            // next wake-up.
            if(result)
            {
                tb_dpm_status.Text = "DPM Sleep";
                bt_dpm.Enabled = false;
            }
            else
            {
                MessageBox.Show("Failed to set sleep.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                bt.Enabled = true;
            }
        }
    }
}

/*
 * Drives a device network settings page by binding to a CoreWifi instance through setCoreWiFi. The
 * port, RF-mode, network-mode and scan-completed events from that instance decide which controls
 * can be used. Each button handler awaits one or more CoreWifi calls and writes the reply back
 * into the boxes. In station mode the flow is scan, then select, then connect: scan results fill
 * lb_scan, a selection fills the Wi-Fi Connect box, and a successful connect pulls the IP, DNS and
 * DHCP settings into the address fields. In AP mode the page sets SSID, security, channel and
 * country, the AP address and the DHCP server range, and lists connected stations with their
 * leased addresses. setCoreWiFi must run before any handler, since only bt_sta_check_Click checks
 * _coreWiFi for null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using System.Net;

using TalraVex.Classes;

namespace TalraVex
{
    public partial class NetworkUserControl : UserControl
    {
        /// <summary>
        /// Device link shared by every handler; it is set once in setCoreWiFi and its Network_mode,
        /// Connected and IsOpen flags drive the enable state of the panels.
        /// </summary>
        private CoreWifi _coreWiFi;

        /// <summary>
        /// Inclusive SSID length range that bt_ap_config_Click accepts before sending an AP
        /// configuration; 3 and 34 characters both pass.
        /// </summary>
        private const int SSID_LENGTH_MIN = 3;
        private const int SSID_LENGTH_MAX = 34;
        /// <summary>
        /// Inclusive password length range, checked only when a secured option is selected in
        /// combo_security.
        /// </summary>
        private const int PASSWORD_LENGTH_MIN = 8;
        private const int PASSWORD_LENGTH_MAX = 66;

        /// <summary>
        /// Backing field for DHCP_Checked; use the property so that the manual address fields stay
        /// in step with it.
        /// </summary>
        private bool _DHCP_Checked;

        public NetworkUserControl()
        {
            InitializeComponent();

            // Pads 4 to width five ("    4") so the text fills the five-place count mask;
            // bt_ping_Click later parses this text as the ping count.
            mtb_count.Text = string.Format("{0,5}", 4);
            mtb_dest_ip.Text = MaskedIPAddress.FormatIPAddress("172.6.0.1");

            // Default AP address, netmask and DHCP range, formatted to fit the ###.###.###.###
            // masks.
            mtb_ap_ip_address.Text = MaskedIPAddress.FormatIPAddress("10.0.0.1");
            mtb_ap_netmask.Text = MaskedIPAddress.FormatIPAddress("255.255.255.0");
            mtb_dhcp_start_ip.Text = MaskedIPAddress.FormatIPAddress("10.0.0.2");
            mtb_dhcp_end_ip.Text = MaskedIPAddress.FormatIPAddress("10.0.0.11");

            // Initial selections for the AP form; combo_country must keep its item order matched
            // to the country_code array in bt_ap_config_Click.
            combo_country.SelectedIndex = 2;
            combo_channel.SelectedIndex = 0;
            combo_security.SelectedIndex = 0;
        }

        public bool DHCP_Checked
        {
            get { return _DHCP_Checked; }
            // Turning DHCP on greys out all five manual address boxes, and turning it off makes
            // them editable again.
            set
            {
                _DHCP_Checked = value;
                mtb_address.Enabled = !value;
                mtb_netmask.Enabled = !value;
                mtb_gateway.Enabled = !value;
                mtb_dns1.Enabled = !value;
                mtb_dns2.Enabled = !value;
            }
        }

        /// <summary>
        /// Must be called exactly once per control; the += subscriptions are added again on each
        /// call, so a second call would run every handler twice.
        /// </summary>
        internal void setCoreWiFi(CoreWifi coreWiFi)
        {
            _coreWiFi = coreWiFi;
            _coreWiFi.PortEventHandler += PortEventHandler;
            _coreWiFi.RFModeChangedEventHandler += RFModeChagnedEventHandler;
            _coreWiFi.NetworkModeChanged += NetworkModeChangedHandler;
            _coreWiFi.ScanCompletedEvent += ScanCompletedEventHandler;
        }

        /// <summary>
        /// Ping stays off while the port is open but no station link exists, because a ping needs a
        /// connected network.
        /// </summary>
        private void PortEventHandler(bool isOpen)
        {
            combo_network_mode.Enabled = isOpen;
            bt_factory_reset.Enabled = isOpen;
            bt_reboot.Enabled = isOpen;
            gb_scan.Enabled = isOpen;
            gb_ping_test.Enabled = isOpen && _coreWiFi.Connected;
        }

        internal void Clean()
        {
            initialize();
        }

        /// <summary>
        /// Resets the page to match the current Network_mode; Clean, the factory reset and the mode
        /// change all call it. Station mode empties the scan list, the connect details and the
        /// address boxes and disables the groups that need a link. AP mode only clears the station
        /// list. Visibility of both panels is set afterwards from the same mode, so at most one
        /// panel shows.
        /// </summary>
        private void initialize()
        {
            if (_coreWiFi.Network_mode == NETWORK_MODE.STATION_MODE)
            {
                gb_scan.Enabled = true;
                clear_scan_list();
                bt_scan.Enabled = true;
                bt_wifi_connect.Text = "Connect";
                bt_wifi_connect.Enabled = false;
                clear_wifi_connect_info();
                gb_wifi_connect.Enabled = false;
                clear_ip_address_info();
                gb_ip_address.Enabled = false;
                gb_sntp.Enabled = false;
                // Ping is offered in station mode only when the port is open and already
                // connected; in AP mode an open port is enough.
                gb_ping_test.Enabled = _coreWiFi.IsOpen && _coreWiFi.Connected;
            }
            else if (_coreWiFi.Network_mode == NETWORK_MODE.AP_MODE)
            {
                lb_connected_sta.Items.Clear();
                gb_ping_test.Enabled = _coreWiFi.IsOpen;
            }
            else //NOMAL_MODE
            {
                combo_network_mode.Text = "Select Mode";
            }

            panel_sta.Enabled = (_coreWiFi.Network_mode == NETWORK_MODE.STATION_MODE);
            panel_sta.Visible = (_coreWiFi.Network_mode == NETWORK_MODE.STATION_MODE);

            panel_ap.Enabled = (_coreWiFi.Network_mode == NETWORK_MODE.AP_MODE);
            panel_ap.Visible = (_coreWiFi.Network_mode == NETWORK_MODE.AP_MODE);

            bt_factory_reset.Enabled = _coreWiFi.IsOpen;
            bt_reboot.Enabled = _coreWiFi.IsOpen;
        }

        private void clear_scan_list()
        {
            lb_scan.Items.Clear();
        }

        private void clear_ip_address_info()
        {
            mtb_address.Text = "";
            mtb_netmask.Text = "";
            mtb_gateway.Text = "";
            mtb_dns1.Text = "";
            mtb_dns2.Text = "";
        }

        private void clear_wifi_connect_info()
        {
            tb_ssid.Text = "";
            tb_security.Text = "";
            tb_password.Text = "";
            mtb_index.Text = "0";
            tb_mac.Text = "";
        }

        /// <summary>
        /// Switches the station controls between the connected and disconnected layouts. While
        /// connected, scanning and credential editing are locked and the IP, SNTP and ping groups
        /// open. The SNTP radios are then resynced from the device state in either case.
        /// </summary>
        private void update_connected_status()
        {
            if (_coreWiFi.Connected)
            {
                bt_wifi_connect.Text = "Disconnect";
                gb_ip_address.Enabled = true;
                gb_sntp.Enabled = true;
                gb_ping_test.Enabled = true;
                tb_ssid.Enabled = false;
                tb_password.Enabled = false;
                gb_scan.Enabled = false;
            }
            else
            {
                bt_wifi_connect.Text = "Connect";
                gb_ip_address.Enabled = false;
                gb_sntp.Enabled = false;
                gb_ping_test.Enabled = false;
                gb_scan.Enabled = true;
                tb_ssid.Enabled = true;
                tb_password.Enabled = true;
            }

            rb_sntp_enable.Checked = _coreWiFi.EnabledSNTP;
            rb_sntp_disable.Checked = !_coreWiFi.EnabledSNTP;
            // The server name can be edited only while SNTP is off on the device.
            tb_server.Enabled = !_coreWiFi.EnabledSNTP;
        }

        /// <summary>
        /// Passes for any non-empty text; with the single-digit mask "0" this means a digit is
        /// present.
        /// </summary>
        private bool validate_wep_index()
        {
            if (mtb_index.TextLength == 0)
                return false;
            return true;
        }

        private bool validate_password()
        {
            if (tb_password.TextLength == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Fills the Wi-Fi Connect box from the scan result at index; a null result leaves the box
        /// untouched. The SSID box is writable only for a hidden network with an empty SSID. A
        /// password is asked for only when the AP has security, and the key index only for WEP.
        /// Example: a secured WEP AP with a password typed but an empty index keeps Connect
        /// disabled.
        /// </summary>
        private void update_ap_info(int index)
        {
            WAP item = _coreWiFi.GetScanResult(index);
            if (item != null)
            {
                gb_wifi_connect.Enabled = true;
                tb_ssid.Text = item.SSID;
                tb_ssid.ReadOnly = (item.SSID != string.Empty);
                tb_mac.Text = item.MAC;
                tb_security.Text = item.security;
                tb_password.Enabled = item.HasSecurity();
                mtb_index.Enabled = item.IsWEP();

                if (tb_password.Enabled == true)
                {
                    bool validated = validate_password();
                    if (validated)
                    {
                        if (mtb_index.Enabled)
                            validated = validate_wep_index();
                    }
                    bt_wifi_connect.Enabled = validated;
                }
                else
                    bt_wifi_connect.Enabled = true;
            }
        }

        /// <summary>
        /// The last combo_security item is "No Security". The password box opens only with an SSID
        /// and a secured option. Confirm needs an SSID, plus a password unless no security is
        /// chosen; for example, SSID "lab" with No Security enables Confirm at once.
        /// </summary>
        private void update_ap_config_ui()
        {
            tb_ap_password.Enabled = (tb_ap_ssid.TextLength > 0 && combo_security.SelectedIndex != combo_security.Items.Count - 1);
            bt_ap_config.Enabled = (tb_ap_ssid.TextLength > 0 && (combo_security.SelectedIndex == (combo_security.Items.Count - 1) || (combo_security.SelectedIndex != (combo_security.Items.Count - 1) && tb_ap_password.TextLength > 0)));
        }

        /// <summary>
        /// After a successful connect, refreshes the address fields and copies the gateway into the
        /// ping destination so that a first ping targets it. A failure only shows a warning, and
        /// the result is returned either way.
        /// </summary>
        private async Task<bool> connectToAP(WAP item, string ssid, string password, int index)
        {
            bool result = await _coreWiFi.Connect(item, ssid, password, index);
            if (result)
            {
                await UpdateNetConfig();
                if (mtb_gateway.Text != string.Empty)
                {
                    mtb_dest_ip.Text = mtb_gateway.Text;
                }
            }
            else
                MessageBox.Show("Failed to connect!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return result;
        }        

        /// <summary>
        /// Each query runs on its own, so a failed query leaves that box as it was while the others
        /// still update. DHCP_Checked is taken from IPConfig even when GetDHCP fails.
        /// </summary>
        private async Task UpdateNetConfig()
        {
            if (await _coreWiFi.GetIPAddress())
            {
                mtb_address.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.ip_address);
                mtb_netmask.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.netmask);
                mtb_gateway.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.gateway);
            }
            if(await _coreWiFi.GetDNS())
                mtb_dns1.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.dns1);

            if(await _coreWiFi.GetDNS2())
                mtb_dns2.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.dns2);

            if (await _coreWiFi.GetDHCP())
                rb_dhcp_enable.Checked = _coreWiFi.IPConfig.IsDHCP;

            DHCP_Checked = _coreWiFi.IPConfig.IsDHCP;
        }

        /// <summary>
        /// Lists the stations joined to the AP. A null reply returns silently, and an empty reply
        /// reports that no station is connected. Each blank-line separated block is cut down to its
        /// leading MAC address. The last piece of the split is never listed.
        /// </summary>
        private async void bt_sta_check_Click(object sender, EventArgs e)
        {
            if (_coreWiFi == null)
                return;

            bt_sta_disconnect.Enabled = false;
            lb_connected_sta.Items.Clear();
            string result_str = await _coreWiFi.GetConnectedST();
            if (result_str == null)
                return;

            if (result_str == string.Empty)
            {
                MessageBox.Show("No connected STA", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] result = result_str.Split(new string[] { "\n\n" }, StringSplitOptions.None);
            for (int i = 0; i < result.Length; i++)
            {
                string pattern = @"^([0-9A-Fa-f]{2}[:-]){5}([0-9A-Fa-f]{2})";
                Match m = Regex.Match(result[i], pattern);
                if (m.Success)
                    result[i] = m.Value;
            }

            // Without the DHCP server there is no lease list to search, so each MAC is shown as
            // "(Unknown)".
            if (!_coreWiFi.EnabledDHCPS)
            {
                for (int i = 0; i < result.Length - 1; i++)
                {
                    lb_connected_sta.Items.Add(result[i] + " (Unknown)");
                }
                return;
            }

            result_str = await _coreWiFi.GetDHIP();
            if (result_str != null)
            {
                string[] dhcp_list = result_str.Split(';');

                for (int i = 0; i < result.Length - 1; i++)
                {
                    int j = 0;
                    do
                    {
                        if (dhcp_list[j].Contains(result[i]))
                        {
                            string pattern = @"(?:[0-9]{1,3}\.){3}[0-9]{1,3}";
                            Match m = Regex.Match(dhcp_list[j], pattern);
                            if (m.Success)
                            {
                                lb_connected_sta.Items.Add(result[i] + " (" + m.Value + ")");
                                break;
                            }
                        }
                    } while (++j < dhcp_list.Length);

                    if (j == dhcp_list.Length)
                        lb_connected_sta.Items.Add(result[i] + " (Unknown)");
                }
            }
        }

        /// <summary>
        /// Enabling sends mode 1 with the start and end of the range; disabling sends mode 0 with
        /// no range. Both pass the same 1800. Either bad address aborts before anything is sent.
        /// </summary>
        private async void bt_dhcp_confirm_Click(object sender, EventArgs e)
        {
            if (rb_dhcp_server_enable.Checked)
            {
                IPAddress dhcpStartIP = MaskedIPAddress.MakeIPAddress(mtb_dhcp_start_ip.Text);
                IPAddress dhcpEndIP = MaskedIPAddress.MakeIPAddress(mtb_dhcp_end_ip.Text);
                if (dhcpStartIP == null || dhcpEndIP == null)
                {
                    MessageBox.Show("Invalid IP Address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!await _coreWiFi.EnableDHCPS(1, dhcpStartIP.ToString(), dhcpEndIP.ToString(), 1800))
                {
                    MessageBox.Show("DHCP Setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!await _coreWiFi.EnableDHCPS(0, null, null, 1800))
                {
                    MessageBox.Show("DHCP Setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private async void bt_ip_config_Click(object sender, EventArgs e)
        {
            IPAddress apIP = MaskedIPAddress.MakeIPAddress(mtb_ap_ip_address.Text);
            IPAddress apNM = MaskedIPAddress.MakeIPAddress(mtb_ap_netmask.Text);
            if (apIP != null && apNM != null)
            {
                // The AP's own address is passed both as the address and as the fourth argument.
                if (!await _coreWiFi.SetIPAddress(1, apIP.ToString(), apNM.ToString(), apIP.ToString()))
                {
                    MessageBox.Show("IP Setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Invalid IP Address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void combo_security_SelectedIndexChanged(object sender, EventArgs e)
        {
            update_ap_config_ui();
        }

        private void tb_ap_password_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Enables Confirm only when there is an SSID, a secured option is selected and a
            // password is present.
            bt_ap_config.Enabled = (tb_ap_ssid.TextLength > 0 && (combo_security.SelectedIndex != combo_security.Items.Count - 1 && tb.TextLength > 0));
        }

        private void tb_ap_ssid_TextChanged(object sender, EventArgs e)
        {
            update_ap_config_ui();
        }

        /// <summary>
        /// Validates the lengths, maps the combo selections to device codes, applies the settings
        /// and restarts the device. Echo is turned back on only if the restart succeeds.
        /// </summary>
        private async void bt_ap_config_Click(object sender, EventArgs e)
        {
            if (tb_ap_ssid.TextLength < SSID_LENGTH_MIN || tb_ap_ssid.TextLength > SSID_LENGTH_MAX)
            {
                MessageBox.Show("Invalid SSID value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (combo_security.SelectedIndex < (combo_security.Items.Count - 1))
            {
                if (tb_ap_password.TextLength < PASSWORD_LENGTH_MIN || tb_ap_password.TextLength > PASSWORD_LENGTH_MAX)
                {
                    MessageBox.Show("Invalid password value", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            bool result;
            string ssid = tb_ap_ssid.Text;
            string password = tb_ap_password.Text;
            // The nine secured rows fall into groups of three: rows 0 to 2 give auth 3, rows 3 to
            // 5 give 2, rows 6 to 8 give 4. Within a group, position 0 gives enc 1, position 1
            // gives 0 and position 2 gives 2. Example: row 4, "WPAPSK + TKIP", gives auth 2 and
            // enc 0.
            int auth = (combo_security.SelectedIndex < 3) ? 3 : ((combo_security.SelectedIndex < 6) ? 2 : 4);
            int enc = (combo_security.SelectedIndex % 3 == 0) ? 1 : ((combo_security.SelectedIndex % 3 == 1) ? 0 : 2);
            // The channel index is sent as is, so "Auto" sends 0 and "CHn" sends n.
            int channel = combo_channel.SelectedIndex;
            string[] country_code = { "CH", "JP", "KR", "TW", "US", "EU" };
            // country_code must stay in the same order as the combo_country items; an index past
            // the end of the array, or no selection (-1), sends an empty country.
            string country = (combo_country.SelectedIndex >= 0 && combo_country.SelectedIndex < country_code.Length) ? country_code[combo_country.SelectedIndex] : string.Empty;

            if (combo_security.SelectedIndex == (combo_security.Items.Count - 1)) // No Security
                result = await _coreWiFi.SetAPSecurity(ssid, channel, country, null, 0, 0);
            else
                result = await _coreWiFi.SetAPSecurity(ssid, channel, country, password, auth, enc);
            if (!result)
            {
                MessageBox.Show("AP Setting failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The new AP settings are followed by a restart, and echo is re-enabled only after the
            // restart reports success.
            if (await _coreWiFi.RESTART())
                await _coreWiFi.EchoOn();
        }

        private void tb_server_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // Typing a server name enables and selects the Enable option, and clearing the name
            // unchecks and disables it.
            rb_sntp_enable.Enabled = (tb.TextLength > 0);
            rb_sntp_enable.Checked = (tb.TextLength > 0);
        }

        /// <summary>
        /// Asks the device for its time. A reply still reporting 1970 shows "X" and any other
        /// non-empty reply shows "O"; an empty reply leaves the previous mark. The button is held
        /// off during the request so that clicks cannot overlap.
        /// </summary>
        private async void bt_sntp_check_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;

            string result = await _coreWiFi.TIME();
            if (result != string.Empty)
            {
                tb_sntp_result.Text = (result.Contains("1970")) ? "X" : "O";
            }
            bt.Enabled = true;
        }

        private async void bt_sntp_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;

            if(rb_sntp_enable.Checked)
                await _coreWiFi.EnableSNTP(tb_server.Text);
            else
                await _coreWiFi.DisableSNTP();

            // The check button is usable only after SNTP is enabled, and the server box locks
            // while the device reports SNTP on.
            bt_sntp_check.Enabled = rb_sntp_enable.Checked;
            tb_server.Enabled = !_coreWiFi.EnabledSNTP;

            bt.Enabled = true;
        }

        /// <summary>
        /// Acts only when DHCP is selected. It switches DHCP on if the device does not have it
        /// already, stops if that fails, and then reloads the addresses the device obtained.
        /// </summary>
        private async void bt_ip_confirm_Click(object sender, EventArgs e)
        {
            if (DHCP_Checked)
            {
                if (!_coreWiFi.IPConfig.IsDHCP)
                {
                    if (!await _coreWiFi.SetDHCP(1))
                        return;
                }
                await UpdateNetConfig();
            }
        }

        private void rb_dhcp_disable_CheckedChanged(object sender, EventArgs e)
        {
            // Setting DHCP_Checked also changes whether the manual address boxes can be edited.
            DHCP_Checked = false;
        }

        private void rb_dhcp_enable_CheckedChanged(object sender, EventArgs e)
        {
            DHCP_Checked = true;
        }

        /// <summary>
        /// Toggles the link. When connected it disconnects; otherwise it connects to the scan entry
        /// chosen in lb_scan. The scan group, the credentials and the button are locked during the
        /// await and restored through update_connected_status. The key index comes from the
        /// single-digit mask, which defaults to "0".
        /// </summary>
        private async void bt_wifi_connect_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_coreWiFi.Connected)
            {
                _coreWiFi.Disconnect();
                update_connected_status();
            }
            else
            {
                WAP item = _coreWiFi.GetScanResult(_selected_index);
                if (item != null)
                {
                    if (tb_password.Text == String.Empty && item.HasSecurity())
                    {
                        MessageBox.Show("Please input password for the AP.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    tb_ssid.Enabled = false;
                    tb_password.Enabled = false;
                    gb_scan.Enabled = false;
                    bt.Enabled = false;

                    await connectToAP(item, tb_ssid.Text, tb_password.Text, int.Parse(mtb_index.Text));
                    update_connected_status();

                    bt.Enabled = true;
                }
            }
        }

        private void tb_password_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            // Connect needs both a password and an SSID here.
            bt_wifi_connect.Enabled = (tb.TextLength > 0 && tb_ssid.TextLength > 0);
        }

       /// <summary>
       /// Index of the chosen lb_scan row; it equals the index into the scan results because
       /// ScanCompletedEventHandler adds rows in result order.
       /// </summary>
       int _selected_index;
        private void lb_scan_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = (ListBox)sender;
            _selected_index = lb.SelectedIndex;

            update_ap_info(_selected_index);
        }

        /// <summary>
        /// Clears the old list and connection details before scanning. The new rows arrive through
        /// ScanCompletedEventHandler, not from this await.
        /// </summary>
        private async void bt_scan_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.Enabled = false;
            clear_scan_list();
            clear_wifi_connect_info();
            gb_wifi_connect.Enabled = false;

            await _coreWiFi.Scan();

            button.Enabled = true;
        }

        private async void bt_reboot_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to do the reboot?", "Reboot", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Button button = (Button)sender;
                button.Enabled = false;

                // The link state is recorded before the reboot so that a lost connection
                // afterwards can be reported.
                bool need_to_check_reconnect = _coreWiFi.Connected;

                if (await _coreWiFi.REBOOT())
                {
                    if (need_to_check_reconnect && !_coreWiFi.Connected)
                    {
                        MessageBox.Show("Failed to reconnect!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        update_connected_status();
                    }
                }
                else
                    MessageBox.Show("Failed to restart!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                button.Enabled = true;
            }
        }

        private async void bt_factory_reset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to do the factory reset?", "Factory Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                Button button = (Button)sender;
                button.Enabled = false;

                // A factory reset clears the mode, so the mode still shown in the combo (0 =
                // station, otherwise AP) is sent again before the page is reset.
                await _coreWiFi.FactoryReset();
                if (combo_network_mode.SelectedIndex >= 0)
                {
                    await _coreWiFi.SetNetworkMode((NETWORK_MODE)(combo_network_mode.SelectedIndex == 0 ? NETWORK_MODE.STATION_MODE : NETWORK_MODE.AP_MODE));
                    initialize();
                }

                button.Enabled = true;
            }
        }

        /// <summary>
        /// Index 0 selects station mode and index 1 AP mode. Choosing the mode already active does
        /// nothing. The combo and both panels stay locked until SetNetworkMode returns and
        /// initialize has rebuilt the page.
        /// </summary>
        private async void combo_network_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex == -1)
                return;

            NETWORK_MODE new_Mode = (NETWORK_MODE)(cb.SelectedIndex == 0 ? NETWORK_MODE.STATION_MODE : NETWORK_MODE.AP_MODE);
            if (new_Mode != NETWORK_MODE.NONE && new_Mode != _coreWiFi.Network_mode)
            {
                cb.Enabled = false;
                panel_sta.Enabled = false;
                panel_ap.Enabled = false;

                await _coreWiFi.SetNetworkMode(new_Mode);
                initialize();

                cb.Enabled = true;
            }
        }

        /// <summary>
        /// An invalid destination only shows an error. Otherwise the address is rewritten in
        /// normalised form and the comma-separated reply fills send, receive, average, min and max,
        /// with a "0" shown as "&lt;10". Example: "4,4,0,0,12" shows 4/4, an average and min of
        /// &lt;10, and a max of 12.
        /// </summary>
        private async void bt_ping_Click(object sender, EventArgs e)
        {
            IPAddress address = MaskedIPAddress.MakeIPAddress(mtb_dest_ip.Text);
            if (address != null)
            {
                Button bt = (Button)sender;
                bt.Enabled = false;
                mtb_dest_ip.Text = MaskedIPAddress.FormatIPAddress(address.ToString());

                string result = await _coreWiFi.PING(address, int.Parse(mtb_count.Text));
                if (result != string.Empty)
                {
                    string[] str = result.Split(',');
                    tb_send.Text = str[0];
                    tb_recv.Text = str[1];
                    tb_avg.Text = (str[2].CompareTo("0") == 0) ? "<10" : str[2];
                    tb_min.Text = (str[3].CompareTo("0") == 0) ? "<10" : str[3];
                    tb_max.Text = (str[4].CompareTo("0") == 0) ? "<10" : str[4];
                }

                bt.Enabled = true;
            }
            else
            {
                MessageBox.Show("Invalid IP Address!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void bt_sta_disconnect_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.Enabled = false;

            // Rows read "MAC (address)", so the first space-separated token is the MAC to
            // disassociate.
            string[] mac_str = lb_connected_sta.SelectedItem.ToString().Split(' ');
            string MAC = (mac_str.Length == 0) ? null : mac_str[0];
            if (await _coreWiFi.Disassociation(MAC))
            {
                lb_connected_sta.Items.Remove(lb_connected_sta.SelectedItem);
                lb_connected_sta.ClearSelected();
                bt.Enabled = false;
            }
            else
                bt.Enabled = true;

            return;
        }

        /// <summary>
        /// Sets only Enabled; initialize sets which panel is visible. Entering station mode moves
        /// focus to the Scan button.
        /// </summary>
        private void NetworkModeChangedHandler(NETWORK_MODE mode)
        {
            if(mode == NETWORK_MODE.STATION_MODE)
            {
                panel_sta.Enabled = true;
                panel_ap.Enabled = false;
                bt_scan.Select();
            }
            else if(mode == NETWORK_MODE.AP_MODE)
            {
                panel_sta.Enabled = false;
                panel_ap.Enabled = true;
            }
            else
            {
                panel_sta.Enabled = false;
                panel_ap.Enabled = false;
            }
        }

        private void ScanCompletedEventHandler(ArrayList result)
        {
            clear_scan_list();

            for (int i = 0; i < result.Count; i++)
            {
                WAP item = (WAP)result[i];
                // A hidden network with an empty SSID is listed as "[Hidden]" so that its row
                // keeps its place.
                lb_scan.Items.Add((item.SSID != string.Empty) ? item.SSID : "[Hidden]");
            }
        }

        private void RFModeChagnedEventHandler(RF_MODE mode)
        {
            // The mode combo can be used only with the port open and the RF mode set to
            // NETWORK_MODE.
            combo_network_mode.Enabled = _coreWiFi.IsOpen && mode == RF_MODE.NETWORK_MODE;
        }

        private void tb_ssid_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // An open network needs no password, as in update_ap_info.
            bt_wifi_connect.Enabled = (tb.TextLength > 0 && (tb_password.TextLength > 0 || !tb_password.Enabled));
        }

        private void lb_connected_sta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disconnect is usable only while a station row is selected.
            bt_sta_disconnect.Enabled = (lb_connected_sta.SelectedIndex >= 0);
        }
    }
}

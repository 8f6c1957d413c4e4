/*
 * Drives a user control that opens, closes and exchanges data over three session types (a TCP
 * server, a TCP client and a UDP session) through a DataSocket bound to a CoreWifi device.
 * setCoreWiFi must be called first: it subscribes to the device's port, RF mode, connection and
 * IP-config events and creates the socket. The whole panel is enabled only while the port is open,
 * the RF mode is NETWORK_MODE and the device is connected. Socket events arrive through two
 * dispatchers, which route them by session type to handlers that marshal onto the UI thread with
 * Invoke before touching controls. Shared state (_socket, _repeat and the destination fields) ties
 * the Send button, the repeat loop, the client list and the DPM sleep/wake controls together.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalraVex.Classes;
using TalraVex.UserControls;

#endregion

namespace TalraVex
{
    public partial class DataTransferUserControl : UserControl
    {
        /// <summary>
        /// Set only by setCoreWiFi and cleared in OnHandleDestroyed; the panel-state handlers read
        /// IsOpen, Rf_mode and Connected from it.
        /// </summary>
        private CoreWifi _coreWiFi;

        /// <summary>
        /// Created by createSocket and released by deleteSocket. Most click and event handlers
        /// dereference it directly, so they depend on setCoreWiFi having run first.
        /// </summary>
        private DataSocket _socket;

        /// <summary>
        /// True while a repeat cycle runs: each DataSent event resends the same payload. The Stop
        /// click and every session enable/disable event set it back to false.
        /// </summary>
        private bool _repeat;

        public DataTransferUserControl()
        {
            InitializeComponent();

            // Server, client and UDP address fields start as the formatted unspecified address.
            // IPConfigUpdatedEventHandler later overwrites the server and UDP fields with the
            // device's own address.
            mtb_tcps_ip.Text = MaskedIPAddress.FormatIPAddress(IPAddress.Any.ToString());
            mtb_tcpc_ip.Text = MaskedIPAddress.FormatIPAddress(IPAddress.Any.ToString());
            mtb_udp_ip.Text = MaskedIPAddress.FormatIPAddress(IPAddress.Any.ToString());

            // Repeat starts off both in the checkbox and in the flag, so the first Send click
            // sends once.
            cb_recursive.Checked = false;

            _repeat = false;
        }

        /// <summary>
        /// Wires this control to a device. The subscriptions are made before createSocket, and the
        /// socket is built from the same CoreWifi instance, so this call is required before any
        /// session button works.
        /// </summary>
        internal void setCoreWiFi(CoreWifi coreWiFi)
        {
            _coreWiFi = coreWiFi;

            _coreWiFi.PortEventHandler += PortEventHandler;
            _coreWiFi.RFModeChangedEventHandler += RFModeChagnedEventHandler;
            _coreWiFi.ConnectEventHandler += ConnectEventHandler;
            _coreWiFi.IPConfigUpdatedEvent += IPConfigUpdatedEventHandler;

            createSocket();
        }

        /// <summary>
        /// Tears down in reverse order: the socket is cleaned and unhooked first, then the four
        /// CoreWifi subscriptions are removed so the device stops calling into this control after
        /// its handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            deleteSocket();

            if (_coreWiFi != null)
            {
                _coreWiFi.PortEventHandler -= PortEventHandler;
                _coreWiFi.RFModeChangedEventHandler -= RFModeChagnedEventHandler;
                _coreWiFi.ConnectEventHandler -= ConnectEventHandler;
                _coreWiFi.IPConfigUpdatedEvent -= IPConfigUpdatedEventHandler;

                _coreWiFi = null;
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Calls Clean before removing the four socket subscriptions, so anything Clean raises
        /// still reaches these handlers. Does nothing when there is no socket.
        /// </summary>
        private void deleteSocket()
        {
            if (_socket != null)
            {
                _socket.Clean();

                _socket.DataSocketEnabledEventHandler -= DataSocketEnabledEventHandler;
                _socket.DataSocketEventHandler -= DataSocketEventHandler;
                _socket.DataSocketDPMEnabledEventHandler -= DataSocketDPMEnabledEventHandler;
                _socket.DataSocketDPMFailedEventHandler -= DataSocketDPMFailedEventHandler;

                _socket = null;
            }

        }

        /// <summary>
        /// The null guard means a second call keeps the existing socket (and its original CoreWifi)
        /// instead of building another one.
        /// </summary>
        private void createSocket()
        {
            if (_socket == null)
            {
                _socket = new DataSocket(_coreWiFi);

                _socket.DataSocketEnabledEventHandler += DataSocketEnabledEventHandler;
                _socket.DataSocketEventHandler += DataSocketEventHandler;
                _socket.DataSocketDPMEnabledEventHandler += DataSocketDPMEnabledEventHandler;
                _socket.DataSocketDPMFailedEventHandler += DataSocketDPMFailedEventHandler;
            }
        }

        /// <summary>
        /// Recomputes panel availability from all three conditions, using the new mode in place of
        /// the device's stored mode.
        /// </summary>
        private void RFModeChagnedEventHandler(RF_MODE mode)
        {
            panel.Enabled = _coreWiFi.IsOpen && mode == RF_MODE.NETWORK_MODE && _coreWiFi.Connected;
        }

        /// <summary>
        /// async void because it is an event handler. When the port closes, every open session is
        /// closed after the panel is disabled.
        /// </summary>
        private async void PortEventHandler(bool isOpen)
        {
            panel.Enabled = isOpen && _coreWiFi.Rf_mode == RF_MODE.NETWORK_MODE && _coreWiFi.Connected;

            if (!isOpen)
            {
                await do_close_sessions();
            }
        }

        /// <summary>
        /// Same panel rule as PortEventHandler, using the connection flag passed in. A lost
        /// connection also closes every open session.
        /// </summary>
        private async void ConnectEventHandler(bool connected)
        {
            panel.Enabled = _coreWiFi.IsOpen & _coreWiFi.Rf_mode == RF_MODE.NETWORK_MODE & connected;

            if (!connected)
            {
                await do_close_sessions();
            }
        }

        /// <summary>
        /// Closes whichever sessions are open, one at a time in a fixed order (server, client,
        /// UDP), awaiting each close before the next. The two extra true arguments separate this
        /// path from the plain Close calls made by the buttons.
        /// </summary>
        private async Task do_close_sessions()
        {
            if (_socket == null)
                return;

            if (_socket.TCPSEnabled)
            {
                await _socket.Close(DataSocketType.TCP_SERVER, true, true);
            }

            if (_socket.TCPCEnabled)
            {
                await _socket.Close(DataSocketType.TCP_CLIENT, true, true);
            }

            if (_socket.UDPEnabled)
            {
                await _socket.Close(DataSocketType.UDP, true, true);
            }
        }

        /// <summary>
        /// Only the server and UDP address fields follow the device's IP; the client field holds
        /// the user-entered remote server address and is left unchanged.
        /// </summary>
        private void IPConfigUpdatedEventHandler()
        {
            mtb_tcps_ip.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.ip_address);
            mtb_udp_ip.Text = MaskedIPAddress.FormatIPAddress(_coreWiFi.IPConfig.ip_address);
        }

        /// <summary>
        /// Signature shared by every bool-argument handler, so each can pass itself to Invoke when
        /// called off the UI thread.
        /// </summary>
        private delegate void DataSocketEnabledCallback(bool enabled);

        /// <summary>
        /// Re-runs itself on the UI thread if needed, then reports the failure and re-enables the
        /// DPM button so the user can try the toggle again.
        /// </summary>
        private void DataSocketDPMFailedEventHandler(bool enabled)
        {
            if (tb_dpm_status.InvokeRequired)
            {
                DataSocketEnabledCallback @delegate = DataSocketDPMFailedEventHandler;

                Invoke(@delegate, enabled);
            }
            else
            {
                tb_dpm_status.Text = "Disabled";

                MessageBox.Show("Failed to enable DPM Mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                bt_dpm.Enabled = true;
            }
        }

        /// <summary>
        /// Fires after a DPM toggle. Sleep is always disabled here. When DPM is on,
        /// update_button_controls locks out sending and session buttons; when it is off they are
        /// recomputed from the current inputs.
        /// </summary>
        private void DataSocketDPMEnabledEventHandler(bool enabled)
        {
            if (tb_dpm_status.InvokeRequired)
            {
                DataSocketEnabledCallback @delegate = DataSocketDPMEnabledEventHandler;

                Invoke(@delegate, enabled);
            }
            else
            {
                tb_dpm_status.Text = enabled ? "DPM Sleep" : "Disabled";

                bt_sleep.Enabled = false;

                update_button_controls(enabled);
            }
        }

        /// <summary>
        /// Applies the DPM lock (true) or recomputes every send and session button from current
        /// inputs (false). Example with false: a valid client IP, port 5000 and DPM off enable
        /// Connect; clearing the port disables it.
        /// </summary>
        private void update_button_controls(bool dpm_on)
        {
            if (dpm_on)
            {
                bt_dpm.Enabled = false;

                tb_data.Enabled = false;
                bt_dest_send.Enabled = false;

                bt_tcpc_connect.Enabled = false;
                bt_tcps_open.Enabled = false;
                bt_udp_start.Enabled = false;
            }
            else
            {
                // Send needs text, an available socket and, in server mode, at least one
                // destination entry.
                bt_dest_send.Enabled = (tb_data.TextLength > 0) && _socket.IsAvailable() && ( combo_dest.Items.Count > 0 || !rb_tcps.Checked );
                
                // The data box is re-enabled unconditionally once DPM is not locking it.
                tb_data.Enabled = true;
                
                IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_tcpc_ip.Text);
                // A session button needs a parseable address, a non-empty port and DPM off.
                // MakeIPAddress returns null for an incomplete mask.
                bt_tcpc_connect.Enabled = ( ip != null ) && mtb_tcpc_port.Text != "" && !_socket.EnabledDPM;

                ip = MaskedIPAddress.MakeIPAddress(mtb_tcps_ip.Text);
                bt_tcps_open.Enabled = ( ip != null ) && mtb_tcps_port.Text != "" && !_socket.EnabledDPM;

                ip = MaskedIPAddress.MakeIPAddress(mtb_udp_ip.Text);
                bt_udp_start.Enabled = ( ip != null ) && mtb_udp_port.Text != "" && !_socket.EnabledDPM;
            }
        }

        /// <summary>
        /// Handles the server opening or closing. The client list and destination fields are
        /// cleared both ways, because they describe clients of the previous server session.
        /// </summary>
        private void TCPSEnabledEventHandler(bool enabled)
        {
            if (tb_log.InvokeRequired)
            {
                DataSocketEnabledCallback @delegate = TCPSEnabledEventHandler;

                Invoke(@delegate, enabled);
            }
            else
            {
                combo_dest.Items.Clear();

                mtb_dest_ip.Text = string.Empty;
                mtb_dest_port.Text = string.Empty;

                if (enabled)
                {
                    tb_log.AppendText("\r\n*** [TCP Server] Open ***\r\n\r\n");

                    // Moves focus to the button, which now reads Close.
                    bt_tcps_open.Select();
                }
                else
                {
                    tb_log.AppendText("\r\n*** [TCP Server] Close ***\r\n\r\n");
                    
                    // The port box is re-enabled only on close; bt_tcps_open_Click disabled it
                    // when opening.
                    mtb_tcps_port.Enabled = true;
                }

                // The button stays usable in both states (to close or reopen) unless DPM is on.
                bt_tcps_open.Enabled = ( _socket != null ) && !_socket.EnabledDPM;

                bt_tcps_open.Text = enabled ? "Close" : "Open";

                tb_tcps_status.Text = enabled ? "O" : "X";

                // DPM can be toggled only while a session is open and the module can take commands
                // (see isAvailableCom).
                bt_dpm.Enabled = enabled && isAvailableCom();

                // Any session change ends a running repeat cycle. The button goes back to "Send"
                // and the checkbox is unlocked.
                bt_dest_send.Text = "Send";
                cb_recursive.Enabled = true;
                _repeat = false;
            }
        }

        /// <summary>
        /// True when a socket exists and either DPM is off, or DPM is on and WakupEXT is set.
        /// Example: DPM on with WakupEXT false returns false, so the DPM button stays disabled.
        /// </summary>
        private bool isAvailableCom() {
            return (_socket != null) && ( (_socket.EnabledDPM && _socket.WakupEXT) || (!_socket.EnabledDPM) );
        }

        /// <summary>
        /// Handles client connect or disconnect. On connect, the server address and port are copied
        /// into the destination fields so Send goes to that server.
        /// </summary>
        private void TCPCEnalbedEventHandler(bool enabled)
        {
            if (tb_tcpc_status.InvokeRequired)
            {
                DataSocketEnabledCallback @delegate = TCPCEnalbedEventHandler;

                Invoke(@delegate, enabled);
            }
            else
            {
                if (enabled)
                {
                    // Completes the log line "Connecting to TCP Server (...) ... " that
                    // bt_tcpc_connect_Click left without a line break.
                    tb_log.AppendText("OK ***\r\n\r\n");

                    mtb_dest_ip.Text = mtb_tcpc_ip.Text;
                    mtb_dest_port.Text = mtb_tcpc_port.Text;
                }
                else
                {
                    tb_log.AppendText("\r\n*** [TCP Client] Disconnected from TCP Server ***\r\n\r\n");

                    mtb_dest_ip.Text = string.Empty;
                    mtb_dest_port.Text = string.Empty;

                    // Address and port boxes were locked by the connect click; they are unlocked
                    // only on disconnect, so they cannot be edited during a live connection.
                    mtb_tcpc_ip.Enabled = true;
                    mtb_tcpc_port.Enabled = true;
                }

                tb_tcpc_status.Text = enabled ? "O" : "X";

                // The button is enabled whether connected or not (as Connect or Disconnect) unless
                // DPM is on.
                bt_tcpc_connect.Enabled = !_socket.EnabledDPM;
                bt_tcpc_connect.Text = enabled ? "Disconnect" : "Connect";

                bt_dpm.Enabled = enabled && isAvailableCom();

                bt_dest_send.Text = "Send";
                cb_recursive.Enabled = true;
                _repeat = false;
            }
        }

        /// <summary>
        /// UDP has no peer of its own, so the destination fields are editable exactly while the
        /// session is open.
        /// </summary>
        private void UDPEnalbedEventHandler(bool enabled)
        {
            if (tb_udp_status.InvokeRequired)
            {
                DataSocketEnabledCallback @delegate = UDPEnalbedEventHandler;

                Invoke(@delegate, enabled);
            }
            else
            {
                if (enabled)
                {
                    tb_log.AppendText("\r\n*** [UDP Session] Open ***\r\n\r\n");
                }
                else
                {
                    tb_log.AppendText("\r\n*** [UDP Session] Close ***\r\n\r\n");
                }

                mtb_dest_ip.Enabled = enabled;
                mtb_dest_port.Enabled = enabled;

                // Start/Stop is always re-enabled here, with no DPM check, unlike the server and
                // client handlers.
                bt_udp_start.Enabled = true;

                tb_udp_status.Text = enabled ? "O" : "X";

                bt_udp_start.Text = enabled ? "Stop" : "Start";

                bt_dpm.Enabled = enabled && isAvailableCom();

                bt_dest_send.Text = "Send";
                cb_recursive.Enabled = true;
                _repeat = false;
            }
        }

        /// <summary>
        /// Signature for the parameterless handlers so they can pass themselves to Invoke.
        /// </summary>
        private delegate void StatusEventCallback();

        /// <summary>
        /// Runs on a client connection timeout. It parses the client port and address again,
        /// normalizes the address text, and sends the TRTC command built from them to the device,
        /// waiting up to 5000 for a reply.
        /// </summary>
        private async void TCPCConnectionTimeoutEventHandler()
        {
            if (tb_log.InvokeRequired)
            {
                StatusEventCallback @delegate = TCPCConnectionTimeoutEventHandler;

                Invoke(@delegate);
            }
            else
            {
                int port = int.Parse(mtb_tcpc_port.Text);
                IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_tcpc_ip.Text);
                mtb_tcpc_ip.Text = MaskedIPAddress.FormatIPAddress(ip.ToString());

                string result = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTC(ip.ToString(), port), 5000);
                // An empty reply or one without a line starting "OK" leaves the device as it is.
                // Otherwise, if the module is in the EXT wake state, it is put back to sleep.
                if (result != string.Empty && result.Contains("\nOK") && _socket.WakupEXT)
                {
                    await _socket.SetSleepEXT();
                }
            }
        }

        /// <summary>
        /// Entry point for socket events. The session type picks the handler; any type that is not
        /// one of the three sessions goes to EXTEventHandler.
        /// </summary>
        private void DataSocketEventHandler(DataSocketType type,
                                            DataSocketEvent evt,
                                            string[] param)
        {
            switch (type)
            {
                case DataSocketType.TCP_SERVER:
                    TCPSEventHandler(evt, param);
                    break;
                case DataSocketType.TCP_CLIENT:
                    TCPCEventHandler(evt, param);
                    break;
                case DataSocketType.UDP:
                    UDPEventHandler(evt, param);
                    break;
                default:
                    EXTEventHandler(evt, param);
                    break;
            }
        }

        /// <summary>
        /// Only Wakeup events whose second parameter is exactly "EXT" are acted on; every other
        /// event and parameter set is ignored.
        /// </summary>
        private void EXTEventHandler(DataSocketEvent evt, string[] param)
        {
            switch (evt)
            {
                case DataSocketEvent.Wakeup:
                    if ((param.Length > 1) && (param[1] == "EXT"))
                        WakeupEventHandler();

                    break;
            }
        }

        /// <summary>
        /// On an external wake-up, both DPM and Sleep buttons are enabled and the other controls
        /// are recomputed as if DPM were off, so data can be sent while awake.
        /// </summary>
        private void WakeupEventHandler()
        {
            if (tb_dpm_status.InvokeRequired)
            {
                StatusEventCallback @delegate = WakeupEventHandler;

                Invoke(@delegate);
            }
            else
            {
                tb_dpm_status.Text = "DPM Wake-up";

                bt_dpm.Enabled = true;
                bt_sleep.Enabled = true;

                update_button_controls(false);
            }
        }

        /// <summary>
        /// The parameter layout differs by event: Connected, Disconnected and DataReceived carry
        /// the address and port at indices 1 and 2, while DataSent starts at index 0. Arrays
        /// shorter than an event needs are dropped.
        /// </summary>
        private void TCPSEventHandler(DataSocketEvent evt, string[] param)
        {
            switch (evt)
            {
                case DataSocketEvent.Connected:
                    if (( param != null ) && ( param.Length > 2 ))
                        TCPSConnectionEventHandler(true, param[1], param[2]);

                    break;
                case DataSocketEvent.Disconnected:
                    // A disconnect without address and port is passed on as a disconnect of all
                    // clients.
                    if ((param != null) && (param.Length > 2))
                        TCPSConnectionEventHandler(false, param[1], param[2]);
                    else
                        TCPSConnectionEventHandler(false);

                    break;
                case DataSocketEvent.DataReceived:
                    if ((param != null) && (param.Length > 4))
                        TCPSReceivedDataEventHandler(param[1], param[2], param[3], param[4]);

                    break;
                case DataSocketEvent.DataSent:
                    if ((param != null) && (param.Length > 3))
                        TCPSSentDataEventHandler(param[0], param[1], param[2], param[3]);

                    break;
            }
        }

        /// <summary>
        /// Same parameter layout as the server path. A disconnect without address and port goes to
        /// the overload that treats it as a reconnect attempt.
        /// </summary>
        private void TCPCEventHandler(DataSocketEvent evt, string[] param)
        {
            switch (evt)
            {
                case DataSocketEvent.ConnectionTimeout:
                    TCPCConnectionTimeoutEventHandler();
                    break;
                case DataSocketEvent.Disconnected:
                    if ((param != null) && (param.Length > 2))
                        TCPCDisconnectEventHandler(param[1], param[2]);
                    else
                        TCPCDisconnectEventHandler();

                    break;
                case DataSocketEvent.DataReceived:
                    if ((param != null) && (param.Length > 4))
                        TCPCReceivedDataEventHandler(param[1], param[2], param[3], param[4]);

                    break;
                case DataSocketEvent.DataSent:
                    if ((param != null) && (param.Length > 3))
                        TCPCSentDataEventHandler(param[0], param[1], param[2], param[3]);

                    break;
            }
        }

        /// <summary>
        /// UDP reports only data events; connection events for this type are ignored.
        /// </summary>
        private void UDPEventHandler(DataSocketEvent evt, string[] param)
        {
            switch (evt)
            {
                case DataSocketEvent.DataReceived:
                    if ((param != null) && (param.Length > 4))
                        UDPReceivedDataEventHandler(param[1], param[2], param[3], param[4]);

                    break;
                case DataSocketEvent.DataSent:
                    if ((param != null) && (param.Length > 3))
                        UDPSentDataEventHandler(param[0], param[1], param[2], param[3]);

                    break;
            }
        }

        /// <summary>
        /// Routes enable/disable notifications by session type; other types are ignored.
        /// </summary>
        private void DataSocketEnabledEventHandler(DataSocketType type,
                                                   bool enabled)
        {
            switch (type)
            {
                case DataSocketType.TCP_SERVER:
                    TCPSEnabledEventHandler(enabled);
                    break;
                case DataSocketType.TCP_CLIENT:
                    TCPCEnalbedEventHandler(enabled);
                    break;
                case DataSocketType.UDP:
                    UDPEnalbedEventHandler(enabled);
                    break;
            }
        }

        /// <summary>
        /// The optional parameters let Invoke forward both the per-client and the all-clients form.
        /// </summary>
        private delegate void ClientConnectionEventCallback(bool connected,
                                                            string ip = null,
                                                            string port = null);

        /// <summary>
        /// Keeps the destination list in step with the clients connected to the server. Entries are
        /// stored as "ip:port" strings, so a client reconnecting from a new port gets its own
        /// entry.
        /// </summary>
        private void TCPSConnectionEventHandler(bool connected,
                                                string ip = null,
                                                string port = null)
        {
            if (tb_log.InvokeRequired)
            {
                ClientConnectionEventCallback @delegate = TCPSConnectionEventHandler;

                Invoke(@delegate, connected, ip, port);
            }
            else
            {
                if (connected)
                {
                    tb_log.AppendText(String.Format("\r\n*** [TCP Server] Client connected from {0}:{1} ***\r\n\r\n", ip, port));

                    // The Contains check prevents duplicate entries. Setting SelectedIndex raises
                    // combo_dest_SelectedIndexChanged, which copies the new client into the
                    // destination fields.
                    if ((ip != null) && 
                        (port != null) && 
                        (!combo_dest.Items.Contains(String.Format("{0}:{1}", ip, port)))) {

                        int ret_index = combo_dest.Items.Add(String.Format("{0}:{1}", ip, port)); 
                        combo_dest.SelectedIndex = ret_index;
                        combo_dest.Enabled = true;
                    }
                }
                else
                {
                    // Without an address or port the event means every client is gone, so the list
                    // is emptied.
                    if ((ip == null) || (port == null))
                    {
                        tb_log.AppendText("\r\n*** [TCP Server] All Clients are disconnected ***\r\n\r\n");
                        combo_dest.Items.Clear();
                    }
                    else
                    {
                        tb_log.AppendText(String.Format("\r\n*** [TCP Server] Client {0}:{1} disconnected ***\r\n\r\n", ip, port));

                        if (combo_dest.Items.Count > 0)
                        {
                            // Destination fields are cleared if they point to the departing
                            // client's IP; only the address is compared, so another client on the
                            // same IP also loses its shown destination.
                            IPAddress dest_ip = MaskedIPAddress.MakeIPAddress(mtb_dest_ip.Text);
                            if (dest_ip != null && ip == dest_ip.ToString())
                            {
                                mtb_dest_ip.Text = string.Empty;
                                mtb_dest_port.Text = string.Empty;
                            }

                            combo_dest.Items.Remove(String.Format("{0}:{1}", ip, port));
                            // The combo box is disabled once the last client is removed.
                            combo_dest.Enabled = (combo_dest.Items.Count > 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Argument order is address, port, length, data, matching the DataReceived parameter slots
        /// 1 to 4.
        /// </summary>
        private delegate void ReceivedDataEventCallback(string ip, string port, string len, string data);

        /// <summary>
        /// Appends received text to the log, tagged with the sender and the receiving session; the
        /// length argument is not shown.
        /// </summary>
        private void TCPSReceivedDataEventHandler(string ip, string port, string len, string data)
        {
            if (tb_log.InvokeRequired)
            {
                ReceivedDataEventCallback @delegate = TCPSReceivedDataEventHandler;

                Invoke(@delegate, ip, port, len, data);
            }
            else
            {
                tb_log.AppendText(string.Format("[{0}:{1} -> TCP Server]\r\n{2}\r\n", ip, port, data));
            }
        }

        /// <summary>
        /// Note the order differs from the received callback: data comes before length, matching
        /// DataSent slots 0 to 3.
        /// </summary>
        private delegate void SentDataEventCallback(string ip, string port, string data, string length);


        /// <summary>
        /// Logs the sent data. In repeat mode it immediately resends the same data to the same
        /// peer, so each DataSent event starts the next send until _repeat is cleared.
        /// </summary>
        private void TCPSSentDataEventHandler(string ip, string port, string data, string length)
        {
            if (tb_log.InvokeRequired)
            {
                SentDataEventCallback @delegate = TCPSSentDataEventHandler;

                Invoke(@delegate, ip, port, data, length);
            }
            else
            {
                tb_log.AppendText(string.Format("[TCP Server -> {0}:{1}]\r\n{2}\r\n", ip, port, data));

                if (_repeat)
                {
                    // Port and length come back as strings and are parsed to int again for the
                    // resend.
                    _socket.SendData(DataSocketType.TCP_SERVER, ip, int.Parse(port), data, int.Parse(length));
                }
            }
        }

        /// <summary>
        /// Same logging as the server path, labelled as client traffic.
        /// </summary>
        private void TCPCReceivedDataEventHandler(string ip, string port, string len, string data)
        {
            if (tb_log.InvokeRequired)
            {
                ReceivedDataEventCallback @delegate = TCPCReceivedDataEventHandler;

                Invoke(@delegate, ip, port, len, data);
            }
            else
            {
                tb_log.AppendText(string.Format("[{0}:{1} -> TCP Client]\r\n{2}\r\n", ip, port, data));
            }
        }

        /// <summary>
        /// Repeat loop for the client session, the same as TCPSSentDataEventHandler.
        /// </summary>
        private void TCPCSentDataEventHandler(string ip, string port, string data, string length)
        {
            if (tb_log.InvokeRequired)
            {
                SentDataEventCallback @delegate = TCPCSentDataEventHandler;

                Invoke(@delegate, ip, port, data, length);
            }
            else
            {
                tb_log.AppendText(string.Format("[TCP Client -> {0}:{1}]\r\n{2}\r\n", ip, port, data));

                if (_repeat)
                {
                    _socket.SendData(DataSocketType.TCP_CLIENT, ip, int.Parse(port), data, int.Parse(length));
                }
            }
        }

        /// <summary>
        /// Address and port are null when the device reports a disconnect without details.
        /// </summary>
        private delegate void DisconnectEventCallback(string ip, string port);

        /// <summary>
        /// Three cases. With DPM on, the connect button is disabled and the status reset. With DPM
        /// off and no details, the drop is logged as a reconnect attempt and the status is left
        /// unchanged. With details, the status and destination are reset.
        /// </summary>
        private void TCPCDisconnectEventHandler(string ip = null, string port = null)
        {
            if (tb_log.InvokeRequired)
            {
                DisconnectEventCallback @delegate = TCPCDisconnectEventHandler;

                Invoke(@delegate, ip, port);
            }
            else
            {
                if (_socket.EnabledDPM)
                {
                    bt_tcpc_connect.Enabled = false;
                }
                else if (ip == null || port == null)
                {
                    tb_log.AppendText("\r\n*** [TCP Client] Disconnected from TCP Server ***\r\n\r\n");
                    // Opens a new "Connecting" line without a line break, in the same form as the
                    // connect click, and returns before the status and button are reset.
                    tb_log.AppendText(string.Format("\r\n*** [TCP Client] Connecting to TCP Server ({0}:{1}) ... ", mtb_tcpc_ip.Text, mtb_tcpc_port.Text));

                    return;
                }

                bt_tcpc_connect.Text = "Connect";

                tb_tcpc_status.Text = "X";

                mtb_dest_ip.Text = string.Empty;
                mtb_dest_port.Text = string.Empty;
            }
        }

        /// <summary>
        /// Logs UDP data received, with sender address and port.
        /// </summary>
        private void UDPReceivedDataEventHandler(string ip, string port, string len, string data)
        {
            if (tb_log.InvokeRequired)
            {
                ReceivedDataEventCallback @delegate = UDPReceivedDataEventHandler;

                Invoke(@delegate, ip, port, len, data);
            }
            else
            {
                tb_log.AppendText(string.Format("[{0}:{1} -> UDP Session]\r\n{2}\r\n", ip, port, data));
            }
        }

        /// <summary>
        /// Repeat loop for the UDP session, resending to the address and port reported in the sent
        /// event.
        /// </summary>
        private void UDPSentDataEventHandler(string ip, string port, string data, string length)
        {
            if (tb_log.InvokeRequired)
            {
                SentDataEventCallback @delegate = UDPSentDataEventHandler;

                Invoke(@delegate, ip, port, data, length);
            }
            else
            {
                tb_log.AppendText(string.Format("[UDP Session -> {0}:{1}]\r\n{2}\r\n", ip, port, data));

                if (_repeat)
                {
                    _socket.SendData(DataSocketType.UDP, ip, int.Parse(port), data, int.Parse(length));
                }
            }
        }

        /// <summary>
        /// The mask allows up to five digits, so the check only requires some input, not a valid
        /// port range.
        /// </summary>
        private void mtb_tcps_port_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            bt_tcps_open.Enabled = mtb.Text != "" && ( _socket != null ) && !_socket.EnabledDPM;
        }

        /// <summary>
        /// Toggles the server. On success this method changes nothing more: TCPSEnabledEventHandler
        /// updates the label, status and inputs when the socket reports the new state.
        /// </summary>
        private async void bt_tcps_open_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_socket.TCPSEnabled)
            {
                bt.Enabled = false;
                mtb_tcps_port.Enabled = false;

                // If the close fails, the button is re-enabled but the port box stays disabled
                // until a later close event.
                if (!await _socket.Close(DataSocketType.TCP_SERVER))
                {
                    MessageBox.Show("Failed to close TCP Server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;
                }
            }
            else
            {
                if (mtb_tcps_port.Text == string.Empty)
                {
                    MessageBox.Show("Invailed port number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else
                {
                    bt.Enabled = false;
                    mtb_tcps_port.Enabled = false;

                    // Parsed only after the empty check; the mask limits input to digits.
                    int port = int.Parse(mtb_tcps_port.Text);

                    // Both inputs stay locked until the open event arrives; on failure they are
                    // unlocked here.
                    if (!await _socket.Open(DataSocketType.TCP_SERVER, port))
                    {
                        MessageBox.Show("Failed to open TCP Server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        mtb_tcps_port.Enabled = true;
                        bt.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Connect needs both a complete address and a port; the same rule is applied when either
        /// field changes.
        /// </summary>
        private void mtb_tcpc_ip_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb.Text);

            bt_tcpc_connect.Enabled = (ip != null) && mtb_tcpc_port.Text != "";
        }

        private void mtb_tcpc_port_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_tcpc_ip.Text);

            bt_tcpc_connect.Enabled = ( ip != null ) && mtb.Text != "";
        }

        /// <summary>
        /// Locks the button and inputs before awaiting. The success path relies on
        /// TCPCEnalbedEventHandler to restore them; only failures restore them here.
        /// </summary>
        private async void bt_tcpc_connect_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            bt.Enabled = false;

            mtb_tcpc_ip.Enabled = false;
            mtb_tcpc_port.Enabled = false;

            if (_socket.TCPCEnabled)
            {
                if (!await _socket.Close(DataSocketType.TCP_CLIENT))
                {
                    MessageBox.Show("Failed to close TCP Client!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;
                    mtb_tcpc_ip.Enabled = true;
                    mtb_tcpc_port.Enabled = true;
                }
            }
            else
            {
                int port = int.Parse(mtb_tcpc_port.Text);
                IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_tcpc_ip.Text);

                // Rewrites the field from the parsed address, putting the text into the standard
                // masked form before it is logged and sent.
                mtb_tcpc_ip.Text = MaskedIPAddress.FormatIPAddress(ip.ToString());

                // Deliberately no line break: the result handler appends "OK ***" or this method
                // appends "FAIL ***".
                tb_log.AppendText(string.Format("\r\n*** [TCP Client] Connecting to TCP Server ({0}:{1}) ... ", mtb_tcpc_ip.Text, mtb_tcpc_port.Text));

                if (!await _socket.Open(DataSocketType.TCP_CLIENT, port, ip.ToString()))
                {
                    tb_log.AppendText(string.Format("FAIL ***\r\n\r\n"));

                    tb_tcpc_status.Text = "X";

                    MessageBox.Show("Failed to open TCP Client!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;

                    mtb_tcpc_ip.Enabled = true;
                    mtb_tcpc_port.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Unlike the server and client checks, DPM is not considered here.
        /// </summary>
        private void mtb_udp_port_TextChanged(object sender, EventArgs e)
        {
            MaskedTextBox mtb = (MaskedTextBox)sender;

            bt_udp_start.Enabled = mtb.Text != "";
        }

        /// <summary>
        /// Toggles the UDP session. The button is disabled while awaiting; UDPEnalbedEventHandler
        /// re-enables it after a success, and failures re-enable it here.
        /// </summary>
        private async void bt_udp_start_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            bt.Enabled = false;

            if (_socket.UDPEnabled)
            {
                if (!await _socket.Close(DataSocketType.UDP))
                {
                    MessageBox.Show("Failed to close UDP Session!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;
                }
            }
            else
            {
                int port = int.Parse(mtb_udp_port.Text);

                if (!await _socket.Open(DataSocketType.UDP, port))
                {
                    MessageBox.Show("Failed to open UDP Session!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The three radio buttons share one panel and are mutually exclusive, so this fires for
        /// the button being checked and the one being cleared. Each handler enables only its own
        /// row.
        /// </summary>
        private void rb_tcps_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            mtb_tcps_port.Enabled = rb.Checked;

            mtb_tcps_ip.Enabled = rb.Checked;
            tb_tcps_status.Enabled = rb.Checked;

            bt_tcps_open.Enabled = mtb_tcps_port.Text != string.Empty && rb.Checked && ( _socket != null ) && !_socket.EnabledDPM;

            // On returning to server mode with the server still open, the client list is usable
            // again if it has entries.
            if ((rb.Checked) && (_socket != null) && (_socket.TCPSEnabled))
            {
                combo_dest.Enabled = combo_dest.Items.Count > 0;
            }

            // In server mode the destination comes from the client list, so the manual fields are
            // locked.
            if (rb.Checked)
            {
                mtb_dest_ip.Enabled = false;
                mtb_dest_port.Enabled = false;
            }
        }

        private void rb_tcpc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            IPAddress ip = MaskedIPAddress.MakeIPAddress(mtb_tcpc_ip.Text);

            mtb_tcpc_ip.Enabled = rb.Checked;
            mtb_tcpc_port.Enabled = rb.Checked;
            tb_tcpc_status.Enabled = rb.Checked;
            // Unlike the server path, this check does not consider DPM.
            bt_tcpc_connect.Enabled = ( ip != null ) && mtb_tcpc_port.Text != string.Empty && rb.Checked;

            // In client mode the destination is filled from the connected server, so the manual
            // fields are locked.
            if (rb.Checked)
            {
                mtb_dest_ip.Enabled = false;
                mtb_dest_port.Enabled = false;
            }
        }

        private void rb_udp_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            mtb_udp_ip.Enabled = rb.Checked;
            mtb_udp_port.Enabled = rb.Checked;
            tb_udp_status.Enabled = rb.Checked;
            bt_udp_start.Enabled = mtb_udp_port.Text != string.Empty && rb.Checked;

            // In UDP mode the destination must be typed, so the fields are editable only while the
            // session is open.
            if (rb.Checked)
            {
                mtb_dest_ip.Enabled = ( ( _socket != null ) && _socket.UDPEnabled );
                mtb_dest_port.Enabled = ((_socket != null) && _socket.UDPEnabled);
            }
        }

        /// <summary>
        /// Same rule as update_button_controls: text must be present and the socket available, and
        /// in server mode at least one client must be listed.
        /// </summary>
        private void tb_data_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            bt_dest_send.Enabled = (tb.TextLength > 0) && 
                                   _socket.IsAvailable() &&
                                   (
                                       ( (combo_dest.Items.Count > 0) && rb_tcps.Checked ) || 
                                       ( !rb_tcps.Checked )
                                   );
        }

        /// <summary>
        /// Sends the data box contents to the destination fields, choosing the session from the
        /// checked radio button. Nothing is sent if the text or port is empty, the address is
        /// incomplete, or no socket exists.
        /// </summary>
        private void bt_dest_send_Click(object sender, EventArgs e)
        {
            if (tb_data.TextLength > 0 && mtb_dest_port.Text != string.Empty)
            {
                IPAddress dest_ip = MaskedIPAddress.MakeIPAddress(mtb_dest_ip.Text);
                if (dest_ip == null || _socket == null)
                    return;

                // With Repeat checked the button toggles: "Stop" ends the cycle without sending,
                // "Send" sets the repeat flag and falls through to the first send. The Sent
                // handlers then keep resending.
                if (cb_recursive.Checked)
                {
                    Button bt = (Button)sender;

                    if (bt.Text == "Stop") 
                    {
                        bt.Text = "Send";
                        cb_recursive.Enabled = true;

                        _repeat = false;

                        return;
                    }
                    else
                    {
                        bt.Text = "Stop";
                        cb_recursive.Enabled = false;

                        _repeat = true;
                    }
                } 

                // The length passed is the character count of the text box, not a byte count.
                if (rb_tcps.Checked)
                {
                    _socket.SendData(DataSocketType.TCP_SERVER, dest_ip.ToString(), int.Parse(mtb_dest_port.Text), tb_data.Text, tb_data.TextLength);
                }
                else if (rb_tcpc.Checked)
                {
                    _socket.SendData(DataSocketType.TCP_CLIENT, dest_ip.ToString(), int.Parse(mtb_dest_port.Text), tb_data.Text, tb_data.TextLength);
                }
                else
                {
                    _socket.SendData(DataSocketType.UDP, dest_ip.ToString(), int.Parse(mtb_dest_port.Text), tb_data.Text, tb_data.TextLength);
                }
            }
        }

        /// <summary>
        /// The DPM button stays disabled after a successful toggle until a DPM enabled or failed
        /// event, or a wake-up, re-enables it.
        /// </summary>
        private async void bt_dpm_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            bt.Enabled = false;

            // Entering or leaving DPM drops the server's client list, so stale entries cannot be
            // chosen as destinations.
            if ((_socket != null) && _socket.TCPSEnabled && combo_dest.Items.Count > 0)
            {
                combo_dest.Items.Clear();
            }

            if ((_socket != null) && !await _socket.ToggleDPM())
            {
                MessageBox.Show("Failed to toggle DPM mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                bt.Enabled = true;
            }
        }

        private void combo_dest_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            // Mono also raises this when the selected entry is removed, leaving none selected.
            if (cb.SelectedItem == null)
                return;

            // Entries are "ip:port"; a text with no colon leaves the destination fields unchanged.
            string[] ip_port = cb.SelectedItem.ToString().Split(':');

            if (ip_port.Length > 1) {
                mtb_dest_ip.Text = MaskedIPAddress.FormatIPAddress(ip_port[0]);
                mtb_dest_port.Text = ip_port[1];
            }
        }

        /// <summary>
        /// Acts only while the module is awake via EXT. On success it applies the same lockout as a
        /// DPM sleep event: DPM and sending controls are disabled and the status shows sleep.
        /// </summary>
        private async void bt_sleep_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;

            if (_socket.WakupEXT)
            {
                bt.Enabled = false;

                if (!await _socket.SetSleepEXT())
                {
                    MessageBox.Show("Failed to set sleep.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    bt.Enabled = true;
                }
                else
                {
                    bt_dpm.Enabled = false;
                    tb_dpm_status.Text = "DPM Sleep";

                    update_button_controls(true);
                }
            }
        }
    }
}

/*
 * Controls a Wi-Fi module over a serial port by sending text AT commands and parsing the text
 * replies. OpenSerial configures and opens the port. ExecuteCommand writes one command and gathers
 * reply chunks until an end marker appears or a chunk wait times out, using the receiveNow event
 * it shares with the serial DataReceived handler; output that arrives while no reader waits goes
 * straight to DataReceivedEventHandler. The async wrappers run that blocking exchange on the
 * thread pool, and the feature methods pull "+NAME:" fields out of replies with lookbehind
 * regexes. Connected, Network_mode, Rf_mode and EnabledDPM decide which of those methods may run,
 * and their setters raise the matching callbacks.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;

using TalraVex.Classes;
using System.Net;
using System.Diagnostics;
using System.Threading.Tasks;

namespace TalraVex
{
    class CoreWifi
    {
        /// <summary>
        /// Callbacks raised as state changes or data moves. DataReceivedEventHandler,
        /// ATCMDEventHandler, NetworkModeChanged and ScanCompletedEvent are called on some paths
        /// without a null check, so they must be assigned before those paths run; every other
        /// callback is checked first.
        /// </summary>
        public OnDataReceivedEventHandler DataReceivedEventHandler;
        public OnDataSentEventHandler DataSentEventHandler;
        public OnATCMDEnevtHandler ATCMDEventHandler;
        public OnPortEventHandler PortEventHandler;
        public OnRFModeChangedEventHandler RFModeChangedEventHandler;
        public OnNetworkModeChangedHandler NetworkModeChanged;
        public OnScanCompletedEventHandler ScanCompletedEvent;
        public OnConnectEventHandler ConnectEventHandler;
        public OnIPConfigUpdatedEventHandler IPConfigUpdatedEvent;
        public OnMQTTClientEnabledHandler MQTTClientEnabledHandler;
        public OnMQTTClientMessageHandler MQTTClientMessageHandler;
        public OnMQTTClientWakeupHandler MQTTClientWakeupHandler;
        public OnDPMEnabledEventHandler DPMEnabledEventHandler;
        public OnTXTestEnabledtHandler TXTestEnabledtHandler;
        public OnRXTestEnabledtHandler RXTestEnabledtHandler;
        public OnRXTestReporttHandler RXTestReporttHandler;
        public OnTXTestPacketSizetHandler TXTestPacketSizetHandler;

        /// <summary>
        /// The single SerialPort used for the object's whole life; init_serial reconfigures it
        /// before each open, and CloseSerial closes it without replacing it.
        /// </summary>
        private SerialPort serial = new SerialPort();
        /// <summary>
        /// Starts in CERTIFICATION_MODE, so the RF test methods work at once, while the DPM and
        /// MQTT methods refuse until Rf_mode is set to NETWORK_MODE.
        /// </summary>
        private RF_MODE _rf_mode = RF_MODE.CERTIFICATION_MODE;
        private NETWORK_MODE _network_mode = NETWORK_MODE.NONE;
        private NetConfig _ip_config = new NetConfig();
        /// <summary>
        /// Used only as the port's read and write timeout in milliseconds; reply waits use the
        /// timeout passed to each command instead.
        /// </summary>
        private int timeoutDefault = 5 * 1000;

        // for serial event
        AutoResetEvent receiveNow;
        /// <summary>
        /// End markers for replies read with a null response. A read ends as soon as the collected
        /// text contains any one of them anywhere, not only at its end.
        /// </summary>
        private string[] _endResponses;
        /// <summary>
        /// Table of OTP reads filled by ReadOTPMemory; each entry holds an address, a length and
        /// the text value read back.
        /// </summary>
        private OTPItem[] _otpMemory;

        // Properties
        public int BaudRate { get; set; }
        public string PortName { get; set; }

        private Boolean _connected = false;
        private Boolean _isOpen = false;
        private Boolean _EnabledDPM;
        private Boolean _EnabledMQTTClient;
        private Boolean _EnabledSNTP;
        private Boolean _EnabledDHCPS;
        private MQTTClient mqttClient;
        private System.Threading.Timer _rx_test_timer;
        private Boolean _enabledRXTest;
        private Boolean _enabledTXTest;
        /// <summary>
        /// WAP entries from the last successful scan; GetScanResult indexes into this list.
        /// </summary>
        private ArrayList _scanResult = new ArrayList();

        private int _txTestDataRate;
        private int _txTestPacketSize;
        /// <summary>
        /// True, so Scan keeps entries with an empty SSID; with false, Scan drops them.
        /// </summary>
        private Boolean AllowHiddenSSID = true;

        /// <summary>
        /// SetNetMode takes an index into this array, so its valid range is 0 to 5.
        /// </summary>
        public String[] COUNTRY_CODE = new String[] { "CH", "JP", "KR", "TW", "US", "EU" };
        /// <summary>
        /// SetRXChannel and StartTXTest index this table from 0 to 13; entries step by 5 from 2412
        /// to 2472, then jump to 2482.
        /// </summary>
        public int[] RF_CHANNEL = new int[] { 2412, 2417, 2422, 2427, 2432, 2437, 2442, 2447, 2452, 2457, 2462, 2467, 2472, 2482 };

        // Constructor
        public CoreWifi()
        {
            // Fills the OTP table at construction, so GetOTPMemory returns a full array even
            // before any read.
            initializeOTPMemory();
        }

        private void initializeOTPMemory()
        {
            // Fourteen fixed reads, ten of length 1 and four of length 6, each value null until
            // ReadOTPMemory fills it in this order.
            _otpMemory = new OTPItem[14];
            _otpMemory[0] = new OTPItem(4, 1, null);
            _otpMemory[1] = new OTPItem(5, 1, null);
            _otpMemory[2] = new OTPItem(6, 1, null);
            _otpMemory[3] = new OTPItem(7, 1, null);
            _otpMemory[4] = new OTPItem(12, 1, null);
            _otpMemory[5] = new OTPItem(13, 1, null);
            _otpMemory[6] = new OTPItem(14, 1, null);
            _otpMemory[7] = new OTPItem(15, 1, null);
            _otpMemory[8] = new OTPItem(1064, 1, null);
            _otpMemory[9] = new OTPItem(1024, 6, null);
            _otpMemory[10] = new OTPItem(1032, 6, null);
            _otpMemory[11] = new OTPItem(1040, 6, null);
            _otpMemory[12] = new OTPItem(1048, 6, null);
            _otpMemory[13] = new OTPItem(1068, 1, null);
        }

        public Boolean IsOpen { get
            {
                return _isOpen;
            }
            set
            {
                // Fires the callback on every assignment, even an unchanged value, and OpenSerial
                // and CloseSerial both reassign it after each call.
                _isOpen = value;
                if (PortEventHandler != null)
                {
                    PortEventHandler(_isOpen);
                }
            }
        }

        public Boolean Connected {
            get
            {
                return _connected;
            }
            set
            {
                _connected = value;
                // Assigning false clears EnabledSNTP before ConnectEventHandler runs, so leaving a
                // connection always leaves EnabledSNTP false.
                if (!_connected) EnabledSNTP = false;
                if (ConnectEventHandler != null)
                    ConnectEventHandler(_connected);
            } }

        public Boolean EnabledSNTP { get
            {
                return _EnabledSNTP;
            } 
            set
            {
                _EnabledSNTP = value;
            } }

        public Boolean EnabledDHCPS { get
            {
                return _EnabledDHCPS;
            } 
            set
            {
                _EnabledDHCPS = value;
            } }

        public NetConfig IPConfig {
            get
            {
                return _ip_config;
            }
            set
            {
                _ip_config = value;
            } }

        // Methods
        internal string[] getAvailablePorts()
        {
            // Lists the port names the operating system reports, through SerialPort.GetPortNames.
            return SerialPort.GetPortNames();
        }

        private void init_serial(String[] endResponses = null)
        {
            // Takes PortName and BaudRate from the properties, so both must be set before
            // OpenSerial; framing is fixed at 8 data bits, no parity, one stop bit and no
            // handshake.
            serial.PortName = this.PortName;
            serial.BaudRate = this.BaudRate;
            serial.DataBits = 8;
            serial.StopBits = StopBits.One;
            serial.Parity = Parity.None;
            serial.Handshake = Handshake.None;
            serial.WriteTimeout = this.timeoutDefault;
            serial.ReadTimeout = this.timeoutDefault;
            // A null list is stored as an empty array so ReadResponse can call Any on it; with no
            // markers, a read with no explicit response only ends by timing out, and then returns
            // empty.
            if (endResponses == null) _endResponses = new string[0];
            else _endResponses = endResponses;
        }

        internal Boolean OpenSerial()
        {
            // When the port is already open this skips reconfiguring and only refreshes IsOpen
            // below, which raises PortEventHandler again.
            if (!this.IsOpen)
            {
                // Default reply ends for every command sent without its own response marker: an OK
                // line, the start of an error line, or DONE.
                String[] endResponses = { "\r\nOK\r\n", "\r\nERROR:", "DONE" };
                init_serial(endResponses);

                try
                {
                    serial.Open();
                    // Removing the handler before adding it keeps exactly one subscription when
                    // the port is opened again after a close.
                    serial.DataReceived -= new SerialDataReceivedEventHandler(DataReceivedHandler);
                    serial.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                }
                catch
                {
                    // A failed open returns false without touching IsOpen, so PortEventHandler is
                    // not raised.
                    return false;
                }
            }
            // Mirrors the port's real state into IsOpen and returns it.
            this.IsOpen = serial.IsOpen;
            return this.IsOpen;
        }

        internal Boolean CloseSerial()
        {
            if (this.IsOpen)
            {
                try
                {
                    serial.Close();
                }
                catch
                {
                    return false;
                }
            }
            // Returns the port's open state, so a successful close returns false; a close that
            // throws also returns false and leaves IsOpen and its callback untouched.
            this.IsOpen = serial.IsOpen;
            return this.IsOpen;
        }

        /// <summary>
        /// Blocks until the collected text contains response, or one of _endResponses when response
        /// is null. timeout applies to each wait for a new chunk, not to the whole read, so a reply
        /// that keeps trickling in can take longer than timeout in total. If any wait times out,
        /// the partial text is dropped and empty is returned, the same as on any exception.
        /// </summary>
        private String ReadResponse(int timeout, String response)
        {
            String buffer = string.Empty;
            // Setting receiveNow makes DataReceivedHandler signal this reader instead of consuming
            // the data itself. It is reset to null on exit so unsolicited output goes back to
            // DataReceivedEventHandler. ExecuteCommand sets it before its write, and that event is
            // kept.
            if (receiveNow == null) receiveNow = new AutoResetEvent(false);
            try
            {
                if (response != null)
                {
                    do
                    {
                        if (receiveNow.WaitOne(timeout, false))
                        {
                            // Wakes only on a signal from DataReceivedHandler and then takes
                            // everything buffered, so one chunk can hold several lines or only
                            // part of one.
                            string t = serial.ReadExisting();
                            buffer += t;
                        }
                        else
                        {
                            buffer = string.Empty;
                            break;
                        }
                    } while (!buffer.Contains(response));
                }
                else
                {
                    do
                    {
                        if (receiveNow.WaitOne(timeout, false))
                        {
                            string t = serial.ReadExisting();
                            buffer += t;
                        }
                        else
                        {
                            buffer = string.Empty;
                            break;
                        }
                    } while (!(_endResponses.Any(r => buffer.Contains(r))));
                }
            }
            catch
            {
                buffer = string.Empty;
            }
            receiveNow = null;
            return buffer;
        }

        /// <summary>
        /// Works like the overload above but ends on any of several markers, and it always installs
        /// a fresh event instead of reusing one the caller set.
        /// </summary>
        private String ReadResponse(int timeout, String[] response)
        {
            String buffer = string.Empty;
            receiveNow = new AutoResetEvent(false);
            try
            {
                if (response != null)
                {
                    do
                    {
                        if (receiveNow.WaitOne(timeout, false))
                        {
                            string t = serial.ReadExisting();
                            buffer += t;
                        }
                        else
                        {
                            buffer = string.Empty;
                            break;
                        }
                    } while (!(response.Any(r => buffer.Contains(r))));
                }
                else
                {
                    do
                    {
                        if (receiveNow.WaitOne(timeout, false))
                        {
                            string t = serial.ReadExisting();
                            buffer += t;
                        }
                        else
                        {
                            buffer = string.Empty;
                            break;
                        }
                    } while (!(_endResponses.Any(r => buffer.Contains(r))));
                }
            }
            catch
            {
                buffer = string.Empty;
            }
            receiveNow = null;
            return buffer;
        }

        public void SendCommand(string cmd)
        {
            // A closed port makes this return silently; no callback is raised and nothing is
            // written.
            if (!serial.IsOpen)
                return;

            // The handler receives the command with a newline appended; the port receives cmd
            // unchanged, so cmd must carry its own terminator, as the "\r" in the callers'
            // commands does.
            if (DataSentEventHandler != null)
            {
                DataSentEventHandler(cmd + "\n");
            }

            // Clears pending input and output before writing, so stale unsolicited text does not
            // mix into this command's reply.
            serial.DiscardOutBuffer();
            serial.DiscardInBuffer();
            serial.Write(cmd);
        }

        private async Task<String> WaitResponse(int timeout, String response)
        {
            // Runs the blocking read on the thread pool; as in ExecuteCommand, a nonempty result
            // goes to DataReceivedEventHandler, but a timeout raises nothing here.
            String resp = await Task.Run(() =>
            {
                return ReadResponse(timeout, response);
            });

            if (resp != string.Empty)
            {
                DataReceivedEventHandler(resp);
            }
            return resp;
        }

        private async Task<String> WaitResponse(int timeout, String[] response)
        {
            String resp = await Task.Run(() =>
            {
                return ReadResponse(timeout, response);
            });

            if (resp != string.Empty)
            {
                DataReceivedEventHandler(resp);
            }
            return resp;
        }

        public async Task<String> ExecuteCommandAsync(String cmd, int timeout=5000, bool reset=false, String response=null) 
        {
            // Wraps the blocking ExecuteCommand in a thread-pool task, so awaiting callers do not
            // block during the reply wait; reset and response pass through unchanged.
            return await Task.Run(() =>
            {
                return ExecuteCommand(cmd, timeout, reset, response);
            });
        }

        /// <summary>
        /// Sends cmd and waits for the response; returns empty if the port is closed or nothing
        /// complete arrives in time. A timeout raises ATCMDEventHandler with
        /// ATCMD.Error_No_Response, so that handler must be assigned before any command runs.
        /// </summary>
        public String ExecuteCommand(String cmd, int timeOut = 5000, Boolean reset = false, String response =null)
        {
            String data = string.Empty;

            if (!serial.IsOpen) return data;

            // Set before the write, so a reply that comes at once is not taken for unsolicited
            // output.
            receiveNow = new AutoResetEvent(false);
            SendCommand(cmd);
            // A non-null response ends the read on that text instead of the default end markers,
            // as Disassociation uses.
            data = ReadResponse(timeOut, response);
            if (data == string.Empty)
            {
                ATCMDEventHandler(ATCMD.Error_No_Response);
            }
            else
            {
                DataReceivedEventHandler(data);
            }
            return data;
        }

        private void DataReceivedHandler(Object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Only character arrivals are handled; the end-of-file event type is ignored.
                if (e.EventType == SerialData.Chars)
                {
                    // Read once: the reader may clear the field at any moment.
                    AutoResetEvent reader = receiveNow;
                    if (reader != null)
                    {
                        // The waiting reader does its own ReadExisting after this signal; reading
                        // here would take the data away from it.
                        reader.Set();
                    }
                    else
                    {
                        string data = string.Empty;
                        try
                        {
                            // With no reader waiting, the data is output that no command asked
                            // for; a failed read is treated as no data.
                            data = serial.ReadExisting();
                        }
                        catch { }

                        if (data != string.Empty && DataReceivedEventHandler != null)
                            DataReceivedEventHandler(data);
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public RF_MODE Rf_mode { get
            {
                return _rf_mode;
            }
            set
            {
                // Raises RFModeChangedEventHandler on every assignment, even an unchanged value.
                _rf_mode = value;
                if (RFModeChangedEventHandler != null)
                    RFModeChangedEventHandler(_rf_mode);
            } }

        public NETWORK_MODE Network_mode { get
            {
                return _network_mode;
            }
            set
            {
                // NetworkModeChanged fires only on a real change and before the field is stored,
                // so reading Network_mode inside the handler still gives the old mode.
                if (_network_mode != value)
                {
                    NetworkModeChanged(value);
                }
                _network_mode = value;
            } }

        internal async Task<Boolean> EchoOn()
        {
            // Success is an OK line. A reply containing "Echo off" instead gets one more ATE, and
            // only an OK to that second try counts.
            string resp = await ExecuteCommandAsync("ATE\r");
            if (resp != null)
            {
                if (resp.Contains("\nOK"))
                    return true;
                else
                {
                    if (resp.Contains("Echo off"))
                    {
                        resp = await ExecuteCommandAsync("ATE\r");
                        if (resp != null && resp.Contains("\nOK")) return true;
                    }
                }
            }
            return false;
        }

        internal string ChipName()
        {
            // Used when no "+CHIPNAME:" field is found, a timeout included, so ChipID is set on
            // every call.
            string chipname = "FC9000";
            string resp = ExecuteCommand("AT+CHIPNAME\r", 2000);
            if (resp != null)
            {
                // The lookbehind keeps only the word characters after "+CHIPNAME:", so the name
                // stops at the first line break or punctuation.
                string pattern = @"(?<=\+CHIPNAME:)\w+";
                Match result = Regex.Match(resp, pattern);
                if (result.Success)
                    chipname = result.Value;
            }
            this.ChipID = chipname;
            return chipname;
        }

        internal string Version()
        {
            string version = string.Empty;
            // Returns empty when the reply times out or holds no "+VER:" field that matches the
            // pattern.
            string resp = ExecuteCommand("AT+VER\r", 2000);
            if (resp != null)
            {
                string pattern = @"(?<=\+VER:)[\w-,]+";
                Match result = Regex.Match(resp, pattern);
                if (result.Success)
                    version = result.Value;
            }
            return version;
        }

        internal async Task FactoryReset()
        {
            // The reply is not checked: Connected and Network_mode are reset whatever the module
            // answers, and the Connected setter also clears EnabledSNTP.
            await ExecuteCommandAsync("ATF\r");
            Connected = false;
            this.Network_mode = NETWORK_MODE.NONE;
        }

        internal async Task<Boolean> SetNetworkMode(NETWORK_MODE mode)
        {
            // Station mode is refused while connected. Otherwise boot mode 0 and WFMODE(0) are
            // sent, and only after an OK and a successful RESTART is AT+WFQAP written, without
            // waiting for its reply, and Network_mode updated.
            if (mode == NETWORK_MODE.STATION_MODE)
            {
                if(this.Connected)
                {
                    return false;
                }
                // Boot Mode
                await ExecuteCommandAsync(ATCMD.TMRFNOINIT(0), 2000);
                // WFMODE
                string resp = await ExecuteCommandAsync(ATCMD.WFMODE(0), 2000);
                if (resp != null && resp.Contains("\nOK"))
                {
                    if(await RESTART())
                    {
                        SendCommand("AT+WFQAP\r");
                        this.Network_mode = mode;
                    }
                }
            }
            else if (mode == NETWORK_MODE.AP_MODE)
            {
                if(this.Connected)
                {
                    // AP mode disconnects first, then sends boot mode 0 and WFMODE(1) and sets
                    // Network_mode without checking either reply.
                    this.Disconnect();
                }
                await ExecuteCommandAsync(ATCMD.TMRFNOINIT(0), 2000);
                await ExecuteCommandAsync(ATCMD.WFMODE(1), 2000);
                this.Network_mode = mode;
            }
            else
            {
                // Any other mode, NONE included, changes only the stored mode; nothing is sent.
                this.Network_mode = mode;
            }
            // Returns true on every path except a station request while connected, so a failed
            // station switch shows only as Network_mode staying unchanged.
            return true;
        }

        internal async Task<Boolean> Scan()
        {
            // Waits up to 10 seconds per chunk. An empty or unmatched reply returns false and
            // leaves the previous scan list in place, since the list is cleared only after a
            // match.
            string resp = await ExecuteCommandAsync("AT+WFSCAN\r", 10000);
            // Text Indication
            string pattern = @"(?<=\+WFSCAN:)[\w\t-\[\]]+";
            Match result = Regex.Match(resp, pattern);
            if (result.Success)
            {
                _scanResult.Clear();
                // WiFi scanned result
                resp = result.Value.Replace("\r\nOK\r\n", "");
                // Splits the matched text on newlines and parses each nonempty line into one WAP.
                String[] APList = Regex.Split(resp, "\n");
                
                for (int i = 0; i < APList.Count(); i++)
                {
                    if (APList.GetValue(i).ToString() != string.Empty)
                    {
                        // Wifi AP information
                        WAP item = new WAP(APList.GetValue(i).ToString());
                        if ((AllowHiddenSSID || item.SSID != string.Empty))
                            _scanResult.Add(item);
                    }
                }
                // Raised with the same list object that GetScanResult reads.
                ScanCompletedEvent(_scanResult);
                return true;
            }
            return false;
        }

        internal WAP GetScanResult(int index)
        {
            // Only negative indexes and an empty list are caught here; index must also be below
            // the list count.
            if (index > -1 && _scanResult.Count > 0)
            {
                return (WAP)_scanResult[index];
            }
            return null;
        }

        internal async Task<bool> Connect(WAP item, string ssid=null, string password=null, int index=0)
        {
            String resp = string.Empty;
            // An entry with an empty SSID takes the ssid argument instead; with neither, the join
            // is refused below.
            String network_ssid = item.SSID == string.Empty ? ssid : item.SSID;

            // Already connected returns true without sending anything, even when item names a
            // different network.
            if (this.Connected)
            {
                return true;
            }

            if(network_ssid == null || network_ssid == string.Empty)
            {
                return false;
            }

            // Open networks join with WFJAP(ssid, 0). Secured ones need a nonempty password; WEP
            // entries pass index and the others pass item.enc, both together with item.auth.
            if (!item.HasSecurity())
            {
                resp = await ExecuteCommandAsync(ATCMD.WFJAP(network_ssid, 0));
            }
            else
            {
                if (password == null || password == string.Empty)
                {
                    return false;
                }
                if (item.IsWEP())
                {
                    resp = await ExecuteCommandAsync(ATCMD.WFJAP(network_ssid, item.auth, index, password));
                }
                else
                {
                    resp = await ExecuteCommandAsync(ATCMD.WFJAP(network_ssid, item.auth, item.enc, password));
                }
            }
            if (resp != string.Empty)
            {
                // check OK
                if (resp.Contains("\nOK"))
                {
                    // The OK only acknowledges the command; the join outcome arrives later as a
                    // "+WFJAP:" line, which CheckConnectResponse waits for.
                    Connected = await CheckConnectResponse();
                }
            }
            return this.Connected;
        }

        private async Task<bool> CheckConnectResponse()
        {
            // Allows 30 seconds per chunk for the join report. The first comma field decides: "1"
            // means joined, and any other value or a timeout means not joined.
            string resp = await WaitResponse(30000, "WFJAP:");
            string pattern = @"(?<=\+WFJAP:)[\w,'.]+";
            Match _result = Regex.Match(resp, pattern);
            if (_result.Success)
            {
                string[] items = _result.Value.Split(',');
                if (items[0].CompareTo("1") == 0)
                {
                    return true;
                }
            }
            return false;
        }

        internal void Disconnect()
        {
            if (this.Connected)
            {
                // The leave command goes out only while connected, but Connected is cleared in
                // every case, raising ConnectEventHandler and clearing EnabledSNTP.
                this.ExecuteCommand("AT+WFQAP\r");
            }
            this.Connected = false;
        }

        internal async Task<Boolean> GetIPAddress()
        {
            // Each IP getter requires Connected and otherwise returns false without sending
            // anything.
            if (this.Connected == true)
            {
                string resp = await ExecuteCommandAsync("AT+NWIP=?\r");
                if (resp != string.Empty)
                {
                    string pattern = @"(?<=\+NWIP:)[\w,.]+";
                    Match _result = Regex.Match(resp, pattern);
                    if (_result.Success)
                    {
                        // Fields 1, 2 and 3 of the comma list are the address, netmask and
                        // gateway, and field 0 is skipped. For "+NWIP:a,b,c,d" the address becomes
                        // b, the netmask c and the gateway d.
                        string[] items = _result.Value.Split(',');
                        this.IPConfig.ip_address = items[1];
                        this.IPConfig.netmask = items[2];
                        this.IPConfig.gateway = items[3];

                        if(IPConfigUpdatedEvent != null)
                            IPConfigUpdatedEvent();

                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<Boolean> GetDNS()
        {
            if (this.Connected == true)
            {
                string resp = await ExecuteCommandAsync("AT+NWDNS=?\r");
                if (resp != string.Empty)
                {
                    string pattern = @"(?<=\+NWDNS:)[\w.]+";
                    Match _result = Regex.Match(resp, pattern);
                    if (_result.Success)
                    {
                        // Only dns1 is filled here; GetDNS2 fills dns2 from the AT+NWDNS2 reply
                        // the same way.
                        this.IPConfig.dns1 = _result.Value;
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<Boolean> GetDNS2()
        {
            if (this.Connected == true)
            {
                string resp = await ExecuteCommandAsync("AT+NWDNS2=?\r");
                if (resp != string.Empty)
                {
                    string pattern = @"(?<=\+NWDNS2:)[\w.]+";
                    Match _result = Regex.Match(resp, pattern);
                    if (_result.Success)
                    {
                        this.IPConfig.dns2 = _result.Value;
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<Boolean> GetDHCP()
        {
            if (this.Connected == true)
            {
                // Sends -1 through ATCMD.NWDHC for this read, where SetDHCP sends its value.
                // IsDHCP becomes true only when the field is exactly "1".
                string resp = await ExecuteCommandAsync(ATCMD.NWDHC(-1));
                if (resp != string.Empty)
                {
                    string pattern = @"(?<=\+NWDHC:)\w+";
                    Match _result = Regex.Match(resp, pattern);
                    if (_result.Success)
                    {
                        this.IPConfig.IsDHCP = (_result.Value.CompareTo("1") == 0);
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<bool> SetDHCP(int value)
        {
            if (this.Connected == true)
            {
                // Any nonempty reply, error text included, counts as success.
                string resp = await ExecuteCommandAsync(ATCMD.NWDHC(value));
                if (resp != string.Empty)
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> RESTART()
        {
            // Waits 2 seconds per chunk for the OK; on success, ATE is sent again and its reply
            // ignored before true is returned.
            string resp = await ExecuteCommandAsync("AT+RESTART\r", 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    await ExecuteCommandAsync("ATE\r");
                    return true;
                }
            }
            return false;
        }

        internal async Task<bool> REBOOT()
        {
            // After a successful restart of a connected module, waits for a new join report; its
            // result becomes the return value, but Connected itself is not changed.
            bool ret = await RESTART();
            if(ret && this.Connected)
            {
                ret = await CheckConnectResponse();
            }
            return ret;
        }

        internal async Task<String> PING(IPAddress ip, int count)
        {
            string result = string.Empty;
            // Needs an address and a network mode; station mode also needs a connection, while
            // other modes do not.
            if (ip == null || Network_mode == NETWORK_MODE.NONE) return result;
            if (this.Connected == false && Network_mode == NETWORK_MODE.STATION_MODE) return result;

            // calculation mode
            int mode = (Network_mode == NETWORK_MODE.STATION_MODE ? 0 : 1);
            // The mode argument is 0 in station mode and 1 in any other mode, with 30 seconds
            // allowed per chunk. Returns the comma fields after "+NWPING:", or empty.
            string resp = await ExecuteCommandAsync(ATCMD.NWPING(mode, ip.ToString(), count), 30000);
            if (resp != string.Empty)
            {
                string pattern = @"(?<=\+NWPING:)[\w,]+";
                Match _result = Regex.Match(resp, pattern);
                if (_result.Success)
                {
                    result = _result.Value;
                }
            }
            return result;
        }

        internal async Task EnableSNTP(string url)
        {
            // Skips only when disconnected with SNTP already on, so a disconnected module with
            // SNTP off still gets the command. Any nonempty reply sets EnabledSNTP.
            if(this.Connected == false && this.EnabledSNTP)
            {
                return;
            }    
            string resp = await ExecuteCommandAsync(ATCMD.NWSNTP(1, url), 2000);
            if(resp != string.Empty)
            {
                this.EnabledSNTP = true;
            }
        }

        internal async Task DisableSNTP()
        {
            // Skips only when disconnected with SNTP already off. Any nonempty reply clears
            // EnabledSNTP.
            if (this.Connected == false && this.EnabledSNTP == false)
            {
                return;
            }
            string resp = await ExecuteCommandAsync(ATCMD.NWSNTP(0, null), 2000);
            if (resp != string.Empty)
            {
                this.EnabledSNTP = false;
            }
        }

        internal async Task<String> TIME()
        {
            string result = string.Empty;
            if (this.Connected == false) return result;

            // Needs a connection; returns the "+TIME:" field text, or empty on timeout or no
            // match.
            string resp = await ExecuteCommandAsync("AT+TIME=?\r", 2000);
            if (resp != string.Empty)
            {
                string pattern = @"(?<=\+TIME:)[\w-,:]+";
                Match _result = Regex.Match(resp, pattern);
                if (_result.Success)
                {
                    return _result.Value;
                }
            }
            return result;
        }

        internal async Task<Boolean> SetAPSecurity(string ssid, int channel, string country, string password = null, int auth = 0, int enc = 0)
        {
            string resp = string.Empty;
            // Needs an open port and AP mode. A null password picks the open form of WFSAP, which
            // carries neither password nor enc; any nonempty reply counts as success.
            if (this.IsOpen == false || this.Network_mode != NETWORK_MODE.AP_MODE) return false;
            
            if (password == null)
            {
                resp = await ExecuteCommandAsync(ATCMD.WFSAP(ssid, auth, channel, country));
            }
            else
            {
                resp = await ExecuteCommandAsync(ATCMD.WFSAP(ssid, password, auth, enc, channel, country));
            }
            if(resp != string.Empty)
            {
                return true;
            }
            return false;
        }

        internal async Task<Boolean> SetIPAddress(int inferface, string address, string netmask, string gateway)
        {
            // Allowed only in AP mode; success needs an OK line.
            if (this.IsOpen == false || this.Network_mode != NETWORK_MODE.AP_MODE) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWIP(inferface, address, netmask, gateway), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> EnableDHCPS(int enable, string start_ip=null, string end_ip=null, int lease_time=1800)
        {
            Boolean ret = false;
            // Allowed only in AP mode. Success is a nonempty reply without "Error code", and the
            // result is stored in EnabledDHCPS either way, so a failed call leaves it false.
            if (this.Network_mode != NETWORK_MODE.AP_MODE) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWDHS(enable, start_ip, end_ip, lease_time), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("Error code") == false)
                {
                    ret = true;
                }
            }
            this.EnabledDHCPS = ret;
            return ret;
        }

        internal async Task<Boolean> SetDHCPRange(string start_ip, string end_ip)
        {
            if (this.Network_mode != NETWORK_MODE.AP_MODE) return false;
            // Like SetDHCPDNS below, counts any nonempty reply as success and needs AP mode.
            string resp = await ExecuteCommandAsync(ATCMD.NWDHR(start_ip, end_ip), 2000);
            if (resp != string.Empty)
            {
                return true;
            }
            return false;
        }

        internal async Task<Boolean> SetDHCPDNS(string dns)
        {
            if (this.Network_mode != NETWORK_MODE.AP_MODE) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWDHDNS(dns), 2000);
            if (resp != string.Empty)
            {
                return true;
            }
            return false;
        }

        internal async Task<String> GetConnectedST()
        {
            // Three outcomes: null for the wrong mode, a timeout, an ERROR reply or no match;
            // empty for a NOT_FOUND reply; otherwise the text after "+WFLCST:", which the pattern
            // lets run across several lines.
            if (this.Network_mode != NETWORK_MODE.AP_MODE) return null;
            string resp = await ExecuteCommandAsync("AT+WFLCST\r", 2000);
            if(resp != string.Empty)
            {
                if (resp.Contains("NOT_FOUND")) return string.Empty;
                if (resp.Contains("ERROR")) return null;
                string pattern = @"(?<=\+WFLCST:)[\w+:\n=[\],. ]+";
                Match result = Regex.Match(resp, pattern);
                if (result.Success)
                {
                    result.Value.Replace("\nOK\r\n", "");
                    return result.Value;
                }
            }
            return null;
        }

        internal async Task<String> GetDHIP()
        {
            if (this.Network_mode != NETWORK_MODE.AP_MODE) return null;
            string resp = await ExecuteCommandAsync("AT+NWDHIP\r", 2000);
            if (resp != string.Empty)
            {
                // Like GetConnectedST, the pattern runs across line breaks, so the result can hold
                // several lines; null on the wrong mode, a timeout or no match.
                string pattern = @"(?<=\+NWDHIP:)[\w+:\n\r=[\];,. ]+";
                Match result = Regex.Match(resp, pattern);
                if (result.Success)
                {
                    return result.Value;
                }
            }
            return null;
        }

        internal async Task<Boolean> Disassociation(string mac)
        {
            if (mac == null) return false;
            // Ends the read on "\nOK" instead of the default markers, so an error reply does not
            // end it early: the read runs to its timeout, returns empty, and false results. A
            // nonempty reply still fails if it contains "ERROR".
            string resp = await ExecuteCommandAsync(ATCMD.WFAPDI(mac), 5000, false, "\nOK");
            if(resp != string.Empty)
            {
                if (!resp.Contains("ERROR"))
                {
                    return true;
                }
            }
            return false;
        }

        // Get Wi-Fi Configuration
        internal async Task<string> GetWiFiConfig()
        {
            // Returns the raw status reply, or empty on a timeout or closed port.
            return await ExecuteCommandAsync("AT+WFSTAT\r");
        }

        internal async Task<Boolean> BOOT_MODE(int mode)
        {
            // Success is any nonempty reply without "ERROR".
            string resp = await ExecuteCommandAsync(ATCMD.TMRFNOINIT(mode), 2000);
            if (resp != string.Empty)
            {
                if (!resp.Contains("ERROR"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// idx selects from COUNTRY_CODE and must be below its length. Allowed only while Rf_mode
        /// is CERTIFICATION_MODE. Sets boot mode 0 and restarts before setting the station mode, then the country
        /// code, whose reply is ignored.
        /// </summary>
        internal async Task<Boolean> SetNetMode(int idx)
        {
            if (this.Rf_mode != RF_MODE.CERTIFICATION_MODE || idx >= COUNTRY_CODE.Length) return false;
            if(await BOOT_MODE(0))
            {
                await RESTART();
                string resp = await ExecuteCommandAsync(ATCMD.WFMODE(0), 2000);
                if (resp != string.Empty)
                {
                    if (resp.Contains("\nOK"))
                    {
                        await ExecuteCommandAsync(ATCMD.WFCC(COUNTRY_CODE[idx]), 2000);
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<Boolean> SetTestMode()
        {
            if (this.Rf_mode != RF_MODE.CERTIFICATION_MODE)  return false;
            // Boot mode 1 is followed by a restart whose result is ignored; only the OK to
            // AT+RFTESTSTART decides success.
            if (await BOOT_MODE(1))
            {
                await RESTART();
                string resp = await ExecuteCommandAsync("AT+RFTESTSTART\r", 2000);
                if (resp != string.Empty)
                {
                    if (resp.Contains("\nOK"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<string> ReadOTP(Int16 addr, short length)
        {
            // Returns the raw reply; ReadOTPMemory cuts the value out of it.
            return await ExecuteCommandAsync(ATCMD.UOTPRDASC(addr, length), 2000);
        }

        internal async Task<Boolean> ReadOTPMemory()
        {
            int i = 0; 
            while(i < _otpMemory.Length)
            {
                string resp = await ReadOTP(_otpMemory[i].addr, _otpMemory[i].length);
                // Stops at the first empty or ERROR reply; entries read before that keep their new
                // values and later ones keep their old values.
                if (resp == string.Empty || resp.Contains("ERROR:")) break;
                // Takes the last length*2+7 characters, then the first length*2 of those. For
                // length 6 that is the last 19 characters with 12 kept; for length 1, the last 9
                // with 2 kept. The value must therefore end exactly 7 characters before the end of
                // the reply.
                resp = resp.Substring(resp.Length - (_otpMemory[i].length * 2 + 7), _otpMemory[i].length * 2 + 7);
                resp = resp.Substring(0, _otpMemory[i].length * 2);
                _otpMemory[i].value = resp;
                i++;
            }

            // True only when all 14 entries were read in this pass.
            return (i == _otpMemory.Length);
        }

        internal OTPItem[] GetOTPMemory()
        {
            // Returns the live array, so changes made through it are seen by this object.
            return _otpMemory;
        }

        public Boolean EnalbedDPM { get; set; }

        internal async Task<Boolean> EnableDPM(int onoff)
        {
            // Needs Rf_mode NETWORK_MODE and a connection. On OK, EnabledDPM becomes true only for
            // onoff 1, and its setter raises DPMEnabledEventHandler.
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.DPM(onoff), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    EnabledDPM = (onoff == 1);
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetLoginInfo(string id, string password = null)
        {
            // The MQTT setters share one guard, network RF mode with a connection and DPM off, and
            // otherwise return false without sending. Here a null id is refused as well, and
            // success needs an OK line.
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            if (id != null)
            {
                string resp = await ExecuteCommandAsync(ATCMD.NWMQLI(id, password), 2000);
                if (resp != string.Empty)
                {
                    if (resp.Contains("\nOK"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetKeepAlive(int ka_sec)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQPING(ka_sec), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTAddSubscribeTopic(string topic)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            // The topic commands use the 5-second default wait, where the broker, keep-alive, QoS
            // and TLS setters use 2 seconds.
            string resp = await ExecuteCommandAsync(ATCMD.NWMQATS(topic));
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTDeleteSubscribeTopic(string topic)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQDTS(topic));
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetPublishTopic(string topic)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQTP(topic));
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetBroker(string ip, string port)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQBR(ip, port), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetQoS(int level)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQQOS(level), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<Boolean> MQTTSetTLS(Boolean enable)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            string resp = await ExecuteCommandAsync(ATCMD.NWMQTLS(enable), 2000);
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<bool> MQTTEnableClient(bool enable)
        {
            // Unlike the setters, enabling or disabling the client is not blocked by DPM.
            if (Rf_mode != RF_MODE.NETWORK_MODE || Connected != true) return false;
            if(enable)
            {
                if(mqttClient == null)
                {
                    // One client is created on first use and reused for later enables and resets;
                    // it reports back through MQTTClientEventHandler.
                    mqttClient = new MQTTClient(this, MQTTClientEventHandler);
                }
                return await mqttClient.Open();
            }
            else
            {
                // Disabling returns true only if a client exists and its Close(false) returns
                // true.
                if(mqttClient != null && mqttClient.Close(false)) return true;
            }
            return false;
        }

        private void MQTTClientEventHandler(MQTTClientEventType e, object param)
        {
            switch(e)
            {
                case MQTTClientEventType.ConnectionEvent:
                    // The connection event carries a bool that becomes EnabledMQTTClient, raising
                    // MQTTClientEnabledHandler.
                    this.EnabledMQTTClient = (bool)param;
                    break;
                case MQTTClientEventType.MessageEvent:
                    // A message event carries a string array; the callback gets entry 1 and then
                    // entry 0, and arrays with fewer than two entries are dropped.
                    string[] resp = (string[])param;
                    if (resp.Length > 1)
                    {
                        if (MQTTClientMessageHandler != null)
                            MQTTClientMessageHandler(resp[1], resp[0]);
                    }
                    break;
                case MQTTClientEventType.WakeupEvent:
                    if(MQTTClientWakeupHandler != null)
                        MQTTClientWakeupHandler((bool)param);
                    break;
            }
        }

        internal async Task<bool> MQTTEnableClientWithOption(string ipstr, string port, string sub_topic, string pub_topic, 
                                    string qos, string tls, string id = null, string pwd = null)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true) return false;
            // Sends only when the client is already reported enabled; success needs DONE, which is
            // also one of the default markers that ends the read.
            if(this.EnabledMQTTClient)
            {
                string resp = await ExecuteCommandAsync(ATCMD.NWMQTT(ipstr, port, sub_topic, pub_topic, qos, tls, id, pwd));
                if (resp != string.Empty)
                {
                    if (resp.Contains("DONE"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal async Task<bool> MQTTPublishMessage(string message)
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true) return false;
            // Publishing also needs the client enabled and DPM off; success needs an OK line.
            if (this.EnabledMQTTClient == false || this.EnabledDPM == true) return false;

            string resp = await ExecuteCommandAsync(ATCMD.NWMQMSG(message));
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }

        internal async Task<bool> MQTTResetClient()
        {
            if (this.Rf_mode != RF_MODE.NETWORK_MODE || this.Connected != true || this.EnabledDPM == true) return false;
            // Resetting creates the client first if none exists yet.
            if (mqttClient == null)
            {
                mqttClient = new MQTTClient(this, MQTTClientEventHandler);
            }

            return await mqttClient.Reset();
        }

        public Boolean EnabledMQTTClient { get
            {
                return _EnabledMQTTClient;
            } set
            {
                // Raises MQTTClientEnabledHandler on every assignment, even an unchanged value;
                // EnabledDPM, EnabledRXTest, EnabledTXTest and TXTestPacketSize behave the same
                // way.
                _EnabledMQTTClient = value;
                if(MQTTClientEnabledHandler != null)
                {
                    MQTTClientEnabledHandler(value);
                }
            } }
        
        public Boolean EnabledDPM { get
            {
                return _EnabledDPM;
            } set
            {
                _EnabledDPM = value;
                if(DPMEnabledEventHandler != null)
                {
                    DPMEnabledEventHandler(value);
                }
            } }

        internal void CloseAll()
        {
            if(mqttClient != null)
            {
                // Uses Close(true), where MQTTEnableClient uses Close(false).
                mqttClient.Close(true);
            }
        }

        internal bool SendTLS(int index, string tls)
        {
            if (Rf_mode != RF_MODE.NETWORK_MODE) return false;
            // Writes ESC, the ESC_C command and then a 0x03 byte as three separate writes, none of
            // which waits for a reply, and each write discards pending input. Returns true
            // whenever Rf_mode is NETWORK_MODE.
            this.SendCommand("\u001B");
            this.SendCommand(ATCMD.ESC_C(index, tls));
            this.SendCommand("\u0003");
            return true;
        }

        internal async Task<bool> DeleteTLS()
        {
            if (Rf_mode != RF_MODE.NETWORK_MODE) return false;
            string resp = await ExecuteCommandAsync("AT+NWDCRT\r");
            if(resp != string.Empty)
            {
                if(resp.Contains("\nOK"))
                    return true;
            }
            return false;
        }

        internal async Task<bool> CheckTLS(int input)
        {
            string resp = await ExecuteCommandAsync("AT+NWCCRT\r");
            if(resp != string.Empty)
            {
                string pattern = @"(?<=\+NWCCRT:)[\w]+";
                Match result = Regex.Match(resp, pattern);
                if (result.Success)
                {
                    // Reads the "+NWCCRT:" field as an integer and tests bit 2 - input. For a
                    // field of 5, binary 101: input 0 reads bit 2, true; input 1 reads bit 1,
                    // false; input 2 reads bit 0, true.
                    return ((int.Parse(result.Value) >> (2 - input)) & 1) == 1;
                }
            }
            return false;
        }

        internal async Task<bool> SetRXChannel(int idx)
        {
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return false;
            // idx must be 0 to 13, and the table value at that index is sent, for example 2437 for
            // idx 5. Any nonempty reply counts as success.
            string resp = await ExecuteCommandAsync(ATCMD.RFCHANNEL(RF_CHANNEL[idx]));
            if (resp != string.Empty)
                return true;
            return false;
        }

        internal async Task<bool> ResetPER()
        {
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return false;
            // Clears the counters that AT+RFPER reports; any nonempty reply counts as success.
            string resp = await ExecuteCommandAsync("AT+RFPERRESET\r");
            if (resp != string.Empty)
                return true;
            return false;
        }

        internal async Task<String> ReadRFPER()
        {
            string resp = string.Empty;
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return resp;
            // Returns the raw reply, empty outside certification mode or on timeout;
            // RXTimerHandler parses it.
            resp = await ExecuteCommandAsync("AT+RFPER\r");
            return resp;
        }

        public Boolean EnabledRXTest { get
            {
                return _enabledRXTest;
            } 
            set
            {
                _enabledRXTest = value;
                if(RXTestEnabledtHandler != null)
                {
                    RXTestEnabledtHandler(value);
                }
            } }

        internal async Task<bool> StartRXTest(int ch_idx, int duration)
        {
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return false;
            // The channel set and the counter reset must both succeed before the timer starts.
            // duration is the number of polls, and 0 runs until StopRXTest.
            if (!await SetRXChannel(ch_idx)) return false;
            if (!await ResetPER()) return false;
            _total_time = duration;
            _remain_time = duration;
            // The timer is created without a due time and armed once for 1000 ms; RXTimerHandler
            // arms it again after each poll.
            if (_rx_test_timer == null)
                _rx_test_timer = new System.Threading.Timer(RXTimerHandler);
            _rx_test_timer.Change(1000, Timeout.Infinite);
            EnabledRXTest = true;
            return true;
        }

        /// <summary>
        /// The timer fires once and is armed again after each poll, so polls never overlap, even
        /// when one takes longer than a second. A stop during a poll leaves no timer to arm.
        /// </summary>
        private async void RXTimerHandler(Object state)
        {
            int valid = 0, fcs = 0, phy = 0, ovr = 0;
            int err_sum = 0;
            int total = 0;
            // A timeout or empty reply skips parsing, the countdown and the report, but the timer
            // is still armed again below.
            string resp = await ReadRFPER();
            if(resp != string.Empty)
            {
                // Strips the OK trailer and the remaining line breaks, then splits on spaces; the
                // first four values are the valid, fcs, phy and ovr counts.
                resp = resp.Replace("\r\nOK\r\n", "");
                resp = resp.Replace("\r\n", "");
                string[] items = resp.Split(' ');
                // each value changes to percent
                if(items.Length > 3)
                {
                    valid = int.Parse(items[0]);
                    fcs = int.Parse(items[1]);
                    phy = int.Parse(items[2]);
                    ovr = int.Parse(items[3]);

                    err_sum = fcs + phy + ovr;
                    total = valid + err_sum;
                    if (err_sum != 0)
                    {
                        // Gives the error share in whole percent, rounded down. With valid 90, fcs
                        // 5, phy 3 and ovr 2, err_sum is 10 of a total of 100, so 10, and 90 is
                        // reported. With no errors the division is skipped, so a total of 0 still
                        // reports 100.
                        err_sum = (err_sum * 100) / total;
                    }
                }

                // check remain time
                if(_total_time == 0)
                {
                    // reset per
                    if (await ResetPER()) _remain_time++; 
                }
                else
                {
                    // With a duration, each poll counts _remain_time down; at 0 the timer is
                    // disposed and EnabledRXTest cleared, and this last report still goes out.
                    // With _total_time 0, the branch above resets the counters each poll and
                    // counts _remain_time up when the reset succeeds.
                    _remain_time--;
                    if(_remain_time == 0)
                    {
                        _rx_test_timer?.Dispose();
                        _rx_test_timer = null;
                        EnabledRXTest = false;    
                    }
                }

                // Report order: valid, fcs, phy, ovr, success percent, total, _remain_time,
                // _total_time. For duration 3, the three polls report _remain_time 2, 1 and 0.
                int[] result = { valid, fcs, phy, ovr, 100-err_sum, total, _remain_time, _total_time };
                if (RXTestReporttHandler != null) RXTestReporttHandler(result);
            }
            // The field is null after a stop or after the last countdown poll, so no further poll
            // is scheduled.
            _rx_test_timer?.Change(1000, Timeout.Infinite);
        }

        internal Boolean StopRXTest()
        {
            // Returns false only outside certification mode; stopping an idle test still clears
            // EnabledRXTest and raises its callback.
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return false;
            if (_rx_test_timer != null)
            {
                _rx_test_timer.Dispose();
                _rx_test_timer = null;
            }
            EnabledRXTest = false;
            return true;
        }

        /// <summary>
        /// RX test state: StartRXTest sets both from duration, and RXTimerHandler updates
        /// _remain_time on each poll.
        /// </summary>
        public int _total_time { get; set; }
        public int _remain_time { get; set; }
        public TX_TEST_MODE TXTestMode { get; set; }

        public int TXTestDataRate { get
            {
                return _txTestDataRate;
            } 
            set
            {
                // Maps a data-rate index to a default packet size, one entry per datarate string
                // in StartTXTest: the b rates and g6 to g18 get 200, g24 and g36 get 500, g48 and
                // g54 get 1000, and the n rates get 200, 200, 200, 500, 500, 1000, 1000 and 1000.
                // An index of 20 or more keeps the previous size.
                int[] gb_pkt_size = { 200, 200, 200, 200, 200, 200, 200, 200, 500, 500, 1000, 1000, 200, 200, 200, 500, 500, 1000, 1000, 1000 };
                _txTestDataRate = value;
                // Setting the rate overwrites any earlier TXTestPacketSize, so a custom size must
                // be set after the rate.
                if(value < gb_pkt_size.Length)
                    TXTestPacketSize = gb_pkt_size[value];
            } 
        }

        public int TXTestChannel { get; set; }
        public int TXTestPower { get; set; }
        public int TXTestAmount { get; set; }
        public int TXTestPacketSize { get
            {
                return _txTestPacketSize;
            } 
            set
            {
                _txTestPacketSize = value;
                if (TXTestPacketSizetHandler != null)
                    TXTestPacketSizetHandler(value);
            } }

        public Boolean EnabledTXTest { get
            {
                return _enabledTXTest;
            } 
            set
            {
                _enabledTXTest = value;
                if (TXTestEnabledtHandler != null)
                    TXTestEnabledtHandler(value);
            } }

        internal async Task<bool> StartTXTest()
        {
            string resp = string.Empty;
            string wifi_dest_addr = "12:34:56:78:90:10";
            string wifi_bssid = "10:20:30:40:50:60";
            string[] datarate = { "b1", "b2", "b5_5", "b11", "g6", "g9", "g12", "g18", "g24", "g36", "g48", "g54",
                "n6_5", "n13", "n19_5", "n26", "n39", "n52", "n58_5", "n65" };

            // Needs certification mode and no test already running.
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE) return false;
            if (EnabledTXTest) return false;

            switch(TXTestMode)
            {
                case TX_TEST_MODE.PACKETIZED:
                    // An out-of-range rate or channel index leaves the switch with no command
                    // sent, so false is returned.
                    if (TXTestDataRate >= datarate.Length || TXTestChannel >= RF_CHANNEL.Length) break;
                    // Uses the RF_CHANNEL value at TXTestChannel and the rate string at
                    // TXTestDataRate. TXTestShortGI true sends "short", TXTestGreen true sends
                    // "on", and TXTestPreamble true sends "long"; the destination and BSSID are
                    // the fixed strings above.
                    resp = await ExecuteCommandAsync(ATCMD.RFTX(RF_CHANNEL[TXTestChannel], TXTestAmount, TXTestPacketSize, datarate[TXTestDataRate], TXTestPower,
                        wifi_dest_addr, wifi_bssid, TXTestShortGI ? "short" : "long", TXTestGreen ? "on" : "off", TXTestPreamble ? "long" : "short"), 10000);
                    break;
                case TX_TEST_MODE.CONTINUOUS:
                    if (TXTestDataRate >= datarate.Length || TXTestChannel >= RF_CHANNEL.Length) break;
                    resp = await ExecuteCommandAsync(ATCMD.RFCONTSTART(datarate[TXTestDataRate], TXTestPower, RF_CHANNEL[TXTestChannel]), 10000);
                    break;
                case TX_TEST_MODE.CW:
                    if (TXTestChannel >= RF_CHANNEL.Length) break;
                    // CW needs only a channel and power; the data-rate index is neither checked
                    // nor used.
                    resp = await ExecuteCommandAsync(ATCMD.RFCWTEST(RF_CHANNEL[TXTestChannel], TXTestPower), 10000);
                    break;
            }

            if(resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    // After the OK, a lone newline is written without waiting for a reply, and
                    // only then is the test marked running.
                    SendCommand("\n");
                    EnabledTXTest = true;
                    return true;
                }
            }
            return false;
        }

        internal async Task<bool> StopTXTest()
        {
            String resp = string.Empty;
            if (Rf_mode != RF_MODE.CERTIFICATION_MODE || EnabledTXTest == false) return false;
            // Picks the stop command from TXTestMode as it is now, so the mode must not change
            // while a test runs.
            switch (TXTestMode)
            {
                case TX_TEST_MODE.PACKETIZED:
                    resp = await ExecuteCommandAsync("AT+RFTXSTOP\r", 10000);
                    break;
                case TX_TEST_MODE.CONTINUOUS:
                    resp = await ExecuteCommandAsync("AT+RFCONTSTOP\r", 10000);
                    break;
                case TX_TEST_MODE.CW:
                    resp = await ExecuteCommandAsync("AT+RFCWSTOP\r", 10000);
                    break;
            }

            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    // Only an OK clears EnabledTXTest; otherwise the test stays marked as running.
                    EnabledTXTest = false;
                    return true;
                }
            }
            return false;
        }

        public Boolean TXTestShortGI { get; set; }
        public Boolean TXTestGreen { get; set; }
        public Boolean TXTestPreamble { get; set; }
        public String ChipID { get; set; }

        internal bool CheckOpenedPortName(string port)
        {
            // Compares against the name the port was last configured with, which before the first
            // OpenSerial is the SerialPort default.
            return (serial.PortName == port);
        }

        internal async Task<bool> SetSleepEXT()
        {
            // Runs in any mode; success needs an OK line.
            String resp = await ExecuteCommandAsync("AT+SETDPMSLPEXT\r");
            if (resp != string.Empty)
            {
                if (resp.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }
    }
}

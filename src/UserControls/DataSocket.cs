/*
 * Tracks the module's TCP server, TCP client and UDP data sockets through AT commands sent via
 * CoreWifi, and turns unsolicited reply lines into socket events. Open and Close send the commands
 * and set one flag per socket, and every flag setter raises DataSocketEnabledEventHandler. The
 * first successful Open starts a worker thread and subscribes to received data. Incoming text is
 * queued by the receive handler, drained by the worker, reassembled into CRLF-terminated lines and
 * dispatched by tag. The worker stops only after all three flags are cleared, while DPM state is
 * tracked separately with a 20-second fallback timer.
 */
using TalraVex;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace TalraVex.UserControls
{
    class DataSocket
    {
        /// <summary>
        /// Non-null from openSession until the worker loop has exited, so IsOpened reports whether
        /// a session is running.
        /// </summary>
        private Thread thread = null;
        private CoreWifi _coreWiFi;
        /// <summary>
        /// Holds fragments shared between the event thread and the worker. Every access locks on
        /// the queue itself.
        /// </summary>
        private Queue msg_queue = new Queue();
        /// <summary>
        /// Set by closeSession to end the worker loop. The worker clears it again on exit, so a
        /// later openSession starts cleanly.
        /// </summary>
        private bool _stop_thread = false;

        /// <summary>
        /// One-shot timer armed by DPMEnabledEventHandler. It is disposed and nulled whenever
        /// EnabledDPM is assigned.
        /// </summary>
        private Timer _connection_timer;

        /// <summary>
        /// Backing fields for the per-socket flags. Internal checks read them directly, while every
        /// write goes through the properties so that listeners are notified.
        /// </summary>
        private bool _TCPSEnabled;
        private bool _TCPCEnabled;
        private bool _UDPEnabled;
        private bool _enabled_dpm;

        public OnDataSocketEnabledEventHandler DataSocketEnabledEventHandler;
        public OnDataSocketEventHandler DataSocketEventHandler;
        public OnDataSocketDPMEnabledEventHandler DataSocketDPMEnabledEventHandler;
        public OnDataSocketDPMFailedEventHandler DataSocketDPMFailedEventHandler;

        /// <summary>
        /// Subscribes to DPM reports at once, so DPM state is tracked even before any socket is
        /// opened.
        /// </summary>
        public DataSocket(CoreWifi _coreWiFi)
        {
            this._coreWiFi = _coreWiFi;

            this._coreWiFi.DPMEnabledEventHandler += DPMEnabledEventHandler;
        }

        /// <summary>
        /// While a session is running, a DPM report does not change EnabledDPM directly. Instead it
        /// arms a timer, reusing an existing one, and ConnectionTimeoutCallback sets the flag to
        /// true when the timer fires, unless a +TRPALL line sets it first. The enabled argument is
        /// used only when no session is running.
        /// </summary>
        private void DPMEnabledEventHandler(bool enabled)
        {
            if (IsOpened())
            {
                if (_connection_timer == null)
                {
                    _connection_timer = new Timer(new TimerCallback(ConnectionTimeoutCallback));
                }

                
                // A due time of 20000 ms with an infinite period fires once. A second report
                // before it fires restarts the full 20 seconds.
                _connection_timer.Change(20000, Timeout.Infinite);
            }
            else
            {
                EnabledDPM = enabled;
            }
        }


        /// <summary>
        /// With force, the terminate command is sent without waiting for a reply and the flag is
        /// cleared anyway. The worker stops only once all three flags are off; while other sockets
        /// remain open it keeps running for them, and the close still counts as done.
        /// </summary>
        internal async Task<bool> Close(DataSocketType type, bool force = false, bool withThread = true)
        {
            if (_coreWiFi == null) { return false; }

            // The enum value is the socket index passed to ATCMD.TRTRM.
            int _type = (int)type;
            if (force)
            {
                // No reply is read, so the flag is cleared even if the module rejects the command.
                this._coreWiFi.SendCommand(ATCMD.TRTRM(_type));
                if (type == DataSocketType.TCP_SERVER)
                {
                    this.TCPSEnabled = false;
                }
                else if (type == DataSocketType.TCP_CLIENT)
                {
                    this.TCPCEnabled = false;
                }
                else if (type == DataSocketType.UDP)
                {
                    this.UDPEnabled = false;
                }
                // Passing withThread as false leaves the worker running even when this was the
                // last open socket.
                if (withThread)
                {
                    this.closeSession();
                }
                return true;
            }
            // Uses ExecuteCommandAsync's default timeout. An empty reply, or one lacking "\nOK",
            // leaves the flag set and returns false.
            string response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTRM(_type));
            
            if (response != string.Empty && response.Contains("\nOK"))
            {
                if (type == DataSocketType.TCP_SERVER)
                {
                    this.TCPSEnabled = false;
                }
                else if (type == DataSocketType.TCP_CLIENT)
                {
                    this.TCPCEnabled = false;
                }
                else if (type == DataSocketType.UDP)
                {
                    this.UDPEnabled = false;
                }
                if (withThread)
                {
                    this.closeSession();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// First sends ATCMD.TRTRM for the same socket index, and continues only if that reply is
        /// non-empty. Each open command then gets 30000 ms and succeeds only if its reply contains
        /// "\nOK". The TCP client case returns false when no address is given, but only after TRTRM
        /// has already been sent.
        /// </summary>
        internal async Task<bool> Open(DataSocketType type, int port, string address = null)
        {
            if(this._coreWiFi == null) { return false; }

            int _type = (int)type;

            string response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTRM(_type));
            if (response != string.Empty)
            {
                bool success = false;
                switch (type)
                {
                    case DataSocketType.TCP_SERVER:
                        response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTS(port), 30000);
                        if (response != string.Empty && response.Contains("\nOK"))
                        {
                            this.TCPSEnabled = true;
                            success = true;

                        }
                        break;
                    case DataSocketType.TCP_CLIENT:
                        if (address == null) { return false; }
                        response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTC(address, port), 30000);
                        if (response != string.Empty && response.Contains("\nOK"))
                        {
                            this.TCPCEnabled = true;
                            success = true;
                        }
                        break;
                    case DataSocketType.UDP:
                        response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRUSE(port), 30000);
                        if (response != string.Empty && response.Contains("\nOK"))
                        {
                            this.UDPEnabled = true;
                            success = true;
                        }
                        break;
                }
                if (success)
                {
                    // The worker is started only on success. openSession does nothing if the
                    // worker is already running for another socket.
                    this.openSession();
                }
                return success;
            }
            return false;
        }

        /// <summary>
        /// Because this is async void, callers learn the outcome only through a DataSent event.
        /// That event carries ip, port, data and length as strings and is raised when the reply
        /// contains "\nOK" within 5000 ms. Nothing is raised on failure.
        /// </summary>
        internal async void SendData(DataSocketType type, string ip, int port, string data, int length)
        {
            if(this._coreWiFi == null) { return; }
            int _type = (int)type;
            // Writes an escape character, without waiting for a reply, before sending the
            // ATCMD.ESC_S command.
            this._coreWiFi.SendCommand("\x1B");
            string response = await _coreWiFi.ExecuteCommandAsync(ATCMD.ESC_S(_type, ip, port, data, length), 5000);
            if (response != string.Empty && response.Contains("\nOK"))
            {
                string[] param = new string[] { ip, port.ToString(), data, length.ToString() };
                do_process_event(type, DataSocketEvent.DataSent, param);
                
            }
        }
        /// <summary>
        /// Returns false unless the module is in NETWORK_MODE, reports Connected, and has at least
        /// one socket flag set. Only then is AT+TRSAVE sent and its reply checked for "\nOK".
        /// ToggleDPM calls this before switching DPM on.
        /// </summary>
        internal async Task<bool> Save()
        {
            if(this._coreWiFi.Rf_mode != RF_MODE.NETWORK_MODE
               || this._coreWiFi.Connected == false)
            {
                return false;
            }

            if(this._TCPSEnabled || this._TCPCEnabled || this._UDPEnabled)
            {
                string response = await this._coreWiFi.ExecuteCommandAsync("AT+TRSAVE\r");
                if (response != string.Empty && response.Contains("\nOK"))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Force-closes each socket whose flag is set, in server, client, UDP order. Because every
        /// Close calls closeSession, the worker is stopped only by the last one.
        /// </summary>
        internal async void Clean()
        {
            if(_TCPSEnabled)
            {
                await Close(DataSocketType.TCP_SERVER, true);
            }
            if(_TCPCEnabled)
            {
                await Close(DataSocketType.TCP_CLIENT, true);
            }
            if(_UDPEnabled)
            {
                await Close(DataSocketType.UDP, true);
            }
        }
        /// <summary>
        /// Returns false while any flag is still set. Otherwise it unsubscribes from received data
        /// and asks the worker to stop. The worker resets thread and the stop flag itself, so
        /// IsOpened stays true until the loop exits. Returns true even when no worker was running.
        /// </summary>
        private bool closeSession()
        {
            if (this._coreWiFi == null) { return false; }
            if (this._TCPSEnabled || this._TCPCEnabled || this._UDPEnabled) { return false; }

            if (this.thread != null)
            {
                this._coreWiFi.DataReceivedEventHandler -= dataReceivedEventHandler;
                this._stop_thread = true;
            }
            return true;
        }

        /// <summary>
        /// Clears stale queued data before starting the worker and subscribes after the start, so
        /// only data arriving from then on is queued.
        /// </summary>
        private void openSession()
        {
            if (this._coreWiFi == null) { return; }
            if (this.thread == null)
            {
                this.msg_queue.Clear();

                this.thread = new Thread(new ParameterizedThreadStart(thread_worker));
                this.thread.Start();

                this._coreWiFi.DataReceivedEventHandler += dataReceivedEventHandler;
            }
        }
        /// <summary>
        /// Drops empty strings; any other text is queued unchanged for reassembly by
        /// do_process_data.
        /// </summary>
        private void dataReceivedEventHandler(string data)
        {
            if(data != string.Empty)
            {
                lock (this.msg_queue)
                {
                    this.msg_queue.Enqueue(data);
                }
            }
        }
        /// <summary>
        /// Polls the queue, taking one fragment at a time under the lock and processing it outside
        /// the lock, so the receive handler is not blocked during command round-trips. Once the
        /// stop flag is seen, it discards anything left in the queue and resets its own state so
        /// that openSession can start a new worker.
        /// </summary>
        private async void thread_worker(object obj)
        {
            string data = null;
            while (!_stop_thread)
            {
                lock (this.msg_queue)
                {
                    if (this.msg_queue.Count > 0)
                    {
                        data = (string)this.msg_queue.Dequeue();
                    }                   
                }

                if (data != null)
                {
                    await do_process_data(data);
                    data = null;
                }
            }
            lock (this.msg_queue)
            {
                if (this.msg_queue.Count > 0)
                {
                    this.msg_queue.Clear();
                }
            }
            this._stop_thread = false;
            this.thread = null;
        }

        /// <summary>
        /// Holds text not yet handled: fragments waiting for a CRLF ending, or the last line when
        /// its handler returned false.
        /// </summary>
        private string _in_proc_message = string.Empty;
        /// <summary>
        /// Appends the fragment and returns until the buffer ends with CRLF, so a line split across
        /// events waits for the rest. For example, "+TRDTC:0," waits until a later fragment ending
        /// in CRLF completes it. The buffer is then split on CRLF, dropping empty entries, and each
        /// line is handled in order. Only the result for the last line decides what is kept: if it
        /// was handled the buffer is cleared, otherwise that line is kept and prefixed to the next
        /// data.
        /// </summary>
        private async Task do_process_data(string data)
        {
            if (data != null && data != string.Empty)
            {
                this._in_proc_message += data;
                bool isDone = false;
                string[] delimiter = new string[] { "\r\n" };
                if (!_in_proc_message.EndsWith("\r\n"))
                    return;
                string[] messages = this._in_proc_message.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
               
                if (messages.Length > 0)
                {
                    for (int i = 0; i < messages.Length; i++)
                    {
                        isDone = await do_handle_message(messages[i]);

                    }
                    this._in_proc_message = ((isDone) ?
                        string.Empty : messages[messages.Length - 1]);
                }
            }
        }

        /// <summary>
        /// Checks tags in a fixed order and returns true as soon as a line is fully handled. A tag
        /// with too few fields, or whose command fails, falls through to the later checks and may
        /// end with false. Fields come from the text after the tag via a lookbehind regex and are
        /// split on commas.
        /// </summary>
        private async Task<bool> do_handle_message(string message)
        {
            if (message == null) { return false; }

            if (message.Contains("TRCTS:"))
            {
                string pattern = @"(?<=\+TRCTS:)[\w-,:.]+|\n";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    string[] tmp = match.Value.Split(',');
                    if (tmp.Length > 2)
                    {
                        do_process_event(DataSocketType.TCP_SERVER,
                            DataSocketEvent.Connected, tmp);
                        return true;
                    }
                }
            }
            if (message.Contains("TRXTS:"))
            {
                string pattern = @"(?<=\+TRXTS:)[\w-,:.]+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    string[] tmp = match.Value.Split(',');
                    if (tmp.Length > 2)
                    {
                        // When DPM is on, a server disconnect first sends AT+CLRDPMSLPEXT and, on
                        // OK, sets WakupEXT and raises Wakeup for all sockets with parameters ""
                        // and "EXT". Disconnected is raised whether or not that succeeds.
                        if (this._coreWiFi.EnabledDPM)
                        {
                            string response = await _coreWiFi.ExecuteCommandAsync("AT+CLRDPMSLPEXT\r", 5000);
                            if (response != string.Empty && response.Contains("\nOK"))
                            {
                                string[] param = new string[] { "", "EXT" };
                                this.WakupEXT = true;
                                do_process_event(DataSocketType.ALL, DataSocketEvent.Wakeup, param);
                            }
                        }
                        
                        do_process_event(DataSocketType.TCP_SERVER,
                            DataSocketEvent.Disconnected, tmp);

                        return true;
                    }
                }
            }

            if (message.Contains("TRDTS:"))
            {
                string pattern = @"(?<=\+TRDTS:).+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    // Splitting into at most 5 parts keeps commas inside the payload. For example,
                    // "0,a,b,3,x,y" yields five fields, the last of which is "x,y".
                    string[] tmp = match.Value.Split(new char[] { ',' }, 5);
                    if (tmp.Length > 4)
                    {
                        do_process_event(DataSocketType.TCP_SERVER,
                            DataSocketEvent.DataReceived, tmp);
                        return true;
                    }
                }
            }

            if (message.Contains("TRDTC:"))
            {
                string pattern = @"(?<=\+TRDTC:).+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    string[] tmp = match.Value.Split(new char[] { ',' }, 5);
                    if (tmp.Length > 4)
                    {
                        do_process_event(DataSocketType.TCP_CLIENT,
                            DataSocketEvent.DataReceived, tmp);
                        return true;
                    }
                }
            }

            if (message.Contains("TRDUS:"))
            {
                string pattern = @"(?<=\+TRDUS:).+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    string[] tmp = match.Value.Split(new char[] { ',' }, 5);
                    if (tmp.Length > 4)
                    {
                        do_process_event(DataSocketType.UDP,
                            DataSocketEvent.DataReceived, tmp);
                        return true;
                    }
                }
            }

            if (message.Contains("TRXTC:"))
            {
                string pattern = @"(?<=\+TRXTC:).+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    string[] tmp = match.Value.Split(',');
                    if (tmp.Length > 2)
                    {
                        // The server closed the connection, so the client session is over.
                        this.TCPCEnabled = false;
                        this.closeSession();
                        do_process_event(DataSocketType.TCP_CLIENT,
                            DataSocketEvent.Disconnected, tmp);
                        return true;
                    }
                }
            }
            if (message.Contains("WAKEUP"))
            {
                string pattern = @"(?<=\+INIT:)[\w,]+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    // AT+MCUWUDONE is sent for every WAKEUP line with an +INIT: match, before the
                    // fields are read, and its reply is not checked. Field 1 chooses the case. EXT
                    // sends AT+CLRDPMSLPEXT and raises Wakeup with all fields only on OK. UC
                    // counts as handled. Anything else, or a failed EXT, falls through to the
                    // later checks.
                    string response = await _coreWiFi.ExecuteCommandAsync("AT+MCUWUDONE\r", 5000);
                    string[] tmp = match.Value.Split(',');
                    if (tmp.Length > 1)
                    {
                        switch (tmp[1])
                        {
                            case "EXT":
                                response = await _coreWiFi.ExecuteCommandAsync("AT+CLRDPMSLPEXT\r", 5000);
                                if (response != string.Empty && response.Contains("\nOK"))
                                {
                                    this.WakupEXT = true;
                                    do_process_event(DataSocketType.ALL, DataSocketEvent.Wakeup, tmp);
                                    return true;
                                }
                                break;

                            case "UC":
                                return true;
                        }
                    }

                }
            }
            // This line is consumed only while CoreWifi's DPM flag is on. WakupEXT is set only
            // when AT+CLRDPMSLPEXT is acknowledged, but the line counts as handled either way.
            if (message.Contains("INIT:") && message.Contains("DONE") && _coreWiFi.EnabledDPM)
            {
                string response = await _coreWiFi.ExecuteCommandAsync("AT+CLRDPMSLPEXT\r", 5000);
                if (response != string.Empty && response.Contains("\nOK"))
                {
                    this.WakupEXT = true;
                }
                return true;
            }
            if (message.Contains("TRPALL:"))
            {
                string pattern = @"(?<=\+TRPALL:)[\w,.]+";
                Match match = Regex.Match(message, pattern);
                if (match.Success)
                {
                    // Calls SetSleepEXT first, which acts only if WakupEXT is set. Field 0 then
                    // sets the server flag for 0 or the client flag for 1; any other value leaves
                    // all flags untouched.
                    await SetSleepEXT();

                    string[] param = match.Value.Split(',');
                    if (param.Length > 0)
                    {
                        int index = int.Parse(param[0]);
                        switch (index)
                        {
                            case 0:
                                this.TCPSEnabled = true;
                                break;
                                case 1:
                                this.TCPCEnabled = true;
                                break;
                        }
                    }
                    // +TRPALL comes only once DPM has started. The setter also cancels any pending
                    // timer.
                    this.EnabledDPM = true;
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Raises the event only when a subscriber is attached. param is null for the Disconnected
        /// events raised by ToggleDPM.
        /// </summary>
        private void do_process_event(DataSocketType dataSocketType, DataSocketEvent dataSocketEvent, string[] param)
        {
            if(DataSocketEventHandler != null)
            {
                DataSocketEventHandler(dataSocketType, dataSocketEvent, param);
            }
        }
        /// <summary>
        /// Each flag setter raises DataSocketEnabledEventHandler on every assignment, even when the
        /// value does not change.
        /// </summary>
        public bool TCPSEnabled
        {
            get
            {
                return this._TCPSEnabled;
            }
            set
            {
                this._TCPSEnabled = value;
                if(DataSocketEnabledEventHandler != null)
                {
                    DataSocketEnabledEventHandler.Invoke(DataSocketType.TCP_SERVER, value);
                }
            }
        }

        public bool TCPCEnabled
        {
            get
            {
                return this._TCPCEnabled;
            }
            set
            {
                this._TCPCEnabled = value;
                if (DataSocketEnabledEventHandler != null)
                {
                    DataSocketEnabledEventHandler.Invoke(DataSocketType.TCP_CLIENT, value);
                }
            }
        }

        public bool UDPEnabled
        {
            get { return this._UDPEnabled; }
            set
            {
                this._UDPEnabled = value;
                if(DataSocketEnabledEventHandler != null)
                {
                    DataSocketEnabledEventHandler.Invoke(DataSocketType.UDP, value);
                }
            }
        }

        /// <summary>
        /// Any assignment first cancels a pending fallback timer, so a confirmed state wins over
        /// the timeout. DataSocketDPMEnabledEventHandler is raised on every assignment.
        /// </summary>
        public bool EnabledDPM
        {
            get { return this._enabled_dpm; }
            set
            {
                if(_connection_timer != null)
                {
                    this._connection_timer.Dispose();
                    this._connection_timer = null;
                }
                this._enabled_dpm = value;
                if(DataSocketDPMEnabledEventHandler != null)
                {
                    DataSocketDPMEnabledEventHandler.Invoke(value);
                }
            }
        }

        /// <summary>
        /// Returns false when no socket flag is set. When DPM is off, the setup is saved first and
        /// the toggle aborts if that fails. TCP sockets are stopped next, each after a Disconnected
        /// event with null parameters. DPM on leads to force-closing every set socket and then
        /// EnableDPM(0). DPM off leaves UDP open and calls EnableDPM(1).
        /// </summary>
        internal async Task<bool> ToggleDPM()
        {
            bool success = false;
            if (this._TCPCEnabled || this._TCPSEnabled | this._UDPEnabled)
            {
                if(!this.EnabledDPM)
                {
                    success = await Save();
                    if(!success)
                    {
                        return false;
                    }
                }
                if (this._TCPSEnabled)
                {
                    do_process_event(DataSocketType.TCP_SERVER, DataSocketEvent.Disconnected, null);
                    if (this.EnabledDPM)
                    {
                        await Close(DataSocketType.TCP_SERVER, true);
                    }
                    else
                    {
                        // Unlike Close, this path neither waits for a reply nor calls
                        // closeSession, so the worker keeps running.
                        this._coreWiFi.SendCommand(ATCMD.TRTRM((int)DataSocketType.TCP_SERVER));
                        this.TCPSEnabled = false;


                    }
                    
                }
                if (this._TCPCEnabled)
                {
                    do_process_event(DataSocketType.TCP_CLIENT, DataSocketEvent.Disconnected, null);
                    if (this.EnabledDPM)
                    {
                        await Close(DataSocketType.TCP_CLIENT, true);
                    }else
                    {
                        // The client is cleared only on an OK reply. Otherwise the toggle stops
                        // here and returns false, and EnableDPM is never called.
                        string response = await _coreWiFi.ExecuteCommandAsync(ATCMD.TRTRM((int)DataSocketType.TCP_CLIENT));
                        if (response != string.Empty && response.Contains("\nOK"))
                        {
                            this.TCPCEnabled = false;
                        }else
                        {
                            return false;
                        }
                    }
                }
                if (this.EnabledDPM)
                {
                    if (this._UDPEnabled)
                    {
                        await Close(DataSocketType.UDP, true);
                    }
                    success = await _coreWiFi.EnableDPM(0);
                }else
                {
                    success = await _coreWiFi.EnableDPM(1);
                    if(!success)
                    {
                        failedToEanbleDPM();
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Reports the failure with CoreWifi's current DPM flag, not with the value that was
        /// requested.
        /// </summary>
        private void failedToEanbleDPM()
        {
            if (this.DataSocketDPMFailedEventHandler != null)
            {
                this.DataSocketDPMFailedEventHandler(this._coreWiFi.EnabledDPM);
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread once the timer fires, 20 seconds after the last DPM report,
        /// when no +TRPALL line arrived in between. Setting EnabledDPM also disposes the timer.
        /// </summary>
        private async void ConnectionTimeoutCallback(Object state)
        {
            await SetSleepEXT();
            this.EnabledDPM = true;
        }

        /// <summary>
        /// Set after an acknowledged AT+CLRDPMSLPEXT; SetSleepEXT clears it once AT+SETDPMSLPEXT is
        /// acknowledged.
        /// </summary>
        public bool WakupEXT { get; set; }
        /// <summary>
        /// Returns false at once unless WakupEXT is set. Otherwise it sends AT+SETDPMSLPEXT and
        /// retries once with the same 5000 ms timeout, clearing the flag on the first OK. If both
        /// attempts fail the flag stays set, so the next call tries again.
        /// </summary>
        internal async Task<bool> SetSleepEXT()
        {
            if (this.WakupEXT)
            {
                string response = await _coreWiFi.ExecuteCommandAsync("AT+SETDPMSLPEXT\r", 5000);
                if(response != string.Empty 
                    && response.Contains("\nOK"))
                {
                    this.WakupEXT = false;
                    return true;
                }else
                {
                    response = await _coreWiFi.ExecuteCommandAsync("AT+SETDPMSLPEXT\r", 5000);
                    if(response != string.Empty 
                        && response.Contains("\nOK"))
                    {
                        this.WakupEXT = false;
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Stays true from openSession until the worker finishes its exit cleanup, which can be
        /// after every flag is already false.
        /// </summary>
        public bool IsOpened()
        {
            return this.thread != null;
        }
        /// <summary>
        /// Reports configured sockets whether or not the worker is running.
        /// </summary>
        internal bool IsAvailable()
        {
            return (this._TCPCEnabled || this._TCPSEnabled || this._UDPEnabled);
        }
    }
}

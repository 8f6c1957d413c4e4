/*
 * Drives the device's MQTT client over AT commands and turns its unsolicited output into events
 * for one optional handler. Open starts a worker, subscribes to the CoreWifi data stream and then
 * asks the device to connect. Received chunks go into a locked queue that the worker drains one at
 * a time, rebuilding CRLF-separated lines and matching each against connection, message and wakeup
 * reports. closeSession unsubscribes and sets a stop flag; the worker then empties the queue and
 * clears its thread field so Open can run again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace TalraVex.Classes
{
    internal class MQTTClient
    {
        private CoreWifi coreWifi;
        private Thread thread;

        private bool _connected = false;
        /// <summary>
        /// Every set raises ConnectionEvent with the new value, even when the value does not
        /// change.
        /// </summary>
        public bool Opened
        {
            get { return _connected; }
            set { _connected = value; do_process_evnet(MQTTClientEventType.ConnectionEvent, value); }
        }
        /// <summary>
        /// Written by closeSession and read by the worker loop on another thread; the worker sets
        /// it back to false once it has stopped.
        /// </summary>
        private bool _stop_thread = false;
        /// <summary>
        /// Shared between the data callback and the worker; each access locks on the queue itself.
        /// </summary>
        private Queue msg_queue = new Queue();
        /// <summary>
        /// Holds a trailing line that was not recognized, so it can be joined with the next chunk.
        /// </summary>
        private string _in_proc_message = string.Empty;
        private OnMQTTClientEventHandler MQTTClientEventHandler;

        public MQTTClient(CoreWifi coreWifi, OnMQTTClientEventHandler handler = null)
        {
            this.coreWifi = coreWifi;
            // With no handler, do_process_evnet finds a null delegate and raises nothing.
            if(handler != null)
            {
                MQTTClientEventHandler += handler;
            }
        }
        internal async Task<bool> Open()
        {
            // Only one worker may run; a second Open while it is alive returns false without
            // sending anything. The worker clears the field when it ends; its thread is no guide,
            // since it exits at the worker's first await while the loop goes on.
            if(thread != null) { return false; }

            openSession();

            // Success needs a non-empty reply containing a line that starts with OK; any other
            // reply undoes openSession.
            String response = await coreWifi.ExecuteCommandAsync(ATCMD.NWMQCL(true), 5000, false);
            if (response != string.Empty && response.Contains("\nOK") == true) { return true; }
            closeSession();
            return false;
        }

        internal bool Close(bool force)
        {
            // A normal close only asks the device to disconnect; the session ends later, when the
            // device reports +NWMQCL:0 and do_handle_message calls closeSession.
            if (force == false)
            {
                coreWifi.SendCommand(ATCMD.NWMQCL(false));
            }
            else
            {
                // A forced close stops the worker locally without telling the device.
                closeSession();
            }
            return true;
        }

        internal async Task<bool> Reset()
        {
            // Returns true only when a reply containing an OK line comes back within the timeout.
            String response = await coreWifi.ExecuteCommandAsync("AT+NWMQDEL\r", 5000);
            if (response != string.Empty && response.Contains("\nOK") == true) { return true; }            
            return false;
        }

        private void do_process_evnet(MQTTClientEventType e, object param)
        {
            if (MQTTClientEventHandler != null) { MQTTClientEventHandler(e, param); }
        }

        private void openSession()
        {
            // Open's guard means thread is null here, so each session gets a fresh thread.
            if (thread == null) { thread = new Thread(thread_worker); }
            thread.Start();
            coreWifi.DataReceivedEventHandler += dataReceivedEventHandler;
        }
        private void closeSession()
        {
            // Unsubscribing first stops new chunks from being queued before the worker sees the
            // flag and discards what remains.
            coreWifi.DataReceivedEventHandler -= dataReceivedEventHandler;
            _stop_thread = true;
        }

        private void dataReceivedEventHandler(String data)
        {
            if (data != string.Empty)
            {
                lock (msg_queue)
                {
                    msg_queue.Enqueue(data);
                }
            }
        }
        private async void thread_worker(Object obj)
        {
            string data = null;

            while (_stop_thread == false)
            {
                lock (msg_queue)
                {
                    // Takes at most one item per pass; with an empty queue data stays null and the
                    // loop goes round again.
                    if (msg_queue.Count > 0) { data = (string)msg_queue.Dequeue(); }
                }
                // Each chunk is fully handled before the next dequeue, so lines are processed in
                // arrival order.
                if (data != null) { await do_process_data(data); data = null; }
            }
            // Anything still queued after a stop belongs to the ended session and is dropped.
            lock (msg_queue)
            {
                if (msg_queue.Count > 0) { msg_queue.Clear(); }
            }
            _stop_thread = false;
            thread = null;
        }
        private async Task do_process_data(string data)
        {            
            if (data != null && data != string.Empty)
            {
                // Joins the kept fragment with the new chunk before splitting.
                _in_proc_message += data;

                bool lineFound = false;
                // For the buffer "+NWMQCL:1\r\n+NWMQ" the lines are "+NWMQCL:1" and "+NWMQ".
                var messages = _in_proc_message.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (messages.Length > 0)
                {
                    for (int i = 0; i < messages.Length; i++)
                    {
                        lineFound = await do_handle_message(messages[i]);                        
                    }
                    // Only the last line's result counts: if it was recognized the buffer is
                    // emptied, otherwise that piece is kept as a possibly partial line, so "+NWMQ"
                    // waits for the rest of its message.
                    _in_proc_message = (lineFound == true) ? string.Empty : messages[messages.Length - 1];
                }
            }
        }

        private async Task<bool> do_handle_message(String message)
        {
            if (message == null) { return false; }

            if (message.Contains("NWMQCL:") == true)
            {
                // Takes the word characters after +NWMQCL:; only "1" means connected, and any
                // other value counts as disconnected and ends the session.
                var pattern = @"(?<=\+NWMQCL:)[\w]+";
                var r = Regex.Match(message, pattern);
                if (r.Success == true)
                {
                    Opened = (r.Value == "1") ? true : false;
                    if (Opened == false) { closeSession(); }                    
                    return true;
                }
            }

            if (message.Contains("NWMQMSG:") == true)
            {
                var pattern = @"(?<=\+NWMQMSG:).+";
                var r = Regex.Match(message, pattern);
                if (r.Success == true)
                {
                    string[] param = r.Value.Split(new char[] { ',' });
                    // The last comma field is a character count, so a line needs at least three
                    // fields and its last field must parse as an integer.
                    if (param.Length > 2)
                    {
                        var strLength = int.Parse(param[param.Length - 1]);
                        // The value is cut from the start of the whole field list by that count,
                        // so it may hold commas: "hi,there,t1,8" gives value "hi,there" and topic
                        // "t1".
                        string msgValue = r.Value.Substring(0, strLength);
                        string msgTopic = param[param.Length - 2];
                        string[] msg = new string[] { msgValue , msgTopic };
                        do_process_evnet(MQTTClientEventType.MessageEvent, msg);
                        return true;
                    }
                }
            }

            if (message.Contains("WAKEUP") == true)
            {
                // The acknowledgment goes out for any line containing WAKEUP, before the reason is
                // parsed.
                coreWifi.SendCommand("AT+MCUWUDONE\r");

                var pattern = @"(?<=\+INIT:)[\w,]+";
                var r = Regex.Match(message, pattern);
                if (r.Success == true)
                {
                    // +INIT:WAKEUP,EXT
                    var wakeup_reason = r.Value.Split(new char[] { ',' });
                    // Returns true whenever a reason field exists, even if it is not EXT or the
                    // later commands fail; with no reason the line counts as unrecognized.
                    if(wakeup_reason.Length > 1)
                    {
                        if (wakeup_reason[1] == "EXT")
                        {
                            // For an EXT wakeup the event is raised only after the clear command
                            // returns OK and echo is turned back on.
                            String response = await coreWifi.ExecuteCommandAsync("AT+CLRDPMSLPEXT\r", 5000);
                            if (response != string.Empty && response.Contains("\nOK") == true) 
                            {
                                if (await coreWifi.EchoOn() == true)
                                {
                                    do_process_evnet(MQTTClientEventType.WakeupEvent, true);
                                }                                
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        public delegate void OnMQTTClientEventHandler(MQTTClientEventType e, object param);
    }

    /// <summary>
    /// Parameter by type: ConnectionEvent carries a bool, MessageEvent a string array of value then
    /// topic, WakeupEvent true.
    /// </summary>
    public enum MQTTClientEventType
    {
        ConnectionEvent = 0, MessageEvent, WakeupEvent
    }
}

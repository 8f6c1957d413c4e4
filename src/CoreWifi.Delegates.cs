/*
 * Declares callback signatures for AT command results, IP configuration updates, port open state,
 * scan results, connection, DPM state, and MQTT client state, messages and wakeups.
 */
using TalraVex.Classes;
using System.Collections;
using System.IO.Ports;
using System.Reflection.Emit;

namespace TalraVex
{
    public delegate void OnATCMDEnevtHandler(int result);
    public delegate void OnIPConfigUpdatedEventHandler();
    public delegate void OnPortEventHandler(bool isOpen);
    /// <summary>
    /// Scan results arrive as an untyped ArrayList.
    /// </summary>
    public delegate void OnScanCompletedEventHandler(ArrayList result);
    public delegate void OnConnectEventHandler(bool connected);
    public delegate void OnDPMEnabledEventHandler(bool enabled);

    public delegate void OnMQTTClientEnabledHandler(bool enabled);
    public delegate void OnMQTTClientMessageHandler(string topic, string value);
    public delegate void OnMQTTClientWakeupHandler(bool wakeup);
}

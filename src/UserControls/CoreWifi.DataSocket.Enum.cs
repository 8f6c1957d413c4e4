/*
 * Enumerates data socket types, including ALL, and the events a socket reports.
 */
using TalraVex.UserControls;

namespace TalraVex.UserControls
{
    public enum DataSocketType { TCP_SERVER = 0, TCP_CLIENT, UDP, ALL }
    public enum DataSocketEvent { Connected = 0, Disconnected, DataReceived, DataSent, Wakeup, ConnectionTimeout}    
}

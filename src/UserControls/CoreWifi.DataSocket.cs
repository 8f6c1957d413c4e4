/*
 * Declares data socket callbacks for enabled state by socket type, for events with a string
 * parameter array, and for DPM enable and failure.
 */
using TalraVex.UserControls;
using System;

namespace TalraVex.UserControls
{
    public delegate void OnDataSocketEnabledEventHandler(DataSocketType type, bool enabled);
    public delegate void OnDataSocketEventHandler(DataSocketType type, DataSocketEvent evt, String[] param);
    public delegate void OnDataSocketDPMEnabledEventHandler(bool enabled);
    public delegate void OnDataSocketDPMFailedEventHandler(bool enabled);
}

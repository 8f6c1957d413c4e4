/*
 * Declares callback signatures for transmit and receive tests and for network and RF mode changes,
 * plus the transmit test and RF mode enums.
 */
using TalraVex;
using TalraVex.Classes;

namespace TalraVex
{
    public delegate void OnTXTestPacketSizetHandler(int size);
    public delegate void OnRXTestEnabledtHandler(bool enalbed);
    public delegate void OnRXTestReporttHandler(int[] report);
    public delegate void OnTXTestEnabledtHandler(bool enalbed);

    public delegate void OnNetworkModeChangedHandler(NETWORK_MODE mode);
    public delegate void OnRFModeChangedEventHandler(RF_MODE mode);

    public enum TX_TEST_MODE { PACKETIZED = 0, CONTINUOUS, CW }
    /// <summary>
    /// RF_MODE.NETWORK_MODE is only a member name and is a separate thing from the NETWORK_MODE
    /// enum.
    /// </summary>
    public enum RF_MODE { CERTIFICATION_MODE = 0, NETWORK_MODE }    
}

/*
 * Lists the network modes a device can be in, with NONE as zero.
 */
namespace TalraVex
{
    public enum NETWORK_MODE { NONE = 0, AP_MODE, STATION_MODE }
}

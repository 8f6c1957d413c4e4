using System;

namespace TalraVex.Classes
{
    /// <summary>
    /// The station's IP settings as the module reports them; the addresses are dotted strings.
    /// </summary>
    class NetConfig
    {
        public String ip_address { get; set; }
        public String netmask { get; set; }
        public String gateway { get; set; }
        public String dns1 { get; set; }
        public String dns2 { get; set; }
        public Boolean IsDHCP { get; set; }
    }
}

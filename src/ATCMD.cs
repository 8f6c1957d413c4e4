/*
 * Builds the text of AT commands and holds the reply fragments that go with them, all as static
 * members of ATCMD. Commands without arguments are string constants, and commands with arguments
 * come from static methods that fill a string.Format template. Command texts end with a carriage
 * return, and one of them adds a line feed after it. The RSP_ constants have no "AT+" prefix or
 * terminator, and most are a command name followed by a colon. No state is kept, so members can be
 * used in any order.
 */
namespace TalraVex
{
    class ATCMD
    {
        public const int Error_No_Response  = -100;

        public const string WAKEUP          = "WAKEUP";
        /// <summary>
        /// RSP_OK begins with a newline, so it matches "OK" only where those letters come right
        /// after a line break.
        /// </summary>
        public const string RSP_OK          = "\nOK";
        public const string RSP_DONE        = "DONE";
        public const string RSP_INIT        = "INIT:";
        public const string RSP_ERROR       = "ERROR:";
        public const string RSP_ECHO_OFF    = "Echo off";
        public const string RSP_CHIPNAME    = "CHIPNAME:";
        public const string RSP_VER         = "VER:";
        public const string RSP_WFSCAN      = "WFSCAN:";
        public const string RSP_WFJAP       = "WFJAP:";
        public const string RSP_NWIP        = "NWIP:";
        public const string RSP_NWDHC       = "NWDHC:";
        public const string RSP_NWDNS       = "NWDNS:";
        public const string RSP_NWDNS2      = "NWDNS2:";
        public const string RSP_NWPING      = "NWPING:";
        public const string RSP_TIME        = "TIME:";
        public const string RSP_WFLCST      = "WFLCST:";
        public const string RSP_NWDHIP      = "NWDHIP:";
        public const string RSP_TRCTS       = "TRCTS:";
        public const string RSP_TRDTS       = "TRDTS:";
        public const string RSP_TRDTC       = "TRDTC:";
        public const string RSP_TRDUS       = "TRDUS:";
        public const string RSP_TRXTS       = "TRXTS:";
        public const string RSP_TRXTC       = "TRXTC:";
        public const string RSP_TRPALL      = "TRPALL:";
        public const string RSP_NWMQCL      = "NWMQCL:";
        public const string RSP_NWMQMSG     = "NWMQMSG:";
        public const string RSP_NWCCRT      = "NWCCRT:";

        // Basic Commands
        public const string ATF             = "ATF\r";
        public const string ATE             = "ATE\r";
        public const string CHIPNAME        = "AT+CHIPNAME\r";
        public const string VER             = "AT+VER\r";
        public const string RESTART         = "AT+RESTART\r";
        /// <summary>
        /// TMRFNOINIT(1) gives "AT+TMRFNOINIT=1\r"; mode is passed through without a range check,
        /// as with the other integer builders here.
        /// </summary>
        internal static string TMRFNOINIT(int mode)  { return string.Format("AT+TMRFNOINIT={0}\r", mode); }

        internal static string WFMODE(int mode)            { return string.Format("AT+WFMODE={0}\r", mode); }
        // Common Wi-Fi Commands
        public const string WFQAP           = "AT+WFQAP\r";
        public const string WFSCAN          = "AT+WFSCAN\r";
        /// <summary>
        /// The two-argument form leaves out encryption and password: WFJAP("net",0) yields
        /// "AT+WFJAP=net,0\r". The SSID is inserted verbatim, so a comma inside it would read as an
        /// extra field separator.
        /// </summary>
        internal static string WFJAP(string ssid, int auth) { return string.Format("AT+WFJAP={0},{1}\r", ssid, auth); }
        /// <summary>
        /// Field order on the wire is ssid, auth, enc, password: WFJAP("net",3,2,"pw") gives
        /// "AT+WFJAP=net,3,2,pw\r".
        /// </summary>
        internal static string WFJAP(string ssid, int auth, int enc, string password) { return string.Format("AT+WFJAP={0},{1},{2},{3}\r", ssid, auth, enc, password); }

        // Common Network Commands
        internal static string NWIP(int WLAN_interface, string address, string netmask, string gateway) { return string.Format("AT+NWIP={0},{1},{2},{3}\r", WLAN_interface, address, netmask, gateway); }
        /// <summary>
        /// The "=?" suffix makes this a fixed query, unlike the NWIP builder above, which sets four
        /// fields.
        /// </summary>
        public const string NWIP_QUESTION   = "AT+NWIP=?\r";

        // AT+NWDHC=<set>
        // <set>
        //          0 : DHCP Server
        //          1 : DHCP Client
        //          2 : Both
        internal static string NWDHC(int set = -1) { if (set != -1) return string.Format("AT+NWDHC={0}\r", set); return "AT+NWDHC\r"; }

        /// <summary>
        /// NWPING(0,"host",4) gives "AT+NWPING=0,host,4\r", with the interface, the target and the
        /// count in that order.
        /// </summary>
        internal static string NWPING(int WLAN_interface, string address, int count) { return string.Format("AT+NWPING={0},{1},{2}\r", WLAN_interface, address, count); }

        // AT+NWSNTP=<enable>[,url]
        // <enable>
        //          0 : Disable NTP client
        //          1 : Customized NTP Server (User must enter the <url>)
        //          2 : Public NTP Server
        // <url>: ex) pool.ntp.org
        // * NTP Server URL cannot exceed 63 characters.
        internal static string NWSNTP(int enable, string url = null) { if (url != null) return string.Format("AT+NWSNTP={0},{1}\r", enable, url); return string.Format("AT+NWSNTP={0}\r", enable); }

        /// <summary>
        /// These queries use the same "=?" form as NWIP_QUESTION.
        /// </summary>
        public const string NWDNS_QUESTION = "AT+NWDNS=?\r";
        public const string NWDNS2_QUESTION = "AT+NWDNS2=?\r";
        public const string TIME = "AT+TIME=?\r";

        public const string WFLCST = "AT+WFLCST\r";
        public const string NWDHIP = "AT+NWDHIP\r";

        // WFSAP - Hidden parameter
        internal static string WFSAP(string ssid, int auth, int channel, string country)
            { return string.Format("AT+WFSAP={0},{1},{2},{3}\r", ssid, 0, channel, country); }
        /// <summary>
        /// Parameter order differs from wire order, because password is the second argument but the
        /// fourth field, after auth and enc. For example, WFSAP("ap","pw",3,2,6,"XX") gives
        /// "AT+WFSAP=ap,3,2,pw,6,XX\r".
        /// </summary>
        internal static string WFSAP(string ssid, string password, int auth, int enc, int channel, string country)
            { return string.Format("AT+WFSAP={0},{1},{2},{3},{4},{5}\r", ssid, auth, enc, password, channel, country); }

        // NWDHS: set
        // <set>
        //          : disable
        //          : enable
        //          : Setting Network DHCP Server Addresses(<start_ip>, <end_ip>, lease time 1800 sec(default))
        internal static string NWDHS(int enable, string start_ip = null, string end_ip = null, int lease_time = 1800)
        {
            // The range is sent only when both ends are given. If either is null, both ends and
            // lease_time are dropped, leaving just the enable flag. NWDHS(1,"s","e") gives
            // "AT+NWDHS=1,s,e,1800\r" with the default lease.
            if (start_ip != null && end_ip != null)
                return string.Format("AT+NWDHS={0},{1},{2},{3}\r", enable, start_ip, end_ip, lease_time.ToString());
            return string.Format("AT+NWDHS={0}\r", enable);
        }

        /// <summary>
        /// Sets the start and end of the range alone, without the enable flag or a lease time:
        /// NWDHR("s","e") gives "AT+NWDHR=s,e\r".
        /// </summary>
        internal static string NWDHR(string start_ip, string end_ip)  { return string.Format("AT+NWDHR={0},{1}\r", start_ip, end_ip); }
        internal static string NWDHDNS(string dns)           { return string.Format("AT+NWDHDNS={0}\r", dns); }

        public const string RFTESTSTART    = "AT+RFTESTSTART\r";

        // TCP shell
        internal static string TRTRM(int index)             { return string.Format("AT+TRTRM={0}\r", index); }
        /// <summary>
        /// TRTS(5000) gives "AT+TRTS=5000\r". ToString on an int here yields the same digits as
        /// passing the int to Format directly.
        /// </summary>
        internal static string TRTS(int portNum)            { return string.Format("AT+TRTS={0}\r", portNum.ToString()); }
        internal static string TRTC(string address, int port) { return string.Format("AT+TRTC={0},{1}\r", address, port.ToString()); }
        internal static string TRUSE(int portNum)           { return string.Format("AT+TRUSE={0}\r", portNum.ToString()); }
        public const string TRSAVE         = "AT+TRSAVE\r";

        // Other utilities
        internal static string WFCC(string country_code) { return string.Format("AT+WFCC={0}\r", country_code); }
        /// <summary>
        /// {0:X} writes address and length in uppercase hex with no prefix or padding:
        /// UOTPRDASC(256,16) gives "AT+UOTPRDASC 100,10\r". Unlike the "=" commands, the arguments
        /// follow a space.
        /// </summary>
        internal static string UOTPRDASC(short addr, short length)
        { return string.Format("AT+UOTPRDASC {0:X},{1:X}\r", addr, length); } // hexa

        /// <summary>
        /// DPM(1) gives "AT+DPM=1\r". The value is not limited to 0 or 1.
        /// </summary>
        internal static string DPM(int onoff) { return string.Format("AT+DPM={0}\r", onoff.ToString()); }
        public const string NWMQDEL        = "AT+NWMQDEL\r";

        // MQTT shell
        internal static string NWMQLI(string id, string password = null) { if (password != null) return string.Format("AT+NWMQLI={0},{1}\r", id, password); return string.Format("AT+NWMQLI={0}\r", id); }
        internal static string NWMQPING(int ka_sec) { return string.Format("AT+NWMQPING={0}\r", ka_sec.ToString()); }
        internal static string NWMQATS(string topic) { return string.Format("AT+NWMQATS={0}\r", topic); }
        internal static string NWMQDTS(string topic) { return string.Format("AT+NWMQDTS={0}\r", topic); }
        internal static string NWMQTP(string topic) { return string.Format("AT+NWMQTP={0}\r", topic); }
        internal static string NWMQBR(string ip, string port) { return string.Format("AT+NWMQBR={0},{1}\r", ip, port); }
        /// <summary>
        /// True is written as "1" and false as "0": NWMQCL(true) gives "AT+NWMQCL=1\r".
        /// </summary>
        internal static string NWMQCL(bool enable) { return string.Format("AT+NWMQCL={0}\r", enable ? "1" : "0"); }
        /// <summary>
        /// The message is wrapped in single quotes with no escaping: NWMQMSG("hi there") gives
        /// "AT+NWMQMSG='hi there'\r", and any quote inside the message is left as is.
        /// </summary>
        internal static string NWMQMSG(string message) { return string.Format("AT+NWMQMSG={0}\r", "'" + message + "'"); }
        internal static string NWMQQOS(int level) { return string.Format("AT+NWMQQOS={0}\r", level.ToString()); }
        /// <summary>
        /// This uses the same 1/0 mapping as NWMQCL, but through ints, so the output text has the
        /// same form.
        /// </summary>
        internal static string NWMQTLS(bool enable) { return string.Format("AT+NWMQTLS={0}\r", enable ? 1 : 0); }
        /// <summary>
        /// Here qos and tls are strings and are inserted exactly as given, unlike NWMQQOS and
        /// NWMQTLS, which format an int and a bool.
        /// </summary>
        internal static string NWMQTT(string ipstr, string port, string sub_topic, string pub_topic, string qos, string tls, string id = null, string pwd = null)
        {
            // Credentials are all-or-nothing. If either id or pwd is null, both are left out and
            // the six-field form is built.
            if (id == null || pwd == null)
                return string.Format("AT+NWMQTT={0},{1},{2},{3},{4},{5}\r", ipstr, port, sub_topic, pub_topic, qos, tls);

            // The eight-field form: NWMQTT("b","1883","s","p","0","0","u","k") gives
            // "AT+NWMQTT=b,1883,s,p,0,0,u,k\r".
            return string.Format("AT+NWMQTT={0},{1},{2},{3},{4},{5},{6},{7}\r", ipstr, port, sub_topic, pub_topic, qos, tls, id, pwd);
        }
        // AT+ESC_PG=[index[0]],[length],[host[20]],[portnum[6]],data[(1460-40)-sizeof(data)]
        // index: 0~4
        internal static string ESC_S(int idx, string ip, int port, string data, int length) { return string.Format("S{0}{1},{2},{3},{4}\r", idx, length, ip, port, data); }

        // AT+ESC_PG=[index[0]],[mode],[tls[0]]
        // index :0~4
        // mode : C
        // tls : [tls_type[0]]
        internal static string ESC_C(int index, string tls) { return string.Format("C{0},{1}\r", index, tls); }

        // AT+NWCCRT - Cloud Certification Data
        public const string NWCCRT         = "AT+NWCCRT\r";

        public const string NWDCRT         = "AT+NWDCRT\r";

        // RF Testing
        internal static string RFCHANNEL(int ch) { return string.Format("AT+RFCHANNEL {0}\r", ch.ToString()); }
        public const string RFPERRESET     = "AT+RFPERRESET\r";
        public const string RFPER          = "AT+RFPER\r";
        /// <summary>
        /// Arguments follow a space, and dataRate is inserted as text: RFCONTSTART("r",10,6) gives
        /// "AT+RFCONTSTART r,10,6\r".
        /// </summary>
        internal static string RFCONTSTART(string dataRate, int txPower, int ch) { return string.Format("AT+RFCONTSTART {0},{1},{2}\r", dataRate, txPower, ch); }
        /// <summary>
        /// RFCWTEST(6,10) gives "AT+RFCWTEST 6,0,10,0,1\r". The 0 before txPower and the trailing
        /// 0,1 are fixed in the template.
        /// </summary>
        internal static string RFCWTEST(int ch, int txPower) { return string.Format("AT+RFCWTEST {0},0,{1},0,1\r", ch, txPower); }    // frequencyOffset,powerAmplOffset

        public const string RFCWSTOP       = "AT+RFCWSTOP\r";
        public const string RFCONTSTOP     = "AT+RFCONTSTOP\r";
        /// <summary>
        /// Only ten values vary. The template fixes a 0 after ch, another 0 after bssid, and the
        /// tail "off,NO,0,1,0", so callers cannot change those fields. The resulting order is ch,
        /// 0, numFrames, lenFrame, txRate, txPower, destAddr, bssid, 0, gi, greenField,
        /// preambleType.
        /// </summary>
        internal static string RFTX(int ch, int numFrames, int lenFrame, string txRate, int txPower, string destAddr, string bssid, string gi, string greenField, string preambleType) {
            return string.Format("AT+RFTX {0},0,{1},{2},{3},{4},{5},{6},0,{7},{8},{9},off,NO,0,1,0\r",
                                 ch,
                                 numFrames,
                                 lenFrame,
                                 txRate,
                                 txPower,
                                 destAddr,
                                 bssid,
                                 gi,
                                 greenField,
                                 preambleType);
        }
        public const string RFTXSTOP       = "AT+RFTXSTOP\r";

        // WiFi Status
        public const string WFSTAT         = "AT+WFSTAT\r";

        internal static string CALWR(string text_70, string text_63) { return string.Format("AT+CALWR {0},{0},{1}\r", text_70, text_63); }
        internal static string XTALWR(string value) { return string.Format("AT+XTALWR {0}\r", value); }
        public const string XTALRD         = "AT+XTALRD\r";

        /// <summary>
        /// This uses the same hex formatting as UOTPRDASC but takes int arguments, and value is
        /// appended verbatim: UOTPWRASC(32,4,"abcd") gives "AT+UOTPWRASC 20,4,abcd\r".
        /// </summary>
        internal static string UOTPWRASC(int otp_addr, int length, string value)
        { return string.Format("AT+UOTPWRASC {0:X},{1:X},{2}\r", otp_addr, length, value); } // hexa
        internal static string WFOTP(string value)           { return string.Format("AT+WFOTP={0}\r\n", value); }

        /// <summary>
        /// The mac text is inserted unchanged, so its format is whatever the caller passes.
        /// </summary>
        internal static string WFAPDI(string mac) { return string.Format("AT+WFAPDI={0}\r", mac); }

        /// <summary>
        /// This set/clear pair takes no arguments.
        /// </summary>
        public const string SETDPMSLPEXT   = "AT+SETDPMSLPEXT\r";
        public const string CLRDPMSLPEXT   = "AT+CLRDPMSLPEXT\r";
        public const string MCUWUDONE      = "AT+MCUWUDONE\r";

        // Throughput commands
        public const string TRTALL         = "AT+TRTALL\r";
    }
}

// Part of the Wi-Fi module stand-in (see Program.cs): the session, station, soft-AP, RF test and
// OTP commands, and the simulated air the module sees.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace WifiModule;

/// <summary>One access point of the simulated air.</summary>
record AccessPoint(string Ssid, bool Hidden, string Bssid, int MHz, int Dbm, string Flags, int Auth, int Enc, string Key);

sealed partial class Module
{
    const string ModuleIp = "127.0.0.1", Netmask = "255.0.0.0", Gateway = "127.0.0.254", Dns1 = "127.0.0.53", Dns2 = "127.0.0.54";

    public static readonly AccessPoint[] Air =
    {
        new("TalraOpen", false, "02:1a:11:00:00:01", 2412, -38, "[ESS]", 0, 0, null),
        new("TalraWPA2", false, "02:1a:11:00:00:02", 2437, -45, "[WPA2-PSK-CCMP][ESS]", 3, 1, "wpa2secret"),
        new("TalraMixed", false, "02:1a:11:00:00:03", 2462, -52, "[WPA-PSK-CCMP+TKIP][WPA2-PSK-CCMP+TKIP][ESS]", 4, 2, "mixedsecret"),
        // WEP: Enc is the key index the join names.
        new("TalraWEP", false, "02:1a:11:00:00:04", 2422, -60, "[WEP][ESS]", 1, 0, "12345"),
        new("TalraHidden", true, "02:1a:11:00:00:05", 2447, -57, "[WPA2-PSK-CCMP][ESS]", 3, 1, "hiddensecret"),
    };

    /// <summary>The two stations that join the soft-AP once it runs.</summary>
    public static readonly string[] SoftApStations = { "02:5a:00:00:00:11", "02:5a:00:00:00:12" };

    readonly Line line;
    readonly object gate = new object();

    // session
    int bootMode, wfMode;
    bool rfTestMode;
    // station
    AccessPoint joined;
    string[] profile;
    /// <summary>Counts joins and leaves, so a join still pending after a leave is dropped.</summary>
    int joinGeneration;
    int dhcpClient;
    bool sntp;
    DateTime clockStart = DateTime.UtcNow;
    // soft-AP
    string[] softAp;
    string apIp, apNetmask, dhcpStart, dhcpEnd, dhcpDns;
    bool dhcpServer;
    readonly List<string> attached = new List<string>();
    // RF tests
    DateTime perStart = DateTime.UtcNow;
    string txRunning;
    // OTP and calibration, kept for the life of the process
    readonly byte[] otp = new byte[0x800];
    string xtalOffset;

    public Module(Line line)
    {
        this.line = line;
        FactoryReset();
    }

    void Reply(string text)
    {
        // A real module takes a few milliseconds to answer.
        Thread.Sleep(10);
        line.Write(text);
    }

    void Ok(string data = null) => Reply((data == null ? "" : "\r\n" + data) + "\r\nOK\r\n");
    void Error(int code = -1) => Reply("\r\nERROR:" + code + "\r\n");

    /// <summary>An unsolicited line, sent a moment after the reply that caused it.</summary>
    void Later(int ms, Action action) => Task.Delay(ms).ContinueWith(_ => { lock (gate) action(); });

    void Unsolicited(string text) => line.Write("\r\n" + text + "\r\n");

    public void Command(string cmd)
    {
        string name = cmd, arg = null;
        int cut = cmd.IndexOfAny(new[] { '=', ' ' });
        if (cut > 0) { name = cmd[..cut]; arg = cmd[(cut + 1)..]; }
        name = name.ToUpperInvariant();
        string[] args = arg?.Split(',') ?? Array.Empty<string>();
        lock (gate)
        {
            try
            {
                if (!Session(name, arg, args)
                    && !Station(name, arg, args)
                    && !SoftAp(name, arg, args)
                    && !RfTest(name, arg, args)
                    && !Otp(name, arg, args)
                    && !Sockets(name, arg, args)
                    && !Mqtt(name, arg, args))
                    Error();
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Error();
            }
        }
    }

    bool Session(string name, string arg, string[] args)
    {
        switch (name)
        {
            case "ATE": Ok(); return true;
            case "AT+CHIPNAME": Ok("+CHIPNAME:STANDIN1"); return true;
            case "AT+VER": Ok("+VER:STANDIN-OS-1-0,STANDIN-LIB-1-0"); return true;
            case "ATF":
                FactoryReset();
                Ok();
                return true;
            case "AT+TMRFNOINIT": bootMode = int.Parse(arg); Ok(); return true;
            case "AT+WFMODE": wfMode = int.Parse(arg); Ok(); return true;
            case "AT+RESTART":
                Ok();
                Restart();
                return true;
            case "AT+WFQAP": Leave(); profile = null; Ok(); return true;
        }
        return false;
    }

    /// <summary>The settings a new module starts with, and ATF brings back.</summary>
    void FactoryReset()
    {
        Leave();
        profile = null; dhcpClient = 1; sntp = false; softAp = null; attached.Clear();
        apIp = "10.0.0.1"; apNetmask = "255.255.255.0"; dhcpStart = "10.0.0.2"; dhcpEnd = "10.0.0.11"; dhcpDns = null; dhcpServer = false;
        FactoryResetMqtt();
        FactoryResetSockets();
    }

    void Restart()
    {
        Leave();
        rfTestMode = bootMode == 1;
        clockStart = DateTime.UtcNow;
        txRunning = null;
        xtalOffset = null;
       
        attached.Clear();
        RestartSockets();
        if (rfTestMode) return;
        if (wfMode == 0 && profile != null)
            JoinLater(profile);
        if (wfMode == 1 && softAp != null)
            attached.AddRange(SoftApStations);
    }

    void JoinLater(string[] args)
    {
        int generation = joinGeneration;
        Later(1000, () => { if (generation == joinGeneration) Join(args); });
    }

    void Leave()
    {
        joinGeneration++;
        joined = null;
        LeaveSockets();
    }

    /// <summary>Joins the AP that the WFJAP arguments fit and reports it as +WFJAP.</summary>
    void Join(string[] args)
    {
        string ssid = args[0];
        int auth = int.Parse(args[1]);
        AccessPoint ap = Air.FirstOrDefault(a => a.Ssid == ssid);
        bool fits = ap != null && ap.Auth == auth;
        if (fits && auth != 0)
            fits = args.Length > 3 && int.Parse(args[2]) == ap.Enc && string.Join(",", args[3..]) == ap.Key;
        joined = fits ? ap : null;
        if (fits) profile = args;
        Unsolicited(fits ? string.Format("+WFJAP:1,'{0}',{1}", ssid, ModuleIp) : string.Format("+WFJAP:0,'{0}'", ssid));
    }

    bool Station(string name, string arg, string[] args)
    {
        switch (name)
        {
            // Always the fixed Air list with its fixed signal levels; nothing is scanned.
            case "AT+WFSCAN":
                var entries = Air.Select(a => string.Join("\t", a.Bssid, a.MHz, a.Dbm, a.Flags, a.Hidden ? "" : a.Ssid));
                Reply("\r\n+WFSCAN:" + string.Join("\n", entries) + "\r\nOK\r\n");
                return true;
            case "AT+WFJAP":
                if (args.Length < 2) { Error(); return true; }
                Leave();
                Ok();
                JoinLater(args);
                return true;
            case "AT+WFSTAT":
                var stat = new StringBuilder("\r\n+WFSTAT:\r\nmode=" + (wfMode == 0 ? "STA" : "AP"));
                if (joined != null) stat.Append("\r\nbssid=" + joined.Bssid + "\r\nssid=" + joined.Ssid + "\r\nip_address=" + ModuleIp);
                stat.Append("\r\nwpa_state=" + (joined != null ? "COMPLETED" : "DISCONNECTED"));
                Reply(stat + "\r\n\r\nOK\r\n");
                return true;
            case "AT+NWIP" when arg == "?":
                if (joined == null) { Error(); return true; }
                Ok(string.Format("+NWIP:0,{0},{1},{2}", ModuleIp, Netmask, Gateway));
                return true;
            case "AT+NWDNS" when arg == "?": Ok("+NWDNS:" + Dns1); return true;
            case "AT+NWDNS2" when arg == "?": Ok("+NWDNS2:" + Dns2); return true;
            // Only stored and echoed back: the station address stays ModuleIp whether DHCP is on
            // or off.
            case "AT+NWDHC":
                if (arg == null) Ok("+NWDHC:" + dhcpClient);
                else { dhcpClient = int.Parse(arg); Ok(); }
                return true;
            case "AT+NWSNTP":
                sntp = args[0] == "1" || args[0] == "2";
                Ok();
                return true;
            case "AT+TIME" when arg == "?":
                DateTime now = sntp && joined != null ? DateTime.UtcNow : new DateTime(1970, 1, 1) + (DateTime.UtcNow - clockStart);
                Ok("+TIME:" + now.ToString("yyyy-MM-dd,HH:mm:ss", CultureInfo.InvariantCulture));
                return true;
            case "AT+NWPING":
                Ok(Ping(args[1], int.Parse(args[2])));
                return true;
            // The country code argument is ignored.
            case "AT+WFCC": Ok(); return true;
        }
        return false;
    }

    /// <summary>No packet is sent: only the module's own, gateway, DNS and soft-AP addresses and
    /// 127.x answer.</summary>
    string Ping(string ip, int count)
    {
        bool answers = ip.StartsWith("127.") || ip == apIp || ip == Gateway || ip == Dns1 || ip == Dns2;
        if (!answers) return string.Format("+NWPING:{0},0,0,0,0", count);
        return string.Format("+NWPING:{0},{0},{1},{2},{3}", count, 3, 1, 5);
    }

    bool SoftAp(string name, string arg, string[] args)
    {
        switch (name)
        {
            // Only stored: no access point is started, and at the next restart in AP mode the two
            // SoftApStations attach without any join.
            case "AT+WFSAP":
                if (args.Length < 4) { Error(); return true; }
                softAp = args;
                Ok();
                return true;
            case "AT+NWIP":
                if (args.Length < 4 || args[0] != "1") { Error(); return true; }
                apIp = args[1]; apNetmask = args[2];
                Ok();
                return true;
            case "AT+NWDHS":
                dhcpServer = args[0] == "1";
                if (dhcpServer && args.Length > 2) { dhcpStart = args[1]; dhcpEnd = args[2]; }
                Ok();
                return true;
            case "AT+NWDHR": dhcpStart = args[0]; dhcpEnd = args[1]; Ok(); return true;
            case "AT+NWDHDNS": dhcpDns = arg; Ok(); return true;
            case "AT+WFLCST":
                if (attached.Count == 0) Ok("+WFLCST:NOT_FOUND");
                else Reply("\r\n+WFLCST:" + string.Concat(attached.Select(m => m + "\n\n")) + "\r\nOK\r\n");
                return true;
            case "AT+NWDHIP":
                Ok("+NWDHIP:" + string.Join(";", dhcpServer ? attached.Select(m => m + "," + Lease(m)) : Array.Empty<string>()));
                return true;
            case "AT+WFAPDI":
                if (!attached.Remove(arg)) { Error(); return true; }
                Ok();
                return true;
        }
        return false;
    }

    /// <summary>Each station leases the address at its place in the DHCP range.</summary>
    string Lease(string mac)
    {
        byte[] start = System.Net.IPAddress.Parse(dhcpStart).GetAddressBytes();
        start[3] += (byte)Array.IndexOf(SoftApStations, mac);
        return new System.Net.IPAddress(start).ToString();
    }

    bool RfTest(string name, string arg, string[] args)
    {
        switch (name)
        {
            case "AT+RFTESTSTART":
                if (rfTestMode) Ok(); else Error();
                return true;
            // The channel argument is ignored.
            case "AT+RFCHANNEL": Ok(); return true;
            case "AT+RFPERRESET": perStart = DateTime.UtcNow; Ok(); return true;
            case "AT+RFPER":
                // About 100 frames a second, a few of them with errors.
                double s = (DateTime.UtcNow - perStart).TotalSeconds;
                Ok(string.Format("{0} {1} {2} {3}", (int)(s * 97), (int)(s * 2), (int)(s * 1), 0));
                return true;
            // Nothing is transmitted; only the test's command name is kept, so that only its own
            // stop command succeeds.
            case "AT+RFTX": case "AT+RFCONTSTART": case "AT+RFCWTEST":
                txRunning = name;
                Ok();
                return true;
            case "AT+RFTXSTOP": return StopTx("AT+RFTX");
            case "AT+RFCONTSTOP": return StopTx("AT+RFCONTSTART");
            case "AT+RFCWSTOP": return StopTx("AT+RFCWTEST");
        }
        return false;
    }

    bool StopTx(string start)
    {
        if (txRunning != start) { Error(); return true; }
        txRunning = null;
        Ok();
        return true;
    }

    bool Otp(string name, string arg, string[] args)
    {
        switch (name)
        {
            case "AT+UOTPRDASC":
            {
                int addr = Convert.ToInt32(args[0], 16), len = Convert.ToInt32(args[1], 16);
                if (addr < 0 || len <= 0 || addr + len > otp.Length) { Error(); return true; }
                Reply("\r\n" + Convert.ToHexString(otp, addr, len) + "\n\r\nOK\r\n");
                return true;
            }
            case "AT+UOTPWRASC":
            {
                int addr = Convert.ToInt32(args[0], 16);
                byte[] data = Convert.FromHexString(args[2]);
                if (addr < 0 || addr + data.Length > otp.Length) { Error(); return true; }
                data.CopyTo(otp, addr);
                Ok();
                return true;
            }
            case "AT+WFOTP":
            {
                int slot = new[] { 0x400, 0x408, 0x410, 0x418 }.FirstOrDefault(a => otp.Skip(a).Take(6).All(b => b == 0), -1);
                if (arg == null || !Regex.IsMatch(arg, "^([0-9A-Fa-f]{2}:){5}[0-9A-Fa-f]{2}$") || slot < 0) { Error(); return true; }
                byte[] mac = Convert.FromHexString(arg.Replace(":", ""));
                if (mac.All(b => b == 0)) { Error(); return true; }
                mac.CopyTo(otp, slot);
                Ok();
                return true;
            }
            // Answers OK without storing anything.
            case "AT+CALWR": Ok(); return true;
            case "AT+XTALWR": Convert.ToInt32(arg, 16); xtalOffset = arg.ToUpperInvariant(); Ok(); return true;
            case "AT+XTALRD": Reply((xtalOffset ?? otp[0x428].ToString("X")) + "\r\nOK\r\n"); return true;
        }
        return false;
    }
}

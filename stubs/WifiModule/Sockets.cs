// Part of the Wi-Fi module stand-in (see Program.cs): the data transfer sessions, which are real
// sockets on this machine's loopback, and DPM with its wake-ups.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace WifiModule;

sealed partial class Module
{
    TcpListener server;
    int serverPort;
    readonly List<TcpClient> peers = new List<TcpClient>();
    TcpClient client;
    UdpClient udp;
    int udpPort;
    List<string> savedSessions = new List<string>();
    // DPM: awake means the host has cleared sleep (AT+CLRDPMSLPEXT) since the module last slept.
    bool dpm, awake, restorePending, waking;
    readonly List<string> wakeLines = new List<string>();

    bool Sockets(string name, string arg, string[] args)
    {
        switch (name)
        {
            case "AT+TRTRM": CloseSession(int.Parse(arg)); Ok(); return true;
            case "AT+TRTS":
                if (!Listen(int.Parse(arg))) { Error(); return true; }
                Ok();
                return true;
            case "AT+TRTC":
                // Only 127.x addresses are accepted, so a client session reaches nothing beyond
                // this machine's loopback.
                if (!args[0].StartsWith("127.") || !Connect(args[0], int.Parse(args[1]))) { Error(); return true; }
                Ok();
                return true;
            case "AT+TRUSE":
                if (!BindUdp(int.Parse(arg))) { Error(); return true; }
                Ok();
                return true;
            case "AT+TRSAVE":
                savedSessions = new List<string>();
                if (server != null) savedSessions.Add("0," + ModuleIp + "," + serverPort);
                if (client != null)
                {
                    var remote = (IPEndPoint)client.Client.RemoteEndPoint;
                    savedSessions.Add("1," + remote.Address + "," + remote.Port);
                }
                if (udp != null) savedSessions.Add("2," + ModuleIp + "," + udpPort);
                Ok();
                return true;
            case "AT+DPM":
                dpm = arg == "1";
                awake = !dpm;
                Ok();
                if (dpm)
                {
                    restorePending = true;
                    Later(1000, () => Unsolicited("+INIT:DONE,0,DPM"));
                }
                return true;
            case "AT+SETDPMSLPEXT": awake = false; Ok(); return true;
            case "AT+CLRDPMSLPEXT":
                awake = true;
                Ok();
                if (restorePending)
                {
                    restorePending = false;
                    Later(1000, RestoreSessions);
                }
                return true;
            case "AT+MCUWUDONE": Ok(); return true;
            case "AT+TRTALL": Ok(); return true;
        }
        return false;
    }

    /// <summary>After DPM starts, each saved session is opened again and reported.</summary>
    void RestoreSessions()
    {
        foreach (string session in savedSessions)
        {
            string[] s = session.Split(',');
            if (s[0] == "0" && server == null) Listen(int.Parse(s[2]));
            if (s[0] == "1" && client == null) Connect(s[1], int.Parse(s[2]));
            if (s[0] == "2" && udp == null) BindUdp(int.Parse(s[2]));
            Unsolicited("+TRPALL:" + session);
        }
    }

    /// <summary>
    /// A session or MQTT line. While the module sleeps in DPM it first wakes (+INIT:WAKEUP,EXT);
    /// the line follows once the host has cleared sleep, or after a second.
    /// </summary>
    void Event(string text)
    {
        lock (gate)
        {
            // While woken lines wait, later ones queue behind them.
            if (!waking && (!dpm || awake)) { Unsolicited(text); return; }
            wakeLines.Add(text);
            if (waking) return;
            waking = true;
            Unsolicited("+INIT:WAKEUP,EXT");
        }
        Task.Run(async () =>
        {
            for (int i = 0; i < 10 && !awake; i++) await Task.Delay(100);
            await Task.Delay(1000);
            lock (gate)
            {
                foreach (string l in wakeLines) Unsolicited(l);
                wakeLines.Clear();
                waking = false;
            }
        });
    }

    bool Listen(int port)
    {
        CloseSession(0);
        try
        {
            server = new TcpListener(IPAddress.Loopback, port);
            server.Start();
            serverPort = port;
        }
        catch (SocketException) { server = null; return false; }
        var listener = server;
        new Thread(() =>
        {
            while (true)
            {
                TcpClient peer;
                try { peer = listener.AcceptTcpClient(); } catch { return; }
                var ep = (IPEndPoint)peer.Client.RemoteEndPoint;
                lock (gate) peers.Add(peer);
                Event(string.Format("+TRCTS:0,{0},{1}", ep.Address, ep.Port));
                Pump(peer, "+TRDTS:0", "+TRXTS:0");
            }
        }) { IsBackground = true }.Start();
        return true;
    }

    bool Connect(string ip, int port)
    {
        CloseSession(1);
        var c = new TcpClient(AddressFamily.InterNetwork);
        try
        {
            if (!c.ConnectAsync(IPAddress.Parse(ip), port).Wait(5000)) { c.Dispose(); return false; }
        }
        catch (AggregateException) { c.Dispose(); return false; }
        client = c;
        Pump(c, "+TRDTC:1", "+TRXTC:1");
        return true;
    }

    /// <summary>Reports what a TCP peer sends, and its close.</summary>
    void Pump(TcpClient peer, string dataTag, string closeTag)
    {
        var ep = (IPEndPoint)peer.Client.RemoteEndPoint;
        new Thread(() =>
        {
            var buf = new byte[1460];
            var stream = peer.GetStream();
            while (true)
            {
                int n;
                try { n = stream.Read(buf, 0, buf.Length); } catch { n = 0; }
                if (n <= 0) break;
                string data = Encoding.UTF8.GetString(buf, 0, n);
                Event(string.Format("{0},{1},{2},{3},{4}", dataTag, ep.Address, ep.Port, n, data));
            }
            bool ours;
            lock (gate) ours = peers.Remove(peer) || client == peer;
            if (client == peer) client = null;
            peer.Dispose();
            // Only a close from the far end is reported; the host knows of its own.
            if (ours) Event(string.Format("{0},{1},{2}", closeTag, ep.Address, ep.Port));
        }) { IsBackground = true }.Start();
    }

    bool BindUdp(int port)
    {
        CloseSession(2);
        try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)); }
        catch (SocketException) { udp = null; return false; }
        udpPort = port;
        var u = udp;
        new Thread(() =>
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = u.Receive(ref from); } catch { return; }
                // Closing the socket can end a pending receive with an empty datagram from no sender.
                if (from.Port == 0) return;
                Event(string.Format("+TRDUS:2,{0},{1},{2},{3}", from.Address, from.Port, data.Length, Encoding.UTF8.GetString(data)));
            }
        }) { IsBackground = true }.Start();
        return true;
    }

    void CloseSession(int type)
    {
        if (type == 0)
        {
            server?.Stop();
            server = null;
            foreach (var p in peers.ToArray()) { peers.Remove(p); p.Dispose(); }
        }
        if (type == 1 && client != null) { var c = client; client = null; c.Dispose(); }
        if (type == 2) { udp?.Dispose(); udp = null; }
    }

    /// <summary>ESC frame S: data for a peer of the server, the client's server or a UDP peer.</summary>
    public void SendFrame(string type, string ip, string port, string data)
    {
        lock (gate)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            try
            {
                if (type == "0")
                {
                    var peer = peers.FirstOrDefault(p => ((IPEndPoint)p.Client.RemoteEndPoint).ToString() == ip + ":" + port);
                    if (peer == null) { Error(); return; }
                    peer.GetStream().Write(bytes);
                }
                else if (type == "1")
                {
                    if (client == null) { Error(); return; }
                    client.GetStream().Write(bytes);
                }
                else
                {
                    // UDP data likewise goes only to 127.x peers; any other address gets ERROR.
                    if (udp == null || !ip.StartsWith("127.")) { Error(); return; }
                    udp.Send(bytes, bytes.Length, ip, int.Parse(port));
                }
                Ok();
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is FormatException)
            {
                Error();
            }
        }
    }

    void LeaveSockets()
    {
        for (int t = 0; t < 3; t++) CloseSession(t);
    }

    void RestartSockets()
    {
        LeaveSockets();
        dpm = false;
        awake = true;
    }

    void FactoryResetSockets()
    {
        RestartSockets();
        savedSessions.Clear();
    }
}

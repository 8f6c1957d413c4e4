// Stand-in for the Wi-Fi module that the program drives over a serial line. No module exists on
// these machines: this console program makes a pseudo-terminal, links its slave side at the path
// given (default /dev/ttyUSB0) and answers the AT commands there in the forms that the program's
// own parsers read: the session, RF tests, station and soft-AP over the air that the README lists,
// OTP memory, sockets, DPM, MQTT and certificates. Sockets, pings and MQTT stay on this machine.
using System.Runtime.InteropServices;
using System.Text;

namespace WifiModule;

static class Program
{
    static int Main(string[] args)
    {
        string link = args.Length > 0 ? args[0] : "/dev/ttyUSB0";
        var line = new Line(link);
        var module = new Module(line);
        line.Run(module);
        return 0;
    }
}

/// <summary>
/// The serial line: a pseudo-terminal whose slave is linked at the port path. Commands end with
/// "\r"; an ESC byte starts an escape frame (S: data to send, C: a certificate up to ETX).
/// </summary>
sealed class Line
{
    const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;

    [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
    [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
    [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
    [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
    [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int when, byte[] termios);
    [DllImport("libc", SetLastError = true)] static extern nint read(int fd, byte[] buf, nuint count);
    [DllImport("libc", SetLastError = true)] static extern nint write(int fd, byte[] buf, nuint count);

    readonly string link;
    readonly int master;
    readonly int slave;
    readonly object writeLock = new object();
    readonly List<PosixSignalRegistration> signals = new List<PosixSignalRegistration>();

    public Line(string link)
    {
        this.link = link;
        master = posix_openpt(O_RDWR | O_NOCTTY);
        if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            throw new IOException("No pseudo-terminal: errno " + Marshal.GetLastWin32Error());
        string name = Marshal.PtrToStringAnsi(ptsname(master));
        // Our own descriptor of the slave keeps the line up while the host closes and reopens it.
        slave = open(name, O_RDWR | O_NOCTTY);
        var termios = new byte[256];
        tcgetattr(slave, termios);
        cfmakeraw(termios);
        tcsetattr(slave, TCSANOW, termios);
        if (File.Exists(link) || new FileInfo(link).LinkTarget != null) File.Delete(link);
        File.CreateSymbolicLink(link, name);
        AppDomain.CurrentDomain.ProcessExit += (s, e) => RemoveLink();
        foreach (var signal in new[] { PosixSignal.SIGTERM, PosixSignal.SIGINT })
            signals.Add(PosixSignalRegistration.Create(signal, context => RemoveLink()));
        Log("ready", name + " linked at " + link);
    }

    void RemoveLink()
    {
        try { if (new FileInfo(link).LinkTarget != null) File.Delete(link); } catch { }
    }

    public static void Log(string dir, string text)
    {
        string shown = text.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u001b", "<ESC>").Replace("\u0003", "<ETX>");
        Console.WriteLine("{0:HH:mm:ss.fff} {1} {2}", DateTime.Now, dir, shown);
    }

    public void Write(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        lock (writeLock)
        {
            Log(">>", text);
            int done = 0;
            while (done < bytes.Length)
            {
                byte[] rest = bytes[done..];
                nint n = write(master, rest, (nuint)rest.Length);
                if (n <= 0) return;
                done += (int)n;
            }
        }
    }

    enum State { Command, EscStart, EscSendHeader, EscSendData, EscSendEnd, EscCert }

    public void Run(Module module)
    {
        var buf = new byte[4096];
        var text = new StringBuilder();
        var state = State.Command;
        bool afterCR = false;
        int dataLeft = 0;
        string[] header = null;
        while (true)
        {
            nint n = read(master, buf, (nuint)buf.Length);
            if (n <= 0) { Thread.Sleep(50); continue; }
            foreach (char c in Encoding.UTF8.GetString(buf, 0, (int)n))
            {
                switch (state)
                {
                    case State.Command:
                        if (c == '\u001b') { text.Clear(); state = State.EscStart; }
                        else if (c == '\r' || (c == '\n' && !afterCR && text.Length > 0))
                        {
                            string cmd = text.ToString();
                            text.Clear();
                            if (cmd.Trim().Length > 0) { Log("<<", cmd + c); module.Command(cmd.Trim()); }
                        }
                        else if (c != '\n') text.Append(c);
                        afterCR = c == '\r';
                        break;
                    case State.EscStart:
                        state = c == 'S' ? State.EscSendHeader : c == 'C' ? State.EscCert : State.Command;
                        break;
                    case State.EscSendHeader:
                        // <type><len>,<ip>,<port>, then exactly len characters of data
                        text.Append(c);
                        if (c == ',' && text.ToString().Count(x => x == ',') == 3)
                        {
                            header = text.ToString().Split(',');
                            text.Clear();
                            int.TryParse(header[0].Length > 1 ? header[0][1..] : "0", out dataLeft);
                            state = dataLeft > 0 ? State.EscSendData : State.EscSendEnd;
                        }
                        break;
                    case State.EscSendData:
                        text.Append(c);
                        if (--dataLeft == 0) state = State.EscSendEnd;
                        break;
                    case State.EscSendEnd:
                        if (c == '\r')
                        {
                            string data = text.ToString();
                            text.Clear();
                            state = State.Command;
                            afterCR = true;
                            Log("<<", "<ESC>S" + string.Join(",", header) + data);
                            module.SendFrame(header[0][..1], header[1], header[2], data);
                        }
                        break;
                    case State.EscCert:
                        if (c == '\u0003')
                        {
                            string frame = text.ToString();
                            text.Clear();
                            state = State.Command;
                            Log("<<", "<ESC>C" + frame + "<ETX>");
                            int comma = frame.IndexOf(',');
                            if (comma > 0) module.StoreCertificate(frame[..comma], frame[(comma + 1)..]);
                        }
                        else text.Append(c);
                        break;
                }
            }
        }
    }
}

// Stand-in for System.IO.Ports.SerialPort, built into the app only off Windows (see
// src/TalraVex.csproj). Mono's SerialPort can't open a pseudo-terminal and never raises
// DataReceived, while CoreWifi waits on that event for every reply. It holds only the members
// CoreWifi calls, over libc's open, poll, read, write and close.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    public class SerialDataReceivedEventArgs : EventArgs
    {
        public SerialDataReceivedEventArgs(SerialData eventType) { EventType = eventType; }
        public SerialData EventType { get; private set; }
    }

    public class SerialPort
    {
        const int O_RDWR = 2, O_NOCTTY = 0x100;
        const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, UIntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        private int fd = -1;
        private Thread reader;
        private volatile bool running;
        private readonly StringBuilder input = new StringBuilder();

        public event SerialDataReceivedEventHandler DataReceived;

        /// <summary>
        /// These start at zero or null and are never checked or applied to the device in this stub,
        /// unlike the library, which defaults to 9600 baud, 8 data bits, one stop bit and no
        /// parity.
        /// </summary>
        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public Parity Parity { get; set; }
        public Handshake Handshake { get; set; }
        /// <summary>
        /// Both timeouts are ignored here: Write blocks until every byte is written, where the
        /// library throws TimeoutException once WriteTimeout passes.
        /// </summary>
        public int ReadTimeout { get; set; }
        public int WriteTimeout { get; set; }
        public bool IsOpen { get { return fd >= 0; } }

        public static string[] GetPortNames()
        {
            var names = new List<string>();
            foreach (string pattern in new[] { "ttyUSB*", "ttyACM*" })
                names.AddRange(Directory.GetFileSystemEntries("/dev", pattern));
            return names.OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            int f = open(PortName, O_RDWR | O_NOCTTY);
            if (f < 0) throw new IOException(string.Format("Can't open {0} (errno {1}).", PortName, Marshal.GetLastWin32Error()));
            fd = f;
            running = true;
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort reader" };
            reader.Start();
        }

        public void Close()
        {
            if (!IsOpen) return;
            running = false;
            if (reader != Thread.CurrentThread) reader.Join();
            close(fd);
            fd = -1;
        }

        public void Write(string text)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            int done = 0;
            while (done < bytes.Length)
            {
                byte[] rest = bytes.Skip(done).ToArray();
                long n = (long)write(fd, rest, (UIntPtr)rest.Length);
                if (n < 0) throw new IOException(string.Format("Write to {0} failed (errno {1}).", PortName, Marshal.GetLastWin32Error()));
                done += (int)n;
            }
        }

        /// <summary>
        /// Buffered text comes back even after Close in this stub; the library throws on a closed
        /// port.
        /// </summary>
        public string ReadExisting()
        {
            lock (input)
            {
                string text = input.ToString();
                input.Clear();
                return text;
            }
        }

        public void DiscardInBuffer() { lock (input) input.Clear(); }

        /// <summary>
        /// Empty in this stub; the library clears the transmit buffer and throws when the port is
        /// closed.
        /// </summary>
        public void DiscardOutBuffer() { }

        private void ReadLoop()
        {
            var fds = new[] { new PollFd { fd = fd, events = POLLIN } };
            byte[] buf = new byte[4096];
            while (running)
            {
                fds[0].revents = 0;
                if (poll(fds, 1, 100) <= 0) continue;
                if ((fds[0].revents & POLLIN) == 0) { Thread.Sleep(100); continue; }
                long n = (long)read(fd, buf, (UIntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(100); continue; }
                lock (input) input.Append(Encoding.ASCII.GetString(buf, 0, (int)n));
                var handler = DataReceived;
                if (handler != null) handler(this, new SerialDataReceivedEventArgs(SerialData.Chars));
            }
        }
    }
}

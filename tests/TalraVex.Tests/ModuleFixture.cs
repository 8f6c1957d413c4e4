using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace TalraVex.Tests
{
    /// <summary>
    /// Starts the Wi-Fi module stand-in (stubs/WifiModule) on a link of its own, one per test
    /// class, and stops it afterwards.
    /// </summary>
    public sealed class ModuleFixture : IDisposable
    {
        private readonly Process process;
        private CoreWifi last;
        public string Link { get; } = Path.Combine(Path.GetTempPath(), "talravex-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public ModuleFixture()
        {
            // A control would otherwise install a context that only a message loop runs, and the
            // tests' awaits would wait on it for ever.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "TalraVex.sln"))) dir = Path.GetDirectoryName(dir);
            string dll = Path.Combine(dir, "stubs", "WifiModule", "bin", "Debug", "net10.0", "WifiModule.dll");
            process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + Link)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            for (int i = 0; i < 100 && !File.Exists(Link); i++) Thread.Sleep(100);
        }

        /// <summary>
        /// A CoreWifi wired as TalraVex_Form and ConsoleForm wire it, with the port open. The
        /// console's text box is left out: without a shown window it can't take text from the
        /// serial threads.
        /// </summary>
        internal CoreWifi Open(RF_MODE mode = RF_MODE.NETWORK_MODE, Action<CoreWifi> wirePanel = null)
        {
            // One reader on the line at a time: a test that failed half-way leaves its port open.
            last?.CloseSerial();
            var core = last = new CoreWifi();
            core.ATCMDEventHandler += result => { };
            core.NetworkModeChanged += m => { };
            core.ScanCompletedEvent += list => { };
            core.DataSentEventHandler += data => { };
            core.DataReceivedEventHandler += data => { };
            wirePanel?.Invoke(core);
            core.PortName = Link;
            core.BaudRate = 115200;
            Assert.True(core.OpenSerial());
            core.Rf_mode = mode;
            return core;
        }

        /// <summary>
        /// In station mode. SetNetworkMode sends its last command without waiting, so like a user
        /// the test lets its reply pass before the next command.
        /// </summary>
        internal async Task<CoreWifi> OpenStation()
        {
            var core = Open();
            Assert.True(await core.SetNetworkMode(NETWORK_MODE.STATION_MODE));
            await Task.Delay(300);
            return core;
        }

        /// <summary>A station joined to the stand-in's WPA2 access point.</summary>
        internal async Task<CoreWifi> OpenJoined()
        {
            var core = await OpenStation();
            Assert.True(await core.Scan());
            Assert.True(await core.Connect(core.GetScanResult(1), null, "wpa2secret"));
            return core;
        }

        public void Dispose()
        {
            last?.CloseSerial();
            try { process.Kill(); process.WaitForExit(2000); } catch (InvalidOperationException) { }
            File.Delete(Link);
        }
    }

    [CollectionDefinition("module", DisableParallelization = true)]
    public class ModuleCollection { }

    /// <summary>Waits for a condition that an event sets on another thread.</summary>
    static class Wait
    {
        public static bool For(Func<bool> condition, int ms = 5000)
        {
            for (int waited = 0; !condition() && waited < ms; waited += 50) Thread.Sleep(50);
            return condition();
        }
    }

    /// <summary>Reads a panel's private control, as the user would see it.</summary>
    static class Panel
    {
        public static T Field<T>(object panel, string name)
        {
            return (T)panel.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        }

        /// <summary>Runs a panel's click handler as a click on sender would.</summary>
        public static void Click(object panel, string handler, object sender)
        {
            panel.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { sender, EventArgs.Empty });
        }
    }

    /// <summary>Presses OK on the next message box the program shows.</summary>
    static class Dialog
    {
        /// <summary>The box's caption, or null when none came.</summary>
        public static Task<string> Next(int ms = 15000)
        {
            return Task.Run(() =>
            {
                System.Windows.Forms.Form box = null;
                Wait.For(() => (box = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, ms);
                if (box == null) return null;
                string caption = box.Text;
                box.Invoke(new Action(box.Close));
                return caption;
            });
        }
    }

    /// <summary>A pseudo-terminal whose other end never answers.</summary>
    sealed class SilentPort : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int close(int fd);

        private readonly int master = posix_openpt(2 | 0x100);
        public string Path { get; }

        public SilentPort()
        {
            grantpt(master);
            unlockpt(master);
            Path = Marshal.PtrToStringAnsi(ptsname(master));
        }

        public void Dispose() { close(master); }
    }
}

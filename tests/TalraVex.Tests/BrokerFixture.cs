/*
 * Starts a mosquitto broker on a loopback port for the MQTT tests and stops it again on Dispose.
 * The constructor picks a free port, writes a two-line config for it, starts the broker and polls
 * the port until it accepts. Client and Publish then run mosquitto's command-line tools against
 * that port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TalraVex.Tests
{
    /// <summary>Debian's mosquitto on a free loopback port, for the module's MQTT client.</summary>
    public sealed class BrokerFixture : IDisposable
    {
        private readonly Process process;
        private readonly string config = Path.GetTempFileName();
        public int Port { get; }

        public BrokerFixture()
        {
            // Port 0 lets the system choose a free port; the listener stops straight away so
            // mosquitto can bind the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            File.WriteAllText(config, "listener " + Port + " 127.0.0.1\nallow_anonymous true\n");
            process = Process.Start(new ProcessStartInfo("mosquitto", "-c " + config) { UseShellExecute = false, RedirectStandardError = true });
            // Up to 50 tries 100 ms apart, about five seconds; the constructor returns without
            // throwing even if no try connects.
            for (int i = 0; i < 50; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) break; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        /// <summary>Runs mosquitto_pub or mosquitto_sub against this broker.</summary>
        public Process Client(string tool, string args)
        {
            return Process.Start(new ProcessStartInfo(tool, "-h 127.0.0.1 -p " + Port + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
        }

        public void Publish(string topic, string message)
        {
            // Only the message is quoted, so the topic has to be a single word.
            Client("mosquitto_pub", "-t " + topic + " -m \"" + message + "\"").WaitForExit(5000);
        }

        public void Dispose()
        {
            // Kill throws InvalidOperationException when the broker has already exited; the config
            // file is deleted either way.
            try { process.Kill(); process.WaitForExit(2000); } catch (InvalidOperationException) { }
            File.Delete(config);
        }
    }
}

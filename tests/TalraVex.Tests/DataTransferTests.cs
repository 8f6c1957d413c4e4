/*
 * Checks DataSocket's TCP server, TCP client, UDP and DPM paths, and DataTransferUserControl's
 * repeated send, against peers on this machine. Each test joins through module.OpenJoined, opens
 * sessions on its own loopback ports and talks to them with TcpClient, TcpListener or UdpClient.
 * Socket events are recorded as text lines, and Seen polls for a line with a given prefix, so the
 * checks read the reported fields in order. xUnit builds a new instance for each test, so the
 * event list starts empty every time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalraVex.UserControls;
using Xunit;

namespace TalraVex.Tests
{
    [Collection("module")]
    public class DataTransferTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        private readonly List<string> events = new List<string>();
        public DataTransferTests(ModuleFixture module) { this.module = module; }

        private DataSocket Socket(CoreWifi core)
        {
            var socket = new DataSocket(core);
            socket.DataSocketEventHandler += (type, evt, param) =>
            {
                lock (events) events.Add(type + " " + evt + " " + (param == null ? "" : string.Join(",", param) + " [" + param.Length + "]"));
            };
            return socket;
        }

        private bool Seen(string text)
        {
            // Because this is a prefix match, a check can leave off the bracketed count or the
            // later fields.
            return Wait.For(() => { lock (events) return events.Any(e => e.StartsWith(text)); });
        }

        /// <summary>
        /// One Receive of up to 256 bytes, read as ASCII. It throws SocketException after five
        /// seconds with no data.
        /// </summary>
        private static string Receive(Socket peer)
        {
            var buf = new byte[256];
            peer.ReceiveTimeout = 5000;
            return Encoding.ASCII.GetString(buf, 0, peer.Receive(buf));
        }

        [Fact]
        public async Task ATCPServerTalksWithItsPeer()
        {
            var core = await module.OpenJoined();
            var socket = Socket(core);
            Assert.True(await socket.Open(DataSocketType.TCP_SERVER, 15001));
            Assert.True(socket.TCPSEnabled);
            using (var peer = new TcpClient("127.0.0.1", 15001))
            {
                // The peer's own port is the remote port the module reports.
                int port = ((IPEndPoint)peer.Client.LocalEndPoint).Port;
                Assert.True(Seen("TCP_SERVER Connected 0,127.0.0.1," + port));
                // The data keeps its comma: five fields, not six.
                peer.Client.Send(Encoding.ASCII.GetBytes("temp=21,hum=40"));
                // The data is 14 characters long, so the fields are session 0, the address, the
                // port, 14 and the data itself.
                Assert.True(Seen("TCP_SERVER DataReceived 0,127.0.0.1," + port + ",14,temp=21,hum=40 [5]"));
                socket.SendData(DataSocketType.TCP_SERVER, "127.0.0.1", port, "pong", 4);
                Assert.Equal("pong", Receive(peer.Client));
                // A DataSent event carries the address, port, data and length.
                Assert.True(Seen("TCP_SERVER DataSent 127.0.0.1," + port + ",pong,4"));
                peer.Close();
                Assert.True(Seen("TCP_SERVER Disconnected 0,127.0.0.1," + port));
            }
            // Another open session is no failure, and the worker keeps running for it.
            Assert.True(await socket.Open(DataSocketType.UDP, 15007));
            // While the UDP session is still open, closing the server leaves IsOpened true; it
            // turns false only after UDP closes too.
            Assert.True(await socket.Close(DataSocketType.TCP_SERVER));
            Assert.True(socket.IsOpened());
            Assert.True(await socket.Close(DataSocketType.UDP));
            Assert.False(socket.IsAvailable());
            Assert.True(Wait.For(() => !socket.IsOpened()));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task ClosingTheServerEndsARepeatedSend()
        {
            var core = await module.OpenJoined();
            var panel = new DataTransferUserControl();
            panel.setCoreWiFi(core);
            T Field<T>(string name) => Panel.Field<T>(panel, name);
            // The panel's own DataSocket, so the panel's handlers see the events this test causes.
            var socket = Field<DataSocket>("_socket");
            Assert.True(await socket.Open(DataSocketType.TCP_SERVER, 15009));
            using (var peer = new TcpClient("127.0.0.1", 15009))
            {
                // The destination port box fills in once the peer has connected.
                Assert.True(Wait.For(() => Field<MaskedTextBox>("mtb_dest_port").Text != ""));
                Field<TextBox>("tb_data").Text = "ping";
                Field<CheckBox>("cb_recursive").Checked = true;
                var send = Field<Button>("bt_dest_send");
                Panel.Click(panel, "bt_dest_send_Click", send);
                Assert.Equal("Stop", send.Text);
                // TCP may join or split the two pings, so two reads are put together and only
                // their start is checked.
                Assert.StartsWith("pingping", Receive(peer.Client) + Receive(peer.Client));
                // Closing the server must stop the repeat: the button goes back to Send and
                // _repeat to false.
                Assert.True(await socket.Close(DataSocketType.TCP_SERVER));
                Assert.Equal("Send", send.Text);
                Assert.False(Field<bool>("_repeat"));
            }
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task ATCPClientTalksWithItsServerUntilItCloses()
        {
            var core = await module.OpenJoined();
            var socket = Socket(core);
            var listener = new TcpListener(IPAddress.Loopback, 15002);
            listener.Start();
            // The listener is started first so the module's connect succeeds; AcceptSocket then
            // takes that connection.
            Assert.True(await socket.Open(DataSocketType.TCP_CLIENT, 15002, "127.0.0.1"));
            using (var server = listener.AcceptSocket())
            {
                server.Send(Encoding.ASCII.GetBytes("hello"));
                Assert.True(Seen("TCP_CLIENT DataReceived 1,127.0.0.1,15002,5,hello"));
                socket.SendData(DataSocketType.TCP_CLIENT, "127.0.0.1", 15002, "back", 4);
                Assert.Equal("back", Receive(server));
            }
            // Disposing the accepted socket closes the connection. The client session reports it
            // as a disconnect, and TCPCEnabled turns false.
            Assert.True(Seen("TCP_CLIENT Disconnected 1,127.0.0.1,15002"));
            Assert.False(socket.TCPCEnabled);
            Assert.True(Wait.For(() => !socket.IsOpened()));
            listener.Stop();
            // Nothing listens any more.
            Assert.False(await socket.Open(DataSocketType.TCP_CLIENT, 15002, "127.0.0.1"));
            Assert.False(socket.TCPCEnabled);
            await socket.Close(DataSocketType.TCP_CLIENT);
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task UDPDatagramsGoBothWays()
        {
            var core = await module.OpenJoined();
            var socket = Socket(core);
            Assert.True(await socket.Open(DataSocketType.UDP, 15003));
            // Binding the peer to 15004 fixes the source port the module reports and the port the
            // reply goes to.
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 15004)))
            {
                peer.Send(Encoding.ASCII.GetBytes("dgram"), 5, "127.0.0.1", 15003);
                Assert.True(Seen("UDP DataReceived 2,127.0.0.1,15004,5,dgram"));
                socket.SendData(DataSocketType.UDP, "127.0.0.1", 15004, "reply", 5);
                Assert.Equal("reply", Receive(peer.Client));
            }
            Assert.True(await socket.Close(DataSocketType.UDP));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task DPMSleepsWithTheSavedServerAndDataWakesIt()
        {
            var core = await module.OpenJoined();
            var socket = Socket(core);
            Assert.True(await socket.Open(DataSocketType.TCP_SERVER, 15005));
            Assert.True(await socket.Open(DataSocketType.UDP, 15008));
            using (var peer = new TcpClient("127.0.0.1", 15005))
            {
                Assert.True(Seen("TCP_SERVER Connected"));
                // The first ToggleDPM turns DPM on while a peer is connected to the server.
                Assert.True(await socket.ToggleDPM());
                Assert.True(core.EnabledDPM);
                // The module reports the saved server and UDP session back, each on its own line,
                // and the socket sleeps.
                Assert.True(Wait.For(() => socket.EnabledDPM && socket.TCPSEnabled));
            }
            // A new peer on the same port wakes the module. The module reports a Wakeup for all
            // sessions, then the data under session 0.
            using (var peer = new TcpClient("127.0.0.1", 15005))
            {
                peer.Client.Send(Encoding.ASCII.GetBytes("wake"));
                Assert.True(Seen("ALL Wakeup"));
                Assert.True(Seen("TCP_SERVER DataReceived 0,127.0.0.1," + ((IPEndPoint)peer.Client.LocalEndPoint).Port + ",4,wake"));
                Assert.True(socket.WakupEXT);
                // SetSleepEXT succeeds after the wake, and the second ToggleDPM turns DPM off. The
                // core shows this at once, the socket a little later.
                Assert.True(await socket.SetSleepEXT());
                Assert.True(await socket.ToggleDPM());
            }
            Assert.False(core.EnabledDPM);
            Assert.True(Wait.For(() => !socket.EnabledDPM));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task LinesAreParsedOnlyWhenWholeAndSavingNeedsASession()
        {
            var core = await module.OpenJoined();
            var socket = Socket(core);
            // No session to save yet.
            Assert.False(await socket.Save());
            Assert.True(await socket.Open(DataSocketType.UDP, 15006));
            Assert.True(await socket.Save());
            // A line split across reads waits for its end; a payload's commas stay in its data.
            core.DataReceivedEventHandler("\r\n+TRDUS:2,127.0.0.1,9,5,a");
            core.DataReceivedEventHandler(",b,c\r\n");
            // Put back together, the line gives session 2, the address, port 9, length 5 and the
            // five characters a,b,c.
            Assert.True(Seen("UDP DataReceived 2,127.0.0.1,9,5,a,b,c [5]"));
            Assert.True(await socket.Close(DataSocketType.UDP));
            core.Disconnect();
            // Not joined, nothing is saved.
            Assert.True(await socket.Open(DataSocketType.UDP, 15006));
            Assert.False(await socket.Save());
            await socket.Close(DataSocketType.UDP);
            core.CloseSerial();
        }
    }
}

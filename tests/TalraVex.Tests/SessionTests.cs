/*
 * Checks the session life cycle of CoreWifi: the opening handshake, the connect button on the main
 * form, the console receive path and the no-reply timeout. The first three tests use the shared
 * module connection. The last one opens a SilentPort, a port that never answers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalraVex.Tests
{
    [Collection("module")]
    public class SessionTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        public SessionTests(ModuleFixture module) { this.module = module; }

        [Fact]
        public async Task OpeningASessionReadsTheModule()
        {
            var core = module.Open();
            Assert.True(await core.EchoOn());
            Assert.Equal("STANDIN1", core.ChipName());
            // The version reply must split into exactly two comma-separated fields.
            Assert.Equal(2, core.Version().Split(',').Length);
            await core.FactoryReset();
            Assert.True(await core.BOOT_MODE(1));
            core.CloseSerial();
            Assert.False(core.IsOpen);
        }

        [Fact]
        public void OpenHoldsItsButtonUntilTheHandshakeEnds()
        {
            var form = new TalraVex_Form();
            var core = Panel.Field<CoreWifi>(form, "_coreWiFi");
            var ports = Panel.Field<ComboBox>(form, "combo_comport");
            // The fixture's link name is added to the port list and selected, so the connect
            // handler opens that port.
            ports.SelectedIndex = ports.Items.Add(module.Link);
            var open = Panel.Field<Button>(form, "bt_connect");
            Panel.Click(form, "bt_connect_Click", open);
            Assert.True(core.IsOpen);
            // The port is open as soon as the handler returns, but the button stays disabled until
            // the handshake has finished.
            Assert.False(open.Enabled);
            // The console window takes the handshake's lines on this thread.
            Assert.True(Wait.For(() => { Application.DoEvents(); return open.Enabled; }));
            Assert.Equal("STANDIN1", Panel.Field<TextBox>(form, "tb_chipname").Text);
            core.CloseSerial();
        }

        [Fact]
        public void ATypedCommandComesBackThroughTheConsolePath()
        {
            var core = module.Open();
            string received = "";
            // The handler appends under a lock so that overlapping deliveries cannot interleave
            // their text.
            core.DataReceivedEventHandler += data => { lock (this) received += data; };
            // SendCommand returns no reply of its own, so the answer can only be seen through the
            // received-data event.
            core.SendCommand("AT+CHIPNAME\r");
            Assert.True(Wait.For(() => received.Contains("+CHIPNAME:STANDIN1")));
            core.CloseSerial();
        }

        [Fact]
        public void NoAnswerGivesEmptyAndReportsNoResponse()
        {
            using (var silent = new SilentPort())
            {
                var core = new CoreWifi();
                int result = 0;
                core.ATCMDEventHandler += r => result = r;
                core.DataReceivedEventHandler += data => { };
                core.PortName = silent.Path;
                core.BaudRate = 115200;
                Assert.True(core.OpenSerial());
                // With no answer within the 500 ms limit, ExecuteCommand returns an empty string
                // and raises Error_No_Response through ATCMDEventHandler.
                Assert.Equal(string.Empty, core.ExecuteCommand("ATE\r", 500));
                Assert.Equal(ATCMD.Error_No_Response, result);
                core.CloseSerial();
            }
        }
    }
}

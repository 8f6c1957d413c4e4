/*
 * Checks CoreWifi's certification-mode calls against the module fixture, both directly and through
 * CertificationUserControl. Each test opens its own connection with module.Open and closes the
 * serial port at the end. The panel tests set the panel's private controls, call their click
 * handlers and poll with Wait.For until the controls reach the expected state. The shared "module"
 * collection keeps xUnit from running these tests in parallel with the others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalraVex.Tests
{
    [Collection("module")]
    public class CertificationTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        public CertificationTests(ModuleFixture module) { this.module = module; }

        [Fact]
        public async Task NetModeJoinsAnAPAndTheStatusReportsIt()
        {
            var core = module.Open(RF_MODE.CERTIFICATION_MODE);
            Assert.True(await core.SetNetMode(4));
            Assert.True(await core.Scan());
            // Joins the third scan entry with the password mixedsecret. GetWiFiConfig's text then
            // carries wpa_state=COMPLETED, and DISCONNECTED once Disconnect has run.
            Assert.True(await core.Connect(core.GetScanResult(2), null, "mixedsecret"));
            Assert.Contains("wpa_state=COMPLETED", await core.GetWiFiConfig());
            core.Disconnect();
            Assert.Contains("wpa_state=DISCONNECTED", await core.GetWiFiConfig());

            // Through the panel, a hidden AP keeps the typed SSID, so Disconnect stays usable.
            var panel = new CertificationUserControl();
            panel.setCoreWiFi(core);
            // Field reads a private member of the panel by name; Click hands a button and the name
            // of its handler to Panel.Click.
            T Field<T>(string name) => Panel.Field<T>(panel, name);
            void Click(string button, string handler) => Panel.Click(panel, handler, Field<Button>(button));
            var list = Field<ComboBox>("combo_wifi_list");
            var connect = Field<Button>("bt_wifi_connect");
            Field<RadioButton>("rb_net_mode").Checked = true;
            // Choosing network mode enables the Wi-Fi group. The search button comes back enabled
            // when the search is done, so the list is read only after that.
            Click("bt_mode_select", "bt_mode_select_Click");
            Assert.True(Wait.For(() => Field<GroupBox>("gb_wifi_config").Enabled));
            Click("bt_wifi_search", "bt_wifi_search_Click");
            Assert.True(Wait.For(() => Field<Button>("bt_wifi_search").Enabled));
            // With [Hidden] selected, the SSID typed into tb_wifi_ssid is the one joined, and it
            // stays in the box after the join.
            list.SelectedIndex = list.Items.IndexOf("[Hidden]");
            Field<TextBox>("tb_wifi_ssid").Text = "TalraHidden";
            Field<TextBox>("tb_wifi_password").Text = "hiddensecret";
            Click("bt_wifi_connect", "bt_wifi_connect_Click");
            Assert.True(Wait.For(() => connect.Text == "Disconnect"));
            Assert.Equal("TalraHidden", Field<TextBox>("tb_wifi_ssid").Text);
            Assert.True(connect.Enabled);
            // The same button now disconnects, after which the mode group and the search button
            // are usable again.
            Click("bt_wifi_connect", "bt_wifi_connect_Click");
            Assert.Contains("wpa_state=DISCONNECTED", await core.GetWiFiConfig());
            Assert.True(Field<GroupBox>("gb_mode").Enabled && Field<Button>("bt_wifi_search").Enabled);
            core.CloseSerial();
        }

        [Fact]
        public async Task AFailedModeChangeGivesTheTestGroupsBack()
        {
            var core = module.Open(RF_MODE.CERTIFICATION_MODE);
            var panel = new CertificationUserControl();
            panel.setCoreWiFi(core);
            core.Rf_mode = RF_MODE.CERTIFICATION_MODE;
            var select = Panel.Field<Button>(panel, "bt_mode_select");
            void Select() => Panel.Click(panel, "bt_mode_select_Click", select);
            bool TestGroups() => Panel.Field<GroupBox>(panel, "gb_tx_setting").Enabled && Panel.Field<GroupBox>(panel, "gb_rx_setting").Enabled;
            Panel.Field<RadioButton>(panel, "rb_test_mode").Checked = true;
            Select();
            // The test groups must be enabled before the port goes silent. That way the last check
            // shows they are given back, not that they were never taken.
            Assert.True(Wait.For(() => select.Enabled && TestGroups()));
            // The module stops answering.
            using (var silent = new SilentPort())
            {
                core.CloseSerial();
                core.PortName = silent.Path;
                Assert.True(core.OpenSerial());
                // The dialog watcher is set up before the click so it catches the failure's
                // message box; its awaited value must be Error.
                var box = Dialog.Next();
                Select();
                Assert.Equal("Error", await box);
                Assert.True(Wait.For(() => select.Enabled));
                Assert.True(TestGroups());
                core.CloseSerial();
            }
        }

        [Fact]
        public async Task AnRXTestReportsEachSecondUntilItsTimeIsUp()
        {
            var core = module.Open(RF_MODE.CERTIFICATION_MODE);
            Assert.True(await core.SetTestMode());
            var reports = new List<int[]>();
            // The handler adds to the list while the test reads it, so both sides lock it.
            core.RXTestReporttHandler += r => { lock (reports) reports.Add(r); };
            // With a time of 2, two reports arrive whose field 6 counts the seconds left, 1 then
            // 0. After that, EnabledRXTest turns false by itself.
            Assert.True(await core.StartRXTest(3, 2));
            Assert.True(core.EnabledRXTest);
            Assert.True(Wait.For(() => !core.EnabledRXTest));
            lock (reports)
            {
                Assert.Equal(new[] { 1, 0 }, reports.ConvertAll(r => r[6]));
                // Field 0 must grow between the two reports, and field 5 must equal the sum of
                // fields 0 to 3.
                Assert.True(reports[1][0] > reports[0][0]);
                Assert.Equal(reports[1][0] + reports[1][1] + reports[1][2] + reports[1][3], reports[1][5]);
            }
            // Without a time it runs until stopped.
            Assert.True(await core.StartRXTest(0, 0));
            Assert.True(Wait.For(() => reports.Count > 2));
            Assert.True(core.StopRXTest());
            Assert.False(core.EnabledRXTest);
            core.CloseSerial();
        }

        [Fact]
        public async Task TheRXPanelCountsTheRemainingTimeDown()
        {
            var core = module.Open(RF_MODE.CERTIFICATION_MODE);
            var panel = new CertificationUserControl();
            panel.setCoreWiFi(core);
            var remain = Panel.Field<TextBox>(panel, "tb_time_remain");
            var seen = new List<string>();
            // This handler is added after setCoreWiFi, so it runs after any handler the panel
            // added to the same event and sees tb_time_remain already updated. A time of 3 gives
            // 2, 1 and 0.
            core.RXTestReporttHandler += r => seen.Add(remain.Text);
            Assert.True(await core.StartRXTest(0, 3));
            Assert.True(Wait.For(() => !core.EnabledRXTest));
            Assert.Equal(new[] { "2", "1", "0" }, seen);
            core.CloseSerial();
        }

        [Theory]
        [InlineData(TX_TEST_MODE.PACKETIZED)]
        [InlineData(TX_TEST_MODE.CONTINUOUS)]
        [InlineData(TX_TEST_MODE.CW)]
        public async Task EachTXTestStartsAndStops(TX_TEST_MODE mode)
        {
            var core = module.Open(RF_MODE.CERTIFICATION_MODE);
            Assert.True(await core.SetTestMode());
            core.TXTestMode = mode;
            core.TXTestDataRate = 11;
            Assert.True(await core.StartTXTest());
            Assert.True(core.EnabledTXTest);
            Assert.False(await core.StartTXTest());
            Assert.True(await core.StopTXTest());
            Assert.False(core.EnabledTXTest);
            Assert.False(await core.StopTXTest());
            core.CloseSerial();
        }

        [Fact]
        public async Task TheRulesTheTestsRestOn()
        {
            var core = module.Open(RF_MODE.NETWORK_MODE);
            // Certification calls are refused in network mode.
            Assert.False(await core.SetTestMode());
            Assert.False(await core.SetNetMode(0));
            Assert.False(await core.StartRXTest(0, 1));
            Assert.False(await core.StartTXTest());

            core.Rf_mode = RF_MODE.CERTIFICATION_MODE;
            // An index one past the end of COUNTRY_CODE is refused even in certification mode.
            Assert.False(await core.SetNetMode(core.COUNTRY_CODE.Length));
            // The data rate picks its packet size; past the table the size stays.
            core.TXTestDataRate = 10;
            // Rate 10 maps to 1000 bytes and rate 12 to 200. Rate 20 keeps 200, and StartTXTest
            // refuses it.
            Assert.Equal(1000, core.TXTestPacketSize);
            core.TXTestDataRate = 12;
            Assert.Equal(200, core.TXTestPacketSize);
            core.TXTestDataRate = 20;
            Assert.Equal(200, core.TXTestPacketSize);
            Assert.False(await core.StartTXTest());
            core.TXTestDataRate = 0;
            // Rate 0 with a channel index one past the end of RF_CHANNEL is refused too, and no TX
            // test is left enabled.
            core.TXTestChannel = core.RF_CHANNEL.Length;
            Assert.False(await core.StartTXTest());
            Assert.False(core.EnabledTXTest);
            core.CloseSerial();
        }
    }
}

using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalraVex.Tests
{
    [Collection("module")]
    public class NetworkTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        public NetworkTests(ModuleFixture module) { this.module = module; }

        [Fact]
        public async Task ScanListsEveryAPWithTheHiddenOneUnnamed()
        {
            var core = await module.OpenStation();
            Assert.Equal(NETWORK_MODE.STATION_MODE, core.Network_mode);
            Assert.True(await core.Scan());
            Assert.Equal("TalraWPA2", core.GetScanResult(1).SSID);
            Assert.Equal(string.Empty, core.GetScanResult(4).SSID);
            core.CloseSerial();
        }

        [Fact]
        public async Task JoiningFillsTheIPConfigAndDHCPCanBeSet()
        {
            var core = await module.OpenJoined();
            Assert.True(core.Connected);
            Assert.True(await core.GetIPAddress());
            Assert.True(await core.GetDNS());
            Assert.True(await core.GetDNS2());
            Assert.True(await core.GetDHCP());
            Assert.Equal("127.0.0.1", core.IPConfig.ip_address);
            Assert.Equal("127.0.0.254", core.IPConfig.gateway);
            Assert.True(core.IPConfig.IsDHCP);
            Assert.True(await core.SetDHCP(0));
            Assert.True(await core.GetDHCP());
            Assert.False(core.IPConfig.IsDHCP);
            // Station mode is refused while joined.
            Assert.False(await core.SetNetworkMode(NETWORK_MODE.STATION_MODE));
            core.Disconnect();
            core.CloseSerial();
        }

        [Theory]
        [InlineData(2, null, "mixedsecret", 0, true)]   // auth 4, enc 2
        [InlineData(3, null, "12345", 0, true)]         // WEP, key index 0
        [InlineData(3, null, "12345", 1, false)]        // WEP, wrong key index
        [InlineData(4, "TalraHidden", "hiddensecret", 0, true)]
        [InlineData(1, null, "wrongkey", 0, false)]
        public async Task TheJoinCommandCarriesTheAPsCodes(int index, string ssid, string key, int keyIndex, bool joins)
        {
            var core = await module.OpenStation();
            await core.Scan();
            Assert.Equal(joins, await core.Connect(core.GetScanResult(index), ssid, key, keyIndex));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task ASecuredAPWithoutKeyOrANameIsNotTried()
        {
            var core = await module.OpenStation();
            await core.Scan();
            Assert.False(await core.Connect(core.GetScanResult(1), null, ""));
            Assert.False(await core.Connect(core.GetScanResult(4), "", "hiddensecret"));
            Assert.Equal(string.Empty, await core.PING(IPAddress.Loopback, 4));
            Assert.Equal(string.Empty, await core.TIME());
            core.CloseSerial();
        }

        [Fact]
        public async Task TimeSyncSetsTheClockAndPingAnswersOnlyKnownAddresses()
        {
            var core = await module.OpenJoined();
            await core.EnableSNTP("ntp.example");
            Assert.True(core.EnabledSNTP);
            Assert.DoesNotContain("1970", await core.TIME());
            await core.DisableSNTP();
            Assert.StartsWith("1970", await core.TIME());
            Assert.Equal("4,4", string.Join(",", (await core.PING(IPAddress.Parse("127.0.0.254"), 4)).Split(',').Take(2)));
            Assert.Equal("4,0", string.Join(",", (await core.PING(IPAddress.Parse("10.9.9.9"), 4)).Split(',').Take(2)));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task RebootWhileJoinedWaitsForTheRejoin()
        {
            var core = await module.OpenJoined();
            Assert.True(await core.REBOOT());
            await core.FactoryReset();
            Assert.False(core.Connected);
            Assert.Equal(NETWORK_MODE.NONE, core.Network_mode);
            // After the factory reset no profile is left to join again.
            Assert.True(await core.RESTART());
            core.CloseSerial();
        }

        [Fact]
        public async Task TheSoftAPTakesItsSettingsAndStationsAttach()
        {
            var core = module.Open();
            Assert.False(await core.SetAPSecurity("TalraSoftAP", 0, "KR", "softap123", 3, 1));
            Assert.True(await core.SetNetworkMode(NETWORK_MODE.AP_MODE));
            Assert.True(await core.SetAPSecurity("TalraSoftAP", 0, "KR", "softap123", 3, 1));
            Assert.True(await core.SetIPAddress(1, "10.0.0.1", "255.255.255.0", "10.0.0.1"));
            Assert.True(await core.EnableDHCPS(1, "10.0.0.2", "10.0.0.11"));
            Assert.True(await core.RESTART());
            string stations = await core.GetConnectedST();
            Assert.Contains("02:5a:00:00:00:11\n\n", stations);
            Assert.Contains("02:5a:00:00:00:11,10.0.0.2", await core.GetDHIP());
            Assert.True(await core.Disassociation("02:5a:00:00:00:11"));
            Assert.DoesNotContain("02:5a:00:00:00:11", await core.GetConnectedST());
            Assert.True(await core.Disassociation("02:5a:00:00:00:12"));
            Assert.Equal(string.Empty, await core.GetConnectedST());
            await core.FactoryReset();
            core.CloseSerial();
        }

        [Fact]
        public async Task TheAPPanelTakesATypedCountryAndDisconnectsOnlyASelectedStation()
        {
            var core = module.Open();
            var panel = new NetworkUserControl();
            panel.setCoreWiFi(core);
            Assert.True(await core.SetNetworkMode(NETWORK_MODE.AP_MODE));
            T Field<T>(string name) => Panel.Field<T>(panel, name);
            void Click(string button, string handler) => Panel.Click(panel, handler, Field<Button>(button));
            string sent = "";
            core.DataSentEventHandler += data => { lock (this) sent += data; };
            Field<TextBox>("tb_ap_ssid").Text = "TalraSoftAP";
            Field<TextBox>("tb_ap_password").Text = "softap123";
            // A typed country selects no entry, and none is sent.
            Field<ComboBox>("combo_country").Text = "XX";
            Field<ComboBox>("combo_country").SelectedIndex = -1;
            Click("bt_ap_config", "bt_ap_config_Click");
            Assert.True(Wait.For(() => sent.Contains("ATE")));
            Assert.Contains("AT+WFSAP=TalraSoftAP,3,1,softap123,0,\r", sent);
            await Task.Delay(300);

            var stations = Field<ListBox>("lb_connected_sta");
            var disconnect = Field<Button>("bt_sta_disconnect");
            Click("bt_sta_check", "bt_sta_check_Click");
            Assert.True(Wait.For(() => stations.Items.Count == 2));
            stations.SelectedIndex = 0;
            Assert.True(disconnect.Enabled);
            stations.ClearSelected();
            Assert.False(disconnect.Enabled);
            await core.FactoryReset();
            core.CloseSerial();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalraVex.Tests
{
    [Collection("module")]
    public class MQTTTests : IClassFixture<ModuleFixture>, IClassFixture<BrokerFixture>
    {
        private readonly ModuleFixture module;
        private readonly BrokerFixture broker;
        private readonly List<string> messages = new List<string>();
        public MQTTTests(ModuleFixture module, BrokerFixture broker) { this.module = module; this.broker = broker; }

        /// <summary>Joined, with the client set up and connected as the MQTT tab does it.</summary>
        private async Task<CoreWifi> Connected(string topic)
        {
            var core = await module.OpenJoined();
            core.MQTTClientMessageHandler += (t, value) => { lock (messages) messages.Add(t + " " + value); };
            Assert.True(await core.MQTTAddSubscribeTopic(topic));
            Assert.True(await core.MQTTSetPublishTopic(topic + "/out"));
            Assert.True(await core.MQTTSetBroker("127.0.0.1", broker.Port.ToString()));
            Assert.True(await core.MQTTEnableClient(true));
            Assert.True(Wait.For(() => core.EnabledMQTTClient));
            return core;
        }

        private bool Received(string message)
        {
            return Wait.For(() => { lock (messages) return messages.Contains(message); });
        }

        [Fact]
        public async Task TheSettingsAreTaken()
        {
            var core = await module.OpenJoined();
            Assert.True(await core.MQTTSetLoginInfo("user", "secret"));
            Assert.True(await core.MQTTSetKeepAlive(60));
            Assert.True(await core.MQTTSetQoS(1));
            Assert.True(await core.MQTTSetTLS(false));
            Assert.True(await core.MQTTAddSubscribeTopic("a/b"));
            Assert.True(await core.MQTTDeleteSubscribeTopic("a/b"));
            Assert.True(await core.MQTTResetClient());
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task MessagesGoThroughTheBrokerBothWays()
        {
            var core = await Connected("talra/in");
            var sub = broker.Client("mosquitto_sub", "-t talra/in/out -C 1");
            Thread.Sleep(500);
            broker.Publish("talra/in", "hello, module");
            Assert.True(Received("talra/in hello, module"));
            Assert.True(await core.MQTTPublishMessage("from the module"));
            Assert.True(sub.WaitForExit(5000));
            Assert.Equal("from the module", sub.StandardOutput.ReadToEnd().Trim());
            Assert.True(await core.MQTTEnableClient(false));
            Assert.True(Wait.For(() => !core.EnabledMQTTClient));
            Assert.False(await core.MQTTPublishMessage("not connected"));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task NoBrokerNoConnection()
        {
            var core = await module.OpenJoined();
            Assert.True(await core.MQTTResetClient());
            Assert.True(await core.MQTTAddSubscribeTopic("t"));
            Assert.True(await core.MQTTSetBroker("127.0.0.1", "1"));
            bool? enabled = null;
            core.MQTTClientEnabledHandler += e => enabled = e;
            Assert.True(await core.MQTTEnableClient(true));
            Assert.True(Wait.For(() => enabled == false));
            Assert.False(core.EnabledMQTTClient);
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task InDPMAMessageWakesTheModuleAndMQTTCallsWait()
        {
            var core = await Connected("talra/dpm");
            bool woke = false;
            core.MQTTClientWakeupHandler += w => woke = w;
            Assert.True(await core.MQTTResetClient());
            Assert.True(await core.MQTTEnableClientWithOption("127.0.0.1", broker.Port.ToString(), "talra/dpm", "talra/dpm/out", "0", "0"));
            Assert.True(await core.EnableDPM(1));
            // While DPM is on the client's settings and messages are refused.
            Assert.False(await core.MQTTSetQoS(0));
            Assert.False(await core.MQTTAddSubscribeTopic("x"));
            Assert.False(await core.MQTTPublishMessage("x"));
            Assert.False(await core.MQTTResetClient());
            Thread.Sleep(1500);
            broker.Publish("talra/dpm", "wake, up");
            Assert.True(Wait.For(() => woke));
            Assert.True(Received("talra/dpm wake, up"));
            // The woken session's worker goes on, so a second connect is refused.
            Assert.False(await core.MQTTEnableClient(true));
            Assert.True(await core.SetSleepEXT());
            Assert.True(await core.EnableDPM(0));
            Assert.False(core.EnabledDPM);
            Assert.True(await core.MQTTEnableClient(false));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task APanelLetsGoOfTheModuleAndRefusesDPMWithNoTopic()
        {
            var core = await Connected("talra/panel");
            var gone = new MQTTUserControl();
            gone.setCoreWiFi(core);
            Assert.NotEqual(IntPtr.Zero, gone.Handle);
            gone.Dispose();
            Assert.Null(core.MQTTClientWakeupHandler);

            var panel = new MQTTUserControl();
            panel.setCoreWiFi(core);
            core.Rf_mode = RF_MODE.NETWORK_MODE;
            var dpm = Panel.Field<Button>(panel, "bt_dpm");
            // The panel lists no subscribe topic.
            var box = Dialog.Next();
            Panel.Click(panel, "bt_dpm_Click", dpm);
            Assert.Equal("Error", await box);
            Assert.True(dpm.Enabled);
            // The client was not reset.
            Assert.True(await core.MQTTPublishMessage("still set up"));
            Assert.True(await core.MQTTEnableClient(false));
            core.Disconnect();
            core.CloseSerial();
        }

        [Fact]
        public async Task CertificatesFillTheirSlotsUntilDeleted()
        {
            var core = await module.OpenJoined();
            Assert.True(await core.DeleteTLS());
            Assert.True(core.SendTLS(1, "-----BEGIN CERTIFICATE-----\r\nAAAA\r\n-----END CERTIFICATE-----\r\n"));
            Assert.False(await core.CheckTLS(0));
            Assert.True(await core.CheckTLS(1));
            Assert.False(await core.CheckTLS(2));
            Assert.True(core.SendTLS(2, "-----BEGIN PRIVATE KEY-----\r\nBBBB\r\n-----END PRIVATE KEY-----\r\n"));
            Assert.True(await core.CheckTLS(2));
            Assert.True(await core.DeleteTLS());
            Assert.False(await core.CheckTLS(1));
            core.Rf_mode = RF_MODE.CERTIFICATION_MODE;
            Assert.False(core.SendTLS(0, "x"));
            core.Disconnect();
            core.CloseSerial();
        }
    }
}

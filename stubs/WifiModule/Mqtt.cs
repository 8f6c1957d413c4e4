// Part of the Wi-Fi module stand-in (see Program.cs): the module's MQTT client, a real client
// (MQTTnet) of the broker the host names, and the TLS certificate slots.
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MQTTnet;
using MQTTnet.Protocol;

namespace WifiModule;

sealed partial class Module
{
    string brokerIp, brokerPort, pubTopic, mqttId, mqttPassword;
    int keepAlive, qos;
    bool mqttTls;
    readonly List<string> subTopics = new List<string>();
    IMqttClient mqtt;
    bool mqttClosing;
    /// <summary>Slots 0 root CA, 1 certificate, 2 private key.</summary>
    readonly string[] certificates = new string[3];

    bool Mqtt(string name, string arg, string[] args)
    {
        switch (name)
        {
            case "AT+NWMQBR": brokerIp = args[0]; brokerPort = args[1]; Ok(); return true;
            case "AT+NWMQTP": pubTopic = arg; Ok(); return true;
            case "AT+NWMQLI":
                mqttId = args[0];
                mqttPassword = args.Length > 1 ? string.Join(",", args[1..]) : null;
                Ok();
                return true;
            case "AT+NWMQPING": keepAlive = int.Parse(arg); Ok(); return true;
            case "AT+NWMQQOS": qos = int.Parse(arg); Ok(); return true;
            case "AT+NWMQTLS": mqttTls = arg == "1"; Ok(); return true;
            case "AT+NWMQATS":
                if (!subTopics.Contains(arg)) subTopics.Add(arg);
                if (mqtt?.IsConnected == true) Subscribe(arg);
                Ok();
                return true;
            case "AT+NWMQDTS":
                subTopics.Remove(arg);
                if (mqtt?.IsConnected == true)
                    mqtt.UnsubscribeAsync(new MqttClientUnsubscribeOptionsBuilder().WithTopicFilter(arg).Build()).Wait(5000);
                Ok();
                return true;
            case "AT+NWMQCL":
                Ok();
                if (arg == "1")
                {
                    Task.Run(() =>
                    {
                        bool up = MqttConnect();
                        Later(1000, () => Unsolicited("+NWMQCL:" + (up ? 1 : 0)));
                    });
                }
                else
                {
                    MqttDisconnect();
                    Later(1000, () => Unsolicited("+NWMQCL:0"));
                }
                return true;
            case "AT+NWMQMSG":
                if (mqtt?.IsConnected != true || pubTopic == null) { Error(); return true; }
                string text = arg.Length > 1 && arg[0] == '\'' && arg[^1] == '\'' ? arg[1..^1] : arg;
                mqtt.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(pubTopic).WithPayload(text)
                    .WithQualityOfServiceLevel((MqttQualityOfServiceLevel)qos).Build()).Wait(5000);
                Ok();
                return true;
            case "AT+NWMQDEL":
                MqttDisconnect();
                FactoryResetMqtt();
                Ok();
                return true;
            case "AT+NWMQTT":
                // <ip>,<port>,<sub>,<pub>,<qos>,<tls>[,<id>,<pw>]: all stored, then connected
                brokerIp = args[0]; brokerPort = args[1];
                subTopics.Clear(); subTopics.Add(args[2]);
                pubTopic = args[3]; qos = int.Parse(args[4]); mqttTls = args[5] == "1";
                mqttId = args.Length > 7 ? args[6] : null;
                mqttPassword = args.Length > 7 ? string.Join(",", args[7..]) : null;
                MqttDisconnect();
                bool connected = MqttConnect();
                Reply("\r\n+NWMQCL:" + (connected ? 1 : 0) + "\r\n\r\nDONE\r\n");
                return true;
            case "AT+NWCCRT":
                Ok("+NWCCRT:" + ((certificates[0] != null ? 4 : 0) | (certificates[1] != null ? 2 : 0) | (certificates[2] != null ? 1 : 0)));
                return true;
            case "AT+NWDCRT": Array.Clear(certificates); Ok(); return true;
        }
        return false;
    }

    /// <summary>ESC frame C: a certificate for a slot; no reply.</summary>
    public void StoreCertificate(string slot, string text)
    {
        lock (gate)
        {
            if (int.TryParse(slot, out int i) && i >= 0 && i < certificates.Length)
                certificates[i] = text.Trim();
        }
    }

    bool MqttConnect()
    {
        if (brokerIp == null || !int.TryParse(brokerPort, out int port)) return false;
        var options = new MqttClientOptionsBuilder().WithTcpServer(brokerIp, port)
            .WithKeepAlivePeriod(TimeSpan.FromSeconds(keepAlive)).WithTimeout(TimeSpan.FromSeconds(5));
        if (mqttId != null) options.WithCredentials(mqttId, mqttPassword ?? "");
        if (mqttTls)
        {
            // Only the root CA in slot 0 is used; the certificate and private key in slots 1 and 2
            // are never presented to the broker.
            if (certificates[0] == null) return false;
            var ca = X509Certificate2.CreateFromPem(certificates[0]);
            options.WithTlsOptions(o => o.UseTls(true).WithTargetHost(brokerIp)
                .WithCertificateValidationHandler(e => TrustedByRootCA(e.Certificate, ca)));
        }
        var c = new MqttClientFactory().CreateMqttClient();
        c.ApplicationMessageReceivedAsync += e =>
        {
            string value = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            Event(string.Format("+NWMQMSG:{0},{1},{2}", value, e.ApplicationMessage.Topic, value.Length));
            return Task.CompletedTask;
        };
        c.DisconnectedAsync += e =>
        {
            if (!mqttClosing && e.ClientWasConnected) Event("+NWMQCL:0");
            return Task.CompletedTask;
        };
        try
        {
            mqttClosing = false;
            c.ConnectAsync(options.Build()).Wait();
            mqtt = c;
            foreach (string topic in subTopics) Subscribe(topic);
            return true;
        }
        catch (AggregateException e)
        {
            Line.Log("--", "MQTT: " + e.InnerException?.Message);
            c.Dispose();
            return false;
        }
    }

    /// <summary>The broker's chain must end at the root CA uploaded in slot 0.</summary>
    static bool TrustedByRootCA(X509Certificate certificate, X509Certificate2 ca)
    {
        using var chain = new X509Chain();
        chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        chain.ChainPolicy.CustomTrustStore.Add(ca);
        chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        return chain.Build(new X509Certificate2(certificate));
    }

    void Subscribe(string topic)
    {
        mqtt.SubscribeAsync(new MqttClientSubscribeOptionsBuilder()
            .WithTopicFilter(topic, (MqttQualityOfServiceLevel)qos).Build()).Wait(5000);
    }

    void MqttDisconnect()
    {
        var c = mqtt;
        mqtt = null;
        if (c == null) return;
        mqttClosing = true;
        try { c.DisconnectAsync().Wait(5000); } catch (AggregateException) { }
        c.Dispose();
    }

    void FactoryResetMqtt()
    {
        MqttDisconnect();
        brokerIp = brokerPort = pubTopic = mqttId = mqttPassword = null;
        keepAlive = 60; qos = 0; mqttTls = false;
        subTopics.Clear();
    }
}

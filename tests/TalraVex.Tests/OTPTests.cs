/*
 * Exercises a module's OTP memory over the serial link. It checks raw reads and writes,
 * crystal-offset writes and MAC burns through CoreWifi, then drives OTPUserControl by passing its
 * write-handler names to Panel.Click. Every class draws its connection from the shared
 * ModuleFixture and closes the port at the end of each test. The panel tests type a value, click
 * the matching write handler, then re-read the whole OTP area before checking what the boxes show.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace TalraVex.Tests
{
    /// <summary>
    /// Placing the class in the "module" collection makes xUnit run these tests one after another
    /// with the other module classes, never in parallel with them.
    /// </summary>
    [Collection("module")]
    public class OTPTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        public OTPTests(ModuleFixture module) { this.module = module; }

        [Fact]
        public async Task AFreshModuleHasBlankOTPSlots()
        {
            var core = module.Open();
            Assert.True(await core.ReadOTPMemory());
            // An unwritten slot must hold only zeros, two hex digits for each byte of its length.
            // A 6-byte slot, for example, is expected as twelve zeros.
            var items = core.GetOTPMemory();
            // The slice keeps the length*2 hex digits before the seven-character OK trailer.
            Assert.All(items, item => Assert.Equal(new string('0', item.length * 2), item.value));
            core.CloseSerial();
        }

        [Fact]
        public async Task RawOTPWritesReadBackAndTheCrystalOffsetIsTried()
        {
            var core = module.Open();
            // This writes the two bytes given as "ABCD" at offset 0x500. The read of 2 bytes from
            // the same offset must end with those digits followed by the OK trailer.
            Assert.Contains("\nOK", core.ExecuteCommand(ATCMD.UOTPWRASC(0x500, 2, "ABCD")));
            Assert.EndsWith("ABCD\n\r\nOK\r\n", await core.ReadOTP(0x500, 2));
            // The offset written as "1A" must come back first in the XTALRD reply, ahead of its OK
            // line.
            Assert.Contains("\nOK", core.ExecuteCommand(ATCMD.XTALWR("1A")));
            Assert.StartsWith("1A\r\nOK", core.ExecuteCommand(ATCMD.XTALRD));
            core.CloseSerial();
        }

        [Fact]
        public async Task MACsBurnIntoTheNextSlotAndAMalformedOneIsRefused()
        {
            var core = module.Open();
            // A five-group MAC is refused with an ERROR: reply and takes up no slot.
            Assert.Contains("ERROR:", await core.ExecuteCommandAsync(ATCMD.WFOTP("00:11:22:33:44")));
            Assert.Contains("\nOK", await core.ExecuteCommandAsync(ATCMD.WFOTP("02:00:00:00:00:01")));
            Assert.Contains("\nOK", await core.ExecuteCommandAsync(ATCMD.WFOTP("02:00:00:00:00:02")));
            Assert.True(await core.ReadOTPMemory());
            var items = core.GetOTPMemory();
            // Each burned MAC lands in the next free slot with its colons removed, so
            // 02:00:00:00:00:01 reads back as 020000000001. The first two valid writes fill items
            // 9 and 10, and item 11 stays blank.
            Assert.Equal("020000000001", items[9].value);
            Assert.Equal("020000000002", items[10].value);
            Assert.Equal("000000000000", items[11].value);
            core.CloseSerial();
        }
    }

    [Collection("module")]
    public class OTPPanelTests : IClassFixture<ModuleFixture>
    {
        private readonly ModuleFixture module;
        public OTPPanelTests(ModuleFixture module) { this.module = module; }

        private static void Click(object o, string handler)
        {
            // After every click the test pauses for a fixed 200 ms before it goes on.
            Panel.Click(o, handler, null);
            Thread.Sleep(200);
        }

        /// <summary>Ticks OTP Enable again, so the panel reads the module's OTP memory anew.</summary>
        private static void Reread(OTPUserControl panel)
        {
            var enable = Panel.Field<CheckBox>(panel, "cb_otp_enable");
            enable.Checked = false;
            // Clearing the first MAC box before the read means any text found there later comes
            // from the new read and not from earlier input.
            Panel.Field<TextBox>(panel, "tb_mac_1st").Text = "";
            enable.Checked = true;
            // The power calibration group turning enabled is taken as the sign that the read has
            // finished.
            Assert.True(Wait.For(() => Panel.Field<GroupBox>(panel, "gb_power_cal").Enabled));
        }

        [Fact]
        public void WrittenCalibrationAndMACsReadBackAsEntered()
        {
            var panel = new OTPUserControl();
            var core = module.Open(RF_MODE.NETWORK_MODE, c => panel.setCoreWiFi(c, null));
            Reread(panel);
            // On a blank module every first-slot box must be open for input.
            foreach (var box in new[] { "tb_temp_1st", "tb_pow_1st", "tb_freq_1st", "tb_mac_1st" })
                Assert.True(Panel.Field<TextBox>(panel, box).Enabled, box);

            // Each first write burns slot 1, each second write slot 2.
            Panel.Field<TextBox>(panel, "tb_temp_1st").Text = "5";
            Click(panel, "bt_temp_write_Click");
            Panel.Field<TextBox>(panel, "tb_temp_2nd").Text = "-5";
            Click(panel, "bt_temp_write_Click");
            Panel.Field<TextBox>(panel, "tb_pow_1st").Text = "1.6";
            Click(panel, "bt_pow_write_Click");
            Panel.Field<TextBox>(panel, "tb_freq_1st").Text = "1A";
            Click(panel, "bt_freq_write_Click");
            Panel.Field<TextBox>(panel, "tb_mac_1st").Text = "02:00:00:00:00:0A";
            Click(panel, "bt_mac_write_Click");
            Reread(panel);

            Assert.Equal("5", Panel.Field<TextBox>(panel, "tb_temp_1st").Text);
            Assert.Equal("-5", Panel.Field<TextBox>(panel, "tb_temp_2nd").Text);
            Assert.Equal("1.6", Panel.Field<TextBox>(panel, "tb_pow_1st").Text);
            // Only the first power slot was written, so the second one stays empty and still
            // accepts input.
            Assert.Equal("", Panel.Field<TextBox>(panel, "tb_pow_2nd").Text);
            Assert.True(Panel.Field<TextBox>(panel, "tb_pow_2nd").Enabled);
            // The crystal offset is typed in hex and shown in decimal.
            Assert.Equal("26", Panel.Field<TextBox>(panel, "tb_freq_1st").Text);
            Assert.Equal("02:00:00:00:00:0A", Panel.Field<TextBox>(panel, "tb_mac_1st").Text);
            Assert.True(Panel.Field<TextBox>(panel, "tb_mac_2nd").Enabled);

            // Writing a second value after the first one fills the second slot, and it reads back
            // unchanged.
            Panel.Field<TextBox>(panel, "tb_pow_2nd").Text = "2.2";
            Click(panel, "bt_pow_write_Click");
            Reread(panel);
            Assert.Equal("2.2", Panel.Field<TextBox>(panel, "tb_pow_2nd").Text);
            core.CloseSerial();
        }
    }
}

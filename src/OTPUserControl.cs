/*
 * Provides a panel for reading and programming the device's OTP memory through a CoreWifi
 * connection. setCoreWiFi attaches the connection, and its port open/close events enable or
 * disable the panel. Ticking OTP Enable calls ReadOTPMemory and then fills the power, temperature,
 * frequency-offset and MAC sections from fixed indexes of the OTPItem array returned by
 * GetOTPMemory. Each section keeps an int flag field marking which of its slots are still blank.
 * Its Write handler uses those flags in order, first slot then second, and sends commands built by
 * ATCMD. A separate section reads or writes raw hex at any typed address and length.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using TalraVex.Classes;

namespace TalraVex
{
  public partial class OTPUserControl : UserControl
  {
    /// <summary>
    /// Set only by setCoreWiFi. The checkbox handler returns early while it is null, and the other
    /// handlers either check it or dereference it.
    /// </summary>
    private CoreWifi _coreWiFi = null;
    private ConsoleForm _console;

    /// <summary>
    /// Blank-slot flags for the two power slots. Bit 0 (value 1) marks the first slot blank and bit
    /// 1 (value 2) the second. With 3, Test and Write use the first text box; with 2 they use the
    /// second; any other value makes them return.
    /// </summary>
    private int otp_en_pow = 0;
    /// <summary>
    /// Same 1/2 bit scheme for the frequency-offset slots, OTP items 8 and 13.
    /// </summary>
    private int otp_en_freq = 0;
    /// <summary>
    /// Same 1/2 bit scheme for the temperature slots, OTP items 0 and 4.
    /// </summary>
    private int otp_en_temp = 0;
    /// <summary>
    /// MAC slot flag. The value 1, 0x10, 0x100 or 0x1000 names the single blank MAC slot (items 9
    /// to 12) that bt_mac_write fills next; 0 means no slot is writable.
    /// </summary>
    private int otp_en_mac = 0;

    public OTPUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Until this is called the checkbox handler does nothing. The panel stays disabled until a
    /// port event reports the port open.
    /// </summary>
    internal void setCoreWiFi(CoreWifi coreWiFi, ConsoleForm console)
    {
      _console = console;
      _coreWiFi = coreWiFi;
      _coreWiFi.PortEventHandler += new OnPortEventHandler(PortEventHandler);
    }

    /// <summary>
    /// Clearing the checkbox when the port closes raises cb_otp_enable_CheckedChanged, which turns
    /// off the calibration buttons and group boxes. A reopened port therefore starts with OTP
    /// editing off.
    /// </summary>
    private void PortEventHandler(bool isOpen)
    {
      this.panel.Enabled = isOpen;
      this.cb_otp_enable.Enabled = isOpen;
      if(isOpen == false)
      {
        this.cb_otp_enable.Checked = false;
      }
    }

    private async void cb_otp_enable_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox cb = (CheckBox)sender;

      if(  _coreWiFi == null)
      {
        return;
      }

      // Every action button is first set from the checkbox. The do_update_* calls below may then
      // disable some Write buttons again for sections with no blank slot, so this order must be
      // kept.
      bt_pow_test.Enabled = cb.Checked;
      bt_pow_write.Enabled = cb.Checked;
      bt_temp_write.Enabled = cb.Checked;
      bt_freq_test.Enabled = cb.Checked;
      bt_freq_write.Enabled = cb.Checked;
      bt_mac_write.Enabled = cb.Checked;

      bt_freq_cal_read.Enabled = cb.Checked;

      if (cb.Checked == true)
      {
        // On a successful read each section is refreshed from the item array. On failure, setting
        // Checked to false re-enters this handler, which turns the buttons off; the group boxes
        // below then follow the cleared box.
        if( await _coreWiFi.ReadOTPMemory() == true)
        {
          do_update_temp_cal();
          do_update_pow_cal();
          do_update_freq_cal();
          // For this chip ID the MAC section is not refreshed. Its boxes keep their earlier state
          // (empty and disabled from the designer), and otp_en_mac keeps its earlier value.
          if(_coreWiFi.ChipID != "FC9050")
          {
            do_update_mac_setup();
          }
        }
        else
        {
          MessageBox.Show("Failed to read the contents of the OTP memory!", "Error",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
          cb.Checked = false;
        }
      }
      // Group boxes need both the checkbox and an open port, so a failed read or a closed port
      // leaves every section disabled.
      gb_power_cal.Enabled = cb.Checked && _coreWiFi.IsOpen;
      gb_temp_cal.Enabled = cb.Checked && _coreWiFi.IsOpen;
      gb_offset_cal.Enabled = cb.Checked && _coreWiFi.IsOpen;
      gb_mac_address_setup.Enabled = cb.Checked && _coreWiFi.IsOpen;
      gb_otp_op.Enabled = cb.Checked && _coreWiFi.IsOpen;
    }

    /// <summary>
    /// Shows the four MAC slots (items 9 to 12) in order and stops at the first blank one. That
    /// slot's box is enabled and its flag set; later boxes stay empty and disabled. With all four
    /// written, otp_en_mac stays 0 and Write does nothing.
    /// </summary>
    void do_update_mac_setup()
    {
      otp_en_mac = 0;
      tb_mac_1st.Text = string.Empty;
      tb_mac_2nd.Text = string.Empty;
      tb_mac_3rd.Text = string.Empty;
      tb_mac_4th.Text = string.Empty;

      tb_mac_1st.Enabled = false;
      tb_mac_2nd.Enabled = false;
      tb_mac_3rd.Enabled = false;
      tb_mac_4th.Enabled = false;

      OTPItem[] items = _coreWiFi.GetOTPMemory();

      // With an empty array the section stays as cleared and disabled above.
      if(items.Length != 0)
      {
        string val = get_mac_address(items[9].value);

        if (val == string.Empty)
        {
          tb_mac_1st.Enabled = true;
          otp_en_mac += 1;
          return;
        }
        else
        {
          tb_mac_1st.Text = val;
        }

        val = get_mac_address(items[10].value);

        if (val == string.Empty)
        {
          tb_mac_2nd.Enabled = true;
          otp_en_mac += 0x10;
          return;
        }
        else
        {
          tb_mac_2nd.Text = val;
        }

        val = get_mac_address(items[11].value);

        if (val == string.Empty)
        {
          tb_mac_3rd.Enabled = true;
          otp_en_mac += 0x100;
          return;
        }
        else
        {
          tb_mac_3rd.Text = val;
        }

        val = get_mac_address(items[12].value);

        if (val == string.Empty)
        {
          tb_mac_4th.Enabled = true;
          otp_en_mac += 0x1000;
          return;
        }
        else
        {
          tb_mac_4th.Text = val;
        }
      }
    }

    /// <summary>
    /// Turns a 12-digit hex slot value into colon form, or into the empty string when the slot is
    /// all zeros, which callers treat as blank. Colons are inserted from the right so each earlier
    /// index stays valid: "a1b2c3d4e5f6" becomes "A1:B2:C3:D4:E5:F6".
    /// </summary>
    String get_mac_address(string value)
    {
      if (value == "000000000000")
      {
        return string.Empty;
      }

      return value.Insert(10, ":").Insert(8, ":").Insert(6, ":").
                 Insert(4, ":").Insert(2, ":").ToUpper();
    }

    /// <summary>
    /// Reads the frequency-offset slots, items 8 and 13, as hex. A zero slot is blank: its box and
    /// the Write button are enabled and its flag is set. A written slot is shown in decimal, so a
    /// stored "1A" appears as 26.
    /// </summary>
    void do_update_freq_cal()
    {
      otp_en_freq = 0;

      tb_freq_1st.Enabled = false;
      tb_freq_2nd.Enabled = false;

      bt_freq_write.Enabled = false;

      OTPItem[] items = _coreWiFi.GetOTPMemory();

      if (items.Length != 0)
      {
        string val = string.Empty;
        int _value = int.Parse(items[8].value, System.Globalization.NumberStyles.HexNumber);
        if (_value == 0)
        {
          tb_freq_1st.Enabled = true;
          bt_freq_write.Enabled = true;
          otp_en_freq += 1;
        }
        else
        {
          val = _value.ToString();
        }
        tb_freq_1st.Text = val;

        val = string.Empty;
        _value = int.Parse(items[13].value, System.Globalization.NumberStyles.HexNumber);
        if (_value == 0)
        {
          tb_freq_2nd.Enabled = true;
          bt_freq_write.Enabled = true;
          otp_en_freq += (1 << 1);
        }
        else
        {
          val = _value.ToString();
          // A written second slot clears the whole flag, including a first-slot bit set above.
          // Test and Write then both return without acting.
          otp_en_freq = 0;
        }
        tb_freq_2nd.Text = val;
      }
    }

    /// <summary>
    /// Decodes each power slot as fine plus coarse steps. The fine count is the high nibble of item
    /// 1 (or 5), at -0.2 each. The coarse byte in item 2 (or 6) is offset by 64: above 64 it adds
    /// (v-64)*0.8, below it adds v*-0.8, and 0 marks the slot blank and enables its box. Example:
    /// item 1 "00" and item 2 "02" give 0 + 2*-0.8 = -1.6.
    /// </summary>
    void do_update_pow_cal()
    {
      otp_en_pow = 0;

      OTPItem[] items = _coreWiFi.GetOTPMemory();

      if (items.Length != 0)
      {
        string val = string.Empty;
        double calc = 0;
        int _value = (int.Parse(items[1].value, System.Globalization.NumberStyles.HexNumber) >> 4);

        if(_value != 0)
        {
          calc = _value * (-0.2);
        }
        else
        {
          calc = 0;
        }

        _value = int.Parse(items[2].value, System.Globalization.NumberStyles.HexNumber);

        if (_value > 64)
        {
          calc += (_value - 64) * (0.8);
        }
        else if(_value != 64)
        {
          if (_value == 0)
          {
            tb_pow_1st.Enabled = true;
            otp_en_pow += 1;
          }
          else
          {
            calc += _value * (-0.8);
          }
        }

        // A total of zero shows as an empty box, the same as a blank slot.
        if (calc != 0)
        {
          val = calc.ToString();
        }

        tb_pow_1st.Text = val;

        val = string.Empty;
        _value = (int.Parse(items[5].value, System.Globalization.NumberStyles.HexNumber) >> 4);
        if (_value != 0)
        {
          calc = _value * (-0.2);
        }
        else
        {
          calc = 0;
        }

        _value = int.Parse(items[6].value, System.Globalization.NumberStyles.HexNumber);
        
        if (_value > 64)
        {
          calc += (_value - 64) * (0.8);
        }
        else if(_value != 64)
        {
          if (_value == 0)
          {
            tb_pow_2nd.Enabled = true;
            otp_en_pow += (1 << 1);
          }
          else
          {
            calc += _value * (-0.8);
          }
        }

        if (calc != 0)
        {
          val = calc.ToString();
        }

        tb_pow_2nd.Text = val;

        // otp_en_pow is 0 or 1 here only when the second power slot is already written, and then
        // writing stays disabled.
        if (otp_en_pow < 2)
        {
          bt_pow_write.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Decodes the temperature slots, items 0 and 4, as a byte offset by 64. Above 64 it shows v-64
    /// (hex "46" = 70 shows 6), 64 shows 0, 1 to 63 show -v ("05" shows -5), and 0 means blank,
    /// which enables that box and sets its flag.
    /// </summary>
    void do_update_temp_cal()
    {
      OTPItem[] items = _coreWiFi.GetOTPMemory();

      if (items.Length != 0)
      {
        int _value = int.Parse(items[0].value, System.Globalization.NumberStyles.HexNumber);
        tb_temp_1st.Enabled = false;
        otp_en_temp = 0;

        String val = String.Empty;
        if (_value > 64)
        {
          val = String.Format("{0}", (_value - 64));
        }
        else if (_value == 64)
        {
          val = "0";
        }
        else if (_value == 0)
        {
          tb_temp_1st.Enabled = true;
          otp_en_temp += 1;
        }
        else
        {
          val = String.Format("{0}", (_value * (-1)));
        }

        tb_temp_1st.Text = val;

        _value = int.Parse(items[4].value, System.Globalization.NumberStyles.HexNumber);
        tb_temp_2nd.Enabled = false;

        val = String.Empty;
        if (_value > 64)
        {
          val = String.Format("{0}", (_value - 64));
        }
        else if (_value == 64)
        {
          val = "0";
        }
        else if (_value == 0)
        {
          tb_temp_2nd.Enabled = true;
          otp_en_temp += (1 << 1);
        }
        else
        {
          val = String.Format("{0}", (_value * (-1)));
        }

        tb_temp_2nd.Text = val;

        // Only a blank second slot (flag 2 or 3) keeps Write enabled.
        if (otp_en_temp < 2)
        {
          bt_temp_write.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Sends the value in the next blank power slot's box through ATCMD.CALWR, leaving flags and
    /// boxes unchanged. The value is split into a coarse count of 0.8 steps and a fine count of 0.2
    /// steps, as in bt_pow_write_Click, but the fine count is not shifted into the high nibble. A
    /// zero or unparsable value sends nothing.
    /// </summary>
    private void bt_pow_test_Click(object sender, EventArgs e)
    {
      float flt = 0.0f;

      if (  otp_en_pow == 3 && 
          tb_pow_1st.Text != string.Empty)
      {
        try
        {
          flt = float.Parse(tb_pow_1st.Text);
        }
        catch (FormatException)
        {
          tb_pow_1st.Text = string.Empty;
          return;
        }
      }
      else if( otp_en_pow == 2 && 
               tb_pow_2nd.Text != string.Empty)
      {
        try
        {
          flt = float.Parse(tb_pow_2nd.Text);
        }
        catch (FormatException)
        {
          tb_pow_2nd.Text = string.Empty;
          return;
        }
      }
      else
      {
        return;
      }

      int val = 0;
      int val2 = 0;
      double cal = 0.8;
      double cal2 = 0.2;

      string val_str = string.Empty;
      string val2_str = string.Empty;

      // For negative input, coarse = floor((|f|+0.19)/0.8) and fine = floor of the remainder over
      // 0.2. For -1.0: 1.19/0.8 gives 1 and (1.19-0.8)/0.2 = 1.95 gives 1, so "01" and "01" mean
      // -0.8 - 0.2.
      if ( flt < 0.0f)
      {
        flt *= -1;
        val = (int)((flt + 0.19) / cal);
        val2 = (int)((flt + 0.19 - (cal * val)) / cal2);
        val_str = val.ToString("X2");
        val2_str = val2.ToString("X2");
      }
      else if (flt > 0.0f)
      {
        // For positive input the coarse count gets the 64 offset, and the fine count takes back
        // the excess in -0.2 steps. For 1.0: 1.61/0.8 gives 2, so coarse is 66 = "42" (+1.6);
        // (1.6-1.0+0.19)/0.2 = 3.95 gives fine 3 (-0.6).
        val = ((int)((flt + 0.61) / cal) + 64);
        val2 = (int)((cal * (val - 64) - flt + 0.19) / cal2);
        val_str = val.ToString("X2");
        val2_str = val2.ToString("X2");
      }
      else
      {
        return;
      }

      if (_coreWiFi != null)
      {
        _coreWiFi.SendCommand(ATCMD.CALWR(val_str, val2_str));
      }
    }

    /// <summary>
    /// Sends the next blank frequency slot's text through ATCMD.XTALWR, parsed as hex and
    /// re-formatted in uppercase without leading zeros ("01a" becomes "1A"). No flag or box
    /// changes.
    /// </summary>
    private void bt_freq_test_Click(object sender, EventArgs e)
    {
      string freq_value = string.Empty;

      if (otp_en_freq == 3)
      {
        freq_value = tb_freq_1st.Text;
      }
      else if (otp_en_freq == 2)
      {
        freq_value = tb_freq_2nd.Text;
      }
      else
      {
        return;
      }

      if (freq_value == string.Empty)
      {
        MessageBox.Show("Please enter the value you want to check!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      try
      {
        int _value = int.Parse(freq_value, System.Globalization.NumberStyles.HexNumber);

        if (_coreWiFi != null)
        {
          _coreWiFi.SendCommand(ATCMD.XTALWR(_value.ToString("X")));
        }
      }
      catch (FormatException)
      {
        MessageBox.Show("Invalid value. Please check the value!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
    }

    /// <summary>
    /// Sends AT+XTALRD. Only when the reply contains "\nOK" is it shown, with the echoed command
    /// and the trailing OK line removed; any other reply leaves the box unchanged.
    /// </summary>
    private async void bt_freq_cal_read_Click(object sender, EventArgs e)
    {
      if(_coreWiFi != null)
      {
        string res = await _coreWiFi.ExecuteCommandAsync("AT+XTALRD\r");
        if (res != String.Empty && res.Contains("\nOK") == true)
        {
          res = res.Replace("AT+XTALRD\r", "");
          tb_freq_cal_read.Text = res.Replace("\r\nOK\r\n", "");
          tb_freq_cal_read.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Writes the next blank power slot. Flag 3 targets item 1 and moves to 2; flag 2 targets item
    /// 5, moves to 0 and disables Write. The flag and box advance as soon as the text parses,
    /// before the zero check and before anything is sent.
    /// </summary>
    private void bt_pow_write_Click(object sender, EventArgs e)
    {
      int enum_val = 0;
      float flt = 0;

      if (otp_en_pow == 3)
      {
        if(tb_pow_1st.Text == String.Empty)
        {
          return;
        }
        try
        {
          flt = float.Parse(tb_pow_1st.Text);
        }
        catch (FormatException)
        {
          tb_pow_1st.Text = string.Empty;
          return;
        }
        enum_val = 1;
        tb_pow_1st.Enabled = false;
        otp_en_pow = 2;
      }
      else if (otp_en_pow == 2)
      {
        if (tb_pow_2nd.Text == String.Empty)
        {
          return;
        }
        try
        {
          flt = float.Parse(tb_pow_2nd.Text);
        }
        catch (FormatException)
        {
          tb_pow_2nd.Text = string.Empty;
          return;
        }
        tb_pow_2nd.Enabled = false;
        this.bt_pow_write.Enabled = false;
        enum_val = 5;
        otp_en_pow = 0;
      }
      else
      {
        return;
      }

      int val = 0;
      int val2 = 0;
      double cal = 0.8;
      double cal2 = 0.2;

      String val_str = string.Empty;
      String val2_str = string.Empty;

      if (flt < 0.0f)
      {
        flt *= -1;
        val = (int)((flt + 0.19) / cal);
        val2 = (int)((flt + 0.19 - (cal * val)) / cal2);
        // Writes store the fine count in the high nibble, matching the >> 4 in do_update_pow_cal:
        // fine 3 becomes 0x30 = "30".
        val2 <<= 4;
        val_str = val.ToString("X2");
        val2_str = val2.ToString("X2");
      }
      else if (flt > 0.0f)
      {
        // Same split as the test path. For 1.0, val is 2 and is stored as 2+64 = "42".
        val = (int)((flt + 0.61) / cal);
        val2 = (int)((cal * val - flt + 0.19) / cal2);
        val2 <<= 4;
        val_str = (val + 64).ToString("X2");
        val2_str = val2.ToString("X2");
      }
      else
      {
        return;
      }

      OTPItem[] items = _coreWiFi.GetOTPMemory();

      if(items.Length != 0)
      {
        // Both strings go to the address and length of item 1 or 5, the item whose high nibble
        // do_update_pow_cal reads as the fine part.
        var item = items[enum_val];

        if (item == null)
        {
          return;
        }

        // A "00" coarse part is not written. The fine part always is, since the coarse write
        // also fills its byte.
        if (val_str != "00")
        {
          // The two coarse digits are repeated, so "42" is sent as "4242".
          val_str = val_str + val_str;
          if (_coreWiFi != null)
          {
            _coreWiFi.SendCommand(ATCMD.UOTPWRASC(item.addr, item.length, val_str));
          }
        }
        if (_coreWiFi != null)
        {
          _coreWiFi.SendCommand(ATCMD.UOTPWRASC(item.addr, item.length, val2_str));
        }
      }
    }

    /// <summary>
    /// Encodes the next blank temperature slot as the reverse of do_update_temp_cal: 6 becomes 64+6
    /// = 70 = "46", and -5 becomes "05". Flag 3 targets item 0 and moves to 2; flag 2 targets item
    /// 4, moves to 0 and disables Write.
    /// </summary>
    private void bt_temp_write_Click(object sender, EventArgs e)
    {
      int val = 0;
      int enum_val = 0;

      if (otp_en_temp == 3)
      {
        if(tb_temp_1st.Text == String.Empty)
        {
          return;
        }
        try
        {
          val = int.Parse(tb_temp_1st.Text);
        }
        catch (FormatException)
        {
          tb_temp_1st.Text = string.Empty;
          return;
        }
        tb_temp_1st.Enabled = false;
        otp_en_temp = 2;
        enum_val = 0;
      }
      else if(otp_en_temp == 2)
      {
        if(tb_temp_2nd.Text == String.Empty)
        {
          return;
        }
        try
        {
          val = int.Parse(tb_temp_2nd.Text);
        }
        catch (FormatException)
        {
          tb_temp_2nd.Text = string.Empty;
          return;
        }
        tb_temp_2nd.Enabled = false;
        bt_temp_write.Enabled = false;
        otp_en_temp = 0;
        enum_val = 4;
      }
      else
      {
        return;
      }

      val = (val * (-1));

      if (val < 0)
      {
        val = 64 - val;
      }

      String val_str = val.ToString("X2");

      // An input of 0 encodes to "00" and is not sent, though the flag and box have already
      // advanced.
      if (val_str != "00")
      {
        OTPItem[] items = _coreWiFi.GetOTPMemory();

        if(items.Length != 0)
        {
          var item = items[enum_val];

          if (item == null)
          {
            return;
          }
          if (_coreWiFi != null)
          {
            _coreWiFi.SendCommand(ATCMD.UOTPWRASC(item.addr, item.length, val_str));
          }
        }
      }

    }

    /// <summary>
    /// Writes the next blank frequency slot: flag 3 sends to item 8 and moves to 2, flag 2 sends to
    /// item 13 and moves to 0. The text is only checked to parse as hex and is then sent exactly as
    /// typed, not re-formatted as in bt_freq_test_Click.
    /// </summary>
    private void bt_freq_write_Click(object sender, EventArgs e)
    {
      string freq_value = string.Empty;

      TextBox txt_box = null;

      int enum_val = 0;

      if (otp_en_freq == 3)
      {
        txt_box = (TextBox)tb_freq_1st;
      }
      else if (otp_en_freq == 2)
      {
        txt_box = (TextBox)tb_freq_2nd;
      }

      if (txt_box == null)
      {
        return;
      }

      freq_value = txt_box.Text;

      if (freq_value == string.Empty)
      {
        MessageBox.Show("Please enter the value you want to write!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      try
      {
       int.Parse(freq_value, System.Globalization.NumberStyles.HexNumber);
      }
      catch (FormatException)
      {
        MessageBox.Show("Invalid value. Please check the value!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // The box is disabled and the flag advanced before the item lookup, so the slot is consumed
      // even when the item array is empty.
      txt_box.Enabled = false;
      if (otp_en_freq == 3)
      {
        enum_val = 8;
        otp_en_freq = 2;
      }
      else if(otp_en_freq == 2)
      {
        enum_val = 13;
        otp_en_freq = 0;
      }

      OTPItem[] items = _coreWiFi.GetOTPMemory();

      if(items.Length != 0)
      {
        var item = items[enum_val];

        if (item == null)
        {
          return;
        }
        if (_coreWiFi != null)
        {
          _coreWiFi.SendCommand(ATCMD.UOTPWRASC(item.addr, item.length, freq_value));
        }
      }
    }

    /// <summary>
    /// Sends the text of the MAC slot named by otp_en_mac with ATCMD.WFOTP and awaits the reply. A
    /// reply containing "ERROR:" clears that box and keeps the flag. Any other non-empty reply
    /// disables the box, enables the next one and moves the flag from 1 to 0x10, 0x100, 0x1000,
    /// then 0. An empty reply changes nothing. The command carries only the typed text, so the slot
    /// order is tracked only by this flag.
    /// </summary>
    private async void bt_mac_write_Click(object sender, EventArgs e)
    {
      string val = string.Empty;

      if (_coreWiFi == null)
      {
        return;
      }

      if ((otp_en_mac & 1) == 1)
      {
        val = tb_mac_1st.Text;

        if (val == string.Empty)
        {
          return;
        }

        string res = await _coreWiFi.ExecuteCommandAsync(ATCMD.WFOTP(val));

        if( res != string.Empty)
        {
          if (res.Contains("ERROR:") == true)
          {
            MessageBox.Show("Invalid MAC Address", "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            tb_mac_1st.Text = string.Empty;
          }
          else /* OK END */
          {
            tb_mac_1st.Enabled = false;
            tb_mac_2nd.Enabled = true;

            otp_en_mac = 0x10;
          }
        }
      }
      else if ((otp_en_mac & 0x10) == 0x10)
      {
        val = tb_mac_2nd.Text;

        if (val == string.Empty)
        {
          return;
        }

        string res = await _coreWiFi.ExecuteCommandAsync(ATCMD.WFOTP(val));

        if (res != string.Empty)
        {
          if (res.Contains("ERROR:") == true)
          {
            MessageBox.Show("Invalid MAC Address", "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            tb_mac_2nd.Text = string.Empty;
          }
          else /* OK END */
          {
            tb_mac_2nd.Enabled = false;
            tb_mac_3rd.Enabled = true;

            otp_en_mac = 0x100;
          }
        }
      }
      else if ((otp_en_mac & 0x100) == 0x100)
      {
        val = tb_mac_3rd.Text;

        if (val == string.Empty)
        {
          return;
        }

        string res = await _coreWiFi.ExecuteCommandAsync(ATCMD.WFOTP(val));

        if (res != string.Empty)
        {
          if (res.Contains("ERROR:") == true)
          {
            MessageBox.Show("Invalid MAC Address", "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            tb_mac_3rd.Text = string.Empty;
          }
          else /* OK END */
          {
            tb_mac_3rd.Enabled = false;
            tb_mac_4th.Enabled = true;

            otp_en_mac = 0x1000;
          }
        }
      }
      else if ((otp_en_mac & 0x1000) == 0x1000)
      {
        val = tb_mac_4th.Text;

        if (val == string.Empty)
        {
          return;
        }

        string res = await _coreWiFi.ExecuteCommandAsync(ATCMD.WFOTP(val));

        if (res != string.Empty)
        {
          if (res.Contains("ERROR:") == true)
          {
            MessageBox.Show("Invalid MAC Address", "Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
            tb_mac_4th.Text = string.Empty;
          }
          else /* OK END */
          {
            tb_mac_4th.Enabled = false;

            bt_mac_write.Enabled = false;
            otp_en_mac = 0;
          }
        }
      }
    }

    /// <summary>
    /// Read needs an address and a length; Write also needs data. The designer's minimum of 1 for
    /// num_otp_len keeps the Value &gt; 0 test true.
    /// </summary>
    private void tb_otp_addr_TextChanged(object sender, EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      bt_otp_read.Enabled = (tb.TextLength > 0 && num_otp_len.Value > 0);
      bt_otp_write.Enabled = (tb_otp_data.TextLength > 0 && tb.TextLength > 0 && num_otp_len.Value > 0);
    }

    private void num_otp_len_ValueChanged(object sender, EventArgs e)
    {
      NumericUpDown num = (NumericUpDown)sender;
      bt_otp_read.Enabled = (tb_otp_addr.TextLength > 0 && num.Value > 0);
      bt_otp_write.Enabled = (tb_otp_data.TextLength > 0 && tb_otp_addr.TextLength > 0 && num.Value > 0);
    }

    /// <summary>
    /// Applies the same enabling rule as num_otp_len_ValueChanged.
    /// </summary>
    private void num_otp_len_TextChanged(object sender, EventArgs e)
    {
      NumericUpDown num = (NumericUpDown)sender;
      bt_otp_read.Enabled = (tb_otp_addr.TextLength > 0 && num.Value > 0);
      bt_otp_write.Enabled = (tb_otp_data.TextLength > 0 && tb_otp_addr.TextLength > 0 && num.Value > 0);
    }

    private void tb_otp_data_TextChanged(object sender, EventArgs e)
    {
      TextBox tb = (TextBox)sender;
      bt_otp_write.Enabled = (tb.TextLength > 0 && tb_otp_addr.TextLength > 0 && num_otp_len.Value > 0);
    }

    /// <summary>
    /// Reads length bytes from a hex address with ReadOTP and shows them as hex digits in the data
    /// box.
    /// </summary>
    private async void bt_otp_read_Click(object sender, EventArgs e)
    {
      String val = tb_otp_addr.Text;
      int enum_val = -1;
      int length = (int)num_otp_len.Value;
      if ( val == String.Empty || _coreWiFi == null)
      {
        return;
      }
      try
      {
        // HexNumber parsing of eight digits with the top bit set gives a negative int ("FFFFFFFF"
        // is -1). The enum_val > -1 check below rejects those.
        enum_val = int.Parse(val, System.Globalization.NumberStyles.HexNumber);
      }
      catch (FormatException)
      {
        MessageBox.Show("Invalid value. Please check the address!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (_coreWiFi != null && enum_val > -1 && num_otp_len.Value > 0)
      {
        string res = await _coreWiFi.ReadOTP((short)enum_val, (short)length);
        if (res != string.Empty && res.Contains("ERROR:") == false)
        {
          // The data comes from the end of the reply: the last length*2+7 characters, of which the
          // first length*2 are kept. These are the hex digits before a 7-character tail; for
          // length 4 that is the last 15 characters, keeping 8.
          res = res.Substring(res.Length - (length * 2 + 7), (length * 2 + 7));
          res = res.Substring(0, length * 2);
          tb_otp_data.Text = res;
        }
        else
        {
          MessageBox.Show("Failed to read the OTP memory!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Writes the typed data text to the typed hex address with UOTPWRASC, passing the length box
    /// value. It reports success when the reply is non-empty and has no "ERROR:". This path uses
    /// none of the slot flags.
    /// </summary>
    private async void bt_otp_write_Click(object sender, EventArgs e)
    {
      String addr = tb_otp_addr.Text;
      String value = tb_otp_data.Text;
      int enum_val = -1;
      int length = (int)num_otp_len.Value;
      if (addr == String.Empty || value == String.Empty || _coreWiFi == null)
      {
        return;
      }
      try
      {
        enum_val = int.Parse(addr, System.Globalization.NumberStyles.HexNumber);
      }
      catch (FormatException)
      {
        MessageBox.Show("Invalid value. Please check the address!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      if (_coreWiFi != null)
      {
        string res = await _coreWiFi.ExecuteCommandAsync(ATCMD.UOTPWRASC(enum_val, length, value));
        if (res != string.Empty && res.Contains("ERROR:") == false)
        {
          MessageBox.Show("Succeeded to write data into the OTP!", "Done",
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          MessageBox.Show("Failed to write data into the OTP!", "Error",
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
  }
}

namespace TalraVex
{
  partial class OTPUserControl
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panel = new System.Windows.Forms.Panel();
      this.gb_otp_op = new System.Windows.Forms.GroupBox();
      this.num_otp_len = new System.Windows.Forms.NumericUpDown();
      this.bt_otp_write = new System.Windows.Forms.Button();
      this.bt_otp_read = new System.Windows.Forms.Button();
      this.tb_otp_data = new System.Windows.Forms.TextBox();
      this.tb_otp_addr = new System.Windows.Forms.TextBox();
      this.gb_mac_address_setup = new System.Windows.Forms.GroupBox();
      this.bt_mac_write = new System.Windows.Forms.Button();
      this.tb_mac_4th = new System.Windows.Forms.TextBox();
      this.tb_mac_3rd = new System.Windows.Forms.TextBox();
      this.tb_mac_2nd = new System.Windows.Forms.TextBox();
      this.tb_mac_1st = new System.Windows.Forms.TextBox();
      this.gb_offset_cal = new System.Windows.Forms.GroupBox();
      this.bt_freq_write = new System.Windows.Forms.Button();
      this.bt_freq_test = new System.Windows.Forms.Button();
      this.tb_freq_2nd = new System.Windows.Forms.TextBox();
      this.tb_freq_1st = new System.Windows.Forms.TextBox();
      this.gb_temp_cal = new System.Windows.Forms.GroupBox();
      this.bt_temp_write = new System.Windows.Forms.Button();
      this.tb_temp_2nd = new System.Windows.Forms.TextBox();
      this.tb_temp_1st = new System.Windows.Forms.TextBox();
      this.gb_power_cal = new System.Windows.Forms.GroupBox();
      this.bt_pow_write = new System.Windows.Forms.Button();
      this.bt_pow_test = new System.Windows.Forms.Button();
      this.tb_pow_2nd = new System.Windows.Forms.TextBox();
      this.tb_pow_1st = new System.Windows.Forms.TextBox();
      this.tb_freq_cal_read = new System.Windows.Forms.TextBox();
      this.bt_freq_cal_read = new System.Windows.Forms.Button();
      this.cb_otp_enable = new System.Windows.Forms.CheckBox();
      System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
      this.panel.SuspendLayout();
      this.gb_otp_op.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_otp_len)).BeginInit();
      this.gb_mac_address_setup.SuspendLayout();
      this.gb_offset_cal.SuspendLayout();
      this.gb_temp_cal.SuspendLayout();
      this.gb_power_cal.SuspendLayout();
      this.SuspendLayout();
      // 
      // label16
      // 
      label16.AutoSize = true;
      label16.Location = new System.Drawing.Point(132, 22);
      label16.Name = "label16";
      label16.Size = new System.Drawing.Size(60, 13);
      label16.TabIndex = 19;
      label16.Text = "LENGTH : ";
      // 
      // label15
      // 
      label15.AutoSize = true;
      label15.Location = new System.Drawing.Point(383, 36);
      label15.Name = "label15";
      label15.Size = new System.Drawing.Size(163, 13);
      label15.TabIndex = 17;
      label15.Text = "( Check OTP address available ) ";
      // 
      // label14
      // 
      label14.AutoSize = true;
      label14.Location = new System.Drawing.Point(383, 22);
      label14.Name = "label14";
      label14.Size = new System.Drawing.Size(67, 13);
      label14.TabIndex = 16;
      label14.Text = "Read First !!!";
      // 
      // label12
      // 
      label12.AutoSize = true;
      label12.Location = new System.Drawing.Point(10, 48);
      label12.Name = "label12";
      label12.Size = new System.Drawing.Size(56, 13);
      label12.TabIndex = 13;
      label12.Text = "DATA : 0x";
      // 
      // label13
      // 
      label13.AutoSize = true;
      label13.Location = new System.Drawing.Point(10, 22);
      label13.Name = "label13";
      label13.Size = new System.Drawing.Size(58, 13);
      label13.TabIndex = 11;
      label13.Text = "ADDR : 0x";
      // 
      // label11
      // 
      label11.AutoSize = true;
      label11.Location = new System.Drawing.Point(10, 71);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(126, 13);
      label11.TabIndex = 14;
      label11.Text = "EX) AA:BB:CC:DD:EE:FF";
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(230, 51);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(22, 13);
      label9.TabIndex = 12;
      label9.Text = "4th";
      // 
      // label10
      // 
      label10.AutoSize = true;
      label10.Location = new System.Drawing.Point(230, 25);
      label10.Name = "label10";
      label10.Size = new System.Drawing.Size(22, 13);
      label10.TabIndex = 11;
      label10.Text = "3rd";
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(10, 51);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(25, 13);
      label7.TabIndex = 8;
      label7.Text = "2nd";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(10, 25);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(21, 13);
      label8.TabIndex = 7;
      label8.Text = "1st";
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(4, 48);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(25, 13);
      label5.TabIndex = 10;
      label5.Text = "2nd";
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(4, 22);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(21, 13);
      label6.TabIndex = 9;
      label6.Text = "1st";
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(10, 48);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(25, 13);
      label3.TabIndex = 9;
      label3.Text = "2nd";
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(10, 22);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(21, 13);
      label4.TabIndex = 8;
      label4.Text = "1st";
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(6, 48);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(25, 13);
      label2.TabIndex = 4;
      label2.Text = "2nd";
      // 
      // label1
      // 
      label1.AutoSize = true;
      label1.Location = new System.Drawing.Point(6, 22);
      label1.Name = "label1";
      label1.Size = new System.Drawing.Size(21, 13);
      label1.TabIndex = 3;
      label1.Text = "1st";
      // 
      // panel
      // 
      this.panel.Controls.Add(this.gb_otp_op);
      this.panel.Controls.Add(this.gb_mac_address_setup);
      this.panel.Controls.Add(this.gb_offset_cal);
      this.panel.Controls.Add(this.gb_temp_cal);
      this.panel.Controls.Add(this.gb_power_cal);
      this.panel.Controls.Add(this.tb_freq_cal_read);
      this.panel.Controls.Add(this.bt_freq_cal_read);
      this.panel.Controls.Add(this.cb_otp_enable);
      this.panel.Enabled = false;
      this.panel.Location = new System.Drawing.Point(3, 3);
      this.panel.Name = "panel";
      this.panel.Size = new System.Drawing.Size(552, 420);
      this.panel.TabIndex = 8;
      // 
      // gb_otp_op
      // 
      this.gb_otp_op.Controls.Add(this.num_otp_len);
      this.gb_otp_op.Controls.Add(label16);
      this.gb_otp_op.Controls.Add(label15);
      this.gb_otp_op.Controls.Add(label14);
      this.gb_otp_op.Controls.Add(this.bt_otp_write);
      this.gb_otp_op.Controls.Add(this.bt_otp_read);
      this.gb_otp_op.Controls.Add(label12);
      this.gb_otp_op.Controls.Add(this.tb_otp_data);
      this.gb_otp_op.Controls.Add(label13);
      this.gb_otp_op.Controls.Add(this.tb_otp_addr);
      this.gb_otp_op.Enabled = false;
      this.gb_otp_op.Location = new System.Drawing.Point(0, 233);
      this.gb_otp_op.Name = "gb_otp_op";
      this.gb_otp_op.Size = new System.Drawing.Size(552, 75);
      this.gb_otp_op.TabIndex = 15;
      this.gb_otp_op.TabStop = false;
      this.gb_otp_op.Text = "OTP READ/WRITE";
      // 
      // num_otp_len
      // 
      this.num_otp_len.Location = new System.Drawing.Point(189, 20);
      this.num_otp_len.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
      this.num_otp_len.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.num_otp_len.Name = "num_otp_len";
      this.num_otp_len.Size = new System.Drawing.Size(43, 20);
      this.num_otp_len.TabIndex = 20;
      this.num_otp_len.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.num_otp_len.Value = new decimal(new int[] { 1, 0, 0, 0 });
      this.num_otp_len.ValueChanged += new System.EventHandler(this.num_otp_len_ValueChanged);
      // 
      // bt_otp_write
      // 
      this.bt_otp_write.Enabled = false;
      this.bt_otp_write.Location = new System.Drawing.Point(320, 19);
      this.bt_otp_write.Name = "bt_otp_write";
      this.bt_otp_write.Size = new System.Drawing.Size(59, 46);
      this.bt_otp_write.TabIndex = 15;
      this.bt_otp_write.Text = "Write";
      this.bt_otp_write.UseVisualStyleBackColor = true;
      this.bt_otp_write.Click += new System.EventHandler(this.bt_otp_write_Click);
      // 
      // bt_otp_read
      // 
      this.bt_otp_read.Enabled = false;
      this.bt_otp_read.Location = new System.Drawing.Point(255, 19);
      this.bt_otp_read.Name = "bt_otp_read";
      this.bt_otp_read.Size = new System.Drawing.Size(59, 46);
      this.bt_otp_read.TabIndex = 14;
      this.bt_otp_read.Text = "Read";
      this.bt_otp_read.UseVisualStyleBackColor = true;
      this.bt_otp_read.Click += new System.EventHandler(this.bt_otp_read_Click);
      // 
      // tb_otp_data
      // 
      this.tb_otp_data.Location = new System.Drawing.Point(74, 45);
      this.tb_otp_data.Name = "tb_otp_data";
      this.tb_otp_data.Size = new System.Drawing.Size(158, 20);
      this.tb_otp_data.TabIndex = 12;
      this.tb_otp_data.TextChanged += new System.EventHandler(this.tb_otp_data_TextChanged);
      // 
      // tb_otp_addr
      // 
      this.tb_otp_addr.Location = new System.Drawing.Point(74, 19);
      this.tb_otp_addr.Name = "tb_otp_addr";
      this.tb_otp_addr.Size = new System.Drawing.Size(57, 20);
      this.tb_otp_addr.TabIndex = 9;
      this.tb_otp_addr.TextChanged += new System.EventHandler(this.tb_otp_addr_TextChanged);
      // 
      // gb_mac_address_setup
      // 
      this.gb_mac_address_setup.Controls.Add(label11);
      this.gb_mac_address_setup.Controls.Add(this.bt_mac_write);
      this.gb_mac_address_setup.Controls.Add(label9);
      this.gb_mac_address_setup.Controls.Add(label10);
      this.gb_mac_address_setup.Controls.Add(this.tb_mac_4th);
      this.gb_mac_address_setup.Controls.Add(this.tb_mac_3rd);
      this.gb_mac_address_setup.Controls.Add(label7);
      this.gb_mac_address_setup.Controls.Add(label8);
      this.gb_mac_address_setup.Controls.Add(this.tb_mac_2nd);
      this.gb_mac_address_setup.Controls.Add(this.tb_mac_1st);
      this.gb_mac_address_setup.Enabled = false;
      this.gb_mac_address_setup.Location = new System.Drawing.Point(0, 136);
      this.gb_mac_address_setup.Name = "gb_mac_address_setup";
      this.gb_mac_address_setup.Size = new System.Drawing.Size(552, 91);
      this.gb_mac_address_setup.TabIndex = 14;
      this.gb_mac_address_setup.TabStop = false;
      this.gb_mac_address_setup.Text = "MAC Address setup";
      // 
      // bt_mac_write
      // 
      this.bt_mac_write.Enabled = false;
      this.bt_mac_write.Location = new System.Drawing.Point(446, 22);
      this.bt_mac_write.Name = "bt_mac_write";
      this.bt_mac_write.Size = new System.Drawing.Size(100, 46);
      this.bt_mac_write.TabIndex = 13;
      this.bt_mac_write.Text = "Write";
      this.bt_mac_write.UseVisualStyleBackColor = true;
      this.bt_mac_write.Click += new System.EventHandler(this.bt_mac_write_Click);
      // 
      // tb_mac_4th
      // 
      this.tb_mac_4th.Enabled = false;
      this.tb_mac_4th.Location = new System.Drawing.Point(255, 48);
      this.tb_mac_4th.Name = "tb_mac_4th";
      this.tb_mac_4th.Size = new System.Drawing.Size(185, 20);
      this.tb_mac_4th.TabIndex = 10;
      this.tb_mac_4th.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_mac_3rd
      // 
      this.tb_mac_3rd.Enabled = false;
      this.tb_mac_3rd.Location = new System.Drawing.Point(255, 22);
      this.tb_mac_3rd.Name = "tb_mac_3rd";
      this.tb_mac_3rd.Size = new System.Drawing.Size(185, 20);
      this.tb_mac_3rd.TabIndex = 9;
      this.tb_mac_3rd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_mac_2nd
      // 
      this.tb_mac_2nd.Enabled = false;
      this.tb_mac_2nd.Location = new System.Drawing.Point(35, 48);
      this.tb_mac_2nd.Name = "tb_mac_2nd";
      this.tb_mac_2nd.Size = new System.Drawing.Size(185, 20);
      this.tb_mac_2nd.TabIndex = 6;
      this.tb_mac_2nd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_mac_1st
      // 
      this.tb_mac_1st.Enabled = false;
      this.tb_mac_1st.Location = new System.Drawing.Point(35, 22);
      this.tb_mac_1st.Name = "tb_mac_1st";
      this.tb_mac_1st.Size = new System.Drawing.Size(185, 20);
      this.tb_mac_1st.TabIndex = 5;
      this.tb_mac_1st.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // gb_offset_cal
      // 
      this.gb_offset_cal.Controls.Add(this.bt_freq_write);
      this.gb_offset_cal.Controls.Add(label5);
      this.gb_offset_cal.Controls.Add(label6);
      this.gb_offset_cal.Controls.Add(this.bt_freq_test);
      this.gb_offset_cal.Controls.Add(this.tb_freq_2nd);
      this.gb_offset_cal.Controls.Add(this.tb_freq_1st);
      this.gb_offset_cal.Enabled = false;
      this.gb_offset_cal.Location = new System.Drawing.Point(371, 30);
      this.gb_offset_cal.Name = "gb_offset_cal";
      this.gb_offset_cal.Size = new System.Drawing.Size(181, 100);
      this.gb_offset_cal.TabIndex = 13;
      this.gb_offset_cal.TabStop = false;
      this.gb_offset_cal.Text = "Freq Offset cal";
      // 
      // bt_freq_write
      // 
      this.bt_freq_write.Enabled = false;
      this.bt_freq_write.Location = new System.Drawing.Point(7, 71);
      this.bt_freq_write.Name = "bt_freq_write";
      this.bt_freq_write.Size = new System.Drawing.Size(168, 23);
      this.bt_freq_write.TabIndex = 11;
      this.bt_freq_write.Text = "Write";
      this.bt_freq_write.UseVisualStyleBackColor = true;
      this.bt_freq_write.Click += new System.EventHandler(this.bt_freq_write_Click);
      // 
      // bt_freq_test
      // 
      this.bt_freq_test.Enabled = false;
      this.bt_freq_test.Location = new System.Drawing.Point(133, 19);
      this.bt_freq_test.Name = "bt_freq_test";
      this.bt_freq_test.Size = new System.Drawing.Size(42, 46);
      this.bt_freq_test.TabIndex = 8;
      this.bt_freq_test.Text = "Test";
      this.bt_freq_test.UseVisualStyleBackColor = true;
      this.bt_freq_test.Click += new System.EventHandler(this.bt_freq_test_Click);
      // 
      // tb_freq_2nd
      // 
      this.tb_freq_2nd.Enabled = false;
      this.tb_freq_2nd.Location = new System.Drawing.Point(29, 45);
      this.tb_freq_2nd.Name = "tb_freq_2nd";
      this.tb_freq_2nd.Size = new System.Drawing.Size(100, 20);
      this.tb_freq_2nd.TabIndex = 7;
      this.tb_freq_2nd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_freq_1st
      // 
      this.tb_freq_1st.Enabled = false;
      this.tb_freq_1st.Location = new System.Drawing.Point(29, 19);
      this.tb_freq_1st.Name = "tb_freq_1st";
      this.tb_freq_1st.Size = new System.Drawing.Size(100, 20);
      this.tb_freq_1st.TabIndex = 6;
      this.tb_freq_1st.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // gb_temp_cal
      // 
      this.gb_temp_cal.Controls.Add(this.bt_temp_write);
      this.gb_temp_cal.Controls.Add(label3);
      this.gb_temp_cal.Controls.Add(label4);
      this.gb_temp_cal.Controls.Add(this.tb_temp_2nd);
      this.gb_temp_cal.Controls.Add(this.tb_temp_1st);
      this.gb_temp_cal.Enabled = false;
      this.gb_temp_cal.Location = new System.Drawing.Point(189, 30);
      this.gb_temp_cal.Name = "gb_temp_cal";
      this.gb_temp_cal.Size = new System.Drawing.Size(176, 100);
      this.gb_temp_cal.TabIndex = 12;
      this.gb_temp_cal.TabStop = false;
      this.gb_temp_cal.Text = "Temp cal";
      // 
      // bt_temp_write
      // 
      this.bt_temp_write.Enabled = false;
      this.bt_temp_write.Location = new System.Drawing.Point(6, 71);
      this.bt_temp_write.Name = "bt_temp_write";
      this.bt_temp_write.Size = new System.Drawing.Size(164, 23);
      this.bt_temp_write.TabIndex = 10;
      this.bt_temp_write.Text = "Write";
      this.bt_temp_write.UseVisualStyleBackColor = true;
      this.bt_temp_write.Click += new System.EventHandler(this.bt_temp_write_Click);
      // 
      // tb_temp_2nd
      // 
      this.tb_temp_2nd.Enabled = false;
      this.tb_temp_2nd.Location = new System.Drawing.Point(35, 45);
      this.tb_temp_2nd.Name = "tb_temp_2nd";
      this.tb_temp_2nd.Size = new System.Drawing.Size(100, 20);
      this.tb_temp_2nd.TabIndex = 7;
      this.tb_temp_2nd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_temp_1st
      // 
      this.tb_temp_1st.Enabled = false;
      this.tb_temp_1st.Location = new System.Drawing.Point(35, 19);
      this.tb_temp_1st.Name = "tb_temp_1st";
      this.tb_temp_1st.Size = new System.Drawing.Size(100, 20);
      this.tb_temp_1st.TabIndex = 6;
      this.tb_temp_1st.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // gb_power_cal
      // 
      this.gb_power_cal.Controls.Add(this.bt_pow_write);
      this.gb_power_cal.Controls.Add(label2);
      this.gb_power_cal.Controls.Add(label1);
      this.gb_power_cal.Controls.Add(this.bt_pow_test);
      this.gb_power_cal.Controls.Add(this.tb_pow_2nd);
      this.gb_power_cal.Controls.Add(this.tb_pow_1st);
      this.gb_power_cal.Enabled = false;
      this.gb_power_cal.Location = new System.Drawing.Point(0, 30);
      this.gb_power_cal.Name = "gb_power_cal";
      this.gb_power_cal.Size = new System.Drawing.Size(183, 100);
      this.gb_power_cal.TabIndex = 11;
      this.gb_power_cal.TabStop = false;
      this.gb_power_cal.Text = "Power cal (0.2 Step)";
      // 
      // bt_pow_write
      // 
      this.bt_pow_write.Enabled = false;
      this.bt_pow_write.Location = new System.Drawing.Point(9, 71);
      this.bt_pow_write.Name = "bt_pow_write";
      this.bt_pow_write.Size = new System.Drawing.Size(168, 23);
      this.bt_pow_write.TabIndex = 5;
      this.bt_pow_write.Text = "Write";
      this.bt_pow_write.UseVisualStyleBackColor = true;
      this.bt_pow_write.Click += new System.EventHandler(this.bt_pow_write_Click);
      // 
      // bt_pow_test
      // 
      this.bt_pow_test.Enabled = false;
      this.bt_pow_test.Location = new System.Drawing.Point(135, 19);
      this.bt_pow_test.Name = "bt_pow_test";
      this.bt_pow_test.Size = new System.Drawing.Size(42, 46);
      this.bt_pow_test.TabIndex = 2;
      this.bt_pow_test.Text = "Test";
      this.bt_pow_test.UseVisualStyleBackColor = true;
      this.bt_pow_test.Click += new System.EventHandler(this.bt_pow_test_Click);
      // 
      // tb_pow_2nd
      // 
      this.tb_pow_2nd.Enabled = false;
      this.tb_pow_2nd.Location = new System.Drawing.Point(31, 45);
      this.tb_pow_2nd.Name = "tb_pow_2nd";
      this.tb_pow_2nd.Size = new System.Drawing.Size(100, 20);
      this.tb_pow_2nd.TabIndex = 1;
      this.tb_pow_2nd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_pow_1st
      // 
      this.tb_pow_1st.Enabled = false;
      this.tb_pow_1st.Location = new System.Drawing.Point(31, 19);
      this.tb_pow_1st.Name = "tb_pow_1st";
      this.tb_pow_1st.Size = new System.Drawing.Size(100, 20);
      this.tb_pow_1st.TabIndex = 0;
      this.tb_pow_1st.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // tb_freq_cal_read
      // 
      this.tb_freq_cal_read.Enabled = false;
      this.tb_freq_cal_read.Location = new System.Drawing.Point(371, 3);
      this.tb_freq_cal_read.Name = "tb_freq_cal_read";
      this.tb_freq_cal_read.ReadOnly = true;
      this.tb_freq_cal_read.Size = new System.Drawing.Size(100, 20);
      this.tb_freq_cal_read.TabIndex = 10;
      // 
      // bt_freq_cal_read
      // 
      this.bt_freq_cal_read.Enabled = false;
      this.bt_freq_cal_read.Location = new System.Drawing.Point(477, 1);
      this.bt_freq_cal_read.Name = "bt_freq_cal_read";
      this.bt_freq_cal_read.Size = new System.Drawing.Size(75, 23);
      this.bt_freq_cal_read.TabIndex = 9;
      this.bt_freq_cal_read.Text = "Read XTAL";
      this.bt_freq_cal_read.UseVisualStyleBackColor = true;
      this.bt_freq_cal_read.Click += new System.EventHandler(this.bt_freq_cal_read_Click);
      // 
      // cb_otp_enable
      // 
      this.cb_otp_enable.AutoSize = true;
      this.cb_otp_enable.Enabled = false;
      this.cb_otp_enable.Location = new System.Drawing.Point(0, 5);
      this.cb_otp_enable.Name = "cb_otp_enable";
      this.cb_otp_enable.Size = new System.Drawing.Size(84, 17);
      this.cb_otp_enable.TabIndex = 8;
      this.cb_otp_enable.Text = "OTP Enable";
      this.cb_otp_enable.UseVisualStyleBackColor = true;
      this.cb_otp_enable.CheckedChanged += new System.EventHandler(this.cb_otp_enable_CheckedChanged);
      // 
      // OTPUserControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panel);
      this.Name = "OTPUserControl";
      this.Size = new System.Drawing.Size(558, 426);
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      this.gb_otp_op.ResumeLayout(false);
      this.gb_otp_op.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_otp_len)).EndInit();
      this.gb_mac_address_setup.ResumeLayout(false);
      this.gb_mac_address_setup.PerformLayout();
      this.gb_offset_cal.ResumeLayout(false);
      this.gb_offset_cal.PerformLayout();
      this.gb_temp_cal.ResumeLayout(false);
      this.gb_temp_cal.PerformLayout();
      this.gb_power_cal.ResumeLayout(false);
      this.gb_power_cal.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panel;
    private System.Windows.Forms.GroupBox gb_otp_op;
    private System.Windows.Forms.NumericUpDown num_otp_len;
    private System.Windows.Forms.Button bt_otp_write;
    private System.Windows.Forms.Button bt_otp_read;
    private System.Windows.Forms.TextBox tb_otp_data;
    private System.Windows.Forms.TextBox tb_otp_addr;
    private System.Windows.Forms.GroupBox gb_mac_address_setup;
    private System.Windows.Forms.Button bt_mac_write;
    private System.Windows.Forms.TextBox tb_mac_4th;
    private System.Windows.Forms.TextBox tb_mac_3rd;
    private System.Windows.Forms.TextBox tb_mac_2nd;
    private System.Windows.Forms.TextBox tb_mac_1st;
    private System.Windows.Forms.GroupBox gb_offset_cal;
    private System.Windows.Forms.Button bt_freq_write;
    private System.Windows.Forms.Button bt_freq_test;
    private System.Windows.Forms.TextBox tb_freq_2nd;
    private System.Windows.Forms.TextBox tb_freq_1st;
    private System.Windows.Forms.GroupBox gb_temp_cal;
    private System.Windows.Forms.Button bt_temp_write;
    private System.Windows.Forms.TextBox tb_temp_2nd;
    private System.Windows.Forms.TextBox tb_temp_1st;
    private System.Windows.Forms.GroupBox gb_power_cal;
    private System.Windows.Forms.Button bt_pow_write;
    private System.Windows.Forms.Button bt_pow_test;
    private System.Windows.Forms.TextBox tb_pow_2nd;
    private System.Windows.Forms.TextBox tb_pow_1st;
    private System.Windows.Forms.TextBox tb_freq_cal_read;
    private System.Windows.Forms.Button bt_freq_cal_read;
    private System.Windows.Forms.CheckBox cb_otp_enable;
  }
}

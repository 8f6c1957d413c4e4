namespace TalraVex
{
    public partial class CertificationUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_mode = new System.Windows.Forms.GroupBox();
            this.rb_test_mode = new System.Windows.Forms.RadioButton();
            this.rb_net_mode = new System.Windows.Forms.RadioButton();
            this.bt_mode_select = new System.Windows.Forms.Button();
            this.combo_country = new System.Windows.Forms.ComboBox();
            this.gb_tx_setting = new System.Windows.Forms.GroupBox();
            this.num_tx_packet_size = new System.Windows.Forms.NumericUpDown();
            this.num_tx_packet_amount = new System.Windows.Forms.NumericUpDown();
            this.bt_stop_tx = new System.Windows.Forms.Button();
            this.bt_start_tx = new System.Windows.Forms.Button();
            this.cb_overrideCCA = new System.Windows.Forms.CheckBox();
            this.cb_short_gi = new System.Windows.Forms.CheckBox();
            this.combo_tx_preamble = new System.Windows.Forms.ComboBox();
            this.combo_tx_power = new System.Windows.Forms.ComboBox();
            this.combo_tx_datapattern = new System.Windows.Forms.ComboBox();
            this.combo_tx_channel = new System.Windows.Forms.ComboBox();
            this.combo_tx_datarate = new System.Windows.Forms.ComboBox();
            this.rb_cw = new System.Windows.Forms.RadioButton();
            this.rb_cont = new System.Windows.Forms.RadioButton();
            this.rb_packet = new System.Windows.Forms.RadioButton();
            this.gb_rx_setting = new System.Windows.Forms.GroupBox();
            this.num_test_time = new System.Windows.Forms.NumericUpDown();
            this.tb_rx_error = new System.Windows.Forms.TextBox();
            this.tb_rx_total = new System.Windows.Forms.TextBox();
            this.tb_rx_ovr = new System.Windows.Forms.TextBox();
            this.tb_rx_phy = new System.Windows.Forms.TextBox();
            this.tb_rx_fcs = new System.Windows.Forms.TextBox();
            this.tb_rx_valid = new System.Windows.Forms.TextBox();
            this.pb_rx_test = new System.Windows.Forms.ProgressBar();
            this.tb_time_total = new System.Windows.Forms.TextBox();
            this.tb_time_remain = new System.Windows.Forms.TextBox();
            this.bt_clear = new System.Windows.Forms.Button();
            this.bt_start_rx = new System.Windows.Forms.Button();
            this.combo_rx_channel = new System.Windows.Forms.ComboBox();
            this.gb_wifi_config = new System.Windows.Forms.GroupBox();
            this.mtb_wifi_index = new System.Windows.Forms.MaskedTextBox();
            this.tb_wifi_mac = new System.Windows.Forms.TextBox();
            this.tb_wifi_security = new System.Windows.Forms.TextBox();
            this.tb_wifi_ssid = new System.Windows.Forms.TextBox();
            this.tb_wifi_password = new System.Windows.Forms.TextBox();
            this.combo_wifi_list = new System.Windows.Forms.ComboBox();
            this.bt_wifi_connect = new System.Windows.Forms.Button();
            this.bt_wifi_search = new System.Windows.Forms.Button();
            this.tb_wifi_num = new System.Windows.Forms.TextBox();
            this.tb_wifi_idx = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label20 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label22 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label24 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label25 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label26 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label27 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label28 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label29 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label30 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label31 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label32 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label33 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label34 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label35 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label36 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label37 = new System.Windows.Forms.Label();
            this.gb_mode.SuspendLayout();
            this.gb_tx_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_tx_packet_size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_tx_packet_amount)).BeginInit();
            this.gb_rx_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_test_time)).BeginInit();
            this.gb_wifi_config.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(49, 13);
            label1.TabIndex = 0;
            label1.Text = "Country :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(46, 74);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(61, 13);
            label2.TabIndex = 5;
            label2.Text = "(Wi-Fi Test)";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(160, 74);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(72, 13);
            label3.TabIndex = 6;
            label3.Text = "(TX, RX Test)";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(133, 119);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(80, 13);
            label9.TabIndex = 14;
            label9.Text = "Packet Amount";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(7, 119);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(51, 13);
            label8.TabIndex = 11;
            label8.Text = "Preamble";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(134, 79);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(37, 13);
            label7.TabIndex = 10;
            label7.Text = "Power";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(7, 79);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(67, 13);
            label6.TabIndex = 7;
            label6.Text = "Data Pattern";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(133, 39);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(46, 13);
            label5.TabIndex = 6;
            label5.Text = "Channel";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 39);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(56, 13);
            label4.TabIndex = 3;
            label4.Text = "Data Rate";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 160);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(99, 13);
            label10.TabIndex = 15;
            label10.Text = "Size(1~1000 Bytes)";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(134, 158);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(95, 13);
            label11.TabIndex = 19;
            label11.Text = "(0→ Infinity mode) ";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(6, 20);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(52, 13);
            label12.TabIndex = 2;
            label12.Text = "Channel :";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(6, 47);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(60, 13);
            label13.TabIndex = 5;
            label13.Text = "Test Time :";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(141, 47);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(49, 13);
            label14.TabIndex = 7;
            label14.Text = "Seconds";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 60);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(67, 13);
            label15.TabIndex = 9;
            label15.Text = "(0 for infinite)";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 79);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(36, 13);
            label16.TabIndex = 10;
            label16.Text = "Time :";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(75, 79);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(12, 13);
            label17.TabIndex = 12;
            label17.Text = "/";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(123, 79);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(12, 13);
            label18.TabIndex = 14;
            label18.Text = "s";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(24, 110);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(30, 13);
            label19.TabIndex = 16;
            label19.Text = "Vaild";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(24, 132);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(52, 13);
            label20.TabIndex = 17;
            label20.Text = "FCS Error";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(24, 154);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(54, 13);
            label21.TabIndex = 24;
            label21.Text = "PHY Error";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(24, 176);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(74, 13);
            label22.TabIndex = 25;
            label22.Text = "Overflow Error";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(24, 199);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(68, 13);
            label23.TabIndex = 26;
            label23.Text = "Total Packet";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(24, 222);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(74, 13);
            label24.TabIndex = 27;
            label24.Text = "Success Rate";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(209, 222);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(15, 13);
            label25.TabIndex = 33;
            label25.Text = "%";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(209, 199);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(46, 13);
            label26.TabIndex = 32;
            label26.Text = "Packets";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(209, 176);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(46, 13);
            label27.TabIndex = 31;
            label27.Text = "Packets";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(209, 154);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(46, 13);
            label28.TabIndex = 30;
            label28.Text = "Packets";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(209, 132);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(46, 13);
            label29.TabIndex = 29;
            label29.Text = "Packets";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(209, 110);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(46, 13);
            label30.TabIndex = 28;
            label30.Text = "Packets";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(6, 16);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(50, 13);
            label31.TabIndex = 0;
            label31.Text = "Wi-Fi List";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(140, 16);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(12, 13);
            label32.TabIndex = 15;
            label32.Text = "/";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(7, 72);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(59, 13);
            label33.TabIndex = 20;
            label33.Text = "Password :";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(193, 72);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(39, 13);
            label34.TabIndex = 22;
            label34.Text = "Index :";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(26, 97);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(38, 13);
            label35.TabIndex = 27;
            label35.Text = "SSID :";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(13, 123);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(51, 13);
            label36.TabIndex = 28;
            label36.Text = "Security :";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(28, 149);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(36, 13);
            label37.TabIndex = 29;
            label37.Text = "MAC :";
            // 
            // gb_mode
            // 
            this.gb_mode.Controls.Add(label3);
            this.gb_mode.Controls.Add(label2);
            this.gb_mode.Controls.Add(this.rb_test_mode);
            this.gb_mode.Controls.Add(this.rb_net_mode);
            this.gb_mode.Controls.Add(this.bt_mode_select);
            this.gb_mode.Controls.Add(this.combo_country);
            this.gb_mode.Controls.Add(label1);
            this.gb_mode.Enabled = false;
            this.gb_mode.Location = new System.Drawing.Point(3, 3);
            this.gb_mode.Name = "gb_mode";
            this.gb_mode.Size = new System.Drawing.Size(269, 101);
            this.gb_mode.TabIndex = 1;
            this.gb_mode.TabStop = false;
            this.gb_mode.Text = "Mode";
            // 
            // rb_test_mode
            // 
            this.rb_test_mode.AutoSize = true;
            this.rb_test_mode.Location = new System.Drawing.Point(152, 54);
            this.rb_test_mode.Name = "rb_test_mode";
            this.rb_test_mode.Size = new System.Drawing.Size(83, 17);
            this.rb_test_mode.TabIndex = 4;
            this.rb_test_mode.Text = "TEST Mode";
            this.rb_test_mode.UseVisualStyleBackColor = true;
            this.rb_test_mode.CheckedChanged += new System.EventHandler(this.rb_test_mode_CheckedChanged);
            // 
            // rb_net_mode
            // 
            this.rb_net_mode.AutoSize = true;
            this.rb_net_mode.Checked = true;
            this.rb_net_mode.Location = new System.Drawing.Point(39, 54);
            this.rb_net_mode.Name = "rb_net_mode";
            this.rb_net_mode.Size = new System.Drawing.Size(77, 17);
            this.rb_net_mode.TabIndex = 3;
            this.rb_net_mode.TabStop = true;
            this.rb_net_mode.Text = "NET Mode";
            this.rb_net_mode.UseVisualStyleBackColor = true;
            this.rb_net_mode.CheckedChanged += new System.EventHandler(this.rb_net_mode_CheckedChanged);
            // 
            // bt_mode_select
            // 
            this.bt_mode_select.Enabled = false;
            this.bt_mode_select.Location = new System.Drawing.Point(189, 15);
            this.bt_mode_select.Name = "bt_mode_select";
            this.bt_mode_select.Size = new System.Drawing.Size(75, 23);
            this.bt_mode_select.TabIndex = 2;
            this.bt_mode_select.Text = "Select";
            this.bt_mode_select.UseVisualStyleBackColor = true;
            this.bt_mode_select.Click += new System.EventHandler(this.bt_mode_select_Click);
            // 
            // combo_country
            // 
            this.combo_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_country.FormattingEnabled = true;
            this.combo_country.Items.AddRange(new object[] {
            "CHINA",
            "JAPAN",
            "KOREA",
            "TAIWAN",
            "USA",
            "EU"});
            this.combo_country.Location = new System.Drawing.Point(62, 17);
            this.combo_country.Name = "combo_country";
            this.combo_country.Size = new System.Drawing.Size(121, 21);
            this.combo_country.TabIndex = 1;
            this.combo_country.SelectedIndexChanged += new System.EventHandler(this.combo_country_SelectedIndexChanged);
            // 
            // gb_tx_setting
            // 
            this.gb_tx_setting.Controls.Add(this.num_tx_packet_size);
            this.gb_tx_setting.Controls.Add(this.num_tx_packet_amount);
            this.gb_tx_setting.Controls.Add(this.bt_stop_tx);
            this.gb_tx_setting.Controls.Add(this.bt_start_tx);
            this.gb_tx_setting.Controls.Add(this.cb_overrideCCA);
            this.gb_tx_setting.Controls.Add(this.cb_short_gi);
            this.gb_tx_setting.Controls.Add(label11);
            this.gb_tx_setting.Controls.Add(label10);
            this.gb_tx_setting.Controls.Add(label9);
            this.gb_tx_setting.Controls.Add(this.combo_tx_preamble);
            this.gb_tx_setting.Controls.Add(label8);
            this.gb_tx_setting.Controls.Add(label7);
            this.gb_tx_setting.Controls.Add(this.combo_tx_power);
            this.gb_tx_setting.Controls.Add(this.combo_tx_datapattern);
            this.gb_tx_setting.Controls.Add(label6);
            this.gb_tx_setting.Controls.Add(label5);
            this.gb_tx_setting.Controls.Add(this.combo_tx_channel);
            this.gb_tx_setting.Controls.Add(this.combo_tx_datarate);
            this.gb_tx_setting.Controls.Add(label4);
            this.gb_tx_setting.Controls.Add(this.rb_cw);
            this.gb_tx_setting.Controls.Add(this.rb_cont);
            this.gb_tx_setting.Controls.Add(this.rb_packet);
            this.gb_tx_setting.Enabled = false;
            this.gb_tx_setting.Location = new System.Drawing.Point(3, 110);
            this.gb_tx_setting.Name = "gb_tx_setting";
            this.gb_tx_setting.Size = new System.Drawing.Size(269, 250);
            this.gb_tx_setting.TabIndex = 7;
            this.gb_tx_setting.TabStop = false;
            this.gb_tx_setting.Text = "TX Setting";
            // 
            // num_tx_packet_size
            // 
            this.num_tx_packet_size.Location = new System.Drawing.Point(7, 176);
            this.num_tx_packet_size.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_tx_packet_size.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_tx_packet_size.Name = "num_tx_packet_size";
            this.num_tx_packet_size.Size = new System.Drawing.Size(120, 20);
            this.num_tx_packet_size.TabIndex = 9;
            this.num_tx_packet_size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_tx_packet_size.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_tx_packet_size.ValueChanged += new System.EventHandler(this.num_tx_packet_size_ValueChanged);
            // 
            // num_tx_packet_amount
            // 
            this.num_tx_packet_amount.Location = new System.Drawing.Point(134, 136);
            this.num_tx_packet_amount.Name = "num_tx_packet_amount";
            this.num_tx_packet_amount.Size = new System.Drawing.Size(120, 20);
            this.num_tx_packet_amount.TabIndex = 8;
            this.num_tx_packet_amount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_tx_packet_amount.ValueChanged += new System.EventHandler(this.num_tx_packet_amount_ValueChanged);
            // 
            // bt_stop_tx
            // 
            this.bt_stop_tx.Enabled = false;
            this.bt_stop_tx.Location = new System.Drawing.Point(179, 221);
            this.bt_stop_tx.Name = "bt_stop_tx";
            this.bt_stop_tx.Size = new System.Drawing.Size(75, 23);
            this.bt_stop_tx.TabIndex = 13;
            this.bt_stop_tx.Text = "Stop TX";
            this.bt_stop_tx.UseVisualStyleBackColor = true;
            this.bt_stop_tx.Click += new System.EventHandler(this.bt_stop_tx_Click);
            // 
            // bt_start_tx
            // 
            this.bt_start_tx.Location = new System.Drawing.Point(179, 196);
            this.bt_start_tx.Name = "bt_start_tx";
            this.bt_start_tx.Size = new System.Drawing.Size(75, 23);
            this.bt_start_tx.TabIndex = 12;
            this.bt_start_tx.Text = "Start TX";
            this.bt_start_tx.UseVisualStyleBackColor = true;
            this.bt_start_tx.Click += new System.EventHandler(this.bt_start_tx_Click);
            // 
            // cb_overrideCCA
            // 
            this.cb_overrideCCA.AutoSize = true;
            this.cb_overrideCCA.Location = new System.Drawing.Point(6, 225);
            this.cb_overrideCCA.Name = "cb_overrideCCA";
            this.cb_overrideCCA.Size = new System.Drawing.Size(90, 17);
            this.cb_overrideCCA.TabIndex = 11;
            this.cb_overrideCCA.Text = "Override CCA";
            this.cb_overrideCCA.UseVisualStyleBackColor = true;
            // 
            // cb_short_gi
            // 
            this.cb_short_gi.AutoSize = true;
            this.cb_short_gi.Enabled = false;
            this.cb_short_gi.Location = new System.Drawing.Point(6, 202);
            this.cb_short_gi.Name = "cb_short_gi";
            this.cb_short_gi.Size = new System.Drawing.Size(63, 17);
            this.cb_short_gi.TabIndex = 10;
            this.cb_short_gi.Text = "short GI";
            this.cb_short_gi.UseVisualStyleBackColor = true;
            this.cb_short_gi.CheckedChanged += new System.EventHandler(this.cb_short_gi_CheckedChanged);
            // 
            // combo_tx_preamble
            // 
            this.combo_tx_preamble.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tx_preamble.Enabled = false;
            this.combo_tx_preamble.FormattingEnabled = true;
            this.combo_tx_preamble.Items.AddRange(new object[] {
            "11B_LONG",
            "11B_SHORT"});
            this.combo_tx_preamble.Location = new System.Drawing.Point(7, 135);
            this.combo_tx_preamble.Name = "combo_tx_preamble";
            this.combo_tx_preamble.Size = new System.Drawing.Size(121, 21);
            this.combo_tx_preamble.TabIndex = 7;
            this.combo_tx_preamble.SelectedIndexChanged += new System.EventHandler(this.combo_tx_preamble_SelectedIndexChanged);
            // 
            // combo_tx_power
            // 
            this.combo_tx_power.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tx_power.FormattingEnabled = true;
            this.combo_tx_power.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11"});
            this.combo_tx_power.Location = new System.Drawing.Point(134, 95);
            this.combo_tx_power.Name = "combo_tx_power";
            this.combo_tx_power.Size = new System.Drawing.Size(120, 21);
            this.combo_tx_power.TabIndex = 6;
            this.combo_tx_power.SelectedIndexChanged += new System.EventHandler(this.combo_tx_power_SelectedIndexChanged);
            // 
            // combo_tx_datapattern
            // 
            this.combo_tx_datapattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tx_datapattern.Enabled = false;
            this.combo_tx_datapattern.FormattingEnabled = true;
            this.combo_tx_datapattern.Items.AddRange(new object[] {
            "ALL_0",
            "ALL_1",
            "INCREMENTAL",
            "DECREMENTAL",
            "PN9",
            "PN15",
            "PN23",
            "MAX_NUM"});
            this.combo_tx_datapattern.Location = new System.Drawing.Point(7, 95);
            this.combo_tx_datapattern.Name = "combo_tx_datapattern";
            this.combo_tx_datapattern.Size = new System.Drawing.Size(121, 21);
            this.combo_tx_datapattern.TabIndex = 5;
            // 
            // combo_tx_channel
            // 
            this.combo_tx_channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tx_channel.FormattingEnabled = true;
            this.combo_tx_channel.Items.AddRange(new object[] {
            "CH1 (2412MHz)",
            "CH2 (2417MHz)",
            "CH3 (2422MHz)",
            "CH4 (2427MHz)",
            "CH5 (2432MHz)",
            "CH6 (2437MHz)",
            "CH7 (2442MHz)",
            "CH8 (2447MHz)",
            "CH9 (2452MHz)",
            "CH10 (2457MHz)",
            "CH11 (2462MHz)",
            "CH12 (2467MHz)",
            "CH13 (2472MHz)"});
            this.combo_tx_channel.Location = new System.Drawing.Point(133, 55);
            this.combo_tx_channel.Name = "combo_tx_channel";
            this.combo_tx_channel.Size = new System.Drawing.Size(121, 21);
            this.combo_tx_channel.TabIndex = 4;
            this.combo_tx_channel.SelectedIndexChanged += new System.EventHandler(this.combo_tx_channel_SelectedIndexChanged);
            // 
            // combo_tx_datarate
            // 
            this.combo_tx_datarate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tx_datarate.Enabled = false;
            this.combo_tx_datarate.FormattingEnabled = true;
            this.combo_tx_datarate.Items.AddRange(new object[] {
            "B_1Mbps",
            "B_2Mbps",
            "B_5.5Mbps",
            "B_11Mbps",
            "G_6Mbps",
            "G_9Mbps",
            "G_12Mbps",
            "G_18Mbps",
            "G_24Mbps",
            "G_36Mbps",
            "G_48Mbps",
            "G_54Mbps",
            "N_MCS0",
            "N_MCS1",
            "N_MCS2",
            "N_MCS3",
            "N_MCS4",
            "N_MCS5",
            "N_MCS6",
            "N_MCS7"});
            this.combo_tx_datarate.Location = new System.Drawing.Point(6, 55);
            this.combo_tx_datarate.Name = "combo_tx_datarate";
            this.combo_tx_datarate.Size = new System.Drawing.Size(121, 21);
            this.combo_tx_datarate.TabIndex = 3;
            this.combo_tx_datarate.SelectedIndexChanged += new System.EventHandler(this.combo_tx_datarate_SelectedIndexChanged);
            // 
            // rb_cw
            // 
            this.rb_cw.AutoSize = true;
            this.rb_cw.Location = new System.Drawing.Point(174, 19);
            this.rb_cw.Name = "rb_cw";
            this.rb_cw.Size = new System.Drawing.Size(43, 17);
            this.rb_cw.TabIndex = 2;
            this.rb_cw.TabStop = true;
            this.rb_cw.Text = "CW";
            this.rb_cw.UseVisualStyleBackColor = true;
            this.rb_cw.CheckedChanged += new System.EventHandler(this.rb_cw_CheckedChanged);
            // 
            // rb_cont
            // 
            this.rb_cont.AutoSize = true;
            this.rb_cont.Location = new System.Drawing.Point(110, 19);
            this.rb_cont.Name = "rb_cont";
            this.rb_cont.Size = new System.Drawing.Size(47, 17);
            this.rb_cont.TabIndex = 1;
            this.rb_cont.TabStop = true;
            this.rb_cont.Text = "Cont";
            this.rb_cont.UseVisualStyleBackColor = true;
            this.rb_cont.CheckedChanged += new System.EventHandler(this.rb_cont_CheckedChanged);
            // 
            // rb_packet
            // 
            this.rb_packet.AutoSize = true;
            this.rb_packet.Location = new System.Drawing.Point(39, 19);
            this.rb_packet.Name = "rb_packet";
            this.rb_packet.Size = new System.Drawing.Size(59, 17);
            this.rb_packet.TabIndex = 0;
            this.rb_packet.TabStop = true;
            this.rb_packet.Text = "Packet";
            this.rb_packet.UseVisualStyleBackColor = true;
            this.rb_packet.CheckedChanged += new System.EventHandler(this.rb_packet_CheckedChanged);
            // 
            // gb_rx_setting
            // 
            this.gb_rx_setting.Controls.Add(this.num_test_time);
            this.gb_rx_setting.Controls.Add(label25);
            this.gb_rx_setting.Controls.Add(label26);
            this.gb_rx_setting.Controls.Add(label27);
            this.gb_rx_setting.Controls.Add(label28);
            this.gb_rx_setting.Controls.Add(label29);
            this.gb_rx_setting.Controls.Add(label30);
            this.gb_rx_setting.Controls.Add(label24);
            this.gb_rx_setting.Controls.Add(label23);
            this.gb_rx_setting.Controls.Add(label22);
            this.gb_rx_setting.Controls.Add(label21);
            this.gb_rx_setting.Controls.Add(this.tb_rx_error);
            this.gb_rx_setting.Controls.Add(this.tb_rx_total);
            this.gb_rx_setting.Controls.Add(this.tb_rx_ovr);
            this.gb_rx_setting.Controls.Add(this.tb_rx_phy);
            this.gb_rx_setting.Controls.Add(this.tb_rx_fcs);
            this.gb_rx_setting.Controls.Add(this.tb_rx_valid);
            this.gb_rx_setting.Controls.Add(label20);
            this.gb_rx_setting.Controls.Add(label19);
            this.gb_rx_setting.Controls.Add(this.pb_rx_test);
            this.gb_rx_setting.Controls.Add(label18);
            this.gb_rx_setting.Controls.Add(this.tb_time_total);
            this.gb_rx_setting.Controls.Add(label17);
            this.gb_rx_setting.Controls.Add(this.tb_time_remain);
            this.gb_rx_setting.Controls.Add(label16);
            this.gb_rx_setting.Controls.Add(label15);
            this.gb_rx_setting.Controls.Add(this.bt_clear);
            this.gb_rx_setting.Controls.Add(label14);
            this.gb_rx_setting.Controls.Add(label13);
            this.gb_rx_setting.Controls.Add(this.bt_start_rx);
            this.gb_rx_setting.Controls.Add(this.combo_rx_channel);
            this.gb_rx_setting.Controls.Add(label12);
            this.gb_rx_setting.Enabled = false;
            this.gb_rx_setting.Location = new System.Drawing.Point(278, 3);
            this.gb_rx_setting.Name = "gb_rx_setting";
            this.gb_rx_setting.Size = new System.Drawing.Size(277, 245);
            this.gb_rx_setting.TabIndex = 8;
            this.gb_rx_setting.TabStop = false;
            this.gb_rx_setting.Text = "RX Setting";
            // 
            // num_test_time
            // 
            this.num_test_time.Location = new System.Drawing.Point(70, 45);
            this.num_test_time.Maximum = new decimal(new int[] {
            RX_TEST_TIME_MAX,
            0,
            0,
            0});
            this.num_test_time.Name = "num_test_time";
            this.num_test_time.Size = new System.Drawing.Size(68, 20);
            this.num_test_time.TabIndex = 2;
            this.num_test_time.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_error
            // 
            this.tb_rx_error.Location = new System.Drawing.Point(103, 219);
            this.tb_rx_error.Name = "tb_rx_error";
            this.tb_rx_error.ReadOnly = true;
            this.tb_rx_error.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_error.TabIndex = 13;
            this.tb_rx_error.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_total
            // 
            this.tb_rx_total.Location = new System.Drawing.Point(103, 196);
            this.tb_rx_total.Name = "tb_rx_total";
            this.tb_rx_total.ReadOnly = true;
            this.tb_rx_total.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_total.TabIndex = 12;
            this.tb_rx_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_ovr
            // 
            this.tb_rx_ovr.Location = new System.Drawing.Point(103, 173);
            this.tb_rx_ovr.Name = "tb_rx_ovr";
            this.tb_rx_ovr.ReadOnly = true;
            this.tb_rx_ovr.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_ovr.TabIndex = 11;
            this.tb_rx_ovr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_phy
            // 
            this.tb_rx_phy.Location = new System.Drawing.Point(103, 151);
            this.tb_rx_phy.Name = "tb_rx_phy";
            this.tb_rx_phy.ReadOnly = true;
            this.tb_rx_phy.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_phy.TabIndex = 10;
            this.tb_rx_phy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_fcs
            // 
            this.tb_rx_fcs.Location = new System.Drawing.Point(103, 129);
            this.tb_rx_fcs.Name = "tb_rx_fcs";
            this.tb_rx_fcs.ReadOnly = true;
            this.tb_rx_fcs.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_fcs.TabIndex = 9;
            this.tb_rx_fcs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tb_rx_valid
            // 
            this.tb_rx_valid.Location = new System.Drawing.Point(103, 107);
            this.tb_rx_valid.Name = "tb_rx_valid";
            this.tb_rx_valid.ReadOnly = true;
            this.tb_rx_valid.Size = new System.Drawing.Size(100, 20);
            this.tb_rx_valid.TabIndex = 8;
            this.tb_rx_valid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pb_rx_test
            // 
            this.pb_rx_test.Location = new System.Drawing.Point(141, 74);
            this.pb_rx_test.Name = "pb_rx_test";
            this.pb_rx_test.Size = new System.Drawing.Size(130, 23);
            this.pb_rx_test.TabIndex = 7;
            // 
            // tb_time_total
            // 
            this.tb_time_total.Location = new System.Drawing.Point(89, 76);
            this.tb_time_total.Name = "tb_time_total";
            this.tb_time_total.ReadOnly = true;
            this.tb_time_total.Size = new System.Drawing.Size(31, 20);
            this.tb_time_total.TabIndex = 6;
            this.tb_time_total.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_time_remain
            // 
            this.tb_time_remain.Location = new System.Drawing.Point(42, 76);
            this.tb_time_remain.Name = "tb_time_remain";
            this.tb_time_remain.ReadOnly = true;
            this.tb_time_remain.Size = new System.Drawing.Size(31, 20);
            this.tb_time_remain.TabIndex = 5;
            this.tb_time_remain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_clear
            // 
            this.bt_clear.Location = new System.Drawing.Point(196, 42);
            this.bt_clear.Name = "bt_clear";
            this.bt_clear.Size = new System.Drawing.Size(75, 23);
            this.bt_clear.TabIndex = 4;
            this.bt_clear.Text = "Clear Stat";
            this.bt_clear.UseVisualStyleBackColor = true;
            this.bt_clear.Click += new System.EventHandler(this.bt_clear_Click);
            // 
            // bt_start_rx
            // 
            this.bt_start_rx.Enabled = false;
            this.bt_start_rx.Location = new System.Drawing.Point(196, 15);
            this.bt_start_rx.Name = "bt_start_rx";
            this.bt_start_rx.Size = new System.Drawing.Size(75, 23);
            this.bt_start_rx.TabIndex = 3;
            this.bt_start_rx.Text = "Start RX";
            this.bt_start_rx.UseVisualStyleBackColor = true;
            this.bt_start_rx.Click += new System.EventHandler(this.bt_start_rx_Click);
            // 
            // combo_rx_channel
            // 
            this.combo_rx_channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_rx_channel.FormattingEnabled = true;
            this.combo_rx_channel.Items.AddRange(new object[] {
            "CH1 (2412MHz)",
            "CH2 (2417MHz)",
            "CH3 (2422MHz)",
            "CH4 (2427MHz)",
            "CH5 (2432MHz)",
            "CH6 (2437MHz)",
            "CH7 (2442MHz)",
            "CH8 (2447MHz)",
            "CH9 (2452MHz)",
            "CH10 (2457MHz)",
            "CH11 (2462MHz)",
            "CH12 (2467MHz)",
            "CH13 (2472MHz)"});
            this.combo_rx_channel.Location = new System.Drawing.Point(64, 17);
            this.combo_rx_channel.Name = "combo_rx_channel";
            this.combo_rx_channel.Size = new System.Drawing.Size(121, 21);
            this.combo_rx_channel.TabIndex = 1;
            this.combo_rx_channel.SelectedIndexChanged += new System.EventHandler(this.combo_channel_SelectedIndexChanged);
            // 
            // gb_wifi_config
            // 
            this.gb_wifi_config.Controls.Add(this.mtb_wifi_index);
            this.gb_wifi_config.Controls.Add(label37);
            this.gb_wifi_config.Controls.Add(label36);
            this.gb_wifi_config.Controls.Add(label35);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_mac);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_security);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_ssid);
            this.gb_wifi_config.Controls.Add(label34);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_password);
            this.gb_wifi_config.Controls.Add(label33);
            this.gb_wifi_config.Controls.Add(this.combo_wifi_list);
            this.gb_wifi_config.Controls.Add(this.bt_wifi_connect);
            this.gb_wifi_config.Controls.Add(this.bt_wifi_search);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_num);
            this.gb_wifi_config.Controls.Add(label32);
            this.gb_wifi_config.Controls.Add(this.tb_wifi_idx);
            this.gb_wifi_config.Controls.Add(label31);
            this.gb_wifi_config.Enabled = false;
            this.gb_wifi_config.Location = new System.Drawing.Point(278, 248);
            this.gb_wifi_config.Name = "gb_wifi_config";
            this.gb_wifi_config.Size = new System.Drawing.Size(277, 175);
            this.gb_wifi_config.TabIndex = 9;
            this.gb_wifi_config.TabStop = false;
            this.gb_wifi_config.Text = "Wi-Fi Configuration";
            // 
            // mtb_wifi_index
            // 
            this.mtb_wifi_index.Enabled = false;
            this.mtb_wifi_index.Location = new System.Drawing.Point(238, 69);
            this.mtb_wifi_index.Mask = "0";
            this.mtb_wifi_index.Name = "mtb_wifi_index";
            this.mtb_wifi_index.Size = new System.Drawing.Size(33, 20);
            this.mtb_wifi_index.TabIndex = 4;
            this.mtb_wifi_index.Text = "0";
            this.mtb_wifi_index.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_wifi_index.ValidatingType = typeof(int);
            // 
            // tb_wifi_mac
            // 
            this.tb_wifi_mac.Location = new System.Drawing.Point(70, 146);
            this.tb_wifi_mac.Name = "tb_wifi_mac";
            this.tb_wifi_mac.ReadOnly = true;
            this.tb_wifi_mac.Size = new System.Drawing.Size(201, 20);
            this.tb_wifi_mac.TabIndex = 8;
            // 
            // tb_wifi_security
            // 
            this.tb_wifi_security.Location = new System.Drawing.Point(70, 120);
            this.tb_wifi_security.Name = "tb_wifi_security";
            this.tb_wifi_security.ReadOnly = true;
            this.tb_wifi_security.Size = new System.Drawing.Size(201, 20);
            this.tb_wifi_security.TabIndex = 7;
            // 
            // tb_wifi_ssid
            // 
            this.tb_wifi_ssid.Location = new System.Drawing.Point(70, 94);
            this.tb_wifi_ssid.Name = "tb_wifi_ssid";
            this.tb_wifi_ssid.ReadOnly = true;
            this.tb_wifi_ssid.Size = new System.Drawing.Size(201, 20);
            this.tb_wifi_ssid.TabIndex = 6;
            this.tb_wifi_ssid.TextChanged += new System.EventHandler(this.tb_wifi_ssid_TextChanged);
            // 
            // tb_wifi_password
            // 
            this.tb_wifi_password.Enabled = false;
            this.tb_wifi_password.Location = new System.Drawing.Point(70, 69);
            this.tb_wifi_password.Name = "tb_wifi_password";
            this.tb_wifi_password.Size = new System.Drawing.Size(120, 20);
            this.tb_wifi_password.TabIndex = 3;
            this.tb_wifi_password.TextChanged += new System.EventHandler(this.tb_wifi_password_TextChanged);
            // 
            // combo_wifi_list
            // 
            this.combo_wifi_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_wifi_list.FormattingEnabled = true;
            this.combo_wifi_list.Location = new System.Drawing.Point(9, 42);
            this.combo_wifi_list.Name = "combo_wifi_list";
            this.combo_wifi_list.Size = new System.Drawing.Size(181, 21);
            this.combo_wifi_list.TabIndex = 2;
            this.combo_wifi_list.SelectedIndexChanged += new System.EventHandler(this.combo_wifi_list_SelectedIndexChanged);
            // 
            // bt_wifi_connect
            // 
            this.bt_wifi_connect.Enabled = false;
            this.bt_wifi_connect.Location = new System.Drawing.Point(196, 40);
            this.bt_wifi_connect.Name = "bt_wifi_connect";
            this.bt_wifi_connect.Size = new System.Drawing.Size(75, 23);
            this.bt_wifi_connect.TabIndex = 5;
            this.bt_wifi_connect.Text = "Connect";
            this.bt_wifi_connect.UseVisualStyleBackColor = true;
            this.bt_wifi_connect.Click += new System.EventHandler(this.bt_wifi_connect_Click);
            // 
            // bt_wifi_search
            // 
            this.bt_wifi_search.Location = new System.Drawing.Point(196, 11);
            this.bt_wifi_search.Name = "bt_wifi_search";
            this.bt_wifi_search.Size = new System.Drawing.Size(75, 23);
            this.bt_wifi_search.TabIndex = 1;
            this.bt_wifi_search.Text = "Search";
            this.bt_wifi_search.UseVisualStyleBackColor = true;
            this.bt_wifi_search.Click += new System.EventHandler(this.bt_wifi_search_Click);
            // 
            // tb_wifi_num
            // 
            this.tb_wifi_num.Location = new System.Drawing.Point(154, 13);
            this.tb_wifi_num.Name = "tb_wifi_num";
            this.tb_wifi_num.ReadOnly = true;
            this.tb_wifi_num.Size = new System.Drawing.Size(31, 20);
            this.tb_wifi_num.TabIndex = 2;
            this.tb_wifi_num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_wifi_idx
            // 
            this.tb_wifi_idx.Location = new System.Drawing.Point(107, 13);
            this.tb_wifi_idx.Name = "tb_wifi_idx";
            this.tb_wifi_idx.ReadOnly = true;
            this.tb_wifi_idx.Size = new System.Drawing.Size(31, 20);
            this.tb_wifi_idx.TabIndex = 1;
            this.tb_wifi_idx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CertificationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_wifi_config);
            this.Controls.Add(this.gb_rx_setting);
            this.Controls.Add(this.gb_tx_setting);
            this.Controls.Add(this.gb_mode);
            this.Name = "CertificationUserControl";
            this.Size = new System.Drawing.Size(558, 426);
            this.gb_mode.ResumeLayout(false);
            this.gb_mode.PerformLayout();
            this.gb_tx_setting.ResumeLayout(false);
            this.gb_tx_setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_tx_packet_size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_tx_packet_amount)).EndInit();
            this.gb_rx_setting.ResumeLayout(false);
            this.gb_rx_setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_test_time)).EndInit();
            this.gb_wifi_config.ResumeLayout(false);
            this.gb_wifi_config.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_mode;
        private System.Windows.Forms.ComboBox combo_country;
        private System.Windows.Forms.Button bt_mode_select;
        private System.Windows.Forms.RadioButton rb_test_mode;
        private System.Windows.Forms.RadioButton rb_net_mode;
        private System.Windows.Forms.GroupBox gb_tx_setting;
        private System.Windows.Forms.GroupBox gb_rx_setting;
        private System.Windows.Forms.GroupBox gb_wifi_config;
        private System.Windows.Forms.RadioButton rb_packet;
        private System.Windows.Forms.RadioButton rb_cont;
        private System.Windows.Forms.RadioButton rb_cw;
        private System.Windows.Forms.ComboBox combo_tx_channel;
        private System.Windows.Forms.ComboBox combo_tx_datarate;
        private System.Windows.Forms.ComboBox combo_tx_power;
        private System.Windows.Forms.ComboBox combo_tx_datapattern;
        private System.Windows.Forms.ComboBox combo_tx_preamble;
        private System.Windows.Forms.CheckBox cb_overrideCCA;
        private System.Windows.Forms.CheckBox cb_short_gi;
        private System.Windows.Forms.Button bt_stop_tx;
        private System.Windows.Forms.Button bt_start_tx;
        private System.Windows.Forms.ComboBox combo_rx_channel;
        private System.Windows.Forms.Button bt_start_rx;
        private System.Windows.Forms.Button bt_clear;
        private System.Windows.Forms.TextBox tb_time_remain;
        private System.Windows.Forms.TextBox tb_time_total;
        private System.Windows.Forms.ProgressBar pb_rx_test;
        private System.Windows.Forms.TextBox tb_rx_error;
        private System.Windows.Forms.TextBox tb_rx_total;
        private System.Windows.Forms.TextBox tb_rx_ovr;
        private System.Windows.Forms.TextBox tb_rx_phy;
        private System.Windows.Forms.TextBox tb_rx_fcs;
        private System.Windows.Forms.TextBox tb_rx_valid;
        private System.Windows.Forms.TextBox tb_wifi_num;
        private System.Windows.Forms.TextBox tb_wifi_idx;
        private System.Windows.Forms.Button bt_wifi_connect;
        private System.Windows.Forms.Button bt_wifi_search;
        private System.Windows.Forms.ComboBox combo_wifi_list;
        private System.Windows.Forms.TextBox tb_wifi_password;
        private System.Windows.Forms.TextBox tb_wifi_ssid;
        private System.Windows.Forms.TextBox tb_wifi_security;
        private System.Windows.Forms.TextBox tb_wifi_mac;
        private System.Windows.Forms.NumericUpDown num_test_time;
        private System.Windows.Forms.NumericUpDown num_tx_packet_amount;
        private System.Windows.Forms.NumericUpDown num_tx_packet_size;
        private System.Windows.Forms.MaskedTextBox mtb_wifi_index;
    }
}

namespace TalraVex
{
    partial class NetworkUserControl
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
            this.gb_ping_test = new System.Windows.Forms.GroupBox();
            this.mtb_count = new System.Windows.Forms.MaskedTextBox();
            this.tb_avg = new System.Windows.Forms.TextBox();
            this.tb_max = new System.Windows.Forms.TextBox();
            this.tb_min = new System.Windows.Forms.TextBox();
            this.tb_send = new System.Windows.Forms.TextBox();
            this.tb_recv = new System.Windows.Forms.TextBox();
            this.mtb_dest_ip = new System.Windows.Forms.MaskedTextBox();
            this.bt_ping = new System.Windows.Forms.Button();
            this.bt_reboot = new System.Windows.Forms.Button();
            this.bt_factory_reset = new System.Windows.Forms.Button();
            this.combo_network_mode = new System.Windows.Forms.ComboBox();
            this.panel_ap = new System.Windows.Forms.Panel();
            this.gb_connected_sta = new System.Windows.Forms.GroupBox();
            this.bt_sta_check = new System.Windows.Forms.Button();
            this.lb_connected_sta = new System.Windows.Forms.ListBox();
            this.bt_sta_disconnect = new System.Windows.Forms.Button();
            this.gb_dhcp_server = new System.Windows.Forms.GroupBox();
            this.bt_dhcp_confirm = new System.Windows.Forms.Button();
            this.rb_dhcp_server_disable = new System.Windows.Forms.RadioButton();
            this.rb_dhcp_server_enable = new System.Windows.Forms.RadioButton();
            this.mtb_dhcp_end_ip = new System.Windows.Forms.MaskedTextBox();
            this.mtb_dhcp_start_ip = new System.Windows.Forms.MaskedTextBox();
            this.gb_ap_address = new System.Windows.Forms.GroupBox();
            this.mtb_ap_netmask = new System.Windows.Forms.MaskedTextBox();
            this.mtb_ap_ip_address = new System.Windows.Forms.MaskedTextBox();
            this.bt_ip_config = new System.Windows.Forms.Button();
            this.gb_ap_config = new System.Windows.Forms.GroupBox();
            this.combo_security = new System.Windows.Forms.ComboBox();
            this.combo_channel = new System.Windows.Forms.ComboBox();
            this.combo_country = new System.Windows.Forms.ComboBox();
            this.tb_ap_password = new System.Windows.Forms.TextBox();
            this.tb_ap_ssid = new System.Windows.Forms.TextBox();
            this.bt_ap_config = new System.Windows.Forms.Button();
            this.panel_sta = new System.Windows.Forms.Panel();
            this.gb_sntp = new System.Windows.Forms.GroupBox();
            this.tb_server = new System.Windows.Forms.TextBox();
            this.tb_sntp_result = new System.Windows.Forms.TextBox();
            this.bt_sntp_check = new System.Windows.Forms.Button();
            this.rb_sntp_disable = new System.Windows.Forms.RadioButton();
            this.rb_sntp_enable = new System.Windows.Forms.RadioButton();
            this.bt_sntp = new System.Windows.Forms.Button();
            this.gb_ip_address = new System.Windows.Forms.GroupBox();
            this.bt_ip_confirm = new System.Windows.Forms.Button();
            this.rb_dhcp_disable = new System.Windows.Forms.RadioButton();
            this.rb_dhcp_enable = new System.Windows.Forms.RadioButton();
            this.mtb_dns2 = new System.Windows.Forms.MaskedTextBox();
            this.mtb_dns1 = new System.Windows.Forms.MaskedTextBox();
            this.mtb_gateway = new System.Windows.Forms.MaskedTextBox();
            this.mtb_netmask = new System.Windows.Forms.MaskedTextBox();
            this.mtb_address = new System.Windows.Forms.MaskedTextBox();
            this.gb_wifi_connect = new System.Windows.Forms.GroupBox();
            this.mtb_index = new System.Windows.Forms.MaskedTextBox();
            this.bt_wifi_connect = new System.Windows.Forms.Button();
            this.tb_mac = new System.Windows.Forms.TextBox();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.tb_security = new System.Windows.Forms.TextBox();
            this.tb_ssid = new System.Windows.Forms.TextBox();
            this.gb_scan = new System.Windows.Forms.GroupBox();
            this.lb_scan = new System.Windows.Forms.ListBox();
            this.bt_scan = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label28 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label27 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label25 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label26 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label24 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label22 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label21 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label34 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label35 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label29 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label36 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label45 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label44 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label41 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label42 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label43 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label20 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label19 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label18 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label17 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
            this.gb_ping_test.SuspendLayout();
            this.panel_ap.SuspendLayout();
            this.gb_connected_sta.SuspendLayout();
            this.gb_dhcp_server.SuspendLayout();
            this.gb_ap_address.SuspendLayout();
            this.gb_ap_config.SuspendLayout();
            this.panel_sta.SuspendLayout();
            this.gb_sntp.SuspendLayout();
            this.gb_ip_address.SuspendLayout();
            this.gb_wifi_connect.SuspendLayout();
            this.gb_scan.SuspendLayout();
            this.SuspendLayout();
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(516, 51);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(20, 13);
            label28.TabIndex = 32;
            label28.Text = "ms";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(457, 51);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(12, 13);
            label27.TabIndex = 30;
            label27.Text = "/";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(398, 51);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(12, 13);
            label25.TabIndex = 28;
            label25.Text = "/";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(276, 51);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(76, 13);
            label26.TabIndex = 26;
            label26.Text = "Min/Max/Avr :";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(398, 24);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(12, 13);
            label24.TabIndex = 24;
            label24.Text = "/";
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(276, 24);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(75, 13);
            label23.TabIndex = 22;
            label23.Text = "Recv / Send :";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(174, 24);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(41, 13);
            label22.TabIndex = 20;
            label22.Text = "Count :";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(11, 51);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(76, 13);
            label21.TabIndex = 13;
            label21.Text = "Destination IP:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(12, 6);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(40, 13);
            label9.TabIndex = 10;
            label9.Text = "Mode :";
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(16, 47);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(45, 13);
            label34.TabIndex = 5;
            label34.Text = "End IP :";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(16, 21);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(45, 13);
            label35.TabIndex = 2;
            label35.Text = "Start IP:";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(16, 45);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(55, 13);
            label29.TabIndex = 12;
            label29.Text = "Netmask :";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(16, 19);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(48, 13);
            label36.TabIndex = 10;
            label36.Text = "IP Addr :";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(3, 99);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(51, 13);
            label45.TabIndex = 21;
            label45.Text = "Security :";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(137, 73);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(52, 13);
            label44.TabIndex = 19;
            label44.Text = "Channel :";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(3, 47);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(59, 13);
            label41.TabIndex = 13;
            label41.Text = "Password :";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(3, 73);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(49, 13);
            label42.TabIndex = 11;
            label42.Text = "Country :";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(3, 21);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(38, 13);
            label43.TabIndex = 9;
            label43.Text = "SSID :";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(6, 16);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(44, 13);
            label20.TabIndex = 18;
            label20.Text = "Server :";
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(6, 145);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(43, 13);
            label19.TabIndex = 13;
            label19.Text = "DHCP :";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(6, 120);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(52, 13);
            label18.TabIndex = 11;
            label18.Text = "DNS #2 :";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 94);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(52, 13);
            label17.TabIndex = 9;
            label17.Text = "DNS #1 :";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(6, 68);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(55, 13);
            label16.TabIndex = 7;
            label16.Text = "Gateway :";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(6, 42);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(55, 13);
            label15.TabIndex = 5;
            label15.Text = "Netmask :";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(6, 16);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(48, 13);
            label14.TabIndex = 2;
            label14.Text = "IP Addr :";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(196, 72);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(39, 13);
            label13.TabIndex = 6;
            label13.Text = "Index :";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(7, 72);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(59, 13);
            label12.TabIndex = 4;
            label12.Text = "Password :";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(7, 46);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(51, 13);
            label11.TabIndex = 2;
            label11.Text = "Security :";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(7, 20);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(38, 13);
            label10.TabIndex = 0;
            label10.Text = "SSID :";
            // 
            // gb_ping_test
            // 
            this.gb_ping_test.Controls.Add(this.mtb_count);
            this.gb_ping_test.Controls.Add(label28);
            this.gb_ping_test.Controls.Add(this.tb_avg);
            this.gb_ping_test.Controls.Add(label27);
            this.gb_ping_test.Controls.Add(this.tb_max);
            this.gb_ping_test.Controls.Add(label25);
            this.gb_ping_test.Controls.Add(this.tb_min);
            this.gb_ping_test.Controls.Add(label26);
            this.gb_ping_test.Controls.Add(this.tb_send);
            this.gb_ping_test.Controls.Add(label24);
            this.gb_ping_test.Controls.Add(this.tb_recv);
            this.gb_ping_test.Controls.Add(label23);
            this.gb_ping_test.Controls.Add(label22);
            this.gb_ping_test.Controls.Add(this.mtb_dest_ip);
            this.gb_ping_test.Controls.Add(label21);
            this.gb_ping_test.Controls.Add(this.bt_ping);
            this.gb_ping_test.Enabled = false;
            this.gb_ping_test.Location = new System.Drawing.Point(3, 347);
            this.gb_ping_test.Name = "gb_ping_test";
            this.gb_ping_test.Size = new System.Drawing.Size(552, 76);
            this.gb_ping_test.TabIndex = 11;
            this.gb_ping_test.TabStop = false;
            this.gb_ping_test.Text = "PING Test";
            // 
            // mtb_count
            // 
            this.mtb_count.Location = new System.Drawing.Point(221, 21);
            this.mtb_count.Mask = "00000";
            this.mtb_count.Name = "mtb_count";
            this.mtb_count.Size = new System.Drawing.Size(37, 20);
            this.mtb_count.TabIndex = 33;
            this.mtb_count.Text = "4";
            this.mtb_count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_count.ValidatingType = typeof(int);
            // 
            // tb_avg
            // 
            this.tb_avg.Location = new System.Drawing.Point(475, 48);
            this.tb_avg.Name = "tb_avg";
            this.tb_avg.ReadOnly = true;
            this.tb_avg.Size = new System.Drawing.Size(35, 20);
            this.tb_avg.TabIndex = 31;
            // 
            // tb_max
            // 
            this.tb_max.Location = new System.Drawing.Point(416, 48);
            this.tb_max.Name = "tb_max";
            this.tb_max.ReadOnly = true;
            this.tb_max.Size = new System.Drawing.Size(35, 20);
            this.tb_max.TabIndex = 29;
            // 
            // tb_min
            // 
            this.tb_min.Location = new System.Drawing.Point(357, 48);
            this.tb_min.Name = "tb_min";
            this.tb_min.ReadOnly = true;
            this.tb_min.Size = new System.Drawing.Size(35, 20);
            this.tb_min.TabIndex = 27;
            // 
            // tb_send
            // 
            this.tb_send.Location = new System.Drawing.Point(416, 21);
            this.tb_send.Name = "tb_send";
            this.tb_send.ReadOnly = true;
            this.tb_send.Size = new System.Drawing.Size(35, 20);
            this.tb_send.TabIndex = 25;
            // 
            // tb_recv
            // 
            this.tb_recv.Location = new System.Drawing.Point(357, 21);
            this.tb_recv.Name = "tb_recv";
            this.tb_recv.ReadOnly = true;
            this.tb_recv.Size = new System.Drawing.Size(35, 20);
            this.tb_recv.TabIndex = 23;
            // 
            // mtb_dest_ip
            // 
            this.mtb_dest_ip.Location = new System.Drawing.Point(93, 48);
            this.mtb_dest_ip.Mask = "###.###.###.###";
            this.mtb_dest_ip.Name = "mtb_dest_ip";
            this.mtb_dest_ip.Size = new System.Drawing.Size(165, 20);
            this.mtb_dest_ip.TabIndex = 14;
            this.mtb_dest_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_ping
            // 
            this.bt_ping.Location = new System.Drawing.Point(6, 19);
            this.bt_ping.Name = "bt_ping";
            this.bt_ping.Size = new System.Drawing.Size(75, 23);
            this.bt_ping.TabIndex = 0;
            this.bt_ping.Text = "Ping!";
            this.bt_ping.UseVisualStyleBackColor = true;
            this.bt_ping.Click += new System.EventHandler(this.bt_ping_Click);
            // 
            // bt_reboot
            // 
            this.bt_reboot.Enabled = false;
            this.bt_reboot.Location = new System.Drawing.Point(456, 1);
            this.bt_reboot.Name = "bt_reboot";
            this.bt_reboot.Size = new System.Drawing.Size(90, 23);
            this.bt_reboot.TabIndex = 9;
            this.bt_reboot.Text = "Reboot";
            this.bt_reboot.UseVisualStyleBackColor = true;
            this.bt_reboot.Click += new System.EventHandler(this.bt_reboot_Click);
            // 
            // bt_factory_reset
            // 
            this.bt_factory_reset.Enabled = false;
            this.bt_factory_reset.Location = new System.Drawing.Point(360, 1);
            this.bt_factory_reset.Name = "bt_factory_reset";
            this.bt_factory_reset.Size = new System.Drawing.Size(90, 23);
            this.bt_factory_reset.TabIndex = 8;
            this.bt_factory_reset.Text = "Factory Reset";
            this.bt_factory_reset.UseVisualStyleBackColor = true;
            this.bt_factory_reset.Click += new System.EventHandler(this.bt_factory_reset_Click);
            // 
            // combo_network_mode
            // 
            this.combo_network_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_network_mode.Enabled = false;
            this.combo_network_mode.FormattingEnabled = true;
            this.combo_network_mode.Items.AddRange(new object[] {
            "Station Mode",
            "AP Mode"});
            this.combo_network_mode.Location = new System.Drawing.Point(58, 3);
            this.combo_network_mode.Name = "combo_network_mode";
            this.combo_network_mode.Size = new System.Drawing.Size(121, 21);
            this.combo_network_mode.TabIndex = 7;
            this.combo_network_mode.SelectedIndexChanged += new System.EventHandler(this.combo_network_mode_SelectedIndexChanged);
            // 
            // panel_ap
            // 
            this.panel_ap.Controls.Add(this.gb_connected_sta);
            this.panel_ap.Controls.Add(this.gb_dhcp_server);
            this.panel_ap.Controls.Add(this.gb_ap_address);
            this.panel_ap.Controls.Add(this.gb_ap_config);
            this.panel_ap.Enabled = false;
            this.panel_ap.Location = new System.Drawing.Point(3, 30);
            this.panel_ap.Name = "panel_ap";
            this.panel_ap.Size = new System.Drawing.Size(552, 313);
            this.panel_ap.TabIndex = 12;
            this.panel_ap.Visible = false;
            // 
            // gb_connected_sta
            // 
            this.gb_connected_sta.Controls.Add(this.bt_sta_check);
            this.gb_connected_sta.Controls.Add(this.lb_connected_sta);
            this.gb_connected_sta.Controls.Add(this.bt_sta_disconnect);
            this.gb_connected_sta.Location = new System.Drawing.Point(4, 156);
            this.gb_connected_sta.Name = "gb_connected_sta";
            this.gb_connected_sta.Size = new System.Drawing.Size(269, 154);
            this.gb_connected_sta.TabIndex = 3;
            this.gb_connected_sta.TabStop = false;
            this.gb_connected_sta.Text = "Connected STA";
            // 
            // bt_sta_check
            // 
            this.bt_sta_check.Location = new System.Drawing.Point(188, 97);
            this.bt_sta_check.Name = "bt_sta_check";
            this.bt_sta_check.Size = new System.Drawing.Size(75, 23);
            this.bt_sta_check.TabIndex = 2;
            this.bt_sta_check.Text = "Check";
            this.bt_sta_check.UseVisualStyleBackColor = true;
            this.bt_sta_check.Click += new System.EventHandler(this.bt_sta_check_Click);
            // 
            // lb_connected_sta
            // 
            this.lb_connected_sta.FormattingEnabled = true;
            this.lb_connected_sta.Location = new System.Drawing.Point(6, 16);
            this.lb_connected_sta.Name = "lb_connected_sta";
            this.lb_connected_sta.Size = new System.Drawing.Size(176, 134);
            this.lb_connected_sta.TabIndex = 1;
            this.lb_connected_sta.SelectedIndexChanged += new System.EventHandler(this.lb_connected_sta_SelectedIndexChanged);
            // 
            // bt_sta_disconnect
            // 
            this.bt_sta_disconnect.Enabled = false;
            this.bt_sta_disconnect.Location = new System.Drawing.Point(188, 125);
            this.bt_sta_disconnect.Name = "bt_sta_disconnect";
            this.bt_sta_disconnect.Size = new System.Drawing.Size(75, 23);
            this.bt_sta_disconnect.TabIndex = 0;
            this.bt_sta_disconnect.Text = "Disconnect";
            this.bt_sta_disconnect.UseVisualStyleBackColor = true;
            this.bt_sta_disconnect.Click += new System.EventHandler(this.bt_sta_disconnect_Click);
            // 
            // gb_dhcp_server
            // 
            this.gb_dhcp_server.Controls.Add(this.bt_dhcp_confirm);
            this.gb_dhcp_server.Controls.Add(this.rb_dhcp_server_disable);
            this.gb_dhcp_server.Controls.Add(this.rb_dhcp_server_enable);
            this.gb_dhcp_server.Controls.Add(this.mtb_dhcp_end_ip);
            this.gb_dhcp_server.Controls.Add(label34);
            this.gb_dhcp_server.Controls.Add(this.mtb_dhcp_start_ip);
            this.gb_dhcp_server.Controls.Add(label35);
            this.gb_dhcp_server.Location = new System.Drawing.Point(279, 126);
            this.gb_dhcp_server.Name = "gb_dhcp_server";
            this.gb_dhcp_server.Size = new System.Drawing.Size(270, 184);
            this.gb_dhcp_server.TabIndex = 2;
            this.gb_dhcp_server.TabStop = false;
            this.gb_dhcp_server.Text = "DHCP Server";
            // 
            // bt_dhcp_confirm
            // 
            this.bt_dhcp_confirm.Location = new System.Drawing.Point(188, 71);
            this.bt_dhcp_confirm.Name = "bt_dhcp_confirm";
            this.bt_dhcp_confirm.Size = new System.Drawing.Size(75, 23);
            this.bt_dhcp_confirm.TabIndex = 16;
            this.bt_dhcp_confirm.Text = "Confirm";
            this.bt_dhcp_confirm.UseVisualStyleBackColor = true;
            this.bt_dhcp_confirm.Click += new System.EventHandler(this.bt_dhcp_confirm_Click);
            // 
            // rb_dhcp_server_disable
            // 
            this.rb_dhcp_server_disable.AutoSize = true;
            this.rb_dhcp_server_disable.Checked = true;
            this.rb_dhcp_server_disable.Location = new System.Drawing.Point(78, 74);
            this.rb_dhcp_server_disable.Name = "rb_dhcp_server_disable";
            this.rb_dhcp_server_disable.Size = new System.Drawing.Size(60, 17);
            this.rb_dhcp_server_disable.TabIndex = 15;
            this.rb_dhcp_server_disable.TabStop = true;
            this.rb_dhcp_server_disable.Text = "Disable";
            this.rb_dhcp_server_disable.UseVisualStyleBackColor = true;
            // 
            // rb_dhcp_server_enable
            // 
            this.rb_dhcp_server_enable.AutoSize = true;
            this.rb_dhcp_server_enable.Location = new System.Drawing.Point(17, 74);
            this.rb_dhcp_server_enable.Name = "rb_dhcp_server_enable";
            this.rb_dhcp_server_enable.Size = new System.Drawing.Size(58, 17);
            this.rb_dhcp_server_enable.TabIndex = 14;
            this.rb_dhcp_server_enable.Text = "Enable";
            this.rb_dhcp_server_enable.UseVisualStyleBackColor = true;
            // 
            // mtb_dhcp_end_ip
            // 
            this.mtb_dhcp_end_ip.Location = new System.Drawing.Point(77, 44);
            this.mtb_dhcp_end_ip.Mask = "###.###.###.###";
            this.mtb_dhcp_end_ip.Name = "mtb_dhcp_end_ip";
            this.mtb_dhcp_end_ip.Size = new System.Drawing.Size(186, 20);
            this.mtb_dhcp_end_ip.TabIndex = 6;
            this.mtb_dhcp_end_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_dhcp_start_ip
            // 
            this.mtb_dhcp_start_ip.Location = new System.Drawing.Point(77, 18);
            this.mtb_dhcp_start_ip.Mask = "###.###.###.###";
            this.mtb_dhcp_start_ip.Name = "mtb_dhcp_start_ip";
            this.mtb_dhcp_start_ip.Size = new System.Drawing.Size(186, 20);
            this.mtb_dhcp_start_ip.TabIndex = 4;
            this.mtb_dhcp_start_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gb_ap_address
            // 
            this.gb_ap_address.Controls.Add(this.mtb_ap_netmask);
            this.gb_ap_address.Controls.Add(label29);
            this.gb_ap_address.Controls.Add(this.mtb_ap_ip_address);
            this.gb_ap_address.Controls.Add(label36);
            this.gb_ap_address.Controls.Add(this.bt_ip_config);
            this.gb_ap_address.Location = new System.Drawing.Point(279, 4);
            this.gb_ap_address.Name = "gb_ap_address";
            this.gb_ap_address.Size = new System.Drawing.Size(270, 118);
            this.gb_ap_address.TabIndex = 1;
            this.gb_ap_address.TabStop = false;
            this.gb_ap_address.Text = "IP Address";
            // 
            // mtb_ap_netmask
            // 
            this.mtb_ap_netmask.Location = new System.Drawing.Point(77, 42);
            this.mtb_ap_netmask.Mask = "###.###.###.###";
            this.mtb_ap_netmask.Name = "mtb_ap_netmask";
            this.mtb_ap_netmask.Size = new System.Drawing.Size(186, 20);
            this.mtb_ap_netmask.TabIndex = 13;
            this.mtb_ap_netmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_ap_ip_address
            // 
            this.mtb_ap_ip_address.Location = new System.Drawing.Point(77, 16);
            this.mtb_ap_ip_address.Mask = "###.###.###.###";
            this.mtb_ap_ip_address.Name = "mtb_ap_ip_address";
            this.mtb_ap_ip_address.Size = new System.Drawing.Size(186, 20);
            this.mtb_ap_ip_address.TabIndex = 11;
            this.mtb_ap_ip_address.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_ip_config
            // 
            this.bt_ip_config.Location = new System.Drawing.Point(188, 89);
            this.bt_ip_config.Name = "bt_ip_config";
            this.bt_ip_config.Size = new System.Drawing.Size(75, 23);
            this.bt_ip_config.TabIndex = 9;
            this.bt_ip_config.Text = "Confirm";
            this.bt_ip_config.UseVisualStyleBackColor = true;
            this.bt_ip_config.Click += new System.EventHandler(this.bt_ip_config_Click);
            // 
            // gb_ap_config
            // 
            this.gb_ap_config.Controls.Add(this.combo_security);
            this.gb_ap_config.Controls.Add(label45);
            this.gb_ap_config.Controls.Add(this.combo_channel);
            this.gb_ap_config.Controls.Add(label44);
            this.gb_ap_config.Controls.Add(this.combo_country);
            this.gb_ap_config.Controls.Add(label41);
            this.gb_ap_config.Controls.Add(this.tb_ap_password);
            this.gb_ap_config.Controls.Add(label42);
            this.gb_ap_config.Controls.Add(this.tb_ap_ssid);
            this.gb_ap_config.Controls.Add(label43);
            this.gb_ap_config.Controls.Add(this.bt_ap_config);
            this.gb_ap_config.Location = new System.Drawing.Point(4, 4);
            this.gb_ap_config.Name = "gb_ap_config";
            this.gb_ap_config.Size = new System.Drawing.Size(269, 150);
            this.gb_ap_config.TabIndex = 0;
            this.gb_ap_config.TabStop = false;
            this.gb_ap_config.Text = "AP Configuration";
            // 
            // combo_security
            // 
            this.combo_security.FormattingEnabled = true;
            this.combo_security.Items.AddRange(new object[] {
            "WPA2PSK + AES (recommended)",
            "WPA2PSK + TKIP",
            "WPA2PSK + TKIP/AES",
            "WPAPSK + AES",
            "WPAPSK + TKIP",
            "WPAPSK + TKIP/AES",
            "WPAPSK/WPA2PSK + AES",
            "WPAPSK/WPA2PSK + TKIP",
            "WPAPSK/WPA2PSK + TKIP/AES",
            "No Security"});
            this.combo_security.Location = new System.Drawing.Point(68, 96);
            this.combo_security.Name = "combo_security";
            this.combo_security.Size = new System.Drawing.Size(195, 21);
            this.combo_security.TabIndex = 22;
            this.combo_security.SelectedIndexChanged += new System.EventHandler(this.combo_security_SelectedIndexChanged);
            // 
            // combo_channel
            // 
            this.combo_channel.FormattingEnabled = true;
            this.combo_channel.Items.AddRange(new object[] {
            "Auto",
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
            "CH13 (2472MHz)",
            "CH14 (2484MHz)"});
            this.combo_channel.Location = new System.Drawing.Point(195, 70);
            this.combo_channel.Name = "combo_channel";
            this.combo_channel.Size = new System.Drawing.Size(68, 21);
            this.combo_channel.TabIndex = 20;
            // 
            // combo_country
            // 
            this.combo_country.FormattingEnabled = true;
            this.combo_country.Items.AddRange(new object[] {
            "CHINA",
            "JAPAN",
            "KOREA",
            "TAIWAN",
            "USA",
            "EU"});
            this.combo_country.Location = new System.Drawing.Point(68, 70);
            this.combo_country.Name = "combo_country";
            this.combo_country.Size = new System.Drawing.Size(63, 21);
            this.combo_country.TabIndex = 18;
            // 
            // tb_ap_password
            // 
            this.tb_ap_password.Location = new System.Drawing.Point(68, 44);
            this.tb_ap_password.Name = "tb_ap_password";
            this.tb_ap_password.Size = new System.Drawing.Size(194, 20);
            this.tb_ap_password.TabIndex = 12;
            this.tb_ap_password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ap_password.TextChanged += new System.EventHandler(this.tb_ap_password_TextChanged);
            // 
            // tb_ap_ssid
            // 
            this.tb_ap_ssid.Location = new System.Drawing.Point(68, 17);
            this.tb_ap_ssid.Name = "tb_ap_ssid";
            this.tb_ap_ssid.Size = new System.Drawing.Size(194, 20);
            this.tb_ap_ssid.TabIndex = 10;
            this.tb_ap_ssid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ap_ssid.TextChanged += new System.EventHandler(this.tb_ap_ssid_TextChanged);
            // 
            // bt_ap_config
            // 
            this.bt_ap_config.Enabled = false;
            this.bt_ap_config.Location = new System.Drawing.Point(188, 123);
            this.bt_ap_config.Name = "bt_ap_config";
            this.bt_ap_config.Size = new System.Drawing.Size(75, 23);
            this.bt_ap_config.TabIndex = 0;
            this.bt_ap_config.Text = "Confirm";
            this.bt_ap_config.UseVisualStyleBackColor = true;
            this.bt_ap_config.Click += new System.EventHandler(this.bt_ap_config_Click);
            // 
            // panel_sta
            // 
            this.panel_sta.Controls.Add(this.gb_sntp);
            this.panel_sta.Controls.Add(this.gb_ip_address);
            this.panel_sta.Controls.Add(this.gb_wifi_connect);
            this.panel_sta.Controls.Add(this.gb_scan);
            this.panel_sta.Enabled = false;
            this.panel_sta.Location = new System.Drawing.Point(3, 30);
            this.panel_sta.Name = "panel_sta";
            this.panel_sta.Size = new System.Drawing.Size(552, 313);
            this.panel_sta.TabIndex = 13;
            this.panel_sta.Visible = false;
            // 
            // gb_sntp
            // 
            this.gb_sntp.Controls.Add(this.tb_server);
            this.gb_sntp.Controls.Add(label20);
            this.gb_sntp.Controls.Add(this.tb_sntp_result);
            this.gb_sntp.Controls.Add(this.bt_sntp_check);
            this.gb_sntp.Controls.Add(this.rb_sntp_disable);
            this.gb_sntp.Controls.Add(this.rb_sntp_enable);
            this.gb_sntp.Controls.Add(this.bt_sntp);
            this.gb_sntp.Enabled = false;
            this.gb_sntp.Location = new System.Drawing.Point(4, 242);
            this.gb_sntp.Name = "gb_sntp";
            this.gb_sntp.Size = new System.Drawing.Size(269, 68);
            this.gb_sntp.TabIndex = 3;
            this.gb_sntp.TabStop = false;
            this.gb_sntp.Text = "SNTP";
            // 
            // tb_server
            // 
            this.tb_server.Location = new System.Drawing.Point(51, 13);
            this.tb_server.Name = "tb_server";
            this.tb_server.Size = new System.Drawing.Size(207, 20);
            this.tb_server.TabIndex = 19;
            this.tb_server.TextChanged += new System.EventHandler(this.tb_server_TextChanged);
            // 
            // tb_sntp_result
            // 
            this.tb_sntp_result.Location = new System.Drawing.Point(1, 41);
            this.tb_sntp_result.Name = "tb_sntp_result";
            this.tb_sntp_result.ReadOnly = true;
            this.tb_sntp_result.Size = new System.Drawing.Size(19, 20);
            this.tb_sntp_result.TabIndex = 4;
            this.tb_sntp_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_sntp_check
            // 
            this.bt_sntp_check.Enabled = false;
            this.bt_sntp_check.Location = new System.Drawing.Point(26, 39);
            this.bt_sntp_check.Name = "bt_sntp_check";
            this.bt_sntp_check.Size = new System.Drawing.Size(24, 23);
            this.bt_sntp_check.TabIndex = 4;
            this.bt_sntp_check.Text = "R";
            this.bt_sntp_check.UseVisualStyleBackColor = true;
            this.bt_sntp_check.Click += new System.EventHandler(this.bt_sntp_check_Click);
            // 
            // rb_sntp_disable
            // 
            this.rb_sntp_disable.AutoSize = true;
            this.rb_sntp_disable.Location = new System.Drawing.Point(120, 42);
            this.rb_sntp_disable.Name = "rb_sntp_disable";
            this.rb_sntp_disable.Size = new System.Drawing.Size(60, 17);
            this.rb_sntp_disable.TabIndex = 17;
            this.rb_sntp_disable.TabStop = true;
            this.rb_sntp_disable.Text = "Disable";
            this.rb_sntp_disable.UseVisualStyleBackColor = true;
            // 
            // rb_sntp_enable
            // 
            this.rb_sntp_enable.AutoSize = true;
            this.rb_sntp_enable.Enabled = false;
            this.rb_sntp_enable.Location = new System.Drawing.Point(56, 42);
            this.rb_sntp_enable.Name = "rb_sntp_enable";
            this.rb_sntp_enable.Size = new System.Drawing.Size(58, 17);
            this.rb_sntp_enable.TabIndex = 16;
            this.rb_sntp_enable.TabStop = true;
            this.rb_sntp_enable.Text = "Enable";
            this.rb_sntp_enable.UseVisualStyleBackColor = true;
            // 
            // bt_sntp
            // 
            this.bt_sntp.Location = new System.Drawing.Point(183, 39);
            this.bt_sntp.Name = "bt_sntp";
            this.bt_sntp.Size = new System.Drawing.Size(75, 23);
            this.bt_sntp.TabIndex = 0;
            this.bt_sntp.Text = "Confirm";
            this.bt_sntp.UseVisualStyleBackColor = true;
            this.bt_sntp.Click += new System.EventHandler(this.bt_sntp_Click);
            // 
            // gb_ip_address
            // 
            this.gb_ip_address.Controls.Add(this.bt_ip_confirm);
            this.gb_ip_address.Controls.Add(this.rb_dhcp_disable);
            this.gb_ip_address.Controls.Add(this.rb_dhcp_enable);
            this.gb_ip_address.Controls.Add(label19);
            this.gb_ip_address.Controls.Add(this.mtb_dns2);
            this.gb_ip_address.Controls.Add(label18);
            this.gb_ip_address.Controls.Add(this.mtb_dns1);
            this.gb_ip_address.Controls.Add(label17);
            this.gb_ip_address.Controls.Add(this.mtb_gateway);
            this.gb_ip_address.Controls.Add(label16);
            this.gb_ip_address.Controls.Add(this.mtb_netmask);
            this.gb_ip_address.Controls.Add(label15);
            this.gb_ip_address.Controls.Add(this.mtb_address);
            this.gb_ip_address.Controls.Add(label14);
            this.gb_ip_address.Enabled = false;
            this.gb_ip_address.Location = new System.Drawing.Point(279, 134);
            this.gb_ip_address.Name = "gb_ip_address";
            this.gb_ip_address.Size = new System.Drawing.Size(270, 176);
            this.gb_ip_address.TabIndex = 2;
            this.gb_ip_address.TabStop = false;
            this.gb_ip_address.Text = "IP Address";
            // 
            // bt_ip_confirm
            // 
            this.bt_ip_confirm.Location = new System.Drawing.Point(178, 140);
            this.bt_ip_confirm.Name = "bt_ip_confirm";
            this.bt_ip_confirm.Size = new System.Drawing.Size(75, 23);
            this.bt_ip_confirm.TabIndex = 16;
            this.bt_ip_confirm.Text = "Confirm";
            this.bt_ip_confirm.UseVisualStyleBackColor = true;
            this.bt_ip_confirm.Click += new System.EventHandler(this.bt_ip_confirm_Click);
            // 
            // rb_dhcp_disable
            // 
            this.rb_dhcp_disable.AutoSize = true;
            this.rb_dhcp_disable.Location = new System.Drawing.Point(112, 143);
            this.rb_dhcp_disable.Name = "rb_dhcp_disable";
            this.rb_dhcp_disable.Size = new System.Drawing.Size(60, 17);
            this.rb_dhcp_disable.TabIndex = 15;
            this.rb_dhcp_disable.TabStop = true;
            this.rb_dhcp_disable.Text = "Disable";
            this.rb_dhcp_disable.UseVisualStyleBackColor = true;
            this.rb_dhcp_disable.CheckedChanged += new System.EventHandler(this.rb_dhcp_disable_CheckedChanged);
            // 
            // rb_dhcp_enable
            // 
            this.rb_dhcp_enable.AutoSize = true;
            this.rb_dhcp_enable.Location = new System.Drawing.Point(51, 143);
            this.rb_dhcp_enable.Name = "rb_dhcp_enable";
            this.rb_dhcp_enable.Size = new System.Drawing.Size(58, 17);
            this.rb_dhcp_enable.TabIndex = 14;
            this.rb_dhcp_enable.TabStop = true;
            this.rb_dhcp_enable.Text = "Enable";
            this.rb_dhcp_enable.UseVisualStyleBackColor = true;
            this.rb_dhcp_enable.CheckedChanged += new System.EventHandler(this.rb_dhcp_enable_CheckedChanged);
            // 
            // mtb_dns2
            // 
            this.mtb_dns2.Location = new System.Drawing.Point(67, 117);
            this.mtb_dns2.Mask = "###.###.###.###";
            this.mtb_dns2.Name = "mtb_dns2";
            this.mtb_dns2.Size = new System.Drawing.Size(186, 20);
            this.mtb_dns2.TabIndex = 12;
            this.mtb_dns2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_dns1
            // 
            this.mtb_dns1.Location = new System.Drawing.Point(67, 91);
            this.mtb_dns1.Mask = "###.###.###.###";
            this.mtb_dns1.Name = "mtb_dns1";
            this.mtb_dns1.Size = new System.Drawing.Size(186, 20);
            this.mtb_dns1.TabIndex = 10;
            this.mtb_dns1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_gateway
            // 
            this.mtb_gateway.Location = new System.Drawing.Point(67, 65);
            this.mtb_gateway.Mask = "###.###.###.###";
            this.mtb_gateway.Name = "mtb_gateway";
            this.mtb_gateway.Size = new System.Drawing.Size(186, 20);
            this.mtb_gateway.TabIndex = 8;
            this.mtb_gateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_netmask
            // 
            this.mtb_netmask.Location = new System.Drawing.Point(67, 39);
            this.mtb_netmask.Mask = "###.###.###.###";
            this.mtb_netmask.Name = "mtb_netmask";
            this.mtb_netmask.Size = new System.Drawing.Size(186, 20);
            this.mtb_netmask.TabIndex = 6;
            this.mtb_netmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mtb_address
            // 
            this.mtb_address.Location = new System.Drawing.Point(67, 13);
            this.mtb_address.Mask = "###.###.###.###";
            this.mtb_address.Name = "mtb_address";
            this.mtb_address.Size = new System.Drawing.Size(186, 20);
            this.mtb_address.TabIndex = 4;
            this.mtb_address.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gb_wifi_connect
            // 
            this.gb_wifi_connect.Controls.Add(this.mtb_index);
            this.gb_wifi_connect.Controls.Add(this.bt_wifi_connect);
            this.gb_wifi_connect.Controls.Add(this.tb_mac);
            this.gb_wifi_connect.Controls.Add(label13);
            this.gb_wifi_connect.Controls.Add(this.tb_password);
            this.gb_wifi_connect.Controls.Add(label12);
            this.gb_wifi_connect.Controls.Add(this.tb_security);
            this.gb_wifi_connect.Controls.Add(label11);
            this.gb_wifi_connect.Controls.Add(this.tb_ssid);
            this.gb_wifi_connect.Controls.Add(label10);
            this.gb_wifi_connect.Location = new System.Drawing.Point(279, 4);
            this.gb_wifi_connect.Name = "gb_wifi_connect";
            this.gb_wifi_connect.Size = new System.Drawing.Size(270, 123);
            this.gb_wifi_connect.TabIndex = 1;
            this.gb_wifi_connect.TabStop = false;
            this.gb_wifi_connect.Text = "Wi-Fi Connect";
            // 
            // mtb_index
            // 
            this.mtb_index.Enabled = false;
            this.mtb_index.Location = new System.Drawing.Point(234, 69);
            this.mtb_index.Mask = "0";
            this.mtb_index.Name = "mtb_index";
            this.mtb_index.Size = new System.Drawing.Size(29, 20);
            this.mtb_index.TabIndex = 7;
            this.mtb_index.Text = "0";
            this.mtb_index.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_index.ValidatingType = typeof(int);
            // 
            // bt_wifi_connect
            // 
            this.bt_wifi_connect.Enabled = false;
            this.bt_wifi_connect.Location = new System.Drawing.Point(188, 93);
            this.bt_wifi_connect.Name = "bt_wifi_connect";
            this.bt_wifi_connect.Size = new System.Drawing.Size(75, 23);
            this.bt_wifi_connect.TabIndex = 9;
            this.bt_wifi_connect.Text = "Connect";
            this.bt_wifi_connect.UseVisualStyleBackColor = true;
            this.bt_wifi_connect.Click += new System.EventHandler(this.bt_wifi_connect_Click);
            // 
            // tb_mac
            // 
            this.tb_mac.Location = new System.Drawing.Point(10, 95);
            this.tb_mac.Name = "tb_mac";
            this.tb_mac.ReadOnly = true;
            this.tb_mac.Size = new System.Drawing.Size(172, 20);
            this.tb_mac.TabIndex = 8;
            this.tb_mac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_password
            // 
            this.tb_password.Enabled = false;
            this.tb_password.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.tb_password.Location = new System.Drawing.Point(72, 69);
            this.tb_password.Name = "tb_password";
            this.tb_password.Size = new System.Drawing.Size(110, 20);
            this.tb_password.TabIndex = 5;
            this.tb_password.TextChanged += new System.EventHandler(this.tb_password_TextChanged);
            // 
            // tb_security
            // 
            this.tb_security.Location = new System.Drawing.Point(72, 43);
            this.tb_security.Name = "tb_security";
            this.tb_security.ReadOnly = true;
            this.tb_security.Size = new System.Drawing.Size(191, 20);
            this.tb_security.TabIndex = 3;
            this.tb_security.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tb_ssid
            // 
            this.tb_ssid.Location = new System.Drawing.Point(72, 17);
            this.tb_ssid.Name = "tb_ssid";
            this.tb_ssid.ReadOnly = true;
            this.tb_ssid.Size = new System.Drawing.Size(191, 20);
            this.tb_ssid.TabIndex = 1;
            this.tb_ssid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tb_ssid.TextChanged += new System.EventHandler(this.tb_ssid_TextChanged);
            // 
            // gb_scan
            // 
            this.gb_scan.Controls.Add(this.lb_scan);
            this.gb_scan.Controls.Add(this.bt_scan);
            this.gb_scan.Location = new System.Drawing.Point(4, 4);
            this.gb_scan.Name = "gb_scan";
            this.gb_scan.Size = new System.Drawing.Size(269, 232);
            this.gb_scan.TabIndex = 0;
            this.gb_scan.TabStop = false;
            this.gb_scan.Text = "Scan";
            // 
            // lb_scan
            // 
            this.lb_scan.FormattingEnabled = true;
            this.lb_scan.Location = new System.Drawing.Point(6, 20);
            this.lb_scan.Name = "lb_scan";
            this.lb_scan.Size = new System.Drawing.Size(257, 173);
            this.lb_scan.TabIndex = 1;
            this.lb_scan.SelectedIndexChanged += new System.EventHandler(this.lb_scan_SelectedIndexChanged);
            // 
            // bt_scan
            // 
            this.bt_scan.Location = new System.Drawing.Point(188, 199);
            this.bt_scan.Name = "bt_scan";
            this.bt_scan.Size = new System.Drawing.Size(75, 23);
            this.bt_scan.TabIndex = 0;
            this.bt_scan.Text = "Scan";
            this.bt_scan.UseVisualStyleBackColor = true;
            this.bt_scan.Click += new System.EventHandler(this.bt_scan_Click);
            // 
            // NetworkUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_ping_test);
            this.Controls.Add(label9);
            this.Controls.Add(this.bt_reboot);
            this.Controls.Add(this.bt_factory_reset);
            this.Controls.Add(this.combo_network_mode);
            this.Controls.Add(this.panel_sta);
            this.Controls.Add(this.panel_ap);
            this.Name = "NetworkUserControl";
            this.Size = new System.Drawing.Size(558, 426);
            this.gb_ping_test.ResumeLayout(false);
            this.gb_ping_test.PerformLayout();
            this.panel_ap.ResumeLayout(false);
            this.gb_connected_sta.ResumeLayout(false);
            this.gb_dhcp_server.ResumeLayout(false);
            this.gb_dhcp_server.PerformLayout();
            this.gb_ap_address.ResumeLayout(false);
            this.gb_ap_address.PerformLayout();
            this.gb_ap_config.ResumeLayout(false);
            this.gb_ap_config.PerformLayout();
            this.panel_sta.ResumeLayout(false);
            this.gb_sntp.ResumeLayout(false);
            this.gb_sntp.PerformLayout();
            this.gb_ip_address.ResumeLayout(false);
            this.gb_ip_address.PerformLayout();
            this.gb_wifi_connect.ResumeLayout(false);
            this.gb_wifi_connect.PerformLayout();
            this.gb_scan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gb_ping_test;
        private System.Windows.Forms.MaskedTextBox mtb_count;
        private System.Windows.Forms.TextBox tb_avg;
        private System.Windows.Forms.TextBox tb_max;
        private System.Windows.Forms.TextBox tb_min;
        private System.Windows.Forms.TextBox tb_send;
        private System.Windows.Forms.TextBox tb_recv;
        private System.Windows.Forms.MaskedTextBox mtb_dest_ip;
        private System.Windows.Forms.Button bt_ping;
        private System.Windows.Forms.Button bt_reboot;
        private System.Windows.Forms.Button bt_factory_reset;
        private System.Windows.Forms.Panel panel_ap;
        private System.Windows.Forms.GroupBox gb_connected_sta;
        private System.Windows.Forms.Button bt_sta_check;
        private System.Windows.Forms.ListBox lb_connected_sta;
        private System.Windows.Forms.Button bt_sta_disconnect;
        private System.Windows.Forms.GroupBox gb_dhcp_server;
        private System.Windows.Forms.Button bt_dhcp_confirm;
        private System.Windows.Forms.RadioButton rb_dhcp_server_disable;
        private System.Windows.Forms.RadioButton rb_dhcp_server_enable;
        private System.Windows.Forms.MaskedTextBox mtb_dhcp_end_ip;
        private System.Windows.Forms.MaskedTextBox mtb_dhcp_start_ip;
        private System.Windows.Forms.GroupBox gb_ap_address;
        private System.Windows.Forms.MaskedTextBox mtb_ap_netmask;
        private System.Windows.Forms.MaskedTextBox mtb_ap_ip_address;
        private System.Windows.Forms.Button bt_ip_config;
        private System.Windows.Forms.GroupBox gb_ap_config;
        private System.Windows.Forms.ComboBox combo_security;
        private System.Windows.Forms.ComboBox combo_channel;
        private System.Windows.Forms.ComboBox combo_country;
        private System.Windows.Forms.TextBox tb_ap_password;
        private System.Windows.Forms.TextBox tb_ap_ssid;
        private System.Windows.Forms.Button bt_ap_config;
        private System.Windows.Forms.Panel panel_sta;
        private System.Windows.Forms.GroupBox gb_sntp;
        private System.Windows.Forms.TextBox tb_server;
        private System.Windows.Forms.TextBox tb_sntp_result;
        private System.Windows.Forms.Button bt_sntp_check;
        private System.Windows.Forms.RadioButton rb_sntp_disable;
        private System.Windows.Forms.RadioButton rb_sntp_enable;
        private System.Windows.Forms.Button bt_sntp;
        private System.Windows.Forms.GroupBox gb_ip_address;
        private System.Windows.Forms.Button bt_ip_confirm;
        private System.Windows.Forms.RadioButton rb_dhcp_disable;
        private System.Windows.Forms.RadioButton rb_dhcp_enable;
        private System.Windows.Forms.MaskedTextBox mtb_dns2;
        private System.Windows.Forms.MaskedTextBox mtb_dns1;
        private System.Windows.Forms.MaskedTextBox mtb_gateway;
        private System.Windows.Forms.MaskedTextBox mtb_netmask;
        private System.Windows.Forms.MaskedTextBox mtb_address;
        private System.Windows.Forms.GroupBox gb_wifi_connect;
        private System.Windows.Forms.Button bt_wifi_connect;
        private System.Windows.Forms.TextBox tb_mac;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.TextBox tb_security;
        private System.Windows.Forms.TextBox tb_ssid;
        private System.Windows.Forms.GroupBox gb_scan;
        private System.Windows.Forms.ListBox lb_scan;
        private System.Windows.Forms.Button bt_scan;
        private System.Windows.Forms.ComboBox combo_network_mode;
        private System.Windows.Forms.MaskedTextBox mtb_index;
    }
}

namespace TalraVex
{
    partial class DataTransferUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.cb_recursive = new System.Windows.Forms.CheckBox();
            this.mtb_dest_port = new System.Windows.Forms.MaskedTextBox();
            this.mtb_udp_port = new System.Windows.Forms.MaskedTextBox();
            this.mtb_tcpc_port = new System.Windows.Forms.MaskedTextBox();
            this.mtb_tcps_port = new System.Windows.Forms.MaskedTextBox();
            this.bt_sleep = new System.Windows.Forms.Button();
            this.tb_dpm_status = new System.Windows.Forms.TextBox();
            this.bt_dpm = new System.Windows.Forms.Button();
            this.combo_dest = new System.Windows.Forms.ComboBox();
            this.mtb_dest_ip = new System.Windows.Forms.MaskedTextBox();
            this.bt_dest_send = new System.Windows.Forms.Button();
            this.tb_data = new System.Windows.Forms.TextBox();
            this.tb_log = new System.Windows.Forms.TextBox();
            this.tb_udp_status = new System.Windows.Forms.TextBox();
            this.bt_udp_start = new System.Windows.Forms.Button();
            this.mtb_udp_ip = new System.Windows.Forms.MaskedTextBox();
            this.rb_udp = new System.Windows.Forms.RadioButton();
            this.tb_tcpc_status = new System.Windows.Forms.TextBox();
            this.bt_tcpc_connect = new System.Windows.Forms.Button();
            this.mtb_tcpc_ip = new System.Windows.Forms.MaskedTextBox();
            this.rb_tcpc = new System.Windows.Forms.RadioButton();
            this.tb_tcps_status = new System.Windows.Forms.TextBox();
            this.bt_tcps_open = new System.Windows.Forms.Button();
            this.mtb_tcps_ip = new System.Windows.Forms.MaskedTextBox();
            this.rb_tcps = new System.Windows.Forms.RadioButton();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(212, 370);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(38, 13);
            label1.TabIndex = 23;
            label1.Text = "Dest. :";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.cb_recursive);
            this.panel.Controls.Add(this.mtb_dest_port);
            this.panel.Controls.Add(this.mtb_udp_port);
            this.panel.Controls.Add(this.mtb_tcpc_port);
            this.panel.Controls.Add(this.mtb_tcps_port);
            this.panel.Controls.Add(this.bt_sleep);
            this.panel.Controls.Add(this.tb_dpm_status);
            this.panel.Controls.Add(this.bt_dpm);
            this.panel.Controls.Add(label1);
            this.panel.Controls.Add(this.combo_dest);
            this.panel.Controls.Add(this.mtb_dest_ip);
            this.panel.Controls.Add(this.bt_dest_send);
            this.panel.Controls.Add(this.tb_data);
            this.panel.Controls.Add(this.tb_log);
            this.panel.Controls.Add(this.tb_udp_status);
            this.panel.Controls.Add(this.bt_udp_start);
            this.panel.Controls.Add(this.mtb_udp_ip);
            this.panel.Controls.Add(this.rb_udp);
            this.panel.Controls.Add(this.tb_tcpc_status);
            this.panel.Controls.Add(this.bt_tcpc_connect);
            this.panel.Controls.Add(this.mtb_tcpc_ip);
            this.panel.Controls.Add(this.rb_tcpc);
            this.panel.Controls.Add(this.tb_tcps_status);
            this.panel.Controls.Add(this.bt_tcps_open);
            this.panel.Controls.Add(this.mtb_tcps_ip);
            this.panel.Controls.Add(this.rb_tcps);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(552, 420);
            this.panel.TabIndex = 0;
            // 
            // cb_recursive
            // 
            this.cb_recursive.AutoSize = true;
            this.cb_recursive.Location = new System.Drawing.Point(477, 398);
            this.cb_recursive.Name = "cb_recursive";
            this.cb_recursive.Size = new System.Drawing.Size(61, 17);
            this.cb_recursive.TabIndex = 24;
            this.cb_recursive.Text = "Repeat";
            this.cb_recursive.UseVisualStyleBackColor = true;
            // 
            // mtb_dest_port
            // 
            this.mtb_dest_port.Enabled = false;
            this.mtb_dest_port.Location = new System.Drawing.Point(431, 367);
            this.mtb_dest_port.Mask = "00000";
            this.mtb_dest_port.Name = "mtb_dest_port";
            this.mtb_dest_port.Size = new System.Drawing.Size(37, 20);
            this.mtb_dest_port.TabIndex = 19;
            this.mtb_dest_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_dest_port.ValidatingType = typeof(int);
            // 
            // mtb_udp_port
            // 
            this.mtb_udp_port.Enabled = false;
            this.mtb_udp_port.Location = new System.Drawing.Point(353, 55);
            this.mtb_udp_port.Mask = "00000";
            this.mtb_udp_port.Name = "mtb_udp_port";
            this.mtb_udp_port.Size = new System.Drawing.Size(37, 20);
            this.mtb_udp_port.TabIndex = 12;
            this.mtb_udp_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_udp_port.ValidatingType = typeof(int);
            this.mtb_udp_port.TextChanged += new System.EventHandler(this.mtb_udp_port_TextChanged);
            // 
            // mtb_tcpc_port
            // 
            this.mtb_tcpc_port.Enabled = false;
            this.mtb_tcpc_port.Location = new System.Drawing.Point(353, 29);
            this.mtb_tcpc_port.Mask = "00000";
            this.mtb_tcpc_port.Name = "mtb_tcpc_port";
            this.mtb_tcpc_port.Size = new System.Drawing.Size(37, 20);
            this.mtb_tcpc_port.TabIndex = 8;
            this.mtb_tcpc_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_tcpc_port.ValidatingType = typeof(int);
            this.mtb_tcpc_port.TextChanged += new System.EventHandler(this.mtb_tcpc_port_TextChanged);
            // 
            // mtb_tcps_port
            // 
            this.mtb_tcps_port.Location = new System.Drawing.Point(353, 3);
            this.mtb_tcps_port.Mask = "00000";
            this.mtb_tcps_port.Name = "mtb_tcps_port";
            this.mtb_tcps_port.Size = new System.Drawing.Size(37, 20);
            this.mtb_tcps_port.TabIndex = 4;
            this.mtb_tcps_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_tcps_port.ValidatingType = typeof(int);
            this.mtb_tcps_port.TextChanged += new System.EventHandler(this.mtb_tcps_port_TextChanged);
            // 
            // bt_sleep
            // 
            this.bt_sleep.Enabled = false;
            this.bt_sleep.Location = new System.Drawing.Point(212, 395);
            this.bt_sleep.Name = "bt_sleep";
            this.bt_sleep.Size = new System.Drawing.Size(75, 23);
            this.bt_sleep.TabIndex = 23;
            this.bt_sleep.Text = "Sleep";
            this.bt_sleep.UseVisualStyleBackColor = true;
            this.bt_sleep.Click += new System.EventHandler(this.bt_sleep_Click);
            // 
            // tb_dpm_status
            // 
            this.tb_dpm_status.Location = new System.Drawing.Point(84, 396);
            this.tb_dpm_status.Name = "tb_dpm_status";
            this.tb_dpm_status.ReadOnly = true;
            this.tb_dpm_status.Size = new System.Drawing.Size(122, 20);
            this.tb_dpm_status.TabIndex = 22;
            // 
            // bt_dpm
            // 
            this.bt_dpm.Enabled = false;
            this.bt_dpm.Location = new System.Drawing.Point(3, 394);
            this.bt_dpm.Name = "bt_dpm";
            this.bt_dpm.Size = new System.Drawing.Size(75, 23);
            this.bt_dpm.TabIndex = 21;
            this.bt_dpm.Text = "DPM";
            this.bt_dpm.UseVisualStyleBackColor = true;
            this.bt_dpm.Click += new System.EventHandler(this.bt_dpm_Click);
            // 
            // combo_dest
            // 
            this.combo_dest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_dest.Enabled = false;
            this.combo_dest.FormattingEnabled = true;
            this.combo_dest.Location = new System.Drawing.Point(3, 367);
            this.combo_dest.Name = "combo_dest";
            this.combo_dest.Size = new System.Drawing.Size(203, 21);
            this.combo_dest.TabIndex = 17;
            this.combo_dest.SelectedIndexChanged += new System.EventHandler(this.combo_dest_SelectedIndexChanged);
            // 
            // mtb_dest_ip
            // 
            this.mtb_dest_ip.Enabled = false;
            this.mtb_dest_ip.Location = new System.Drawing.Point(256, 367);
            this.mtb_dest_ip.Mask = "###.###.###.###";
            this.mtb_dest_ip.Name = "mtb_dest_ip";
            this.mtb_dest_ip.Size = new System.Drawing.Size(169, 20);
            this.mtb_dest_ip.TabIndex = 18;
            this.mtb_dest_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_dest_send
            // 
            this.bt_dest_send.Enabled = false;
            this.bt_dest_send.Location = new System.Drawing.Point(474, 365);
            this.bt_dest_send.Name = "bt_dest_send";
            this.bt_dest_send.Size = new System.Drawing.Size(75, 23);
            this.bt_dest_send.TabIndex = 20;
            this.bt_dest_send.Text = "Send";
            this.bt_dest_send.UseVisualStyleBackColor = true;
            this.bt_dest_send.Click += new System.EventHandler(this.bt_dest_send_Click);
            // 
            // tb_data
            // 
            this.tb_data.Location = new System.Drawing.Point(3, 283);
            this.tb_data.Multiline = true;
            this.tb_data.Name = "tb_data";
            this.tb_data.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_data.Size = new System.Drawing.Size(546, 76);
            this.tb_data.TabIndex = 16;
            this.tb_data.TextChanged += new System.EventHandler(this.tb_data_TextChanged);
            // 
            // tb_log
            // 
            this.tb_log.Location = new System.Drawing.Point(3, 81);
            this.tb_log.Multiline = true;
            this.tb_log.Name = "tb_log";
            this.tb_log.ReadOnly = true;
            this.tb_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_log.Size = new System.Drawing.Size(546, 196);
            this.tb_log.TabIndex = 15;
            // 
            // tb_udp_status
            // 
            this.tb_udp_status.Enabled = false;
            this.tb_udp_status.Location = new System.Drawing.Point(477, 54);
            this.tb_udp_status.Name = "tb_udp_status";
            this.tb_udp_status.ReadOnly = true;
            this.tb_udp_status.Size = new System.Drawing.Size(72, 20);
            this.tb_udp_status.TabIndex = 14;
            this.tb_udp_status.Text = "X";
            this.tb_udp_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_udp_start
            // 
            this.bt_udp_start.Enabled = false;
            this.bt_udp_start.Location = new System.Drawing.Point(396, 53);
            this.bt_udp_start.Name = "bt_udp_start";
            this.bt_udp_start.Size = new System.Drawing.Size(75, 23);
            this.bt_udp_start.TabIndex = 13;
            this.bt_udp_start.Text = "Start";
            this.bt_udp_start.UseVisualStyleBackColor = true;
            this.bt_udp_start.Click += new System.EventHandler(this.bt_udp_start_Click);
            // 
            // mtb_udp_ip
            // 
            this.mtb_udp_ip.Enabled = false;
            this.mtb_udp_ip.Location = new System.Drawing.Point(157, 55);
            this.mtb_udp_ip.Mask = "###.###.###.###";
            this.mtb_udp_ip.Name = "mtb_udp_ip";
            this.mtb_udp_ip.ReadOnly = true;
            this.mtb_udp_ip.Size = new System.Drawing.Size(190, 20);
            this.mtb_udp_ip.TabIndex = 11;
            this.mtb_udp_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rb_udp
            // 
            this.rb_udp.AutoSize = true;
            this.rb_udp.Location = new System.Drawing.Point(39, 56);
            this.rb_udp.Name = "rb_udp";
            this.rb_udp.Size = new System.Drawing.Size(88, 17);
            this.rb_udp.TabIndex = 2;
            this.rb_udp.Text = "UDP Session";
            this.rb_udp.UseVisualStyleBackColor = true;
            this.rb_udp.CheckedChanged += new System.EventHandler(this.rb_udp_CheckedChanged);
            // 
            // tb_tcpc_status
            // 
            this.tb_tcpc_status.Enabled = false;
            this.tb_tcpc_status.Location = new System.Drawing.Point(477, 28);
            this.tb_tcpc_status.Name = "tb_tcpc_status";
            this.tb_tcpc_status.ReadOnly = true;
            this.tb_tcpc_status.Size = new System.Drawing.Size(72, 20);
            this.tb_tcpc_status.TabIndex = 10;
            this.tb_tcpc_status.Text = "X";
            this.tb_tcpc_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_tcpc_connect
            // 
            this.bt_tcpc_connect.Enabled = false;
            this.bt_tcpc_connect.Location = new System.Drawing.Point(396, 27);
            this.bt_tcpc_connect.Name = "bt_tcpc_connect";
            this.bt_tcpc_connect.Size = new System.Drawing.Size(75, 23);
            this.bt_tcpc_connect.TabIndex = 9;
            this.bt_tcpc_connect.Text = "Connect";
            this.bt_tcpc_connect.UseVisualStyleBackColor = true;
            this.bt_tcpc_connect.Click += new System.EventHandler(this.bt_tcpc_connect_Click);
            // 
            // mtb_tcpc_ip
            // 
            this.mtb_tcpc_ip.Enabled = false;
            this.mtb_tcpc_ip.Location = new System.Drawing.Point(157, 28);
            this.mtb_tcpc_ip.Mask = "###.###.###.###";
            this.mtb_tcpc_ip.Name = "mtb_tcpc_ip";
            this.mtb_tcpc_ip.Size = new System.Drawing.Size(190, 20);
            this.mtb_tcpc_ip.TabIndex = 7;
            this.mtb_tcpc_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_tcpc_ip.TextChanged += new System.EventHandler(this.mtb_tcpc_ip_TextChanged);
            // 
            // rb_tcpc
            // 
            this.rb_tcpc.AutoSize = true;
            this.rb_tcpc.Location = new System.Drawing.Point(39, 29);
            this.rb_tcpc.Name = "rb_tcpc";
            this.rb_tcpc.Size = new System.Drawing.Size(75, 17);
            this.rb_tcpc.TabIndex = 1;
            this.rb_tcpc.Text = "TCP Client";
            this.rb_tcpc.UseVisualStyleBackColor = true;
            this.rb_tcpc.CheckedChanged += new System.EventHandler(this.rb_tcpc_CheckedChanged);
            // 
            // tb_tcps_status
            // 
            this.tb_tcps_status.HideSelection = false;
            this.tb_tcps_status.Location = new System.Drawing.Point(477, 2);
            this.tb_tcps_status.Name = "tb_tcps_status";
            this.tb_tcps_status.ReadOnly = true;
            this.tb_tcps_status.Size = new System.Drawing.Size(72, 20);
            this.tb_tcps_status.TabIndex = 6;
            this.tb_tcps_status.Text = "X";
            this.tb_tcps_status.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_tcps_open
            // 
            this.bt_tcps_open.Enabled = false;
            this.bt_tcps_open.Location = new System.Drawing.Point(396, 1);
            this.bt_tcps_open.Name = "bt_tcps_open";
            this.bt_tcps_open.Size = new System.Drawing.Size(75, 23);
            this.bt_tcps_open.TabIndex = 5;
            this.bt_tcps_open.Text = "Open";
            this.bt_tcps_open.UseVisualStyleBackColor = true;
            this.bt_tcps_open.Click += new System.EventHandler(this.bt_tcps_open_Click);
            // 
            // mtb_tcps_ip
            // 
            this.mtb_tcps_ip.HideSelection = false;
            this.mtb_tcps_ip.Location = new System.Drawing.Point(157, 2);
            this.mtb_tcps_ip.Mask = "###.###.###.###";
            this.mtb_tcps_ip.Name = "mtb_tcps_ip";
            this.mtb_tcps_ip.ReadOnly = true;
            this.mtb_tcps_ip.Size = new System.Drawing.Size(190, 20);
            this.mtb_tcps_ip.TabIndex = 3;
            this.mtb_tcps_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rb_tcps
            // 
            this.rb_tcps.AutoSize = true;
            this.rb_tcps.Checked = true;
            this.rb_tcps.Location = new System.Drawing.Point(39, 4);
            this.rb_tcps.Name = "rb_tcps";
            this.rb_tcps.Size = new System.Drawing.Size(80, 17);
            this.rb_tcps.TabIndex = 0;
            this.rb_tcps.TabStop = true;
            this.rb_tcps.Text = "TCP Server";
            this.rb_tcps.UseVisualStyleBackColor = true;
            this.rb_tcps.CheckedChanged += new System.EventHandler(this.rb_tcps_CheckedChanged);
            // 
            // DataTransferUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "DataTransferUserControl";
            this.Size = new System.Drawing.Size(558, 426);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton rb_tcps;
        private System.Windows.Forms.MaskedTextBox mtb_tcps_ip;
        private System.Windows.Forms.Button bt_tcps_open;
        private System.Windows.Forms.TextBox tb_tcps_status;
        private System.Windows.Forms.TextBox tb_udp_status;
        private System.Windows.Forms.Button bt_udp_start;
        private System.Windows.Forms.MaskedTextBox mtb_udp_ip;
        private System.Windows.Forms.RadioButton rb_udp;
        private System.Windows.Forms.TextBox tb_tcpc_status;
        private System.Windows.Forms.Button bt_tcpc_connect;
        private System.Windows.Forms.MaskedTextBox mtb_tcpc_ip;
        private System.Windows.Forms.RadioButton rb_tcpc;
        private System.Windows.Forms.TextBox tb_log;
        private System.Windows.Forms.TextBox tb_data;
        private System.Windows.Forms.MaskedTextBox mtb_dest_ip;
        private System.Windows.Forms.Button bt_dest_send;
        private System.Windows.Forms.ComboBox combo_dest;
        private System.Windows.Forms.Button bt_dpm;
        private System.Windows.Forms.TextBox tb_dpm_status;
        private System.Windows.Forms.Button bt_sleep;
        private System.Windows.Forms.MaskedTextBox mtb_udp_port;
        private System.Windows.Forms.MaskedTextBox mtb_tcpc_port;
        private System.Windows.Forms.MaskedTextBox mtb_tcps_port;
        private System.Windows.Forms.MaskedTextBox mtb_dest_port;
        private System.Windows.Forms.CheckBox cb_recursive;
    }
}

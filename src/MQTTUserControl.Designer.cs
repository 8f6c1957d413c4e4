namespace TalraVex
{
    partial class MQTTUserControl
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
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label1;
            this.panel = new System.Windows.Forms.Panel();
            this.mtb_mqtt_port = new System.Windows.Forms.MaskedTextBox();
            this.mtb_ka_sec = new System.Windows.Forms.MaskedTextBox();
            this.mtb_mqtt_ip = new System.Windows.Forms.MaskedTextBox();
            this.bt_sleep = new System.Windows.Forms.Button();
            this.tb_dpm_status = new System.Windows.Forms.TextBox();
            this.bt_dpm = new System.Windows.Forms.Button();
            this.bt_send = new System.Windows.Forms.Button();
            this.tb_tx = new System.Windows.Forms.TextBox();
            this.tb_rx = new System.Windows.Forms.TextBox();
            this.gb_pub = new System.Windows.Forms.GroupBox();
            this.bt_pub_topic_save = new System.Windows.Forms.Button();
            this.tb_pub_topic = new System.Windows.Forms.TextBox();
            this.gb_sub = new System.Windows.Forms.GroupBox();
            this.lb_sub_topic = new System.Windows.Forms.ListBox();
            this.bt_sub_topic_add = new System.Windows.Forms.Button();
            this.bt_sub_topic_del = new System.Windows.Forms.Button();
            this.tb_sub_topic = new System.Windows.Forms.TextBox();
            this.combo_tls = new System.Windows.Forms.ComboBox();
            this.combo_qos = new System.Windows.Forms.ComboBox();
            this.bt_reset = new System.Windows.Forms.Button();
            this.bt_login_save = new System.Windows.Forms.Button();
            this.tb_mqtt_password = new System.Windows.Forms.TextBox();
            this.tb_mqtt_id = new System.Windows.Forms.TextBox();
            this.bt_ka_save = new System.Windows.Forms.Button();
            this.tb_result = new System.Windows.Forms.TextBox();
            this.bt_connect = new System.Windows.Forms.Button();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.gb_pub.SuspendLayout();
            this.gb_sub.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 22);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(34, 13);
            label10.TabIndex = 6;
            label10.Text = "Topic";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 22);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(34, 13);
            label9.TabIndex = 4;
            label9.Text = "Topic";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(94, 151);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(27, 13);
            label8.TabIndex = 19;
            label8.Text = "TLS";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 151);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(28, 13);
            label7.TabIndex = 18;
            label7.Text = "QoS";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(3, 96);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(33, 13);
            label6.TabIndex = 13;
            label6.Text = "Login";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(162, 70);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(29, 13);
            label5.TabIndex = 10;
            label5.Text = "Sec.";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(3, 70);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(91, 13);
            label4.TabIndex = 7;
            label4.Text = "Keep-Alive Period";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(181, 42);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(10, 13);
            label3.TabIndex = 6;
            label3.Text = ":";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(38, 13);
            label2.TabIndex = 3;
            label2.Text = "Broker";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(67, 13);
            label1.TabIndex = 0;
            label1.Text = "MQTT Client";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.mtb_mqtt_port);
            this.panel.Controls.Add(this.mtb_ka_sec);
            this.panel.Controls.Add(this.mtb_mqtt_ip);
            this.panel.Controls.Add(this.bt_sleep);
            this.panel.Controls.Add(this.tb_dpm_status);
            this.panel.Controls.Add(this.bt_dpm);
            this.panel.Controls.Add(this.bt_send);
            this.panel.Controls.Add(this.tb_tx);
            this.panel.Controls.Add(this.tb_rx);
            this.panel.Controls.Add(this.gb_pub);
            this.panel.Controls.Add(this.gb_sub);
            this.panel.Controls.Add(label8);
            this.panel.Controls.Add(label7);
            this.panel.Controls.Add(this.combo_tls);
            this.panel.Controls.Add(this.combo_qos);
            this.panel.Controls.Add(this.bt_reset);
            this.panel.Controls.Add(this.bt_login_save);
            this.panel.Controls.Add(label6);
            this.panel.Controls.Add(this.tb_mqtt_password);
            this.panel.Controls.Add(this.tb_mqtt_id);
            this.panel.Controls.Add(label5);
            this.panel.Controls.Add(this.bt_ka_save);
            this.panel.Controls.Add(label4);
            this.panel.Controls.Add(label3);
            this.panel.Controls.Add(label2);
            this.panel.Controls.Add(this.tb_result);
            this.panel.Controls.Add(this.bt_connect);
            this.panel.Controls.Add(label1);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(552, 420);
            this.panel.TabIndex = 0;
            // 
            // mtb_mqtt_port
            // 
            this.mtb_mqtt_port.Location = new System.Drawing.Point(197, 39);
            this.mtb_mqtt_port.Mask = "00000";
            this.mtb_mqtt_port.Name = "mtb_mqtt_port";
            this.mtb_mqtt_port.Size = new System.Drawing.Size(60, 20);
            this.mtb_mqtt_port.TabIndex = 4;
            this.mtb_mqtt_port.Text = " 1883";
            this.mtb_mqtt_port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_mqtt_port.ValidatingType = typeof(int);
            this.mtb_mqtt_port.TextChanged += new System.EventHandler(this.mtb_mqtt_port_TextChanged);
            // 
            // mtb_ka_sec
            // 
            this.mtb_ka_sec.Location = new System.Drawing.Point(100, 67);
            this.mtb_ka_sec.Mask = "00000";
            this.mtb_ka_sec.Name = "mtb_ka_sec";
            this.mtb_ka_sec.Size = new System.Drawing.Size(60, 20);
            this.mtb_ka_sec.TabIndex = 5;
            this.mtb_ka_sec.Text = " 3600";
            this.mtb_ka_sec.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_ka_sec.ValidatingType = typeof(int);
            this.mtb_ka_sec.TextChanged += new System.EventHandler(this.mtb_ka_sec_TextChanged);
            // 
            // mtb_mqtt_ip
            // 
            this.mtb_mqtt_ip.Location = new System.Drawing.Point(42, 39);
            this.mtb_mqtt_ip.Mask = "###.###.###.###";
            this.mtb_mqtt_ip.Name = "mtb_mqtt_ip";
            this.mtb_mqtt_ip.Size = new System.Drawing.Size(133, 20);
            this.mtb_mqtt_ip.TabIndex = 3;
            this.mtb_mqtt_ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtb_mqtt_ip.TextChanged += new System.EventHandler(this.mtb_mqtt_ip_TextChanged);
            // 
            // bt_sleep
            // 
            this.bt_sleep.Enabled = false;
            this.bt_sleep.Location = new System.Drawing.Point(215, 394);
            this.bt_sleep.Name = "bt_sleep";
            this.bt_sleep.Size = new System.Drawing.Size(75, 23);
            this.bt_sleep.TabIndex = 23;
            this.bt_sleep.Text = "Sleep";
            this.bt_sleep.UseVisualStyleBackColor = true;
            this.bt_sleep.Click += new System.EventHandler(this.bt_sleep_Click);
            // 
            // tb_dpm_status
            // 
            this.tb_dpm_status.Enabled = false;
            this.tb_dpm_status.Location = new System.Drawing.Point(87, 396);
            this.tb_dpm_status.Name = "tb_dpm_status";
            this.tb_dpm_status.ReadOnly = true;
            this.tb_dpm_status.Size = new System.Drawing.Size(122, 20);
            this.tb_dpm_status.TabIndex = 22;
            // 
            // bt_dpm
            // 
            this.bt_dpm.Enabled = false;
            this.bt_dpm.Location = new System.Drawing.Point(6, 394);
            this.bt_dpm.Name = "bt_dpm";
            this.bt_dpm.Size = new System.Drawing.Size(75, 23);
            this.bt_dpm.TabIndex = 21;
            this.bt_dpm.Text = "DPM";
            this.bt_dpm.UseVisualStyleBackColor = true;
            this.bt_dpm.Click += new System.EventHandler(this.bt_dpm_Click);
            // 
            // bt_send
            // 
            this.bt_send.Enabled = false;
            this.bt_send.Location = new System.Drawing.Point(474, 394);
            this.bt_send.Name = "bt_send";
            this.bt_send.Size = new System.Drawing.Size(75, 23);
            this.bt_send.TabIndex = 24;
            this.bt_send.Text = "PUBLISH";
            this.bt_send.UseVisualStyleBackColor = true;
            this.bt_send.Click += new System.EventHandler(this.bt_send_Click);
            // 
            // tb_tx
            // 
            this.tb_tx.Enabled = false;
            this.tb_tx.Location = new System.Drawing.Point(6, 319);
            this.tb_tx.Multiline = true;
            this.tb_tx.Name = "tb_tx";
            this.tb_tx.Size = new System.Drawing.Size(537, 69);
            this.tb_tx.TabIndex = 20;
            this.tb_tx.TextChanged += new System.EventHandler(this.tb_tx_TextChanged);
            // 
            // tb_rx
            // 
            this.tb_rx.Location = new System.Drawing.Point(6, 175);
            this.tb_rx.Multiline = true;
            this.tb_rx.Name = "tb_rx";
            this.tb_rx.ReadOnly = true;
            this.tb_rx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_rx.Size = new System.Drawing.Size(537, 138);
            this.tb_rx.TabIndex = 19;
            // 
            // gb_pub
            // 
            this.gb_pub.Controls.Add(this.bt_pub_topic_save);
            this.gb_pub.Controls.Add(label10);
            this.gb_pub.Controls.Add(this.tb_pub_topic);
            this.gb_pub.Location = new System.Drawing.Point(263, 125);
            this.gb_pub.Name = "gb_pub";
            this.gb_pub.Size = new System.Drawing.Size(280, 44);
            this.gb_pub.TabIndex = 21;
            this.gb_pub.TabStop = false;
            this.gb_pub.Text = "Publisher";
            // 
            // bt_pub_topic_save
            // 
            this.bt_pub_topic_save.Enabled = false;
            this.bt_pub_topic_save.Location = new System.Drawing.Point(221, 17);
            this.bt_pub_topic_save.Name = "bt_pub_topic_save";
            this.bt_pub_topic_save.Size = new System.Drawing.Size(53, 23);
            this.bt_pub_topic_save.TabIndex = 18;
            this.bt_pub_topic_save.Text = "Save";
            this.bt_pub_topic_save.UseVisualStyleBackColor = true;
            this.bt_pub_topic_save.Click += new System.EventHandler(this.bt_pub_topic_save_Click);
            // 
            // tb_pub_topic
            // 
            this.tb_pub_topic.Location = new System.Drawing.Point(46, 19);
            this.tb_pub_topic.Name = "tb_pub_topic";
            this.tb_pub_topic.Size = new System.Drawing.Size(169, 20);
            this.tb_pub_topic.TabIndex = 16;
            this.tb_pub_topic.TextChanged += new System.EventHandler(this.tb_pub_topic_TextChanged);
            // 
            // gb_sub
            // 
            this.gb_sub.Controls.Add(this.lb_sub_topic);
            this.gb_sub.Controls.Add(label9);
            this.gb_sub.Controls.Add(this.bt_sub_topic_add);
            this.gb_sub.Controls.Add(this.bt_sub_topic_del);
            this.gb_sub.Controls.Add(this.tb_sub_topic);
            this.gb_sub.Location = new System.Drawing.Point(263, 5);
            this.gb_sub.Name = "gb_sub";
            this.gb_sub.Size = new System.Drawing.Size(286, 118);
            this.gb_sub.TabIndex = 20;
            this.gb_sub.TabStop = false;
            this.gb_sub.Text = "Subscriber";
            // 
            // lb_sub_topic
            // 
            this.lb_sub_topic.FormattingEnabled = true;
            this.lb_sub_topic.Location = new System.Drawing.Point(6, 45);
            this.lb_sub_topic.Name = "lb_sub_topic";
            this.lb_sub_topic.Size = new System.Drawing.Size(274, 69);
            this.lb_sub_topic.TabIndex = 16;
            this.lb_sub_topic.SelectedIndexChanged += new System.EventHandler(this.lb_sub_topic_SelectedIndexChanged);
            // 
            // bt_sub_topic_add
            // 
            this.bt_sub_topic_add.Enabled = false;
            this.bt_sub_topic_add.Location = new System.Drawing.Point(232, 17);
            this.bt_sub_topic_add.Name = "bt_sub_topic_add";
            this.bt_sub_topic_add.Size = new System.Drawing.Size(21, 23);
            this.bt_sub_topic_add.TabIndex = 14;
            this.bt_sub_topic_add.Text = "+";
            this.bt_sub_topic_add.UseVisualStyleBackColor = true;
            this.bt_sub_topic_add.Click += new System.EventHandler(this.bt_sub_topic_add_Click);
            // 
            // bt_sub_topic_del
            // 
            this.bt_sub_topic_del.Enabled = false;
            this.bt_sub_topic_del.Location = new System.Drawing.Point(259, 17);
            this.bt_sub_topic_del.Name = "bt_sub_topic_del";
            this.bt_sub_topic_del.Size = new System.Drawing.Size(21, 23);
            this.bt_sub_topic_del.TabIndex = 15;
            this.bt_sub_topic_del.Text = "-";
            this.bt_sub_topic_del.UseVisualStyleBackColor = true;
            this.bt_sub_topic_del.Click += new System.EventHandler(this.bt_sub_topic_del_Click);
            // 
            // tb_sub_topic
            // 
            this.tb_sub_topic.Location = new System.Drawing.Point(46, 19);
            this.tb_sub_topic.Name = "tb_sub_topic";
            this.tb_sub_topic.Size = new System.Drawing.Size(180, 20);
            this.tb_sub_topic.TabIndex = 13;
            this.tb_sub_topic.TextChanged += new System.EventHandler(this.tb_sub_topic_TextChanged);
            // 
            // combo_tls
            // 
            this.combo_tls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_tls.FormattingEnabled = true;
            this.combo_tls.Items.AddRange(new object[] {
            "0",
            "1"});
            this.combo_tls.Location = new System.Drawing.Point(123, 148);
            this.combo_tls.Name = "combo_tls";
            this.combo_tls.Size = new System.Drawing.Size(53, 21);
            this.combo_tls.TabIndex = 11;
            // 
            // combo_qos
            // 
            this.combo_qos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_qos.FormattingEnabled = true;
            this.combo_qos.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.combo_qos.Location = new System.Drawing.Point(37, 148);
            this.combo_qos.Name = "combo_qos";
            this.combo_qos.Size = new System.Drawing.Size(53, 21);
            this.combo_qos.TabIndex = 10;
            // 
            // bt_reset
            // 
            this.bt_reset.Location = new System.Drawing.Point(182, 146);
            this.bt_reset.Name = "bt_reset";
            this.bt_reset.Size = new System.Drawing.Size(75, 23);
            this.bt_reset.TabIndex = 12;
            this.bt_reset.Text = "Reset All";
            this.bt_reset.UseVisualStyleBackColor = true;
            this.bt_reset.Click += new System.EventHandler(this.bt_reset_Click);
            // 
            // bt_login_save
            // 
            this.bt_login_save.Enabled = false;
            this.bt_login_save.Location = new System.Drawing.Point(197, 117);
            this.bt_login_save.Name = "bt_login_save";
            this.bt_login_save.Size = new System.Drawing.Size(60, 23);
            this.bt_login_save.TabIndex = 9;
            this.bt_login_save.Text = "Save";
            this.bt_login_save.UseVisualStyleBackColor = true;
            this.bt_login_save.Click += new System.EventHandler(this.bt_login_save_Click);
            // 
            // tb_mqtt_password
            // 
            this.tb_mqtt_password.Location = new System.Drawing.Point(42, 119);
            this.tb_mqtt_password.Name = "tb_mqtt_password";
            this.tb_mqtt_password.Size = new System.Drawing.Size(149, 20);
            this.tb_mqtt_password.TabIndex = 8;
            this.tb_mqtt_password.TextChanged += new System.EventHandler(this.tb_mqtt_password_TextChanged);
            // 
            // tb_mqtt_id
            // 
            this.tb_mqtt_id.Location = new System.Drawing.Point(42, 93);
            this.tb_mqtt_id.Name = "tb_mqtt_id";
            this.tb_mqtt_id.Size = new System.Drawing.Size(149, 20);
            this.tb_mqtt_id.TabIndex = 7;
            this.tb_mqtt_id.TextChanged += new System.EventHandler(this.tb_mqtt_id_TextChanged);
            // 
            // bt_ka_save
            // 
            this.bt_ka_save.Enabled = false;
            this.bt_ka_save.Location = new System.Drawing.Point(197, 65);
            this.bt_ka_save.Name = "bt_ka_save";
            this.bt_ka_save.Size = new System.Drawing.Size(60, 23);
            this.bt_ka_save.TabIndex = 6;
            this.bt_ka_save.Text = "Save";
            this.bt_ka_save.UseVisualStyleBackColor = true;
            this.bt_ka_save.Click += new System.EventHandler(this.bt_ka_save_Click);
            // 
            // tb_result
            // 
            this.tb_result.Location = new System.Drawing.Point(231, 12);
            this.tb_result.Name = "tb_result";
            this.tb_result.ReadOnly = true;
            this.tb_result.Size = new System.Drawing.Size(26, 20);
            this.tb_result.TabIndex = 2;
            this.tb_result.Text = "X";
            this.tb_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bt_connect
            // 
            this.bt_connect.Enabled = false;
            this.bt_connect.Location = new System.Drawing.Point(76, 10);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(149, 23);
            this.bt_connect.TabIndex = 1;
            this.bt_connect.Text = "Connect";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            // 
            // MQTTUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "MQTTUserControl";
            this.Size = new System.Drawing.Size(558, 426);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.gb_pub.ResumeLayout(false);
            this.gb_pub.PerformLayout();
            this.gb_sub.ResumeLayout(false);
            this.gb_sub.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button bt_connect;
        private System.Windows.Forms.TextBox tb_result;
        private System.Windows.Forms.Button bt_ka_save;
        private System.Windows.Forms.TextBox tb_mqtt_password;
        private System.Windows.Forms.TextBox tb_mqtt_id;
        private System.Windows.Forms.Button bt_login_save;
        private System.Windows.Forms.Button bt_reset;
        private System.Windows.Forms.ComboBox combo_tls;
        private System.Windows.Forms.ComboBox combo_qos;
        private System.Windows.Forms.GroupBox gb_sub;
        private System.Windows.Forms.TextBox tb_sub_topic;
        private System.Windows.Forms.Button bt_sub_topic_del;
        private System.Windows.Forms.Button bt_sub_topic_add;
        private System.Windows.Forms.ListBox lb_sub_topic;
        private System.Windows.Forms.GroupBox gb_pub;
        private System.Windows.Forms.TextBox tb_pub_topic;
        private System.Windows.Forms.Button bt_pub_topic_save;
        private System.Windows.Forms.TextBox tb_rx;
        private System.Windows.Forms.TextBox tb_tx;
        private System.Windows.Forms.Button bt_send;
        private System.Windows.Forms.Button bt_sleep;
        private System.Windows.Forms.TextBox tb_dpm_status;
        private System.Windows.Forms.Button bt_dpm;
        private System.Windows.Forms.MaskedTextBox mtb_mqtt_ip;
        private System.Windows.Forms.MaskedTextBox mtb_ka_sec;
        private System.Windows.Forms.MaskedTextBox mtb_mqtt_port;
    }
}

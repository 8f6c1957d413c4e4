namespace TalraVex
{
    partial class TalraVex_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tab_control;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tab_page_certification;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.GroupBox gb_rs232;
        private System.Windows.Forms.ComboBox combo_baudrate;
        private System.Windows.Forms.ComboBox combo_comport;
        private System.Windows.Forms.Button bt_refresh;
        private System.Windows.Forms.TextBox tb_connect_status;
        private System.Windows.Forms.Button bt_connect;
        private System.Windows.Forms.GroupBox gb_rf_mode;
        private System.Windows.Forms.TextBox tb_rf_mode;
        private System.Windows.Forms.GroupBox gb_sw_version;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox tb_chipname;
        private System.Windows.Forms.TextBox tb_ramlib;
        private System.Windows.Forms.TextBox tb_mainos;
        private System.Windows.Forms.RadioButton rb_network_mode;
        private System.Windows.Forms.RadioButton rb_certification_mode;
        private System.Windows.Forms.TabPage tab_page_network;
        private NetworkUserControl networkUserControl;
        private CertificationUserControl certificationUserControl;
        private OTPUserControl otpUserControl;
        private DataTransferUserControl dataTransferUserControl;
        private MQTTUserControl mqttUserControl;
        private TLSUserControl tlsUserControl;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TalraVex_Form));
            this.tab_control = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb_sw_version = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_ramlib = new System.Windows.Forms.TextBox();
            this.tb_mainos = new System.Windows.Forms.TextBox();
            this.tb_chipname = new System.Windows.Forms.TextBox();
            this.gb_rf_mode = new System.Windows.Forms.GroupBox();
            this.rb_network_mode = new System.Windows.Forms.RadioButton();
            this.rb_certification_mode = new System.Windows.Forms.RadioButton();
            this.tb_rf_mode = new System.Windows.Forms.TextBox();
            this.gb_rs232 = new System.Windows.Forms.GroupBox();
            this.bt_refresh = new System.Windows.Forms.Button();
            this.tb_connect_status = new System.Windows.Forms.TextBox();
            this.bt_connect = new System.Windows.Forms.Button();
            this.combo_baudrate = new System.Windows.Forms.ComboBox();
            this.combo_comport = new System.Windows.Forms.ComboBox();
            this.tab_page_certification = new System.Windows.Forms.TabPage();
            this.certificationUserControl = new TalraVex.CertificationUserControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.otpUserControl = new TalraVex.OTPUserControl();
            this.tab_page_network = new System.Windows.Forms.TabPage();
            this.networkUserControl = new TalraVex.NetworkUserControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dataTransferUserControl = new TalraVex.DataTransferUserControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.mqttUserControl = new TalraVex.MQTTUserControl();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tlsUserControl = new TalraVex.TLSUserControl();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();

            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();


            this.tab_control.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_sw_version.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_rf_mode.SuspendLayout();
            this.gb_rs232.SuspendLayout();
            this.tab_page_certification.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tab_page_network.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(58, 13);
            label1.TabIndex = 0;
            label1.Text = "COM port :";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 49);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(64, 13);
            label2.TabIndex = 2;
            label2.Text = "Baud Rate :";
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 76);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 13);
            label3.TabIndex = 5;
            label3.Text = "Status :";

            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 22);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 13);
            label4.TabIndex = 0;
            label4.Text = "State :";

            label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(16, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(59, 13);
            label5.TabIndex = 0;
            label5.Text = "Chip Name";
            label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(22, 37);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(48, 13);
            label6.TabIndex = 2;
            label6.Text = "Main OS";
            label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(29, 66);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(34, 13);
            label7.TabIndex = 3;
            label7.Text = "Syslib";

            this.tab_control.Controls.Add(this.tabPage1);
            this.tab_control.Controls.Add(this.tab_page_certification);
            this.tab_control.Controls.Add(this.tabPage3);
            this.tab_control.Controls.Add(this.tab_page_network);
            this.tab_control.Controls.Add(this.tabPage5);
            this.tab_control.Controls.Add(this.tabPage6);
            this.tab_control.Controls.Add(this.tabPage7);
            this.tab_control.Location = new System.Drawing.Point(13, 13);
            this.tab_control.Name = "tab_control";
            this.tab_control.SelectedIndex = 0;
            this.tab_control.Size = new System.Drawing.Size(566, 467);
            this.tab_control.TabIndex = 0;
            this.tabPage1.Controls.Add(this.gb_sw_version);
            this.tabPage1.Controls.Add(this.gb_rf_mode);
            this.tabPage1.Controls.Add(this.gb_rs232);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(558, 441);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.gb_sw_version.Controls.Add(this.tableLayoutPanel1);
            this.gb_sw_version.Location = new System.Drawing.Point(6, 122);
            this.gb_sw_version.Name = "gb_sw_version";
            this.gb_sw_version.Size = new System.Drawing.Size(321, 114);
            this.gb_sw_version.TabIndex = 2;
            this.gb_sw_version.TabStop = false;
            this.gb_sw_version.Text = "Software Version";
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.Controls.Add(this.tb_ramlib, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_mainos, 1, 1);
            this.tableLayoutPanel1.Controls.Add(label6, 0, 1);
            this.tableLayoutPanel1.Controls.Add(label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_chipname, 1, 0);
            this.tableLayoutPanel1.Controls.Add(label7, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(309, 88);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tb_ramlib.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_ramlib.Location = new System.Drawing.Point(95, 63);
            this.tb_ramlib.Name = "tb_ramlib";
            this.tb_ramlib.ReadOnly = true;
            this.tb_ramlib.Size = new System.Drawing.Size(211, 20);
            this.tb_ramlib.TabIndex = 6;
            this.tb_mainos.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_mainos.Location = new System.Drawing.Point(95, 33);
            this.tb_mainos.Name = "tb_mainos";
            this.tb_mainos.ReadOnly = true;
            this.tb_mainos.Size = new System.Drawing.Size(211, 20);
            this.tb_mainos.TabIndex = 5;
            this.tb_chipname.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_chipname.Location = new System.Drawing.Point(95, 4);
            this.tb_chipname.Name = "tb_chipname";
            this.tb_chipname.ReadOnly = true;
            this.tb_chipname.Size = new System.Drawing.Size(211, 20);
            this.tb_chipname.TabIndex = 1;
            this.gb_rf_mode.Controls.Add(this.rb_network_mode);
            this.gb_rf_mode.Controls.Add(this.rb_certification_mode);
            this.gb_rf_mode.Controls.Add(this.tb_rf_mode);
            this.gb_rf_mode.Controls.Add(label4);
            this.gb_rf_mode.Location = new System.Drawing.Point(333, 6);
            this.gb_rf_mode.Name = "gb_rf_mode";
            this.gb_rf_mode.Size = new System.Drawing.Size(213, 110);
            this.gb_rf_mode.TabIndex = 1;
            this.gb_rf_mode.TabStop = false;
            this.gb_rf_mode.Text = "RF Mode";
            this.rb_network_mode.AutoSize = true;
            this.rb_network_mode.Checked = true;
            this.rb_network_mode.Location = new System.Drawing.Point(9, 76);
            this.rb_network_mode.Name = "rb_network_mode";
            this.rb_network_mode.Size = new System.Drawing.Size(95, 17);
            this.rb_network_mode.TabIndex = 10;
            this.rb_network_mode.TabStop = true;
            this.rb_network_mode.Text = "Network Mode";
            this.rb_network_mode.UseVisualStyleBackColor = true;
            this.rb_network_mode.CheckedChanged += new System.EventHandler(this.rb_network_mode_CheckedChanged);
            this.rb_certification_mode.AutoSize = true;
            this.rb_certification_mode.Location = new System.Drawing.Point(9, 49);
            this.rb_certification_mode.Name = "rb_certification_mode";
            this.rb_certification_mode.Size = new System.Drawing.Size(110, 17);
            this.rb_certification_mode.TabIndex = 9;
            this.rb_certification_mode.Text = "Certification Mode";
            this.rb_certification_mode.UseVisualStyleBackColor = true;
            this.rb_certification_mode.CheckedChanged += new System.EventHandler(this.rb_certification_mode_CheckedChanged);
            this.tb_rf_mode.BackColor = System.Drawing.SystemColors.InfoText;
            this.tb_rf_mode.ForeColor = System.Drawing.SystemColors.Info;
            this.tb_rf_mode.Location = new System.Drawing.Point(43, 19);
            this.tb_rf_mode.Name = "tb_rf_mode";
            this.tb_rf_mode.ReadOnly = true;
            this.tb_rf_mode.Size = new System.Drawing.Size(164, 20);
            this.tb_rf_mode.TabIndex = 8;
            this.tb_rf_mode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.gb_rs232.Controls.Add(this.bt_refresh);
            this.gb_rs232.Controls.Add(this.tb_connect_status);
            this.gb_rs232.Controls.Add(label3);
            this.gb_rs232.Controls.Add(this.bt_connect);
            this.gb_rs232.Controls.Add(this.combo_baudrate);
            this.gb_rs232.Controls.Add(label2);
            this.gb_rs232.Controls.Add(this.combo_comport);
            this.gb_rs232.Controls.Add(label1);
            this.gb_rs232.Location = new System.Drawing.Point(6, 6);
            this.gb_rs232.Name = "gb_rs232";
            this.gb_rs232.Size = new System.Drawing.Size(321, 110);
            this.gb_rs232.TabIndex = 0;
            this.gb_rs232.TabStop = false;
            this.gb_rs232.Text = "RS232";
            this.bt_refresh.Location = new System.Drawing.Point(252, 73);
            this.bt_refresh.Name = "bt_refresh";
            this.bt_refresh.Size = new System.Drawing.Size(53, 20);
            this.bt_refresh.TabIndex = 7;
            this.bt_refresh.Text = "Refresh";
            this.bt_refresh.UseVisualStyleBackColor = true;
            this.bt_refresh.Click += new System.EventHandler(this.bt_refresh_Click);
            this.tb_connect_status.Location = new System.Drawing.Point(76, 73);
            this.tb_connect_status.Name = "tb_connect_status";
            this.tb_connect_status.ReadOnly = true;
            this.tb_connect_status.Size = new System.Drawing.Size(170, 20);
            this.tb_connect_status.TabIndex = 6;
            this.bt_connect.Location = new System.Drawing.Point(203, 19);
            this.bt_connect.Name = "bt_connect";
            this.bt_connect.Size = new System.Drawing.Size(102, 48);
            this.bt_connect.TabIndex = 4;
            this.bt_connect.Text = "Open";
            this.bt_connect.UseVisualStyleBackColor = true;
            this.bt_connect.Click += new System.EventHandler(this.bt_connect_Click);
            this.combo_baudrate.FormattingEnabled = true;
            this.combo_baudrate.Items.AddRange(new object[] {
            "1400",
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "76800",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.combo_baudrate.Location = new System.Drawing.Point(76, 46);
            this.combo_baudrate.Name = "combo_baudrate";
            this.combo_baudrate.Size = new System.Drawing.Size(121, 21);
            this.combo_baudrate.TabIndex = 3;
            this.combo_baudrate.SelectedIndexChanged += new System.EventHandler(this.combo_baudrate_SelectedIndexChanged);
            this.combo_comport.FormattingEnabled = true;
            this.combo_comport.Location = new System.Drawing.Point(76, 19);
            this.combo_comport.Name = "combo_comport";
            this.combo_comport.Size = new System.Drawing.Size(121, 21);
            this.combo_comport.TabIndex = 1;
            this.combo_comport.SelectedIndexChanged += new System.EventHandler(this.combo_comport_SelectedIndexChanged);
            this.tab_page_certification.Controls.Add(this.certificationUserControl);
            this.tab_page_certification.Location = new System.Drawing.Point(4, 22);
            this.tab_page_certification.Name = "tab_page_certification";
            this.tab_page_certification.Padding = new System.Windows.Forms.Padding(3);
            this.tab_page_certification.Size = new System.Drawing.Size(558, 441);
            this.tab_page_certification.TabIndex = 1;
            this.tab_page_certification.Text = "Certification";
            this.tab_page_certification.UseVisualStyleBackColor = true;
            this.certificationUserControl.Location = new System.Drawing.Point(0, 6);
            this.certificationUserControl.Name = "certificationUserControl";
            this.certificationUserControl.Size = new System.Drawing.Size(558, 426);
            this.certificationUserControl.TabIndex = 0;
            this.tabPage3.Controls.Add(this.otpUserControl);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(558, 441);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "OTP";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.otpUserControl.Location = new System.Drawing.Point(0, 0);
            this.otpUserControl.Name = "otpUserControl";
            this.otpUserControl.Size = new System.Drawing.Size(558, 426);
            this.otpUserControl.TabIndex = 0;
            this.tab_page_network.Controls.Add(this.networkUserControl);
            this.tab_page_network.Location = new System.Drawing.Point(4, 22);
            this.tab_page_network.Name = "tab_page_network";
            this.tab_page_network.Size = new System.Drawing.Size(558, 441);
            this.tab_page_network.TabIndex = 3;
            this.tab_page_network.Text = "Network";
            this.tab_page_network.UseVisualStyleBackColor = true;
            this.networkUserControl.DHCP_Checked = false;
            this.networkUserControl.Location = new System.Drawing.Point(0, 12);
            this.networkUserControl.Name = "networkUserControl";
            this.networkUserControl.Size = new System.Drawing.Size(558, 426);
            this.networkUserControl.TabIndex = 0;
            this.tabPage5.Controls.Add(this.dataTransferUserControl);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(558, 441);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Data Transfer";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.dataTransferUserControl.Location = new System.Drawing.Point(0, 3);
            this.dataTransferUserControl.Name = "dataTransferUserControl";
            this.dataTransferUserControl.Size = new System.Drawing.Size(558, 426);
            this.dataTransferUserControl.TabIndex = 0;
            this.tabPage6.Controls.Add(this.mqttUserControl);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(558, 441);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "MQTT Client";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.mqttUserControl.Location = new System.Drawing.Point(0, 3);
            this.mqttUserControl.Name = "mqttUserControl";
            this.mqttUserControl.Size = new System.Drawing.Size(558, 426);
            this.mqttUserControl.TabIndex = 0;
            this.tabPage7.Controls.Add(this.tlsUserControl);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(558, 441);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "TLS";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tlsUserControl.Location = new System.Drawing.Point(0, 3);
            this.tlsUserControl.Name = "tlsUserControl";
            this.tlsUserControl.Size = new System.Drawing.Size(558, 426);
            this.tlsUserControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(584, 485);
            this.Controls.Add(this.tab_control);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TalraVex_Form";
            this.Text = "Form1";
            this.tab_control.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_sw_version.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gb_rf_mode.ResumeLayout(false);
            this.gb_rf_mode.PerformLayout();
            this.gb_rs232.ResumeLayout(false);
            this.gb_rs232.PerformLayout();
            this.tab_page_certification.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tab_page_network.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

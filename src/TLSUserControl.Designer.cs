namespace TalraVex
{
    partial class TLSUserControl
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
            this.panel = new System.Windows.Forms.Panel();
            this.tb_filepath = new System.Windows.Forms.TextBox();
            this.bt_file = new System.Windows.Forms.Button();
            this.bt_delete = new System.Windows.Forms.Button();
            this.tb_log = new System.Windows.Forms.TextBox();
            this.rb_privatekey = new System.Windows.Forms.RadioButton();
            this.rb_certificate = new System.Windows.Forms.RadioButton();
            this.bt_upload = new System.Windows.Forms.Button();
            this.rb_rootca = new System.Windows.Forms.RadioButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tb_filepath);
            this.panel.Controls.Add(this.bt_file);
            this.panel.Controls.Add(this.bt_delete);
            this.panel.Controls.Add(this.tb_log);
            this.panel.Controls.Add(this.rb_privatekey);
            this.panel.Controls.Add(this.rb_certificate);
            this.panel.Controls.Add(this.bt_upload);
            this.panel.Controls.Add(this.rb_rootca);
            this.panel.Enabled = false;
            this.panel.Location = new System.Drawing.Point(3, 3);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(552, 420);
            this.panel.TabIndex = 0;
            // 
            // tb_filepath
            // 
            this.tb_filepath.Location = new System.Drawing.Point(3, 367);
            this.tb_filepath.Name = "tb_filepath";
            this.tb_filepath.Size = new System.Drawing.Size(465, 20);
            this.tb_filepath.TabIndex = 7;
            // 
            // bt_file
            // 
            this.bt_file.Enabled = false;
            this.bt_file.Location = new System.Drawing.Point(474, 365);
            this.bt_file.Name = "bt_file";
            this.bt_file.Size = new System.Drawing.Size(75, 23);
            this.bt_file.TabIndex = 6;
            this.bt_file.Text = "File Search";
            this.bt_file.UseVisualStyleBackColor = true;
            this.bt_file.Click += new System.EventHandler(this.bt_file_Click);
            // 
            // bt_delete
            // 
            this.bt_delete.Location = new System.Drawing.Point(474, 394);
            this.bt_delete.Name = "bt_delete";
            this.bt_delete.Size = new System.Drawing.Size(75, 23);
            this.bt_delete.TabIndex = 5;
            this.bt_delete.Text = "Delete All";
            this.bt_delete.UseVisualStyleBackColor = true;
            this.bt_delete.Click += new System.EventHandler(this.bt_delete_Click);
            // 
            // tb_log
            // 
            this.tb_log.Location = new System.Drawing.Point(3, 32);
            this.tb_log.Multiline = true;
            this.tb_log.Name = "tb_log";
            this.tb_log.Size = new System.Drawing.Size(546, 327);
            this.tb_log.TabIndex = 4;
            // 
            // rb_privatekey
            // 
            this.rb_privatekey.AutoSize = true;
            this.rb_privatekey.Location = new System.Drawing.Point(152, 6);
            this.rb_privatekey.Name = "rb_privatekey";
            this.rb_privatekey.Size = new System.Drawing.Size(79, 17);
            this.rb_privatekey.TabIndex = 3;
            this.rb_privatekey.TabStop = true;
            this.rb_privatekey.Text = "Private Key";
            this.rb_privatekey.UseVisualStyleBackColor = true;
            this.rb_privatekey.CheckedChanged += new System.EventHandler(this.rb_privatekey_CheckedChanged);
            // 
            // rb_certificate
            // 
            this.rb_certificate.AutoSize = true;
            this.rb_certificate.Location = new System.Drawing.Point(74, 6);
            this.rb_certificate.Name = "rb_certificate";
            this.rb_certificate.Size = new System.Drawing.Size(72, 17);
            this.rb_certificate.TabIndex = 2;
            this.rb_certificate.TabStop = true;
            this.rb_certificate.Text = "Certificate";
            this.rb_certificate.UseVisualStyleBackColor = true;
            this.rb_certificate.CheckedChanged += new System.EventHandler(this.rb_certificate_CheckedChanged);
            // 
            // bt_upload
            // 
            this.bt_upload.Enabled = false;
            this.bt_upload.Location = new System.Drawing.Point(474, 3);
            this.bt_upload.Name = "bt_upload";
            this.bt_upload.Size = new System.Drawing.Size(75, 23);
            this.bt_upload.TabIndex = 1;
            this.bt_upload.Text = "Upload";
            this.bt_upload.UseVisualStyleBackColor = true;
            this.bt_upload.Click += new System.EventHandler(this.bt_upload_Click);
            // 
            // rb_rootca
            // 
            this.rb_rootca.AutoSize = true;
            this.rb_rootca.Location = new System.Drawing.Point(3, 6);
            this.rb_rootca.Name = "rb_rootca";
            this.rb_rootca.Size = new System.Drawing.Size(65, 17);
            this.rb_rootca.TabIndex = 0;
            this.rb_rootca.TabStop = true;
            this.rb_rootca.Text = "Root CA";
            this.rb_rootca.UseVisualStyleBackColor = true;
            this.rb_rootca.CheckedChanged += new System.EventHandler(this.rb_rootca_CheckedChanged);
            // 
            // TLSUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Name = "TLSUserControl";
            this.Size = new System.Drawing.Size(558, 426);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.RadioButton rb_rootca;
        private System.Windows.Forms.Button bt_upload;
        private System.Windows.Forms.RadioButton rb_certificate;
        private System.Windows.Forms.RadioButton rb_privatekey;
        private System.Windows.Forms.TextBox tb_log;
        private System.Windows.Forms.Button bt_delete;
        private System.Windows.Forms.Button bt_file;
        private System.Windows.Forms.TextBox tb_filepath;
    }
}

namespace SmartSet.Tools.GetMeterKeys
{
    partial class Cetus02GetTransportKeyForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.bt_GetWarpKey = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_GetWarpKey = new System.Windows.Forms.TextBox();
            this.KeyShareVisible2 = new System.Windows.Forms.Button();
            this.KeyShareVisible1 = new System.Windows.Forms.Button();
            this.cb_exportKeyLabel = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tb_Fingerprint2 = new System.Windows.Forms.TextBox();
            this.bt_GetFingerprint2 = new System.Windows.Forms.Button();
            this.txkeyShare2 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.tb_Fingerprint1 = new System.Windows.Forms.TextBox();
            this.bt_GetFingerprint1 = new System.Windows.Forms.Button();
            this.txkeyShare1 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.lbKeyLabel = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.bt_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 243);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 113);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Message";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox2.Location = new System.Drawing.Point(3, 17);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(635, 93);
            this.richTextBox2.TabIndex = 5;
            this.richTextBox2.Text = "";
            this.richTextBox2.TextChanged += new System.EventHandler(this.richTextBox2_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.bt_GetWarpKey);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.tb_GetWarpKey);
            this.panel3.Controls.Add(this.KeyShareVisible2);
            this.panel3.Controls.Add(this.KeyShareVisible1);
            this.panel3.Controls.Add(this.cb_exportKeyLabel);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.tb_Fingerprint2);
            this.panel3.Controls.Add(this.bt_GetFingerprint2);
            this.panel3.Controls.Add(this.txkeyShare2);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.tb_Fingerprint1);
            this.panel3.Controls.Add(this.bt_GetFingerprint1);
            this.panel3.Controls.Add(this.txkeyShare1);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.lbKeyLabel);
            this.panel3.Controls.Add(this.btnExit);
            this.panel3.Controls.Add(this.bt_OK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(641, 243);
            this.panel3.TabIndex = 18;
            // 
            // bt_GetWarpKey
            // 
            this.bt_GetWarpKey.Location = new System.Drawing.Point(215, 134);
            this.bt_GetWarpKey.Name = "bt_GetWarpKey";
            this.bt_GetWarpKey.Size = new System.Drawing.Size(173, 28);
            this.bt_GetWarpKey.TabIndex = 7;
            this.bt_GetWarpKey.Text = "Get TransportKey";
            this.bt_GetWarpKey.UseVisualStyleBackColor = true;
            this.bt_GetWarpKey.Click += new System.EventHandler(this.bt_GetWarpKey_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 169);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 96;
            this.label1.Text = "Fingerprint TransportKey:";
            // 
            // tb_GetWarpKey
            // 
            this.tb_GetWarpKey.Location = new System.Drawing.Point(168, 166);
            this.tb_GetWarpKey.Name = "tb_GetWarpKey";
            this.tb_GetWarpKey.ReadOnly = true;
            this.tb_GetWarpKey.Size = new System.Drawing.Size(454, 21);
            this.tb_GetWarpKey.TabIndex = 8;
            // 
            // KeyShareVisible2
            // 
            this.KeyShareVisible2.BackgroundImage = SmartSet.Properties.Resources.Search;
            this.KeyShareVisible2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.KeyShareVisible2.FlatAppearance.BorderSize = 0;
            this.KeyShareVisible2.Location = new System.Drawing.Point(480, 86);
            this.KeyShareVisible2.Name = "KeyShareVisible2";
            this.KeyShareVisible2.Size = new System.Drawing.Size(22, 23);
            this.KeyShareVisible2.TabIndex = 94;
            this.KeyShareVisible2.UseVisualStyleBackColor = true;
            this.KeyShareVisible2.Click += new System.EventHandler(this.KeyShareVisible_Click);
            // 
            // KeyShareVisible1
            // 
            this.KeyShareVisible1.BackColor = System.Drawing.SystemColors.Control;
            this.KeyShareVisible1.BackgroundImage = SmartSet.Properties.Resources.Search;
            this.KeyShareVisible1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.KeyShareVisible1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.KeyShareVisible1.FlatAppearance.BorderSize = 0;
            this.KeyShareVisible1.Location = new System.Drawing.Point(480, 34);
            this.KeyShareVisible1.Name = "KeyShareVisible1";
            this.KeyShareVisible1.Size = new System.Drawing.Size(22, 23);
            this.KeyShareVisible1.TabIndex = 93;
            this.KeyShareVisible1.UseVisualStyleBackColor = false;
            this.KeyShareVisible1.Click += new System.EventHandler(this.KeyShareVisible_Click);
            // 
            // cb_exportKeyLabel
            // 
            this.cb_exportKeyLabel.FormattingEnabled = true;
            this.cb_exportKeyLabel.Location = new System.Drawing.Point(112, 7);
            this.cb_exportKeyLabel.Name = "cb_exportKeyLabel";
            this.cb_exportKeyLabel.Size = new System.Drawing.Size(362, 20);
            this.cb_exportKeyLabel.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(18, 114);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(89, 12);
            this.label35.TabIndex = 87;
            this.label35.Text = "Fingerprint 2:";
            // 
            // tb_Fingerprint2
            // 
            this.tb_Fingerprint2.Location = new System.Drawing.Point(113, 110);
            this.tb_Fingerprint2.Name = "tb_Fingerprint2";
            this.tb_Fingerprint2.ReadOnly = true;
            this.tb_Fingerprint2.Size = new System.Drawing.Size(449, 21);
            this.tb_Fingerprint2.TabIndex = 6;
            // 
            // bt_GetFingerprint2
            // 
            this.bt_GetFingerprint2.Location = new System.Drawing.Point(509, 80);
            this.bt_GetFingerprint2.Name = "bt_GetFingerprint2";
            this.bt_GetFingerprint2.Size = new System.Drawing.Size(113, 28);
            this.bt_GetFingerprint2.TabIndex = 5;
            this.bt_GetFingerprint2.Text = "Get Fingerprint";
            this.bt_GetFingerprint2.UseVisualStyleBackColor = true;
            this.bt_GetFingerprint2.Click += new System.EventHandler(this.bt_GetFingerprint2_Click);
            // 
            // txkeyShare2
            // 
            this.txkeyShare2.Location = new System.Drawing.Point(112, 84);
            this.txkeyShare2.Name = "txkeyShare2";
            this.txkeyShare2.PasswordChar = '*';
            this.txkeyShare2.Size = new System.Drawing.Size(362, 21);
            this.txkeyShare2.TabIndex = 4;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(29, 88);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(77, 12);
            this.label36.TabIndex = 83;
            this.label36.Text = "key Share 2:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(17, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(89, 12);
            this.label37.TabIndex = 82;
            this.label37.Text = "Fingerprint 1:";
            // 
            // tb_Fingerprint1
            // 
            this.tb_Fingerprint1.Location = new System.Drawing.Point(112, 59);
            this.tb_Fingerprint1.Name = "tb_Fingerprint1";
            this.tb_Fingerprint1.ReadOnly = true;
            this.tb_Fingerprint1.Size = new System.Drawing.Size(449, 21);
            this.tb_Fingerprint1.TabIndex = 3;
            // 
            // bt_GetFingerprint1
            // 
            this.bt_GetFingerprint1.Location = new System.Drawing.Point(508, 31);
            this.bt_GetFingerprint1.Name = "bt_GetFingerprint1";
            this.bt_GetFingerprint1.Size = new System.Drawing.Size(114, 28);
            this.bt_GetFingerprint1.TabIndex = 2;
            this.bt_GetFingerprint1.Text = "Get Fingerprint";
            this.bt_GetFingerprint1.UseVisualStyleBackColor = true;
            this.bt_GetFingerprint1.Click += new System.EventHandler(this.bt_GetFingerprint1_Click);
            // 
            // txkeyShare1
            // 
            this.txkeyShare1.Location = new System.Drawing.Point(112, 34);
            this.txkeyShare1.Name = "txkeyShare1";
            this.txkeyShare1.PasswordChar = '*';
            this.txkeyShare1.Size = new System.Drawing.Size(362, 21);
            this.txkeyShare1.TabIndex = 1;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(29, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 12);
            this.label38.TabIndex = 78;
            this.label38.Text = "key Share 1:";
            // 
            // lbKeyLabel
            // 
            this.lbKeyLabel.AutoSize = true;
            this.lbKeyLabel.Location = new System.Drawing.Point(9, 14);
            this.lbKeyLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbKeyLabel.Name = "lbKeyLabel";
            this.lbKeyLabel.Size = new System.Drawing.Size(59, 12);
            this.lbKeyLabel.TabIndex = 76;
            this.lbKeyLabel.Text = "KeyLabel:";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(288, 197);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 33);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // bt_OK
            // 
            this.bt_OK.Location = new System.Drawing.Point(170, 197);
            this.bt_OK.Name = "bt_OK";
            this.bt_OK.Size = new System.Drawing.Size(100, 33);
            this.bt_OK.TabIndex = 9;
            this.bt_OK.Text = "OK";
            this.bt_OK.UseVisualStyleBackColor = true;
            this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // Cetus02GetTransportKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 356);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Name = "Cetus02GetTransportKeyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Transport Key";
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button bt_OK;
        private System.Windows.Forms.ComboBox cb_exportKeyLabel;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox tb_Fingerprint2;
        private System.Windows.Forms.Button bt_GetFingerprint2;
        private System.Windows.Forms.TextBox txkeyShare2;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tb_Fingerprint1;
        private System.Windows.Forms.Button bt_GetFingerprint1;
        private System.Windows.Forms.TextBox txkeyShare1;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.Label lbKeyLabel;
        private System.Windows.Forms.Button KeyShareVisible2;
        private System.Windows.Forms.Button KeyShareVisible1;
        private System.Windows.Forms.Button bt_GetWarpKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_GetWarpKey;
    }
}

namespace SmartSet.Tools.GetMeterKeys
{
    partial class Cetus02GetHesKey_B_Lantano_OnLine_Form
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
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_serverport = new System.Windows.Forms.TextBox();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.cb_KeyLabel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Environment = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_GetMeterKey = new System.Windows.Forms.Button();
            this.btnUseDefaulKey = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtb_log);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(0, 155);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 321);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Response message from UHES";
            // 
            // rtb_log
            // 
            this.rtb_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_log.Location = new System.Drawing.Point(3, 17);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.ReadOnly = true;
            this.rtb_log.Size = new System.Drawing.Size(518, 301);
            this.rtb_log.TabIndex = 5;
            this.rtb_log.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnUseDefaulKey);
            this.panel3.Controls.Add(this.tb_serverport);
            this.panel3.Controls.Add(this.tb_UserName);
            this.panel3.Controls.Add(this.tb_Password);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.cb_KeyLabel);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cb_Environment);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.bt_Exit);
            this.panel3.Controls.Add(this.bt_GetMeterKey);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 155);
            this.panel3.TabIndex = 18;
            // 
            // tb_serverport
            // 
            this.tb_serverport.Location = new System.Drawing.Point(115, 30);
            this.tb_serverport.Name = "tb_serverport";
            this.tb_serverport.Size = new System.Drawing.Size(366, 21);
            this.tb_serverport.TabIndex = 86;
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(115, 56);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(152, 21);
            this.tb_UserName.TabIndex = 2;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(338, 57);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(143, 21);
            this.tb_Password.TabIndex = 3;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(273, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 12);
            this.label40.TabIndex = 85;
            this.label40.Text = "Password:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(47, 60);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 84;
            this.label41.Text = "User Name:";
            // 
            // cb_KeyLabel
            // 
            this.cb_KeyLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_KeyLabel.FormattingEnabled = true;
            this.cb_KeyLabel.Location = new System.Drawing.Point(115, 81);
            this.cb_KeyLabel.Name = "cb_KeyLabel";
            this.cb_KeyLabel.Size = new System.Drawing.Size(366, 20);
            this.cb_KeyLabel.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(52, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 67;
            this.label6.Text = "keyLabel:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "MDM server/port:";
            // 
            // cb_Environment
            // 
            this.cb_Environment.FormattingEnabled = true;
            this.cb_Environment.Location = new System.Drawing.Point(115, 6);
            this.cb_Environment.Name = "cb_Environment";
            this.cb_Environment.Size = new System.Drawing.Size(204, 20);
            this.cb_Environment.TabIndex = 0;
            this.cb_Environment.SelectedValueChanged += new System.EventHandler(this.cb_Environment_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(34, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 37;
            this.label2.Text = "Environment:";
            // 
            // bt_Exit
            // 
            this.bt_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_Exit.Location = new System.Drawing.Point(274, 107);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(100, 33);
            this.bt_Exit.TabIndex = 6;
            this.bt_Exit.Text = "Exit";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.bt_Exit_Click);
            // 
            // bt_GetMeterKey
            // 
            this.bt_GetMeterKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_GetMeterKey.Location = new System.Drawing.Point(168, 107);
            this.bt_GetMeterKey.Name = "bt_GetMeterKey";
            this.bt_GetMeterKey.Size = new System.Drawing.Size(100, 33);
            this.bt_GetMeterKey.TabIndex = 5;
            this.bt_GetMeterKey.Text = "OK";
            this.bt_GetMeterKey.UseVisualStyleBackColor = true;
            this.bt_GetMeterKey.Click += new System.EventHandler(this.bt_GetMeterKey_Click);
            // 
            // btnUseDefaulKey
            // 
            this.btnUseDefaulKey.Location = new System.Drawing.Point(380, 107);
            this.btnUseDefaulKey.Name = "btnUseDefaulKey";
            this.btnUseDefaulKey.Size = new System.Drawing.Size(100, 33);
            this.btnUseDefaulKey.TabIndex = 87;
            this.btnUseDefaulKey.Text = "Use defaul key";
            this.btnUseDefaulKey.UseVisualStyleBackColor = true;
            this.btnUseDefaulKey.Visible = false;
            this.btnUseDefaulKey.Click += new System.EventHandler(this.btnUseDefaulKey_Click);
            // 
            // Cetus02GetHesKey_B_Lantano_OnLine_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 476);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Cetus02GetHesKey_B_Lantano_OnLine_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Meter Key from HES Interface";
            this.Load += new System.EventHandler(this.Cetus02GetHesKey_B_Lantano_Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bt_GetMeterKey;
        private System.Windows.Forms.Button bt_Exit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Environment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_KeyLabel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tb_serverport;
        private System.Windows.Forms.Button btnUseDefaulKey;
    }
}

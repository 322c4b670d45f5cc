namespace SmartSet.Tools.GetMeterKeys
{
    partial class Cetus02GetHesKey_C_Brimetro_OnLine_Form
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_serverport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Prot = new System.Windows.Forms.TextBox();
            this.tb_Host = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cb_KeyLabel = new System.Windows.Forms.ComboBox();
            this.cb_Environment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_GetMeterKey = new System.Windows.Forms.Button();
            this.btn_UseDefaultKey = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtb_log);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 202);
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
            this.rtb_log.Size = new System.Drawing.Size(518, 182);
            this.rtb_log.TabIndex = 5;
            this.rtb_log.Text = "";
            this.rtb_log.TextChanged += new System.EventHandler(this.rtb_log_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_UseDefaultKey);
            this.panel3.Controls.Add(this.tb_serverport);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.tb_Prot);
            this.panel3.Controls.Add(this.tb_Host);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.tb_Password);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.tb_UserName);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.cb_KeyLabel);
            this.panel3.Controls.Add(this.cb_Environment);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.bt_Exit);
            this.panel3.Controls.Add(this.bt_GetMeterKey);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 150);
            this.panel3.TabIndex = 18;
            // 
            // tb_serverport
            // 
            this.tb_serverport.Location = new System.Drawing.Point(107, 28);
            this.tb_serverport.Name = "tb_serverport";
            this.tb_serverport.Size = new System.Drawing.Size(399, 21);
            this.tb_serverport.TabIndex = 99;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 100;
            this.label2.Text = "MDM server/port:";
            // 
            // tb_Prot
            // 
            this.tb_Prot.Location = new System.Drawing.Point(347, 129);
            this.tb_Prot.Name = "tb_Prot";
            this.tb_Prot.Size = new System.Drawing.Size(146, 21);
            this.tb_Prot.TabIndex = 2;
            this.tb_Prot.Visible = false;
            // 
            // tb_Host
            // 
            this.tb_Host.Location = new System.Drawing.Point(93, 129);
            this.tb_Host.Name = "tb_Host";
            this.tb_Host.Size = new System.Drawing.Size(157, 21);
            this.tb_Host.TabIndex = 1;
            this.tb_Host.Visible = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(306, 132);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(35, 12);
            this.label42.TabIndex = 98;
            this.label42.Text = "Port:";
            this.label42.Visible = false;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(360, 52);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(146, 21);
            this.tb_Password.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(295, 55);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 12);
            this.label40.TabIndex = 95;
            this.label40.Text = "Password:";
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(107, 52);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(156, 21);
            this.tb_UserName.TabIndex = 3;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(38, 55);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 93;
            this.label41.Text = "User Name:";
            // 
            // cb_KeyLabel
            // 
            this.cb_KeyLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_KeyLabel.FormattingEnabled = true;
            this.cb_KeyLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cb_KeyLabel.Location = new System.Drawing.Point(107, 77);
            this.cb_KeyLabel.Name = "cb_KeyLabel";
            this.cb_KeyLabel.Size = new System.Drawing.Size(399, 20);
            this.cb_KeyLabel.TabIndex = 5;
            // 
            // cb_Environment
            // 
            this.cb_Environment.FormattingEnabled = true;
            this.cb_Environment.Items.AddRange(new object[] {
            "Test",
            "Prod",
            "Qual"});
            this.cb_Environment.Location = new System.Drawing.Point(108, 6);
            this.cb_Environment.Name = "cb_Environment";
            this.cb_Environment.Size = new System.Drawing.Size(157, 20);
            this.cb_Environment.TabIndex = 0;
            this.cb_Environment.SelectedIndexChanged += new System.EventHandler(this.cb_Environment_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 90;
            this.label1.Text = "Environment:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(29, 133);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 12);
            this.label39.TabIndex = 88;
            this.label39.Text = "API Host:";
            this.label39.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 76;
            this.label6.Text = "exportKeyLabel:";
            // 
            // bt_Exit
            // 
            this.bt_Exit.Location = new System.Drawing.Point(254, 104);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(100, 33);
            this.bt_Exit.TabIndex = 7;
            this.bt_Exit.Text = "Exit";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.bt_Exit_Click);
            // 
            // bt_GetMeterKey
            // 
            this.bt_GetMeterKey.Location = new System.Drawing.Point(144, 104);
            this.bt_GetMeterKey.Name = "bt_GetMeterKey";
            this.bt_GetMeterKey.Size = new System.Drawing.Size(100, 33);
            this.bt_GetMeterKey.TabIndex = 6;
            this.bt_GetMeterKey.Text = "OK";
            this.bt_GetMeterKey.UseVisualStyleBackColor = true;
            this.bt_GetMeterKey.Click += new System.EventHandler(this.bt_GetMeterKey_Click);
            // 
            // btn_UseDefaultKey
            // 
            this.btn_UseDefaultKey.Location = new System.Drawing.Point(399, 104);
            this.btn_UseDefaultKey.Name = "btn_UseDefaultKey";
            this.btn_UseDefaultKey.Size = new System.Drawing.Size(107, 33);
            this.btn_UseDefaultKey.TabIndex = 101;
            this.btn_UseDefaultKey.Text = "Use default key";
            this.btn_UseDefaultKey.UseVisualStyleBackColor = true;
            this.btn_UseDefaultKey.Visible = false;
            this.btn_UseDefaultKey.Click += new System.EventHandler(this.btn_UseDefaultKey_Click);
            // 
            // Cetus02GetHesKey_C_Brimetro_OnLine_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 352);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Name = "Cetus02GetHesKey_C_Brimetro_OnLine_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Key from HES Interface —— C(Brimetro)";
            this.Load += new System.EventHandler(this.Cetus02GetHesKey_C_Brimetro_OnLine_Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button bt_Exit;
        private System.Windows.Forms.Button bt_GetMeterKey;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox cb_KeyLabel;
        private System.Windows.Forms.ComboBox cb_Environment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_Prot;
        private System.Windows.Forms.TextBox tb_Host;
        private System.Windows.Forms.TextBox tb_serverport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_UseDefaultKey;
    }
}

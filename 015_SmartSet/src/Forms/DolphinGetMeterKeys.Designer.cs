namespace SmartSet.Forms
{
    partial class DolphinGetMeterKeys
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
            this.rb_online = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_offline = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_HESAddress = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_user = new System.Windows.Forms.TextBox();
            this.tb_psw = new System.Windows.Forms.TextBox();
            this.bt_saveAndExit = new System.Windows.Forms.Button();
            this.tb_DBPath = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_expirydate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_SelectDBPath = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.bt_SaveToDB = new System.Windows.Forms.Button();
            this.bt_Import = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lb_hint = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cb_GetMeterKey = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_online
            // 
            this.rb_online.AutoSize = true;
            this.rb_online.Location = new System.Drawing.Point(86, 3);
            this.rb_online.Name = "rb_online";
            this.rb_online.Size = new System.Drawing.Size(59, 16);
            this.rb_online.TabIndex = 0;
            this.rb_online.Text = "Online";
            this.rb_online.UseVisualStyleBackColor = true;
            this.rb_online.CheckedChanged += new System.EventHandler(this.rb_online_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mode:";
            // 
            // rb_offline
            // 
            this.rb_offline.AutoSize = true;
            this.rb_offline.Checked = true;
            this.rb_offline.Location = new System.Drawing.Point(177, 3);
            this.rb_offline.Name = "rb_offline";
            this.rb_offline.Size = new System.Drawing.Size(65, 16);
            this.rb_offline.TabIndex = 2;
            this.rb_offline.TabStop = true;
            this.rb_offline.Text = "Offline";
            this.rb_offline.UseVisualStyleBackColor = true;
            this.rb_offline.CheckedChanged += new System.EventHandler(this.rb_offline_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "HES Address:";
            // 
            // tb_HESAddress
            // 
            this.tb_HESAddress.Location = new System.Drawing.Point(86, 40);
            this.tb_HESAddress.Name = "tb_HESAddress";
            this.tb_HESAddress.Size = new System.Drawing.Size(285, 21);
            this.tb_HESAddress.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(45, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "User:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "Password:";
            // 
            // tb_user
            // 
            this.tb_user.Location = new System.Drawing.Point(86, 81);
            this.tb_user.Name = "tb_user";
            this.tb_user.Size = new System.Drawing.Size(160, 21);
            this.tb_user.TabIndex = 7;
            // 
            // tb_psw
            // 
            this.tb_psw.Location = new System.Drawing.Point(86, 119);
            this.tb_psw.Name = "tb_psw";
            this.tb_psw.Size = new System.Drawing.Size(160, 21);
            this.tb_psw.TabIndex = 8;
            // 
            // bt_saveAndExit
            // 
            this.bt_saveAndExit.Location = new System.Drawing.Point(276, 8);
            this.bt_saveAndExit.Name = "bt_saveAndExit";
            this.bt_saveAndExit.Size = new System.Drawing.Size(116, 23);
            this.bt_saveAndExit.TabIndex = 9;
            this.bt_saveAndExit.Text = "Save And Exit";
            this.bt_saveAndExit.UseVisualStyleBackColor = true;
            this.bt_saveAndExit.Click += new System.EventHandler(this.bt_test_Click);
            // 
            // tb_DBPath
            // 
            this.tb_DBPath.Location = new System.Drawing.Point(61, 20);
            this.tb_DBPath.Name = "tb_DBPath";
            this.tb_DBPath.Size = new System.Drawing.Size(292, 21);
            this.tb_DBPath.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "DB Path:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tb_expirydate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.bt_SelectDBPath);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Controls.Add(this.bt_SaveToDB);
            this.groupBox1.Controls.Add(this.tb_DBPath);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.bt_Import);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(398, 427);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Offline";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(357, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 19;
            this.label7.Text = "(day)";
            // 
            // tb_expirydate
            // 
            this.tb_expirydate.Location = new System.Drawing.Point(274, 86);
            this.tb_expirydate.Name = "tb_expirydate";
            this.tb_expirydate.Size = new System.Drawing.Size(77, 21);
            this.tb_expirydate.TabIndex = 18;
            this.tb_expirydate.Text = "14";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(258, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "Expiry date:";
            // 
            // bt_SelectDBPath
            // 
            this.bt_SelectDBPath.Location = new System.Drawing.Point(359, 18);
            this.bt_SelectDBPath.Name = "bt_SelectDBPath";
            this.bt_SelectDBPath.Size = new System.Drawing.Size(33, 23);
            this.bt_SelectDBPath.TabIndex = 14;
            this.bt_SelectDBPath.Text = "...";
            this.bt_SelectDBPath.UseVisualStyleBackColor = true;
            this.bt_SelectDBPath.Click += new System.EventHandler(this.bt_SelectDBPath_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 47);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(252, 377);
            this.listView1.TabIndex = 16;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "MeterNo";
            this.columnHeader1.Width = 248;
            // 
            // bt_SaveToDB
            // 
            this.bt_SaveToDB.Location = new System.Drawing.Point(260, 279);
            this.bt_SaveToDB.Name = "bt_SaveToDB";
            this.bt_SaveToDB.Size = new System.Drawing.Size(132, 23);
            this.bt_SaveToDB.TabIndex = 15;
            this.bt_SaveToDB.Text = "Save Key to DB";
            this.bt_SaveToDB.UseVisualStyleBackColor = true;
            this.bt_SaveToDB.Click += new System.EventHandler(this.bt_SaveToDB_Click);
            // 
            // bt_Import
            // 
            this.bt_Import.Location = new System.Drawing.Point(260, 213);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new System.Drawing.Size(132, 23);
            this.bt_Import.TabIndex = 14;
            this.bt_Import.Text = "<<< Import";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new System.EventHandler(this.bt_Import_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lb_hint});
            this.statusStrip1.Location = new System.Drawing.Point(0, 625);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(398, 22);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lb_hint
            // 
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(0, 17);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cb_GetMeterKey
            // 
            this.cb_GetMeterKey.AutoSize = true;
            this.cb_GetMeterKey.Location = new System.Drawing.Point(14, 12);
            this.cb_GetMeterKey.Name = "cb_GetMeterKey";
            this.cb_GetMeterKey.Size = new System.Drawing.Size(132, 16);
            this.cb_GetMeterKey.TabIndex = 14;
            this.cb_GetMeterKey.Text = "Use Get Meter keys";
            this.cb_GetMeterKey.UseVisualStyleBackColor = true;
            this.cb_GetMeterKey.CheckedChanged += new System.EventHandler(this.cb_GetMeterKey_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tb_psw);
            this.panel1.Controls.Add(this.rb_online);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.rb_offline);
            this.panel1.Controls.Add(this.tb_user);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tb_HESAddress);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new System.Drawing.Point(14, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(378, 158);
            this.panel1.TabIndex = 15;
            // 
            // DolphinGetMeterKeys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 647);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bt_saveAndExit);
            this.Controls.Add(this.cb_GetMeterKey);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "DolphinGetMeterKeys";
            this.Text = "GetMeterKeys";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton rb_online;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_offline;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_HESAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_user;
        private System.Windows.Forms.TextBox tb_psw;
        private System.Windows.Forms.Button bt_saveAndExit;
        private System.Windows.Forms.TextBox tb_DBPath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button bt_SaveToDB;
        private System.Windows.Forms.Button bt_Import;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lb_hint;
        private System.Windows.Forms.Button bt_SelectDBPath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_expirydate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cb_GetMeterKey;
        private System.Windows.Forms.Panel panel1;
    }
}

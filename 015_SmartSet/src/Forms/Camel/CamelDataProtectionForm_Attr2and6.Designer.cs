namespace SmartSet.Forms.Camel {
    partial class CamelDataProtectionForm_Attr2and6 {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbprotection_buffer = new System.Windows.Forms.GroupBox();
            this.ctrDataProtection_Attributes1 = new SmartSet.SelfControl.CtrDataProtection_Attributes();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnRead_protection_buffer = new System.Windows.Forms.Button();
            this.btnSet_protection_buffer = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_UnCipherDataDetail = new System.Windows.Forms.TextBox();
            this.gbrequired_protection = new System.Windows.Forms.GroupBox();
            this.ckrequired_protection_Bit7 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit6 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit5 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit4 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit3 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit2 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit1 = new System.Windows.Forms.CheckBox();
            this.ckrequired_protection_Bit0 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRead_required_protection = new System.Windows.Forms.Button();
            this.btnSet_required_protection = new System.Windows.Forms.Button();
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbprotection_buffer.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbrequired_protection.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbprotection_buffer);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.gbrequired_protection);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 4;
            // 
            // gbprotection_buffer
            // 
            this.gbprotection_buffer.Controls.Add(this.ctrDataProtection_Attributes1);
            this.gbprotection_buffer.Controls.Add(this.panel5);
            this.gbprotection_buffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbprotection_buffer.Location = new System.Drawing.Point(0, 0);
            this.gbprotection_buffer.Name = "gbprotection_buffer";
            this.gbprotection_buffer.Size = new System.Drawing.Size(642, 259);
            this.gbprotection_buffer.TabIndex = 105;
            this.gbprotection_buffer.TabStop = false;
            this.gbprotection_buffer.Text = "protection_buffer";
            // 
            // ctrDataProtection_Attributes1
            // 
            this.ctrDataProtection_Attributes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrDataProtection_Attributes1.EKey = "";
            this.ctrDataProtection_Attributes1.Location = new System.Drawing.Point(3, 18);
            this.ctrDataProtection_Attributes1.Name = "ctrDataProtection_Attributes1";
            this.ctrDataProtection_Attributes1.ProtectedAttributes = "";
            this.ctrDataProtection_Attributes1.ShowType = SmartSet.EN_ShowType.ST_All;
            this.ctrDataProtection_Attributes1.Size = new System.Drawing.Size(571, 238);
            this.ctrDataProtection_Attributes1.SystemTitle = "";
            this.ctrDataProtection_Attributes1.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnRead_protection_buffer);
            this.panel5.Controls.Add(this.btnSet_protection_buffer);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(574, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(65, 238);
            this.panel5.TabIndex = 6;
            // 
            // btnRead_protection_buffer
            // 
            this.btnRead_protection_buffer.Location = new System.Drawing.Point(6, 17);
            this.btnRead_protection_buffer.Name = "btnRead_protection_buffer";
            this.btnRead_protection_buffer.Size = new System.Drawing.Size(53, 26);
            this.btnRead_protection_buffer.TabIndex = 93;
            this.btnRead_protection_buffer.Text = "Read";
            this.btnRead_protection_buffer.UseVisualStyleBackColor = true;
            this.btnRead_protection_buffer.Click += new System.EventHandler(this.btnRead_protection_buffer_Click);
            // 
            // btnSet_protection_buffer
            // 
            this.btnSet_protection_buffer.Location = new System.Drawing.Point(6, 49);
            this.btnSet_protection_buffer.Name = "btnSet_protection_buffer";
            this.btnSet_protection_buffer.Size = new System.Drawing.Size(53, 26);
            this.btnSet_protection_buffer.TabIndex = 92;
            this.btnSet_protection_buffer.Text = "Set";
            this.btnSet_protection_buffer.UseVisualStyleBackColor = true;
            this.btnSet_protection_buffer.Click += new System.EventHandler(this.btnSet_protection_buffer_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_UnCipherDataDetail);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 113);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "UnCipherData Detail";
            // 
            // tb_UnCipherDataDetail
            // 
            this.tb_UnCipherDataDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_UnCipherDataDetail.Location = new System.Drawing.Point(3, 18);
            this.tb_UnCipherDataDetail.Multiline = true;
            this.tb_UnCipherDataDetail.Name = "tb_UnCipherDataDetail";
            this.tb_UnCipherDataDetail.ReadOnly = true;
            this.tb_UnCipherDataDetail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tb_UnCipherDataDetail.Size = new System.Drawing.Size(636, 92);
            this.tb_UnCipherDataDetail.TabIndex = 0;
            // 
            // gbrequired_protection
            // 
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit7);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit6);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit5);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit4);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit3);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit2);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit1);
            this.gbrequired_protection.Controls.Add(this.ckrequired_protection_Bit0);
            this.gbrequired_protection.Controls.Add(this.panel3);
            this.gbrequired_protection.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbrequired_protection.Location = new System.Drawing.Point(0, 372);
            this.gbrequired_protection.Name = "gbrequired_protection";
            this.gbrequired_protection.Size = new System.Drawing.Size(642, 113);
            this.gbrequired_protection.TabIndex = 106;
            this.gbrequired_protection.TabStop = false;
            this.gbrequired_protection.Text = "required_protection";
            // 
            // ckrequired_protection_Bit7
            // 
            this.ckrequired_protection_Bit7.AutoSize = true;
            this.ckrequired_protection_Bit7.Location = new System.Drawing.Point(330, 87);
            this.ckrequired_protection_Bit7.Name = "ckrequired_protection_Bit7";
            this.ckrequired_protection_Bit7.Size = new System.Drawing.Size(189, 20);
            this.ckrequired_protection_Bit7.TabIndex = 14;
            this.ckrequired_protection_Bit7.Text = "7 - digitally signed response";
            this.ckrequired_protection_Bit7.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit6
            // 
            this.ckrequired_protection_Bit6.AutoSize = true;
            this.ckrequired_protection_Bit6.Location = new System.Drawing.Point(330, 65);
            this.ckrequired_protection_Bit6.Name = "ckrequired_protection_Bit6";
            this.ckrequired_protection_Bit6.Size = new System.Drawing.Size(160, 20);
            this.ckrequired_protection_Bit6.TabIndex = 13;
            this.ckrequired_protection_Bit6.Text = "6 - encrypted response";
            this.ckrequired_protection_Bit6.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit5
            // 
            this.ckrequired_protection_Bit5.AutoSize = true;
            this.ckrequired_protection_Bit5.Location = new System.Drawing.Point(330, 43);
            this.ckrequired_protection_Bit5.Name = "ckrequired_protection_Bit5";
            this.ckrequired_protection_Bit5.Size = new System.Drawing.Size(181, 20);
            this.ckrequired_protection_Bit5.TabIndex = 12;
            this.ckrequired_protection_Bit5.Text = "5 - authenticated response";
            this.ckrequired_protection_Bit5.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit4
            // 
            this.ckrequired_protection_Bit4.AutoSize = true;
            this.ckrequired_protection_Bit4.Location = new System.Drawing.Point(330, 21);
            this.ckrequired_protection_Bit4.Name = "ckrequired_protection_Bit4";
            this.ckrequired_protection_Bit4.Size = new System.Drawing.Size(179, 20);
            this.ckrequired_protection_Bit4.TabIndex = 11;
            this.ckrequired_protection_Bit4.Text = "4 - digitally signed request";
            this.ckrequired_protection_Bit4.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit3
            // 
            this.ckrequired_protection_Bit3.AutoSize = true;
            this.ckrequired_protection_Bit3.Location = new System.Drawing.Point(52, 87);
            this.ckrequired_protection_Bit3.Name = "ckrequired_protection_Bit3";
            this.ckrequired_protection_Bit3.Size = new System.Drawing.Size(150, 20);
            this.ckrequired_protection_Bit3.TabIndex = 10;
            this.ckrequired_protection_Bit3.Text = "3 - encrypted request";
            this.ckrequired_protection_Bit3.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit2
            // 
            this.ckrequired_protection_Bit2.AutoSize = true;
            this.ckrequired_protection_Bit2.Location = new System.Drawing.Point(52, 65);
            this.ckrequired_protection_Bit2.Name = "ckrequired_protection_Bit2";
            this.ckrequired_protection_Bit2.Size = new System.Drawing.Size(171, 20);
            this.ckrequired_protection_Bit2.TabIndex = 9;
            this.ckrequired_protection_Bit2.Text = "2 - authenticated request";
            this.ckrequired_protection_Bit2.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit1
            // 
            this.ckrequired_protection_Bit1.AutoSize = true;
            this.ckrequired_protection_Bit1.Location = new System.Drawing.Point(52, 43);
            this.ckrequired_protection_Bit1.Name = "ckrequired_protection_Bit1";
            this.ckrequired_protection_Bit1.Size = new System.Drawing.Size(189, 20);
            this.ckrequired_protection_Bit1.TabIndex = 8;
            this.ckrequired_protection_Bit1.Text = "1 - unused, shall be set to 0";
            this.ckrequired_protection_Bit1.UseVisualStyleBackColor = true;
            // 
            // ckrequired_protection_Bit0
            // 
            this.ckrequired_protection_Bit0.AutoSize = true;
            this.ckrequired_protection_Bit0.Location = new System.Drawing.Point(52, 21);
            this.ckrequired_protection_Bit0.Name = "ckrequired_protection_Bit0";
            this.ckrequired_protection_Bit0.Size = new System.Drawing.Size(189, 20);
            this.ckrequired_protection_Bit0.TabIndex = 7;
            this.ckrequired_protection_Bit0.Text = "0 - unused, shall be set to 0";
            this.ckrequired_protection_Bit0.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnRead_required_protection);
            this.panel3.Controls.Add(this.btnSet_required_protection);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(574, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(65, 92);
            this.panel3.TabIndex = 6;
            // 
            // btnRead_required_protection
            // 
            this.btnRead_required_protection.Location = new System.Drawing.Point(6, 17);
            this.btnRead_required_protection.Name = "btnRead_required_protection";
            this.btnRead_required_protection.Size = new System.Drawing.Size(53, 26);
            this.btnRead_required_protection.TabIndex = 93;
            this.btnRead_required_protection.Text = "Read";
            this.btnRead_required_protection.UseVisualStyleBackColor = true;
            this.btnRead_required_protection.Click += new System.EventHandler(this.btnRead_required_protection_Click);
            // 
            // btnSet_required_protection
            // 
            this.btnSet_required_protection.Location = new System.Drawing.Point(6, 49);
            this.btnSet_required_protection.Name = "btnSet_required_protection";
            this.btnSet_required_protection.Size = new System.Drawing.Size(53, 26);
            this.btnSet_required_protection.TabIndex = 92;
            this.btnSet_required_protection.Text = "Set";
            this.btnSet_required_protection.UseVisualStyleBackColor = true;
            this.btnSet_required_protection.Click += new System.EventHandler(this.btnSet_required_protection_Click);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // CamelDataProtectionForm_Attr2and6
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CamelDataProtectionForm_Attr2and6";
            this.Load += new System.EventHandler(this.DataProtectionForm_Attr2and6_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbprotection_buffer.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbrequired_protection.ResumeLayout(false);
            this.gbrequired_protection.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbprotection_buffer;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRead_protection_buffer;
        private System.Windows.Forms.Button btnSet_protection_buffer;
        private System.Windows.Forms.GroupBox gbrequired_protection;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit7;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit6;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit5;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit4;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit3;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit2;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit1;
        private System.Windows.Forms.CheckBox ckrequired_protection_Bit0;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnRead_required_protection;
        private System.Windows.Forms.Button btnSet_required_protection;
        private SmartSet.SelfControl.CtrDataProtection_Attributes ctrDataProtection_Attributes1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_UnCipherDataDetail;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
    }
}

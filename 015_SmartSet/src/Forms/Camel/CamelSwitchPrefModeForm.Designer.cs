namespace SmartSet.Forms.Camel
{
    partial class CamelSwitchPrefModeForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_setI = new System.Windows.Forms.Button();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.rb_automatic = new System.Windows.Forms.RadioButton();
            this.rb_GSMonly = new System.Windows.Forms.RadioButton();
            this.rb_WCDMAonly = new System.Windows.Forms.RadioButton();
            this.rb_LTEonly = new System.Windows.Forms.RadioButton();
            this.rb_LTENOIOTonly = new System.Windows.Forms.RadioButton();
            this.rb_LTECatMonly = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 398);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 46);
            this.panel1.TabIndex = 9;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(545, 3);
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
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_read.Location = new System.Drawing.Point(297, 3);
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
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_Set.Location = new System.Drawing.Point(421, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_setI
            // 
            this.btn_setI.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_setI.Location = new System.Drawing.Point(566, 49);
            this.btn_setI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setI.Name = "btn_setI";
            this.btn_setI.Size = new System.Drawing.Size(69, 27);
            this.btn_setI.TabIndex = 18;
            this.btn_setI.Text = "Set";
            this.btn_setI.UseVisualStyleBackColor = true;
            this.btn_setI.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadI.Location = new System.Drawing.Point(491, 49);
            this.btn_ReadI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(69, 27);
            this.btn_ReadI.TabIndex = 17;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "switch_pref_mode：";
            // 
            // rb_automatic
            // 
            this.rb_automatic.AutoSize = true;
            this.rb_automatic.Location = new System.Drawing.Point(72, 87);
            this.rb_automatic.Name = "rb_automatic";
            this.rb_automatic.Size = new System.Drawing.Size(102, 20);
            this.rb_automatic.TabIndex = 20;
            this.rb_automatic.TabStop = true;
            this.rb_automatic.Text = "(0) automatic";
            this.rb_automatic.UseVisualStyleBackColor = true;
            // 
            // rb_GSMonly
            // 
            this.rb_GSMonly.AutoSize = true;
            this.rb_GSMonly.Location = new System.Drawing.Point(72, 125);
            this.rb_GSMonly.Name = "rb_GSMonly";
            this.rb_GSMonly.Size = new System.Drawing.Size(103, 20);
            this.rb_GSMonly.TabIndex = 21;
            this.rb_GSMonly.TabStop = true;
            this.rb_GSMonly.Text = "(1) GSM only";
            this.rb_GSMonly.UseVisualStyleBackColor = true;
            // 
            // rb_WCDMAonly
            // 
            this.rb_WCDMAonly.AutoSize = true;
            this.rb_WCDMAonly.Location = new System.Drawing.Point(72, 166);
            this.rb_WCDMAonly.Name = "rb_WCDMAonly";
            this.rb_WCDMAonly.Size = new System.Drawing.Size(123, 20);
            this.rb_WCDMAonly.TabIndex = 22;
            this.rb_WCDMAonly.TabStop = true;
            this.rb_WCDMAonly.Text = "(2) WCDMA only";
            this.rb_WCDMAonly.UseVisualStyleBackColor = true;
            // 
            // rb_LTEonly
            // 
            this.rb_LTEonly.AutoSize = true;
            this.rb_LTEonly.Location = new System.Drawing.Point(72, 206);
            this.rb_LTEonly.Name = "rb_LTEonly";
            this.rb_LTEonly.Size = new System.Drawing.Size(95, 20);
            this.rb_LTEonly.TabIndex = 23;
            this.rb_LTEonly.TabStop = true;
            this.rb_LTEonly.Text = "(3) LTE only";
            this.rb_LTEonly.UseVisualStyleBackColor = true;
            // 
            // rb_LTENOIOTonly
            // 
            this.rb_LTENOIOTonly.AutoSize = true;
            this.rb_LTENOIOTonly.Location = new System.Drawing.Point(72, 246);
            this.rb_LTENOIOTonly.Name = "rb_LTENOIOTonly";
            this.rb_LTENOIOTonly.Size = new System.Drawing.Size(138, 20);
            this.rb_LTENOIOTonly.TabIndex = 24;
            this.rb_LTENOIOTonly.TabStop = true;
            this.rb_LTENOIOTonly.Text = "(4) LTE NOIOT only";
            this.rb_LTENOIOTonly.UseVisualStyleBackColor = true;
            this.rb_LTENOIOTonly.Visible = false;
            // 
            // rb_LTECatMonly
            // 
            this.rb_LTECatMonly.AutoSize = true;
            this.rb_LTECatMonly.Location = new System.Drawing.Point(72, 288);
            this.rb_LTECatMonly.Name = "rb_LTECatMonly";
            this.rb_LTECatMonly.Size = new System.Drawing.Size(130, 20);
            this.rb_LTECatMonly.TabIndex = 25;
            this.rb_LTECatMonly.TabStop = true;
            this.rb_LTECatMonly.Text = "(5) LTE CatM only";
            this.rb_LTECatMonly.UseVisualStyleBackColor = true;
            this.rb_LTECatMonly.Visible = false;
            // 
            // CamelSwitchPrefModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 444);
            this.Controls.Add(this.rb_LTECatMonly);
            this.Controls.Add(this.rb_LTENOIOTonly);
            this.Controls.Add(this.rb_LTEonly);
            this.Controls.Add(this.rb_WCDMAonly);
            this.Controls.Add(this.rb_GSMonly);
            this.Controls.Add(this.rb_automatic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_ReadI);
            this.Controls.Add(this.btn_setI);
            this.Name = "CamelSwitchPrefModeForm";
            this.Text = "CamelBlacklistForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_setI;
        protected System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rb_automatic;
        private System.Windows.Forms.RadioButton rb_GSMonly;
        private System.Windows.Forms.RadioButton rb_WCDMAonly;
        private System.Windows.Forms.RadioButton rb_LTEonly;
        private System.Windows.Forms.RadioButton rb_LTENOIOTonly;
        private System.Windows.Forms.RadioButton rb_LTECatMonly;
    }
}

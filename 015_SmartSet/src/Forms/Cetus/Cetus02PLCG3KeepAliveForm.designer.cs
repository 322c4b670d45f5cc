namespace SmartSet.Forms.Cetus
{
    partial class Cetus02PLCG3KeepAliveForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbPLCG3KeepAlive;
        private System.Windows.Forms.Label labkeep_alive_enable;
        private System.Windows.Forms.TextBox txtkeep_alive_start_time;
        private System.Windows.Forms.Label labkeep_alive_start_time;
        private System.Windows.Forms.TextBox txkeep_alive_send_period;
        private System.Windows.Forms.Label labkeep_alive_send_period;
        private System.Windows.Forms.RadioButton rbkeep_alive_enable1;
        private System.Windows.Forms.RadioButton rbkeep_alive_enable0;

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
            this.gbPLCG3KeepAlive = new System.Windows.Forms.GroupBox();
            this.rbkeep_alive_enable1 = new System.Windows.Forms.RadioButton();
            this.rbkeep_alive_enable0 = new System.Windows.Forms.RadioButton();
            this.txkeep_alive_send_period = new System.Windows.Forms.TextBox();
            this.labkeep_alive_send_period = new System.Windows.Forms.Label();
            this.txtkeep_alive_start_time = new System.Windows.Forms.TextBox();
            this.labkeep_alive_start_time = new System.Windows.Forms.Label();
            this.labkeep_alive_enable = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbPLCG3KeepAlive.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(272, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbPLCG3KeepAlive
            // 
            this.gbPLCG3KeepAlive.Controls.Add(this.rbkeep_alive_enable1);
            this.gbPLCG3KeepAlive.Controls.Add(this.rbkeep_alive_enable0);
            this.gbPLCG3KeepAlive.Controls.Add(this.txkeep_alive_send_period);
            this.gbPLCG3KeepAlive.Controls.Add(this.labkeep_alive_send_period);
            this.gbPLCG3KeepAlive.Controls.Add(this.txtkeep_alive_start_time);
            this.gbPLCG3KeepAlive.Controls.Add(this.labkeep_alive_start_time);
            this.gbPLCG3KeepAlive.Controls.Add(this.labkeep_alive_enable);
            this.gbPLCG3KeepAlive.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbPLCG3KeepAlive.Location = new System.Drawing.Point(0, 0);
            this.gbPLCG3KeepAlive.Name = "gbPLCG3KeepAlive";
            this.gbPLCG3KeepAlive.Size = new System.Drawing.Size(642, 214);
            this.gbPLCG3KeepAlive.TabIndex = 6;
            this.gbPLCG3KeepAlive.TabStop = false;
            this.gbPLCG3KeepAlive.Text = "PLCG3KeepAlive";
            // 
            // rbkeep_alive_enable1
            // 
            this.rbkeep_alive_enable1.AutoSize = true;
            this.rbkeep_alive_enable1.Location = new System.Drawing.Point(208, 79);
            this.rbkeep_alive_enable1.Name = "rbkeep_alive_enable1";
            this.rbkeep_alive_enable1.Size = new System.Drawing.Size(299, 20);
            this.rbkeep_alive_enable1.TabIndex = 15;
            this.rbkeep_alive_enable1.TabStop = true;
            this.rbkeep_alive_enable1.Text = "1: TRUE  The keep alive mechanism is enabled";
            this.rbkeep_alive_enable1.UseVisualStyleBackColor = true;
            // 
            // rbkeep_alive_enable0
            // 
            this.rbkeep_alive_enable0.AutoSize = true;
            this.rbkeep_alive_enable0.Location = new System.Drawing.Point(208, 43);
            this.rbkeep_alive_enable0.Name = "rbkeep_alive_enable0";
            this.rbkeep_alive_enable0.Size = new System.Drawing.Size(309, 20);
            this.rbkeep_alive_enable0.TabIndex = 14;
            this.rbkeep_alive_enable0.TabStop = true;
            this.rbkeep_alive_enable0.Text = "0: FALSE  The keep alive mechanism is disabled";
            this.rbkeep_alive_enable0.UseVisualStyleBackColor = true;
            // 
            // txkeep_alive_send_period
            // 
            this.txkeep_alive_send_period.Location = new System.Drawing.Point(208, 164);
            this.txkeep_alive_send_period.Name = "txkeep_alive_send_period";
            this.txkeep_alive_send_period.Size = new System.Drawing.Size(187, 22);
            this.txkeep_alive_send_period.TabIndex = 13;
            this.txkeep_alive_send_period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labkeep_alive_send_period
            // 
            this.labkeep_alive_send_period.AutoSize = true;
            this.labkeep_alive_send_period.Location = new System.Drawing.Point(41, 167);
            this.labkeep_alive_send_period.Name = "labkeep_alive_send_period";
            this.labkeep_alive_send_period.Size = new System.Drawing.Size(149, 16);
            this.labkeep_alive_send_period.TabIndex = 12;
            this.labkeep_alive_send_period.Text = "keep_alive_send_period:";
            // 
            // txtkeep_alive_start_time
            // 
            this.txtkeep_alive_start_time.Location = new System.Drawing.Point(208, 123);
            this.txtkeep_alive_start_time.Name = "txtkeep_alive_start_time";
            this.txtkeep_alive_start_time.Size = new System.Drawing.Size(187, 22);
            this.txtkeep_alive_start_time.TabIndex = 11;
            this.txtkeep_alive_start_time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labkeep_alive_start_time
            // 
            this.labkeep_alive_start_time.AutoSize = true;
            this.labkeep_alive_start_time.Location = new System.Drawing.Point(41, 126);
            this.labkeep_alive_start_time.Name = "labkeep_alive_start_time";
            this.labkeep_alive_start_time.Size = new System.Drawing.Size(137, 16);
            this.labkeep_alive_start_time.TabIndex = 10;
            this.labkeep_alive_start_time.Text = "keep_alive_start_time:";
            // 
            // labkeep_alive_enable
            // 
            this.labkeep_alive_enable.AutoSize = true;
            this.labkeep_alive_enable.Location = new System.Drawing.Point(65, 43);
            this.labkeep_alive_enable.Name = "labkeep_alive_enable";
            this.labkeep_alive_enable.Size = new System.Drawing.Size(117, 16);
            this.labkeep_alive_enable.TabIndex = 8;
            this.labkeep_alive_enable.Text = "keep_alive_enable:";
            // 
            // Cetus02PLCG3KeepAliveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbPLCG3KeepAlive);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02PLCG3KeepAliveForm";
            this.Text = "Firmware Upgrade Image File Name ";
            this.panel1.ResumeLayout(false);
            this.gbPLCG3KeepAlive.ResumeLayout(false);
            this.gbPLCG3KeepAlive.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

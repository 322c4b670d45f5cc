namespace SmartSet.Forms.ClassTemplate
{
    partial class IvyTamper06ConnectControlForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.RadioButton rb_Enable;
        protected System.Windows.Forms.Button btn_exec;
        protected System.Windows.Forms.RadioButton rb_Disable;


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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_Enable = new System.Windows.Forms.RadioButton();
            this.btn_exec = new System.Windows.Forms.Button();
            this.rb_Disable = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(501, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 14;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.rb_Enable);
            this.groupBox1.Controls.Add(this.btn_exec);
            this.groupBox1.Controls.Add(this.rb_Disable);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.IndianRed;
            this.groupBox1.Location = new System.Drawing.Point(28, 125);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(566, 81);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tamper06 Connection Control";
            // 
            // rb_Enable
            // 
            this.rb_Enable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Enable.Location = new System.Drawing.Point(215, 36);
            this.rb_Enable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Enable.Name = "rb_Enable";
            this.rb_Enable.Size = new System.Drawing.Size(100, 21);
            this.rb_Enable.TabIndex = 1;
            this.rb_Enable.TabStop = true;
            this.rb_Enable.Tag = "0";
            this.rb_Enable.Text = "Enable";
            this.rb_Enable.UseVisualStyleBackColor = true;
            // 
            // btn_exec
            // 
            this.btn_exec.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_exec.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exec.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_exec.Location = new System.Drawing.Point(425, 24);
            this.btn_exec.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exec.Name = "btn_exec";
            this.btn_exec.Size = new System.Drawing.Size(111, 38);
            this.btn_exec.TabIndex = 0;
            this.btn_exec.Text = "Execute";
            this.btn_exec.UseVisualStyleBackColor = true;
            this.btn_exec.Click += new System.EventHandler(this.btn_exec_Click);
            // 
            // rb_Disable
            // 
            this.rb_Disable.Checked = true;
            this.rb_Disable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Disable.Location = new System.Drawing.Point(43, 36);
            this.rb_Disable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_Disable.Name = "rb_Disable";
            this.rb_Disable.Size = new System.Drawing.Size(100, 21);
            this.rb_Disable.TabIndex = 2;
            this.rb_Disable.TabStop = true;
            this.rb_Disable.Tag = "2";
            this.rb_Disable.Text = "Disable";
            this.rb_Disable.UseVisualStyleBackColor = true;
            // 
            // IvyTamper06ConnectControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "IvyTamper06ConnectControlForm";
            this.Text = "IvyTamper06ConnectControlForm";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace SmartSet.Forms.Configure
{
    partial class CydelinGPRSObjectForm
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_gsmStrength = new System.Windows.Forms.TextBox();
            this.lb_GSMStrength = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "GSM strength";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.tb_gsmStrength);
            this.groupBox1.Controls.Add(this.lb_GSMStrength);
            this.groupBox1.Location = new System.Drawing.Point(79, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 138);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tb_gsmStrength
            // 
            this.tb_gsmStrength.Location = new System.Drawing.Point(187, 63);
            this.tb_gsmStrength.Name = "tb_gsmStrength";
            this.tb_gsmStrength.Size = new System.Drawing.Size(170, 22);
            this.tb_gsmStrength.TabIndex = 9;
            // 
            // lb_GSMStrength
            // 
            this.lb_GSMStrength.AutoSize = true;
            this.lb_GSMStrength.Location = new System.Drawing.Point(70, 66);
            this.lb_GSMStrength.Name = "lb_GSMStrength";
            this.lb_GSMStrength.Size = new System.Drawing.Size(89, 16);
            this.lb_GSMStrength.TabIndex = 8;
            this.lb_GSMStrength.Text = "GSM strength";
            // 
            // CydelinGPRSObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CydelinGPRSObjectForm";
            this.Text = "CydelinGPRSObjectForm";
            this.Load += new System.EventHandler(this.CydelinGPRSObjectForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_gsmStrength;
        private System.Windows.Forms.Label lb_GSMStrength;
    }
}

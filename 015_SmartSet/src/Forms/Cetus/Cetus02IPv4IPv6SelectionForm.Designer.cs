using System.Windows.Forms;

namespace SmartSet.Forms.Cetus
{
    partial class Cetus02IPv4IPv6SelectionForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            btn_Set = new System.Windows.Forms.Button();
            btn_exit = new System.Windows.Forms.Button();
            btn_read = new System.Windows.Forms.Button();
            gbInternet_Protocol_mode = new System.Windows.Forms.GroupBox();
            rbIPv4v6_3 = new RadioButton();
            rbIPv6_2 = new RadioButton();
            rbIPv4_1 = new RadioButton();
            panel1.SuspendLayout();
            gbInternet_Protocol_mode.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(btn_Set);
            panel1.Controls.Add(btn_exit);
            panel1.Controls.Add(btn_read);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 485);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(642, 46);
            panel1.TabIndex = 10;
            // 
            // btn_Set
            // 
            btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_Set.Location = new System.Drawing.Point(396, 3);
            btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            btn_Set.Name = "btn_Set";
            btn_Set.Size = new System.Drawing.Size(111, 38);
            btn_Set.TabIndex = 3;
            btn_Set.Text = "Set";
            btn_Set.UseVisualStyleBackColor = true;
            btn_Set.Click += btn_Set_Click;
            // 
            // btn_exit
            // 
            btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_exit.Location = new System.Drawing.Point(520, 3);
            btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            btn_exit.Name = "btn_exit";
            btn_exit.Size = new System.Drawing.Size(111, 38);
            btn_exit.TabIndex = 2;
            btn_exit.Text = "Exit";
            btn_exit.UseVisualStyleBackColor = true;
            btn_exit.Click += btn_exit_Click;
            // 
            // btn_read
            // 
            btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btn_read.Location = new System.Drawing.Point(272, 3);
            btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            btn_read.Name = "btn_read";
            btn_read.Size = new System.Drawing.Size(111, 38);
            btn_read.TabIndex = 0;
            btn_read.Text = "Read";
            btn_read.UseVisualStyleBackColor = true;
            btn_read.Click += btn_read_Click;
            // 
            // gbInternet_Protocol_mode
            // 
            gbInternet_Protocol_mode.Controls.Add(rbIPv4v6_3);
            gbInternet_Protocol_mode.Controls.Add(rbIPv6_2);
            gbInternet_Protocol_mode.Controls.Add(rbIPv4_1);
            gbInternet_Protocol_mode.Location = new System.Drawing.Point(33, 33);
            gbInternet_Protocol_mode.Name = "gbInternet_Protocol_mode";
            gbInternet_Protocol_mode.Size = new System.Drawing.Size(378, 173);
            gbInternet_Protocol_mode.TabIndex = 11;
            gbInternet_Protocol_mode.TabStop = false;
            gbInternet_Protocol_mode.Text = "Internet_Protocol_mode of IPv4 IPv6 selection";
            // 
            // rbIPv4v6_3
            // 
            rbIPv4v6_3.AutoSize = true;
            rbIPv4v6_3.Location = new System.Drawing.Point(28, 116);
            rbIPv4v6_3.Name = "rbIPv4v6_3";
            rbIPv4v6_3.Size = new System.Drawing.Size(85, 20);
            rbIPv4v6_3.TabIndex = 2;
            rbIPv4v6_3.TabStop = true;
            rbIPv4v6_3.Text = "IPv4v6 = 3";
            rbIPv4v6_3.UseVisualStyleBackColor = true;
            // 
            // rbIPv6_2
            // 
            rbIPv6_2.AutoSize = true;
            rbIPv6_2.Location = new System.Drawing.Point(28, 80);
            rbIPv6_2.Name = "rbIPv6_2";
            rbIPv6_2.Size = new System.Drawing.Size(73, 20);
            rbIPv6_2.TabIndex = 1;
            rbIPv6_2.TabStop = true;
            rbIPv6_2.Text = "IPv6 = 2";
            rbIPv6_2.UseVisualStyleBackColor = true;
            // 
            // rbIPv4_1
            // 
            rbIPv4_1.AutoSize = true;
            rbIPv4_1.Location = new System.Drawing.Point(28, 44);
            rbIPv4_1.Name = "rbIPv4_1";
            rbIPv4_1.Size = new System.Drawing.Size(73, 20);
            rbIPv4_1.TabIndex = 0;
            rbIPv4_1.TabStop = true;
            rbIPv4_1.Text = "IPv4 = 1";
            rbIPv4_1.UseVisualStyleBackColor = true;
            // 
            // Cetus02IPv4IPv6SelectionForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(642, 531);
            Controls.Add(gbInternet_Protocol_mode);
            Controls.Add(panel1);
            Name = "Cetus02IPv4IPv6SelectionForm";
            Text = "Cetus02IPv4IPv6SelectionForm";
            Load += Cetus02IPv4IPv6SelectionForm_Load;
            panel1.ResumeLayout(false);
            gbInternet_Protocol_mode.ResumeLayout(false);
            gbInternet_Protocol_mode.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox gbInternet_Protocol_mode;
        private System.Windows.Forms.RadioButton rbIPv4v6_3;
        private System.Windows.Forms.RadioButton rbIPv6_2;
        private System.Windows.Forms.RadioButton rbIPv4_1;
        public System.Windows.Forms.Button btn_Set;
    }
}

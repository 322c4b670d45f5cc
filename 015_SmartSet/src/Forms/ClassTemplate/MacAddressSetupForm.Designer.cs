using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    partial class MacAddressSetupForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_MacAddressSetup = new System.Windows.Forms.GroupBox();
            this.tb_MACAddress = new System.Windows.Forms.TextBox();
            this.btn_ReadMACAddress = new System.Windows.Forms.Button();
            this.lab_MACAddress = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btnSetMACAddress = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.gb_MacAddressSetup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_MacAddressSetup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 15;
            // 
            // gb_MacAddressSetup
            // 
            this.gb_MacAddressSetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_MacAddressSetup.Controls.Add(this.btnSetMACAddress);
            this.gb_MacAddressSetup.Controls.Add(this.tb_MACAddress);
            this.gb_MacAddressSetup.Controls.Add(this.btn_ReadMACAddress);
            this.gb_MacAddressSetup.Controls.Add(this.lab_MACAddress);
            this.gb_MacAddressSetup.Location = new System.Drawing.Point(116, 138);
            this.gb_MacAddressSetup.Name = "gb_MacAddressSetup";
            this.gb_MacAddressSetup.Size = new System.Drawing.Size(407, 205);
            this.gb_MacAddressSetup.TabIndex = 0;
            this.gb_MacAddressSetup.TabStop = false;
            this.gb_MacAddressSetup.Text = "Mac address setup";
            // 
            // tb_MACAddress
            // 
            this.tb_MACAddress.Location = new System.Drawing.Point(54, 104);
            this.tb_MACAddress.Name = "tb_MACAddress";
            this.tb_MACAddress.Size = new System.Drawing.Size(230, 22);
            this.tb_MACAddress.TabIndex = 1;
            // 
            // btn_ReadMACAddress
            // 
            this.btn_ReadMACAddress.Location = new System.Drawing.Point(290, 102);
            this.btn_ReadMACAddress.Name = "btn_ReadMACAddress";
            this.btn_ReadMACAddress.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadMACAddress.TabIndex = 0;
            this.btn_ReadMACAddress.Tag = "1";
            this.btn_ReadMACAddress.Text = "Read";
            this.btn_ReadMACAddress.UseVisualStyleBackColor = true;
            this.btn_ReadMACAddress.Click += new System.EventHandler(this.btn_ReadMACAddress_Click);
            // 
            // lab_MACAddress
            // 
            this.lab_MACAddress.AutoSize = true;
            this.lab_MACAddress.Location = new System.Drawing.Point(51, 75);
            this.lab_MACAddress.Name = "lab_MACAddress";
            this.lab_MACAddress.Size = new System.Drawing.Size(87, 16);
            this.lab_MACAddress.TabIndex = 0;
            this.lab_MACAddress.Text = "MAC address";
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
            this.panel1.TabIndex = 14;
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
            this.btn_read.Location = new System.Drawing.Point(272, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(397, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btnSetMACAddress
            // 
            this.btnSetMACAddress.Location = new System.Drawing.Point(290, 135);
            this.btnSetMACAddress.Name = "btnSetMACAddress";
            this.btnSetMACAddress.Size = new System.Drawing.Size(66, 27);
            this.btnSetMACAddress.TabIndex = 2;
            this.btnSetMACAddress.Tag = "1";
            this.btnSetMACAddress.Text = "Set";
            this.btnSetMACAddress.UseVisualStyleBackColor = true;
            this.btnSetMACAddress.Click += new System.EventHandler(this.btnSetMACAddress_Click);
            // 
            // MacAddressSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "MacAddressSetupForm";
            this.panel2.ResumeLayout(false);
            this.gb_MacAddressSetup.ResumeLayout(false);
            this.gb_MacAddressSetup.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel2;
        private GroupBox gb_MacAddressSetup;
        private Button btn_ReadMACAddress;
        private Label lab_MACAddress;
        private Panel panel1;
        private Button btn_exit;
        private Button btn_read;
        private Button btn_Set;
        private TextBox tb_MACAddress;
        private Button btnSetMACAddress;
    }
}

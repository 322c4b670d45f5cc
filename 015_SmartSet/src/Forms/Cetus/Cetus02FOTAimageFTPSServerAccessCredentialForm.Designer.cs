using System;

namespace SmartSet.Forms.Cetus
{
    partial class Cetus02FOTAimageFTPSServerAccessCredentialForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbFOTA_image_FTPS_Server_Access_Credential = new System.Windows.Forms.GroupBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.labUsername = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbFOTA_image_FTPS_Server_Access_Credential.SuspendLayout();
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
            // gbFOTA_image_FTPS_Server_Access_Credential
            // 
            this.gbFOTA_image_FTPS_Server_Access_Credential.Controls.Add(this.txtPassword);
            this.gbFOTA_image_FTPS_Server_Access_Credential.Controls.Add(this.labPassword);
            this.gbFOTA_image_FTPS_Server_Access_Credential.Controls.Add(this.txtUsername);
            this.gbFOTA_image_FTPS_Server_Access_Credential.Controls.Add(this.labUsername);
            this.gbFOTA_image_FTPS_Server_Access_Credential.Location = new System.Drawing.Point(40, 38);
            this.gbFOTA_image_FTPS_Server_Access_Credential.Name = "gbFOTA_image_FTPS_Server_Access_Credential";
            this.gbFOTA_image_FTPS_Server_Access_Credential.Size = new System.Drawing.Size(468, 140);
            this.gbFOTA_image_FTPS_Server_Access_Credential.TabIndex = 6;
            this.gbFOTA_image_FTPS_Server_Access_Credential.TabStop = false;
            this.gbFOTA_image_FTPS_Server_Access_Credential.Text = "FOTA image FTPS Server Access Credential ";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(174, 77);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(187, 22);
            this.txtPassword.TabIndex = 11;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(92, 80);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(69, 16);
            this.labPassword.TabIndex = 10;
            this.labPassword.Text = "Password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(174, 40);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(187, 22);
            this.txtUsername.TabIndex = 9;
            // 
            // labUsername
            // 
            this.labUsername.AutoSize = true;
            this.labUsername.Location = new System.Drawing.Point(86, 43);
            this.labUsername.Name = "labUsername";
            this.labUsername.Size = new System.Drawing.Size(75, 16);
            this.labUsername.TabIndex = 8;
            this.labUsername.Text = "User name:";
            // 
            // Cetus02FOTAimageFTPSServerAccessCredentialForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbFOTA_image_FTPS_Server_Access_Credential);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02FOTAimageFTPSServerAccessCredentialForm";
            this.Text = "FOTA image FTPS Server Access Credential ";
            this.panel1.ResumeLayout(false);
            this.gbFOTA_image_FTPS_Server_Access_Credential.ResumeLayout(false);
            this.gbFOTA_image_FTPS_Server_Access_Credential.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbFOTA_image_FTPS_Server_Access_Credential;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label labUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label labPassword;



    }
}

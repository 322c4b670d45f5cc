namespace SmartSet.Forms.Cetus
{
    partial class Cetus02FOTAimageFTPSServerAddressForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbFOTA_image_FTPS_Server_Address = new System.Windows.Forms.GroupBox();
            this.txtFSTP_Server_TCP_Port = new System.Windows.Forms.TextBox();
            this.labFSTP_Server_TCP_Port = new System.Windows.Forms.Label();
            this.txtFSTP_Server_IP_Address = new System.Windows.Forms.TextBox();
            this.labFSTP_Server_IP_Address = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbFOTA_image_FTPS_Server_Address.SuspendLayout();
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
            // gbFOTA_image_FTPS_Server_Address
            // 
            this.gbFOTA_image_FTPS_Server_Address.Controls.Add(this.txtFSTP_Server_TCP_Port);
            this.gbFOTA_image_FTPS_Server_Address.Controls.Add(this.labFSTP_Server_TCP_Port);
            this.gbFOTA_image_FTPS_Server_Address.Controls.Add(this.txtFSTP_Server_IP_Address);
            this.gbFOTA_image_FTPS_Server_Address.Controls.Add(this.labFSTP_Server_IP_Address);
            this.gbFOTA_image_FTPS_Server_Address.Location = new System.Drawing.Point(40, 38);
            this.gbFOTA_image_FTPS_Server_Address.Name = "gbFOTA_image_FTPS_Server_Address";
            this.gbFOTA_image_FTPS_Server_Address.Size = new System.Drawing.Size(468, 140);
            this.gbFOTA_image_FTPS_Server_Address.TabIndex = 6;
            this.gbFOTA_image_FTPS_Server_Address.TabStop = false;
            this.gbFOTA_image_FTPS_Server_Address.Text = "FOTA image FTPS Server Address";
            // 
            // txtFSTP_Server_TCP_Port
            // 
            this.txtFSTP_Server_TCP_Port.Location = new System.Drawing.Point(247, 77);
            this.txtFSTP_Server_TCP_Port.Name = "txtFSTP_Server_TCP_Port";
            this.txtFSTP_Server_TCP_Port.Size = new System.Drawing.Size(187, 22);
            this.txtFSTP_Server_TCP_Port.TabIndex = 11;
            this.txtFSTP_Server_TCP_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // labFSTP_Server_TCP_Port
            // 
            this.labFSTP_Server_TCP_Port.AutoSize = true;
            this.labFSTP_Server_TCP_Port.Location = new System.Drawing.Point(92, 80);
            this.labFSTP_Server_TCP_Port.Name = "labFSTP_Server_TCP_Port";
            this.labFSTP_Server_TCP_Port.Size = new System.Drawing.Size(142, 16);
            this.labFSTP_Server_TCP_Port.TabIndex = 10;
            this.labFSTP_Server_TCP_Port.Text = "FSTP Server TCP Port:";
            // 
            // txtFSTP_Server_IP_Address
            // 
            this.txtFSTP_Server_IP_Address.Location = new System.Drawing.Point(247, 40);
            this.txtFSTP_Server_IP_Address.Name = "txtFSTP_Server_IP_Address";
            this.txtFSTP_Server_IP_Address.Size = new System.Drawing.Size(187, 22);
            this.txtFSTP_Server_IP_Address.TabIndex = 9;
            // 
            // labFSTP_Server_IP_Address
            // 
            this.labFSTP_Server_IP_Address.AutoSize = true;
            this.labFSTP_Server_IP_Address.Location = new System.Drawing.Point(82, 43);
            this.labFSTP_Server_IP_Address.Name = "labFSTP_Server_IP_Address";
            this.labFSTP_Server_IP_Address.Size = new System.Drawing.Size(152, 16);
            this.labFSTP_Server_IP_Address.TabIndex = 8;
            this.labFSTP_Server_IP_Address.Text = "FSTP Server IP Address:";
            // 
            // Cetus02FOTAimageFTPSServerAddressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbFOTA_image_FTPS_Server_Address);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02FOTAimageFTPSServerAddressForm";
            this.Text = "Cetus02FOTAimageFTPSServerAddressForm";
            this.panel1.ResumeLayout(false);
            this.gbFOTA_image_FTPS_Server_Address.ResumeLayout(false);
            this.gbFOTA_image_FTPS_Server_Address.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbFOTA_image_FTPS_Server_Address;
        private System.Windows.Forms.TextBox txtFSTP_Server_IP_Address;
        private System.Windows.Forms.Label labFSTP_Server_IP_Address;
        private System.Windows.Forms.TextBox txtFSTP_Server_TCP_Port;
        private System.Windows.Forms.Label labFSTP_Server_TCP_Port;
    }
}

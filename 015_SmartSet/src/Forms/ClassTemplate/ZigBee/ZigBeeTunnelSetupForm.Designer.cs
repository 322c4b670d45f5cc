namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    partial class ZigBeeTunnelSetupForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_ReadCloseTunnelTimeout = new System.Windows.Forms.Button();
            this.btn_SetCloseTunnelTimeout = new System.Windows.Forms.Button();
            this.lab_CloseTunnelTimeout = new System.Windows.Forms.Label();
            this.btn_ReadProtocolAddress = new System.Windows.Forms.Button();
            this.btn_SetProtocolAddress = new System.Windows.Forms.Button();
            this.tb_CloseTunnelTimeout = new System.Windows.Forms.TextBox();
            this.tb_ProtocolAddress = new System.Windows.Forms.TextBox();
            this.gb_ZigBeeTunnelSetupObject = new System.Windows.Forms.GroupBox();
            this.lab_ProtocolAddress = new System.Windows.Forms.Label();
            this.btn_ReadMaximumOutgoingTransferSize = new System.Windows.Forms.Button();
            this.btn_SetMaximumOutgoingTransferSize = new System.Windows.Forms.Button();
            this.tb_MaximumOutgoingTransferSize = new System.Windows.Forms.TextBox();
            this.lab_MaximumOutgoingTransferSize = new System.Windows.Forms.Label();
            this.btn_ReadMaximumIncomingTransferSize = new System.Windows.Forms.Button();
            this.btn_SetMaximumIncomingTransferSize = new System.Windows.Forms.Button();
            this.tb_MaximumIncomingTransferSize = new System.Windows.Forms.TextBox();
            this.lab_MaximumIncomingTransferSize = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.gb_ZigBeeTunnelSetupObject.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.panel1.TabIndex = 15;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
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
            this.btn_read.Location = new System.Drawing.Point(293, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_ReadCloseTunnelTimeout
            // 
            this.btn_ReadCloseTunnelTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCloseTunnelTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCloseTunnelTimeout.Location = new System.Drawing.Point(369, 242);
            this.btn_ReadCloseTunnelTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCloseTunnelTimeout.Name = "btn_ReadCloseTunnelTimeout";
            this.btn_ReadCloseTunnelTimeout.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCloseTunnelTimeout.TabIndex = 32;
            this.btn_ReadCloseTunnelTimeout.Tag = "1";
            this.btn_ReadCloseTunnelTimeout.Text = "Read";
            this.btn_ReadCloseTunnelTimeout.UseVisualStyleBackColor = true;
            this.btn_ReadCloseTunnelTimeout.Click += new System.EventHandler(this.btn_ReadCloseTunnelTimeout_Click);
            // 
            // btn_SetCloseTunnelTimeout
            // 
            this.btn_SetCloseTunnelTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCloseTunnelTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCloseTunnelTimeout.Location = new System.Drawing.Point(428, 242);
            this.btn_SetCloseTunnelTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCloseTunnelTimeout.Name = "btn_SetCloseTunnelTimeout";
            this.btn_SetCloseTunnelTimeout.Size = new System.Drawing.Size(53, 26);
            this.btn_SetCloseTunnelTimeout.TabIndex = 33;
            this.btn_SetCloseTunnelTimeout.Tag = "2";
            this.btn_SetCloseTunnelTimeout.Text = "Set";
            this.btn_SetCloseTunnelTimeout.UseVisualStyleBackColor = true;
            this.btn_SetCloseTunnelTimeout.Click += new System.EventHandler(this.btn_SetCloseTunnelTimeout_Click);
            // 
            // lab_CloseTunnelTimeout
            // 
            this.lab_CloseTunnelTimeout.AutoSize = true;
            this.lab_CloseTunnelTimeout.Location = new System.Drawing.Point(23, 247);
            this.lab_CloseTunnelTimeout.Name = "lab_CloseTunnelTimeout";
            this.lab_CloseTunnelTimeout.Size = new System.Drawing.Size(133, 16);
            this.lab_CloseTunnelTimeout.TabIndex = 30;
            this.lab_CloseTunnelTimeout.Text = "Close_tunnel_timeout";
            // 
            // btn_ReadProtocolAddress
            // 
            this.btn_ReadProtocolAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadProtocolAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadProtocolAddress.Location = new System.Drawing.Point(369, 176);
            this.btn_ReadProtocolAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadProtocolAddress.Name = "btn_ReadProtocolAddress";
            this.btn_ReadProtocolAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadProtocolAddress.TabIndex = 27;
            this.btn_ReadProtocolAddress.Tag = "1";
            this.btn_ReadProtocolAddress.Text = "Read";
            this.btn_ReadProtocolAddress.UseVisualStyleBackColor = true;
            this.btn_ReadProtocolAddress.Click += new System.EventHandler(this.btn_ReadProtocolAddress_Click);
            // 
            // btn_SetProtocolAddress
            // 
            this.btn_SetProtocolAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetProtocolAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetProtocolAddress.Location = new System.Drawing.Point(428, 176);
            this.btn_SetProtocolAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetProtocolAddress.Name = "btn_SetProtocolAddress";
            this.btn_SetProtocolAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetProtocolAddress.TabIndex = 28;
            this.btn_SetProtocolAddress.Tag = "2";
            this.btn_SetProtocolAddress.Text = "Set";
            this.btn_SetProtocolAddress.UseVisualStyleBackColor = true;
            this.btn_SetProtocolAddress.Click += new System.EventHandler(this.btn_SetProtocolAddress_Click);
            // 
            // tb_CloseTunnelTimeout
            // 
            this.tb_CloseTunnelTimeout.Location = new System.Drawing.Point(230, 244);
            this.tb_CloseTunnelTimeout.Name = "tb_CloseTunnelTimeout";
            this.tb_CloseTunnelTimeout.Size = new System.Drawing.Size(132, 22);
            this.tb_CloseTunnelTimeout.TabIndex = 51;
            this.tb_CloseTunnelTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaximumIncomingTransferSize_KeyPress);
            // 
            // tb_ProtocolAddress
            // 
            this.tb_ProtocolAddress.Location = new System.Drawing.Point(230, 178);
            this.tb_ProtocolAddress.Name = "tb_ProtocolAddress";
            this.tb_ProtocolAddress.Size = new System.Drawing.Size(132, 22);
            this.tb_ProtocolAddress.TabIndex = 47;
            // 
            // gb_ZigBeeTunnelSetupObject
            // 
            this.gb_ZigBeeTunnelSetupObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ProtocolAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_CloseTunnelTimeout);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadCloseTunnelTimeout);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetCloseTunnelTimeout);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_CloseTunnelTimeout);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadProtocolAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetProtocolAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ProtocolAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadMaximumOutgoingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetMaximumOutgoingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_MaximumOutgoingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_MaximumOutgoingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadMaximumIncomingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetMaximumIncomingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_MaximumIncomingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_MaximumIncomingTransferSize);
            this.gb_ZigBeeTunnelSetupObject.Location = new System.Drawing.Point(67, 84);
            this.gb_ZigBeeTunnelSetupObject.Name = "gb_ZigBeeTunnelSetupObject";
            this.gb_ZigBeeTunnelSetupObject.Size = new System.Drawing.Size(505, 304);
            this.gb_ZigBeeTunnelSetupObject.TabIndex = 13;
            this.gb_ZigBeeTunnelSetupObject.TabStop = false;
            this.gb_ZigBeeTunnelSetupObject.Text = "ZigBee tunnel setup object";
            // 
            // lab_ProtocolAddress
            // 
            this.lab_ProtocolAddress.AutoSize = true;
            this.lab_ProtocolAddress.Location = new System.Drawing.Point(23, 181);
            this.lab_ProtocolAddress.Name = "lab_ProtocolAddress";
            this.lab_ProtocolAddress.Size = new System.Drawing.Size(109, 16);
            this.lab_ProtocolAddress.TabIndex = 25;
            this.lab_ProtocolAddress.Text = "Protocol_address";
            // 
            // btn_ReadMaximumOutgoingTransferSize
            // 
            this.btn_ReadMaximumOutgoingTransferSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaximumOutgoingTransferSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaximumOutgoingTransferSize.Location = new System.Drawing.Point(369, 110);
            this.btn_ReadMaximumOutgoingTransferSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaximumOutgoingTransferSize.Name = "btn_ReadMaximumOutgoingTransferSize";
            this.btn_ReadMaximumOutgoingTransferSize.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaximumOutgoingTransferSize.TabIndex = 23;
            this.btn_ReadMaximumOutgoingTransferSize.Tag = "1";
            this.btn_ReadMaximumOutgoingTransferSize.Text = "Read";
            this.btn_ReadMaximumOutgoingTransferSize.UseVisualStyleBackColor = true;
            this.btn_ReadMaximumOutgoingTransferSize.Click += new System.EventHandler(this.btn_ReadMaximumOutgoingTransferSize_Click);
            // 
            // btn_SetMaximumOutgoingTransferSize
            // 
            this.btn_SetMaximumOutgoingTransferSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaximumOutgoingTransferSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaximumOutgoingTransferSize.Location = new System.Drawing.Point(428, 110);
            this.btn_SetMaximumOutgoingTransferSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaximumOutgoingTransferSize.Name = "btn_SetMaximumOutgoingTransferSize";
            this.btn_SetMaximumOutgoingTransferSize.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMaximumOutgoingTransferSize.TabIndex = 24;
            this.btn_SetMaximumOutgoingTransferSize.Tag = "2";
            this.btn_SetMaximumOutgoingTransferSize.Text = "Set";
            this.btn_SetMaximumOutgoingTransferSize.UseVisualStyleBackColor = true;
            this.btn_SetMaximumOutgoingTransferSize.Click += new System.EventHandler(this.btn_SetMaximumOutgoingTransferSize_Click);
            // 
            // tb_MaximumOutgoingTransferSize
            // 
            this.tb_MaximumOutgoingTransferSize.Location = new System.Drawing.Point(230, 112);
            this.tb_MaximumOutgoingTransferSize.Name = "tb_MaximumOutgoingTransferSize";
            this.tb_MaximumOutgoingTransferSize.Size = new System.Drawing.Size(132, 22);
            this.tb_MaximumOutgoingTransferSize.TabIndex = 22;
            this.tb_MaximumOutgoingTransferSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaximumIncomingTransferSize_KeyPress);
            // 
            // lab_MaximumOutgoingTransferSize
            // 
            this.lab_MaximumOutgoingTransferSize.AutoSize = true;
            this.lab_MaximumOutgoingTransferSize.Location = new System.Drawing.Point(23, 115);
            this.lab_MaximumOutgoingTransferSize.Name = "lab_MaximumOutgoingTransferSize";
            this.lab_MaximumOutgoingTransferSize.Size = new System.Drawing.Size(202, 16);
            this.lab_MaximumOutgoingTransferSize.TabIndex = 21;
            this.lab_MaximumOutgoingTransferSize.Text = "Maximum_outgoing_transfer_size";
            // 
            // btn_ReadMaximumIncomingTransferSize
            // 
            this.btn_ReadMaximumIncomingTransferSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaximumIncomingTransferSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaximumIncomingTransferSize.Location = new System.Drawing.Point(369, 44);
            this.btn_ReadMaximumIncomingTransferSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaximumIncomingTransferSize.Name = "btn_ReadMaximumIncomingTransferSize";
            this.btn_ReadMaximumIncomingTransferSize.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaximumIncomingTransferSize.TabIndex = 19;
            this.btn_ReadMaximumIncomingTransferSize.Tag = "1";
            this.btn_ReadMaximumIncomingTransferSize.Text = "Read";
            this.btn_ReadMaximumIncomingTransferSize.UseVisualStyleBackColor = true;
            this.btn_ReadMaximumIncomingTransferSize.Click += new System.EventHandler(this.btn_ReadMaximumIncomingTransferSize_Click);
            // 
            // btn_SetMaximumIncomingTransferSize
            // 
            this.btn_SetMaximumIncomingTransferSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaximumIncomingTransferSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaximumIncomingTransferSize.Location = new System.Drawing.Point(428, 44);
            this.btn_SetMaximumIncomingTransferSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaximumIncomingTransferSize.Name = "btn_SetMaximumIncomingTransferSize";
            this.btn_SetMaximumIncomingTransferSize.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMaximumIncomingTransferSize.TabIndex = 20;
            this.btn_SetMaximumIncomingTransferSize.Tag = "2";
            this.btn_SetMaximumIncomingTransferSize.Text = "Set";
            this.btn_SetMaximumIncomingTransferSize.UseVisualStyleBackColor = true;
            this.btn_SetMaximumIncomingTransferSize.Click += new System.EventHandler(this.btn_SetMaximumIncomingTransferSize_Click);
            // 
            // tb_MaximumIncomingTransferSize
            // 
            this.tb_MaximumIncomingTransferSize.Location = new System.Drawing.Point(230, 46);
            this.tb_MaximumIncomingTransferSize.Name = "tb_MaximumIncomingTransferSize";
            this.tb_MaximumIncomingTransferSize.Size = new System.Drawing.Size(132, 22);
            this.tb_MaximumIncomingTransferSize.TabIndex = 1;
            this.tb_MaximumIncomingTransferSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaximumIncomingTransferSize_KeyPress);
            // 
            // lab_MaximumIncomingTransferSize
            // 
            this.lab_MaximumIncomingTransferSize.AutoSize = true;
            this.lab_MaximumIncomingTransferSize.Location = new System.Drawing.Point(23, 49);
            this.lab_MaximumIncomingTransferSize.Name = "lab_MaximumIncomingTransferSize";
            this.lab_MaximumIncomingTransferSize.Size = new System.Drawing.Size(205, 16);
            this.lab_MaximumIncomingTransferSize.TabIndex = 0;
            this.lab_MaximumIncomingTransferSize.Text = "Maximum_incoming_transfer_size";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeTunnelSetupObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 16;
            // 
            // ZigBeeTunnelSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeTunnelSetupForm";
            this.panel1.ResumeLayout(false);
            this.gb_ZigBeeTunnelSetupObject.ResumeLayout(false);
            this.gb_ZigBeeTunnelSetupObject.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_ReadCloseTunnelTimeout;
        protected System.Windows.Forms.Button btn_SetCloseTunnelTimeout;
        private System.Windows.Forms.Label lab_CloseTunnelTimeout;
        protected System.Windows.Forms.Button btn_ReadProtocolAddress;
        protected System.Windows.Forms.Button btn_SetProtocolAddress;
        private System.Windows.Forms.TextBox tb_CloseTunnelTimeout;
        private System.Windows.Forms.TextBox tb_ProtocolAddress;
        private System.Windows.Forms.GroupBox gb_ZigBeeTunnelSetupObject;
        private System.Windows.Forms.Label lab_ProtocolAddress;
        protected System.Windows.Forms.Button btn_ReadMaximumOutgoingTransferSize;
        protected System.Windows.Forms.Button btn_SetMaximumOutgoingTransferSize;
        private System.Windows.Forms.TextBox tb_MaximumOutgoingTransferSize;
        private System.Windows.Forms.Label lab_MaximumOutgoingTransferSize;
        protected System.Windows.Forms.Button btn_ReadMaximumIncomingTransferSize;
        protected System.Windows.Forms.Button btn_SetMaximumIncomingTransferSize;
        private System.Windows.Forms.TextBox tb_MaximumIncomingTransferSize;
        private System.Windows.Forms.Label lab_MaximumIncomingTransferSize;
        private System.Windows.Forms.Panel panel2;
    }
}

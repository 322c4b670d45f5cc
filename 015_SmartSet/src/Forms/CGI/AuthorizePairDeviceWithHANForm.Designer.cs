namespace SmartSet.Forms.CGI
{
    partial class AuthorizePairDeviceWithHANForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_DeviceType = new System.Windows.Forms.TextBox();
            this.lab_DeviceType = new System.Windows.Forms.Label();
            this.tb_LinkKey = new System.Windows.Forms.TextBox();
            this.lab_LinkKey = new System.Windows.Forms.Label();
            this.tb_MACAddress = new System.Windows.Forms.TextBox();
            this.lab_MACAddress = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Text = "Register Device";
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add( this.tb_DeviceType );
            this.tabPage1.Controls.Add( this.lab_DeviceType );
            this.tabPage1.Controls.Add( this.tb_LinkKey );
            this.tabPage1.Controls.Add( this.lab_LinkKey );
            this.tabPage1.Controls.Add( this.tb_MACAddress );
            this.tabPage1.Controls.Add( this.lab_MACAddress );
            this.tabPage1.Text = "Authorize Pair Device with HAN";
            this.tabPage1.Controls.SetChildIndex( this.label3, 0 );
            this.tabPage1.Controls.SetChildIndex( this.lab_MACAddress, 0 );
            this.tabPage1.Controls.SetChildIndex( this.tb_MACAddress, 0 );
            this.tabPage1.Controls.SetChildIndex( this.lab_LinkKey, 0 );
            this.tabPage1.Controls.SetChildIndex( this.tb_LinkKey, 0 );
            this.tabPage1.Controls.SetChildIndex( this.lab_DeviceType, 0 );
            this.tabPage1.Controls.SetChildIndex( this.tb_DeviceType, 0 );
            // 
            // tb_DeviceType
            // 
            this.tb_DeviceType.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tb_DeviceType.Location = new System.Drawing.Point( 313, 345 );
            this.tb_DeviceType.Name = "tb_DeviceType";
            this.tb_DeviceType.Size = new System.Drawing.Size( 155, 22 );
            this.tb_DeviceType.TabIndex = 19;
            // 
            // lab_DeviceType
            // 
            this.lab_DeviceType.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lab_DeviceType.AutoSize = true;
            this.lab_DeviceType.Location = new System.Drawing.Point( 174, 348 );
            this.lab_DeviceType.Name = "lab_DeviceType";
            this.lab_DeviceType.Size = new System.Drawing.Size( 78, 16 );
            this.lab_DeviceType.TabIndex = 18;
            this.lab_DeviceType.Text = "Device Type";
            // 
            // tb_LinkKey
            // 
            this.tb_LinkKey.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tb_LinkKey.Location = new System.Drawing.Point( 313, 270 );
            this.tb_LinkKey.Name = "tb_LinkKey";
            this.tb_LinkKey.Size = new System.Drawing.Size( 155, 22 );
            this.tb_LinkKey.TabIndex = 16;
            // 
            // lab_LinkKey
            // 
            this.lab_LinkKey.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lab_LinkKey.AutoSize = true;
            this.lab_LinkKey.Location = new System.Drawing.Point( 174, 273 );
            this.lab_LinkKey.Name = "lab_LinkKey";
            this.lab_LinkKey.Size = new System.Drawing.Size( 59, 16 );
            this.lab_LinkKey.TabIndex = 15;
            this.lab_LinkKey.Text = "Link Key";
            // 
            // tb_MACAddress
            // 
            this.tb_MACAddress.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tb_MACAddress.Location = new System.Drawing.Point( 313, 195 );
            this.tb_MACAddress.Name = "tb_MACAddress";
            this.tb_MACAddress.Size = new System.Drawing.Size( 155, 22 );
            this.tb_MACAddress.TabIndex = 13;
            // 
            // lab_MACAddress
            // 
            this.lab_MACAddress.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Left ) ) );
            this.lab_MACAddress.AutoSize = true;
            this.lab_MACAddress.Location = new System.Drawing.Point( 174, 198 );
            this.lab_MACAddress.Name = "lab_MACAddress";
            this.lab_MACAddress.Size = new System.Drawing.Size( 89, 16 );
            this.lab_MACAddress.TabIndex = 12;
            this.lab_MACAddress.Text = "MAC Address";
            // 
            // AuthorizePairDeviceWithHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "AuthorizePairDeviceWithHANForm";
            this.Load += new System.EventHandler(this.AuthorizePairDeviceWithHANForm_Load);
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout( false );
            this.panel1.ResumeLayout( false );
            this.tabControl1.ResumeLayout( false );
            this.tabPage1.ResumeLayout( false );
            this.tabPage1.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion

        private System.Windows.Forms.TextBox tb_DeviceType;
        private System.Windows.Forms.Label lab_DeviceType;
        private System.Windows.Forms.TextBox tb_LinkKey;
        private System.Windows.Forms.Label lab_LinkKey;
        private System.Windows.Forms.TextBox tb_MACAddress;
        private System.Windows.Forms.Label lab_MACAddress;
    }
}

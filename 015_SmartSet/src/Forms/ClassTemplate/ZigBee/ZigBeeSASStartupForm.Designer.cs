namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    partial class ZigBeeSASStartupForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btn_exit = new System.Windows.Forms.Button();
            this.gb_ZigBeeTunnelSetupObject = new System.Windows.Forms.GroupBox();
            this.ck_UseInsecureJoin = new System.Windows.Forms.CheckBox();
            this.tb_NetworkKey = new System.Windows.Forms.TextBox();
            this.btn_ReadUseInsecureJoin = new System.Windows.Forms.Button();
            this.btn_SetUseInsecureJoin = new System.Windows.Forms.Button();
            this.btn_ReadNetworkKey = new System.Windows.Forms.Button();
            this.btn_SetNetworkKey = new System.Windows.Forms.Button();
            this.lab_NetworkKey = new System.Windows.Forms.Label();
            this.btn_ReadLinkKey = new System.Windows.Forms.Button();
            this.btn_SetLinkKey = new System.Windows.Forms.Button();
            this.tb_LinkKey = new System.Windows.Forms.TextBox();
            this.lab_LinkKey = new System.Windows.Forms.Label();
            this.tb_StartUpControl = new System.Windows.Forms.TextBox();
            this.tb_TrustCenterAddress = new System.Windows.Forms.TextBox();
            this.btn_ReadTrustCenterAddress = new System.Windows.Forms.Button();
            this.btn_SetTrustCenterAddress = new System.Windows.Forms.Button();
            this.lab_TrustCenterAddress = new System.Windows.Forms.Label();
            this.btn_ReadStartUpControl = new System.Windows.Forms.Button();
            this.btn_SetStartUpControl = new System.Windows.Forms.Button();
            this.lab_StartUpControl = new System.Windows.Forms.Label();
            this.btn_ReadStackProfile = new System.Windows.Forms.Button();
            this.btn_SetStackProfile = new System.Windows.Forms.Button();
            this.tb_StackProfile = new System.Windows.Forms.TextBox();
            this.lab_StackProfile = new System.Windows.Forms.Label();
            this.btn_ReadProtocolVersion = new System.Windows.Forms.Button();
            this.btn_SetProtocolVersion = new System.Windows.Forms.Button();
            this.tb_ProtocolVersion = new System.Windows.Forms.TextBox();
            this.lab_ProtocolVersion = new System.Windows.Forms.Label();
            this.tb_PanId = new System.Windows.Forms.TextBox();
            this.tb_ChannelMask = new System.Windows.Forms.TextBox();
            this.btn_ReadChannelMask = new System.Windows.Forms.Button();
            this.btn_SetChannelMask = new System.Windows.Forms.Button();
            this.lab_ChannelMask = new System.Windows.Forms.Label();
            this.btn_ReadPanId = new System.Windows.Forms.Button();
            this.btn_SetPanId = new System.Windows.Forms.Button();
            this.lab_PanId = new System.Windows.Forms.Label();
            this.btn_ReadExtenedPanId = new System.Windows.Forms.Button();
            this.btn_SetExtenedPanId = new System.Windows.Forms.Button();
            this.tb_ExtenedPanId = new System.Windows.Forms.TextBox();
            this.lab_ExtenedPanId = new System.Windows.Forms.Label();
            this.btn_ReadShortAddress = new System.Windows.Forms.Button();
            this.btn_SetShortAddress = new System.Windows.Forms.Button();
            this.tb_ShortAddress = new System.Windows.Forms.TextBox();
            this.lab_ShortAddress = new System.Windows.Forms.Label();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeTunnelSetupObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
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
            // gb_ZigBeeTunnelSetupObject
            // 
            this.gb_ZigBeeTunnelSetupObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.ck_UseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_NetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadUseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetUseInsecureJoin);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadNetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetNetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_NetworkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadLinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetLinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_LinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_LinkKey);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_StartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_TrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadTrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetTrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_TrustCenterAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadStartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetStartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_StartUpControl);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadStackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetStackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_StackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_StackProfile);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ProtocolVersion);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_PanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ChannelMask);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_PanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ExtenedPanId);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_ReadShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.btn_SetShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tb_ShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.lab_ShortAddress);
            this.gb_ZigBeeTunnelSetupObject.Location = new System.Drawing.Point(67, 16);
            this.gb_ZigBeeTunnelSetupObject.Name = "gb_ZigBeeTunnelSetupObject";
            this.gb_ZigBeeTunnelSetupObject.Size = new System.Drawing.Size(505, 448);
            this.gb_ZigBeeTunnelSetupObject.TabIndex = 13;
            this.gb_ZigBeeTunnelSetupObject.TabStop = false;
            this.gb_ZigBeeTunnelSetupObject.Text = "ZigBee SAS start-up object";
            // 
            // ck_UseInsecureJoin
            // 
            this.ck_UseInsecureJoin.AutoSize = true;
            this.ck_UseInsecureJoin.Location = new System.Drawing.Point(31, 408);
            this.ck_UseInsecureJoin.Name = "ck_UseInsecureJoin";
            this.ck_UseInsecureJoin.Size = new System.Drawing.Size(133, 20);
            this.ck_UseInsecureJoin.TabIndex = 79;
            this.ck_UseInsecureJoin.Text = "Use_insecure_join";
            this.ck_UseInsecureJoin.UseVisualStyleBackColor = true;
            // 
            // tb_NetworkKey
            // 
            this.tb_NetworkKey.Location = new System.Drawing.Point(170, 368);
            this.tb_NetworkKey.Name = "tb_NetworkKey";
            this.tb_NetworkKey.Size = new System.Drawing.Size(165, 22);
            this.tb_NetworkKey.TabIndex = 78;
            // 
            // btn_ReadUseInsecureJoin
            // 
            this.btn_ReadUseInsecureJoin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadUseInsecureJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadUseInsecureJoin.Location = new System.Drawing.Point(355, 405);
            this.btn_ReadUseInsecureJoin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadUseInsecureJoin.Name = "btn_ReadUseInsecureJoin";
            this.btn_ReadUseInsecureJoin.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadUseInsecureJoin.TabIndex = 76;
            this.btn_ReadUseInsecureJoin.Tag = "1";
            this.btn_ReadUseInsecureJoin.Text = "Read";
            this.btn_ReadUseInsecureJoin.UseVisualStyleBackColor = true;
            this.btn_ReadUseInsecureJoin.Click += new System.EventHandler(this.btn_ReadUseInsecureJoin_Click);
            // 
            // btn_SetUseInsecureJoin
            // 
            this.btn_SetUseInsecureJoin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetUseInsecureJoin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetUseInsecureJoin.Location = new System.Drawing.Point(414, 405);
            this.btn_SetUseInsecureJoin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetUseInsecureJoin.Name = "btn_SetUseInsecureJoin";
            this.btn_SetUseInsecureJoin.Size = new System.Drawing.Size(53, 26);
            this.btn_SetUseInsecureJoin.TabIndex = 77;
            this.btn_SetUseInsecureJoin.Tag = "2";
            this.btn_SetUseInsecureJoin.Text = "Set";
            this.btn_SetUseInsecureJoin.UseVisualStyleBackColor = true;
            this.btn_SetUseInsecureJoin.Click += new System.EventHandler(this.btn_SetUseInsecureJoin_Click);
            // 
            // btn_ReadNetworkKey
            // 
            this.btn_ReadNetworkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNetworkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNetworkKey.Location = new System.Drawing.Point(355, 366);
            this.btn_ReadNetworkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNetworkKey.Name = "btn_ReadNetworkKey";
            this.btn_ReadNetworkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNetworkKey.TabIndex = 73;
            this.btn_ReadNetworkKey.Tag = "1";
            this.btn_ReadNetworkKey.Text = "Read";
            this.btn_ReadNetworkKey.UseVisualStyleBackColor = true;
            this.btn_ReadNetworkKey.Click += new System.EventHandler(this.btn_ReadNetworkKey_Click);
            // 
            // btn_SetNetworkKey
            // 
            this.btn_SetNetworkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetNetworkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetNetworkKey.Location = new System.Drawing.Point(414, 366);
            this.btn_SetNetworkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetNetworkKey.Name = "btn_SetNetworkKey";
            this.btn_SetNetworkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_SetNetworkKey.TabIndex = 74;
            this.btn_SetNetworkKey.Tag = "2";
            this.btn_SetNetworkKey.Text = "Set";
            this.btn_SetNetworkKey.UseVisualStyleBackColor = true;
            this.btn_SetNetworkKey.Click += new System.EventHandler(this.btn_SetNetworkKey_Click);
            // 
            // lab_NetworkKey
            // 
            this.lab_NetworkKey.AutoSize = true;
            this.lab_NetworkKey.Location = new System.Drawing.Point(31, 371);
            this.lab_NetworkKey.Name = "lab_NetworkKey";
            this.lab_NetworkKey.Size = new System.Drawing.Size(83, 16);
            this.lab_NetworkKey.TabIndex = 72;
            this.lab_NetworkKey.Text = "Network_key";
            // 
            // btn_ReadLinkKey
            // 
            this.btn_ReadLinkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadLinkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadLinkKey.Location = new System.Drawing.Point(355, 329);
            this.btn_ReadLinkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadLinkKey.Name = "btn_ReadLinkKey";
            this.btn_ReadLinkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadLinkKey.TabIndex = 70;
            this.btn_ReadLinkKey.Tag = "1";
            this.btn_ReadLinkKey.Text = "Read";
            this.btn_ReadLinkKey.UseVisualStyleBackColor = true;
            this.btn_ReadLinkKey.Click += new System.EventHandler(this.btn_ReadLinkKey_Click);
            // 
            // btn_SetLinkKey
            // 
            this.btn_SetLinkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetLinkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetLinkKey.Location = new System.Drawing.Point(414, 329);
            this.btn_SetLinkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetLinkKey.Name = "btn_SetLinkKey";
            this.btn_SetLinkKey.Size = new System.Drawing.Size(53, 26);
            this.btn_SetLinkKey.TabIndex = 71;
            this.btn_SetLinkKey.Tag = "2";
            this.btn_SetLinkKey.Text = "Set";
            this.btn_SetLinkKey.UseVisualStyleBackColor = true;
            this.btn_SetLinkKey.Click += new System.EventHandler(this.btn_SetLinkKey_Click);
            // 
            // tb_LinkKey
            // 
            this.tb_LinkKey.Location = new System.Drawing.Point(170, 331);
            this.tb_LinkKey.Name = "tb_LinkKey";
            this.tb_LinkKey.Size = new System.Drawing.Size(165, 22);
            this.tb_LinkKey.TabIndex = 69;
            // 
            // lab_LinkKey
            // 
            this.lab_LinkKey.AutoSize = true;
            this.lab_LinkKey.Location = new System.Drawing.Point(31, 334);
            this.lab_LinkKey.Name = "lab_LinkKey";
            this.lab_LinkKey.Size = new System.Drawing.Size(60, 16);
            this.lab_LinkKey.TabIndex = 68;
            this.lab_LinkKey.Text = "Link_key";
            // 
            // tb_StartUpControl
            // 
            this.tb_StartUpControl.Location = new System.Drawing.Point(170, 257);
            this.tb_StartUpControl.Name = "tb_StartUpControl";
            this.tb_StartUpControl.Size = new System.Drawing.Size(165, 22);
            this.tb_StartUpControl.TabIndex = 66;
            // 
            // tb_TrustCenterAddress
            // 
            this.tb_TrustCenterAddress.Location = new System.Drawing.Point(170, 294);
            this.tb_TrustCenterAddress.Name = "tb_TrustCenterAddress";
            this.tb_TrustCenterAddress.Size = new System.Drawing.Size(165, 22);
            this.tb_TrustCenterAddress.TabIndex = 67;
            // 
            // btn_ReadTrustCenterAddress
            // 
            this.btn_ReadTrustCenterAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTrustCenterAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTrustCenterAddress.Location = new System.Drawing.Point(355, 292);
            this.btn_ReadTrustCenterAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTrustCenterAddress.Name = "btn_ReadTrustCenterAddress";
            this.btn_ReadTrustCenterAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTrustCenterAddress.TabIndex = 64;
            this.btn_ReadTrustCenterAddress.Tag = "1";
            this.btn_ReadTrustCenterAddress.Text = "Read";
            this.btn_ReadTrustCenterAddress.UseVisualStyleBackColor = true;
            this.btn_ReadTrustCenterAddress.Click += new System.EventHandler(this.btn_ReadTrustCenterAddress_Click);
            // 
            // btn_SetTrustCenterAddress
            // 
            this.btn_SetTrustCenterAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTrustCenterAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTrustCenterAddress.Location = new System.Drawing.Point(414, 292);
            this.btn_SetTrustCenterAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTrustCenterAddress.Name = "btn_SetTrustCenterAddress";
            this.btn_SetTrustCenterAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTrustCenterAddress.TabIndex = 65;
            this.btn_SetTrustCenterAddress.Tag = "2";
            this.btn_SetTrustCenterAddress.Text = "Set";
            this.btn_SetTrustCenterAddress.UseVisualStyleBackColor = true;
            this.btn_SetTrustCenterAddress.Click += new System.EventHandler(this.btn_SetTrustCenterAddress_Click);
            // 
            // lab_TrustCenterAddress
            // 
            this.lab_TrustCenterAddress.AutoSize = true;
            this.lab_TrustCenterAddress.Location = new System.Drawing.Point(31, 297);
            this.lab_TrustCenterAddress.Name = "lab_TrustCenterAddress";
            this.lab_TrustCenterAddress.Size = new System.Drawing.Size(133, 16);
            this.lab_TrustCenterAddress.TabIndex = 63;
            this.lab_TrustCenterAddress.Text = "Trust_center_address";
            // 
            // btn_ReadStartUpControl
            // 
            this.btn_ReadStartUpControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadStartUpControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadStartUpControl.Location = new System.Drawing.Point(355, 255);
            this.btn_ReadStartUpControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadStartUpControl.Name = "btn_ReadStartUpControl";
            this.btn_ReadStartUpControl.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadStartUpControl.TabIndex = 61;
            this.btn_ReadStartUpControl.Tag = "1";
            this.btn_ReadStartUpControl.Text = "Read";
            this.btn_ReadStartUpControl.UseVisualStyleBackColor = true;
            this.btn_ReadStartUpControl.Click += new System.EventHandler(this.btn_ReadStartUpControl_Click);
            // 
            // btn_SetStartUpControl
            // 
            this.btn_SetStartUpControl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetStartUpControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetStartUpControl.Location = new System.Drawing.Point(414, 255);
            this.btn_SetStartUpControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetStartUpControl.Name = "btn_SetStartUpControl";
            this.btn_SetStartUpControl.Size = new System.Drawing.Size(53, 26);
            this.btn_SetStartUpControl.TabIndex = 62;
            this.btn_SetStartUpControl.Tag = "2";
            this.btn_SetStartUpControl.Text = "Set";
            this.btn_SetStartUpControl.UseVisualStyleBackColor = true;
            this.btn_SetStartUpControl.Click += new System.EventHandler(this.btn_SetStartUpControl_Click);
            // 
            // lab_StartUpControl
            // 
            this.lab_StartUpControl.AutoSize = true;
            this.lab_StartUpControl.Location = new System.Drawing.Point(31, 260);
            this.lab_StartUpControl.Name = "lab_StartUpControl";
            this.lab_StartUpControl.Size = new System.Drawing.Size(103, 16);
            this.lab_StartUpControl.TabIndex = 60;
            this.lab_StartUpControl.Text = "Start_up_control";
            // 
            // btn_ReadStackProfile
            // 
            this.btn_ReadStackProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadStackProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadStackProfile.Location = new System.Drawing.Point(355, 218);
            this.btn_ReadStackProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadStackProfile.Name = "btn_ReadStackProfile";
            this.btn_ReadStackProfile.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadStackProfile.TabIndex = 58;
            this.btn_ReadStackProfile.Tag = "1";
            this.btn_ReadStackProfile.Text = "Read";
            this.btn_ReadStackProfile.UseVisualStyleBackColor = true;
            this.btn_ReadStackProfile.Click += new System.EventHandler(this.btn_ReadStackProfile_Click);
            // 
            // btn_SetStackProfile
            // 
            this.btn_SetStackProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetStackProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetStackProfile.Location = new System.Drawing.Point(414, 218);
            this.btn_SetStackProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetStackProfile.Name = "btn_SetStackProfile";
            this.btn_SetStackProfile.Size = new System.Drawing.Size(53, 26);
            this.btn_SetStackProfile.TabIndex = 59;
            this.btn_SetStackProfile.Tag = "2";
            this.btn_SetStackProfile.Text = "Set";
            this.btn_SetStackProfile.UseVisualStyleBackColor = true;
            this.btn_SetStackProfile.Click += new System.EventHandler(this.btn_SetStackProfile_Click);
            // 
            // tb_StackProfile
            // 
            this.tb_StackProfile.Location = new System.Drawing.Point(170, 220);
            this.tb_StackProfile.Name = "tb_StackProfile";
            this.tb_StackProfile.Size = new System.Drawing.Size(165, 22);
            this.tb_StackProfile.TabIndex = 57;
            this.tb_StackProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // lab_StackProfile
            // 
            this.lab_StackProfile.AutoSize = true;
            this.lab_StackProfile.Location = new System.Drawing.Point(31, 223);
            this.lab_StackProfile.Name = "lab_StackProfile";
            this.lab_StackProfile.Size = new System.Drawing.Size(83, 16);
            this.lab_StackProfile.TabIndex = 56;
            this.lab_StackProfile.Text = "Stack_profile";
            // 
            // btn_ReadProtocolVersion
            // 
            this.btn_ReadProtocolVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadProtocolVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadProtocolVersion.Location = new System.Drawing.Point(355, 181);
            this.btn_ReadProtocolVersion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadProtocolVersion.Name = "btn_ReadProtocolVersion";
            this.btn_ReadProtocolVersion.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadProtocolVersion.TabIndex = 54;
            this.btn_ReadProtocolVersion.Tag = "1";
            this.btn_ReadProtocolVersion.Text = "Read";
            this.btn_ReadProtocolVersion.UseVisualStyleBackColor = true;
            this.btn_ReadProtocolVersion.Click += new System.EventHandler(this.btn_ReadProtocolVersion_Click);
            // 
            // btn_SetProtocolVersion
            // 
            this.btn_SetProtocolVersion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetProtocolVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetProtocolVersion.Location = new System.Drawing.Point(414, 181);
            this.btn_SetProtocolVersion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetProtocolVersion.Name = "btn_SetProtocolVersion";
            this.btn_SetProtocolVersion.Size = new System.Drawing.Size(53, 26);
            this.btn_SetProtocolVersion.TabIndex = 55;
            this.btn_SetProtocolVersion.Tag = "2";
            this.btn_SetProtocolVersion.Text = "Set";
            this.btn_SetProtocolVersion.UseVisualStyleBackColor = true;
            this.btn_SetProtocolVersion.Click += new System.EventHandler(this.btn_SetProtocolVersion_Click);
            // 
            // tb_ProtocolVersion
            // 
            this.tb_ProtocolVersion.Location = new System.Drawing.Point(170, 183);
            this.tb_ProtocolVersion.Name = "tb_ProtocolVersion";
            this.tb_ProtocolVersion.Size = new System.Drawing.Size(165, 22);
            this.tb_ProtocolVersion.TabIndex = 53;
            // 
            // lab_ProtocolVersion
            // 
            this.lab_ProtocolVersion.AutoSize = true;
            this.lab_ProtocolVersion.Location = new System.Drawing.Point(31, 186);
            this.lab_ProtocolVersion.Name = "lab_ProtocolVersion";
            this.lab_ProtocolVersion.Size = new System.Drawing.Size(103, 16);
            this.lab_ProtocolVersion.TabIndex = 52;
            this.lab_ProtocolVersion.Text = "Protocol_version";
            // 
            // tb_PanId
            // 
            this.tb_PanId.Location = new System.Drawing.Point(170, 109);
            this.tb_PanId.Name = "tb_PanId";
            this.tb_PanId.Size = new System.Drawing.Size(165, 22);
            this.tb_PanId.TabIndex = 47;
            this.tb_PanId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // tb_ChannelMask
            // 
            this.tb_ChannelMask.Location = new System.Drawing.Point(170, 146);
            this.tb_ChannelMask.Name = "tb_ChannelMask";
            this.tb_ChannelMask.Size = new System.Drawing.Size(165, 22);
            this.tb_ChannelMask.TabIndex = 51;
            this.tb_ChannelMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // btn_ReadChannelMask
            // 
            this.btn_ReadChannelMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadChannelMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadChannelMask.Location = new System.Drawing.Point(355, 144);
            this.btn_ReadChannelMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadChannelMask.Name = "btn_ReadChannelMask";
            this.btn_ReadChannelMask.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadChannelMask.TabIndex = 32;
            this.btn_ReadChannelMask.Tag = "1";
            this.btn_ReadChannelMask.Text = "Read";
            this.btn_ReadChannelMask.UseVisualStyleBackColor = true;
            this.btn_ReadChannelMask.Click += new System.EventHandler(this.btn_ReadChannelMask_Click);
            // 
            // btn_SetChannelMask
            // 
            this.btn_SetChannelMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetChannelMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetChannelMask.Location = new System.Drawing.Point(414, 144);
            this.btn_SetChannelMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetChannelMask.Name = "btn_SetChannelMask";
            this.btn_SetChannelMask.Size = new System.Drawing.Size(53, 26);
            this.btn_SetChannelMask.TabIndex = 33;
            this.btn_SetChannelMask.Tag = "2";
            this.btn_SetChannelMask.Text = "Set";
            this.btn_SetChannelMask.UseVisualStyleBackColor = true;
            this.btn_SetChannelMask.Click += new System.EventHandler(this.btn_SetChannelMask_Click);
            // 
            // lab_ChannelMask
            // 
            this.lab_ChannelMask.AutoSize = true;
            this.lab_ChannelMask.Location = new System.Drawing.Point(31, 149);
            this.lab_ChannelMask.Name = "lab_ChannelMask";
            this.lab_ChannelMask.Size = new System.Drawing.Size(94, 16);
            this.lab_ChannelMask.TabIndex = 30;
            this.lab_ChannelMask.Text = "Channel_mask";
            // 
            // btn_ReadPanId
            // 
            this.btn_ReadPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPanId.Location = new System.Drawing.Point(355, 107);
            this.btn_ReadPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPanId.Name = "btn_ReadPanId";
            this.btn_ReadPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPanId.TabIndex = 27;
            this.btn_ReadPanId.Tag = "1";
            this.btn_ReadPanId.Text = "Read";
            this.btn_ReadPanId.UseVisualStyleBackColor = true;
            this.btn_ReadPanId.Click += new System.EventHandler(this.btn_ReadPanId_Click);
            // 
            // btn_SetPanId
            // 
            this.btn_SetPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPanId.Location = new System.Drawing.Point(414, 107);
            this.btn_SetPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPanId.Name = "btn_SetPanId";
            this.btn_SetPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPanId.TabIndex = 28;
            this.btn_SetPanId.Tag = "2";
            this.btn_SetPanId.Text = "Set";
            this.btn_SetPanId.UseVisualStyleBackColor = true;
            this.btn_SetPanId.Click += new System.EventHandler(this.btn_SetPanId_Click);
            // 
            // lab_PanId
            // 
            this.lab_PanId.AutoSize = true;
            this.lab_PanId.Location = new System.Drawing.Point(31, 112);
            this.lab_PanId.Name = "lab_PanId";
            this.lab_PanId.Size = new System.Drawing.Size(48, 16);
            this.lab_PanId.TabIndex = 25;
            this.lab_PanId.Text = "Pan_id";
            // 
            // btn_ReadExtenedPanId
            // 
            this.btn_ReadExtenedPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadExtenedPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadExtenedPanId.Location = new System.Drawing.Point(355, 70);
            this.btn_ReadExtenedPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadExtenedPanId.Name = "btn_ReadExtenedPanId";
            this.btn_ReadExtenedPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadExtenedPanId.TabIndex = 23;
            this.btn_ReadExtenedPanId.Tag = "1";
            this.btn_ReadExtenedPanId.Text = "Read";
            this.btn_ReadExtenedPanId.UseVisualStyleBackColor = true;
            this.btn_ReadExtenedPanId.Click += new System.EventHandler(this.btn_ReadExtenedPanId_Click);
            // 
            // btn_SetExtenedPanId
            // 
            this.btn_SetExtenedPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetExtenedPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetExtenedPanId.Location = new System.Drawing.Point(414, 70);
            this.btn_SetExtenedPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetExtenedPanId.Name = "btn_SetExtenedPanId";
            this.btn_SetExtenedPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetExtenedPanId.TabIndex = 24;
            this.btn_SetExtenedPanId.Tag = "2";
            this.btn_SetExtenedPanId.Text = "Set";
            this.btn_SetExtenedPanId.UseVisualStyleBackColor = true;
            this.btn_SetExtenedPanId.Click += new System.EventHandler(this.btn_SetExtenedPanId_Click);
            // 
            // tb_ExtenedPanId
            // 
            this.tb_ExtenedPanId.Location = new System.Drawing.Point(170, 72);
            this.tb_ExtenedPanId.Name = "tb_ExtenedPanId";
            this.tb_ExtenedPanId.Size = new System.Drawing.Size(165, 22);
            this.tb_ExtenedPanId.TabIndex = 22;
            // 
            // lab_ExtenedPanId
            // 
            this.lab_ExtenedPanId.AutoSize = true;
            this.lab_ExtenedPanId.Location = new System.Drawing.Point(31, 75);
            this.lab_ExtenedPanId.Name = "lab_ExtenedPanId";
            this.lab_ExtenedPanId.Size = new System.Drawing.Size(101, 16);
            this.lab_ExtenedPanId.TabIndex = 21;
            this.lab_ExtenedPanId.Text = "Extened_pan_id";
            // 
            // btn_ReadShortAddress
            // 
            this.btn_ReadShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadShortAddress.Location = new System.Drawing.Point(355, 33);
            this.btn_ReadShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadShortAddress.Name = "btn_ReadShortAddress";
            this.btn_ReadShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadShortAddress.TabIndex = 19;
            this.btn_ReadShortAddress.Tag = "1";
            this.btn_ReadShortAddress.Text = "Read";
            this.btn_ReadShortAddress.UseVisualStyleBackColor = true;
            this.btn_ReadShortAddress.Click += new System.EventHandler(this.btn_ReadShortAddress_Click);
            // 
            // btn_SetShortAddress
            // 
            this.btn_SetShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetShortAddress.Location = new System.Drawing.Point(414, 33);
            this.btn_SetShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetShortAddress.Name = "btn_SetShortAddress";
            this.btn_SetShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetShortAddress.TabIndex = 20;
            this.btn_SetShortAddress.Tag = "2";
            this.btn_SetShortAddress.Text = "Set";
            this.btn_SetShortAddress.UseVisualStyleBackColor = true;
            this.btn_SetShortAddress.Click += new System.EventHandler(this.btn_SetShortAddress_Click);
            // 
            // tb_ShortAddress
            // 
            this.tb_ShortAddress.Location = new System.Drawing.Point(170, 35);
            this.tb_ShortAddress.Name = "tb_ShortAddress";
            this.tb_ShortAddress.Size = new System.Drawing.Size(165, 22);
            this.tb_ShortAddress.TabIndex = 1;
            this.tb_ShortAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ShortAddress_KeyPress);
            // 
            // lab_ShortAddress
            // 
            this.lab_ShortAddress.AutoSize = true;
            this.lab_ShortAddress.Location = new System.Drawing.Point(31, 38);
            this.lab_ShortAddress.Name = "lab_ShortAddress";
            this.lab_ShortAddress.Size = new System.Drawing.Size(92, 16);
            this.lab_ShortAddress.TabIndex = 0;
            this.lab_ShortAddress.Text = "Short_address";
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
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeTunnelSetupObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 18;
            // 
            // ZigBeeSASStartupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSASStartupForm";
            this.gb_ZigBeeTunnelSetupObject.ResumeLayout(false);
            this.gb_ZigBeeTunnelSetupObject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.GroupBox gb_ZigBeeTunnelSetupObject;
        private System.Windows.Forms.TextBox tb_PanId;
        private System.Windows.Forms.TextBox tb_ChannelMask;
        protected System.Windows.Forms.Button btn_ReadChannelMask;
        protected System.Windows.Forms.Button btn_SetChannelMask;
        private System.Windows.Forms.Label lab_ChannelMask;
        protected System.Windows.Forms.Button btn_ReadPanId;
        protected System.Windows.Forms.Button btn_SetPanId;
        private System.Windows.Forms.Label lab_PanId;
        protected System.Windows.Forms.Button btn_ReadExtenedPanId;
        protected System.Windows.Forms.Button btn_SetExtenedPanId;
        private System.Windows.Forms.TextBox tb_ExtenedPanId;
        private System.Windows.Forms.Label lab_ExtenedPanId;
        protected System.Windows.Forms.Button btn_ReadShortAddress;
        protected System.Windows.Forms.Button btn_SetShortAddress;
        private System.Windows.Forms.TextBox tb_ShortAddress;
        private System.Windows.Forms.Label lab_ShortAddress;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tb_StartUpControl;
        private System.Windows.Forms.TextBox tb_TrustCenterAddress;
        protected System.Windows.Forms.Button btn_ReadTrustCenterAddress;
        protected System.Windows.Forms.Button btn_SetTrustCenterAddress;
        private System.Windows.Forms.Label lab_TrustCenterAddress;
        protected System.Windows.Forms.Button btn_ReadStartUpControl;
        protected System.Windows.Forms.Button btn_SetStartUpControl;
        private System.Windows.Forms.Label lab_StartUpControl;
        protected System.Windows.Forms.Button btn_ReadStackProfile;
        protected System.Windows.Forms.Button btn_SetStackProfile;
        private System.Windows.Forms.TextBox tb_StackProfile;
        private System.Windows.Forms.Label lab_StackProfile;
        protected System.Windows.Forms.Button btn_ReadProtocolVersion;
        protected System.Windows.Forms.Button btn_SetProtocolVersion;
        private System.Windows.Forms.TextBox tb_ProtocolVersion;
        private System.Windows.Forms.Label lab_ProtocolVersion;
        private System.Windows.Forms.TextBox tb_NetworkKey;
        protected System.Windows.Forms.Button btn_ReadUseInsecureJoin;
        protected System.Windows.Forms.Button btn_SetUseInsecureJoin;
        protected System.Windows.Forms.Button btn_ReadNetworkKey;
        protected System.Windows.Forms.Button btn_SetNetworkKey;
        private System.Windows.Forms.Label lab_NetworkKey;
        protected System.Windows.Forms.Button btn_ReadLinkKey;
        protected System.Windows.Forms.Button btn_SetLinkKey;
        private System.Windows.Forms.TextBox tb_LinkKey;
        private System.Windows.Forms.Label lab_LinkKey;
        private System.Windows.Forms.CheckBox ck_UseInsecureJoin;
    }
}

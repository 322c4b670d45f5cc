/*
 * A connection settings dialog built on CGIOptionForm that adds SHA-256 and ECDSA to the
 * high-security algorithm choices and adds a security suite id choice of 0, 1 or 2. Its overrides
 * copy the checked radio buttons into a DLMSOperator's AARQ algorithm type and security control
 * byte, and write or read the suite id in an ini file through Global. Checking or unchecking
 * SHA-256 or ECDSA resets the suite: suite 1 when either is checked, otherwise suite 0. Checking
 * ECDSA also enables the signing-key button, and saving to the operator with ECDSA selected loads
 * the user's signing key pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.CGI
{
    public class CGIOptionHLS67Form : CGIOptionForm
    {
        private System.ComponentModel.IContainer components;

        public GroupBox gbSecuritySuiteId;
        public RadioButton rbSecuritySuiteId2;
        public RadioButton rbSecuritySuiteId1;
        public RadioButton rbSecuritySuiteId0;
        public RadioButton rb_ECDSA;
        public RadioButton rb_SHA256;
        public Button btnECDSA_SigningKeySet;

        public CGIOptionHLS67Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Russian layout moves three fields right after InitializeComponent has placed them,
        /// for example hdlcServerAddrSize from x 198 to 220, so this must run after it; the
        /// language setup runs last.
        /// </summary>
        public CGIOptionHLS67Form(DLMSOperator dlms)
            : base(dlms)
        {
            InitializeComponent();

            if (Global.LanguageType == "Russian")
            {
                hdlcServerAddrSize.Location = new Point(220, 27);
                hdlcInterFrameTimeout.Location = new Point(220, 68);
                ir_aarqMaxSize.Location = new Point(350, 108);
            }

            Global.InitFormLanguage(this);
        }
               
        /// <summary>
        /// The buttons are tested in order and the first checked one wins; if none is checked,
        /// AlgorithmType keeps its earlier value.
        /// </summary>
        protected override void SetAlgorithmType_SaveTodlmsOper(DLMSOperator dlmsoper)
        {
            if (this.rb_Default.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_Default;
            }
            else if (this.rb_MD5.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_MD5;
            }
            else if (this.rb_SHA1.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_SHA1;
            }
            else if (this.rb_GMAC.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_GMAC;
            }
            else if (rb_SHA256.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_SHA256;
            }
            else if (this.rb_ECDSA.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = Melsazo.DLMS.AlgorithmTypeInHighSecurity.AT_ECDSA;
                // The key is loaded only when ECDSA is chosen, after the algorithm type is set, so
                // a failed load still leaves ECDSA selected.
                LoadSigningKey(dlmsoper);
            }
        }
        
        protected override void SetSecuritySuiteId_SaveToInifile(IniFile inifile)
        {
            // Both values are reset first, so suite 0 or no selection writes 0; with
            // rbSecuritySuiteId2 checked, 2 is written.
            Global.SecuritySuiteId = 0;
            Global.KeySetSubfield = 0;

            if (this.rbSecuritySuiteId1.Checked)
            {
                Global.SecuritySuiteId = 1;
            }
            else if (this.rbSecuritySuiteId2.Checked)
            {
                Global.SecuritySuiteId = 2;
            }
            inifile.WriteInteger(Global.SecuritySetupSec, "SecuritySuiteId", Global.SecuritySuiteId);
        }

        protected override void SetSecuritySuiteId_SaveTodlmsOper(DLMSOperator dlmsoper)
        {
            // rb_LN is tested before the suite buttons, so it forces 0x00 whatever suite is
            // chosen; otherwise the byte is 0x30 plus the suite number, for example suite 2 gives
            // 0x32, and with nothing checked the byte is left unchanged.
            if (this.rb_LN.Checked)                            //低安全时，通知方式Security Suite Id应该是0
            {
                dlmsoper.GetClassDLMS.SC_SecurityControl = 0x00;
            }
            else if (this.rbSecuritySuiteId0.Checked)
            {
                dlmsoper.GetClassDLMS.SC_SecurityControl = 0x30;
            }
            else if (this.rbSecuritySuiteId1.Checked)
            {
                dlmsoper.GetClassDLMS.SC_SecurityControl = 0x31;
            }
            else if (this.rbSecuritySuiteId2.Checked)
            {
                dlmsoper.GetClassDLMS.SC_SecurityControl = 0x32;
            }
        }

        protected override void GetSecuritySuiteId_FromInifile(IniFile inifile)
        {
            // Any stored value other than 1 or 2, including a missing key, selects suite 0.
            switch (inifile.ReadInteger(Global.SecuritySetupSec, "SecuritySuiteId", 0))
            {
                case 0:
                    this.rbSecuritySuiteId0.Checked = true;
                    break;
                case 1:
                    this.rbSecuritySuiteId1.Checked = true;
                    break;
                case 2:
                    this.rbSecuritySuiteId2.Checked = true;
                    break;
                default:
                    this.rbSecuritySuiteId0.Checked = true;
                    break;
            }
        }
      
        protected override void SystemTitleVisible()
        {
            pnl_SystemTitle.Visible = this.rb_GMAC.Checked || rb_SHA256.Checked || this.rb_ECDSA.Checked || this.rb_LNC.Checked;
        }
                
        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so picking another algorithm also runs
        /// this and resets the suite to 0 unless SHA-256 was picked.
        /// </summary>
        protected virtual void rb_ECDSA_CheckedChanged(object sender, EventArgs e)
        {
            btnECDSA_SigningKeySet.Enabled = this.rb_ECDSA.Checked;
            SecuritySuiteID_Changed();

            EnabledCallingAEQualifier();
        }

        /// <summary>
        /// Empty here; subclasses can override it to react to ECDSA being toggled.
        /// </summary>
        protected virtual void EnabledCallingAEQualifier()
        {
        }
       
        private void btnECDSA_SigningKeySet_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the form waits until the signing key form is closed.
            DigitalSigningKeyForm f = new DigitalSigningKeyForm(dlmsoper);
            f.ShowDialog();
        }

        /// <summary>
        /// Any exception from loading the key pair is shown as a message instead of being thrown to
        /// the caller.
        /// </summary>
        private void LoadSigningKey(DLMSOperator dlmsoper)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                dlmsoper.GetClassDLMS.KeyPair_Signing = Global.LoadECDSA_DigitalSigningKeyByUser();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
            }
        }

        private void CGIOptionHLS67Form_Load(object sender, EventArgs e)
        {
            // DesignMode is checked so the designer does not evaluate Global while the form is
            // being edited.
            if (!DesignMode)
            {
                if (Global.IsSMR5Version)
                {
                    this.rbSecuritySuiteId2.Visible = false;
                }
            }
        }

        private void rb_SHA256_CheckedChanged(object sender, EventArgs e)
        {
            SecuritySuiteID_Changed();
        }

        /// <summary>
        /// Because the three suite buttons share gbSecuritySuiteId, checking one clears the others.
        /// </summary>
        protected void SecuritySuiteID_Changed()
        {
            if (this.rb_SHA256.Checked || rb_ECDSA.Checked)
            {
                this.rbSecuritySuiteId1.Checked = true;
            }
            else
            {
                this.rbSecuritySuiteId0.Checked = true;
            }
        }

        #region 组件设计器生成的代码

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
                
        /// <summary>
        /// Repositions and resizes controls inherited from the base form, adds the SHA-256, ECDSA
        /// and signing key controls to gb_AlgorithmType, adds the suite group to the security tab,
        /// and wires the event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGIOptionHLS67Form));
            this.rb_SHA256 = new System.Windows.Forms.RadioButton();
            this.rb_ECDSA = new System.Windows.Forms.RadioButton();
            this.btnECDSA_SigningKeySet = new System.Windows.Forms.Button();
            this.gbSecuritySuiteId = new System.Windows.Forms.GroupBox();
            this.rbSecuritySuiteId2 = new System.Windows.Forms.RadioButton();
            this.rbSecuritySuiteId1 = new System.Windows.Forms.RadioButton();
            this.rbSecuritySuiteId0 = new System.Windows.Forms.RadioButton();
            this.gbAutoGetIP.SuspendLayout();
            this.tab_ByIECmanyFEPs.SuspendLayout();
            this.gb_ByIECmanyFEPs.SuspendLayout();
            this.tab_Ethernet.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tab_TCPIP.SuspendLayout();
            this.pnl_RefreshInterval.SuspendLayout();
            this.gb_calendar.SuspendLayout();
            this.pnl_DeviceToConn.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_ProfileType.SuspendLayout();
            this.pnl_SystemTitle.SuspendLayout();
            this.gb_AlgorithmType.SuspendLayout();
            this.tab_Security.SuspendLayout();
            this.gbApplicationcontextname.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.up_MasterAddr)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbCommunicationProfileType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbFEP_Info.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tab_HDLCwithIEC.SuspendLayout();
            this.tab_DirectHDLC.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gbSecuritySuiteId.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_ByIECmanyFEPs
            // 
            this.rb_ByIECmanyFEPs.Location = new System.Drawing.Point(447, 24);
            // 
            // gb_ByIECmanyFEPs
            // 
            this.gb_ByIECmanyFEPs.BackColor = System.Drawing.Color.White;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            // 
            // rb_Ethernet
            // 
            this.rb_Ethernet.Location = new System.Drawing.Point(392, 24);
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Size = new System.Drawing.Size(843, 54);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 426);
            this.panel1.Size = new System.Drawing.Size(596, 46);
            // 
            // btn_Close
            // 
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(143)))), ((int)(((byte)(250)))));
            this.btn_Close.Location = new System.Drawing.Point(535, 4);
            // 
            // btn_Set
            // 
            this.btn_Set.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(143)))), ((int)(((byte)(250)))));
            this.btn_Set.Location = new System.Drawing.Point(412, 4);
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(582, 57);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Location = new System.Drawing.Point(3, 334);
            this.pnl_DeviceToConn.Size = new System.Drawing.Size(582, 59);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(588, 398);
            // 
            // pnl_SystemTitle
            // 
            this.pnl_SystemTitle.Location = new System.Drawing.Point(94, 218);
            this.pnl_SystemTitle.Size = new System.Drawing.Size(556, 68);
            // 
            // gb_AlgorithmType
            // 
            this.gb_AlgorithmType.Controls.Add(this.btnECDSA_SigningKeySet);
            this.gb_AlgorithmType.Controls.Add(this.rb_ECDSA);
            this.gb_AlgorithmType.Controls.Add(this.rb_SHA256);
            this.gb_AlgorithmType.Location = new System.Drawing.Point(97, 102);
            this.gb_AlgorithmType.Size = new System.Drawing.Size(553, 102);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_Default, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_MD5, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_SHA1, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_GMAC, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_SHA256, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.rb_ECDSA, 0);
            this.gb_AlgorithmType.Controls.SetChildIndex(this.btnECDSA_SigningKeySet, 0);
            // 
            // tab_Security
            // 
            this.tab_Security.Controls.Add(this.gbSecuritySuiteId);
            this.tab_Security.Size = new System.Drawing.Size(588, 398);
            this.tab_Security.Controls.SetChildIndex(this.gb_AlgorithmType, 0);
            this.tab_Security.Controls.SetChildIndex(this.pnl_SystemTitle, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbApplicationcontextname, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbSecuritySuiteId, 0);
            // 
            // rb_GMAC
            // 
            this.rb_GMAC.Location = new System.Drawing.Point(9, 45);
            this.rb_GMAC.Size = new System.Drawing.Size(74, 19);
            this.rb_GMAC.Text = "(5)GMAC";
            // 
            // rb_SHA1
            // 
            this.rb_SHA1.Location = new System.Drawing.Point(318, 18);
            this.rb_SHA1.Size = new System.Drawing.Size(71, 19);
            this.rb_SHA1.Text = "(4)SHA1";
            // 
            // rb_MD5
            // 
            this.rb_MD5.Location = new System.Drawing.Point(155, 18);
            this.rb_MD5.Size = new System.Drawing.Size(65, 19);
            this.rb_MD5.Text = "(3)MD5";
            // 
            // rb_Default
            // 
            this.rb_Default.Location = new System.Drawing.Point(9, 18);
            this.rb_Default.Size = new System.Drawing.Size(79, 19);
            this.rb_Default.Text = "(2)Default";
            // 
            // gbApplicationcontextname
            // 
            this.gbApplicationcontextname.Location = new System.Drawing.Point(97, 15);
            this.gbApplicationcontextname.Size = new System.Drawing.Size(553, 78);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(555, 392);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Size = new System.Drawing.Size(582, 55);
            // 
            // rb_IEC
            // 
            this.rb_IEC.Location = new System.Drawing.Point(11, 24);
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.Location = new System.Drawing.Point(120, 24);
            // 
            // rb_TcpIp
            // 
            this.rb_TcpIp.Location = new System.Drawing.Point(255, 24);
            // 
            // hdlcServerAddrSize
            // 
            this.hdlcServerAddrSize.Location = new System.Drawing.Point(198, 27);
            // 
            // hdlcResponseTimeout
            // 
            this.hdlcResponseTimeout.Location = new System.Drawing.Point(448, 68);
            // 
            // hdlcInterFrameTimeout
            // 
            this.hdlcInterFrameTimeout.Location = new System.Drawing.Point(198, 68);
            // 
            // hdlcInactivityTimeout
            // 
            this.hdlcInactivityTimeout.Location = new System.Drawing.Point(448, 27);
            // 
            // ir_aarqMaxSize
            // 
            this.ir_aarqMaxSize.Location = new System.Drawing.Point(198, 108);
            // 
            // rb_LNC
            // 
            this.rb_LNC.Location = new System.Drawing.Point(66, 49);
            // 
            // rb_LN
            // 
            this.rb_LN.Location = new System.Drawing.Point(66, 20);
            // 
            // rb_pers
            // 
            this.rb_pers.Location = new System.Drawing.Point(255, 25);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(596, 426);
            // 
            // rb_SHA256
            // 
            this.rb_SHA256.AutoSize = true;
            this.rb_SHA256.Location = new System.Drawing.Point(155, 45);
            this.rb_SHA256.Name = "rb_SHA256";
            this.rb_SHA256.Size = new System.Drawing.Size(89, 19);
            this.rb_SHA256.TabIndex = 4;
            this.rb_SHA256.TabStop = true;
            this.rb_SHA256.Tag = "5";
            this.rb_SHA256.Text = "(6)SHA-256";
            this.rb_SHA256.UseVisualStyleBackColor = true;
            this.rb_SHA256.CheckedChanged += new System.EventHandler(this.rb_SHA256_CheckedChanged);
            // 
            // rb_ECDSA
            // 
            this.rb_ECDSA.AutoSize = true;
            this.rb_ECDSA.Location = new System.Drawing.Point(9, 74);
            this.rb_ECDSA.Name = "rb_ECDSA";
            this.rb_ECDSA.Size = new System.Drawing.Size(81, 19);
            this.rb_ECDSA.TabIndex = 5;
            this.rb_ECDSA.TabStop = true;
            this.rb_ECDSA.Tag = "6";
            this.rb_ECDSA.Text = "(7)ECDSA";
            this.rb_ECDSA.UseVisualStyleBackColor = true;
            this.rb_ECDSA.CheckedChanged += new System.EventHandler(this.rb_ECDSA_CheckedChanged);
            // 
            // btnECDSA_SigningKeySet
            // 
            this.btnECDSA_SigningKeySet.Enabled = false;
            this.btnECDSA_SigningKeySet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnECDSA_SigningKeySet.Location = new System.Drawing.Point(155, 70);
            this.btnECDSA_SigningKeySet.Name = "btnECDSA_SigningKeySet";
            this.btnECDSA_SigningKeySet.Size = new System.Drawing.Size(107, 27);
            this.btnECDSA_SigningKeySet.TabIndex = 6;
            this.btnECDSA_SigningKeySet.Text = "Set Signing Key";
            this.btnECDSA_SigningKeySet.UseVisualStyleBackColor = true;
            this.btnECDSA_SigningKeySet.Click += new System.EventHandler(this.btnECDSA_SigningKeySet_Click);
            // 
            // gbSecuritySuiteId
            // 
            this.gbSecuritySuiteId.Controls.Add(this.rbSecuritySuiteId2);
            this.gbSecuritySuiteId.Controls.Add(this.rbSecuritySuiteId1);
            this.gbSecuritySuiteId.Controls.Add(this.rbSecuritySuiteId0);
            this.gbSecuritySuiteId.Location = new System.Drawing.Point(94, 283);
            this.gbSecuritySuiteId.Name = "gbSecuritySuiteId";
            this.gbSecuritySuiteId.Size = new System.Drawing.Size(457, 41);
            this.gbSecuritySuiteId.TabIndex = 30;
            this.gbSecuritySuiteId.TabStop = false;
            this.gbSecuritySuiteId.Text = "Security Suite Id";
            // 
            // rbSecuritySuiteId2
            // 
            this.rbSecuritySuiteId2.AutoSize = true;
            this.rbSecuritySuiteId2.Location = new System.Drawing.Point(134, 17);
            this.rbSecuritySuiteId2.Name = "rbSecuritySuiteId2";
            this.rbSecuritySuiteId2.Size = new System.Drawing.Size(32, 19);
            this.rbSecuritySuiteId2.TabIndex = 2;
            this.rbSecuritySuiteId2.TabStop = true;
            this.rbSecuritySuiteId2.Text = "2";
            this.rbSecuritySuiteId2.UseVisualStyleBackColor = true;
            // 
            // rbSecuritySuiteId1
            // 
            this.rbSecuritySuiteId1.AutoSize = true;
            this.rbSecuritySuiteId1.Location = new System.Drawing.Point(73, 17);
            this.rbSecuritySuiteId1.Name = "rbSecuritySuiteId1";
            this.rbSecuritySuiteId1.Size = new System.Drawing.Size(32, 19);
            this.rbSecuritySuiteId1.TabIndex = 1;
            this.rbSecuritySuiteId1.TabStop = true;
            this.rbSecuritySuiteId1.Text = "1";
            this.rbSecuritySuiteId1.UseVisualStyleBackColor = true;
            // 
            // rbSecuritySuiteId0
            // 
            this.rbSecuritySuiteId0.AutoSize = true;
            this.rbSecuritySuiteId0.Location = new System.Drawing.Point(12, 17);
            this.rbSecuritySuiteId0.Name = "rbSecuritySuiteId0";
            this.rbSecuritySuiteId0.Size = new System.Drawing.Size(32, 19);
            this.rbSecuritySuiteId0.TabIndex = 0;
            this.rbSecuritySuiteId0.TabStop = true;
            this.rbSecuritySuiteId0.Text = "0";
            this.rbSecuritySuiteId0.UseVisualStyleBackColor = true;
            // 
            // CGIOptionHLS67Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 472);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CGIOptionHLS67Form";
            this.Load += new System.EventHandler(this.CGIOptionHLS67Form_Load);
            this.gbAutoGetIP.ResumeLayout(false);
            this.gbAutoGetIP.PerformLayout();
            this.tab_ByIECmanyFEPs.ResumeLayout(false);
            this.gb_ByIECmanyFEPs.ResumeLayout(false);
            this.gb_ByIECmanyFEPs.PerformLayout();
            this.tab_Ethernet.ResumeLayout(false);
            this.tab_Ethernet.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tab_TCPIP.ResumeLayout(false);
            this.pnl_RefreshInterval.ResumeLayout(false);
            this.pnl_RefreshInterval.PerformLayout();
            this.gb_calendar.ResumeLayout(false);
            this.gb_calendar.PerformLayout();
            this.pnl_DeviceToConn.ResumeLayout(false);
            this.pnl_DeviceToConn.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tc_ProfileType.ResumeLayout(false);
            this.pnl_SystemTitle.ResumeLayout(false);
            this.pnl_SystemTitle.PerformLayout();
            this.gb_AlgorithmType.ResumeLayout(false);
            this.gb_AlgorithmType.PerformLayout();
            this.tab_Security.ResumeLayout(false);
            this.gbApplicationcontextname.ResumeLayout(false);
            this.gbApplicationcontextname.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.up_MasterAddr)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbCommunicationProfileType.ResumeLayout(false);
            this.gbCommunicationProfileType.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbFEP_Info.ResumeLayout(false);
            this.gbFEP_Info.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tab_HDLCwithIEC.ResumeLayout(false);
            this.tab_DirectHDLC.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gbSecuritySuiteId.ResumeLayout(false);
            this.gbSecuritySuiteId.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

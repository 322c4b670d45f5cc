/*
 * A settings dialog, built on CGIOptionHLS67Form, that adds DLMS security-protection choices,
 * general block transfer, pre-established association, a calling-AE-qualifier field and extra
 * Ethernet options to the base form's tabs. It overrides base hooks in three ways.
 * GetSecuritySuiteId_FromInifile fills the controls from an ini file.
 * SetSecuritySuiteId_SaveToInifile copies the same controls into Global and writes them back.
 * SetSecuritySuiteId_SaveTodlmsOper pushes them into the DLMS operator's AARQ parameters and
 * security-control byte. The Load handler reshapes the layout from Global.ProjectVersion, the
 * language setting and the "OptionSettingParam" section of the config ini, and the Ethernet
 * overrides read and write the local port, UDP flags and version-specific message fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Adds controls to containers owned by the base form, such as tab_Security, tab_Ethernet and
    /// pnl_SystemTitle, and repositions several inherited controls, so base field names must stay
    /// in step with this class.
    /// </summary>
    public class CGIOptionHLS67_GeneralProtectionForm : CGIOptionHLS67Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The five radio buttons below share gbSecurityProtectionType as their parent, so WinForms
        /// lets only one be checked at a time; the Signing checkbox sits in the same group but is
        /// independent of them.
        /// </summary>
        public GroupBox gbSecurityProtectionType;
        public RadioButton rbGeneralProtection_GeneralCiphering;
        public RadioButton rbGeneralProtection_GeneralDedCiphering;
        public RadioButton rbGeneralProtection_GeneralGloCiphering;
        public RadioButton rbGeneralProtection_DedCiphering;
        public RadioButton rbGeneralProtection_GloCiphering;
      
        /// <summary>
        /// Read by both save paths and passed to ConformanceBlockForm, so the block-transfer state
        /// chosen here reaches the ini file, Global, the AARQ parameters and the conformance
        /// dialog.
        /// </summary>
        private CheckBox ckGBT;

        private Button btnSetDLMSConformanceblock;
        private CheckBox ckGeneralProtection_Signing;
        private TextBox tb_Ethernet_LocalPort;
        private Label lab_Ethernet_LocalPort;
        private Label lab_Ethernet_LocalPort_0Random;
        private TextBox txCallingAEQualifier;
        private Label lbCallingAEQualifier;
        /// <summary>
        /// Its state is cleared whenever General_Glo_Ciphering is deselected, and it adds bit 0x40
        /// to the security-control byte in FID2 builds.
        /// </summary>
        private CheckBox ckPreEstablished;
        private GroupBox gb_Ethernet_IPv6Protocol;
        private RadioButton rb_Ethernet_IPv6Protocol_UDP;
        private RadioButton rb_Ethernet_IPv6Protocol_TcpIP;
        private GroupBox gb_Ethernet_IPv4Protocol;
        private RadioButton rb_Ethernet_IPv4Protocol_UDP;
        private RadioButton rb_Ethernet_IPv4Protocol_TcpIP;
        /// <summary>
        /// These message fields and cb_Encrypt are shown, loaded and saved only when
        /// Global.ProjectVersion is "Cervantes".
        /// </summary>
        private Label lbl_Msg_Type;
        private TextBox tb_Msg_Type;
        private Label lbl_Msg_Code;
        private Label lbl_TransId;
        private TextBox tb_TransId;
        private Label lbl_Step;
        private TextBox tb_Step;
        private CheckBox cb_Encrypt;
        /// <summary>
        /// Shown only for project versions containing "Leo"; its checked state decides whether
        /// SaveCommProfileType writes anything.
        /// </summary>
        private CheckBox cbUsingHDLC;
   
        public CGIOptionHLS67_GeneralProtectionForm() { InitializeComponent(); }

        /// <summary>
        /// Same control setup as the parameterless constructor, with the operator handed to the
        /// base constructor.
        /// </summary>
        public CGIOptionHLS67_GeneralProtectionForm(BLL.DLMSOperator dlms)
            : base(dlms)
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// Keeps the protection-type group and cb_Encrypt mutually usable: with LNC checked the
        /// ciphering choices are enabled and cb_Encrypt is cleared and locked, so a tick left from
        /// before cannot be saved; otherwise the group is locked and cb_Encrypt becomes editable
        /// again.
        /// </summary>
        protected override void LNC_CheckedChanged()
        {
            if (rb_LNC.Checked)
            {
                gbSecurityProtectionType.Enabled = true;
                cb_Encrypt.Checked = false;
                cb_Encrypt.Enabled = false;
            }
            else
            {
                gbSecurityProtectionType.Enabled = false;
                cb_Encrypt.Enabled = true;
            }
        }

        /// <summary>
        /// Runs the base save first, then mirrors this form's controls into Global and writes them
        /// to the ini file. The protection type is stored as an integer: Glo or Ded ciphering gives
        /// 0, General_Glo 1, General_Ded 2, General_Ciphering 3. If no radio is checked, neither
        /// Global.GeneralProtectionType nor the ini key changes.
        /// </summary>
        protected override void SetSecuritySuiteId_SaveToInifile(BLL.IniFile inifile)
        {
            base.SetSecuritySuiteId_SaveToInifile(inifile);

            Global.bGeneral_block_transfer = ckGBT.Checked;
            Global.bPreEstablished = ckPreEstablished.Checked;

            // True for both Ded_Ciphering and General_Ded_Ciphering; when the stored type is 0,
            // this flag is the only thing that tells Ded_Ciphering apart from Glo_Ciphering on
            // reload.
            Global.bDedicatedKey = rbGeneralProtection_DedCiphering.Checked || rbGeneralProtection_GeneralDedCiphering.Checked;
        
            Global.IsGeneralSigning = ckGeneralProtection_Signing.Checked;

            inifile.WriteBool("DedicatedKey", "isDedicatedKey", Global.bDedicatedKey);
            inifile.WriteBool("DedicatedKey", "bPreEstablished", Global.bPreEstablished);
            inifile.WriteBool("DedicatedKey", "bGeneral_block_transfer", Global.bGeneral_block_transfer);
            inifile.WriteBool("GeneralProtection", "IsGeneralSigning", Global.IsGeneralSigning);
            // These integers must match the switch in GetSecuritySuiteId_FromInifile; for example,
            // checking General_Ded_Ciphering stores 2 here and isDedicatedKey true above.
            if (rbGeneralProtection_GloCiphering.Checked || rbGeneralProtection_DedCiphering.Checked)
            {
                Global.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_None;
                inifile.WriteInteger("GeneralProtection", "GeneralProtectionType", 0);
            }
            else if (rbGeneralProtection_GeneralGloCiphering.Checked)
            {
                Global.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Glo_Ciphering;
                inifile.WriteInteger("GeneralProtection", "GeneralProtectionType", 1);
            }
            else if (rbGeneralProtection_GeneralDedCiphering.Checked)
            {
                Global.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Ded_Ciphering;
                inifile.WriteInteger("GeneralProtection", "GeneralProtectionType", 2);
            }
            else if (rbGeneralProtection_GeneralCiphering.Checked)
            {
                Global.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Ciphering;
                inifile.WriteInteger("GeneralProtection", "GeneralProtectionType", 3);
            }

            Global.CallingAeQualifier = txCallingAEQualifier.Text;
            inifile.WriteString(Global.SecuritySetupSec, "CallingAeQualifier", Global.CallingAeQualifier);
        }

        /// <summary>
        /// Builds the security-control byte and copies the protection settings onto the operator's
        /// DLMS object. LN gives 0x00. Otherwise 0x30, 0x31 or 0x32 is used for suite 0, 1 or 2, so
        /// the low nibble carries the suite id. If no suite radio is checked, the previous byte is
        /// kept.
        /// </summary>
        protected override void SetSecuritySuiteId_SaveTodlmsOper(BLL.DLMSOperator dlmsoper)
        {
            if (rb_LN.Checked)
            {
                dlmsoper.GetClassDLMS.SC_SecurityControl = 0x00;
            }
            else
            {
                if (rbSecuritySuiteId0.Checked)
                {
                    dlmsoper.GetClassDLMS.SC_SecurityControl = 0x30;
                }
                else if (rbSecuritySuiteId1.Checked)
                {
                    dlmsoper.GetClassDLMS.SC_SecurityControl = 0x31;
                }
                else if (rbSecuritySuiteId2.Checked)
                {
                    dlmsoper.GetClassDLMS.SC_SecurityControl = 0x32;
                }
                // Only FID2 builds add bit 0x40 for a pre-established association; for example,
                // suite 1 with PreEstablished ticked gives 0x31 | 0x40 = 0x71. Because this is an
                // OR onto the value just set, it must stay after the suite selection.
                if (Global.ProjectVersion == "FID2")
                {
                    if (ckPreEstablished.Checked)
                    {
                        dlmsoper.GetClassDLMS.SC_SecurityControl |= 0x40;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.SC_SecurityControl |= 0x00;
                    }
                }
            }
            // These assignments run for both LN and LNC, so the block-transfer, pre-established
            // and key flags reach the operator even when the control byte is 0x00.
            dlmsoper.GetClassDLMS.communicationParameters.AARQParam.UsingGbtTrans = ckGBT.Checked;
            dlmsoper.GetClassDLMS.bPreEstablished = ckPreEstablished.Checked;
            dlmsoper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey = rbGeneralProtection_DedCiphering.Checked || rbGeneralProtection_GeneralDedCiphering.Checked;
       
            dlmsoper.GetClassDLMS.IsGeneralSigning = ckGeneralProtection_Signing.Checked;
            // Same mapping as the ini save, but it sets enum values directly; with no radio
            // checked, the operator's previous protection type stays.
            if (rbGeneralProtection_GloCiphering.Checked || rbGeneralProtection_DedCiphering.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_None;
            }
            else if (rbGeneralProtection_GeneralGloCiphering.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Glo_Ciphering;
            }

            else if (rbGeneralProtection_GeneralDedCiphering.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Ded_Ciphering;
            }
            else if (rbGeneralProtection_GeneralCiphering.Checked)
            {
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = Melsazo.DLMS.GeneralProtection.General_Ciphering;
            }
            // Trimmed here, while the ini save stores the text exactly as typed.
            dlmsoper.GetClassDLMS.communicationParameters.AARQParam.CallingAeQualifier = txCallingAEQualifier.Text.Trim();
        }

        /// <summary>
        /// Restores the suite, qualifier, block-transfer, pre-established, signing and
        /// protection-type controls from the ini file. Any suite id other than 1 or 2 selects suite
        /// 0.
        /// </summary>
        protected override void GetSecuritySuiteId_FromInifile(BLL.IniFile inifile)
        {
            int securitySuiteId = inifile.ReadInteger(Global.SecuritySetupSec, "SecuritySuiteId", 0);

            switch (securitySuiteId)
            {
                case 0:
                    rbSecuritySuiteId0.Checked = true;
                    break;
                case 1:
                    rbSecuritySuiteId1.Checked = true;
                    break;
                case 2:
                    rbSecuritySuiteId2.Checked = true;
                    break;
                default:
                    rbSecuritySuiteId0.Checked = true;
                    break;
            }
            txCallingAEQualifier.Text = inifile.ReadString(Global.SecuritySetupSec, "CallingAeQualifier", "");

            ckGBT.Checked = inifile.ReadBool("DedicatedKey", "bGeneral_block_transfer", false);
            ckPreEstablished.Checked = inifile.ReadBool("DedicatedKey", "bPreEstablished", false);
            
            bool isDedicatedKey = inifile.ReadBool("DedicatedKey", "isDedicatedKey", false);
          
            ckGeneralProtection_Signing.Checked = inifile.ReadBool("GeneralProtection", "IsGeneralSigning", false);
            // Types 0 and unknown values are resolved through isDedicatedKey; for example, type 0
            // with isDedicatedKey true checks Ded_Ciphering, and with it false checks
            // Glo_Ciphering.
            switch (inifile.ReadInteger("GeneralProtection", "GeneralProtectionType", 0))
            {
                case 0:
                    if (isDedicatedKey)
                    {
                        rbGeneralProtection_GloCiphering.Checked = false;
                        rbGeneralProtection_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbGeneralProtection_GloCiphering.Checked = true;
                        rbGeneralProtection_DedCiphering.Checked = false;
                    }
                    break;
                case 1:
                    rbGeneralProtection_GeneralGloCiphering.Checked = true;
                    break;
                case 2:
                    rbGeneralProtection_GeneralDedCiphering.Checked = true;
                    break;
                case 3:
                    rbGeneralProtection_GeneralCiphering.Checked = true;
                    break;
                default:
                    if (isDedicatedKey)
                    {
                        rbGeneralProtection_GloCiphering.Checked = false;
                        rbGeneralProtection_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbGeneralProtection_GloCiphering.Checked = true;
                        rbGeneralProtection_DedCiphering.Checked = false;
                    }
                    break;
            }
            
        }

        private void ckKeyAgreement_CheckedChanged(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// The second argument is true when one of the three General_* options is chosen, and the
        /// third carries the GBT tick; the dialog is modal, so this handler returns only after it
        /// closes.
        /// </summary>
        private void btnSetDLMSConformanceblock_Click(object sender, EventArgs e)
        {
            ConformanceBlockForm frm = new ConformanceBlockForm(this.dlmsoper, !(rbGeneralProtection_GloCiphering.Checked || rbGeneralProtection_DedCiphering.Checked), ckGBT.Checked);
            frm.ShowDialog();
        }

        #region IPv4 IPv6

        /// <summary>
        /// Calls the base loader first, then the Ethernet additions. Defaults are local port "0",
        /// IPv4 over TCP (isIPv4UDP false) and IPv6 over UDP (isIPv6UDP true). Each flag is read
        /// twice with the same default, so each radio pair always gets exactly one checked button.
        /// </summary>
        protected override void ShowEthernetParam(int index, BLL.IniFile inifile)
        {
            base.ShowEthernetParam(index, inifile);
            tb_Ethernet_LocalPort.Text = inifile.ReadString(Global.EthernetSec, "LocalPort", "0");
            rb_Ethernet_IPv4Protocol_TcpIP.Checked = !inifile.ReadBool(Global.EthernetSec, "isIPv4UDP", false);
            rb_Ethernet_IPv4Protocol_UDP.Checked = inifile.ReadBool(Global.EthernetSec, "isIPv4UDP", false);
            rb_Ethernet_IPv6Protocol_TcpIP.Checked = !inifile.ReadBool(Global.EthernetSec, "isIPv6UDP", true);
            rb_Ethernet_IPv6Protocol_UDP.Checked = inifile.ReadBool(Global.EthernetSec, "isIPv6UDP", true);

            // Outside "Cervantes" builds these text boxes keep their designer values "02", "2248"
            // and "0".
            if (Global.ProjectVersion == "Cervantes")
            {
                tb_Msg_Type.Text = inifile.ReadInteger(Global.EthernetSec, "MsgType", 2).ToString();
                tb_TransId.Text = inifile.ReadInteger(Global.EthernetSec, "TransId", 2248).ToString();
                tb_Step.Text = inifile.ReadInteger(Global.EthernetSec, "Step", 0).ToString();
                cb_Encrypt.Checked = inifile.ReadBool(Global.EthernetSec, "Encrypt", false);
            }
        }

        /// <summary>
        /// Writes ProfileType.Ethernet into the config ini only while the HDLC box is ticked; when
        /// it is unticked the stored profile type is left unchanged. The Load handler reads this
        /// value back for "Leo" builds.
        /// </summary>
        protected override void SaveCommProfileType()
        {
            if (cbUsingHDLC.Checked)
            {
                BLL.IniFile CTF_File = new BLL.IniFile(Global.ConfigIniFilePath);
                CTF_File.WriteInteger(Global.CommProfileType, "Value", (int)ProfileType.Ethernet);
            }
        }
        /// <summary>
        /// Runs the base writer first, then saves the local port and the UDP flags both to the ini
        /// file and to the operator's GPRS parameters. The port text counts as valid whenever
        /// int.TryParse accepts it, which includes a sign or surrounding spaces, and the ini file
        /// receives the text as typed.
        /// </summary>
        protected override void WriteOtherTab(BLL.IniFile inifile, BLL.DLMSOperator dlmsoper)
        {
            base.WriteOtherTab(inifile, dlmsoper);
            int localPort;
            bool portValid = int.TryParse(tb_Ethernet_LocalPort.Text, out localPort);
            if (portValid)
                inifile.WriteString(Global.EthernetSec, "LocalPort", tb_Ethernet_LocalPort.Text);
            inifile.WriteBool(Global.EthernetSec, "isIPv4UDP", rb_Ethernet_IPv4Protocol_UDP.Checked);
            inifile.WriteBool(Global.EthernetSec, "isIPv6UDP", rb_Ethernet_IPv6Protocol_UDP.Checked);

            // Empty or non-numeric text is neither stored nor used; the previous port stays. A
            // value of 0 is labelled as a random local port.
            if (portValid)
                dlmsoper.GetClassDLMS.communicationParameters.GprsParam.LocalPort = localPort;
            dlmsoper.GetClassDLMS.communicationParameters.GprsParam.isIPv4UDP = rb_Ethernet_IPv4Protocol_UDP.Checked;
            dlmsoper.GetClassDLMS.communicationParameters.GprsParam.isIPv6UDP = rb_Ethernet_IPv6Protocol_UDP.Checked;

            if (Global.ProjectVersion == "Cervantes")
            {
                // Empty or non-numeric text is not stored; that key keeps its previous value.
                int value;
                if (int.TryParse(tb_Msg_Type.Text, out value)) inifile.WriteInteger(Global.EthernetSec, "MsgType", value);
                if (int.TryParse(tb_TransId.Text, out value)) inifile.WriteInteger(Global.EthernetSec, "TransId", value);
                if (int.TryParse(tb_Step.Text, out value)) inifile.WriteInteger(Global.EthernetSec, "Step", value);
                inifile.WriteBool(Global.EthernetSec, "Encrypt", cb_Encrypt.Checked);
            }   
        }
        #endregion

        /// <summary>
        /// Enables the ECDSA signing-key button when either ECDSA or Signing is selected;
        /// ckGeneralProtection_Signing_CheckedChanged uses the same expression, so the button
        /// follows whichever control changes last.
        /// </summary>
        protected override void rb_ECDSA_CheckedChanged(object sender, EventArgs e)
        {
            btnECDSA_SigningKeySet.Enabled = rb_ECDSA.Checked || this.ckGeneralProtection_Signing.Checked;    
            SecuritySuiteID_Changed();
            EnabledCallingAEQualifier();
        }
        /// <summary>
        /// The qualifier is editable only with ECDSA selected; its text is still saved by both save
        /// methods whatever the algorithm.
        /// </summary>
        protected override void EnabledCallingAEQualifier()
        {
            txCallingAEQualifier.ReadOnly = !(rb_ECDSA.Checked);
        }



        /// <summary>
        /// Adjusts the form before it is first shown, in this order: Cervantes field visibility,
        /// Russian layout shifts, Leo comm-profile setup, and then either the Cetus02 fixed layout
        /// or the ini-driven layout. Translation runs last, so it applies to controls that have
        /// already been moved.
        /// </summary>
        private void CGIOptionHLS67_GeneralProtectionForm_Load(object sender, EventArgs e)
        {
            lbl_Msg_Type.Visible = Global.ProjectVersion == "Cervantes";
            tb_Msg_Type.Visible = Global.ProjectVersion == "Cervantes";
            lbl_TransId.Visible = Global.ProjectVersion == "Cervantes";
            tb_TransId.Visible = Global.ProjectVersion == "Cervantes";
            lbl_Step.Visible = Global.ProjectVersion == "Cervantes";
            tb_Step.Visible = Global.ProjectVersion == "Cervantes";
            cb_Encrypt.Visible = Global.ProjectVersion == "Cervantes";

            if (Global.IsUseLanguage && Global.LanguageType == "Russian")
            {
                // PreEstablished takes GBT's position when GBT is not visible, so no gap is left.
                if (!ckGBT.Visible)
                {
                    ckPreEstablished.Location = this.ckGBT.Location;
                }
                this.label22.Location = new Point(this.label22.Location.X, this.label22.Location.Y - 20);
                this.label32.Width += 100;
                this.tb_DHBaudRate.Location = new Point(this.tb_DHBaudRate.Location.X + 100, this.tb_DHBaudRate.Location.Y);
            }

            // Any version string containing "Leo" qualifies. The HDLC box starts ticked. A stored
            // Ethernet profile selects rb_Ethernet, DirectHDLC unticks the box, and any other
            // value, IEC by default, leaves it ticked.
            if (Global.ProjectVersion.Contains("Leo"))
            {
                cbUsingHDLC.Visible = true;
                cbUsingHDLC.Checked = true;

                BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
                int commProfileType = inifile.ReadInteger(Global.CommProfileType, "Value", (int)ProfileType.IEC);
                if (commProfileType == (int)ProfileType.Ethernet)
                {
                    rb_Ethernet.Checked = true;
                }
                else if (commProfileType == (int)ProfileType.DirectHDLC)
                {
                    cbUsingHDLC.Checked = false;
                }
            }
            // Keeps the ini reads and layout changes out of the designer.
            if (!this.DesignMode)
            {
                // Fixed layout: the IEC, FEP and many-FEP options are hidden, Meter, LNC and suite
                // 1 are forced, PreEstablished is hidden and cleared, and the rows below are moved
                // up 70 pixels with the form shrunk by the same amount.
                if (Global.IsCetus02VersionCustom)
                {
                    this.rb_IEC.Visible = false;
                    // The remaining option takes the hidden option's left edge, so the row has no
                    // gap.
                    this.rb_DirectHDLC.Left = rb_IEC.Left;

                    this.rb_TcpIp.Visible = false;
                    this.rb_Ethernet.Left = rb_TcpIp.Left;

                    this.rb_ByIECmanyFEPs.Visible = false;

                    rb_Meter.Checked = true;
                    this.gbConnectObject.Visible = false;
                    this.pnl_DeviceToConn.Visible = false;

                    rb_LNC.Checked = true;
                    gbApplicationcontextname.Visible = false;
                    gb_AlgorithmType.Top = this.gbApplicationcontextname.Top;
                    rb_Default.Visible = false;
                    rb_MD5.Visible = false;
                    rb_SHA1.Visible = false;
                    rb_GMAC.Visible = false;
                    // With the first algorithm row hidden, SHA256, ECDSA and the key button move
                    // up into it; the button sits 2 pixels higher so it lines up with the radios.
                    int algorithmTypeHeight = rb_Default.Top;
                    rb_SHA256.Top = algorithmTypeHeight;
                    rb_ECDSA.Top = algorithmTypeHeight;
                    btnECDSA_SigningKeySet.Top = algorithmTypeHeight - 2;
                    this.gb_AlgorithmType.Height = gbApplicationcontextname.Height + 5;

                    this.pnl_SystemTitle.Top = this.pnl_SystemTitle.Top - 70;
                    // The suite group is hidden after suite 1 is chosen, so while LNC stays
                    // checked SetSecuritySuiteId_SaveTodlmsOper produces 0x31 as the base byte.
                    rbSecuritySuiteId1.Checked = true;
                    gbSecuritySuiteId.Visible = false;
                    this.gbSecurityProtectionType.Top = gbSecurityProtectionType.Top - 70;
                    this.gbSecurityProtectionType.Left = this.gb_AlgorithmType.Left;
                    this.gbSecurityProtectionType.Width = this.gb_AlgorithmType.Width;

                    this.ckGBT.Top = this.ckGBT.Top - 70;
                    this.btnSetDLMSConformanceblock.Top = this.btnSetDLMSConformanceblock.Top - 70;
                    ckPreEstablished.Visible = false;
                    ckPreEstablished.Checked = false;
                    this.Height -= 70;
                }
                else
                {
                    InitComponentShow_Setting();
                    InitComponentShow_SecuritySetup();
                }

                Global.InitFormLanguage(this);
            }
        }
       

        /// <summary>
        /// Applies visibility flags from "OptionSettingParam" and stacks the security tab from top
        /// to bottom: algorithm group, system-title panel 8 pixels below, suite and protection
        /// groups 8 pixels below that, then GBT, PreEstablished and the conformance button under
        /// the protection group. Any exception ends the method quietly, and changes already applied
        /// stay in place.
        /// </summary>
        private void InitComponentShow_SecuritySetup()
        {
            string optionSettingParamSec = "OptionSettingParam";
            BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                bool isVisible_rb1 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS2_Default", true);
                this.rb_Default.Visible = isVisible_rb1;

                bool isVisible_rb2 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS3_MD5", true);
                this.rb_MD5.Visible = isVisible_rb2;

                bool isVisible_rb3 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS4_SHA1", true);
                this.rb_SHA1.Visible = isVisible_rb3;

                bool isVisible_rb4 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS5_GMAC", true);
                this.rb_GMAC.Visible = isVisible_rb4;

                bool isVisible_rb5 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS6_SHA256", false);
                this.rb_SHA256.Visible = isVisible_rb5;

                bool isVisible_rb6 = inifile.ReadBool(optionSettingParamSec, "IsVisible_HLS7_ECDSA", false);
                // The ECDSA radio and its key button share one flag, so the button is never shown
                // without the radio.
                this.rb_ECDSA.Visible = this.btnECDSA_SigningKeySet.Visible = isVisible_rb6;

                bool isVisible_gb_AlgorithmType = isVisible_rb1 || isVisible_rb2 || isVisible_rb3 || isVisible_rb4;
                bool isVisible_gb_AlgorithmType_Line2 = isVisible_rb5 || isVisible_rb6;
                this.gb_AlgorithmType.Visible = isVisible_gb_AlgorithmType || isVisible_gb_AlgorithmType_Line2;
                // Each visible row adds 30 pixels to a 12-pixel base: both rows give 72, only
                // SHA256 and ECDSA give 42, and no visible rows give 12 with the group hidden.
                this.gb_AlgorithmType.Height = 12 + (isVisible_gb_AlgorithmType ? 30 : 0) + (isVisible_gb_AlgorithmType_Line2 ? 30 : 0);

                bool isVisible_gb_AlgorithmType_Line1 = isVisible_gb_AlgorithmType;
                if (!isVisible_gb_AlgorithmType_Line1 && isVisible_gb_AlgorithmType_Line2)
                {
                    int algorithmTypeHeight = rb_Default.Top;
                    rb_SHA256.Top = algorithmTypeHeight;
                    rb_ECDSA.Top = algorithmTypeHeight;
                    btnECDSA_SigningKeySet.Top = algorithmTypeHeight - 2;
                }

                bool isVisible_rb_CallingAEQualifier = inifile.ReadBool(optionSettingParamSec, "IsVisible_CallingAEQualifier", false);
                this.lbCallingAEQualifier.Visible = this.txCallingAEQualifier.Visible = isVisible_rb_CallingAEQualifier;

                // With the qualifier visible the panel is 65 pixels tall, otherwise 35. For
                // example, an algorithm group at top 60 with height 72 puts the panel's top at
                // 140.
                this.pnl_SystemTitle.Height = isVisible_rb_CallingAEQualifier ? 65 : 35;
                pnl_SystemTitle.Top = gb_AlgorithmType.Top + gb_AlgorithmType.Height + 8;
                bool isVisible_SuiteId = inifile.ReadBool(optionSettingParamSec, "IsVisible_SuiteId", false);
                this.gbSecuritySuiteId.Visible = isVisible_SuiteId;
                // With the suite group hidden, Default_SuiteId selects the suite silently, and any
                // value other than 1 or 2 selects suite 0.
                if (!isVisible_SuiteId)
                {
                    int defaultSuiteId = inifile.ReadInteger(optionSettingParamSec, "Default_SuiteId", 0);
                    switch (defaultSuiteId)
                    {
                        case 0:
                            rbSecuritySuiteId0.Checked = true;
                            break;
                        case 1:
                            rbSecuritySuiteId1.Checked = true;
                            break;
                        case 2:
                            rbSecuritySuiteId2.Checked = true;
                            break;
                        default:
                            rbSecuritySuiteId0.Checked = true;
                            break;
                    }
                }
                // ORs all six protection flags, so the group is hidden only when every radio and
                // the Signing box are hidden.
                bool isVisible_rb0 = false;
                bool isVisible_rb1_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_GloCiphering", true);
                this.rbGeneralProtection_GloCiphering.Visible = isVisible_rb1_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_rb1_more;


                bool isVisible_rb2_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_DedCiphering", true);
                this.rbGeneralProtection_DedCiphering.Visible = isVisible_rb2_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_rb2_more;


                bool isVisible_rb3_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_GeneralGloCiphering", true);
                this.rbGeneralProtection_GeneralGloCiphering.Visible = isVisible_rb3_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_rb3_more;
             

                bool isVisible_rb4_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_GeneralDedCiphering", true);
                this.rbGeneralProtection_GeneralDedCiphering.Visible = isVisible_rb4_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_rb4_more;
            

                bool isVisible_rb5_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_GeneralCiphering", true);
                this.rbGeneralProtection_GeneralCiphering.Visible = isVisible_rb5_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_rb5_more;
             

                bool isVisible_ck1_more = inifile.ReadBool(optionSettingParamSec, "IsVisible_GeneralProtection_Signing", true);
                this.ckGeneralProtection_Signing.Visible = isVisible_ck1_more;
                isVisible_rb0 = isVisible_rb0 || isVisible_ck1_more;
          

                this.gbSecurityProtectionType.Visible = isVisible_rb0;
                gbSecurityProtectionType.Top = pnl_SystemTitle.Top + pnl_SystemTitle.Height + 8;
                gbSecuritySuiteId.Top = pnl_SystemTitle.Top + pnl_SystemTitle.Height + 8;
                // Without the suite group beside it, the protection group takes the algorithm
                // group's left edge and width.
                if (!isVisible_SuiteId)
                {
                    this.gbSecurityProtectionType.Left = this.gb_AlgorithmType.Left;
                    this.gbSecurityProtectionType.Width = this.gb_AlgorithmType.Width;
                }

                bool isVisible_ckGBT = inifile.ReadBool(optionSettingParamSec, "IsVisible_GBT", true);
                this.ckGBT.Visible = isVisible_ckGBT;

                if (isVisible_ckGBT)
                {
                    // GBT and PreEstablished get the same top, 10 pixels under the protection
                    // group; their designer x positions, 32 and 175, keep them side by side.
                    this.ckGBT.Top = gbSecurityProtectionType.Top + gbSecurityProtectionType.Height + 10;
                }
                bool isVisible_ckPreEstablished = inifile.ReadBool(optionSettingParamSec, "IsVisible_PreEstablished", false);
                this.ckPreEstablished.Visible = isVisible_ckPreEstablished;

                if (isVisible_ckPreEstablished)
                {
                    this.ckPreEstablished.Top = gbSecurityProtectionType.Top + gbSecurityProtectionType.Height + 10;
                }

                bool isVisible_btnSetDLMSConformanceblock = inifile.ReadBool(optionSettingParamSec, "IsVisible_SetDLMSConformanceblock", true);
                this.btnSetDLMSConformanceblock.Visible = isVisible_btnSetDLMSConformanceblock;

                if (isVisible_btnSetDLMSConformanceblock)
                {
                    // The button sits 3 pixels under the group rather than 10; it is 33 pixels
                    // tall against the checkboxes' 19, which puts the three controls roughly on
                    // one row.
                    this.btnSetDLMSConformanceblock.Top = gbSecurityProtectionType.Top + gbSecurityProtectionType.Height + 3;
                }
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Sets which communication types and connection objects are visible, and picks defaults
        /// from the ini file when their groups are hidden. Exceptions are swallowed the same way as
        /// in InitComponentShow_SecuritySetup.
        /// </summary>
        private void InitComponentShow_Setting()
        {
            string optionSettingParamSec = "OptionSettingParam";
            BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                bool isVisible_rb_1 = inifile.ReadBool(optionSettingParamSec, "IsVisible_CommType_IEC", true);
                this.rb_IEC.Visible = isVisible_rb_1;

                bool isVisible_rb_2 = inifile.ReadBool(optionSettingParamSec, "IsVisible_CommType_HDLC", true);
                this.rb_DirectHDLC.Visible = isVisible_rb_2;

                bool isVisible_rb_3 = inifile.ReadBool(optionSettingParamSec, "IsVisible_CommType_FEP", true);
                this.rb_TcpIp.Visible = isVisible_rb_3;

                bool isVisible_rb_4 = inifile.ReadBool(optionSettingParamSec, "IsVisible_CommType_IP", true);
                this.rb_Ethernet.Visible = isVisible_rb_4;

                bool isVisible_rb_5 = inifile.ReadBool(optionSettingParamSec, "IsVisible_CommType_FEPmany", true);
                this.rb_ByIECmanyFEPs.Visible = isVisible_rb_5;

                bool isVisible_gb_CommProfileType = inifile.ReadBool(optionSettingParamSec, "isVisible_CommType", true);
                this.gbCommunicationProfileType.Visible = isVisible_gb_CommProfileType;

                bool isVisible_gb_FEP_Info = inifile.ReadBool(optionSettingParamSec, "IsCanEdit_CommType_FEP", true);
                this.gbFEP_Info.Enabled = isVisible_gb_FEP_Info;

                if (!isVisible_gb_CommProfileType)
                {
                    // Only the first two lower-case characters count, so "HDLC" gives "hd". Text
                    // shorter than two characters, including the empty default, makes Substring
                    // throw, and the catch below then ends the method before the connection-object
                    // settings.
                    string commTypeStr = inifile.ReadString(optionSettingParamSec, "Default_CommType", "").Trim().ToLower().Substring(0, 2);
                    switch (commTypeStr)
                    {
                        case "ie":
                            rb_IEC.Checked = true;
                            break;
                        case "hd":
                            rb_DirectHDLC.Checked = true;
                            break;
                        case "fe":
                            rb_TcpIp.Checked = true;
                            break;
                        case "ip":
                            rb_Ethernet.Checked = true;
                            break;
                        default:
                            break;
                    }
                    // With the profile-type group hidden, the tab control moves to 30 pixels above
                    // that group's top.
                    tc_ProfileType.Top = gbCommunicationProfileType.Top - 30;
                }
                bool isVisible_rb_meter = inifile.ReadBool(optionSettingParamSec, "IsVisible_ConnObj_Meter", true);
                this.rb_Meter.Visible = isVisible_rb_meter;

                bool isVisible_rb_plc = inifile.ReadBool(optionSettingParamSec, "IsVisible_ConnObj_PLC", true);
                this.rb_PLC.Visible = isVisible_rb_plc;

                bool isVisible_rb_gprs = inifile.ReadBool(optionSettingParamSec, "IsVisible_ConnObj_GPRS", true);
                this.rb_GPRS.Visible = isVisible_rb_gprs;


                // The connection group and the device panel share one flag.
                bool isVisible_gb_ConnectObject = inifile.ReadBool(optionSettingParamSec, "isVisible_ConnObj", true);
                this.gbConnectObject.Visible = isVisible_gb_ConnectObject;
                this.pnl_DeviceToConn.Visible = isVisible_gb_ConnectObject;

                // Runs whether or not the group is visible; as above, a value shorter than two
                // characters throws and ends the method in the catch.
                string connObjStr = inifile.ReadString(optionSettingParamSec, "Default_ConnObj", "").Trim().ToLower().Substring(0, 2);
                switch (connObjStr)
                {
                    case "me":
                        rb_Meter.Checked = true;
                        break;
                    case "pl":
                        rb_PLC.Checked = true;
                        break;
                    case "gp":
                        rb_GPRS.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception)
            {
                return;
            }
            finally
            {
                inifile = null;
            }
        }

        private void ckPreEstablished_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaving General_Glo_Ciphering clears PreEstablished. This handler is wired only to that
        /// radio, so moving between the other options never touches PreEstablished.
        /// </summary>
        private void rbGeneralProtection_GeneralGloCiphering_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbGeneralProtection_GeneralGloCiphering.Checked)
            {
                ckPreEstablished.Checked = false;
            }
        }

        private void ckGeneralProtection_Signing_CheckedChanged(object sender, EventArgs e)
        {
            btnECDSA_SigningKeySet.Enabled = rb_ECDSA.Checked || this.ckGeneralProtection_Signing.Checked;    
        }

        /// <summary>
        /// Disposes the container if one was created, then lets the base form release its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It creates the controls this class declares, repositions inherited
        /// controls, puts the new controls into base containers and wires the event handlers.
        /// Layout is suspended on every touched container until all properties are set, then
        /// resumed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGIOptionHLS67_GeneralProtectionForm));
            this.gbSecurityProtectionType = new GroupBox();
            this.ckGeneralProtection_Signing = new CheckBox();
            this.rbGeneralProtection_GeneralCiphering = new RadioButton();
            this.rbGeneralProtection_GeneralDedCiphering = new RadioButton();
            this.rbGeneralProtection_GeneralGloCiphering = new RadioButton();
            this.rbGeneralProtection_DedCiphering = new RadioButton();
            this.rbGeneralProtection_GloCiphering = new RadioButton();
            this.ckGBT = new CheckBox();
            this.btnSetDLMSConformanceblock = new Button();
            this.lab_Ethernet_LocalPort = new Label();
            this.tb_Ethernet_LocalPort = new TextBox();
            this.lab_Ethernet_LocalPort_0Random = new Label();
            this.lbCallingAEQualifier = new Label();
            this.txCallingAEQualifier = new TextBox();
            this.ckPreEstablished = new CheckBox();
            this.gb_Ethernet_IPv4Protocol = new GroupBox();
            this.rb_Ethernet_IPv4Protocol_UDP = new RadioButton();
            this.rb_Ethernet_IPv4Protocol_TcpIP = new RadioButton();
            this.gb_Ethernet_IPv6Protocol = new GroupBox();
            this.rb_Ethernet_IPv6Protocol_UDP = new RadioButton();
            this.rb_Ethernet_IPv6Protocol_TcpIP = new RadioButton();
            this.lbl_Msg_Type = new Label();
            this.tb_Msg_Type = new TextBox();
            this.lbl_Msg_Code = new Label();
            this.lbl_TransId = new Label();
            this.tb_TransId = new TextBox();
            this.lbl_Step = new Label();
            this.tb_Step = new TextBox();
            this.cb_Encrypt = new CheckBox();
            this.cbUsingHDLC = new CheckBox();
            this.gbSecuritySuiteId.SuspendLayout();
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
            this.gbSecurityProtectionType.SuspendLayout();
            this.gb_Ethernet_IPv4Protocol.SuspendLayout();
            this.gb_Ethernet_IPv6Protocol.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSecuritySuiteId
            // 
            this.gbSecuritySuiteId.Location = new Point(32, 208);
            this.gbSecuritySuiteId.Size = new Size(62, 97);
            this.gbSecuritySuiteId.Text = "Suite Id";
            // 
            // rbSecuritySuiteId2
            // 
            this.rbSecuritySuiteId2.Location = new Point(12, 70);
            this.rbSecuritySuiteId2.Visible = false;
            // 
            // rbSecuritySuiteId1
            // 
            this.rbSecuritySuiteId1.Location = new Point(12, 43);
            // 
            // rbSecuritySuiteId0
            // 
            this.rbSecuritySuiteId0.Location = new Point(12, 16);
            // 
            // rb_ECDSA
            // 
            this.rb_ECDSA.Location = new Point(176, 46);
            // 
            // rb_SHA256
            // 
            this.rb_SHA256.Location = new Point(9, 46);
            // 
            // btnECDSA_SigningKeySet
            // 
            this.btnECDSA_SigningKeySet.Location = new Point(311, 42);
            // 
            // lab_Ethernet_ClientMaxReceivePDUSize
            // 
            this.lab_Ethernet_ClientMaxReceivePDUSize.Location = new Point(20, 43);
            // 
            // tb_Ethernet_ClientMaxReceivePDUSize
            // 
            this.tb_Ethernet_ClientMaxReceivePDUSize.Location = new Point(247, 40);
            // 
            // gbAutoGetIP
            // 
            this.gbAutoGetIP.Location = new Point(28, 140);
            // 
            // tab_Ethernet
            // 
            this.tab_Ethernet.BackColor = Color.White;
            this.tab_Ethernet.Controls.Add(this.cbUsingHDLC);
            this.tab_Ethernet.Controls.Add(this.gb_Ethernet_IPv6Protocol);
            this.tab_Ethernet.Controls.Add(this.gb_Ethernet_IPv4Protocol);
            this.tab_Ethernet.Controls.Add(this.lab_Ethernet_LocalPort_0Random);
            this.tab_Ethernet.Controls.Add(this.tb_Ethernet_LocalPort);
            this.tab_Ethernet.Controls.Add(this.lab_Ethernet_LocalPort);
            this.tab_Ethernet.Controls.Add(this.lbl_Msg_Type);
            this.tab_Ethernet.Controls.Add(this.lbl_Msg_Code);
            this.tab_Ethernet.Controls.Add(this.lbl_Step);
            this.tab_Ethernet.Controls.Add(this.lbl_TransId);
            this.tab_Ethernet.Controls.Add(this.tb_Msg_Type);
            this.tab_Ethernet.Controls.Add(this.tb_Step);
            this.tab_Ethernet.Controls.Add(this.tb_TransId);
            this.tab_Ethernet.Controls.Add(this.cb_Encrypt);
            this.tab_Ethernet.UseVisualStyleBackColor = false;
            this.tab_Ethernet.Controls.SetChildIndex(this.cb_Encrypt, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_TransId, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_Step, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_Msg_Type, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lbl_TransId, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lbl_Step, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lbl_Msg_Code, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lbl_Msg_Type, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.gbAutoGetIP, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_Ethernet_ClientMaxReceivePDUSize, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_Ethernet_ClientMaxReceivePDUSize, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_RespTimeOut, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_RespTimeOut, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.label34, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_Ethernet_LocalPort, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_Ethernet_LocalPort, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_Ethernet_LocalPort_0Random, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.gb_Ethernet_IPv4Protocol, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.gb_Ethernet_IPv6Protocol, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.cbUsingHDLC, 0);
            // 
            // tb_RespTimeOut
            // 
            this.tb_RespTimeOut.Location = new Point(247, 11);
            // 
            // lab_RespTimeOut
            // 
            this.lab_RespTimeOut.Location = new Point(20, 14);
            // 
            // label34
            // 
            this.label34.Location = new Point(20, 14);
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Size = new Size(528, 54);
            // 
            // panel1
            // 
            this.panel1.Size = new Size(547, 46);
            // 
            // btn_Close
            // 
            this.btn_Close.FlatAppearance.BorderColor = Color.FromArgb(46, 143, 250);
            this.btn_Close.Location = new Point(429, 4);
            // 
            // btn_Set
            // 
            this.btn_Set.FlatAppearance.BorderColor = Color.FromArgb(46, 143, 250);
            this.btn_Set.Location = new Point(312, 4);
            // 
            // label12
            // 
            this.label12.Location = new Point(291, 71);
            // 
            // label14
            // 
            this.label14.Location = new Point(291, 30);
            // 
            // label25
            // 
            this.label25.Location = new Point(278, 71);
            // 
            // label29
            // 
            this.label29.Location = new Point(278, 30);
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new Size(533, 57);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Size = new Size(533, 59);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new Size(539, 398);
            // 
            // label33
            // 
            this.label33.Location = new Point(3, 10);
            // 
            // pnl_SystemTitle
            // 
            this.pnl_SystemTitle.BorderStyle = BorderStyle.FixedSingle;
            this.pnl_SystemTitle.Controls.Add(this.txCallingAEQualifier);
            this.pnl_SystemTitle.Controls.Add(this.lbCallingAEQualifier);
            this.pnl_SystemTitle.Location = new Point(32, 137);
            this.pnl_SystemTitle.Size = new Size(482, 65);
            this.pnl_SystemTitle.Controls.SetChildIndex(this.tb_sysytemTitle, 0);
            this.pnl_SystemTitle.Controls.SetChildIndex(this.label33, 0);
            this.pnl_SystemTitle.Controls.SetChildIndex(this.lbCallingAEQualifier, 0);
            this.pnl_SystemTitle.Controls.SetChildIndex(this.txCallingAEQualifier, 0);
            // 
            // gb_AlgorithmType
            // 
            this.gb_AlgorithmType.Location = new Point(32, 60);
            this.gb_AlgorithmType.Size = new Size(482, 73);
            // 
            // tab_Security
            // 
            this.tab_Security.Controls.Add(this.ckPreEstablished);
            this.tab_Security.Controls.Add(this.btnSetDLMSConformanceblock);
            this.tab_Security.Controls.Add(this.ckGBT);
            this.tab_Security.Controls.Add(this.gbSecurityProtectionType);
            this.tab_Security.Size = new Size(539, 398);
            this.tab_Security.Controls.SetChildIndex(this.gbSecurityProtectionType, 0);
            this.tab_Security.Controls.SetChildIndex(this.ckGBT, 0);
            this.tab_Security.Controls.SetChildIndex(this.btnSetDLMSConformanceblock, 0);
            this.tab_Security.Controls.SetChildIndex(this.gb_AlgorithmType, 0);
            this.tab_Security.Controls.SetChildIndex(this.pnl_SystemTitle, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbApplicationcontextname, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbSecuritySuiteId, 0);
            this.tab_Security.Controls.SetChildIndex(this.ckPreEstablished, 0);
            // 
            // rb_GMAC
            // 
            this.rb_GMAC.Location = new Point(330, 18);
            // 
            // rb_SHA1
            // 
            this.rb_SHA1.Location = new Point(332, 18);
            // 
            // rb_MD5
            // 
            this.rb_MD5.Location = new Point(176, 18);
            // 
            // gbApplicationcontextname
            // 
            this.gbApplicationcontextname.Location = new Point(32, 16);
            this.gbApplicationcontextname.Size = new Size(482, 42);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new Size(588, 398);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Size = new Size(533, 55);
            // 
            // hdlcBaudrate
            // 
            this.hdlcBaudrate.Location = new Point(371, 16);
            // 
            // label2
            // 
            this.label2.Size = new Size(65, 15);
            // 
            // label1
            // 
            this.label1.Location = new Point(26, 19);
            // 
            // tb_DHBaudRate
            // 
            this.tb_DHBaudRate.Location = new Point(336, 16);
            // 
            // ck_Echoing
            // 
            this.ck_Echoing.Location = new Point(446, 16);
            // 
            // ck_Echoing_DH
            // 
            this.ck_Echoing_DH.Location = new Point(448, 19);
            // 
            // hdlcServerAddrSize
            // 
            this.hdlcServerAddrSize.Location = new Point(207, 27);
            // 
            // hdlcInterFrameTimeout
            // 
            this.hdlcInterFrameTimeout.Location = new Point(207, 68);
            // 
            // ir_aarqMaxSize
            // 
            this.ir_aarqMaxSize.Location = new Point(207, 108);
            // 
            // ir_aarqMaxSize_DH
            // 
            this.ir_aarqMaxSize_DH.Location = new Point(190, 108);
            // 
            // hdlcServerAddrSize_DH
            // 
            this.hdlcServerAddrSize_DH.Location = new Point(190, 27);
            // 
            // hdlcResponseTimeout_DH
            // 
            this.hdlcResponseTimeout_DH.Location = new Point(448, 68);
            // 
            // hdlcInterFrameTimeout_DH
            // 
            this.hdlcInterFrameTimeout_DH.Location = new Point(190, 68);
            // 
            // hdlcInactivityTimeout_DH
            // 
            this.hdlcInactivityTimeout_DH.Location = new Point(448, 27);
            // 
            // tb_sysytemTitle
            // 
            this.tb_sysytemTitle.Location = new Point(142, 7);
            this.tb_sysytemTitle.Size = new Size(310, 21);
            // 
            // rb_LNC
            // 
            this.rb_LNC.Location = new Point(243, 17);
            // 
            // rb_LN
            // 
            this.rb_LN.Location = new Point(7, 17);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new Size(547, 426);
            // 
            // gbSecurityProtectionType
            // 
            this.gbSecurityProtectionType.Controls.Add(this.ckGeneralProtection_Signing);
            this.gbSecurityProtectionType.Controls.Add(this.rbGeneralProtection_GeneralCiphering);
            this.gbSecurityProtectionType.Controls.Add(this.rbGeneralProtection_GeneralDedCiphering);
            this.gbSecurityProtectionType.Controls.Add(this.rbGeneralProtection_GeneralGloCiphering);
            this.gbSecurityProtectionType.Controls.Add(this.rbGeneralProtection_DedCiphering);
            this.gbSecurityProtectionType.Controls.Add(this.rbGeneralProtection_GloCiphering);
            this.gbSecurityProtectionType.Location = new Point(100, 208);
            this.gbSecurityProtectionType.Name = "gbSecurityProtectionType";
            this.gbSecurityProtectionType.Size = new Size(414, 97);
            this.gbSecurityProtectionType.TabIndex = 31;
            this.gbSecurityProtectionType.TabStop = false;
            this.gbSecurityProtectionType.Text = "Security Protection Type";
            // 
            // ckGeneralProtection_Signing
            // 
            this.ckGeneralProtection_Signing.AutoSize = true;
            this.ckGeneralProtection_Signing.Location = new Point(206, 71);
            this.ckGeneralProtection_Signing.Name = "ckGeneralProtection_Signing";
            this.ckGeneralProtection_Signing.Size = new Size(68, 19);
            this.ckGeneralProtection_Signing.TabIndex = 34;
            this.ckGeneralProtection_Signing.Text = "Signing";
            this.ckGeneralProtection_Signing.UseVisualStyleBackColor = true;
            this.ckGeneralProtection_Signing.CheckedChanged += new EventHandler(this.ckGeneralProtection_Signing_CheckedChanged);
            // 
            // rbGeneralProtection_GeneralCiphering
            // 
            this.rbGeneralProtection_GeneralCiphering.AutoSize = true;
            this.rbGeneralProtection_GeneralCiphering.Location = new Point(7, 70);
            this.rbGeneralProtection_GeneralCiphering.Name = "rbGeneralProtection_GeneralCiphering";
            this.rbGeneralProtection_GeneralCiphering.Size = new Size(130, 19);
            this.rbGeneralProtection_GeneralCiphering.TabIndex = 4;
            this.rbGeneralProtection_GeneralCiphering.TabStop = true;
            this.rbGeneralProtection_GeneralCiphering.Text = "General_Ciphering";
            this.rbGeneralProtection_GeneralCiphering.UseVisualStyleBackColor = true;
            // 
            // rbGeneralProtection_GeneralDedCiphering
            // 
            this.rbGeneralProtection_GeneralDedCiphering.AutoSize = true;
            this.rbGeneralProtection_GeneralDedCiphering.Location = new Point(206, 43);
            this.rbGeneralProtection_GeneralDedCiphering.Name = "rbGeneralProtection_GeneralDedCiphering";
            this.rbGeneralProtection_GeneralDedCiphering.Size = new Size(160, 19);
            this.rbGeneralProtection_GeneralDedCiphering.TabIndex = 3;
            this.rbGeneralProtection_GeneralDedCiphering.TabStop = true;
            this.rbGeneralProtection_GeneralDedCiphering.Text = "General_Ded_Ciphering";
            this.rbGeneralProtection_GeneralDedCiphering.UseVisualStyleBackColor = true;
            // 
            // rbGeneralProtection_GeneralGloCiphering
            // 
            this.rbGeneralProtection_GeneralGloCiphering.AutoSize = true;
            this.rbGeneralProtection_GeneralGloCiphering.Location = new Point(7, 43);
            this.rbGeneralProtection_GeneralGloCiphering.Name = "rbGeneralProtection_GeneralGloCiphering";
            this.rbGeneralProtection_GeneralGloCiphering.Size = new Size(156, 19);
            this.rbGeneralProtection_GeneralGloCiphering.TabIndex = 2;
            this.rbGeneralProtection_GeneralGloCiphering.TabStop = true;
            this.rbGeneralProtection_GeneralGloCiphering.Text = "General_Glo_Ciphering";
            this.rbGeneralProtection_GeneralGloCiphering.UseVisualStyleBackColor = true;
            this.rbGeneralProtection_GeneralGloCiphering.CheckedChanged += new EventHandler(this.rbGeneralProtection_GeneralGloCiphering_CheckedChanged);
            // 
            // rbGeneralProtection_DedCiphering
            // 
            this.rbGeneralProtection_DedCiphering.AutoSize = true;
            this.rbGeneralProtection_DedCiphering.Location = new Point(206, 16);
            this.rbGeneralProtection_DedCiphering.Name = "rbGeneralProtection_DedCiphering";
            this.rbGeneralProtection_DedCiphering.Size = new Size(109, 19);
            this.rbGeneralProtection_DedCiphering.TabIndex = 1;
            this.rbGeneralProtection_DedCiphering.TabStop = true;
            this.rbGeneralProtection_DedCiphering.Text = "Ded_Ciphering";
            this.rbGeneralProtection_DedCiphering.UseVisualStyleBackColor = true;
            // 
            // rbGeneralProtection_GloCiphering
            // 
            this.rbGeneralProtection_GloCiphering.AutoSize = true;
            this.rbGeneralProtection_GloCiphering.Location = new Point(7, 16);
            this.rbGeneralProtection_GloCiphering.Name = "rbGeneralProtection_GloCiphering";
            this.rbGeneralProtection_GloCiphering.Size = new Size(105, 19);
            this.rbGeneralProtection_GloCiphering.TabIndex = 0;
            this.rbGeneralProtection_GloCiphering.TabStop = true;
            this.rbGeneralProtection_GloCiphering.Text = "Glo_Ciphering";
            this.rbGeneralProtection_GloCiphering.UseVisualStyleBackColor = true;
            // 
            // ckGBT
            // 
            this.ckGBT.AutoSize = true;
            this.ckGBT.Location = new Point(32, 315);
            this.ckGBT.Name = "ckGBT";
            this.ckGBT.Size = new Size(146, 19);
            this.ckGBT.TabIndex = 33;
            this.ckGBT.Text = "GeneralBlockTransfer";
            this.ckGBT.UseVisualStyleBackColor = true;
            // 
            // btnSetDLMSConformanceblock
            // 
            this.btnSetDLMSConformanceblock.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnSetDLMSConformanceblock.FlatStyle = FlatStyle.Flat;
            this.btnSetDLMSConformanceblock.Location = new Point(292, 308);
            this.btnSetDLMSConformanceblock.Name = "btnSetDLMSConformanceblock";
            this.btnSetDLMSConformanceblock.Size = new Size(222, 33);
            this.btnSetDLMSConformanceblock.TabIndex = 34;
            this.btnSetDLMSConformanceblock.Text = "Set DLMS Conformance block";
            this.btnSetDLMSConformanceblock.UseVisualStyleBackColor = true;
            this.btnSetDLMSConformanceblock.Click += new EventHandler(this.btnSetDLMSConformanceblock_Click);
            // 
            // lab_Ethernet_LocalPort
            // 
            this.lab_Ethernet_LocalPort.AutoSize = true;
            this.lab_Ethernet_LocalPort.Location = new Point(20, 72);
            this.lab_Ethernet_LocalPort.Name = "lab_Ethernet_LocalPort";
            this.lab_Ethernet_LocalPort.Size = new Size(65, 15);
            this.lab_Ethernet_LocalPort.TabIndex = 5;
            this.lab_Ethernet_LocalPort.Text = "Local Port:";
            // 
            // tb_Ethernet_LocalPort
            // 
            this.tb_Ethernet_LocalPort.Location = new Point(247, 69);
            this.tb_Ethernet_LocalPort.Name = "tb_Ethernet_LocalPort";
            this.tb_Ethernet_LocalPort.Size = new Size(100, 21);
            this.tb_Ethernet_LocalPort.TabIndex = 6;
            // 
            // lab_Ethernet_LocalPort_0Random
            // 
            this.lab_Ethernet_LocalPort_0Random.AutoSize = true;
            this.lab_Ethernet_LocalPort_0Random.Location = new Point(350, 72);
            this.lab_Ethernet_LocalPort_0Random.Name = "lab_Ethernet_LocalPort_0Random";
            this.lab_Ethernet_LocalPort_0Random.Size = new Size(73, 15);
            this.lab_Ethernet_LocalPort_0Random.TabIndex = 7;
            this.lab_Ethernet_LocalPort_0Random.Text = "(0:Random)";
            // 
            // lbCallingAEQualifier
            // 
            this.lbCallingAEQualifier.AutoSize = true;
            this.lbCallingAEQualifier.Location = new Point(3, 38);
            this.lbCallingAEQualifier.Name = "lbCallingAEQualifier";
            this.lbCallingAEQualifier.Size = new Size(113, 15);
            this.lbCallingAEQualifier.TabIndex = 27;
            this.lbCallingAEQualifier.Text = "calling-AE-qualifier:";
            // 
            // txCallingAEQualifier
            // 
            this.txCallingAEQualifier.Location = new Point(142, 35);
            this.txCallingAEQualifier.Name = "txCallingAEQualifier";
            this.txCallingAEQualifier.Size = new Size(310, 21);
            this.txCallingAEQualifier.TabIndex = 28;
            // 
            // ckPreEstablished
            // 
            this.ckPreEstablished.AutoSize = true;
            this.ckPreEstablished.Location = new Point(175, 315);
            this.ckPreEstablished.Name = "ckPreEstablished";
            this.ckPreEstablished.Size = new Size(111, 19);
            this.ckPreEstablished.TabIndex = 35;
            this.ckPreEstablished.Text = "PreEstablished";
            this.ckPreEstablished.UseVisualStyleBackColor = true;
            this.ckPreEstablished.CheckedChanged += new EventHandler(this.ckPreEstablished_CheckedChanged);
            // 
            // gb_Ethernet_IPv4Protocol
            // 
            this.gb_Ethernet_IPv4Protocol.Controls.Add(this.rb_Ethernet_IPv4Protocol_UDP);
            this.gb_Ethernet_IPv4Protocol.Controls.Add(this.rb_Ethernet_IPv4Protocol_TcpIP);
            this.gb_Ethernet_IPv4Protocol.Location = new Point(79, 92);
            this.gb_Ethernet_IPv4Protocol.Name = "gb_Ethernet_IPv4Protocol";
            this.gb_Ethernet_IPv4Protocol.Size = new Size(146, 43);
            this.gb_Ethernet_IPv4Protocol.TabIndex = 8;
            this.gb_Ethernet_IPv4Protocol.TabStop = false;
            this.gb_Ethernet_IPv4Protocol.Text = "IPv4 Protocol";
            // 
            // rb_Ethernet_IPv4Protocol_UDP
            // 
            this.rb_Ethernet_IPv4Protocol_UDP.AutoSize = true;
            this.rb_Ethernet_IPv4Protocol_UDP.Location = new Point(87, 17);
            this.rb_Ethernet_IPv4Protocol_UDP.Name = "rb_Ethernet_IPv4Protocol_UDP";
            this.rb_Ethernet_IPv4Protocol_UDP.Size = new Size(51, 19);
            this.rb_Ethernet_IPv4Protocol_UDP.TabIndex = 1;
            this.rb_Ethernet_IPv4Protocol_UDP.Text = "UDP";
            this.rb_Ethernet_IPv4Protocol_UDP.UseVisualStyleBackColor = true;
            // 
            // rb_Ethernet_IPv4Protocol_TcpIP
            // 
            this.rb_Ethernet_IPv4Protocol_TcpIP.AutoSize = true;
            this.rb_Ethernet_IPv4Protocol_TcpIP.Checked = true;
            this.rb_Ethernet_IPv4Protocol_TcpIP.Location = new Point(7, 17);
            this.rb_Ethernet_IPv4Protocol_TcpIP.Name = "rb_Ethernet_IPv4Protocol_TcpIP";
            this.rb_Ethernet_IPv4Protocol_TcpIP.Size = new Size(63, 19);
            this.rb_Ethernet_IPv4Protocol_TcpIP.TabIndex = 0;
            this.rb_Ethernet_IPv4Protocol_TcpIP.TabStop = true;
            this.rb_Ethernet_IPv4Protocol_TcpIP.Text = "TCP\\IP";
            this.rb_Ethernet_IPv4Protocol_TcpIP.UseVisualStyleBackColor = true;
            // 
            // gb_Ethernet_IPv6Protocol
            // 
            this.gb_Ethernet_IPv6Protocol.Controls.Add(this.rb_Ethernet_IPv6Protocol_UDP);
            this.gb_Ethernet_IPv6Protocol.Controls.Add(this.rb_Ethernet_IPv6Protocol_TcpIP);
            this.gb_Ethernet_IPv6Protocol.Location = new Point(236, 92);
            this.gb_Ethernet_IPv6Protocol.Name = "gb_Ethernet_IPv6Protocol";
            this.gb_Ethernet_IPv6Protocol.Size = new Size(146, 43);
            this.gb_Ethernet_IPv6Protocol.TabIndex = 9;
            this.gb_Ethernet_IPv6Protocol.TabStop = false;
            this.gb_Ethernet_IPv6Protocol.Text = "IPv6 Protocol";
            // 
            // rb_Ethernet_IPv6Protocol_UDP
            // 
            this.rb_Ethernet_IPv6Protocol_UDP.AutoSize = true;
            this.rb_Ethernet_IPv6Protocol_UDP.Checked = true;
            this.rb_Ethernet_IPv6Protocol_UDP.Location = new Point(87, 17);
            this.rb_Ethernet_IPv6Protocol_UDP.Name = "rb_Ethernet_IPv6Protocol_UDP";
            this.rb_Ethernet_IPv6Protocol_UDP.Size = new Size(51, 19);
            this.rb_Ethernet_IPv6Protocol_UDP.TabIndex = 1;
            this.rb_Ethernet_IPv6Protocol_UDP.TabStop = true;
            this.rb_Ethernet_IPv6Protocol_UDP.Text = "UDP";
            this.rb_Ethernet_IPv6Protocol_UDP.UseVisualStyleBackColor = true;
            // 
            // rb_Ethernet_IPv6Protocol_TcpIP
            // 
            this.rb_Ethernet_IPv6Protocol_TcpIP.AutoSize = true;
            this.rb_Ethernet_IPv6Protocol_TcpIP.Location = new Point(7, 17);
            this.rb_Ethernet_IPv6Protocol_TcpIP.Name = "rb_Ethernet_IPv6Protocol_TcpIP";
            this.rb_Ethernet_IPv6Protocol_TcpIP.Size = new Size(63, 19);
            this.rb_Ethernet_IPv6Protocol_TcpIP.TabIndex = 0;
            this.rb_Ethernet_IPv6Protocol_TcpIP.Text = "TCP\\IP";
            this.rb_Ethernet_IPv6Protocol_TcpIP.UseVisualStyleBackColor = true;
            // 
            // lbl_Msg_Type
            // 
            this.lbl_Msg_Type.AutoSize = true;
            this.lbl_Msg_Type.Location = new Point(12, 152);
            this.lbl_Msg_Type.Name = "lbl_Msg_Type";
            this.lbl_Msg_Type.Size = new Size(64, 15);
            this.lbl_Msg_Type.TabIndex = 10;
            this.lbl_Msg_Type.Text = "msg_type:";
            // 
            // tb_Msg_Type
            // 
            this.tb_Msg_Type.Location = new Point(87, 149);
            this.tb_Msg_Type.Name = "tb_Msg_Type";
            this.tb_Msg_Type.Size = new Size(50, 21);
            this.tb_Msg_Type.TabIndex = 14;
            this.tb_Msg_Type.Text = "02";
            // 
            // lbl_Msg_Code
            // 
            this.lbl_Msg_Code.Location = new Point(0, 0);
            this.lbl_Msg_Code.Name = "lbl_Msg_Code";
            this.lbl_Msg_Code.Size = new Size(100, 23);
            this.lbl_Msg_Code.TabIndex = 11;
            // 
            // lbl_TransId
            // 
            this.lbl_TransId.AutoSize = true;
            this.lbl_TransId.Location = new Point(143, 152);
            this.lbl_TransId.Name = "lbl_TransId";
            this.lbl_TransId.Size = new Size(48, 15);
            this.lbl_TransId.TabIndex = 13;
            this.lbl_TransId.Text = "transid:";
            // 
            // tb_TransId
            // 
            this.tb_TransId.Location = new Point(200, 149);
            this.tb_TransId.Name = "tb_TransId";
            this.tb_TransId.Size = new Size(50, 21);
            this.tb_TransId.TabIndex = 16;
            this.tb_TransId.Text = "2248";
            // 
            // lbl_Step
            // 
            this.lbl_Step.AutoSize = true;
            this.lbl_Step.Location = new Point(274, 152);
            this.lbl_Step.Name = "lbl_Step";
            this.lbl_Step.Size = new Size(34, 15);
            this.lbl_Step.TabIndex = 12;
            this.lbl_Step.Text = "step:";
            // 
            // tb_Step
            // 
            this.tb_Step.Location = new Point(317, 149);
            this.tb_Step.Name = "tb_Step";
            this.tb_Step.Size = new Size(50, 21);
            this.tb_Step.TabIndex = 15;
            this.tb_Step.Text = "0";
            // 
            // cb_Encrypt
            // 
            this.cb_Encrypt.AutoSize = true;
            this.cb_Encrypt.Location = new Point(394, 152);
            this.cb_Encrypt.Name = "cb_Encrypt";
            this.cb_Encrypt.Size = new Size(66, 19);
            this.cb_Encrypt.TabIndex = 17;
            this.cb_Encrypt.Text = "Encrypt";
            // 
            // cbUsingHDLC
            // 
            this.cbUsingHDLC.AutoSize = true;
            this.cbUsingHDLC.Location = new Point(390, 109);
            this.cbUsingHDLC.Name = "cbUsingHDLC";
            this.cbUsingHDLC.Size = new Size(60, 19);
            this.cbUsingHDLC.TabIndex = 18;
            this.cbUsingHDLC.Text = "HDLC";
            this.cbUsingHDLC.UseVisualStyleBackColor = true;
            this.cbUsingHDLC.Visible = false;
            // 
            // CGIOptionHLS67_GeneralProtectionForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(547, 472);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CGIOptionHLS67_GeneralProtectionForm";
            this.Text = "Setting";
            this.Load += new EventHandler(this.CGIOptionHLS67_GeneralProtectionForm_Load);
            this.gbSecuritySuiteId.ResumeLayout(false);
            this.gbSecuritySuiteId.PerformLayout();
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
            this.tab_Security.PerformLayout();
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
            this.gbSecurityProtectionType.ResumeLayout(false);
            this.gbSecurityProtectionType.PerformLayout();
            this.gb_Ethernet_IPv4Protocol.ResumeLayout(false);
            this.gb_Ethernet_IPv4Protocol.PerformLayout();
            this.gb_Ethernet_IPv6Protocol.ResumeLayout(false);
            this.gb_Ethernet_IPv6Protocol.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

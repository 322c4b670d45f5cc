/*
 * Extends the base option form with a security section for choosing a global or dedicated key,
 * general-glo-ded ciphering, a pre-established association and general block transfer. On load it
 * fills these controls from the `Global` settings and hides, locks or presets controls depending
 * on the edition flags. It then runs the logical-name handler so the dependencies between controls
 * hold: selecting `rb_LN` forces the global key and turns ciphering off, and turning ciphering off
 * clears pre-established. `SaveDedicatedKey` copies the final control state into `Global` and the
 * config ini file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using System.Net.Sockets;
using Utils;

namespace SmartSet.Forms.CGI
{
    public class CGIOptionFormEx : SmartSet.Forms.CGI.CGIOptionForm
    {
        private IContainer components;
        private GroupBox groupBox13;
        private CheckBox ck_bGeneral_block_transfer;
        private CheckBox ckPreEstablished;
        private GroupBox groupBox12;
        private CheckBox ck_bGeneral_glo_ded_ciphering;
        private GroupBox gbGlobalDedicatedKey;
        private RadioButton rbGlobalKey;
        private RadioButton rbDedicatedKey;

        public CGIOptionFormEx()
        {
            InitializeComponent();
        }

        public CGIOptionFormEx(DLMSOperator dlms):base(dlms)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to both `rb_LN` and `rb_LNC`, so it runs on each switch between them; it reads
        /// `rb_LN.Checked` rather than `sender`.
        /// </summary>
        private void rb_LN_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_LN.Checked)
            {
                rbDedicatedKey.Checked = false;
                rbGlobalKey.Checked = true;
                rbDedicatedKey.Enabled = false;
                rbGlobalKey.Enabled = false;

                ck_bGeneral_glo_ded_ciphering.Checked = false;
                ck_bGeneral_glo_ded_ciphering.Enabled = false;
            }
            else
            {
                rbDedicatedKey.Enabled = true;
                rbGlobalKey.Enabled = true;

                ck_bGeneral_glo_ded_ciphering.Enabled = true;
            }

            // Called explicitly because setting `Checked` to false raises `CheckedChanged` only
            // when the value changes; without this, pre-established could stay enabled when
            // ciphering was already unchecked.
            ck_bGeneral_glo_ded_ciphering_CheckedChanged(sender, e);
        }

        /// <summary>
        /// `Global` fields are assigned before the ini writes, and any exception is swallowed, so a
        /// failed write leaves the in-memory values updated.
        /// </summary>
        protected override void SaveDedicatedKey()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.bDedicatedKey = rbDedicatedKey.Checked;
                Global.bPreEstablished = ckPreEstablished.Checked;
                Global.bGeneral_block_transfer = ck_bGeneral_block_transfer.Checked;

                ini.WriteBool("DedicatedKey", "isDedicatedKey", Global.bDedicatedKey);
                ini.WriteBool("DedicatedKey", "bPreEstablished", Global.bPreEstablished);
                ini.WriteBool("DedicatedKey", "bGeneral_block_transfer", Global.bGeneral_block_transfer);

                // Only the checked case is written; when unchecked, both `GeneralProtectionType`
                // and the stored ini value keep their previous value.
                if (ck_bGeneral_glo_ded_ciphering.Checked)
                {
                    Global.GeneralProtectionType = GeneralProtection.General_Glo_Ciphering;
                    ini.WriteInteger("GeneralProtection", "GeneralCipheringType", (int)GeneralProtection.General_Glo_Ciphering);
                }
            }
            catch
            {

            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Keeps pre-established unset whenever ciphering is off, so a save then stores false for
        /// it.
        /// </summary>
        private void ck_bGeneral_glo_ded_ciphering_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_bGeneral_glo_ded_ciphering.Checked)
            {
                ckPreEstablished.Enabled = true;
            }
            else
            {
                ckPreEstablished.Checked = false;
                ckPreEstablished.Enabled = false;
            }
        }

        private void CGIOptionFormEx_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            groupBox12.Visible = false;
            groupBox13.Visible = false;

            // This runs before the edition branches, so the Abele branch's forced global key
            // replaces the saved key choice.
            rbDedicatedKey.Checked = Global.bDedicatedKey;
            rbGlobalKey.Checked = !Global.bDedicatedKey;

            // Setting `rb_LNC.Checked` here raises `rb_LN_CheckedChanged` through both radio
            // buttons before the saved ciphering options are restored below.
            if (Global.IsDeerVersion)
            {
                rb_LNC.Checked = true;
                gbApplicationcontextname.Enabled = false;

                rb_GMAC.Checked = true;
                gb_AlgorithmType.Enabled = false;

                pnl_SystemTitle.Enabled = false;
            }
            else if (Global.IsAbeleVersionSpecialOption)
            {
                rb_IEC.Visible = false;
                rb_TcpIp.Visible = false;
                rb_Ethernet.Visible = false;
                rb_DirectHDLC.Checked = true;
                rb_DirectHDLC.Left = rb_IEC.Left;

                rb_Meter.Checked = true;

                gbConnectObject.Visible = false;

                pnl_DeviceToConn.Visible = false;
                tabControl1.TabPages.Remove(tab_Security);

                this.Height -= 70;
            }
            else if (Global.IsAbeleVersion)
            {
                rbDedicatedKey.Checked = false;
                rbGlobalKey.Checked = true;
                gbGlobalDedicatedKey.Visible = false;
            }

            // Restored after the edition branches. If the ciphering box ends up unchecked, its
            // handler clears pre-established, but the next line sets pre-established again from
            // `Global`.
            ck_bGeneral_glo_ded_ciphering.Checked = Global.GeneralProtectionType == GeneralProtection.General_Glo_Ciphering;
            ckPreEstablished.Checked = Global.bPreEstablished;
            ck_bGeneral_block_transfer.Checked = Global.bGeneral_block_transfer;

            // Re-applies the dependency rules after all values are loaded, e.g. clearing the
            // pre-established value restored above when `rb_LN` is selected.
            rb_LN_CheckedChanged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Resizes and repositions inherited controls and adds the three new group boxes to
        /// `tab_Security`. It also hooks both logical-name radio buttons to the same handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGIOptionFormEx));
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.ck_bGeneral_block_transfer = new System.Windows.Forms.CheckBox();
            this.ckPreEstablished = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.ck_bGeneral_glo_ded_ciphering = new System.Windows.Forms.CheckBox();
            this.gbGlobalDedicatedKey = new System.Windows.Forms.GroupBox();
            this.rbGlobalKey = new System.Windows.Forms.RadioButton();
            this.rbDedicatedKey = new System.Windows.Forms.RadioButton();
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
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.gbGlobalDedicatedKey.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_Ethernet
            // 
            this.rb_Ethernet.Location = new System.Drawing.Point(387, 24);
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Size = new System.Drawing.Size(536, 54);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(547, 46);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(367, 4);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(244, 4);
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(533, 57);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Size = new System.Drawing.Size(533, 59);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(539, 392);
            // 
            // pnl_SystemTitle
            // 
            this.pnl_SystemTitle.Size = new System.Drawing.Size(368, 51);
            // 
            // gb_AlgorithmType
            // 
            this.gb_AlgorithmType.Size = new System.Drawing.Size(365, 48);
            // 
            // tab_Security
            // 
            this.tab_Security.Controls.Add(this.groupBox13);
            this.tab_Security.Controls.Add(this.groupBox12);
            this.tab_Security.Controls.Add(this.gbGlobalDedicatedKey);
            this.tab_Security.Size = new System.Drawing.Size(555, 392);
            this.tab_Security.Controls.SetChildIndex(this.gb_AlgorithmType, 0);
            this.tab_Security.Controls.SetChildIndex(this.pnl_SystemTitle, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbApplicationcontextname, 0);
            this.tab_Security.Controls.SetChildIndex(this.gbGlobalDedicatedKey, 0);
            this.tab_Security.Controls.SetChildIndex(this.groupBox12, 0);
            this.tab_Security.Controls.SetChildIndex(this.groupBox13, 0);
            // 
            // gbApplicationcontextname
            // 
            this.gbApplicationcontextname.Size = new System.Drawing.Size(365, 83);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(555, 392);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Size = new System.Drawing.Size(533, 55);
            // 
            // rb_IEC
            // 
            this.rb_IEC.Size = new System.Drawing.Size(103, 19);
            this.rb_IEC.Text = "HDLC Mode E";
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.Location = new System.Drawing.Point(145, 24);
            this.rb_DirectHDLC.Size = new System.Drawing.Size(94, 19);
            this.rb_DirectHDLC.Text = "HDLC Direct";
            // 
            // rb_TcpIp
            // 
            this.rb_TcpIp.Location = new System.Drawing.Point(262, 24);
            // 
            // rb_LNC
            // 
            this.rb_LNC.CheckedChanged += new System.EventHandler(this.rb_LN_CheckedChanged);
            // 
            // rb_LN
            // 
            this.rb_LN.CheckedChanged += new System.EventHandler(this.rb_LN_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(547, 420);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.ck_bGeneral_block_transfer);
            this.groupBox13.Controls.Add(this.ckPreEstablished);
            this.groupBox13.Location = new System.Drawing.Point(94, 269);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(306, 61);
            this.groupBox13.TabIndex = 36;
            this.groupBox13.TabStop = false;
            // 
            // ck_bGeneral_block_transfer
            // 
            this.ck_bGeneral_block_transfer.AutoSize = true;
            this.ck_bGeneral_block_transfer.Location = new System.Drawing.Point(15, 37);
            this.ck_bGeneral_block_transfer.Name = "ck_bGeneral_block_transfer";
            this.ck_bGeneral_block_transfer.Size = new System.Drawing.Size(181, 19);
            this.ck_bGeneral_block_transfer.TabIndex = 1;
            this.ck_bGeneral_block_transfer.Text = "General-block-transfer(GBT)";
            this.ck_bGeneral_block_transfer.UseVisualStyleBackColor = true;
            // 
            // ckPreEstablished
            // 
            this.ckPreEstablished.AutoSize = true;
            this.ckPreEstablished.Location = new System.Drawing.Point(15, 12);
            this.ckPreEstablished.Name = "ckPreEstablished";
            this.ckPreEstablished.Size = new System.Drawing.Size(115, 19);
            this.ckPreEstablished.TabIndex = 0;
            this.ckPreEstablished.Text = "Pre-Established";
            this.ckPreEstablished.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.ck_bGeneral_glo_ded_ciphering);
            this.groupBox12.Location = new System.Drawing.Point(94, 232);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(306, 37);
            this.groupBox12.TabIndex = 35;
            this.groupBox12.TabStop = false;
            // 
            // ck_bGeneral_glo_ded_ciphering
            // 
            this.ck_bGeneral_glo_ded_ciphering.AutoSize = true;
            this.ck_bGeneral_glo_ded_ciphering.Location = new System.Drawing.Point(15, 12);
            this.ck_bGeneral_glo_ded_ciphering.Name = "ck_bGeneral_glo_ded_ciphering";
            this.ck_bGeneral_glo_ded_ciphering.Size = new System.Drawing.Size(171, 19);
            this.ck_bGeneral_glo_ded_ciphering.TabIndex = 0;
            this.ck_bGeneral_glo_ded_ciphering.Text = "General-glo-ded-ciphering";
            this.ck_bGeneral_glo_ded_ciphering.UseVisualStyleBackColor = true;
            this.ck_bGeneral_glo_ded_ciphering.CheckedChanged += new System.EventHandler(this.ck_bGeneral_glo_ded_ciphering_CheckedChanged);
            // 
            // gbGlobalDedicatedKey
            // 
            this.gbGlobalDedicatedKey.Controls.Add(this.rbGlobalKey);
            this.gbGlobalDedicatedKey.Controls.Add(this.rbDedicatedKey);
            this.gbGlobalDedicatedKey.Location = new System.Drawing.Point(94, 195);
            this.gbGlobalDedicatedKey.Name = "gbGlobalDedicatedKey";
            this.gbGlobalDedicatedKey.Size = new System.Drawing.Size(306, 37);
            this.gbGlobalDedicatedKey.TabIndex = 34;
            this.gbGlobalDedicatedKey.TabStop = false;
            // 
            // rbGlobalKey
            // 
            this.rbGlobalKey.AutoSize = true;
            this.rbGlobalKey.Location = new System.Drawing.Point(170, 13);
            this.rbGlobalKey.Name = "rbGlobalKey";
            this.rbGlobalKey.Size = new System.Drawing.Size(84, 19);
            this.rbGlobalKey.TabIndex = 1;
            this.rbGlobalKey.TabStop = true;
            this.rbGlobalKey.Text = "Global Key";
            this.rbGlobalKey.UseVisualStyleBackColor = true;
            // 
            // rbDedicatedKey
            // 
            this.rbDedicatedKey.AutoSize = true;
            this.rbDedicatedKey.Location = new System.Drawing.Point(15, 13);
            this.rbDedicatedKey.Name = "rbDedicatedKey";
            this.rbDedicatedKey.Size = new System.Drawing.Size(104, 19);
            this.rbDedicatedKey.TabIndex = 0;
            this.rbDedicatedKey.TabStop = true;
            this.rbDedicatedKey.Text = "Dedicated Key";
            this.rbDedicatedKey.UseVisualStyleBackColor = true;
            // 
            // CGIOptionFormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 466);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CGIOptionFormEx";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.CGIOptionFormEx_Load);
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
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.gbGlobalDedicatedKey.ResumeLayout(false);
            this.gbGlobalDedicatedKey.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Reads the SIM details of a DCU over DLMS and shows them in two groups of read-only text boxes,
 * SIM 0 and SIM 1. A click on the read button runs Read_sim_info between Global.Start and
 * Global.End, and any exception that escapes becomes an error status. Read_sim_info clears the six
 * boxes, points the shared DLMS class data at OBIS 0.0.96.51.0.255 attribute 1, and requests
 * "sim_info". It then parses the returned XML with one of two loaders, chosen by project version.
 * The operator comes only from the second constructor; with the parameterless one, each read just
 * reports that it is null.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using Melsazo.DLMS;
using Utils;
using SmartSet.Forms.Read;

using Excel = Microsoft.Office.Interop.Excel;


namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// sim信息操作界面类
    /// </summary>
    public class SimInfoForm : TabPageForm
    {
        /// <summary>
        /// Shared protocol operator whose class data this form overwrites on each read; null unless
        /// passed to the second constructor.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper = null;

        #region Constructor
        public SimInfoForm()
        {
            InitializeComponent();
        }
        public SimInfoForm(BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
        }
        #endregion

        #region 主处理流程
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so the end step runs
            // for the clicked button even when the read throws.
            Global.Start((Button)sender, this);
            try
            {
                Read_sim_info();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool Read_sim_info()
        {
            bool result = false;
            // The boxes are cleared first, so a rejected, failed or unparsable read leaves them
            // empty rather than showing values from an earlier read.
            txsim0_ICCID.Clear();
            txsim0_IMSI.Clear();
            txsim0_IMEI.Clear();
            txsim1_ICCID.Clear();
            txsim1_IMSI.Clear();
            txsim1_IMEI.Clear();

            if (dlmsOper != null)
            {
                string str = "Read SIM Information ";
                ShowStatusText(str + "...", en_state.en_tip);

                // The OBIS code and attribute are written into the shared class data before the
                // read call and stay set on that object after this method returns.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = (byte)1;

                string str_rusult = "";
                // The reply text arrives through str_rusult. The returned flag only reports the
                // request, so it stays true and is returned even if parsing below fails.
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("sim_info", ref str_rusult);

                if (result == true)
                {
                    try
                    {
                        DcuSimInfo siminfo = new DcuSimInfo();
                        // Cusk or Plum builds parse with LoadFromXml_Cusk and pass each field
                        // through Global.OctetStringToString before display. Other builds show the
                        // loader's strings unchanged.
                        if (Global.IsCuskVersion || Global.ProjectVersion == "Plum")
                        {
                            siminfo = DcuSimInfo.LoadFromXml_Cusk(str_rusult);
                            txsim0_ICCID.Text = Global.OctetStringToString(siminfo.sim0_ICCID);
                            txsim0_IMSI.Text = Global.OctetStringToString(siminfo.sim0_IMSI);
                            txsim0_IMEI.Text = Global.OctetStringToString(siminfo.sim0_IMEI);
                            txsim1_ICCID.Text = Global.OctetStringToString(siminfo.sim1_ICCID);
                            txsim1_IMSI.Text = Global.OctetStringToString(siminfo.sim1_IMSI);
                            txsim1_IMEI.Text = Global.OctetStringToString(siminfo.sim1_IMEI);
                        }
                        else
                        {
                            siminfo = DcuSimInfo.LoadFromXml(str_rusult);
                            txsim0_ICCID.Text = siminfo.sim0_ICCID;
                            txsim0_IMSI.Text = siminfo.sim0_IMSI;
                            txsim0_IMEI.Text = siminfo.sim0_IMEI;
                            txsim1_ICCID.Text = siminfo.sim1_ICCID;
                            txsim1_IMSI.Text = siminfo.sim1_IMSI;
                            txsim1_IMEI.Text = siminfo.sim1_IMEI;
                        }

                        // On success, the status shows the raw reply formatted by
                        // Global.ShowFormatXml after the success text.
                        ShowStatusText(str + "Success\n" + Global.ShowFormatXml(str_rusult), en_state.en_normal);
                    }
                    catch (Exception e)
                    {
                        // A parse failure is reported here, but result is not reset, so the caller
                        // still gets true.
                        ShowStatusText(str + "Failed:Parse Recvive Error - " + e.Message, en_state.en_error);
                    }
                }
                else
                {
                    // The failure text comes from the DLMS object's ResultMessage set by the read
                    // call.
                    ShowStatusText(str + "Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }
            return result;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbsim_info_SIM0 = new System.Windows.Forms.GroupBox();
            this.lbsim0_IMEI = new System.Windows.Forms.Label();
            this.txsim0_IMEI = new System.Windows.Forms.TextBox();
            this.lbsim0_IMSI = new System.Windows.Forms.Label();
            this.txsim0_IMSI = new System.Windows.Forms.TextBox();
            this.lbsim0_ICCID = new System.Windows.Forms.Label();
            this.txsim0_ICCID = new System.Windows.Forms.TextBox();
            this.gbsim_info_SIM1 = new System.Windows.Forms.GroupBox();
            this.lbsim1_IMEI = new System.Windows.Forms.Label();
            this.txsim1_IMEI = new System.Windows.Forms.TextBox();
            this.lbsim1_IMSI = new System.Windows.Forms.Label();
            this.txsim1_IMSI = new System.Windows.Forms.TextBox();
            this.lbsim1_ICCID = new System.Windows.Forms.Label();
            this.txsim1_ICCID = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbsim_info_SIM0.SuspendLayout();
            this.gbsim_info_SIM1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbsim_info_SIM1);
            this.tabPage1.Controls.Add(this.gbsim_info_SIM0);
            this.tabPage1.Text = "SIM Information";
            // 
            // gbsim_info_SIM0
            // 
            this.gbsim_info_SIM0.Controls.Add(this.lbsim0_IMEI);
            this.gbsim_info_SIM0.Controls.Add(this.txsim0_IMEI);
            this.gbsim_info_SIM0.Controls.Add(this.lbsim0_IMSI);
            this.gbsim_info_SIM0.Controls.Add(this.txsim0_IMSI);
            this.gbsim_info_SIM0.Controls.Add(this.lbsim0_ICCID);
            this.gbsim_info_SIM0.Controls.Add(this.txsim0_ICCID);
            this.gbsim_info_SIM0.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbsim_info_SIM0.Location = new System.Drawing.Point(3, 3);
            this.gbsim_info_SIM0.Name = "gbsim_info_SIM0";
            this.gbsim_info_SIM0.Size = new System.Drawing.Size(636, 146);
            this.gbsim_info_SIM0.TabIndex = 144;
            this.gbsim_info_SIM0.TabStop = false;
            this.gbsim_info_SIM0.Text = "SIM 0";
            // 
            // lbsim0_IMEI
            // 
            this.lbsim0_IMEI.AutoSize = true;
            this.lbsim0_IMEI.Location = new System.Drawing.Point(27, 103);
            this.lbsim0_IMEI.Name = "lbsim0_IMEI";
            this.lbsim0_IMEI.Size = new System.Drawing.Size(73, 16);
            this.lbsim0_IMEI.TabIndex = 148;
            this.lbsim0_IMEI.Text = "sim0_IMEI:";
            // 
            // txsim0_IMEI
            // 
            this.txsim0_IMEI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim0_IMEI.Location = new System.Drawing.Point(104, 100);
            this.txsim0_IMEI.Name = "txsim0_IMEI";
            this.txsim0_IMEI.ReadOnly = true;
            this.txsim0_IMEI.Size = new System.Drawing.Size(488, 22);
            this.txsim0_IMEI.TabIndex = 149;
            // 
            // lbsim0_IMSI
            // 
            this.lbsim0_IMSI.AutoSize = true;
            this.lbsim0_IMSI.Location = new System.Drawing.Point(27, 67);
            this.lbsim0_IMSI.Name = "lbsim0_IMSI";
            this.lbsim0_IMSI.Size = new System.Drawing.Size(73, 16);
            this.lbsim0_IMSI.TabIndex = 146;
            this.lbsim0_IMSI.Text = "sim0_IMSI:";
            // 
            // txsim0_IMSI
            // 
            this.txsim0_IMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim0_IMSI.Location = new System.Drawing.Point(104, 64);
            this.txsim0_IMSI.Name = "txsim0_IMSI";
            this.txsim0_IMSI.ReadOnly = true;
            this.txsim0_IMSI.Size = new System.Drawing.Size(488, 22);
            this.txsim0_IMSI.TabIndex = 147;
            // 
            // lbsim0_ICCID
            // 
            this.lbsim0_ICCID.AutoSize = true;
            this.lbsim0_ICCID.Location = new System.Drawing.Point(20, 31);
            this.lbsim0_ICCID.Name = "lbsim0_ICCID";
            this.lbsim0_ICCID.Size = new System.Drawing.Size(80, 16);
            this.lbsim0_ICCID.TabIndex = 144;
            this.lbsim0_ICCID.Text = "sim0_ICCID:";
            // 
            // txsim0_ICCID
            // 
            this.txsim0_ICCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim0_ICCID.Location = new System.Drawing.Point(104, 28);
            this.txsim0_ICCID.Name = "txsim0_ICCID";
            this.txsim0_ICCID.ReadOnly = true;
            this.txsim0_ICCID.Size = new System.Drawing.Size(488, 22);
            this.txsim0_ICCID.TabIndex = 145;
            // 
            // gbsim_info_SIM1
            // 
            this.gbsim_info_SIM1.Controls.Add(this.lbsim1_IMEI);
            this.gbsim_info_SIM1.Controls.Add(this.txsim1_IMEI);
            this.gbsim_info_SIM1.Controls.Add(this.lbsim1_IMSI);
            this.gbsim_info_SIM1.Controls.Add(this.txsim1_IMSI);
            this.gbsim_info_SIM1.Controls.Add(this.lbsim1_ICCID);
            this.gbsim_info_SIM1.Controls.Add(this.txsim1_ICCID);
            this.gbsim_info_SIM1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbsim_info_SIM1.Location = new System.Drawing.Point(3, 149);
            this.gbsim_info_SIM1.Name = "gbsim_info_SIM1";
            this.gbsim_info_SIM1.Size = new System.Drawing.Size(636, 146);
            this.gbsim_info_SIM1.TabIndex = 145;
            this.gbsim_info_SIM1.TabStop = false;
            this.gbsim_info_SIM1.Text = "SIM 1";
            // 
            // lbsim1_IMEI
            // 
            this.lbsim1_IMEI.AutoSize = true;
            this.lbsim1_IMEI.Location = new System.Drawing.Point(27, 103);
            this.lbsim1_IMEI.Name = "lbsim1_IMEI";
            this.lbsim1_IMEI.Size = new System.Drawing.Size(73, 16);
            this.lbsim1_IMEI.TabIndex = 148;
            this.lbsim1_IMEI.Text = "sim1_IMEI:";
            // 
            // txsim1_IMEI
            // 
            this.txsim1_IMEI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim1_IMEI.Location = new System.Drawing.Point(104, 100);
            this.txsim1_IMEI.Name = "txsim1_IMEI";
            this.txsim1_IMEI.ReadOnly = true;
            this.txsim1_IMEI.Size = new System.Drawing.Size(488, 22);
            this.txsim1_IMEI.TabIndex = 149;
            // 
            // lbsim1_IMSI
            // 
            this.lbsim1_IMSI.AutoSize = true;
            this.lbsim1_IMSI.Location = new System.Drawing.Point(27, 67);
            this.lbsim1_IMSI.Name = "lbsim1_IMSI";
            this.lbsim1_IMSI.Size = new System.Drawing.Size(73, 16);
            this.lbsim1_IMSI.TabIndex = 146;
            this.lbsim1_IMSI.Text = "sim1_IMSI:";
            // 
            // txsim1_IMSI
            // 
            this.txsim1_IMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim1_IMSI.Location = new System.Drawing.Point(104, 64);
            this.txsim1_IMSI.Name = "txsim1_IMSI";
            this.txsim1_IMSI.ReadOnly = true;
            this.txsim1_IMSI.Size = new System.Drawing.Size(488, 22);
            this.txsim1_IMSI.TabIndex = 147;
            // 
            // lbsim1_ICCID
            // 
            this.lbsim1_ICCID.AutoSize = true;
            this.lbsim1_ICCID.Location = new System.Drawing.Point(20, 31);
            this.lbsim1_ICCID.Name = "lbsim1_ICCID";
            this.lbsim1_ICCID.Size = new System.Drawing.Size(80, 16);
            this.lbsim1_ICCID.TabIndex = 144;
            this.lbsim1_ICCID.Text = "sim1_ICCID:";
            // 
            // txsim1_ICCID
            // 
            this.txsim1_ICCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txsim1_ICCID.Location = new System.Drawing.Point(104, 28);
            this.txsim1_ICCID.Name = "txsim1_ICCID";
            this.txsim1_ICCID.ReadOnly = true;
            this.txsim1_ICCID.Size = new System.Drawing.Size(488, 22);
            this.txsim1_ICCID.TabIndex = 145;
            // 
            // SimInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SimInfoForm";
            this.Text = "HdlcParametersForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbsim_info_SIM0.ResumeLayout(false);
            this.gbsim_info_SIM0.PerformLayout();
            this.gbsim_info_SIM1.ResumeLayout(false);
            this.gbsim_info_SIM1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both SIM groups hold the same three read-only boxes (ICCID, IMSI, IMEI) at identical
        /// positions and tab indexes. Only the group location and caption differ.
        /// </summary>
        private System.Windows.Forms.GroupBox gbsim_info_SIM0;
        private System.Windows.Forms.Label lbsim0_ICCID;
        private System.Windows.Forms.TextBox txsim0_ICCID;
        private System.Windows.Forms.GroupBox gbsim_info_SIM1;
        private System.Windows.Forms.Label lbsim1_IMEI;
        private System.Windows.Forms.TextBox txsim1_IMEI;
        private System.Windows.Forms.Label lbsim1_IMSI;
        private System.Windows.Forms.TextBox txsim1_IMSI;
        private System.Windows.Forms.Label lbsim1_ICCID;
        private System.Windows.Forms.TextBox txsim1_ICCID;
        private System.Windows.Forms.Label lbsim0_IMEI;
        private System.Windows.Forms.TextBox txsim0_IMEI;
        private System.Windows.Forms.Label lbsim0_IMSI;
        private System.Windows.Forms.TextBox txsim0_IMSI;
        #endregion
    }
}

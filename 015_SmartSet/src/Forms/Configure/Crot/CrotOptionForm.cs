/*
 * Extends the GPRS option form with a fourth communication profile, "Connect to Device", whose tab
 * holds an Ethernet response timeout in milliseconds. ShowEthernetParam loads that timeout from
 * the ini file. WriteOtherTab validates it, saves it, and copies it into the DLMS operator's GPRS
 * parameters. The radio-button handler keeps the profile tab in step with the choice and marks the
 * settings for reload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DAL;
using Utils;

namespace SmartSet.Forms.Configure.Crot
{
    public class CrotOptionForm : CrotOptionGPRSForm
    {
        private System.ComponentModel.IContainer components;
        protected TextBox tb_RespTimeOut;
        protected Label lab_RespTimeOut;
        protected Label label34;

        public CrotOptionForm()
        {
            InitializeComponent();
        }

        public CrotOptionForm(BLL.DLMSOperator dlms)
            : base(dlms)
        {
            
            InitializeComponent();
        }

        /// <summary>
        /// Checks the radio buttons in a fixed order and shows the tab of the first checked one. If
        /// none is checked, the current tab stays selected.
        /// </summary>
        protected override void ShowSeletedTab()
        {
            if (rb_TcpIp.Checked)
            {
                tc_ProfileType.SelectedTab = tab_TCPIP;
                return;
            }
            else if (rb_DirectHDLC.Checked)
            {
                tc_ProfileType.SelectedTab = tab_DirectHDLC;
                return;
            }
            else if (rb_IEC.Checked)
            {
                tc_ProfileType.SelectedTab = tab_HDLCwithIEC;
                return;
            }
            else if (rb_Ethernet.Checked)
            {
                tc_ProfileType.SelectedTab = tab_Ethernet;
            }
        }

        protected override void ShowEthernetParam(int index, BLL.IniFile inifile)
        {
            // Ethernet is checked only for profile index 3. Any other index unchecks it.
            rb_Ethernet.Checked = index == 3;

            // Response Timeout
            if (inifile != null)
            {
                //Ethernet
                tb_RespTimeOut.Text = inifile.ReadString(Global.EthernetSec, "ResponseTimeout", "20000");
            }
        }

        protected override void WriteOtherTab(BLL.IniFile inifile, BLL.DLMSOperator dlmsoper)
        {
            int respTimeout;
            // One parse result guards both the ini write and the operator update. For example,
            // "15000" is written to both, while "" is written to neither.
            bool respValid = int.TryParse(tb_RespTimeOut.Text, out respTimeout);
            if (inifile != null && respValid)
            {
                inifile.WriteString(Global.EthernetSec, "ResponseTimeout", tb_RespTimeOut.Text);
            }

            // A non-numeric timeout is neither stored nor used; the previous value stays.
            if (dlmsoper != null)
            {
                if (respValid)
                    dlmsoper.GetClassDLMS.communicationParameters.GprsParam.ResponseTimeout = respTimeout;
                // Set to 200 whenever an operator is given, even when the timeout text failed to
                // parse.
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize = 200;
            }
        }

        private void rb_Ethernet_CheckedChanged(object sender, EventArgs e)
        {
            ShowSeletedTab();
            // Only while bInit is false does toggling the button set bReLoad.
            if (!bInit)
                bReLoad = true;
        }

        #region Windows 窗体设计器生成的代码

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
        /// Adds the Ethernet radio button to the profile group and the Ethernet tab to the profile
        /// tab control, then wires the button's CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label34 = new System.Windows.Forms.Label();
            this.tb_RespTimeOut = new System.Windows.Forms.TextBox();
            this.lab_RespTimeOut = new System.Windows.Forms.Label();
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
            this.tab_Ethernet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Location = new System.Drawing.Point(0, 4);
            this.gbConnectObject.Size = new System.Drawing.Size(490, 54);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 284);
            // 
            // tab_TCPIP
            // 
            this.tab_TCPIP.Size = new System.Drawing.Size(488, 72);
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(490, 57);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_DeviceToConn.Location = new System.Drawing.Point(3, 192);
            this.pnl_DeviceToConn.Size = new System.Drawing.Size(490, 59);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(496, 256);
            // 
            // tc_ProfileType
            // 
            this.tc_ProfileType.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_ProfileType.Controls.Add(this.tab_Ethernet);
            this.tc_ProfileType.ItemSize = new System.Drawing.Size(94, 23);
            this.tc_ProfileType.Location = new System.Drawing.Point(1, 92);
            this.tc_ProfileType.Size = new System.Drawing.Size(496, 103);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_DirectHDLC, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_HDLCwithIEC, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_Ethernet, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_TCPIP, 0);
            // 
            // tab_Security
            // 
            this.tab_Security.Size = new System.Drawing.Size(496, 260);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(496, 260);
            // 
            // groupBox2
            // 
            this.groupBox2.Size = new System.Drawing.Size(482, 68);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Controls.Add(this.rb_Ethernet);
            this.gbCommunicationProfileType.Location = new System.Drawing.Point(3, 62);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_TcpIp, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_Ethernet, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_IEC, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_DirectHDLC, 0);
            // 
            // groupBox4
            // 
            this.groupBox4.Size = new System.Drawing.Size(482, 67);
            // 
            // rb_GPRS
            // 
            this.rb_GPRS.Location = new System.Drawing.Point(351, 31);
            // 
            // rb_PLC
            // 
            this.rb_PLC.Location = new System.Drawing.Point(191, 31);
            // 
            // rb_Meter
            // 
            this.rb_Meter.Location = new System.Drawing.Point(25, 31);
            // 
            // rb_IEC
            // 
            this.rb_IEC.Location = new System.Drawing.Point(21, 24);
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.Location = new System.Drawing.Point(133, 24);
            // 
            // rb_TcpIp
            // 
            this.rb_TcpIp.Location = new System.Drawing.Point(215, 24);
            this.rb_TcpIp.Size = new System.Drawing.Size(110, 19);
            this.rb_TcpIp.Text = "Connect to FEP";
            // 
            // groupBox8
            // 
            this.groupBox8.Size = new System.Drawing.Size(482, 65);
            // 
            // groupBox6
            // 
            this.groupBox6.Size = new System.Drawing.Size(482, 66);
            // 
            // tab_HDLCwithIEC
            // 
            this.tab_HDLCwithIEC.Size = new System.Drawing.Size(488, 72);
            // 
            // tab_DirectHDLC
            // 
            this.tab_DirectHDLC.Size = new System.Drawing.Size(488, 72);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(504, 284);
            // 
            // tab_Ethernet
            // 
            this.tab_Ethernet.Controls.Add(this.label34);
            this.tab_Ethernet.Controls.Add(this.tb_RespTimeOut);
            this.tab_Ethernet.Controls.Add(this.lab_RespTimeOut);
            this.tab_Ethernet.Location = new System.Drawing.Point(4, 27);
            this.tab_Ethernet.Name = "tab_Ethernet";
            this.tab_Ethernet.Size = new System.Drawing.Size(488, 72);
            this.tab_Ethernet.TabIndex = 3;
            this.tab_Ethernet.Text = "Ethernet";
            this.tab_Ethernet.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(25, 28);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(191, 15);
            this.label34.TabIndex = 2;
            this.label34.Text = "Connecting to Device without FEP";
            // 
            // tb_RespTimeOut
            // 
            this.tb_RespTimeOut.Location = new System.Drawing.Point(247, 25);
            this.tb_RespTimeOut.Name = "tb_RespTimeOut";
            this.tb_RespTimeOut.Size = new System.Drawing.Size(100, 21);
            this.tb_RespTimeOut.TabIndex = 1;
            this.tb_RespTimeOut.Text = "20000";
            // 
            // lab_RespTimeOut
            // 
            this.lab_RespTimeOut.AutoSize = true;
            this.lab_RespTimeOut.Location = new System.Drawing.Point(77, 28);
            this.lab_RespTimeOut.Name = "lab_RespTimeOut";
            this.lab_RespTimeOut.Size = new System.Drawing.Size(142, 15);
            this.lab_RespTimeOut.TabIndex = 0;
            this.lab_RespTimeOut.Text = "Response Timeout(ms):";
            this.lab_RespTimeOut.Visible = false;
            // 
            // rb_Ethernet
            // 
            this.rb_Ethernet.AutoSize = true;
            this.rb_Ethernet.Location = new System.Drawing.Point(354, 24);
            this.rb_Ethernet.Name = "rb_Ethernet";
            this.rb_Ethernet.Size = new System.Drawing.Size(124, 19);
            this.rb_Ethernet.TabIndex = 5;
            this.rb_Ethernet.TabStop = true;
            this.rb_Ethernet.Text = "Connect to Device";
            this.rb_Ethernet.UseVisualStyleBackColor = true;
            this.rb_Ethernet.CheckedChanged += new System.EventHandler(this.rb_Ethernet_CheckedChanged);
            // 
            // CrotOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(504, 330);
            this.Name = "CrotOptionForm";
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
            this.tab_Ethernet.ResumeLayout(false);
            this.tab_Ethernet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }
}

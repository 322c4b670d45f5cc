/*
 * Adapts OptionGPRSForm's connection options. It relabels the profile buttons as Optical Port,
 * RS485 and GPRS, hides the timeout, refresh and baud-rate inputs, and adds a "Connect Object"
 * group. At load time, non-commercial meter types also lose the calendar group and two tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DAL;
using Utils;
using System.IO.Ports;


namespace SmartSet.Forms.Configure.Crot
{
    public class CrotOptionGPRSForm : OptionGPRSForm
    {
        private System.ComponentModel.IContainer components;
        protected GroupBox gbConnectObject;

        public CrotOptionGPRSForm()
        {
            InitializeComponent();
        }

        public CrotOptionGPRSForm(BLL.DLMSOperator _dlmsoper)
            : base(_dlmsoper)
        {
            InitializeComponent();
        }

        private void CrotOptionGPRSForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the design-time layout is not altered.
            if (!this.DesignMode)
            {
                // Commercial meters keep the full layout.
                if (Global.metertype == EN_MeterType.Mt_Commercial)
                    return;

                gb_calendar.Visible = false;
                // Both blocks move up by the calendar height. With this form's designer values,
                // height 54 takes tc_ProfileType from Y 91 to 37 and pnl_DeviceToConn from 189 to
                // 135.
                tc_ProfileType.Location = new System.Drawing.Point(tc_ProfileType.Location.X, tc_ProfileType.Location.Y - this.gb_calendar.Height);
                pnl_DeviceToConn.Location = new System.Drawing.Point(pnl_DeviceToConn.Location.X, pnl_DeviceToConn.Location.Y - this.gb_calendar.Height);
                // Shrinks the form by the same amount so no empty band is left at the bottom.
                this.Height -= this.gb_calendar.Height;
                // Removes the Security page and tabPage2 from the tab control.
                tabControl1.TabPages.Remove(tab_Security);
                tabControl1.TabPages.Remove(tabPage2);
            }
          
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrotOptionGPRSForm));
            this.gbConnectObject = new System.Windows.Forms.GroupBox();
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
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 288);
            this.panel1.Size = new System.Drawing.Size(504, 46);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(319, 4);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(196, 4);
            // 
            // tab_TCPIP
            // 
            this.tab_TCPIP.Size = new System.Drawing.Size(498, 72);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(194, 16);
            // 
            // tb_MasterPass
            // 
            this.tb_MasterPass.Location = new System.Drawing.Point(26, 38);
            this.tb_MasterPass.Size = new System.Drawing.Size(114, 21);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(26, 16);
            // 
            // tb_ServerIPPort
            // 
            this.tb_ServerIPPort.Location = new System.Drawing.Point(379, 38);
            this.tb_ServerIPPort.Size = new System.Drawing.Size(79, 21);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(379, 16);
            // 
            // tb_ServerIPAddr
            // 
            this.tb_ServerIPAddr.Location = new System.Drawing.Point(194, 38);
            // 
            // tb_Timeout
            // 
            this.tb_Timeout.Visible = false;
            // 
            // label16
            // 
            this.label16.Visible = false;
            // 
            // ck_RefreshDevice
            // 
            this.ck_RefreshDevice.Visible = false;
            // 
            // pnl_RefreshInterval
            // 
            this.pnl_RefreshInterval.Visible = false;
            // 
            // tcpip_aarqMaxSize
            // 
            this.tcpip_aarqMaxSize.Visible = false;
            // 
            // label20
            // 
            this.label20.Visible = false;
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(490, 54);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(429, 36);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Controls.Add(this.gbConnectObject);
            this.pnl_DeviceToConn.Location = new System.Drawing.Point(3, 189);
            this.pnl_DeviceToConn.Size = new System.Drawing.Size(491, 69);
            this.pnl_DeviceToConn.Controls.SetChildIndex(this.gbConnectObject, 0);
            this.pnl_DeviceToConn.Controls.SetChildIndex(this.linkLabel1, 0);
            this.pnl_DeviceToConn.Controls.SetChildIndex(this.rb_Meter, 0);
            this.pnl_DeviceToConn.Controls.SetChildIndex(this.rb_PLC, 0);
            this.pnl_DeviceToConn.Controls.SetChildIndex(this.rb_GPRS, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(496, 260);
            // 
            // tc_ProfileType
            // 
            this.tc_ProfileType.Location = new System.Drawing.Point(1, 91);
            this.tc_ProfileType.Size = new System.Drawing.Size(506, 103);
            // 
            // groupBox1
            // 
            this.groupBox1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, -1);
            this.groupBox2.Size = new System.Drawing.Size(486, 68);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Location = new System.Drawing.Point(3, 59);
            this.gbCommunicationProfileType.Size = new System.Drawing.Size(490, 55);
            this.gbCommunicationProfileType.Text = "Communication Type ";
            // 
            // groupBox4
            // 
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox4.Size = new System.Drawing.Size(486, 67);
            // 
            // rb_GPRS
            // 
            this.rb_GPRS.Location = new System.Drawing.Point(345, 33);
            // 
            // rb_PLC
            // 
            this.rb_PLC.Location = new System.Drawing.Point(191, 33);
            // 
            // rb_Meter
            // 
            this.rb_Meter.Location = new System.Drawing.Point(32, 33);
            // 
            // rb_IEC
            // 
            this.rb_IEC.Size = new System.Drawing.Size(88, 19);
            this.rb_IEC.Text = "Optical Port";
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.Location = new System.Drawing.Point(196, 24);
            this.rb_DirectHDLC.Size = new System.Drawing.Size(63, 19);
            this.rb_DirectHDLC.Text = "RS485";
            // 
            // rb_TcpIp
            // 
            this.rb_TcpIp.Location = new System.Drawing.Point(356, 24);
            this.rb_TcpIp.Size = new System.Drawing.Size(59, 19);
            this.rb_TcpIp.Text = "GPRS";
            // 
            // hdlcBaudrate
            // 
            this.hdlcBaudrate.Location = new System.Drawing.Point(322, 23);
            this.hdlcBaudrate.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 24);
            this.label2.Visible = false;
            // 
            // cb_com
            // 
            this.cb_com.Location = new System.Drawing.Point(109, 23);
            this.cb_com.Size = new System.Drawing.Size(79, 23);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(35, 30);
            // 
            // groupBox7
            // 
            this.groupBox7.Visible = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(0, 1);
            this.groupBox8.Size = new System.Drawing.Size(485, 65);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(36, 30);
            this.label31.Size = new System.Drawing.Size(59, 15);
            // 
            // tb_DHBaudRate
            // 
            this.tb_DHBaudRate.Location = new System.Drawing.Point(322, 24);
            this.tb_DHBaudRate.Visible = false;
            // 
            // cb_DHCom
            // 
            this.cb_DHCom.Location = new System.Drawing.Point(116, 22);
            this.cb_DHCom.Size = new System.Drawing.Size(79, 23);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(218, 24);
            this.label32.Visible = false;
            // 
            // gbFEP_Info
            // 
            this.gbFEP_Info.Dock = System.Windows.Forms.DockStyle.None;
            this.gbFEP_Info.Location = new System.Drawing.Point(1, 3);
            this.gbFEP_Info.Size = new System.Drawing.Size(487, 66);
            // 
            // groupBox6
            // 
            this.groupBox6.Size = new System.Drawing.Size(492, 66);
            // 
            // tab_HDLCwithIEC
            // 
            this.tab_HDLCwithIEC.Size = new System.Drawing.Size(498, 72);
            // 
            // tab_DirectHDLC
            // 
            this.tab_DirectHDLC.Size = new System.Drawing.Size(498, 72);
            // 
            // ck_Echoing
            // 
            this.ck_Echoing.Location = new System.Drawing.Point(414, 27);
            // 
            // ck_Echoing_DH
            // 
            this.ck_Echoing_DH.Location = new System.Drawing.Point(411, 25);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(504, 288);
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Location = new System.Drawing.Point(0, 7);
            this.gbConnectObject.Name = "gbConnectObject";
            this.gbConnectObject.Size = new System.Drawing.Size(490, 58);
            this.gbConnectObject.TabIndex = 5;
            this.gbConnectObject.TabStop = false;
            this.gbConnectObject.Text = "Connect Object";
            // 
            // CrotOptionGPRSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(504, 334);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CrotOptionGPRSForm";
            this.Load += new System.EventHandler(this.CrotOptionGPRSForm_Load);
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
            this.ResumeLayout(false);

        }

        #endregion
    }
}

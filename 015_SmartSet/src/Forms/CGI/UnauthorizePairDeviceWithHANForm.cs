/*
 * Unregisters a device from the HAN by sending the MAC address typed on the tab through a
 * ZigBeeSETCControlClass over the form's DLMS connection. That class is created only by the
 * constructor that receives a device. InitializeComponent makes the inherited btn_Set visible and
 * wires it to the click handler. Success or failure is reported through ShowStatusText.
 */
using System;
using System.ComponentModel;
using BLL;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    public class UnauthorizePairDeviceWithHANForm : GGIForm
    {
        private ZigBeeSETCControlClass zigBeeSETCControlClass;
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TextBox tb_MacAddress;
        private Label label1;

        public UnauthorizePairDeviceWithHANForm()
        {
            InitializeComponent();
        }

        public UnauthorizePairDeviceWithHANForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            // With the parameterless constructor this field stays null, so UnregisterDevice
            // returns false without showing any status.
            this.zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        private void UnauthorizePairDeviceWithHANForm_Load(object sender, EventArgs e)
        {
            this.cb_LogicalDevice.SelectedIndex = 2;
            // Selects logical device 2 and client 3 in the inherited lists; both lists need enough
            // entries or the assignment throws.
            this.cb_Client.SelectedIndex = 3;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The boolean result is ignored because the status text already reports it, and
                // exceptions become an error status.
                UnregisterDevice();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #region Set Func
        private bool UnregisterDevice()
        {
            if (zigBeeSETCControlClass != null && dlmsOper != null)
            {
                // The MAC text is passed unchanged, including empty or untrimmed input.
                if (zigBeeSETCControlClass.UnregisterDevice(this.tb_MacAddress.Text, dlmsOper))
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }

            return false;
        }
        #endregion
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_MacAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(399, 4);
            this.btn_Set.Size = new System.Drawing.Size(118, 38);
            this.btn_Set.Text = "Unregister Device";
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Unauthorize Pair Device With HAN";
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.tb_MacAddress);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(105, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 135);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // tb_MacAddress
            // 
            this.tb_MacAddress.Location = new System.Drawing.Point(190, 60);
            this.tb_MacAddress.Name = "tb_MacAddress";
            this.tb_MacAddress.Size = new System.Drawing.Size(169, 22);
            this.tb_MacAddress.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "MAC Address";
            // 
            // UnauthorizePairDeviceWithHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "UnauthorizePairDeviceWithHANForm";
            this.Load += new System.EventHandler(this.UnauthorizePairDeviceWithHANForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

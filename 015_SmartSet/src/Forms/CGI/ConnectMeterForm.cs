/*
 * Reuses the disconnect command form to send a remote reconnect. It hides the inherited disconnect
 * button and adds an Execute Remote Connect button. The click goes through ExecuteRemoteConnect,
 * which sets the object code on the shared classDisconnect object held by dlmsOper.GetClassDLMS
 * and then calls RemoteReconnect. The result, including the DLMS error message on failure, is
 * shown as status text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Melsazo;
using Melsazo.DLMS;
using BLL;
using DAL;

using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// 远程开启操作
    /// </summary>
    public class ConnectMeterForm : DisconnectMeterCommandForm
    {
        private System.ComponentModel.IContainer components;

        private Button btn_ExecuteRemoteConnect;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectMeterForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectMeterForm(DLMSOperator dlms,DeviceClass device)
            : base(dlms,device)
        {
            this.InitializeComponent();
        }

        private void btn_ExecuteRemoteConnect_Click(object sender, EventArgs e)
        {
            // Start and End bracket the command, and End sits in finally so it runs even if the
            // reconnect throws.
            Global.Start((Button)sender, this);

            try
            {
                this.ExecuteRemoteConnect();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            return;
        }
        //执行连接操作
        private void ExecuteRemoteConnect()
        {
            if (this.dlmsOper != null)
            {
                // Written on every click, before RemoteReconnect, so the call uses this object
                // code regardless of what an earlier caller left on classDisconnect.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                if (this.dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect())
                {
                    this.ShowStatusText("Send " + this.btn_ExecuteRemoteConnect.Text + " command OK");
                }
                else
                {
                    this.ShowStatusText("Send " + this.btn_ExecuteRemoteConnect.Text + " command failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
            {
                // Shown with the default state, not en_error, unlike the failed-command message.
                this.ShowStatusText("Not find dlms object.");
            }
        }

        private void ConnectMeterForm_Load(object sender, EventArgs e)
        {
            // Index 3 requires cb_Client to hold at least four items, otherwise Load throws
            // ArgumentOutOfRangeException.
            this.cb_Client.SelectedIndex = 3;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_ExecuteRemoteConnect = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_ExecuteRemoteDisconnect
            // 
            this.btn_ExecuteRemoteDisconnect.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ExecuteRemoteConnect);
            this.tabPage1.Text = "Connect Meter";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ExecuteRemoteDisconnect, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ExecuteRemoteConnect, 0);
            // 
            // btn_ExecuteRemoteConnect
            // 
            this.btn_ExecuteRemoteConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExecuteRemoteConnect.Location = new System.Drawing.Point(156, 156);
            this.btn_ExecuteRemoteConnect.Name = "btn_ExecuteRemoteConnect";
            this.btn_ExecuteRemoteConnect.Size = new System.Drawing.Size(227, 35);
            this.btn_ExecuteRemoteConnect.TabIndex = 12;
            this.btn_ExecuteRemoteConnect.Text = "Execute Remote Connect";
            this.btn_ExecuteRemoteConnect.UseVisualStyleBackColor = true;
            this.btn_ExecuteRemoteConnect.Click += new System.EventHandler(this.btn_ExecuteRemoteConnect_Click);
            // 
            // ConnectMeterForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ConnectMeterForm";
            this.Load += new System.EventHandler(this.ConnectMeterForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

/*
 * A Windows Forms tab page that opens and closes a DLMS connection for a chosen logical device and
 * client. On Connect, the two combo box selections set the device SAP id, the global HLS MAC
 * address and, for the connection only, the user level. That level then picks the AARQ application
 * context name before deviceClass.CGIConnect runs. Button enablement always follows
 * deviceClass.connected, and it is refreshed after every connect, disconnect, external state
 * change or bring-to-front.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Common;

namespace SmartSet.Forms.CGI
{
    public class GGIForm : TabPageForm
    {
        /// <summary>
        /// This is static, so all instances share it. -1 means the AARQ context name has not been
        /// captured yet; 1 means it was "LNC" when first seen, and 0 means anything else. It is set
        /// only once per process.
        /// </summary>
        public static int ApplicationContextName = -1;

        /// <summary>
        /// Both fields are null when the parameterless constructor is used. Every handler that
        /// checks deviceClass then does nothing.
        /// </summary>
        protected DLMSOperator dlmsOper;
        protected DeviceClass deviceClass;

        private IContainer components;
        private System.Windows.Forms.Label lab_Client;
        private System.Windows.Forms.Label lab_LogicalDevice;
        private ToolTip toolTip1;
        protected ComboBox cb_LogicalDevice;
        protected ComboBox cb_Client;
        protected Button btn_DisConn;
        protected Button btn_Conn;
        protected System.Windows.Forms.Label label3;
        protected SplitContainer splitContainer1;
        protected GroupBox gb_Header;

        public GGIForm()
        {
            InitializeComponent();
        }


        public GGIForm(DLMSOperator dlms, DeviceClass device)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.deviceClass = device;
            // The buttons reflect the state of the supplied device right away, so an already
            // connected device shows Disconnect enabled.
            ChangeBtnState();
        }

        private void btn_DisConn_Click(object sender, EventArgs e)
        {
            if (this.deviceClass != null)
            {
                deviceClass.CGIDeviceDisconnect(dlmsOper);
                ChangeBtnState();

                // The success text appears only if the device has really left the ConnectOk state
                // after the disconnect call.
                if (deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ShowStatusText(Const.S_DisconnSucc);
                }
            }
        }

        /// <summary>
        /// Connect and Disconnect are always enabled in opposite ways. When called from a worker
        /// thread, the update is marshalled onto the button's UI thread with Invoke. With no
        /// deviceClass, both buttons keep their current state.
        /// </summary>
        private void ChangeBtnState()
        {
            if (btn_Conn.InvokeRequired)
            {
                btn_Conn.Invoke((MethodInvoker)delegate
                {
                    if (deviceClass != null)
                    {
                        btn_Conn.Enabled = !(deviceClass.connected == ConnectResult.ConnectOk);
                        btn_DisConn.Enabled = (deviceClass.connected == ConnectResult.ConnectOk);
                    }
                });
            }
            else
            {
                if (deviceClass != null)
                {
                    btn_Conn.Enabled = !(deviceClass.connected == ConnectResult.ConnectOk);
                    btn_DisConn.Enabled = (deviceClass.connected == ConnectResult.ConnectOk);
                }
            }
        }

        private void btn_Conn_Click(object sender, EventArgs e)
        {
            // Global.End in the finally block pairs with this call, even when validation fails or
            // the connect throws. Exceptions end up only as status text.
            Global.Start((Button)sender, this);
            try
            {
                if (CheckValid())
                {
                    ConnectDevice();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
                ChangeBtnState();
            }
        }

        /// <summary>
        /// The logical device is checked before the client. The prompt is built from the label
        /// text, for example "Please select Logical Device".
        /// </summary>
        private bool CheckValid()
        {
            if (cb_LogicalDevice.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_LogicalDevice.Text);
                cb_LogicalDevice.Focus();
                return false;
            }

            if (cb_Client.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_Client.Text);
                cb_Client.Focus();
                return false;
            }
            return true;
        }

        protected void ConnectDevice()
        {
            if (deviceClass != null)
            {
                // 0xFF marks "no user manager". In that case the restore in the finally block is
                // skipped.
                byte UserLevel = 0xFF;

                if (Global.userman != null)
                {
                    UserLevel = Global.userman.UserLevel;
                }

                try
                {
                    // The order matters: UpdateMacAddr sets the user level that
                    // UpdateApplicationContextName reads next.
                    UpdateMacAddr();
                    UpdateSapId();
                    UpdateApplicationContextName(dlmsOper);

                    deviceClass.CGIConnect(dlmsOper, Global.commType);
                    // Global state is taken from the DLMS layer's own Connected flag, not from
                    // deviceClass.connected; a failed link is recorded as ConnectFailed whatever the cause.
                    Global._connected = dlmsOper.GetClassDLMS.Connected ? ConnectResult.ConnectOk : ConnectResult.ConnectFailed;

                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        ShowStatusText(Const.S_ConnSucc);
                    }

                    ChangeBtnState();
                }
                finally
                {
                    // Puts back the level the user had before UpdateMacAddr overwrote it for this
                    // connection, also when the connect throws.
                    if (Global.userman != null && UserLevel != 0xFF)
                    {
                        Global.userman.UserLevel = UserLevel;
                    }
                }
            }
        }

        /// <summary>
        /// Only when the first captured name was "LNC" does this switch per connection. Level 0
        /// (Public client) sends "LN" and level 2 (the other clients) sends "LNC". Any other level
        /// leaves the name as it is.
        /// </summary>
        private void UpdateApplicationContextName(DLMSOperator dlmsOper)
        {
            if (ApplicationContextName == -1 && dlmsOper != null)
            {
                if (dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName == "LNC")
                {
                    ApplicationContextName = 1;
                }
                else
                {
                    ApplicationContextName = 0;
                }
            }

            if (ApplicationContextName == 1 && Global.userman != null)
            {
                if (Global.userman.UserLevel == 0)
                {
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                }
                else if (Global.userman.UserLevel == 2)
                {
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";
                }
            }
        }

        /// <summary>
        /// The cases follow the order of cb_Client's items. Index 0 sets level 0 but leaves
        /// MeterHLSMacAddr at its previous value. Indexes 1–4 set 32, 48, 64 or 80 with level 2. An
        /// index of -1 changes nothing.
        /// </summary>
        void UpdateMacAddr()
        {
            switch (cb_Client.SelectedIndex)
            {
                case 0:
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 0;
                    }
                    return;

                case 1:
                    Global.MeterHLSMacAddr = 32;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    return;

                case 2:
                    Global.MeterHLSMacAddr = 48;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    return;

                case 3:
                    Global.MeterHLSMacAddr = 64;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    return;

                case 4:
                    Global.MeterHLSMacAddr = 80;
                    if (Global.userman != null)
                    {
                        Global.userman.UserLevel = 2;
                    }
                    return;
            }
        }

        void UpdateSapId()
        {
            if (deviceClass != null)
            {
                // The indexes follow cb_LogicalDevice's items, so the SAP ids do not follow list
                // order. Electricity Meter gives 1, Gas Meter gives 3 and Communication Hub gives
                // 2.
                switch (cb_LogicalDevice.SelectedIndex)
                {
                    case 0:
                        deviceClass.SapId = 1;
                        return;

                    case 1:
                        deviceClass.SapId = 3;
                        return;

                    case 2:
                        deviceClass.SapId = 2;
                        return;
                }
            }
        }

        /// <summary>
        /// Re-reading deviceClass.connected here makes the buttons match the current state when the
        /// page is shown.
        /// </summary>
        public void BringToFrontII()
        {
            BringToFront();
            ChangeBtnState();
        }

        /// <summary>
        /// Any state other than Connected is stored as NotConnected.
        /// </summary>
        public void ConnectState(StateType type)
        {
            if (this.deviceClass != null)
            {
                if (type == StateType.Connected)
                {
                    deviceClass.connected = ConnectResult.ConnectOk;
                }
                else
                {
                    deviceClass.connected = ConnectResult.NotConnected;
                }

                ChangeBtnState();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout puts a group box, docked at the top, around a split container. The logical
        /// device combo sits on the left, and the client combo with the Connect and Disconnect
        /// buttons sits on the right. The inherited read and set buttons are hidden. The order of
        /// the items here sets the index mappings in UpdateSapId and UpdateMacAddr, so reordering
        /// them changes which SAP id and MAC address are used.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GGIForm));
            splitContainer1 = new SplitContainer();
            lab_LogicalDevice = new System.Windows.Forms.Label();
            cb_LogicalDevice = new ComboBox();
            lab_Client = new System.Windows.Forms.Label();
            btn_DisConn = new Button();
            cb_Client = new ComboBox();
            btn_Conn = new Button();
            toolTip1 = new ToolTip(components);
            label3 = new System.Windows.Forms.Label();
            gb_Header = new GroupBox();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            gb_Header.SuspendLayout();
            SuspendLayout();
            // 
            // btn_read
            // 
            btn_read.Visible = false;
            // 
            // btn_Set
            // 
            btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(gb_Header);
            tabPage1.Controls.Add(label3);
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(3, 18);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(lab_LogicalDevice);
            splitContainer1.Panel1.Controls.Add(cb_LogicalDevice);
            splitContainer1.Panel2.Controls.Add(lab_Client);
            splitContainer1.Panel2.Controls.Add(btn_DisConn);
            splitContainer1.Panel2.Controls.Add(cb_Client);
            splitContainer1.Panel2.Controls.Add(btn_Conn);
            splitContainer1.Size = new Size(630, 42);
            splitContainer1.SplitterDistance = 274;
            splitContainer1.TabIndex = 6;
            // 
            // lab_LogicalDevice
            // 
            lab_LogicalDevice.Anchor = AnchorStyles.Left;
            lab_LogicalDevice.AutoSize = true;
            lab_LogicalDevice.Location = new Point(18, 12);
            lab_LogicalDevice.Name = "lab_LogicalDevice";
            lab_LogicalDevice.Size = new Size(91, 16);
            lab_LogicalDevice.TabIndex = 0;
            lab_LogicalDevice.Text = "Logical Device";
            // 
            // cb_LogicalDevice
            // 
            cb_LogicalDevice.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cb_LogicalDevice.FormattingEnabled = true;
            cb_LogicalDevice.Items.AddRange(new object[] { "Electricity Meter", "Gas Meter", "Communication Hub" });
            cb_LogicalDevice.Location = new Point(123, 8);
            cb_LogicalDevice.Name = "cb_LogicalDevice";
            cb_LogicalDevice.Size = new Size(137, 24);
            cb_LogicalDevice.TabIndex = 1;
            // 
            // lab_Client
            // 
            lab_Client.Anchor = AnchorStyles.Left;
            lab_Client.AutoSize = true;
            lab_Client.Location = new Point(17, 12);
            lab_Client.Name = "lab_Client";
            lab_Client.Size = new Size(41, 16);
            lab_Client.TabIndex = 2;
            lab_Client.Text = "Client";
            // 
            // btn_DisConn
            // 
            btn_DisConn.Anchor = AnchorStyles.Right;
            btn_DisConn.Image = (Image)resources.GetObject("btn_DisConn.Image");
            btn_DisConn.Location = new Point(296, 1);
            btn_DisConn.Name = "btn_DisConn";
            btn_DisConn.Size = new Size(38, 38);
            btn_DisConn.TabIndex = 5;
            toolTip1.SetToolTip(btn_DisConn, "Disconnect");
            btn_DisConn.UseVisualStyleBackColor = true;
            btn_DisConn.Click += new EventHandler(btn_DisConn_Click);
            // 
            // cb_Client
            // 
            cb_Client.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cb_Client.FormattingEnabled = true;
            cb_Client.Items.AddRange(new object[] { "Public", "Data Collection", "Extended Data Collection", "Management", "Firmware" });
            cb_Client.Location = new Point(72, 8);
            cb_Client.Name = "cb_Client";
            cb_Client.Size = new Size(165, 24);
            cb_Client.TabIndex = 3;
            // 
            // btn_Conn
            // 
            btn_Conn.Anchor = AnchorStyles.Right;
            btn_Conn.Image = (Image)resources.GetObject("btn_Conn.Image");
            btn_Conn.Location = new Point(250, 1);
            btn_Conn.Name = "btn_Conn";
            btn_Conn.Size = new Size(38, 38);
            btn_Conn.TabIndex = 4;
            toolTip1.SetToolTip(btn_Conn, "Connect");
            btn_Conn.UseVisualStyleBackColor = true;
            btn_Conn.Click += new EventHandler(btn_Conn_Click);
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new Point(22, 108);
            label3.Name = "label3";
            label3.Size = new Size(116, 16);
            label3.TabIndex = 2;
            label3.Text = "Command Content";
            // 
            // gb_Header
            // 
            gb_Header.Controls.Add(splitContainer1);
            gb_Header.Dock = DockStyle.Top;
            gb_Header.Location = new Point(3, 3);
            gb_Header.Name = "gb_Header";
            gb_Header.Size = new Size(636, 63);
            gb_Header.TabIndex = 3;
            gb_Header.TabStop = false;
            // 
            // GGIForm
            // 
            ClientSize = new Size(650, 565);
            Name = "GGIForm";
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            gb_Header.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

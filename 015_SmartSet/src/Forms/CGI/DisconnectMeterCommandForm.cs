/*
 * Sends a remote-disconnect command to a meter and reads three attributes of the same disconnect
 * object, showing each in its own text box. Each button handler wraps its work in Global.Start and
 * Global.End, and turns any exception into an error status line. Every operation goes through the
 * single classDisconnect object on dlmsOper. It first writes the OBIS code, and for reads also the
 * attribute ID, then calls it. After a successful Get, the result is read back from that object's
 * properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Utils;


namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// dlmsOper, ShowStatusText, cb_LogicalDevice, cb_Client and tabPage1 are not declared here, so
    /// they come from GGIForm.
    /// </summary>
    public class DisconnectMeterCommandForm : Forms.CGI.GGIForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_ReadOutputState;
        private System.Windows.Forms.TextBox tb_OutputState;
        private System.Windows.Forms.Label lab_OutputState;
        private System.Windows.Forms.Button btn_ReadControlMode;
        private System.Windows.Forms.TextBox tb_ControlMode;
        private System.Windows.Forms.Label lab_ControlMode;
        private System.Windows.Forms.Button btn_ReadConnectState;
        private System.Windows.Forms.TextBox tb_ConnectState;
        private System.Windows.Forms.Label lab_ConnectState;
        /// <summary>
        /// Protected rather than private, so derived forms can reach the disconnect button.
        /// </summary>
        protected System.Windows.Forms.Button btn_ExecuteRemoteDisconnect;

        /// <summary>
        /// No DLMS operator is passed here, so each operation reports "Not find dlms object."
        /// whenever dlmsOper is null.
        /// </summary>
        public DisconnectMeterCommandForm()
        {

            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the operator and device before the controls are built.
        /// </summary>
        public DisconnectMeterCommandForm(BLL.DLMSOperator dlms, Configure.DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();


        }

        private void btn_ExecuteRemoteDisconnect_Click(object sender, EventArgs e)
        {
            // Global.End is in the finally block, so it runs whether ExecuteRemoteDisconnect
            // succeeds, fails or throws.
            Global.Start((Button)sender, this);
            try
            {
                ExecuteRemoteDisconnect();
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

        private void ExecuteRemoteDisconnect()
        {
            if (dlmsOper != null)
            {
               
                // The OBIS code is set on every call because classDisconnect is shared by all four
                // operations, and each one rewrites its settings before using it.
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                // A false return is reported together with the DLMS layer's ErrorMessage; an
                // exception instead reaches the click handler's catch.
                if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0))
                {
                    ShowStatusText("Send " + btn_ExecuteRemoteDisconnect.Text + " command OK");
                }
                else
                {
                    ShowStatusText("Send " + btn_ExecuteRemoteDisconnect.Text + " command failed:" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else
                ShowStatusText("Not find dlms object.");
        }

        private void btn_ReadOutputState_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadOutputState();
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

        private void ReadOutputState()
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                // Attribute 2 is read into classDisconnect.OutputState, which ShowOutputState then
                // displays.
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    ShowOutputState();
                    // The status line is built from the label's own text, so renaming the label
                    // also changes the message.
                    ShowStatusText(Const.S_Read + lab_OutputState.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + lab_OutputState.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            else
                ShowStatusText("Not find dlms object.");
        }

        private void ShowOutputState()
        {
            if (dlmsOper != null)
            {
                // A true flag shows "Closed" and a false one shows "Open".
                if (dlmsOper.GetClassDLMS.classDisconnect.OutputState)
                    tb_OutputState.Text = "Closed";
                else
                    tb_OutputState.Text = "Open";
            }
        }

        private void btn_ReadConnectState_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadConnectState();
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

        private void ReadConnectState()
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                // Attribute 3 fills classDisconnect.ControlState, which ShowConnectState maps to
                // text.
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    ShowConnectState();
                    ShowStatusText(Const.S_Read + lab_ConnectState.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + lab_ConnectState.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            else
                ShowStatusText("Not find dlms object.");
        }

        private void ShowConnectState()
        {
            if (dlmsOper != null)
            {
                // Only 0, 1 and 2 are mapped. For example, a value of 5 matches no case, so the
                // box keeps whatever it showed before.
                switch (dlmsOper.GetClassDLMS.classDisconnect.ControlState)
                {
                    case 0:
                        tb_ConnectState.Text = "Disconnected";
                        break;
                    case 1:
                        tb_ConnectState.Text = "Connected";
                        break;
                    case 2:
                        tb_ConnectState.Text = "Ready for Reconnection";
                        break;
                }
            }
        }

        private void btn_ReadControlMode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadControlMode();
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

        private void ReadControlMode()
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";
                // Attribute 4 fills classDisconnect.ControlMode.
                dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classDisconnect.Get())
                {
                    ShowControlMode();
                    ShowStatusText(Const.S_Read + lab_ControlMode.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + lab_ControlMode.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            else
                ShowStatusText("Not find dlms object.");
        }

        private void ShowControlMode()
        {
            if (dlmsOper != null)
            {
                // The mode is shown as its raw ToString value, with no mapping to names.
                tb_ControlMode.Text = dlmsOper.GetClassDLMS.classDisconnect.ControlMode.ToString();
            }
        }

        private void DisconnectMeterCommandForm_Load(object sender, EventArgs e)
        {
            // Selecting index 3 of cb_Client needs at least four items in that list, or the
            // assignment throws ArgumentOutOfRangeException.
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 3;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose rather than a finalizer, and
            // only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the four rows (disconnect button, then output state, connect state and control
        /// mode) on the inherited tabPage1. Layout of the inherited containers is suspended while
        /// the controls are added and resumed at the end. Each SetChildIndex(…, 0) moves a control
        /// to the front of the z-order, so the last one called, btn_ReadControlMode, ends up
        /// frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_ExecuteRemoteDisconnect = new System.Windows.Forms.Button();
            this.lab_OutputState = new System.Windows.Forms.Label();
            this.tb_OutputState = new System.Windows.Forms.TextBox();
            this.btn_ReadOutputState = new System.Windows.Forms.Button();
            this.btn_ReadConnectState = new System.Windows.Forms.Button();
            this.tb_ConnectState = new System.Windows.Forms.TextBox();
            this.lab_ConnectState = new System.Windows.Forms.Label();
            this.btn_ReadControlMode = new System.Windows.Forms.Button();
            this.tb_ControlMode = new System.Windows.Forms.TextBox();
            this.lab_ControlMode = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadControlMode);
            this.tabPage1.Controls.Add(this.tb_ControlMode);
            this.tabPage1.Controls.Add(this.lab_ControlMode);
            this.tabPage1.Controls.Add(this.btn_ReadConnectState);
            this.tabPage1.Controls.Add(this.tb_ConnectState);
            this.tabPage1.Controls.Add(this.lab_ConnectState);
            this.tabPage1.Controls.Add(this.btn_ReadOutputState);
            this.tabPage1.Controls.Add(this.tb_OutputState);
            this.tabPage1.Controls.Add(this.lab_OutputState);
            this.tabPage1.Controls.Add(this.btn_ExecuteRemoteDisconnect);
            this.tabPage1.Text = "Disconnect Meter";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ExecuteRemoteDisconnect, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_OutputState, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_OutputState, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadOutputState, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_ConnectState, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_ConnectState, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadConnectState, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_ControlMode, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_ControlMode, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadControlMode, 0);

            // 
            // btn_ExecuteRemoteDisconnect
            // 
            this.btn_ExecuteRemoteDisconnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExecuteRemoteDisconnect.Location = new System.Drawing.Point(156, 156);
            this.btn_ExecuteRemoteDisconnect.Name = "btn_ExecuteRemoteDisconnect";
            this.btn_ExecuteRemoteDisconnect.Size = new System.Drawing.Size(227, 35);
            this.btn_ExecuteRemoteDisconnect.TabIndex = 2;
            this.btn_ExecuteRemoteDisconnect.Text = "Execute Remote Disconnect";
            this.btn_ExecuteRemoteDisconnect.UseVisualStyleBackColor = true;
            this.btn_ExecuteRemoteDisconnect.Click += new System.EventHandler(this.btn_ExecuteRemoteDisconnect_Click);
            // 
            // lab_OutputState
            // 
            this.lab_OutputState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_OutputState.AutoSize = true;
            this.lab_OutputState.Location = new System.Drawing.Point(156, 231);
            this.lab_OutputState.Name = "lab_OutputState";
            this.lab_OutputState.Size = new System.Drawing.Size(82, 16);
            this.lab_OutputState.TabIndex = 3;
            this.lab_OutputState.Text = "Output State";
            // 
            // tb_OutputState
            // 
            this.tb_OutputState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_OutputState.Location = new System.Drawing.Point(156, 256);
            this.tb_OutputState.Name = "tb_OutputState";
            this.tb_OutputState.Size = new System.Drawing.Size(227, 22);
            this.tb_OutputState.TabIndex = 4;
            // 
            // btn_ReadOutputState
            // 
            this.btn_ReadOutputState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadOutputState.Location = new System.Drawing.Point(411, 253);
            this.btn_ReadOutputState.Name = "btn_ReadOutputState";
            this.btn_ReadOutputState.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadOutputState.TabIndex = 5;
            this.btn_ReadOutputState.Text = "Read";
            this.btn_ReadOutputState.UseVisualStyleBackColor = true;
            this.btn_ReadOutputState.Click += new System.EventHandler(this.btn_ReadOutputState_Click);
            // 
            // btn_ReadConnectState
            // 
            this.btn_ReadConnectState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadConnectState.Location = new System.Drawing.Point(411, 326);
            this.btn_ReadConnectState.Name = "btn_ReadConnectState";
            this.btn_ReadConnectState.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadConnectState.TabIndex = 8;
            this.btn_ReadConnectState.Text = "Read";
            this.btn_ReadConnectState.UseVisualStyleBackColor = true;
            this.btn_ReadConnectState.Click += new System.EventHandler(this.btn_ReadConnectState_Click);
            // 
            // tb_ConnectState
            // 
            this.tb_ConnectState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ConnectState.Location = new System.Drawing.Point(156, 329);
            this.tb_ConnectState.Name = "tb_ConnectState";
            this.tb_ConnectState.Size = new System.Drawing.Size(227, 22);
            this.tb_ConnectState.TabIndex = 7;
            // 
            // lab_ConnectState
            // 
            this.lab_ConnectState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_ConnectState.AutoSize = true;
            this.lab_ConnectState.Location = new System.Drawing.Point(156, 304);
            this.lab_ConnectState.Name = "lab_ConnectState";
            this.lab_ConnectState.Size = new System.Drawing.Size(91, 16);
            this.lab_ConnectState.TabIndex = 6;
            this.lab_ConnectState.Text = "Connect State";
            // 
            // btn_ReadControlMode
            // 
            this.btn_ReadControlMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadControlMode.Location = new System.Drawing.Point(411, 404);
            this.btn_ReadControlMode.Name = "btn_ReadControlMode";
            this.btn_ReadControlMode.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadControlMode.TabIndex = 11;
            this.btn_ReadControlMode.Text = "Read";
            this.btn_ReadControlMode.UseVisualStyleBackColor = true;
            this.btn_ReadControlMode.Click += new System.EventHandler(this.btn_ReadControlMode_Click);
            // 
            // tb_ControlMode
            // 
            this.tb_ControlMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ControlMode.Location = new System.Drawing.Point(156, 407);
            this.tb_ControlMode.Name = "tb_ControlMode";
            this.tb_ControlMode.Size = new System.Drawing.Size(227, 22);
            this.tb_ControlMode.TabIndex = 10;
            // 
            // lab_ControlMode
            // 
            this.lab_ControlMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_ControlMode.AutoSize = true;
            this.lab_ControlMode.Location = new System.Drawing.Point(156, 382);
            this.lab_ControlMode.Name = "lab_ControlMode";
            this.lab_ControlMode.Size = new System.Drawing.Size(85, 16);
            this.lab_ControlMode.TabIndex = 9;
            this.lab_ControlMode.Text = "Control Mode";
            // 
            // DisconnectMeterCommandForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "DisconnectMeterCommandForm";
            this.Load += new System.EventHandler(this.DisconnectMeterCommandForm_Load);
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

/*
 * Sends a single remove-HAN command to the device through a ZigBeeSETCControlClass when its one
 * button is pressed. There is no input and no validation. The button text is reused in the success
 * or failure status message, and a failure also shows the DLMS layer's error message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Remove HAN
    /// </summary>
    public class RemoveHANForm : GGIForm
    {
        /// <summary>
        /// Only set by the two-argument constructor. When it is null, pressing the button does
        /// nothing and returns false.
        /// </summary>
        private ZigBeeSETCControlClass zigBeeSETCControlClass;
        #region UIDefine
        protected Button btn_RemoveHan;
        #endregion UIDefine
        
        public RemoveHANForm()
        {
            InitializeComponent();
        }

        public RemoveHANForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        private void btn_RemoveHan_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            // The finally block pairs Global.End with this call even if the command throws, and
            // the exception text goes to the status bar.
            Global.Start(button1, this);
            try
            {
                RemoveHan();
            }
            catch (Exception except)
            {
                ShowStatusText(except.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button1, this);
            }
        }

        #region RemoveHan
        /// <summary>
        /// RemoveHan
        /// </summary>
        private bool RemoveHan()
        {
            if (null != zigBeeSETCControlClass)
            {
                if (zigBeeSETCControlClass.RemoveHan(dlmsOper))
                {
                    ShowStatusText(btn_RemoveHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RemoveHan.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion RemoveHan

        private void RemoveHANForm_Load(object sender, EventArgs e)
        {
            // Preselects base-form combo entries by position before any command is sent.
            cb_Client.SelectedIndex = 3;
            cb_LogicalDevice.SelectedIndex = 2;
        }

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the large centred Remove HAN button to the inherited tab page and wires its click
        /// handler. The inherited read and set buttons are left as the base form sets them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_RemoveHan = new System.Windows.Forms.Button();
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
            this.tabPage1.Controls.Add(this.btn_RemoveHan);
            this.tabPage1.Text = "Remove HAN";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_RemoveHan, 0);
            // 
            // btn_RemoveHan
            // 
            this.btn_RemoveHan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_RemoveHan.Location = new System.Drawing.Point(201, 226);
            this.btn_RemoveHan.Name = "btn_RemoveHan";
            this.btn_RemoveHan.Size = new System.Drawing.Size(240, 60);
            this.btn_RemoveHan.TabIndex = 3;
            this.btn_RemoveHan.Text = "Remove HAN";
            this.btn_RemoveHan.UseVisualStyleBackColor = true;
            this.btn_RemoveHan.Click += new System.EventHandler(this.btn_RemoveHan_Click);
            // 
            // RemoveHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "RemoveHANForm";
            this.Load += new System.EventHandler(this.RemoveHANForm_Load);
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
        #endregion InitializeComponent
    }
}

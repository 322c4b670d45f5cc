/*
 * Reads and writes one on/off joining setting on a device through a ZigBeeSETCControlClass that
 * uses the DLMS operator inherited from GGIForm. The Read button fetches the value into the
 * control object's EnableDisableJoining property and then copies it into the combo box. The Set
 * button checks that an entry is chosen, copies the choice into that same property, and then
 * writes it. The property is the only state both paths share, so it must be filled before writing
 * and shown only after a successful read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Pair Device With HAN
    /// </summary>
    public class PairDeviceWithHANForm : GGIForm
    {
        /// <summary>
        /// Created only by the two-argument constructor. With the parameterless constructor it
        /// stays null, and every read or write below then does nothing and returns false without a
        /// status message.
        /// </summary>
        private ZigBeeSETCControlClass zigBeeSETCControlClass;

        #region UIDefine 
        private Label lab_EnableDisableJoining;
        private GroupBox groupBox1;
        private ComboBox cb_EnableDisableJoining;
        #endregion UIDefine

        public PairDeviceWithHANForm()
        {
            InitializeComponent();
        }

        public PairDeviceWithHANForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        private void PairDeviceWithHANForm_Load(object sender, EventArgs e)
        {
            // Preselects base-form combo entries by position, so changing the order of those lists
            // changes which logical device and client are used.
            cb_LogicalDevice.SelectedIndex = 2;
            cb_Client.SelectedIndex = 3;
        }

        #region UIEvents
        private void btn_read_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            // Global.End in the finally block pairs this call even when the read throws.
            // Exceptions are shown in the status bar instead of propagating.
            Global.Start(button1, this);
            try
            {
                ReadEnableDisableJoining();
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

        #region Read
        /// <summary>
        /// Read EnableDisableJoining
        /// </summary>
        private bool ReadEnableDisableJoining()
        {
            if (null != zigBeeSETCControlClass)
            {
                // On success the value is held in EnableDisableJoining for
                // ShowEnableDisableJoining to read. The status text is built from the label text,
                // and on failure it appends the DLMS layer's error message.
                if (zigBeeSETCControlClass.ReadEnableDisableJoining(dlmsOper))
                {
                    ShowEnableDisableJoining();
                    ShowStatusText(Const.S_Read + lab_EnableDisableJoining.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_EnableDisableJoining.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Show EnableDisableJoining
        /// </summary>
        private void ShowEnableDisableJoining()
        {
            if (null != zigBeeSETCControlClass)
            {
                // Index 1 is "Enable" and index 0 is "Disable" in the item order set by
                // InitializeComponent, so the two must stay in step.
                if (zigBeeSETCControlClass.EnableDisableJoining)
                {
                    cb_EnableDisableJoining.SelectedIndex = 1;
                }
                else
                {
                    cb_EnableDisableJoining.SelectedIndex = 0;
                }
            }
        }
        #endregion Read

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            Global.Start(button1, this);
            try
            {
                if (CheckValid())
                {
                    SetEnableDisableJoining();
                }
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

        private bool CheckValid()
        {
            // SelectedIndex is -1 while no entry is chosen. In that case the user is prompted and
            // focus returns to the combo box.
            if (cb_EnableDisableJoining.SelectedIndex == -1)
            {
                DialogForm.Msg("Please selected " + lab_EnableDisableJoining.Text);
                cb_EnableDisableJoining.Focus();
                return false;
            }
            return true;
        }

        #region Set
        /// <summary>
        /// Set EnableDisableJoining
        /// </summary>
        private bool SetEnableDisableJoining()
        {
            if (null != zigBeeSETCControlClass)
            {
                // Must run before the write so the property carries the user's choice rather than
                // the last value read.
                FillEnableDisableJoining();
                if (zigBeeSETCControlClass.SetEnableDisableJoining(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_EnableDisableJoining.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_EnableDisableJoining.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillEnableDisableJoining()
        {
            if (null != zigBeeSETCControlClass)
            {
                // Index 1 maps to true. Index 0 maps to false, and so would any other index.
                zigBeeSETCControlClass.EnableDisableJoining = cb_EnableDisableJoining.SelectedIndex == 1;
            }
        }
        #endregion Set
        #endregion UIEvents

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
        /// Makes the inherited read and set buttons visible and hooks them to this form's handlers.
        /// It fills the combo box with "Disable" then "Enable", the order the index-to-boolean
        /// mapping relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lab_EnableDisableJoining = new System.Windows.Forms.Label();
            this.cb_EnableDisableJoining = new System.Windows.Forms.ComboBox();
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
            // btn_read
            // 
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Pair Device With HAN";
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.cb_EnableDisableJoining);
            this.groupBox1.Controls.Add(this.lab_EnableDisableJoining);
            this.groupBox1.Location = new System.Drawing.Point(62, 190);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 148);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // lab_EnableDisableJoining
            // 
            this.lab_EnableDisableJoining.AutoSize = true;
            this.lab_EnableDisableJoining.Location = new System.Drawing.Point(71, 70);
            this.lab_EnableDisableJoining.Name = "lab_EnableDisableJoining";
            this.lab_EnableDisableJoining.Size = new System.Drawing.Size(139, 16);
            this.lab_EnableDisableJoining.TabIndex = 0;
            this.lab_EnableDisableJoining.Text = "Enable Disable Joining";
            // 
            // cb_EnableDisableJoining
            // 
            this.cb_EnableDisableJoining.FormattingEnabled = true;
            this.cb_EnableDisableJoining.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_EnableDisableJoining.Location = new System.Drawing.Point(254, 67);
            this.cb_EnableDisableJoining.Name = "cb_EnableDisableJoining";
            this.cb_EnableDisableJoining.Size = new System.Drawing.Size(194, 24);
            this.cb_EnableDisableJoining.TabIndex = 1;
            // 
            // PairDeviceWithHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "PairDeviceWithHANForm";
            this.Load += new System.EventHandler(this.PairDeviceWithHANForm_Load);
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
        #endregion InitializeComponent
    }
}

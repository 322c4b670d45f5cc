/*
 * Sends a remove-mirror request for one device through a ZigBeeSETCControlClass. The Remove Mirror
 * button first runs CheckValid, which requires a MAC address and a mirror-control value that
 * parses as a 16-bit unsigned number. RemoveMirror then packs both into a ZigBeeMirror. The MAC
 * text is passed unchanged, while the decimal mirror-control value is turned into a 16-character
 * bit string by ToBitString16 before sending.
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
    /// Remove Gas Mirror
    /// </summary>
    public class RemoveGasMirrorForm : GGIForm
    {
        /// <summary>
        /// Null when the parameterless constructor is used, in which case RemoveMirror does nothing
        /// and returns false.
        /// </summary>
        private ZigBeeSETCControlClass zigBeeSETCControlClass;
        #region UIDefine
        private Label lab_MacAddress;
        private TextBox tb_MacAddress;
        private Label lab_MirrorControl;
        protected TextBox tb_MirrorControl;
        protected Button btn_RemoveMirror;
        private GroupBox groupBox1;
        #endregion UIDefine
        
        public RemoveGasMirrorForm()
        {
            InitializeComponent();
        }

        public RemoveGasMirrorForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        #region UIEvents
        private void btn_RemoveMirror_Click(object sender, EventArgs e)
        {
            Button button1 = (Button)sender;
            Global.Start(button1, this);
            try
            {
                if (CheckValid())
                {
                    RemoveMirror();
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
            if (string.IsNullOrEmpty(tb_MacAddress.Text))
            {
                DialogForm.Msg("Please enter " + lab_MacAddress.Text);
                tb_MacAddress.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_MirrorControl.Text))
            {
                DialogForm.Msg("Please enter " + lab_MirrorControl.Text);
                tb_MirrorControl.Focus();
                return false;
            }
            try
            {
                // Throws for non-numeric text or for values outside 0 to 65535, for example
                // "70000". The exception message is shown and focus moves back to the field.
                Convert.ToUInt16(tb_MirrorControl.Text);
            }
            catch (Exception except)
            {
                DialogForm.Msg(except.Message + "\r\nPlease check " + lab_MirrorControl.Text);
                tb_MirrorControl.Focus();
                return false;
            }
            return true;
        }

        #region RemoveMirror
        /// <summary>
        /// RemoveMirror
        /// </summary>
        private bool RemoveMirror()
        {
            if (null != zigBeeSETCControlClass)
            {
                ZigBeeMirror mirror = new ZigBeeMirror();
                // The MAC address is only checked for being non-empty, so its format is passed on
                // as typed.
                mirror.MacAddress = tb_MacAddress.Text;
                mirror.MirrorControl = ToBitString16(tb_MirrorControl.Text);
                if (zigBeeSETCControlClass.RemoveMirror(mirror, dlmsOper))
                {
                    ShowStatusText(btn_RemoveMirror.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RemoveMirror.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the 16 bits of the parsed value most significant first, one '0' or '1' per bit.
        /// For example, "5" becomes "0000000000000101" and "65535" becomes sixteen ones. Null or
        /// empty input is returned unchanged.
        /// </summary>
        private string ToBitString16(string deciStr)
        {
            if (!string.IsNullOrEmpty(deciStr))
            {
                UInt16 decNum = Convert.ToUInt16(deciStr);
                string bitStr16 = "";
                for (int i = 15; i >= 0; i--)
                {
                    bitStr16 += ((decNum >> i) & 0x1).ToString();
                }
                return bitStr16;
            }
            return deciStr;
        }
        #endregion RemoveMirror
        #endregion UIEvents

        private void RemoveGasMirrorForm_Load(object sender, EventArgs e)
        {
            cb_LogicalDevice.SelectedIndex = 2;
            cb_Client.SelectedIndex = 3;
        }

        private void tb_MirrorControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystroke filtering is left to Global.CheckNumber. CheckValid still parses the final
            // text before anything is sent.
            Global.CheckNumber(sender, e);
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
        /// Defaults the mirror-control box to "0", so only the MAC address must be typed before a
        /// request is valid. It also hooks the button click and key-press handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_RemoveMirror = new System.Windows.Forms.Button();
            this.lab_MirrorControl = new System.Windows.Forms.Label();
            this.tb_MirrorControl = new System.Windows.Forms.TextBox();
            this.tb_MacAddress = new System.Windows.Forms.TextBox();
            this.lab_MacAddress = new System.Windows.Forms.Label();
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
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Remove Gas Mirror";
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_RemoveMirror);
            this.groupBox1.Controls.Add(this.lab_MirrorControl);
            this.groupBox1.Controls.Add(this.tb_MirrorControl);
            this.groupBox1.Controls.Add(this.tb_MacAddress);
            this.groupBox1.Controls.Add(this.lab_MacAddress);
            this.groupBox1.Location = new System.Drawing.Point(88, 168);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(466, 206);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // btn_RemoveMirror
            // 
            this.btn_RemoveMirror.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RemoveMirror.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RemoveMirror.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RemoveMirror.Location = new System.Drawing.Point(275, 153);
            this.btn_RemoveMirror.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_RemoveMirror.Name = "btn_RemoveMirror";
            this.btn_RemoveMirror.Size = new System.Drawing.Size(121, 28);
            this.btn_RemoveMirror.TabIndex = 40;
            this.btn_RemoveMirror.Text = "Remove Mirror";
            this.btn_RemoveMirror.UseVisualStyleBackColor = true;
            this.btn_RemoveMirror.Click += new System.EventHandler(this.btn_RemoveMirror_Click);
            // 
            // lab_MirrorControl
            // 
            this.lab_MirrorControl.AutoSize = true;
            this.lab_MirrorControl.Location = new System.Drawing.Point(70, 104);
            this.lab_MirrorControl.Name = "lab_MirrorControl";
            this.lab_MirrorControl.Size = new System.Drawing.Size(86, 16);
            this.lab_MirrorControl.TabIndex = 9;
            this.lab_MirrorControl.Text = "Mirror Control";
            // 
            // tb_MirrorControl
            // 
            this.tb_MirrorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MirrorControl.Location = new System.Drawing.Point(195, 101);
            this.tb_MirrorControl.Name = "tb_MirrorControl";
            this.tb_MirrorControl.Size = new System.Drawing.Size(201, 22);
            this.tb_MirrorControl.TabIndex = 10;
            this.tb_MirrorControl.Text = "0";
            this.tb_MirrorControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MirrorControl_KeyPress);
            // 
            // tb_MacAddress
            // 
            this.tb_MacAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacAddress.Location = new System.Drawing.Point(195, 49);
            this.tb_MacAddress.Name = "tb_MacAddress";
            this.tb_MacAddress.Size = new System.Drawing.Size(201, 22);
            this.tb_MacAddress.TabIndex = 8;
            // 
            // lab_MacAddress
            // 
            this.lab_MacAddress.AutoSize = true;
            this.lab_MacAddress.Location = new System.Drawing.Point(74, 52);
            this.lab_MacAddress.Name = "lab_MacAddress";
            this.lab_MacAddress.Size = new System.Drawing.Size(89, 16);
            this.lab_MacAddress.TabIndex = 0;
            this.lab_MacAddress.Text = "MAC Address";
            // 
            // RemoveGasMirrorForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "RemoveGasMirrorForm";
            this.Load += new System.EventHandler(this.RemoveGasMirrorForm_Load);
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

/*
 * Adds an "Overdue disconnect" option to the inherited switch control form and shows the
 * disconnect object's output and control states. ExecMethod lets the base form run first. If the
 * new radio button is checked, it then calls RemoteDisconnect(1) with method ID 3. That command is
 * either sent straight to the meter or, when saving to a bin file, only built as a PDU that is
 * written into the bin file. The two Show overrides copy the disconnect object's OutputState and
 * ControlState into the inherited radio buttons.
 */
using BLL;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.TUNA
{
    public class TunaDisconnectControlForm : SmartSet.Forms.Commands.AmberSwitchControlForm
    {
        private System.ComponentModel.IContainer components;
        protected RadioButton rb_OverdueDisconn;
        /// <summary>
        /// Constructor
        /// </summary>
        public TunaDisconnectControlForm()
        {
            InitializeComponent();
        }
        public TunaDisconnectControlForm(BLL.DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
            InitializeComponent();
        }


        /// <summary>
        /// The OBIS code is set whenever dlmsOper exists, even if the overdue option is not
        /// checked, after base.ExecMethod has already run.
        /// </summary>
        protected override void ExecMethod(bool IsDoSaveToBinFile)
        {
            base.ExecMethod(IsDoSaveToBinFile);
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDisconnect.OBISCode = "000060030AFF";

                //切割继电器
                if (rb_OverdueDisconn.Checked)
                {
                    // Method ID 3 is what separates this command from the base form's connect and
                    // disconnect methods, which use the same object.
                    dlmsOper.GetClassDLMS.classDisconnect.MethodID = 3;
                    if (IsDoSaveToBinFile)
                    {
                        // While this flag is set, RemoteDisconnect only builds the PDU into
                        // JustReturnSetPduValue, which the next step writes into the bin file.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                        if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(1))
                        {
                            SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                            // The flag is cleared after success and after failure, so later
                            // calls are sent to the meter.
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;

                            ShowStatusText(SmartSet.Const.S_SaveToBinFile + rb_OverdueDisconn.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText(SmartSet.Const.S_SaveToBinFile + rb_OverdueDisconn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        }
                    }
                    else
                    {
                        if (dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(1))
                        {
                            ShowStatusText("Send " + rb_OverdueDisconn.Text + " command OK");
                        }
                        else
                        {
                            ShowStatusText("Send " + rb_OverdueDisconn.Text + " command failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                    return;
                }
            }
            else
            {
                // A missing dlmsOper only produces a status message, and the base execution has
                // already been attempted.
                ShowStatusText("Not find dlms object.");
            }
    } 

        protected override void ShowOutputState()
        {
            if (dlmsOper != null)
            {
                bool result = dlmsOper.GetClassDLMS.classDisconnect.OutputState;
                // The two buttons are always set to opposite values, so exactly one shows the
                // output state.
                rb_outputopen.Checked = result;
                rb_outputclose.Checked = !result;
            }
        }

        protected override void ShowControlState()
        {
            if (dlmsOper != null)
            {
                // ControlState 0, 1 and 2 map to connected, ready and disconnected; any other
                // value, such as 3, leaves all three buttons unchecked.
                rb_conn.Checked = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 0) ? true : false;
                rb_ready.Checked = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 1) ? true : false;
                rb_disconn.Checked = (dlmsOper.GetClassDLMS.classDisconnect.ControlState == 2) ? true : false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only created by designer code, so it can be null here.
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
            this.rb_OverdueDisconn = new System.Windows.Forms.RadioButton();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.SuspendLayout();
            //
            // btn_exec
            //
            this.btn_exec.Location = new System.Drawing.Point(425, 25);
            //
            // btn_controlModeSet
            //
            this.btn_controlModeSet.Visible = false;
            //
            // rb_ready
            //
            this.rb_ready.Location = new System.Drawing.Point(149, 38);
            //
            // rb_discMethod
            //
            this.rb_discMethod.Location = new System.Drawing.Point(151, 37);
            //
            // rb_connMethod
            //
            this.rb_connMethod.Location = new System.Drawing.Point(43, 37);
            //
            // tabPage1
            // 
            this.tabPage1.Text = "Switch Control";
            // 
            // btn_controlModeRead
            //
            this.btn_controlModeRead.Location = new System.Drawing.Point(425, 27);
            //
            // gbMethod
            //
            this.gbMethod.Controls.Add(this.rb_OverdueDisconn);
            this.gbMethod.Controls.SetChildIndex(this.rb_discMethod, 0);
            this.gbMethod.Controls.SetChildIndex(this.rb_connMethod, 0);
            this.gbMethod.Controls.SetChildIndex(this.btn_exec, 0);
            this.gbMethod.Controls.SetChildIndex(this.rb_OverdueDisconn, 0);
            // 
            // rb_OverdueDisconn
            // 
            this.rb_OverdueDisconn.AutoSize = true;
            this.rb_OverdueDisconn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_OverdueDisconn.Location = new System.Drawing.Point(271, 38);
            this.rb_OverdueDisconn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_OverdueDisconn.Name = "rb_OverdueDisconn";
            this.rb_OverdueDisconn.Size = new System.Drawing.Size(134, 19);
            this.rb_OverdueDisconn.TabIndex = 3;
            this.rb_OverdueDisconn.TabStop = true;
            this.rb_OverdueDisconn.Tag = "0";
            this.rb_OverdueDisconn.Text = "Overdue disconnect";
            this.rb_OverdueDisconn.UseVisualStyleBackColor = true;
            // 
            // TunaDisconnectControlForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(628, 549);
            this.Name = "TunaDisconnectControlForm";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbMethod.ResumeLayout(false);
            this.gbMethod.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Reads and writes attribute 2 of the object at OBIS 0.0.93.44.31.255 as a
 * SelectionObjectDefinition with mode, format and oper fields, shown in three text boxes. Both
 * buttons point the operator's shared classData at the same OBIS code and attribute before calling
 * Get or SetSelectionObjectDefinition, and report the outcome in the status text. A raw PDU path,
 * with its send box, receive box and button, is created hidden by the designer code.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;

namespace SmartSet.Forms.CGI
{
    public class CGIOperatorSelectionForm : GGIForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox rtb_Send;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox rtb_Receive;
        private System.Windows.Forms.Button btnSet_;
        private System.Windows.Forms.Button btnRead_;
        private System.Windows.Forms.TextBox tb_Oper;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_format;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Mode;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Holds the reply string from the last raw PDU send.
        /// </summary>
        string sReceive = "";
        public CGIOperatorSelectionForm()
        {
            InitializeComponent();
        }

        public CGIOperatorSelectionForm(DeviceClass meter, DLMSOperator _dlmsOper)
            : base(_dlmsOper, meter)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
        }

        /// <summary>
        /// Strips every non-hex character before sending, e.g. "C0 01-00" becomes "C00100", then
        /// passes the result to DirectlySendAndRecvPdu with true. Empty input sends nothing and
        /// only focuses the send box.
        /// </summary>
        private void SendPdu(string sSend)
        {
            if (string.IsNullOrEmpty(sSend))
            {
                rtb_Send.Focus();
                return;
            }
            //去非十六进制字符
            string sAPDU = System.Text.RegularExpressions.Regex.Replace(sSend, "[^0-9a-fA-F]", "");
            //发送
            sReceive = dlmsOper.DirectlySendAndRecvPdu(sAPDU,true);
        }

        /// <summary>
        /// button1 starts invisible, so this runs only if it is shown.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SendPdu(rtb_Send.Text);
        }

        private void btnRead__Click(object sender, EventArgs e)
        {
            if (dlmsOper != null)
            {
                // classData is shared, so the OBIS code and attribute must both be set before
                // every Get.
                dlmsOper.GetClassDLMS.classData.OBISCode = Common.Common.OBISCode2Hex("0.0.93.44.31.255");
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    // Mode and format are shown as decimal numbers; oper is converted from an
                    // octet string to text.
                    SelectionObjectDefinition selection = (SelectionObjectDefinition)dlmsOper.GetClassDLMS.classData.Value;
                    tb_Mode.Text = selection.Mode.ToString();
                    tb_format.Text = selection.Format.ToString();
                    tb_Oper.Text = Global.OctetStringToString(selection.Oper);
                    ShowStatusText("Read OK!", en_state.en_normal);
                }
                else
                {
                   // A failure uses the same en_normal state as a success; only the text differs.
                   ShowStatusText("Read Failed!", en_state.en_normal);
                }
            }
        }

        private void btnSet__Click(object sender, EventArgs e)
        {
            if (dlmsOper != null)
            {
                // The same target is set again here because a read or other use may have changed
                // classData.
                dlmsOper.GetClassDLMS.classData.OBISCode = Common.Common.OBISCode2Hex("0.0.93.44.31.255");
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                SelectionObjectDefinition classInfo = new SelectionObjectDefinition();
                // Only 0 to 255 is accepted. Text that is empty, non-numeric or out of
                // range is reported as a failed set before anything is sent.
                byte mode, format;
                if (!byte.TryParse(tb_Mode.Text, out mode) || !byte.TryParse(tb_format.Text, out format))
                {
                    ShowStatusText("Set Failed!", en_state.en_normal);
                    return;
                }
                classInfo.Mode = mode;
                classInfo.Format = format;
                // The free text is converted to an octet string with no length or content check.
                classInfo.Oper = Global.StringToOctetString(tb_Oper.Text);
                if (dlmsOper.GetClassDLMS.classData.SetSelectionObjectDefinition(classInfo))
                {
                    ShowStatusText("Set OK!", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Failed!", en_state.en_normal);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the controls to the inherited tabPage1 with layout suspended on the inherited
        /// containers. Each SetChildIndex(…, 0) moves that control to the front in turn, so the
        /// last one, btnSet_, ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtb_Send = new System.Windows.Forms.RichTextBox();
            this.rtb_Receive = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Mode = new System.Windows.Forms.TextBox();
            this.tb_format = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Oper = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRead_ = new System.Windows.Forms.Button();
            this.btnSet_ = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.btnSet_);
            this.tabPage1.Controls.Add(this.btnRead_);
            this.tabPage1.Controls.Add(this.tb_Oper);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tb_format);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tb_Mode);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.rtb_Receive);
            this.tabPage1.Controls.Add(this.rtb_Send);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.gb_Header, 0);
            this.tabPage1.Controls.SetChildIndex(this.rtb_Send, 0);
            this.tabPage1.Controls.SetChildIndex(this.rtb_Receive, 0);
            this.tabPage1.Controls.SetChildIndex(this.button1, 0);
            this.tabPage1.Controls.SetChildIndex(this.label1, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Mode, 0);
            this.tabPage1.Controls.SetChildIndex(this.label2, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_format, 0);
            this.tabPage1.Controls.SetChildIndex(this.label4, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Oper, 0);
            this.tabPage1.Controls.SetChildIndex(this.btnRead_, 0);
            this.tabPage1.Controls.SetChildIndex(this.btnSet_, 0);
            // 
            // rtb_Send
            // 
            this.rtb_Send.HideSelection = false;
            this.rtb_Send.Location = new System.Drawing.Point(8, 360);
            this.rtb_Send.Name = "rtb_Send";
            this.rtb_Send.Size = new System.Drawing.Size(361, 45);
            this.rtb_Send.TabIndex = 4;
            this.rtb_Send.Text = "";
            this.rtb_Send.Visible = false;
            // 
            // rtb_Receive
            // 
            this.rtb_Receive.Location = new System.Drawing.Point(6, 444);
            this.rtb_Receive.Name = "rtb_Receive";
            this.rtb_Receive.Size = new System.Drawing.Size(361, 40);
            this.rtb_Receive.TabIndex = 5;
            this.rtb_Receive.Text = "";
            this.rtb_Receive.Visible = false;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(375, 354);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(117, 51);
            this.button1.TabIndex = 6;
            this.button1.Text = "Send Pdu";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "mode";
            // 
            // tb_Mode
            // 
            this.tb_Mode.Location = new System.Drawing.Point(165, 141);
            this.tb_Mode.Name = "tb_Mode";
            this.tb_Mode.Size = new System.Drawing.Size(123, 22);
            this.tb_Mode.TabIndex = 8;
            // 
            // tb_format
            // 
            this.tb_format.Location = new System.Drawing.Point(165, 181);
            this.tb_format.Name = "tb_format";
            this.tb_format.Size = new System.Drawing.Size(123, 22);
            this.tb_format.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(93, 184);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "format ";
            // 
            // tb_Oper
            // 
            this.tb_Oper.Location = new System.Drawing.Point(165, 224);
            this.tb_Oper.Name = "tb_Oper";
            this.tb_Oper.Size = new System.Drawing.Size(123, 22);
            this.tb_Oper.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(93, 227);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "oper ";
            // 
            // btnRead_
            // 
            this.btnRead_.Location = new System.Drawing.Point(96, 277);
            this.btnRead_.Name = "btnRead_";
            this.btnRead_.Size = new System.Drawing.Size(75, 33);
            this.btnRead_.TabIndex = 13;
            this.btnRead_.Text = "Read";
            this.btnRead_.UseVisualStyleBackColor = true;
            this.btnRead_.Click += new System.EventHandler(this.btnRead__Click);
            // 
            // btnSet_
            // 
            this.btnSet_.Location = new System.Drawing.Point(213, 277);
            this.btnSet_.Name = "btnSet_";
            this.btnSet_.Size = new System.Drawing.Size(75, 33);
            this.btnSet_.TabIndex = 14;
            this.btnSet_.Text = "Set";
            this.btnSet_.UseVisualStyleBackColor = true;
            this.btnSet_.Click += new System.EventHandler(this.btnSet__Click);
            // 
            // CGIOperatorSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CGIOperatorSelectionForm";
            this.Text = "CGIOperatorSelectionForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gb_Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Reads and writes one data collector setting, object 0.0.96.51.0.255 attribute 1, through the
 * DLMSOperator handed to the constructor, and shows it in a single text box. Both the generic
 * Read/Set buttons and the page's own buttons lead to click handlers that bracket the work with
 * Global.Start and Global.End and turn exceptions into a status message. Each operation first
 * points the operator's ClassData at the object and attribute, then reads or writes it as an octet
 * string converted to and from the box text.
 */
#region
using System;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Common;
using SmartSet.Forms.Read;

using BLL;

using Melsazo.DLMS;

using Global = SmartSet.Global;

#endregion

namespace SmartSet.Forms.Dcu
{
    public class RFGatewayIPv6PrefixForm : TabPageForm
    {
        /// <summary>
        /// Stays null after the parameterless constructor; both operations then only report
        /// "dlmsOper is null".
        /// </summary>
        protected DLMSOperator dlmsOper;
        private System.ComponentModel.IContainer components;
        
        public RFGatewayIPv6PrefixForm() { InitializeComponent(); }
        public RFGatewayIPv6PrefixForm(DLMSOperator dlms)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
        }

        /// <summary>
        /// The generic Read and Set buttons forward to the same handlers as this page's own
        /// buttons, so both pairs behave the same.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e) { btnRead_RFGW_IPv6_prefix_Click(sender, e); }
        private void btn_Set_Click(object sender, EventArgs e) { btnSet_RFGW_IPv6_prefix_Click(sender, e); }

        private void btnRead_RFGW_IPv6_prefix_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally so it follows Start even when the read throws; the cast
            // needs the sender to be a Button, which every wiring here provides.
            Global.Start((Button)sender, this);
            try { Read_RFGW_IPv6_prefix(); }
            catch (Exception er) { this.ShowStatusText(er.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }
        private bool Read_RFGW_IPv6_prefix()
        {
            bool result = false;
            // Cleared first so a failed read leaves the box empty instead of showing an earlier
            // value.
            txRFGW_IPv6_prefix.Clear();
            if (this.dlmsOper != null)
            {
                string strTip = "Read RF Gateway IPv6 Prefix ";
                ShowStatusText(strTip + "...", en_state.en_tip);
                // ClassData is reached through the operator and holds the target of the next
                // request, so the object and attribute are set right before each read or write.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string recvData = "";
                // On success the reply is turned into text by Global.OctetStringToString; if that
                // throws, a parse error is shown but the method still returns true.
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RFGW_IPv6_prefix", ref recvData);
                if (result)
                {
                    try
                    {
                        txRFGW_IPv6_prefix.Text = Global.OctetStringToString(recvData);
                        ShowStatusText(strTip+"Success(Read Result=" + txRFGW_IPv6_prefix.Text + ")", en_state.en_normal);
                    }
                    catch (Exception er) { ShowStatusText(strTip + "Failed:Parse Recvive Error - " + er.Message, en_state.en_error); }
                }
                else { ShowStatusText(strTip + "Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error); }
            }
            else { ShowStatusText("dlmsOper is null", en_state.en_error); }

            return result;
        }

        private void btnSet_RFGW_IPv6_prefix_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { Set_RFGW_IPv6_prefix(); }
            catch (Exception er) { this.ShowStatusText(er.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }
        private bool Set_RFGW_IPv6_prefix()
        {
            bool result = false;
            if (this.dlmsOper != null)
            {
                string strTip = "Set RF Gateway IPv6 Prefix (Set Value=" + txRFGW_IPv6_prefix.Text + ") ";
                ShowStatusText(strTip + "...", en_state.en_tip);
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                // The box text is not checked here; it goes straight through
                // Global.StringToOctetString and is written as an OctetString.
                result = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("RFGW_IPv6_prefix", RegisterType.OctetString, Global.StringToOctetString(txRFGW_IPv6_prefix.Text));
                if (result)  { ShowStatusText(strTip + "Success", en_state.en_normal); }
                else { ShowStatusText(strTip + "Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error); }
            }
            else { ShowStatusText("dlmsOper is null", en_state.en_error); }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSet_RFGW_IPv6_prefix = new System.Windows.Forms.Button();
            this.btnRead_RFGW_IPv6_prefix = new System.Windows.Forms.Button();
            this.lbRFGW_IPv6_prefix = new System.Windows.Forms.Label();
            this.txRFGW_IPv6_prefix = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lbRFGW_IPv6_prefix);
            this.tabPage1.Controls.Add(this.txRFGW_IPv6_prefix);
            this.tabPage1.Controls.Add(this.btnSet_RFGW_IPv6_prefix);
            this.tabPage1.Controls.Add(this.btnRead_RFGW_IPv6_prefix);
            this.tabPage1.Text = "RF Gateway IPv6 Prefix";
            // 
            // btnSet_RFGW_IPv6_prefix
            // 
            this.btnSet_RFGW_IPv6_prefix.Location = new System.Drawing.Point(475, 40);
            this.btnSet_RFGW_IPv6_prefix.Name = "btnSet_RFGW_IPv6_prefix";
            this.btnSet_RFGW_IPv6_prefix.Size = new System.Drawing.Size(77, 32);
            this.btnSet_RFGW_IPv6_prefix.TabIndex = 142;
            this.btnSet_RFGW_IPv6_prefix.Text = "Set";
            this.btnSet_RFGW_IPv6_prefix.UseVisualStyleBackColor = true;
            this.btnSet_RFGW_IPv6_prefix.Click += new System.EventHandler(this.btnSet_RFGW_IPv6_prefix_Click);
            // 
            // btnRead_RFGW_IPv6_prefix
            // 
            this.btnRead_RFGW_IPv6_prefix.Location = new System.Drawing.Point(388, 40);
            this.btnRead_RFGW_IPv6_prefix.Name = "btnRead_RFGW_IPv6_prefix";
            this.btnRead_RFGW_IPv6_prefix.Size = new System.Drawing.Size(77, 32);
            this.btnRead_RFGW_IPv6_prefix.TabIndex = 141;
            this.btnRead_RFGW_IPv6_prefix.Text = "Read";
            this.btnRead_RFGW_IPv6_prefix.UseVisualStyleBackColor = true;
            this.btnRead_RFGW_IPv6_prefix.Click += new System.EventHandler(this.btnRead_RFGW_IPv6_prefix_Click);
            // 
            // lbRFGW_IPv6_prefix
            // 
            this.lbRFGW_IPv6_prefix.AutoSize = true;
            this.lbRFGW_IPv6_prefix.Location = new System.Drawing.Point(76, 48);
            this.lbRFGW_IPv6_prefix.Name = "lbRFGW_IPv6_prefix";
            this.lbRFGW_IPv6_prefix.Size = new System.Drawing.Size(145, 16);
            this.lbRFGW_IPv6_prefix.TabIndex = 146;
            this.lbRFGW_IPv6_prefix.Text = "RF Gateway IPv6 Prefix";
            // 
            // txRFGW_IPv6_prefix
            // 
            this.txRFGW_IPv6_prefix.Location = new System.Drawing.Point(225, 45);
            this.txRFGW_IPv6_prefix.Name = "txRFGW_IPv6_prefix";
            this.txRFGW_IPv6_prefix.Size = new System.Drawing.Size(116, 22);
            this.txRFGW_IPv6_prefix.TabIndex = 147;
            // 
            // RFGatewayIPv6PrefixForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "RFGatewayIPv6PrefixForm";
            this.Text = "HdlcParametersForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        
        #region 通讯参数
        private Button btnSet_RFGW_IPv6_prefix;
        private Button btnRead_RFGW_IPv6_prefix;
        private Label lbRFGW_IPv6_prefix;
        private TextBox txRFGW_IPv6_prefix;
        #endregion
    }
}

/*
 * Writes a ping value to a device over DLMS from a single text box. btn_Set_Click calls Set, which
 * wraps a fixed octet string and the trimmed text as a two-element Structure. Set passes that
 * Structure, with the OBIS code of the data item, to Global.Set_DirectlySendAndRecvXml through
 * dlmsOper. The result is shown as status text and by the pass or fail icon, and Exit raises
 * onDelagateClose when a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet;
using SmartSet.Common;
using System.Xml;

namespace SmartSet.Forms.Camel
{
    public class CamelDCUUPPingForm : BasicForm
    {
        /// <summary>
        /// Supplied by the two-argument constructor and used by Set.
        /// </summary>
        protected DLMSOperator dlmsOper;
        protected DataItem dataitem;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_setI;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private List<string> blackLists = new List<string>();
        private Label label1;
        private TextBox tb_Ping;
        private PictureBox pb_Pass;
        private PictureBox pb_Fail;

        public CamelDCUUPPingForm()
        {
            InitializeComponent();
        }

        public CamelDCUUPPingForm(DataItem data, DLMSOperator dlms)
        {
            InitializeComponent();
            dataitem = data;
            dlmsOper = dlms;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (Set())
            {
                ShowStatusText("Set ping success.", en_state.en_normal);
                SetImageStatus(en_state.en_normal);
            }
            else
            {
                ShowStatusText("set ping failed", en_state.en_error);
                SetImageStatus(en_state.en_error);
            }
        }

        /// <summary>
        /// Returns true when Global.Set_DirectlySendAndRecvXml reports success and false otherwise.
        /// Exceptions from building or sending the XML are rethrown, so they leave btn_Set_Click
        /// instead of taking its failure branch.
        /// </summary>
        public bool Set()
        {
            bool bRes = false;
            try
            {
                XmlDocument SetXmlDocument = new XmlDocument();
                XmlElement SetXmlElement = SetXmlDocument.CreateElement("Structure");
                SetXmlElement.SetAttribute("Qty", "0002");

                XmlElement portXmlElement = SetXmlDocument.CreateElement("OctetString");
                portXmlElement.SetAttribute("Value", "70696E67");
                SetXmlElement.AppendChild(portXmlElement);

                XmlElement pingXmlElement = SetXmlDocument.CreateElement("OctetString");
                // Trim removes surrounding spaces before the text is converted to an octet string.
                pingXmlElement.SetAttribute("Value", Global.StringToOctetString(tb_Ping.Text.Trim()));
                SetXmlElement.AppendChild(pingXmlElement);

                if (Global.Set_DirectlySendAndRecvXml(SetXmlDocument, dlmsOper, dataitem.oBis, 1, 2, SetXmlElement))
                    return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bRes;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Does nothing when no close handler is attached.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// The two icons sit almost on top of each other. At most one is visible, and any state
        /// other than en_error or en_normal hides both.
        /// </summary>
        private void SetImageStatus(en_state en_state)
        {
            pb_Fail.Visible = (en_state == en_state.en_error);
            pb_Pass.Visible = (en_state == en_state.en_normal);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_setI = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Ping = new System.Windows.Forms.TextBox();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 398);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 46);
            this.panel1.TabIndex = 9;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(545, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_setI
            // 
            this.btn_setI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setI.Location = new System.Drawing.Point(499, 44);
            this.btn_setI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setI.Name = "btn_setI";
            this.btn_setI.Size = new System.Drawing.Size(69, 27);
            this.btn_setI.TabIndex = 18;
            this.btn_setI.Text = "Set";
            this.btn_setI.UseVisualStyleBackColor = true;
            this.btn_setI.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Ping:";
            // 
            // tb_Ping
            // 
            this.tb_Ping.Location = new System.Drawing.Point(131, 46);
            this.tb_Ping.Name = "tb_Ping";
            this.tb_Ping.Size = new System.Drawing.Size(278, 22);
            this.tb_Ping.TabIndex = 20;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Image = global::SmartSet.Properties.Resources.pass;
            this.pb_Pass.Location = new System.Drawing.Point(36, 49);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 24;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Image = global::SmartSet.Properties.Resources.fail;
            this.pb_Fail.Location = new System.Drawing.Point(36, 48);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 25;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // CamelDCUUPPingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 444);
            this.Controls.Add(this.pb_Fail);
            this.Controls.Add(this.pb_Pass);
            this.Controls.Add(this.tb_Ping);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_setI);
            this.Name = "CamelDCUPingForm";
            this.Text = "PingForm";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

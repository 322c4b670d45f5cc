/*
 * Adapts the inherited meter connection form to GSM and GPRS links. On load, the communication
 * combo box is refilled with just those two choices, and CommType defaults to GSM when it is
 * empty. The address label and the port field are then relabelled and shown or hidden to match the
 * selected link type.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.XML;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// MarsMeterForm
    /// </summary>
    public class MarsMeterForm : AmberMeterForm
    {
        public MarsMeterForm()
        {
            InitializeComponent();
        }

        public MarsMeterForm(XMLConfig _xmlconfig, XmlNode _node)
            : base(_xmlconfig, _node)
        {
            InitializeComponent();
        }


        #region Events

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// comboBox1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "GSM" turns the address box into a phone-number field and hides the port; any other
            // item, which here means "GPRS", shows the IP address label and the port.
            if (comboBox1.SelectedItem.ToString() == "GSM")
            {
                lb_ipAddress.Text = "Phone number:";
                lb_port.Visible = false;
                tb_Port.Visible = false;
            }
            else
            {
                lb_ipAddress.Text = "IP Address:";
                lb_port.Visible = true;
                tb_Port.Visible = true;
            }
        }


        private void MarsMeterForm_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            comboBox1.Items.Add("GSM");
            comboBox1.Items.Add("GPRS");

            // An empty or null CommType falls back to GSM before it is used as the selection.
            if (string.IsNullOrEmpty(CommType))
            {
                CommType = "GSM";
            }
            comboBox1.SelectedItem = CommType;

            //GSM layout by default
            lb_ipAddress.Text = "Phone number:";
            lb_port.Visible = false;
            tb_Port.Visible = false;

            // Calling the handler directly applies the layout for the real selection, replacing
            // the GSM defaults set above, whether or not the change event already fired.
            comboBox1_SelectedIndexChanged(sender, e);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code here only moves the three inherited buttons to the same row and hooks the
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(270, 302);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(174, 302);
            // 
            // btn_getserail
            // 
            this.btn_getserail.Location = new System.Drawing.Point(70, 302);
            // 
            // MarsMeterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 390);
            this.Name = "MarsMeterForm";
            this.Text = "MarsMeterForm";
            this.Load += new System.EventHandler(this.MarsMeterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Meter-settings dialog variant that builds no controls of its own; it only moves and anchors the
 * controls inherited from the base form.
 */
using System.Xml;

using BLL;
using DAL;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using XMLConfig = SmartSet.Forms.XMLConfig;

namespace SmartSet.UserOriented.Tuna 
{
    public class TunaMeterForm : MeterForm
    {
        private System.ComponentModel.IContainer components;

        public TunaMeterForm()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first and creates the inherited controls, so
        /// InitializeComponent has objects to reposition.
        /// </summary>
        public TunaMeterForm(XMLConfig _xmlconfig, XmlNode _node)
            : base(_xmlconfig, _node)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnExit.Location = new System.Drawing.Point(247, 167);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(163, 167);
            // 
            // tb_name
            // 
            this.tb_name.Location = new System.Drawing.Point(158, 24);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(51, 27);
            // 
            // tb_serialno
            // 
            this.tb_serialno.Location = new System.Drawing.Point(158, 58);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(51, 61);
            // 
            // tb_LowerAddress
            // 
            this.tb_LowerAddress.Location = new System.Drawing.Point(158, 92);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(51, 95);
            // 
            // btn_getserail
            // 
            this.btn_getserail.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_getserail.Location = new System.Drawing.Point(57, 169);
            // 
            // tb_UpperAddress
            // 
            this.tb_UpperAddress.Location = new System.Drawing.Point(158, 126);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(51, 129);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(318, 127);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(318, 93);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(318, 59);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(318, 25);
            // 
            // TunaMeterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(383, 215);
            this.Name = "TunaMeterForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

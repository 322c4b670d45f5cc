/*
 * Shows and edits a meter number in a subclass of MeterNOForm that displays the meter's serial
 * zero-padded to eight characters and limits typed input to eight characters. Each constructor
 * hands its arguments to the base form and then applies these settings.
 */
using System.Windows.Forms;
using System.Drawing;


using BLL;

using System.Net.Sockets;
using Utils;


namespace SmartSet.Forms.Configure
{
    public class India1004MeterNoForm : MeterNOForm
    {
        private System.ComponentModel.IContainer components;
       
        public India1004MeterNoForm()
        {
            InitializeComponent();
        }
        public India1004MeterNoForm(BLL.DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
        }

        public India1004MeterNoForm(BLL.DLMSOperator _dlmsoper, MeterClass _meter, bool _onlyread)
            : base(_dlmsoper, _meter, _onlyread)
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no meter the text box keeps its current text. "1234" becomes "00001234", while
        /// serials longer than eight characters are shown untruncated.
        /// </summary>
        protected override void ShowMeterNo()
        {
            if (meter != null)
            {
                this.tb_meterno.Text = meter.SerialInMeter.PadLeft(8, '0');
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
        /// The MaxLength of 8 matches the padding width above.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_meterno
            // 
            this.tb_meterno.MaxLength = 8;
            // 
            // India1004MeterNoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "India1004MeterNoForm";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

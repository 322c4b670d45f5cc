/*
 * Adapts the inherited standard event-log form to power failure events. It overrides only
 * GetRestrictObject and sets the read tab's caption.
 */
using System.Windows.Forms;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorPowerFailureEventLogForm : TallenorStandardEventLogForm
    {
        private System.ComponentModel.IContainer components;

        public TallenorPowerFailureEventLogForm(): base()
        {
            InitializeComponent();
        }     
		public TallenorPowerFailureEventLogForm(LoadProfileExtend _loadprofile,DLMSOperator _dlmsOper)
			:base(_loadprofile,_dlmsOper)
		{
			InitializeComponent();
		}
               
        #region Protected Methods

        /// <summary>
        /// Returns a class 1 attribute 2 object for OBIS 1.65.94.65.104.255. Each call builds a new
        /// instance, so a caller that changes it does not affect later calls.
        /// </summary>
        protected override CaptureObject GetRestrictObject()
        {
            CaptureObject captureObj=new CaptureObject();
            captureObj.OBIS = Common.Common.OBISCode2Hex("1.65.94.65.104.255");
            captureObj.ClassId = 1;
            captureObj.AttributeIndex = 2;

            return captureObj;
        }

        #endregion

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
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Read
            // 
            this.tab_Read.Text = "Read power failure event log";
            // 
            // TallenorPowerFailureEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorPowerFailureEventLogForm";
            this.Text = "TallenorPowerFailureEventLogForm";
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

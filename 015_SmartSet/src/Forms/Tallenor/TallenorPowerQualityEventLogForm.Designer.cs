using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorPowerQualityEventLogForm : TallenorStandardEventLogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TallenorPowerQualityEventLogForm()
        {
            InitializeComponent();
        }

        public TallenorPowerQualityEventLogForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
        }

        protected override CaptureObject GetRestrictObject()
        {
            return new CaptureObject
                       {
                           OBIS = Common.Common.OBISCode2Hex("1.65.94.65.101.255"),
                           ClassId = 1,
                           AttributeIndex = 2
                       };
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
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
            this.tab_Read.Text = "Read power quality event log";
            // 
            // TallenorPowerQualityEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorPowerQualityEventLogForm";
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

        #endregion
    }
}

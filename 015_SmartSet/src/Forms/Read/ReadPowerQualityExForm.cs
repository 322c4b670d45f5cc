/*
 * A power-quality read form that differs from its base only in two ways: it decodes scale and unit
 * with Global.ParseCydelinScaleUnit, and on Load it sets both date pickers to the Main format
 * info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    public class ReadPowerQualityExForm : ReadPowerQualityForm
    {
        private System.ComponentModel.IContainer components = null;

        public ReadPowerQualityExForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the profile and operator before this class's
        /// InitializeComponent runs over the base controls.
        /// </summary>
        public ReadPowerQualityExForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile,_dlmsOper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The extended variants decode scale and unit through Global.ParseCydelinScaleUnit instead of
        /// the base decoding.
        /// </summary>
        protected override string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            return Global.ParseCydelinScaleUnit(value, defineCaptureObject);
        }

        /// <summary>
        /// Runs on Load, so it overrides whatever format the base set on the pickers during
        /// construction.
        /// </summary>
        private void ReadPowerQualityExForm_Load(object sender, EventArgs e)
        {
            fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Main;
            fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Main;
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
        /// Suspends and resumes the base class's containers and only changes the size, the name and
        /// the Load hookup.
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
            // ReadPowerQualityExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "ReadPowerQualityExForm";
            this.Load += new System.EventHandler(this.ReadPowerQualityExForm_Load);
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

/*
 * A load-profile read form built on ReadProfleForm that decodes scale and unit with the extended
 * parser. It sets the read tab's caption in its designer code and, on Load, switches both date
 * pickers to the Main format info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    public class ReadProfileExForm : ReadProfleForm
    {
        private System.ComponentModel.IContainer components = null;

        public ReadProfileExForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The profile and operator are handled by the base constructor; this class then applies
        /// its own caption and Load hookup.
        /// </summary>
        public ReadProfileExForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the same ParseCydelinScaleUnit decoding as ReadPowerQualityExForm, so the extended load
        /// and power-quality profiles decode scale and unit alike.
        /// </summary>
        protected override string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            return Global.ParseCydelinScaleUnit(value, defineCaptureObject);
        }

        /// <summary>
        /// Runs on Load, after construction, so it overrides the format the base gave the pickers.
        /// </summary>
        private void ReadProfileExForm_Load(object sender, EventArgs e)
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
        /// Apart from the caption, this changes only the size and name and attaches the Load
        /// handler; the layout calls wrap the base class's containers.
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
            this.tab_Read.Text = "Read Load Profile";
            // 
            // ReadProfileExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "ReadProfileExForm";
            this.Load += new System.EventHandler(this.ReadProfileExForm_Load);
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

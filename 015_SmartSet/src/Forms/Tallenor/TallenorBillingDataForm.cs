using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Defines the <see cref="SmartSet.Forms.Tallenor.TallenorBillingDataForm" />
    /// </summary>
    public class TallenorBillingDataForm : TallenorReadEnergyLoadProfileForm
    {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="TallenorBillingDataForm"/> class.
        /// </summary>
        /// <param name="_loadprofile">The profile<see cref="LoadProfileExtend"/></param>
        /// <param name="_dlmsOper">The dlmsOper<see cref="BLL.DLMSOperator"/></param>
        public TallenorBillingDataForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper) : base(_loadprofile, _dlmsOper)
        {
            // Runs after the base constructor, so the base form's controls already exist when this
            // form re-titles the read tab and attaches its handlers.
            InitializeComponent();

        }

        /// <summary>
        /// The TallenorBillingDataForm_Load
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void TallenorBillingDataForm_Load(object sender, EventArgs e)
        {
            // Billing entries are read only by time or by entry, so the by-sequence tab inherited
            // from the load-profile reader is removed before the form is shown.
            this.tc_SelectAccess.TabPages.Remove(this.tab_BySequence);
        }

        /// <summary>
        /// The tabControl1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs hides the graph and export buttons, so they never stay visible for a
            // tab whose data they do not match.
            btn_graph.Visible = false;
            btn_Export.Visible = false;
        }

        /// <summary>
        /// The ParseScaleUnit
        /// </summary>
        /// <param name="value">The value<see cref="string"/></param>
        /// <param name="defineCaptureObject">The defineCaptureObject<see cref="BLL.DefineCaptureObject"/></param>
        /// <returns>The <see cref="string"/></returns>
        protected override string ParseScaleUnit(string value,BLL.DefineCaptureObject defineCaptureObject)
        {
            // The capture object is matched by comparing its OBIS code to the hex form of
            // "1.0.0.1.2.255"; only that column is turned from an octet string into a date and
            // time, every other column passes through unchanged.
            if (defineCaptureObject.OBISCode.CompareTo(SmartSet.Common.Common.OBISCode2Hex("1.0.0.1.2.255")) ==0 )
            {
                return Global.OctStringToDateTimeString(value);
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base form disposes its own
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// The InitializeComponent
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
            // tabControl1
            // 
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Read
            // 
            this.tab_Read.Text = "Billing Data";
            // 
            // TallenorBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorBillingDataForm";
            this.Text = "TallenorBillingDataForm";
            this.Load += new System.EventHandler(this.TallenorBillingDataForm_Load);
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

/*
 * Reuses SetAlarmErrorFilterForm with unchanged behaviour and only relabels it as a reset screen.
 * The filter-type label reads "Register Type", the clear button is shown and titled "Reset", the
 * set button is hidden and the remaining buttons are moved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Reset Alarm & Error Register
    /// </summary>
    public class ResetAlarmErrorRegisterForm : SetAlarmErrorFilterForm
    {
        public ResetAlarmErrorRegisterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The data-item list goes straight to the base form, which supplies every handler this
        /// form uses.
        /// </summary>
        public ResetAlarmErrorRegisterForm(DLMSOperator dlms, DeviceClass device, List<DataItem> list)
            : base(dlms, device, list)
        {
            InitializeComponent();
        }

        #region InitializeComponent
        private System.ComponentModel.IContainer components = null;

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
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lab_FilterType
            // 
            this.lab_FilterType.Size = new System.Drawing.Size(88, 16);
            this.lab_FilterType.Text = "Register Type";
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(282, 4);
            this.btn_Clear.Text = "Reset";
            this.btn_Clear.Visible = true;
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(528, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(405, 4);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "Reset Alarm & Error Register";
            // 
            // ResetAlarmErrorRegisterForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ResetAlarmErrorRegisterForm";
            this.Title = "Reset Alarm & Error Register";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent
    }
}

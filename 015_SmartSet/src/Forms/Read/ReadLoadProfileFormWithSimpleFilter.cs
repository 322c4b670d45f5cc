/*
 * Reuses the base profile-reading form but hides its preset period options and the by-entry tab,
 * leaving a date range and one "Access by time" checkbox. The checkbox picks which of two hidden
 * base radio buttons is checked, so the base form's reading code still sees a choice: the
 * user-defined range when checked, the total option when not.
 */
using BLL;
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using FarsiLibrary.Utils;
using System.Drawing;
using System.Security.Permissions;
using Microsoft.Office.Interop.Excel;
using System.Data.Common;


namespace SmartSet.Forms.Read
{
    public class ReadLoadProfileFormWithSimpleFilter : SmartSet.Forms.Read.ReadProfleForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox ck_AccessByTime;

        public ReadLoadProfileFormWithSimpleFilter()
        {
            InitializeComponent();
        }

        public ReadLoadProfileFormWithSimpleFilter(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper)
            :base(_loadprofile,_dlmsOper)
        {
            InitializeComponent();
        }

        private void ck_AccessByTime_CheckedChanged(object sender, EventArgs e)
        {
            // Each toggle leaves exactly one of the two hidden radios checked.
            this.rb_total.Checked = !this.ck_AccessByTime.Checked;
            this.rb_userdefine.Checked = this.ck_AccessByTime.Checked;               
        }

        private void ReadLoadProfileFormWithSimpleFilter_Load(object sender, EventArgs e)
        {
            // On load the form starts in total mode, matching the unchecked box. Removing
            // tab_ByEntry leaves only time-based access selectable.
            this.rb_total.Checked = true;
            this.tc_SelectAccess.TabPages.Remove(this.tab_ByEntry);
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
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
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
            // groupBox_Channel
            // 
            this.groupBox_Channel.Size = new System.Drawing.Size(622, 272);
            // 
            // lv_channel
            // 
            this.lv_channel.Size = new System.Drawing.Size(614, 249);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Location = new System.Drawing.Point(3, 303);
            this.pnl_Bottom.Size = new System.Drawing.Size(622, 142);
            // 
            // pnl_Up
            // 
            this.pnl_Up.Size = new System.Drawing.Size(622, 300);
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(44, 330);
            this.tc_SelectAccess.Size = new System.Drawing.Size(559, 138);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(551, 109);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(510, 102);
            this.rb_total.Visible = false;
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(-40, -26);
            this.rb_userdefine.Visible = false;
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(499, 62);
            this.rb_storevalue.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ck_AccessByTime);
            this.groupBox1.Location = new System.Drawing.Point(70, 7);
            this.groupBox1.Controls.SetChildIndex(this.fdp_to, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_from, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_Save, 0);
            this.groupBox1.Controls.SetChildIndex(this.ck_daylightactive, 0);
            this.groupBox1.Controls.SetChildIndex(this.ck_AccessByTime, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(341, 62);
            this.btn_Save.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(86, 67);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(86, 30);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(167, 27);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(167, 64);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(504, 122);
            this.rb_today.Visible = false;
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(498, 84);
            this.rb_lastweek.Visible = false;
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(-34, 115);
            this.rb_yesterday.Visible = false;
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(-27, 78);
            this.rb_lastmonth.Visible = false;
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(316, 27);
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Location = new System.Drawing.Point(36, -1);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(118, 20);
            this.ck_AccessByTime.TabIndex = 38;
            this.ck_AccessByTime.Text = "Access by time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            this.ck_AccessByTime.CheckedChanged += new System.EventHandler(this.ck_AccessByTime_CheckedChanged);
            // 
            // ReadLoadProfileFormWithSimpleFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "ReadLoadProfileFormWithSimpleFilter";
            this.Load += new System.EventHandler(this.ReadLoadProfileFormWithSimpleFilter_Load);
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

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Configure.DiB
{
    public class DiBDateTimeForm : DateTimeForm
    {
        private System.ComponentModel.IContainer components;

        public DiBDateTimeForm()
        {
            InitializeComponent();
        }
        public DiBDateTimeForm(TimeClock _timeclock,BLL.DLMSOperator _dlmsoper)
            :base(_timeclock,_dlmsoper)
        {
            InitializeComponent();
        }

        private void DiBDateTimeForm_Load(object sender, System.EventArgs e)
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                tabControl1.TabPages.Remove(tab_daylight);
                this.lab_datefmt.Text = "(" + Global.datedmy + ")";
            }
            if (Global.metertype == EN_MeterType.Mt_India || (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.ms_Ivory))
            {
                tabControl1.TabPages.Remove(tab_PresetTime);
            }
            btn_iran.Visible = Global.metertype == EN_MeterType.Mt_DiB;

            this.pnl_cal.Visible = (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa);

            this.pnl_calendar.Visible = (Global.metertype == EN_MeterType.Mt_DiB);

            this.btn_datetime.Visible = (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa);

            this.pnl_ckstatus.Visible = (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa);

            this.pnl_status.Visible = (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa);
            this.pnl_SyncLimit.Visible = (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.ms_Ivory || Global.metertype == EN_MeterType.Mt_TuNa);

            if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.ms_Ivory)
            {
                int itemIndex = -1;
                foreach (ComboBoxItem item in this.cb_timezone.Items)
                {
                    if (item.text == "(GMT+03:30)Tehran")
                    {
                        itemIndex = this.cb_timezone.Items.IndexOf(item);
                    }
                }
                if (itemIndex > -1)
                {
                    this.cb_timezone.Items.RemoveAt(itemIndex);
                }
                ComboBoxItem item1 = new ComboBoxItem();
                item1.text = "GMT+03:00 Riyadh";
                item1.value = (object)(int)180;
                this.cb_timezone.Items.Add(item1);
                this.Refresh();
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

        private void InitializeComponent()
        {
            this.pnl_status.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Time.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_cal.SuspendLayout();
            this.pnl_TimeZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // DiBDateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "DubaiDateTimeForm";
            this.Load += new System.EventHandler(this.DiBDateTimeForm_Load);
            this.pnl_status.ResumeLayout(false);
            this.pnl_status.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_Time.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_cal.ResumeLayout(false);
            this.pnl_TimeZone.ResumeLayout(false);
            this.pnl_TimeZone.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

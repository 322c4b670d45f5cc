/*
 * Reads the meter's clock over DLMS and shows it beside its offset from the PC clock. The Read
 * button calls ReadDateTime, which asks deviceClass.timeclock to fill itself through dlmsOper.
 * ShowDateTime then turns the CustomDateTime fields into a DateTime for the date and time pickers
 * and the weekday box. It also computes the whole-minute deviation from the local clock.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;

using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// 读取用户回路的时间
    /// </summary>
    public class CheckMeterDateTimeForm : GGIForm
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.CheckBox ck_pctime;
        private System.Windows.Forms.TextBox tb_Week;
        private System.Windows.Forms.Label lab_Week;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label lab_datefmt;
        protected System.Windows.Forms.Label lab_time;
        protected System.Windows.Forms.DateTimePicker dtp_time;
        protected DateFormt.DateFmtPicker fdp_date_new;
        protected System.Windows.Forms.Label lab_date;
        private System.Windows.Forms.TextBox tb_Deviations;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_ReadDateTime;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckMeterDateTimeForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckMeterDateTimeForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            this.InitializeComponent();
        }
        private void CheckMeterDateTimeForm_Load(object sender, EventArgs e)
        {
            this.cb_LogicalDevice.SelectedIndex = 0;
            // Index 1 requires cb_Client to hold at least two items, otherwise Load throws
            // ArgumentOutOfRangeException.
            this.cb_Client.SelectedIndex = 1;
        }
        private void btn_ReadDateTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                this.ReadDateTime();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            return;
        }
        private void ReadDateTime()
        {
            // When deviceClass is null the method returns silently with no status message.
            if (this.deviceClass != null)
            {
                this.ShowStatusText("Read Meter Date Time...");
                TimeClock timeclock = this.deviceClass.timeclock;
                // The && short-circuits, so a null timeclock skips FillDateTime and goes straight
                // to the failure branch.
                if (timeclock != null && timeclock.FillDateTime(this.dlmsOper))
                {
                    this.ShowDateTime(timeclock);
                    this.ShowStatusText("Read Meter Date Time OK");
                }
                else
                {
                    this.ShowStatusText("Read Meter Date Time Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        private void ShowDateTime(TimeClock timeclock)
        {
            if (timeclock != null)
            {
                CustomDateTime dateTime = timeclock.meterdatetime;

                // DateTime's constructor throws ArgumentOutOfRangeException on impossible fields
                // such as month 0. The click handler catches this and shows it as error text.
                System.DateTime currentdatetime = new System.DateTime(Convert.ToInt32(dateTime.Year), Convert.ToInt32(dateTime.Month), Convert.ToInt32(dateTime.Dayofmonth),
                    Convert.ToInt32(dateTime.Hour), Convert.ToInt32(dateTime.Minute), Convert.ToInt32(dateTime.Seconds));
                // Positive means the meter is ahead of the PC. The int cast truncates toward zero:
                // meter 10:05:30 against PC 10:00:00 gives 5.5 and shows 5, and a meter 90 seconds
                // behind gives -1.5 and shows -1.
                int deviations = (int)currentdatetime.Subtract(System.DateTime.Now).TotalMinutes;
                this.fdp_date_new.SelectedDateTime = currentdatetime;
                // The picker displays only hours, minutes and seconds, so the fixed date part is
                // never shown.
                this.dtp_time.Value = new System.DateTime(2011, 1, 1, Convert.ToInt16(dateTime.Hour),
                  Convert.ToInt16(dateTime.Minute), Convert.ToInt16(dateTime.Seconds));
                // The weekday comes from the meter's own field as text and is not derived from the
                // date.
                this.tb_Week.Text = dateTime.Dayofweek;
                this.tb_Deviations.Text = deviations.ToString();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ck_pctime = new System.Windows.Forms.CheckBox();
            this.tb_Week = new System.Windows.Forms.TextBox();
            this.lab_Week = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_datefmt = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.fdp_date_new = new DateFormt.DateFmtPicker();
            this.lab_date = new System.Windows.Forms.Label();
            this.tb_Deviations = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ReadDateTime = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadDateTime);
            this.tabPage1.Controls.Add(this.tb_Deviations);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.ck_pctime);
            this.tabPage1.Controls.Add(this.tb_Week);
            this.tabPage1.Controls.Add(this.lab_Week);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lab_datefmt);
            this.tabPage1.Controls.Add(this.lab_time);
            this.tabPage1.Controls.Add(this.dtp_time);
            this.tabPage1.Controls.Add(this.fdp_date_new);
            this.tabPage1.Controls.Add(this.lab_date);
            this.tabPage1.Text = "Check Meter Date Time";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_date, 0);
            this.tabPage1.Controls.SetChildIndex(this.fdp_date_new, 0);
            this.tabPage1.Controls.SetChildIndex(this.dtp_time, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_time, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_datefmt, 0);
            this.tabPage1.Controls.SetChildIndex(this.label2, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_Week, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Week, 0);
            this.tabPage1.Controls.SetChildIndex(this.ck_pctime, 0);
            this.tabPage1.Controls.SetChildIndex(this.label1, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Deviations, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadDateTime, 0);
            // 
            // ck_pctime
            // 
            this.ck_pctime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_pctime.AutoSize = true;
            this.ck_pctime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_pctime.Location = new System.Drawing.Point(240, 280);
            this.ck_pctime.Name = "ck_pctime";
            this.ck_pctime.Size = new System.Drawing.Size(126, 20);
            this.ck_pctime.TabIndex = 50;
            this.ck_pctime.Text = "Use PC datetime";
            this.ck_pctime.UseVisualStyleBackColor = true;
            this.ck_pctime.Visible = false;
            // 
            // tb_Week
            // 
            this.tb_Week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Week.Location = new System.Drawing.Point(240, 313);
            this.tb_Week.Name = "tb_Week";
            this.tb_Week.Size = new System.Drawing.Size(170, 22);
            this.tb_Week.TabIndex = 49;
            // 
            // lab_Week
            // 
            this.lab_Week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Week.AutoSize = true;
            this.lab_Week.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Week.Location = new System.Drawing.Point(120, 316);
            this.lab_Week.Name = "lab_Week";
            this.lab_Week.Size = new System.Drawing.Size(46, 16);
            this.lab_Week.TabIndex = 48;
            this.lab_Week.Text = "Week:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(240, 221);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 16);
            this.label2.TabIndex = 47;
            this.label2.Text = "(Hour: Min: Sec)";
            // 
            // lab_datefmt
            // 
            this.lab_datefmt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_datefmt.AutoSize = true;
            this.lab_datefmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_datefmt.Location = new System.Drawing.Point(240, 158);
            this.lab_datefmt.Name = "lab_datefmt";
            this.lab_datefmt.Size = new System.Drawing.Size(126, 16);
            this.lab_datefmt.TabIndex = 46;
            this.lab_datefmt.Text = "(Year / Month / Day)";
            // 
            // lab_time
            // 
            this.lab_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_time.AutoSize = true;
            this.lab_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_time.Location = new System.Drawing.Point(120, 246);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(40, 16);
            this.lab_time.TabIndex = 45;
            this.lab_time.Text = "Time:";
            // 
            // dtp_time
            // 
            this.dtp_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtp_time.CustomFormat = "HH:    mm:    ss";
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.Location = new System.Drawing.Point(240, 243);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.ShowUpDown = true;
            this.dtp_time.Size = new System.Drawing.Size(171, 22);
            this.dtp_time.TabIndex = 42;
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fdp_date_new.calendar = DateFormt.CalendarType.Persian;
            this.fdp_date_new.ispersian = true;
            this.fdp_date_new.Location = new System.Drawing.Point(240, 178);
            this.fdp_date_new.Margin = new System.Windows.Forms.Padding(3, 28, 3, 28);
            this.fdp_date_new.Name = "fdp_date_new";
            this.fdp_date_new.SelectedDateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.fdp_date_new.Size = new System.Drawing.Size(171, 22);
            this.fdp_date_new.TabIndex = 41;
            // 
            // lab_date
            // 
            this.lab_date.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_date.AutoSize = true;
            this.lab_date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_date.Location = new System.Drawing.Point(120, 181);
            this.lab_date.Name = "lab_date";
            this.lab_date.Size = new System.Drawing.Size(39, 16);
            this.lab_date.TabIndex = 44;
            this.lab_date.Text = "Date:";
            // 
            // tb_Deviations
            // 
            this.tb_Deviations.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Deviations.Location = new System.Drawing.Point(240, 366);
            this.tb_Deviations.Name = "tb_Deviations";
            this.tb_Deviations.Size = new System.Drawing.Size(170, 22);
            this.tb_Deviations.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(120, 369);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 16);
            this.label1.TabIndex = 51;
            this.label1.Text = "Deviations(min):";
            // 
            // btn_ReadDateTime
            // 
            this.btn_ReadDateTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadDateTime.Location = new System.Drawing.Point(447, 363);
            this.btn_ReadDateTime.Name = "btn_ReadDateTime";
            this.btn_ReadDateTime.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadDateTime.TabIndex = 53;
            this.btn_ReadDateTime.Text = "Read";
            this.btn_ReadDateTime.UseVisualStyleBackColor = true;
            this.btn_ReadDateTime.Click += new System.EventHandler(this.btn_ReadDateTime_Click);
            // 
            // CheckMeterDateTimeForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CheckMeterDateTimeForm";
            this.Load += new System.EventHandler(this.CheckMeterDateTimeForm_Load);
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
    }
}

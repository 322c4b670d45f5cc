namespace SmartSet.Forms.CGI
{
    partial class SynMeterDateTimeForm
    {
        /// <summary>
        /// 设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lab_datefmt = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.fdp_date_new = new DateFormt.DateFmtPicker();
            this.btn_datetime = new System.Windows.Forms.Button();
            this.lab_date = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Week = new System.Windows.Forms.TextBox();
            this.lab_Week = new System.Windows.Forms.Label();
            this.ck_pctime = new System.Windows.Forms.CheckBox();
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
            this.tabPage1.Controls.Add(this.ck_pctime);
            this.tabPage1.Controls.Add(this.tb_Week);
            this.tabPage1.Controls.Add(this.lab_Week);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lab_datefmt);
            this.tabPage1.Controls.Add(this.lab_time);
            this.tabPage1.Controls.Add(this.dtp_time);
            this.tabPage1.Controls.Add(this.fdp_date_new);
            this.tabPage1.Controls.Add(this.btn_datetime);
            this.tabPage1.Controls.Add(this.lab_date);
            this.tabPage1.Text = "Synchronize Meter Date Time";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_date, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_datetime, 0);
            this.tabPage1.Controls.SetChildIndex(this.fdp_date_new, 0);
            this.tabPage1.Controls.SetChildIndex(this.dtp_time, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_time, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_datefmt, 0);
            this.tabPage1.Controls.SetChildIndex(this.label2, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_Week, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_Week, 0);
            this.tabPage1.Controls.SetChildIndex(this.ck_pctime, 0);
            // 
            // lab_datefmt
            // 
            this.lab_datefmt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_datefmt.AutoSize = true;
            this.lab_datefmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_datefmt.Location = new System.Drawing.Point(214, 160);
            this.lab_datefmt.Name = "lab_datefmt";
            this.lab_datefmt.Size = new System.Drawing.Size(126, 16);
            this.lab_datefmt.TabIndex = 36;
            this.lab_datefmt.Text = "(Year / Month / Day)";
            // 
            // lab_time
            // 
            this.lab_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_time.AutoSize = true;
            this.lab_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_time.Location = new System.Drawing.Point(125, 248);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(40, 16);
            this.lab_time.TabIndex = 35;
            this.lab_time.Text = "Time:";
            // 
            // dtp_time
            // 
            this.dtp_time.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dtp_time.CustomFormat = "HH:    mm:    ss";
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.Location = new System.Drawing.Point(217, 246);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.ShowUpDown = true;
            this.dtp_time.Size = new System.Drawing.Size(170, 22);
            this.dtp_time.TabIndex = 32;
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.fdp_date_new.calendar = DateFormt.CalendarType.Persian;
            this.fdp_date_new.ispersian = true;
            this.fdp_date_new.Location = new System.Drawing.Point(217, 180);
            this.fdp_date_new.Margin = new System.Windows.Forms.Padding(3, 28, 3, 28);
            this.fdp_date_new.Name = "fdp_date_new";
            this.fdp_date_new.SelectedDateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.fdp_date_new.Size = new System.Drawing.Size(170, 22);
            this.fdp_date_new.TabIndex = 31;
            // 
            // btn_datetime
            // 
            this.btn_datetime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_datetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_datetime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_datetime.Location = new System.Drawing.Point(430, 328);
            this.btn_datetime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_datetime.Name = "btn_datetime";
            this.btn_datetime.Size = new System.Drawing.Size(103, 27);
            this.btn_datetime.TabIndex = 33;
            this.btn_datetime.Tag = "2";
            this.btn_datetime.Text = "Set datetime";
            this.btn_datetime.UseVisualStyleBackColor = true;
            this.btn_datetime.Click += new System.EventHandler(this.btn_datetime_Click);
            // 
            // lab_date
            // 
            this.lab_date.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_date.AutoSize = true;
            this.lab_date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_date.Location = new System.Drawing.Point(125, 183);
            this.lab_date.Name = "lab_date";
            this.lab_date.Size = new System.Drawing.Size(39, 16);
            this.lab_date.TabIndex = 34;
            this.lab_date.Text = "Date:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(214, 223);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 16);
            this.label2.TabIndex = 37;
            this.label2.Text = "(Hour: Min: Sec)";
            // 
            // tb_Week
            // 
            this.tb_Week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Week.Location = new System.Drawing.Point(214, 330);
            this.tb_Week.Name = "tb_Week";
            this.tb_Week.Size = new System.Drawing.Size(170, 22);
            this.tb_Week.TabIndex = 39;
            this.tb_Week.Text = "FF";
            // 
            // lab_Week
            // 
            this.lab_Week.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Week.AutoSize = true;
            this.lab_Week.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Week.Location = new System.Drawing.Point(125, 333);
            this.lab_Week.Name = "lab_Week";
            this.lab_Week.Size = new System.Drawing.Size(46, 16);
            this.lab_Week.TabIndex = 38;
            this.lab_Week.Text = "Week:";
            // 
            // ck_pctime
            // 
            this.ck_pctime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_pctime.AutoSize = true;
            this.ck_pctime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_pctime.Location = new System.Drawing.Point(214, 291);
            this.ck_pctime.Name = "ck_pctime";
            this.ck_pctime.Size = new System.Drawing.Size(126, 20);
            this.ck_pctime.TabIndex = 40;
            this.ck_pctime.Text = "Use PC datetime";
            this.ck_pctime.UseVisualStyleBackColor = true;
            this.ck_pctime.CheckedChanged += new System.EventHandler(this.ck_pctime_CheckedChanged);
            // 
            // SynMeterDateTimeForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SynMeterDateTimeForm";
            this.Load += new System.EventHandler(this.SynMeterDateTimeForm_Load);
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

        #endregion
    }
}

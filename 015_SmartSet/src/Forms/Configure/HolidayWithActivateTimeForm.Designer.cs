namespace SmartSet.Forms.Configure
{
    partial class HolidayWithActivateTimeForm
    {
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSetActivateTime = new System.Windows.Forms.Button();
            this.btnReadActivateTime = new System.Windows.Forms.Button();
            this.ck_actdate = new System.Windows.Forms.CheckBox();
            this.scdt_ActiveTime = new SimpleCustomDateTimeCtrl.SimpleCustomDateTime();
            this.pnl_holiday.SuspendLayout();
            this.gb_holidaylist.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_holidaylist
            // 
            this.gb_holidaylist.Location = new System.Drawing.Point(0, 234);
            // 
            // groupBox18
            // 
            this.groupBox18.Size = new System.Drawing.Size(642, 234);
            // 
            // lv_holiday
            // 
            this.lv_holiday.Size = new System.Drawing.Size(636, 213);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(130, 45);
            // 
            // tb_day
            // 
            this.tb_day.Location = new System.Drawing.Point(133, 70);
            // 
            // tb_Index
            // 
            this.tb_Index.Location = new System.Drawing.Point(27, 70);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 45);
            // 
            // btn_delfrommeter
            // 
            this.btn_delfrommeter.Text = "Delete (data)";
            this.btn_delfrommeter.Visible = false;
            // 
            // btn_newtometer
            // 
            this.btn_newtometer.Text = "Insert (data)";
            this.btn_newtometer.Visible = false;
            // 
            // btn_accepttometer
            // 
            this.btn_accepttometer.Visible = false;
            // 
            // cb_day
            // 
            this.cb_day.Size = new System.Drawing.Size(68, 24);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSetActivateTime);
            this.panel1.Controls.Add(this.btnReadActivateTime);
            this.panel1.Controls.Add(this.ck_actdate);
            this.panel1.Controls.Add(this.scdt_ActiveTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 442);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 43);
            this.panel1.TabIndex = 114;
            // 
            // btnSetActivateTime
            // 
            this.btnSetActivateTime.Location = new System.Drawing.Point(551, 6);
            this.btnSetActivateTime.Name = "btnSetActivateTime";
            this.btnSetActivateTime.Size = new System.Drawing.Size(70, 31);
            this.btnSetActivateTime.TabIndex = 27;
            this.btnSetActivateTime.Text = "Set";
            this.btnSetActivateTime.UseVisualStyleBackColor = true;
            this.btnSetActivateTime.Click += new System.EventHandler(this.btnSetActivateTime_Click);
            // 
            // btnReadActivateTime
            // 
            this.btnReadActivateTime.Location = new System.Drawing.Point(473, 6);
            this.btnReadActivateTime.Name = "btnReadActivateTime";
            this.btnReadActivateTime.Size = new System.Drawing.Size(70, 31);
            this.btnReadActivateTime.TabIndex = 26;
            this.btnReadActivateTime.Text = "Read";
            this.btnReadActivateTime.UseVisualStyleBackColor = true;
            this.btnReadActivateTime.Click += new System.EventHandler(this.btnReadActivateTime_Click);
            // 
            // ck_actdate
            // 
            this.ck_actdate.AutoSize = true;
            this.ck_actdate.Location = new System.Drawing.Point(3, 11);
            this.ck_actdate.Name = "ck_actdate";
            this.ck_actdate.Size = new System.Drawing.Size(153, 20);
            this.ck_actdate.TabIndex = 25;
            this.ck_actdate.Text = "Activate passive time:";
            this.ck_actdate.UseVisualStyleBackColor = true;
            this.ck_actdate.CheckedChanged += new System.EventHandler(this.ck_actdate_CheckedChanged);
            // 
            // scdt_ActiveTime
            // 
            this.scdt_ActiveTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdt_ActiveTime.Location = new System.Drawing.Point(158, 2);
            this.scdt_ActiveTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scdt_ActiveTime.Name = "scdt_ActiveTime";
            this.scdt_ActiveTime.ShowDay = true;
            this.scdt_ActiveTime.ShowMonth = true;
            this.scdt_ActiveTime.ShowWeek = true;
            this.scdt_ActiveTime.ShowYear = true;
            this.scdt_ActiveTime.Size = new System.Drawing.Size(308, 38);
            this.scdt_ActiveTime.TabIndex = 24;
            // 
            // HolidayWithActivateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel1);
            this.Name = "HolidayWithActivateTimeForm";
            this.Text = "HolidayWithActivateTimeForm";
            this.Controls.SetChildIndex(this.pnl_holiday, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.gb_holidaylist, 0);
            this.Controls.SetChildIndex(this.groupBox18, 0);
            this.pnl_holiday.ResumeLayout(false);
            this.gb_holidaylist.ResumeLayout(false);
            this.gb_holidaylist.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        protected SimpleCustomDateTimeCtrl.SimpleCustomDateTime scdt_ActiveTime;
        protected System.Windows.Forms.CheckBox ck_actdate;
        private System.Windows.Forms.Button btnSetActivateTime;
        private System.Windows.Forms.Button btnReadActivateTime;
    }
}

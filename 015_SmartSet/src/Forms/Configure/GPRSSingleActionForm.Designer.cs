namespace SmartSet.Forms.Configure
{
    partial class GPRSSingleActionForm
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
            this.cdp_ExecuteTime = new Usercontrol.CustomDatePicker();
            this.cb_ScriptSelector = new System.Windows.Forms.ComboBox();
            this.gbExecutionTime.SuspendLayout();
            this.gbType.SuspendLayout();
            this.gbExecutedScript.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(376, 146);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new System.Drawing.Point(435, 146);
            // 
            // btn_ReadScript
            // 
            this.btn_ReadScript.Location = new System.Drawing.Point(429, 45);
            // 
            // btn_SetScript
            // 
            this.btn_SetScript.Location = new System.Drawing.Point(488, 45);
            // 
            // gbExecutionTime
            // 
            this.gbExecutionTime.Controls.Add(this.cdp_ExecuteTime);
            this.gbExecutionTime.Location = new System.Drawing.Point(3, 163);
            this.gbExecutionTime.Size = new System.Drawing.Size(618, 243);
            this.gbExecutionTime.Controls.SetChildIndex(this.lv_Time, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.dtp_Date, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.btn_SetExecTime, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.dtp_Time, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.btn_ReadExecTime, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.label1, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.label2, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.btn_Add, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.btn_Del, 0);
            this.gbExecutionTime.Controls.SetChildIndex(this.cdp_ExecuteTime, 0);
            // 
            // btn_ReadExecTime
            // 
            this.btn_ReadExecTime.Location = new System.Drawing.Point(376, 92);
            // 
            // btn_SetExecTime
            // 
            this.btn_SetExecTime.Location = new System.Drawing.Point(435, 92);
            // 
            // dtp_Date
            // 
            this.dtp_Date.Visible = false;
            // 
            // dtp_Time
            // 
            this.dtp_Time.Visible = false;
            // 
            // label2
            // 
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Visible = false;
            // 
            // gbExecutedScript
            // 
            this.gbExecutedScript.Controls.Add(this.cb_ScriptSelector);
            this.gbExecutedScript.Controls.SetChildIndex(this.tb_ScriptLogName, 0);
            this.gbExecutedScript.Controls.SetChildIndex(this.btn_SetScript, 0);
            this.gbExecutedScript.Controls.SetChildIndex(this.btn_ReadScript, 0);
            this.gbExecutedScript.Controls.SetChildIndex(this.tb_ScriptSelector, 0);
            this.gbExecutedScript.Controls.SetChildIndex(this.cb_ScriptSelector, 0);
            // 
            // cdp_ExecuteTime
            // 
            this.cdp_ExecuteTime.DayWildCard = true;
            this.cdp_ExecuteTime.HourWildCard = true;
            this.cdp_ExecuteTime.ispersion = false;
            this.cdp_ExecuteTime.Location = new System.Drawing.Point(6, 176);
            this.cdp_ExecuteTime.Margin = new System.Windows.Forms.Padding(3, 155, 3, 155);
            this.cdp_ExecuteTime.MaxDay = 31;
            this.cdp_ExecuteTime.MinWildCard = true;
            this.cdp_ExecuteTime.Name = "cdp_ExecuteTime";
            this.cdp_ExecuteTime.ShowDay = true;
            this.cdp_ExecuteTime.ShowMonth = true;
            this.cdp_ExecuteTime.ShowMonthFD = false;
            this.cdp_ExecuteTime.ShowMonthFE = false;
            this.cdp_ExecuteTime.ShowTime = true;
            this.cdp_ExecuteTime.ShowWeek = false;
            this.cdp_ExecuteTime.ShowYear = true;
            this.cdp_ExecuteTime.Size = new System.Drawing.Size(881, 191);
            this.cdp_ExecuteTime.TabIndex = 41;
            this.cdp_ExecuteTime.YearNumber = 20;
            this.cdp_ExecuteTime.YearStart = 2012;
            // 
            // cb_ScriptSelector
            // 
            this.cb_ScriptSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ScriptSelector.FormattingEnabled = true;
            this.cb_ScriptSelector.Location = new System.Drawing.Point(230, 48);
            this.cb_ScriptSelector.Name = "cb_ScriptSelector";
            this.cb_ScriptSelector.Size = new System.Drawing.Size(193, 23);
            this.cb_ScriptSelector.TabIndex = 41;
            this.cb_ScriptSelector.Visible = false;
            // 
            // GPRSSingleActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(632, 586);
            this.Name = "GPRSSingleActionForm";
            this.Load += new System.EventHandler(this.GPRSSingleActionForm_Load);
            this.gbExecutionTime.ResumeLayout(false);
            this.gbExecutionTime.PerformLayout();
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbExecutedScript.ResumeLayout(false);
            this.gbExecutedScript.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected Usercontrol.CustomDatePicker cdp_ExecuteTime;
        private System.Windows.Forms.ComboBox cb_ScriptSelector;
    }
}

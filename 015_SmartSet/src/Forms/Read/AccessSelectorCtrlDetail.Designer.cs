namespace SmartSet.Forms.Read
{
    partial class AccessSelectorCtrlDetail
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txfrom_Devication = new System.Windows.Forms.TextBox();
            this.txto_Devication = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txto_ClockStatus = new System.Windows.Forms.TextBox();
            this.txfrom_ClockStatus = new System.Windows.Forms.TextBox();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tab_ByRange.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(346, 112);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txto_ClockStatus);
            this.groupBox1.Controls.Add(this.txfrom_ClockStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txto_Devication);
            this.groupBox1.Controls.Add(this.txfrom_Devication);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Size = new System.Drawing.Size(442, 106);
            this.groupBox1.Controls.SetChildIndex(this.fdp_to, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_from, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_Save, 0);
            this.groupBox1.Controls.SetChildIndex(this.ck_daylightactive, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_TimeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_TimeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.label4, 0);
            this.groupBox1.Controls.SetChildIndex(this.txfrom_Devication, 0);
            this.groupBox1.Controls.SetChildIndex(this.txto_Devication, 0);
            this.groupBox1.Controls.SetChildIndex(this.label5, 0);
            this.groupBox1.Controls.SetChildIndex(this.txfrom_ClockStatus, 0);
            this.groupBox1.Controls.SetChildIndex(this.txto_ClockStatus, 0);
            this.groupBox1.Controls.SetChildIndex(this.label6, 0);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(134, 4);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(346, 72);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 77);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 51);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(58, 49);
            this.fdp_from.Size = new System.Drawing.Size(85, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(58, 75);
            this.fdp_to.Size = new System.Drawing.Size(85, 20);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(211, 112);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(76, 112);
            // 
            // dtp_TimeTo
            // 
            this.dtp_TimeTo.Location = new System.Drawing.Point(147, 75);
            this.dtp_TimeTo.Size = new System.Drawing.Size(73, 20);
            // 
            // dtp_TimeFrom
            // 
            this.dtp_TimeFrom.Location = new System.Drawing.Point(147, 49);
            this.dtp_TimeFrom.Size = new System.Drawing.Size(73, 20);
            // 
            // tab_ByRange
            // 
            this.tab_ByRange.Controls.SetChildIndex(this.cb_CaptureObjects, 0);
            this.tab_ByRange.Controls.SetChildIndex(this.tb_fromValue, 0);
            this.tab_ByRange.Controls.SetChildIndex(this.tb_toValue, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(83, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 16);
            this.label3.TabIndex = 42;
            this.label3.Text = "Date";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(165, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 16);
            this.label4.TabIndex = 43;
            this.label4.Text = "Time";
            // 
            // txfrom_Devication
            // 
            this.txfrom_Devication.Location = new System.Drawing.Point(225, 48);
            this.txfrom_Devication.MaxLength = 5;
            this.txfrom_Devication.Name = "txfrom_Devication";
            this.txfrom_Devication.Size = new System.Drawing.Size(52, 22);
            this.txfrom_Devication.TabIndex = 44;
            this.txfrom_Devication.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txfrom_Devication_KeyPress);
            // 
            // txto_Devication
            // 
            this.txto_Devication.Location = new System.Drawing.Point(225, 74);
            this.txto_Devication.MaxLength = 5;
            this.txto_Devication.Name = "txto_Devication";
            this.txto_Devication.Size = new System.Drawing.Size(52, 22);
            this.txto_Devication.TabIndex = 45;
            this.txto_Devication.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txfrom_Devication_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(218, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 16);
            this.label5.TabIndex = 46;
            this.label5.Text = "Devication";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 16);
            this.label6.TabIndex = 49;
            this.label6.Text = "ClockStatus";
            // 
            // txto_ClockStatus
            // 
            this.txto_ClockStatus.Location = new System.Drawing.Point(297, 74);
            this.txto_ClockStatus.MaxLength = 3;
            this.txto_ClockStatus.Name = "txto_ClockStatus";
            this.txto_ClockStatus.Size = new System.Drawing.Size(44, 22);
            this.txto_ClockStatus.TabIndex = 48;
            this.txto_ClockStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txfrom_ClockStatus_KeyPress);
            // 
            // txfrom_ClockStatus
            // 
            this.txfrom_ClockStatus.Location = new System.Drawing.Point(297, 48);
            this.txfrom_ClockStatus.MaxLength = 3;
            this.txfrom_ClockStatus.Name = "txfrom_ClockStatus";
            this.txfrom_ClockStatus.Size = new System.Drawing.Size(44, 22);
            this.txfrom_ClockStatus.TabIndex = 47;
            this.txfrom_ClockStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txfrom_ClockStatus_KeyPress);
            // 
            // AccessSelectorCtrlDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AccessSelectorCtrlDetail";
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tab_ByRange.ResumeLayout(false);
            this.tab_ByRange.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txto_ClockStatus;
        public System.Windows.Forms.TextBox txfrom_ClockStatus;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txto_Devication;
        public System.Windows.Forms.TextBox txfrom_Devication;
    }
}

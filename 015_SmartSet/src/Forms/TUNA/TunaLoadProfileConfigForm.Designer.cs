namespace SmartSet.Forms.TUNA
{
    partial class TunaLoadProfileConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Button btn_SetCapObj;
        protected System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SetCapObj = new System.Windows.Forms.Button();
            this.tab_loadprofile.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).BeginInit();
            this.pnl_CapObj.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_Chn1_display
            // 
            this.cb_Chn1_display.Location = new System.Drawing.Point(157, 8);
            // 
            // cb_Chn8_display
            // 
            this.cb_Chn8_display.Location = new System.Drawing.Point(157, 272);
            // 
            // cb_Chn7_display
            // 
            this.cb_Chn7_display.Location = new System.Drawing.Point(157, 235);
            // 
            // cb_Chn6_display
            // 
            this.cb_Chn6_display.Location = new System.Drawing.Point(157, 197);
            // 
            // cb_Chn5_display
            // 
            this.cb_Chn5_display.Location = new System.Drawing.Point(157, 159);
            // 
            // cb_Chn4_display
            // 
            this.cb_Chn4_display.Location = new System.Drawing.Point(157, 121);
            // 
            // cb_Chn3_display
            // 
            this.cb_Chn3_display.Location = new System.Drawing.Point(157, 83);
            // 
            // cb_Chn2_display
            // 
            this.cb_Chn2_display.Location = new System.Drawing.Point(157, 45);
            // 
            // ck_Chn8_active
            // 
            this.ck_Chn8_active.Location = new System.Drawing.Point(6, 276);
            // 
            // ck_Chn7_active
            // 
            this.ck_Chn7_active.Location = new System.Drawing.Point(6, 239);
            // 
            // ck_Chn6_active
            // 
            this.ck_Chn6_active.Location = new System.Drawing.Point(6, 201);
            // 
            // ck_Chn5_active
            // 
            this.ck_Chn5_active.Location = new System.Drawing.Point(6, 163);
            // 
            // ck_Chn4_active
            // 
            this.ck_Chn4_active.Location = new System.Drawing.Point(6, 125);
            // 
            // ck_Chn3_active
            // 
            this.ck_Chn3_active.Location = new System.Drawing.Point(6, 87);
            // 
            // ck_Chn2_active
            // 
            this.ck_Chn2_active.Location = new System.Drawing.Point(6, 49);
            // 
            // ck_Chn1_active
            // 
            this.ck_Chn1_active.Location = new System.Drawing.Point(6, 11);
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.Controls.Add(this.groupBox1);
            this.tab_loadprofile.Controls.SetChildIndex(this.groupBox1, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.label14, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.lab_capobj, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.label2, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.gb_size, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.groupBox2, 0);
            this.tab_loadprofile.Controls.SetChildIndex(this.pnl_CapObj, 0);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(595, 412);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(389, 4);
            // 
            // txt_Chn8_OBIS
            // 
            this.txt_Chn8_OBIS.Location = new System.Drawing.Point(412, 273);
            // 
            // txt_Chn7_OBIS
            // 
            this.txt_Chn7_OBIS.Location = new System.Drawing.Point(412, 236);
            // 
            // txt_Chn6_OBIS
            // 
            this.txt_Chn6_OBIS.Location = new System.Drawing.Point(412, 198);
            // 
            // txt_Chn5_OBIS
            // 
            this.txt_Chn5_OBIS.Location = new System.Drawing.Point(412, 160);
            // 
            // txt_Chn4_OBIS
            // 
            this.txt_Chn4_OBIS.Location = new System.Drawing.Point(412, 122);
            // 
            // txt_Chn3_OBIS
            // 
            this.txt_Chn3_OBIS.Location = new System.Drawing.Point(412, 84);
            // 
            // txt_Chn2_OBIS
            // 
            this.txt_Chn2_OBIS.Location = new System.Drawing.Point(412, 46);
            // 
            // txt_Chn1_OBIS
            // 
            this.txt_Chn1_OBIS.Location = new System.Drawing.Point(412, 8);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(441, 35);
            // 
            // lab_capobj
            // 
            this.lab_capobj.Location = new System.Drawing.Point(221, 35);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(45, 35);
            // 
            // gb_size
            // 
            this.gb_size.Location = new System.Drawing.Point(21, 415);
            this.gb_size.Size = new System.Drawing.Size(583, 61);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(108, 43);
            this.label25.Visible = false;
            // 
            // ud_period
            // 
            this.ud_period.Location = new System.Drawing.Point(432, -165);
            // 
            // txt_billdata
            // 
            this.txt_billdata.Location = new System.Drawing.Point(288, 43);
            this.txt_billdata.Visible = false;
            // 
            // lab_period
            // 
            this.lab_period.Location = new System.Drawing.Point(28, 28);
            // 
            // cb_period
            // 
            this.cb_period.Location = new System.Drawing.Point(208, 24);
            this.cb_period.Size = new System.Drawing.Size(158, 24);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Location = new System.Drawing.Point(484, 21);
            // 
            // pnl_CapObj
            // 
            this.pnl_CapObj.Location = new System.Drawing.Point(30, 58);
            this.pnl_CapObj.Size = new System.Drawing.Size(568, 304);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_SetCapObj);
            this.groupBox1.Location = new System.Drawing.Point(21, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 390);
            this.groupBox1.TabIndex = 190;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Capture objects";
            // 
            // btn_SetCapObj
            // 
            this.btn_SetCapObj.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetCapObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCapObj.Location = new System.Drawing.Point(484, 351);
            this.btn_SetCapObj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCapObj.Name = "btn_SetCapObj";
            this.btn_SetCapObj.Size = new System.Drawing.Size(83, 31);
            this.btn_SetCapObj.TabIndex = 2;
            this.btn_SetCapObj.Text = "Set";
            this.btn_SetCapObj.UseVisualStyleBackColor = true;
            this.btn_SetCapObj.Click += new System.EventHandler(this.btn_SetCapObj_Click);
            // 
            // TunaLoadProfileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "TunaLoadProfileConfigForm";
            this.Load += new System.EventHandler(this.TunaLoadProfileConfigForm_Load);
            this.tab_loadprofile.ResumeLayout(false);
            this.tab_loadprofile.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).EndInit();
            this.pnl_CapObj.ResumeLayout(false);
            this.pnl_CapObj.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

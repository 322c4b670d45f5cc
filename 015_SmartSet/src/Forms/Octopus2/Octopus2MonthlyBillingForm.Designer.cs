namespace SmartSet.Forms.Octopus2
{
    partial class Octopus2MonthlyBillingForm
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
            this.lv_billingData = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_Profile = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Text = "Export";
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_billingData);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Monthly Billing Data";
            // 
            // lv_billingData
            // 
            this.lv_billingData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader1,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33});
            this.lv_billingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_billingData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_billingData.FullRowSelect = true;
            this.lv_billingData.GridLines = true;
            this.lv_billingData.Location = new System.Drawing.Point(3, 49);
            this.lv_billingData.Name = "lv_billingData";
            this.lv_billingData.Size = new System.Drawing.Size(636, 362);
            this.lv_billingData.TabIndex = 3;
            this.lv_billingData.UseCompatibleStateImageBehavior = false;
            this.lv_billingData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "ID";
            this.columnHeader23.Width = 68;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date Time";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "T0";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader25.Width = 48;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "T1";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader26.Width = 46;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "T2";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader27.Width = 47;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "T3";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader28.Width = 53;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "T4";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader29.Width = 53;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "T5";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader30.Width = 51;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "T6";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader31.Width = 43;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "T7";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader32.Width = 56;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "T8";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader33.Width = 63;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.fdp_from);
            this.groupBox1.Controls.Add(this.fdp_to);
            this.groupBox1.Controls.Add(this.ck_AccessByTime);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(3, 411);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 76);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(291, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 16);
            this.label2.TabIndex = 31;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(36, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 30;
            this.label1.Text = "From:";
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(87, 31);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.Readonly = true;
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(105, 20);
            this.fdp_from.TabIndex = 28;
            this.fdp_from.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(329, 31);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.Readonly = true;
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(105, 20);
            this.fdp_to.TabIndex = 29;
            this.fdp_to.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Location = new System.Drawing.Point(18, 1);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(118, 20);
            this.ck_AccessByTime.TabIndex = 0;
            this.ck_AccessByTime.Text = "Access by time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cb_Profile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 46);
            this.panel2.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(263, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Profile";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(121, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "Monthy Billing Data";
            // 
            // cb_Profile
            // 
            this.cb_Profile.FormattingEnabled = true;
            this.cb_Profile.Location = new System.Drawing.Point(329, 16);
            this.cb_Profile.Name = "cb_Profile";
            this.cb_Profile.Size = new System.Drawing.Size(287, 24);
            this.cb_Profile.TabIndex = 0;
            this.cb_Profile.SelectedIndexChanged += new System.EventHandler(this.cb_Profile_SelectedIndexChanged);
            // 
            // Octopus2MonthlyBillingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "Octopus2MonthlyBillingForm";
            this.Text = "Octopus2MonthlyBillingForm";
            this.Load += new System.EventHandler(this.Octopus2MonthlyBillingForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView lv_billingData;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        protected System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private System.Windows.Forms.CheckBox ck_AccessByTime;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Profile;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}

namespace SmartSet.Forms.Mars.Read
{
    partial class MarsBasicStatusForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbp_instanParam = new System.Windows.Forms.TabPage();
            this.lv_instantParam = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tbp_other = new System.Windows.Forms.TabPage();
            this.lv_other = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lv_meterInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tbp_tariffEnergy = new System.Windows.Forms.TabPage();
            this.lv_tariffEnergy = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.tbp_totalEnergy = new System.Windows.Forms.TabPage();
            this.lv_totalEnergy = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tbp_instanParam.SuspendLayout();
            this.tbp_other.SuspendLayout();
            this.tbp_tariffEnergy.SuspendLayout();
            this.tbp_totalEnergy.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.SetChildIndex(this.checkBox1, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbp_instanParam);
            this.tabControl1.Controls.Add(this.tbp_totalEnergy);
            this.tabControl1.Controls.Add(this.tbp_tariffEnergy);
            this.tabControl1.Controls.Add(this.tbp_other);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.tbp_other, 0);
            this.tabControl1.Controls.SetChildIndex(this.tbp_tariffEnergy, 0);
            this.tabControl1.Controls.SetChildIndex(this.tbp_totalEnergy, 0);
            this.tabControl1.Controls.SetChildIndex(this.tbp_instanParam, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_meterInfo);
            this.tabPage1.Text = "MeterInfo";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tbp_instanParam
            // 
            this.tbp_instanParam.BackColor = System.Drawing.Color.Transparent;
            this.tbp_instanParam.Controls.Add(this.lv_instantParam);
            this.tbp_instanParam.Location = new System.Drawing.Point(4, 25);
            this.tbp_instanParam.Name = "tbp_instanParam";
            this.tbp_instanParam.Size = new System.Drawing.Size(642, 490);
            this.tbp_instanParam.TabIndex = 1;
            this.tbp_instanParam.Text = "Instantaneous parameter";
            this.tbp_instanParam.UseVisualStyleBackColor = true;
            // 
            // lv_instantParam
            // 
            this.lv_instantParam.CheckBoxes = true;
            this.lv_instantParam.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_instantParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_instantParam.GridLines = true;
            this.lv_instantParam.Location = new System.Drawing.Point(0, 0);
            this.lv_instantParam.Name = "lv_instantParam";
            this.lv_instantParam.Size = new System.Drawing.Size(642, 490);
            this.lv_instantParam.TabIndex = 0;
            this.lv_instantParam.UseCompatibleStateImageBehavior = false;
            this.lv_instantParam.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 291;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 240;
            // 
            // tbp_other
            // 
            this.tbp_other.BackColor = System.Drawing.Color.Transparent;
            this.tbp_other.Controls.Add(this.lv_other);
            this.tbp_other.Location = new System.Drawing.Point(4, 25);
            this.tbp_other.Name = "tbp_other";
            this.tbp_other.Size = new System.Drawing.Size(642, 490);
            this.tbp_other.TabIndex = 2;
            this.tbp_other.Text = "Other";
            this.tbp_other.UseVisualStyleBackColor = true;
            // 
            // lv_other
            // 
            this.lv_other.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_other.GridLines = true;
            this.lv_other.Location = new System.Drawing.Point(0, 0);
            this.lv_other.Name = "lv_other";
            this.lv_other.Size = new System.Drawing.Size(642, 490);
            this.lv_other.TabIndex = 1;
            this.lv_other.UseCompatibleStateImageBehavior = false;
            this.lv_other.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Item";
            this.columnHeader5.Width = 266;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 324;
            // 
            // lv_meterInfo
            // 
            this.lv_meterInfo.CheckBoxes = true;
            this.lv_meterInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_meterInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_meterInfo.GridLines = true;
            this.lv_meterInfo.Location = new System.Drawing.Point(3, 3);
            this.lv_meterInfo.Name = "lv_meterInfo";
            this.lv_meterInfo.Size = new System.Drawing.Size(636, 484);
            this.lv_meterInfo.TabIndex = 0;
            this.lv_meterInfo.UseCompatibleStateImageBehavior = false;
            this.lv_meterInfo.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 355;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 123;
            // 
            // tbp_tariffEnergy
            // 
            this.tbp_tariffEnergy.BackColor = System.Drawing.Color.Transparent;
            this.tbp_tariffEnergy.Controls.Add(this.lv_tariffEnergy);
            this.tbp_tariffEnergy.Location = new System.Drawing.Point(4, 25);
            this.tbp_tariffEnergy.Name = "tbp_tariffEnergy";
            this.tbp_tariffEnergy.Size = new System.Drawing.Size(642, 490);
            this.tbp_tariffEnergy.TabIndex = 3;
            this.tbp_tariffEnergy.Text = "Tariff Energy";
            this.tbp_tariffEnergy.UseVisualStyleBackColor = true;
            // 
            // lv_tariffEnergy
            // 
            this.lv_tariffEnergy.CheckBoxes = true;
            this.lv_tariffEnergy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.lv_tariffEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_tariffEnergy.GridLines = true;
            this.lv_tariffEnergy.Location = new System.Drawing.Point(0, 0);
            this.lv_tariffEnergy.Name = "lv_tariffEnergy";
            this.lv_tariffEnergy.Size = new System.Drawing.Size(642, 490);
            this.lv_tariffEnergy.TabIndex = 1;
            this.lv_tariffEnergy.UseCompatibleStateImageBehavior = false;
            this.lv_tariffEnergy.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Item";
            this.columnHeader7.Width = 239;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "T1";
            this.columnHeader9.Width = 53;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "T2";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "T3";
            this.columnHeader11.Width = 48;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "T4";
            this.columnHeader12.Width = 48;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "T5";
            this.columnHeader13.Width = 46;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "T6";
            this.columnHeader14.Width = 48;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T7";
            this.columnHeader15.Width = 46;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "T8";
            // 
            // tbp_totalEnergy
            // 
            this.tbp_totalEnergy.Controls.Add(this.lv_totalEnergy);
            this.tbp_totalEnergy.Location = new System.Drawing.Point(4, 25);
            this.tbp_totalEnergy.Name = "tbp_totalEnergy";
            this.tbp_totalEnergy.Size = new System.Drawing.Size(642, 490);
            this.tbp_totalEnergy.TabIndex = 4;
            this.tbp_totalEnergy.Text = "Total energy";
            this.tbp_totalEnergy.UseVisualStyleBackColor = true;
            // 
            // lv_totalEnergy
            // 
            this.lv_totalEnergy.CheckBoxes = true;
            this.lv_totalEnergy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18});
            this.lv_totalEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_totalEnergy.GridLines = true;
            this.lv_totalEnergy.Location = new System.Drawing.Point(0, 0);
            this.lv_totalEnergy.Name = "lv_totalEnergy";
            this.lv_totalEnergy.Size = new System.Drawing.Size(642, 490);
            this.lv_totalEnergy.TabIndex = 1;
            this.lv_totalEnergy.UseCompatibleStateImageBehavior = false;
            this.lv_totalEnergy.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Item";
            this.columnHeader17.Width = 291;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Value";
            this.columnHeader18.Width = 240;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(12, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(81, 20);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Check all";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(158, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MarsBasicStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.DoubleBuffered = true;
            this.Name = "MarsBasicStatusForm";
            this.Text = "MarsBasicStatusForm";
            this.Load += new System.EventHandler(this.MarsBasicStatusForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tbp_instanParam.ResumeLayout(false);
            this.tbp_other.ResumeLayout(false);
            this.tbp_tariffEnergy.ResumeLayout(false);
            this.tbp_totalEnergy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tbp_instanParam;
        private System.Windows.Forms.TabPage tbp_other;
        private System.Windows.Forms.ListView lv_meterInfo;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lv_instantParam;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView lv_other;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabPage tbp_tariffEnergy;
        private System.Windows.Forms.ListView lv_tariffEnergy;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.TabPage tbp_totalEnergy;
        private System.Windows.Forms.ListView lv_totalEnergy;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnExport;
    }
}

namespace SmartSet.Forms.Tallenor
{
    partial class ApusEventLogForm
    {
        /// <summary>
        /// 必需的设计器变量。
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ud_OverVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.ud_UnderVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.ud_TamperInverseTime = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.ud_PowerOffLogTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ud_OverVoltegeThreshold = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.ud_TamperMagneticTime = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.ud_PowerOnLogTime = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.ud_SwitchMeasureChannelThreshold = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.ud_EarthlingTamperStartCurrent = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.ud_UnderVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.ud_UnderHysteresisMagnitude = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.ud_OverHysteresisMagnitude = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.ud_VoltageMissingTime = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TamperInverseTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PowerOffLogTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltegeThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TamperMagneticTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PowerOnLogTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SwitchMeasureChannelThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_EarthlingTamperStartCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderHysteresisMagnitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverHysteresisMagnitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VoltageMissingTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ud_VoltageMissingTime);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.ud_OverHysteresisMagnitude);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.ud_UnderHysteresisMagnitude);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.ud_UnderVoltageThreshold);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.ud_EarthlingTamperStartCurrent);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.ud_SwitchMeasureChannelThreshold);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.ud_PowerOnLogTime);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.ud_TamperMagneticTime);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.ud_OverVoltegeThreshold);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.ud_PowerOffLogTime);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.ud_TamperInverseTime);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.ud_UnderVoltageTime);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.ud_OverVoltageTime);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Text = "Log File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(147, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Over Voltage Time";
            // 
            // ud_OverVoltageTime
            // 
            this.ud_OverVoltageTime.Location = new System.Drawing.Point(376, 44);
            this.ud_OverVoltageTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_OverVoltageTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_OverVoltageTime.Name = "ud_OverVoltageTime";
            this.ud_OverVoltageTime.Size = new System.Drawing.Size(120, 22);
            this.ud_OverVoltageTime.TabIndex = 1;
            this.ud_OverVoltageTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // ud_UnderVoltageTime
            // 
            this.ud_UnderVoltageTime.Location = new System.Drawing.Point(376, 82);
            this.ud_UnderVoltageTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_UnderVoltageTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_UnderVoltageTime.Name = "ud_UnderVoltageTime";
            this.ud_UnderVoltageTime.Size = new System.Drawing.Size(120, 22);
            this.ud_UnderVoltageTime.TabIndex = 3;
            this.ud_UnderVoltageTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(147, 85);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Under Voltage Time";
            // 
            // ud_TamperInverseTime
            // 
            this.ud_TamperInverseTime.Location = new System.Drawing.Point(376, 120);
            this.ud_TamperInverseTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_TamperInverseTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_TamperInverseTime.Name = "ud_TamperInverseTime";
            this.ud_TamperInverseTime.Size = new System.Drawing.Size(120, 22);
            this.ud_TamperInverseTime.TabIndex = 5;
            this.ud_TamperInverseTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(147, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tamper Inverse Time";
            // 
            // ud_PowerOffLogTime
            // 
            this.ud_PowerOffLogTime.Location = new System.Drawing.Point(376, 158);
            this.ud_PowerOffLogTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_PowerOffLogTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_PowerOffLogTime.Name = "ud_PowerOffLogTime";
            this.ud_PowerOffLogTime.Size = new System.Drawing.Size(120, 22);
            this.ud_PowerOffLogTime.TabIndex = 7;
            this.ud_PowerOffLogTime.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(147, 389);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(172, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "Under Hysteresis Magnitude";
            // 
            // ud_OverVoltegeThreshold
            // 
            this.ud_OverVoltegeThreshold.Location = new System.Drawing.Point(376, 421);
            this.ud_OverVoltegeThreshold.Maximum = new decimal(new int[] {
            3300,
            0,
            0,
            0});
            this.ud_OverVoltegeThreshold.Minimum = new decimal(new int[] {
            2300,
            0,
            0,
            0});
            this.ud_OverVoltegeThreshold.Name = "ud_OverVoltegeThreshold";
            this.ud_OverVoltegeThreshold.Size = new System.Drawing.Size(120, 22);
            this.ud_OverVoltegeThreshold.TabIndex = 9;
            this.ud_OverVoltegeThreshold.Value = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(147, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Power Off Log Time";
            // 
            // ud_TamperMagneticTime
            // 
            this.ud_TamperMagneticTime.Location = new System.Drawing.Point(376, 196);
            this.ud_TamperMagneticTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_TamperMagneticTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_TamperMagneticTime.Name = "ud_TamperMagneticTime";
            this.ud_TamperMagneticTime.Size = new System.Drawing.Size(120, 22);
            this.ud_TamperMagneticTime.TabIndex = 11;
            this.ud_TamperMagneticTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(147, 423);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Over Voltage Threshold";
            // 
            // ud_PowerOnLogTime
            // 
            this.ud_PowerOnLogTime.Location = new System.Drawing.Point(376, 234);
            this.ud_PowerOnLogTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_PowerOnLogTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_PowerOnLogTime.Name = "ud_PowerOnLogTime";
            this.ud_PowerOnLogTime.Size = new System.Drawing.Size(120, 22);
            this.ud_PowerOnLogTime.TabIndex = 13;
            this.ud_PowerOnLogTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(147, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "Tamper Magnetic Time";
            // 
            // ud_SwitchMeasureChannelThreshold
            // 
            this.ud_SwitchMeasureChannelThreshold.Location = new System.Drawing.Point(376, 272);
            this.ud_SwitchMeasureChannelThreshold.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.ud_SwitchMeasureChannelThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_SwitchMeasureChannelThreshold.Name = "ud_SwitchMeasureChannelThreshold";
            this.ud_SwitchMeasureChannelThreshold.Size = new System.Drawing.Size(120, 22);
            this.ud_SwitchMeasureChannelThreshold.TabIndex = 15;
            this.ud_SwitchMeasureChannelThreshold.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(147, 237);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "Power On Log Time";
            // 
            // ud_EarthlingTamperStartCurrent
            // 
            this.ud_EarthlingTamperStartCurrent.Location = new System.Drawing.Point(376, 310);
            this.ud_EarthlingTamperStartCurrent.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_EarthlingTamperStartCurrent.Name = "ud_EarthlingTamperStartCurrent";
            this.ud_EarthlingTamperStartCurrent.Size = new System.Drawing.Size(120, 22);
            this.ud_EarthlingTamperStartCurrent.TabIndex = 17;
            this.ud_EarthlingTamperStartCurrent.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(147, 275);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(212, 16);
            this.label9.TabIndex = 16;
            this.label9.Text = "Switch Measure Channel Threshold";
            // 
            // ud_UnderVoltageThreshold
            // 
            this.ud_UnderVoltageThreshold.Location = new System.Drawing.Point(376, 348);
            this.ud_UnderVoltageThreshold.Maximum = new decimal(new int[] {
            2300,
            0,
            0,
            0});
            this.ud_UnderVoltageThreshold.Minimum = new decimal(new int[] {
            1100,
            0,
            0,
            0});
            this.ud_UnderVoltageThreshold.Name = "ud_UnderVoltageThreshold";
            this.ud_UnderVoltageThreshold.Size = new System.Drawing.Size(120, 22);
            this.ud_UnderVoltageThreshold.TabIndex = 19;
            this.ud_UnderVoltageThreshold.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(147, 313);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(184, 16);
            this.label10.TabIndex = 18;
            this.label10.Text = "Earthling Tamper Start Current";
            // 
            // ud_UnderHysteresisMagnitude
            // 
            this.ud_UnderHysteresisMagnitude.Location = new System.Drawing.Point(376, 386);
            this.ud_UnderHysteresisMagnitude.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ud_UnderHysteresisMagnitude.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ud_UnderHysteresisMagnitude.Name = "ud_UnderHysteresisMagnitude";
            this.ud_UnderHysteresisMagnitude.Size = new System.Drawing.Size(120, 22);
            this.ud_UnderHysteresisMagnitude.TabIndex = 21;
            this.ud_UnderHysteresisMagnitude.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(147, 351);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 16);
            this.label11.TabIndex = 20;
            this.label11.Text = "Under Voltage Threshold";
            // 
            // ud_OverHysteresisMagnitude
            // 
            this.ud_OverHysteresisMagnitude.Location = new System.Drawing.Point(376, 456);
            this.ud_OverHysteresisMagnitude.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ud_OverHysteresisMagnitude.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ud_OverHysteresisMagnitude.Name = "ud_OverHysteresisMagnitude";
            this.ud_OverHysteresisMagnitude.Size = new System.Drawing.Size(120, 22);
            this.ud_OverHysteresisMagnitude.TabIndex = 23;
            this.ud_OverHysteresisMagnitude.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(147, 462);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(164, 16);
            this.label12.TabIndex = 22;
            this.label12.Text = "Over Hysteresis Magnitude";
            // 
            // ud_VoltageMissingTime
            // 
            this.ud_VoltageMissingTime.Location = new System.Drawing.Point(376, 6);
            this.ud_VoltageMissingTime.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.ud_VoltageMissingTime.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.ud_VoltageMissingTime.Name = "ud_VoltageMissingTime";
            this.ud_VoltageMissingTime.Size = new System.Drawing.Size(120, 22);
            this.ud_VoltageMissingTime.TabIndex = 25;
            this.ud_VoltageMissingTime.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(147, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(133, 16);
            this.label13.TabIndex = 24;
            this.label13.Text = "Voltage Missing Time";
            // 
            // ApusEventLogForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ApusEventLogForm";
            this.Load += new System.EventHandler(this.ApusEventLogForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TamperInverseTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PowerOffLogTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverVoltegeThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_TamperMagneticTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_PowerOnLogTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SwitchMeasureChannelThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_EarthlingTamperStartCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_UnderHysteresisMagnitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_OverHysteresisMagnitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_VoltageMissingTime)).EndInit();
            this.ResumeLayout(false);

        }

        #region 控件声明
        private System.Windows.Forms.NumericUpDown ud_VoltageMissingTime;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown ud_OverHysteresisMagnitude;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown ud_UnderHysteresisMagnitude;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown ud_UnderVoltageThreshold;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown ud_EarthlingTamperStartCurrent;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown ud_SwitchMeasureChannelThreshold;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown ud_PowerOnLogTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown ud_TamperMagneticTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown ud_OverVoltegeThreshold;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ud_PowerOffLogTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown ud_TamperInverseTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown ud_UnderVoltageTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown ud_OverVoltageTime;
        private System.Windows.Forms.Label label1;

        #endregion
        #endregion

    }
}

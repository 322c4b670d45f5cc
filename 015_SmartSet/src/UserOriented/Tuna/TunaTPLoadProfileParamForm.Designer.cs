namespace SmartSet.UserOriented.Tuna
{
    partial class TunaTPLoadProfileParamForm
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
            this.txt_Chn9_OBIS = new System.Windows.Forms.TextBox();
            this.ck_Chn9_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn9_display = new System.Windows.Forms.ComboBox();
            this.txt_Chn10_OBIS = new System.Windows.Forms.TextBox();
            this.ck_Chn10_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn10_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn12_active = new System.Windows.Forms.CheckBox();
            this.ck_Chn13_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn11_OBIS = new System.Windows.Forms.TextBox();
            this.cb_Chn11_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn11_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn14_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn14_active = new System.Windows.Forms.CheckBox();
            this.txt_Chn12_OBIS = new System.Windows.Forms.TextBox();
            this.cb_Chn12_display = new System.Windows.Forms.ComboBox();
            this.cb_Chn13_display = new System.Windows.Forms.ComboBox();
            this.txt_Chn13_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn14_OBIS = new System.Windows.Forms.TextBox();
            this.ck_Chn15_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn16_display = new System.Windows.Forms.ComboBox();
            this.ck_Chn16_active = new System.Windows.Forms.CheckBox();
            this.cb_Chn15_display = new System.Windows.Forms.ComboBox();
            this.txt_Chn15_OBIS = new System.Windows.Forms.TextBox();
            this.txt_Chn16_OBIS = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).BeginInit();
            this.pnl_CapObj.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_SetCapObj
            // 
            this.btn_SetCapObj.Location = new System.Drawing.Point(484, 381);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(21, 7);
            this.groupBox1.Size = new System.Drawing.Size(583, 417);
            // 
            // cb_Chn1_display
            // 
            this.cb_Chn1_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn1_display.Location = new System.Drawing.Point(143, 7);
            this.cb_Chn1_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn8_display
            // 
            this.cb_Chn8_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn8_display.Location = new System.Drawing.Point(143, 217);
            this.cb_Chn8_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn7_display
            // 
            this.cb_Chn7_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn7_display.Location = new System.Drawing.Point(143, 187);
            this.cb_Chn7_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn6_display
            // 
            this.cb_Chn6_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn6_display.Location = new System.Drawing.Point(143, 157);
            this.cb_Chn6_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn5_display
            // 
            this.cb_Chn5_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn5_display.Location = new System.Drawing.Point(143, 127);
            this.cb_Chn5_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn4_display
            // 
            this.cb_Chn4_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn4_display.Location = new System.Drawing.Point(143, 97);
            this.cb_Chn4_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn3_display
            // 
            this.cb_Chn3_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn3_display.Location = new System.Drawing.Point(143, 67);
            this.cb_Chn3_display.Size = new System.Drawing.Size(214, 24);
            // 
            // cb_Chn2_display
            // 
            this.cb_Chn2_display.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Chn2_display.Location = new System.Drawing.Point(143, 37);
            this.cb_Chn2_display.Size = new System.Drawing.Size(214, 24);
            // 
            // ck_Chn8_active
            // 
            this.ck_Chn8_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn8_active.Location = new System.Drawing.Point(12, 220);
            // 
            // ck_Chn7_active
            // 
            this.ck_Chn7_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn7_active.Location = new System.Drawing.Point(12, 190);
            // 
            // ck_Chn6_active
            // 
            this.ck_Chn6_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn6_active.Location = new System.Drawing.Point(12, 160);
            // 
            // ck_Chn5_active
            // 
            this.ck_Chn5_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn5_active.Location = new System.Drawing.Point(12, 130);
            // 
            // ck_Chn4_active
            // 
            this.ck_Chn4_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn4_active.Location = new System.Drawing.Point(12, 100);
            // 
            // ck_Chn3_active
            // 
            this.ck_Chn3_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn3_active.Location = new System.Drawing.Point(12, 70);
            // 
            // ck_Chn2_active
            // 
            this.ck_Chn2_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn2_active.Location = new System.Drawing.Point(12, 40);
            // 
            // ck_Chn1_active
            // 
            this.ck_Chn1_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_Chn1_active.Location = new System.Drawing.Point(12, 10);
            // 
            // txt_Chn8_OBIS
            // 
            this.txt_Chn8_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn8_OBIS.Location = new System.Drawing.Point(401, 217);
            // 
            // txt_Chn7_OBIS
            // 
            this.txt_Chn7_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn7_OBIS.Location = new System.Drawing.Point(401, 187);
            // 
            // txt_Chn6_OBIS
            // 
            this.txt_Chn6_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn6_OBIS.Location = new System.Drawing.Point(401, 157);
            // 
            // txt_Chn5_OBIS
            // 
            this.txt_Chn5_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn5_OBIS.Location = new System.Drawing.Point(401, 127);
            // 
            // txt_Chn4_OBIS
            // 
            this.txt_Chn4_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn4_OBIS.Location = new System.Drawing.Point(401, 97);
            // 
            // txt_Chn3_OBIS
            // 
            this.txt_Chn3_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn3_OBIS.Location = new System.Drawing.Point(401, 67);
            // 
            // txt_Chn2_OBIS
            // 
            this.txt_Chn2_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn2_OBIS.Location = new System.Drawing.Point(401, 37);
            // 
            // txt_Chn1_OBIS
            // 
            this.txt_Chn1_OBIS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_Chn1_OBIS.Location = new System.Drawing.Point(401, 7);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(427, 27);
            // 
            // lab_capobj
            // 
            this.lab_capobj.Location = new System.Drawing.Point(220, 27);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(44, 27);
            // 
            // gb_size
            // 
            this.gb_size.Location = new System.Drawing.Point(21, 430);
            this.gb_size.Size = new System.Drawing.Size(583, 49);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(108, 37);
            // 
            // ud_period
            // 
            this.ud_period.Location = new System.Drawing.Point(432, -171);
            // 
            // txt_billdata
            // 
            this.txt_billdata.Location = new System.Drawing.Point(288, 37);
            // 
            // lab_period
            // 
            this.lab_period.Location = new System.Drawing.Point(28, 22);
            // 
            // cb_period
            // 
            this.cb_period.Location = new System.Drawing.Point(208, 18);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Location = new System.Drawing.Point(484, 15);
            // 
            // pnl_CapObj
            // 
            this.pnl_CapObj.Controls.Add(this.ck_Chn15_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn16_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn16_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn15_display);
            this.pnl_CapObj.Controls.Add(this.txt_Chn15_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn16_OBIS);
            this.pnl_CapObj.Controls.Add(this.ck_Chn12_active);
            this.pnl_CapObj.Controls.Add(this.ck_Chn13_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn11_OBIS);
            this.pnl_CapObj.Controls.Add(this.cb_Chn11_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn11_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn14_display);
            this.pnl_CapObj.Controls.Add(this.ck_Chn14_active);
            this.pnl_CapObj.Controls.Add(this.txt_Chn12_OBIS);
            this.pnl_CapObj.Controls.Add(this.cb_Chn12_display);
            this.pnl_CapObj.Controls.Add(this.cb_Chn13_display);
            this.pnl_CapObj.Controls.Add(this.txt_Chn13_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn14_OBIS);
            this.pnl_CapObj.Controls.Add(this.txt_Chn10_OBIS);
            this.pnl_CapObj.Controls.Add(this.ck_Chn10_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn10_display);
            this.pnl_CapObj.Controls.Add(this.txt_Chn9_OBIS);
            this.pnl_CapObj.Controls.Add(this.ck_Chn9_active);
            this.pnl_CapObj.Controls.Add(this.cb_Chn9_display);
            this.pnl_CapObj.Location = new System.Drawing.Point(25, 49);
            this.pnl_CapObj.Size = new System.Drawing.Size(574, 334);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn9_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn9_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn9_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn5_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn6_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn7_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn4_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn5_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn6_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn7_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn8_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn3_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn6_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn5_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn4_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn8_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn1_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn2_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn7_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn4_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn3_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn1_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn2_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn1_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn8_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn3_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn2_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn10_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn10_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn10_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn14_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn13_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn13_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn12_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn12_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn14_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn14_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn11_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn11_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn11_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn13_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn12_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn16_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.txt_Chn15_OBIS, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn15_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn16_active, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.cb_Chn16_display, 0);
            this.pnl_CapObj.Controls.SetChildIndex(this.ck_Chn15_active, 0);
            // 
            // txt_Chn9_OBIS
            // 
            this.txt_Chn9_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn9_OBIS.Enabled = false;
            this.txt_Chn9_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn9_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn9_OBIS.Location = new System.Drawing.Point(401, 247);
            this.txt_Chn9_OBIS.Name = "txt_Chn9_OBIS";
            this.txt_Chn9_OBIS.ReadOnly = true;
            this.txt_Chn9_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn9_OBIS.TabIndex = 189;
            this.txt_Chn9_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_Chn9_active
            // 
            this.ck_Chn9_active.AutoSize = true;
            this.ck_Chn9_active.Location = new System.Drawing.Point(12, 250);
            this.ck_Chn9_active.Name = "ck_Chn9_active";
            this.ck_Chn9_active.Size = new System.Drawing.Size(83, 19);
            this.ck_Chn9_active.TabIndex = 187;
            this.ck_Chn9_active.Tag = "9";
            this.ck_Chn9_active.Text = "Channel 9";
            this.ck_Chn9_active.UseVisualStyleBackColor = true;
            // 
            // cb_Chn9_display
            // 
            this.cb_Chn9_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn9_display.Enabled = false;
            this.cb_Chn9_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn9_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn9_display.FormattingEnabled = true;
            this.cb_Chn9_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn9_display.Location = new System.Drawing.Point(143, 247);
            this.cb_Chn9_display.Name = "cb_Chn9_display";
            this.cb_Chn9_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn9_display.TabIndex = 188;
            this.cb_Chn9_display.Tag = "9";
            // 
            // txt_Chn10_OBIS
            // 
            this.txt_Chn10_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn10_OBIS.Enabled = false;
            this.txt_Chn10_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn10_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn10_OBIS.Location = new System.Drawing.Point(401, 277);
            this.txt_Chn10_OBIS.Name = "txt_Chn10_OBIS";
            this.txt_Chn10_OBIS.ReadOnly = true;
            this.txt_Chn10_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn10_OBIS.TabIndex = 192;
            this.txt_Chn10_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_Chn10_active
            // 
            this.ck_Chn10_active.AutoSize = true;
            this.ck_Chn10_active.Location = new System.Drawing.Point(12, 280);
            this.ck_Chn10_active.Name = "ck_Chn10_active";
            this.ck_Chn10_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn10_active.TabIndex = 190;
            this.ck_Chn10_active.Tag = "10";
            this.ck_Chn10_active.Text = "Channel 10";
            this.ck_Chn10_active.UseVisualStyleBackColor = true;
            // 
            // cb_Chn10_display
            // 
            this.cb_Chn10_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn10_display.Enabled = false;
            this.cb_Chn10_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn10_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn10_display.FormattingEnabled = true;
            this.cb_Chn10_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn10_display.Location = new System.Drawing.Point(143, 277);
            this.cb_Chn10_display.Name = "cb_Chn10_display";
            this.cb_Chn10_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn10_display.TabIndex = 191;
            this.cb_Chn10_display.Tag = "10";
            // 
            // ck_Chn12_active
            // 
            this.ck_Chn12_active.AutoSize = true;
            this.ck_Chn12_active.Location = new System.Drawing.Point(11, 340);
            this.ck_Chn12_active.Name = "ck_Chn12_active";
            this.ck_Chn12_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn12_active.TabIndex = 195;
            this.ck_Chn12_active.Tag = "12";
            this.ck_Chn12_active.Text = "Channel 12";
            this.ck_Chn12_active.UseVisualStyleBackColor = true;
            // 
            // ck_Chn13_active
            // 
            this.ck_Chn13_active.AutoSize = true;
            this.ck_Chn13_active.Location = new System.Drawing.Point(12, 370);
            this.ck_Chn13_active.Name = "ck_Chn13_active";
            this.ck_Chn13_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn13_active.TabIndex = 197;
            this.ck_Chn13_active.Tag = "13";
            this.ck_Chn13_active.Text = "Channel 13";
            this.ck_Chn13_active.UseVisualStyleBackColor = true;
            // 
            // txt_Chn11_OBIS
            // 
            this.txt_Chn11_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn11_OBIS.Enabled = false;
            this.txt_Chn11_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn11_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn11_OBIS.Location = new System.Drawing.Point(401, 307);
            this.txt_Chn11_OBIS.Name = "txt_Chn11_OBIS";
            this.txt_Chn11_OBIS.ReadOnly = true;
            this.txt_Chn11_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn11_OBIS.TabIndex = 201;
            this.txt_Chn11_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_Chn11_display
            // 
            this.cb_Chn11_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn11_display.Enabled = false;
            this.cb_Chn11_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn11_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn11_display.FormattingEnabled = true;
            this.cb_Chn11_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn11_display.Location = new System.Drawing.Point(143, 307);
            this.cb_Chn11_display.Name = "cb_Chn11_display";
            this.cb_Chn11_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn11_display.TabIndex = 196;
            this.cb_Chn11_display.Tag = "11";
            // 
            // ck_Chn11_active
            // 
            this.ck_Chn11_active.AutoSize = true;
            this.ck_Chn11_active.Location = new System.Drawing.Point(12, 310);
            this.ck_Chn11_active.Name = "ck_Chn11_active";
            this.ck_Chn11_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn11_active.TabIndex = 193;
            this.ck_Chn11_active.Tag = "11";
            this.ck_Chn11_active.Text = "Channel 11";
            this.ck_Chn11_active.UseVisualStyleBackColor = true;
            // 
            // cb_Chn14_display
            // 
            this.cb_Chn14_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn14_display.Enabled = false;
            this.cb_Chn14_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn14_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn14_display.FormattingEnabled = true;
            this.cb_Chn14_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn14_display.Location = new System.Drawing.Point(143, 397);
            this.cb_Chn14_display.Name = "cb_Chn14_display";
            this.cb_Chn14_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn14_display.TabIndex = 198;
            this.cb_Chn14_display.Tag = "14";
            // 
            // ck_Chn14_active
            // 
            this.ck_Chn14_active.AutoSize = true;
            this.ck_Chn14_active.Location = new System.Drawing.Point(12, 400);
            this.ck_Chn14_active.Name = "ck_Chn14_active";
            this.ck_Chn14_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn14_active.TabIndex = 199;
            this.ck_Chn14_active.Tag = "14";
            this.ck_Chn14_active.Text = "Channel 14";
            this.ck_Chn14_active.UseVisualStyleBackColor = true;
            // 
            // txt_Chn12_OBIS
            // 
            this.txt_Chn12_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn12_OBIS.Enabled = false;
            this.txt_Chn12_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn12_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn12_OBIS.Location = new System.Drawing.Point(401, 337);
            this.txt_Chn12_OBIS.Name = "txt_Chn12_OBIS";
            this.txt_Chn12_OBIS.ReadOnly = true;
            this.txt_Chn12_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn12_OBIS.TabIndex = 202;
            this.txt_Chn12_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_Chn12_display
            // 
            this.cb_Chn12_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn12_display.Enabled = false;
            this.cb_Chn12_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn12_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn12_display.FormattingEnabled = true;
            this.cb_Chn12_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn12_display.Location = new System.Drawing.Point(143, 337);
            this.cb_Chn12_display.Name = "cb_Chn12_display";
            this.cb_Chn12_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn12_display.TabIndex = 194;
            this.cb_Chn12_display.Tag = "12";
            // 
            // cb_Chn13_display
            // 
            this.cb_Chn13_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn13_display.Enabled = false;
            this.cb_Chn13_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn13_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn13_display.FormattingEnabled = true;
            this.cb_Chn13_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn13_display.Location = new System.Drawing.Point(143, 367);
            this.cb_Chn13_display.Name = "cb_Chn13_display";
            this.cb_Chn13_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn13_display.TabIndex = 200;
            this.cb_Chn13_display.Tag = "13";
            // 
            // txt_Chn13_OBIS
            // 
            this.txt_Chn13_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn13_OBIS.Enabled = false;
            this.txt_Chn13_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn13_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn13_OBIS.Location = new System.Drawing.Point(401, 367);
            this.txt_Chn13_OBIS.Name = "txt_Chn13_OBIS";
            this.txt_Chn13_OBIS.ReadOnly = true;
            this.txt_Chn13_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn13_OBIS.TabIndex = 203;
            this.txt_Chn13_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn14_OBIS
            // 
            this.txt_Chn14_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn14_OBIS.Enabled = false;
            this.txt_Chn14_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn14_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn14_OBIS.Location = new System.Drawing.Point(401, 397);
            this.txt_Chn14_OBIS.Name = "txt_Chn14_OBIS";
            this.txt_Chn14_OBIS.ReadOnly = true;
            this.txt_Chn14_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn14_OBIS.TabIndex = 204;
            this.txt_Chn14_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_Chn15_active
            // 
            this.ck_Chn15_active.AutoSize = true;
            this.ck_Chn15_active.Location = new System.Drawing.Point(12, 430);
            this.ck_Chn15_active.Name = "ck_Chn15_active";
            this.ck_Chn15_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn15_active.TabIndex = 205;
            this.ck_Chn15_active.Tag = "15";
            this.ck_Chn15_active.Text = "Channel 15";
            this.ck_Chn15_active.UseVisualStyleBackColor = true;
            // 
            // cb_Chn16_display
            // 
            this.cb_Chn16_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn16_display.Enabled = false;
            this.cb_Chn16_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn16_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn16_display.FormattingEnabled = true;
            this.cb_Chn16_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn16_display.Location = new System.Drawing.Point(143, 457);
            this.cb_Chn16_display.Name = "cb_Chn16_display";
            this.cb_Chn16_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn16_display.TabIndex = 206;
            this.cb_Chn16_display.Tag = "16";
            // 
            // ck_Chn16_active
            // 
            this.ck_Chn16_active.AutoSize = true;
            this.ck_Chn16_active.Location = new System.Drawing.Point(12, 460);
            this.ck_Chn16_active.Name = "ck_Chn16_active";
            this.ck_Chn16_active.Size = new System.Drawing.Size(90, 19);
            this.ck_Chn16_active.TabIndex = 207;
            this.ck_Chn16_active.Tag = "16";
            this.ck_Chn16_active.Text = "Channel 16";
            this.ck_Chn16_active.UseVisualStyleBackColor = true;
            // 
            // cb_Chn15_display
            // 
            this.cb_Chn15_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Chn15_display.Enabled = false;
            this.cb_Chn15_display.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Chn15_display.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_Chn15_display.FormattingEnabled = true;
            this.cb_Chn15_display.Items.AddRange(new object[] {
            "Cumulative A+ ",
            "Cumulative A- ",
            "Cumulative R+ ",
            "Cumulative R- ",
            "Cumulative R1",
            "Cumulative R2",
            "Cumulative R3",
            "Cumulative R4",
            "Cumulative Apparent Energy+ (QI+QIV)",
            "Cumulative Apparent Energy- (QII+QIII)",
            "Interval A+ ",
            "Interval A-  ",
            "Interval R+ ",
            "Interval R- ",
            "Interval R1",
            "Interval R2",
            "Interval R3",
            "Interval R4",
            "Interval Apparent Energy+ ",
            "Interval Apparent Energy- ",
            "Active Demand + ",
            "Active Demand -  ",
            "Reactive Demand + ",
            "Reactive Demand - ",
            "Reactive Demand QI",
            "Reactive Demand QII",
            "Reactive Demand QIII",
            "Reactive Demand QIV",
            "Apparent Demand +",
            "Apparent Demand -"});
            this.cb_Chn15_display.Location = new System.Drawing.Point(143, 427);
            this.cb_Chn15_display.Name = "cb_Chn15_display";
            this.cb_Chn15_display.Size = new System.Drawing.Size(214, 24);
            this.cb_Chn15_display.TabIndex = 208;
            this.cb_Chn15_display.Tag = "15";
            // 
            // txt_Chn15_OBIS
            // 
            this.txt_Chn15_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn15_OBIS.Enabled = false;
            this.txt_Chn15_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn15_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn15_OBIS.Location = new System.Drawing.Point(401, 427);
            this.txt_Chn15_OBIS.Name = "txt_Chn15_OBIS";
            this.txt_Chn15_OBIS.ReadOnly = true;
            this.txt_Chn15_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn15_OBIS.TabIndex = 209;
            this.txt_Chn15_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_Chn16_OBIS
            // 
            this.txt_Chn16_OBIS.BackColor = System.Drawing.SystemColors.Control;
            this.txt_Chn16_OBIS.Enabled = false;
            this.txt_Chn16_OBIS.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Chn16_OBIS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txt_Chn16_OBIS.Location = new System.Drawing.Point(401, 457);
            this.txt_Chn16_OBIS.Name = "txt_Chn16_OBIS";
            this.txt_Chn16_OBIS.ReadOnly = true;
            this.txt_Chn16_OBIS.Size = new System.Drawing.Size(145, 24);
            this.txt_Chn16_OBIS.TabIndex = 210;
            this.txt_Chn16_OBIS.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TunaTPLoadProfileParamForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "TunaTPLoadProfileParamForm";
            this.Load += new System.EventHandler(this.TunaTPLoadProfileParamForm_Load);
            this.groupBox1.ResumeLayout(false);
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
            this.ResumeLayout(false);

        }

        #endregion
        protected System.Windows.Forms.TextBox txt_Chn9_OBIS;
        protected System.Windows.Forms.CheckBox ck_Chn9_active;
        protected System.Windows.Forms.ComboBox cb_Chn9_display;
        protected System.Windows.Forms.TextBox txt_Chn10_OBIS;
        protected System.Windows.Forms.CheckBox ck_Chn10_active;
        protected System.Windows.Forms.ComboBox cb_Chn10_display;
        protected System.Windows.Forms.CheckBox ck_Chn12_active;
        protected System.Windows.Forms.CheckBox ck_Chn13_active;
        protected System.Windows.Forms.TextBox txt_Chn11_OBIS;
        protected System.Windows.Forms.ComboBox cb_Chn11_display;
        protected System.Windows.Forms.CheckBox ck_Chn11_active;
        protected System.Windows.Forms.ComboBox cb_Chn14_display;
        protected System.Windows.Forms.CheckBox ck_Chn14_active;
        protected System.Windows.Forms.TextBox txt_Chn12_OBIS;
        protected System.Windows.Forms.ComboBox cb_Chn12_display;
        protected System.Windows.Forms.ComboBox cb_Chn13_display;
        protected System.Windows.Forms.TextBox txt_Chn13_OBIS;
        protected System.Windows.Forms.TextBox txt_Chn14_OBIS;
        protected System.Windows.Forms.CheckBox ck_Chn15_active;
        protected System.Windows.Forms.ComboBox cb_Chn16_display;
        protected System.Windows.Forms.CheckBox ck_Chn16_active;
        protected System.Windows.Forms.ComboBox cb_Chn15_display;
        protected System.Windows.Forms.TextBox txt_Chn15_OBIS;
        protected System.Windows.Forms.TextBox txt_Chn16_OBIS;
    }
}

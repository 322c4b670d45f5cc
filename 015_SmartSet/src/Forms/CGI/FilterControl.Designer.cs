namespace SmartSet.Forms.CGI
{
    partial class FilterControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            this.pnl_Header = new System.Windows.Forms.Panel();
            this.lab_Header = new System.Windows.Forms.Label();
            this.pb_Expand = new System.Windows.Forms.PictureBox();
            this.pb_collapse = new System.Windows.Forms.PictureBox();
            this.pnl_Bit = new System.Windows.Forms.Panel();
            this.tlp_Bit = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Bit0 = new System.Windows.Forms.TextBox();
            this.tb_Bit1 = new System.Windows.Forms.TextBox();
            this.tb_Bit2 = new System.Windows.Forms.TextBox();
            this.tb_Bit3 = new System.Windows.Forms.TextBox();
            this.tb_Bit5 = new System.Windows.Forms.TextBox();
            this.tb_Bit4 = new System.Windows.Forms.TextBox();
            this.tb_Bit7 = new System.Windows.Forms.TextBox();
            this.tb_Bit6 = new System.Windows.Forms.TextBox();
            this.tb_Bit8 = new System.Windows.Forms.TextBox();
            this.tb_Bit10 = new System.Windows.Forms.TextBox();
            this.tb_Bit9 = new System.Windows.Forms.TextBox();
            this.tb_Bit11 = new System.Windows.Forms.TextBox();
            this.tb_Bit13 = new System.Windows.Forms.TextBox();
            this.tb_Bit12 = new System.Windows.Forms.TextBox();
            this.tb_Bit15 = new System.Windows.Forms.TextBox();
            this.tb_Bit14 = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.textBox145 = new System.Windows.Forms.TextBox();
            this.textBox146 = new System.Windows.Forms.TextBox();
            this.textBox179 = new System.Windows.Forms.TextBox();
            this.textBox180 = new System.Windows.Forms.TextBox();
            this.panel28 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_Header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Expand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_collapse)).BeginInit();
            this.pnl_Bit.SuspendLayout();
            this.tlp_Bit.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Header
            // 
            this.pnl_Header.Controls.Add(this.lab_Header);
            this.pnl_Header.Controls.Add(this.pb_Expand);
            this.pnl_Header.Controls.Add(this.pb_collapse);
            this.pnl_Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Header.Location = new System.Drawing.Point(0, 0);
            this.pnl_Header.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Header.Name = "pnl_Header";
            this.pnl_Header.Size = new System.Drawing.Size(637, 23);
            this.pnl_Header.TabIndex = 0;
            // 
            // lab_Header
            // 
            this.lab_Header.AutoSize = true;
            this.lab_Header.Location = new System.Drawing.Point(34, 4);
            this.lab_Header.Name = "lab_Header";
            this.lab_Header.Size = new System.Drawing.Size(38, 15);
            this.lab_Header.TabIndex = 3;
            this.lab_Header.Text = "0 - 15";
            // 
            // pb_Expand
            // 
            this.pb_Expand.Image = ((System.Drawing.Image)(resources.GetObject("pb_Expand.Image")));
            this.pb_Expand.Location = new System.Drawing.Point(13, 5);
            this.pb_Expand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_Expand.Name = "pb_Expand";
            this.pb_Expand.Size = new System.Drawing.Size(13, 13);
            this.pb_Expand.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_Expand.TabIndex = 2;
            this.pb_Expand.TabStop = false;
            this.pb_Expand.Click += new System.EventHandler(this.pb_Expand_Click);
            // 
            // pb_collapse
            // 
            this.pb_collapse.Image = ((System.Drawing.Image)(resources.GetObject("pb_collapse.Image")));
            this.pb_collapse.Location = new System.Drawing.Point(13, 5);
            this.pb_collapse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_collapse.Name = "pb_collapse";
            this.pb_collapse.Size = new System.Drawing.Size(13, 13);
            this.pb_collapse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_collapse.TabIndex = 1;
            this.pb_collapse.TabStop = false;
            this.pb_collapse.Click += new System.EventHandler(this.pb_collapse_Click);
            // 
            // pnl_Bit
            // 
            this.pnl_Bit.Controls.Add(this.tlp_Bit);
            this.pnl_Bit.Controls.Add(this.panel3);
            this.pnl_Bit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Bit.Location = new System.Drawing.Point(0, 23);
            this.pnl_Bit.Name = "pnl_Bit";
            this.pnl_Bit.Size = new System.Drawing.Size(637, 28);
            this.pnl_Bit.TabIndex = 1;
            // 
            // tlp_Bit
            // 
            this.tlp_Bit.ColumnCount = 16;
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tlp_Bit.Controls.Add(this.tb_Bit0, 0, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit1, 1, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit2, 2, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit3, 3, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit5, 5, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit4, 4, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit7, 7, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit6, 6, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit8, 8, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit10, 10, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit9, 9, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit11, 11, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit13, 13, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit12, 12, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit15, 15, 0);
            this.tlp_Bit.Controls.Add(this.tb_Bit14, 14, 0);
            this.tlp_Bit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bit.Location = new System.Drawing.Point(36, 0);
            this.tlp_Bit.Name = "tlp_Bit";
            this.tlp_Bit.RowCount = 1;
            this.tlp_Bit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bit.Size = new System.Drawing.Size(601, 28);
            this.tlp_Bit.TabIndex = 8;
            // 
            // tb_Bit0
            // 
            this.tb_Bit0.Location = new System.Drawing.Point(3, 3);
            this.tb_Bit0.Name = "tb_Bit0";
            this.tb_Bit0.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit0.TabIndex = 0;
            this.tb_Bit0.Text = "0";
            this.tb_Bit0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit0, "Bit 0");
            this.tb_Bit0.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit1
            // 
            this.tb_Bit1.Location = new System.Drawing.Point(40, 3);
            this.tb_Bit1.MaxLength = 1;
            this.tb_Bit1.Name = "tb_Bit1";
            this.tb_Bit1.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit1.TabIndex = 1;
            this.tb_Bit1.Text = "0";
            this.tb_Bit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit1, "Bit 1");
            this.tb_Bit1.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit2
            // 
            this.tb_Bit2.Location = new System.Drawing.Point(77, 3);
            this.tb_Bit2.Name = "tb_Bit2";
            this.tb_Bit2.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit2.TabIndex = 2;
            this.tb_Bit2.Text = "0";
            this.tb_Bit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit2, "Bit 2");
            this.tb_Bit2.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit3
            // 
            this.tb_Bit3.Location = new System.Drawing.Point(114, 3);
            this.tb_Bit3.Name = "tb_Bit3";
            this.tb_Bit3.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit3.TabIndex = 3;
            this.tb_Bit3.Text = "0";
            this.tb_Bit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit3, "Bit 3");
            this.tb_Bit3.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit5
            // 
            this.tb_Bit5.Location = new System.Drawing.Point(188, 3);
            this.tb_Bit5.Name = "tb_Bit5";
            this.tb_Bit5.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit5.TabIndex = 5;
            this.tb_Bit5.Text = "0";
            this.tb_Bit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit5, "Bit 5");
            this.tb_Bit5.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit4
            // 
            this.tb_Bit4.Location = new System.Drawing.Point(151, 3);
            this.tb_Bit4.Name = "tb_Bit4";
            this.tb_Bit4.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit4.TabIndex = 4;
            this.tb_Bit4.Text = "0";
            this.tb_Bit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit4, "Bit 4");
            this.tb_Bit4.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit7
            // 
            this.tb_Bit7.Location = new System.Drawing.Point(262, 3);
            this.tb_Bit7.Name = "tb_Bit7";
            this.tb_Bit7.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit7.TabIndex = 7;
            this.tb_Bit7.Text = "0";
            this.tb_Bit7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit7, "Bit 7");
            this.tb_Bit7.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit6
            // 
            this.tb_Bit6.Location = new System.Drawing.Point(225, 3);
            this.tb_Bit6.Name = "tb_Bit6";
            this.tb_Bit6.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit6.TabIndex = 6;
            this.tb_Bit6.Text = "0";
            this.tb_Bit6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit6, "Bit 6");
            this.tb_Bit6.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit8
            // 
            this.tb_Bit8.Location = new System.Drawing.Point(299, 3);
            this.tb_Bit8.Name = "tb_Bit8";
            this.tb_Bit8.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit8.TabIndex = 8;
            this.tb_Bit8.Text = "0";
            this.tb_Bit8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit8, "Bit 8");
            this.tb_Bit8.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit10
            // 
            this.tb_Bit10.Location = new System.Drawing.Point(373, 3);
            this.tb_Bit10.Name = "tb_Bit10";
            this.tb_Bit10.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit10.TabIndex = 10;
            this.tb_Bit10.Text = "0";
            this.tb_Bit10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit10, "Bit 10");
            this.tb_Bit10.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit9
            // 
            this.tb_Bit9.Location = new System.Drawing.Point(336, 3);
            this.tb_Bit9.Name = "tb_Bit9";
            this.tb_Bit9.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit9.TabIndex = 9;
            this.tb_Bit9.Text = "0";
            this.tb_Bit9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit9, "Bit 9");
            this.tb_Bit9.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit11
            // 
            this.tb_Bit11.Location = new System.Drawing.Point(410, 3);
            this.tb_Bit11.Name = "tb_Bit11";
            this.tb_Bit11.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit11.TabIndex = 11;
            this.tb_Bit11.Text = "0";
            this.tb_Bit11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit11, "Bit 11");
            this.tb_Bit11.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit13
            // 
            this.tb_Bit13.Location = new System.Drawing.Point(484, 3);
            this.tb_Bit13.Name = "tb_Bit13";
            this.tb_Bit13.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit13.TabIndex = 13;
            this.tb_Bit13.Text = "0";
            this.tb_Bit13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit13, "Bit 13");
            this.tb_Bit13.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit12
            // 
            this.tb_Bit12.Location = new System.Drawing.Point(447, 3);
            this.tb_Bit12.Name = "tb_Bit12";
            this.tb_Bit12.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit12.TabIndex = 12;
            this.tb_Bit12.Text = "0";
            this.tb_Bit12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit12, "Bit 12");
            this.tb_Bit12.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit15
            // 
            this.tb_Bit15.Location = new System.Drawing.Point(558, 3);
            this.tb_Bit15.Name = "tb_Bit15";
            this.tb_Bit15.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit15.TabIndex = 15;
            this.tb_Bit15.Text = "0";
            this.tb_Bit15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit15, "Bit 15");
            this.tb_Bit15.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // tb_Bit14
            // 
            this.tb_Bit14.Location = new System.Drawing.Point(521, 3);
            this.tb_Bit14.Name = "tb_Bit14";
            this.tb_Bit14.Size = new System.Drawing.Size(21, 21);
            this.tb_Bit14.TabIndex = 14;
            this.tb_Bit14.Text = "0";
            this.tb_Bit14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.tb_Bit14, "Bit 14");
            this.tb_Bit14.DoubleClick += new System.EventHandler(this.tb_Bit0_DoubleClick);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(36, 28);
            this.panel3.TabIndex = 9;
            // 
            // textBox145
            // 
            this.textBox145.Location = new System.Drawing.Point(3, 3);
            this.textBox145.Name = "textBox145";
            this.textBox145.Size = new System.Drawing.Size(6, 21);
            this.textBox145.TabIndex = 20;
            this.textBox145.Text = "0";
            this.textBox145.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox145, "Bit 58");
            // 
            // textBox146
            // 
            this.textBox146.Location = new System.Drawing.Point(377, 3);
            this.textBox146.Name = "textBox146";
            this.textBox146.Size = new System.Drawing.Size(21, 21);
            this.textBox146.TabIndex = 19;
            this.textBox146.Text = "0";
            this.textBox146.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox146, "Bit 59");
            // 
            // textBox179
            // 
            this.textBox179.Location = new System.Drawing.Point(3, 3);
            this.textBox179.Name = "textBox179";
            this.textBox179.Size = new System.Drawing.Size(6, 21);
            this.textBox179.TabIndex = 20;
            this.textBox179.Text = "0";
            this.textBox179.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox179, "Bit 58");
            // 
            // textBox180
            // 
            this.textBox180.Location = new System.Drawing.Point(377, 3);
            this.textBox180.Name = "textBox180";
            this.textBox180.Size = new System.Drawing.Size(21, 21);
            this.textBox180.TabIndex = 19;
            this.textBox180.Text = "0";
            this.textBox180.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox180, "Bit 59");
            // 
            // panel28
            // 
            this.panel28.Location = new System.Drawing.Point(0, 0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(200, 100);
            this.panel28.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 16;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel10.Controls.Add(this.textBox145, 0, 0);
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // panel35
            // 
            this.panel35.Location = new System.Drawing.Point(0, 0);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(200, 100);
            this.panel35.TabIndex = 0;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 16;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel13.Controls.Add(this.textBox179, 0, 0);
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 1;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel13.TabIndex = 0;
            // 
            // FilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_Bit);
            this.Controls.Add(this.pnl_Header);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FilterControl";
            this.Size = new System.Drawing.Size(637, 51);
            this.pnl_Header.ResumeLayout(false);
            this.pnl_Header.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Expand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_collapse)).EndInit();
            this.pnl_Bit.ResumeLayout(false);
            this.tlp_Bit.ResumeLayout(false);
            this.tlp_Bit.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Header;
        private System.Windows.Forms.PictureBox pb_collapse;
        private System.Windows.Forms.Label lab_Header;
        private System.Windows.Forms.PictureBox pb_Expand;
        private System.Windows.Forms.Panel pnl_Bit;
        private System.Windows.Forms.TableLayoutPanel tlp_Bit;
        private System.Windows.Forms.TextBox tb_Bit10;
        private System.Windows.Forms.TextBox tb_Bit11;
        private System.Windows.Forms.TextBox tb_Bit8;
        private System.Windows.Forms.TextBox tb_Bit9;
        private System.Windows.Forms.TextBox tb_Bit14;
        private System.Windows.Forms.TextBox tb_Bit15;
        private System.Windows.Forms.TextBox tb_Bit12;
        private System.Windows.Forms.TextBox tb_Bit13;
        private System.Windows.Forms.TextBox tb_Bit2;
        private System.Windows.Forms.TextBox tb_Bit3;
        private System.Windows.Forms.TextBox tb_Bit1;
        private System.Windows.Forms.TextBox tb_Bit6;
        private System.Windows.Forms.TextBox tb_Bit7;
        private System.Windows.Forms.TextBox tb_Bit4;
        private System.Windows.Forms.TextBox tb_Bit5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TextBox textBox145;
        private System.Windows.Forms.TextBox textBox146;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TextBox textBox179;
        private System.Windows.Forms.TextBox textBox180;
        private System.Windows.Forms.TextBox tb_Bit0;

    }
}

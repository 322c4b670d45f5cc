namespace SmartSet.Forms.Aries
{
    partial class CyclicRefreshingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyclicRefreshingForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lv_DataItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.meterControl1 = new SmartSet.Forms.Mars.MeterControl();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.nudInterval);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(653, 46);
            this.panel1.TabIndex = 9;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(284, 3);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // nudInterval
            // 
            this.nudInterval.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.nudInterval.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudInterval.Location = new System.Drawing.Point(175, 7);
            this.nudInterval.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(73, 29);
            this.nudInterval.TabIndex = 4;
            this.nudInterval.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(93, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "Interval:";
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(532, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(408, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Start";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lv_DataItems);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 481);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Cyclic Refreshing Info";
            // 
            // lv_DataItems
            // 
            this.lv_DataItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_DataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_DataItems.GridLines = true;
            this.lv_DataItems.Location = new System.Drawing.Point(3, 18);
            this.lv_DataItems.Name = "lv_DataItems";
            this.lv_DataItems.Size = new System.Drawing.Size(364, 460);
            this.lv_DataItems.TabIndex = 1;
            this.lv_DataItems.UseCompatibleStateImageBehavior = false;
            this.lv_DataItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 141;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "OBIS";
            this.columnHeader2.Width = 105;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Value";
            this.columnHeader3.Width = 118;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.meterControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(370, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 481);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Diagram";
            // 
            // meterControl1
            // 
            this.meterControl1.BackColor = System.Drawing.Color.Transparent;
            this.meterControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("meterControl1.BackgroundImage")));
            this.meterControl1.BorderColor = System.Drawing.Color.FloralWhite;
            this.meterControl1.CenterColor = System.Drawing.Color.Moccasin;
            this.meterControl1.ChangeValue = 150D;
            this.meterControl1.IA = 0D;
            this.meterControl1.IAChangeValue = 45D;
            this.meterControl1.IB = 0D;
            this.meterControl1.IBChangeValue = 123D;
            this.meterControl1.IC = 0D;
            this.meterControl1.ICChangeValue = 245D;
            this.meterControl1.IsDrawBackGround = true;
            this.meterControl1.Location = new System.Drawing.Point(6, 22);
            this.meterControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.meterControl1.Name = "meterControl1";
            this.meterControl1.Phase = "ABC";
            this.meterControl1.PinLen = 300;
            this.meterControl1.Size = new System.Drawing.Size(258, 393);
            this.meterControl1.Str_IA = "Ia";
            this.meterControl1.Str_IB = "Ib";
            this.meterControl1.Str_IC = "Ic";
            this.meterControl1.Str_UA = "Ua";
            this.meterControl1.Str_UB = "Ub";
            this.meterControl1.Str_UC = "Uc";
            this.meterControl1.TabIndex = 0;
            this.meterControl1.UA = 0D;
            this.meterControl1.UAChangeValue = 95D;
            this.meterControl1.UB = 0D;
            this.meterControl1.UBChangeValue = 225D;
            this.meterControl1.UC = 0D;
            this.meterControl1.UCChangeValue = 330D;
            // 
            // CyclicRefreshingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(653, 527);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "CyclicRefreshingForm";
            this.Text = "AriesCyclicRefreshingForm";
            this.Load += new System.EventHandler(this.CyclicRefreshingForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lv_DataItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.GroupBox groupBox1;
        private SmartSet.Forms.Mars.MeterControl meterControl1;
        public System.Windows.Forms.Button btnExport;
    }
}

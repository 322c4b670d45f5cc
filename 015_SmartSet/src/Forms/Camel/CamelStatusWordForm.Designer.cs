namespace SmartSet.Forms.Camel
{
    partial class CamelStatusWordForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.tb_1 = new System.Windows.Forms.TextBox();
            this.lb_1 = new System.Windows.Forms.Label();
            this.gb8 = new System.Windows.Forms.GroupBox();
            this.lv8 = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.gb7 = new System.Windows.Forms.GroupBox();
            this.lv7 = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.gb6 = new System.Windows.Forms.GroupBox();
            this.lv6 = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.lv5 = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lv1 = new System.Windows.Forms.ListView();
            this.ch1_WorkState = new System.Windows.Forms.ColumnHeader();
            this.ch2_WorkState = new System.Windows.Forms.ColumnHeader();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lv2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.lv4 = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.lv3 = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.lb_2 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.gb8.SuspendLayout();
            this.gb7.SuspendLayout();
            this.gb6.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.lb_2);
            this.panel2.Controls.Add(this.tb_1);
            this.panel2.Controls.Add(this.lb_1);
            this.panel2.Controls.Add(this.gb8);
            this.panel2.Controls.Add(this.gb7);
            this.panel2.Controls.Add(this.gb6);
            this.panel2.Controls.Add(this.gb5);
            this.panel2.Controls.Add(this.gb1);
            this.panel2.Controls.Add(this.gb2);
            this.panel2.Controls.Add(this.gb4);
            this.panel2.Controls.Add(this.gb3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(670, 496);
            this.panel2.TabIndex = 9;
            // 
            // tb_1
            // 
            this.tb_1.Location = new System.Drawing.Point(27, 43);
            this.tb_1.Name = "tb_1";
            this.tb_1.Size = new System.Drawing.Size(216, 22);
            this.tb_1.TabIndex = 13;
            // 
            // lb_1
            // 
            this.lb_1.AutoSize = true;
            this.lb_1.Location = new System.Drawing.Point(24, 24);
            this.lb_1.Name = "lb_1";
            this.lb_1.Size = new System.Drawing.Size(35, 16);
            this.lb_1.TabIndex = 12;
            this.lb_1.Text = "label";
            // 
            // gb8
            // 
            this.gb8.Controls.Add(this.lv8);
            this.gb8.Location = new System.Drawing.Point(317, 788);
            this.gb8.Name = "gb8";
            this.gb8.Size = new System.Drawing.Size(269, 235);
            this.gb8.TabIndex = 10;
            this.gb8.TabStop = false;
            this.gb8.Tag = "8";
            this.gb8.Visible = false;
            // 
            // lv8
            // 
            this.lv8.CheckBoxes = true;
            this.lv8.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12});
            this.lv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv8.GridLines = true;
            this.lv8.Location = new System.Drawing.Point(3, 18);
            this.lv8.Name = "lv8";
            this.lv8.Size = new System.Drawing.Size(263, 214);
            this.lv8.TabIndex = 8;
            this.lv8.Tag = "44";
            this.lv8.UseCompatibleStateImageBehavior = false;
            this.lv8.View = System.Windows.Forms.View.Details;
            this.lv8.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 30;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Description";
            this.columnHeader12.Width = 600;
            // 
            // gb7
            // 
            this.gb7.Controls.Add(this.lv7);
            this.gb7.Location = new System.Drawing.Point(24, 788);
            this.gb7.Name = "gb7";
            this.gb7.Size = new System.Drawing.Size(269, 235);
            this.gb7.TabIndex = 11;
            this.gb7.TabStop = false;
            this.gb7.Tag = "7";
            this.gb7.Visible = false;
            // 
            // lv7
            // 
            this.lv7.CheckBoxes = true;
            this.lv7.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14});
            this.lv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv7.GridLines = true;
            this.lv7.Location = new System.Drawing.Point(3, 18);
            this.lv7.Name = "lv7";
            this.lv7.Size = new System.Drawing.Size(263, 214);
            this.lv7.TabIndex = 8;
            this.lv7.Tag = "33";
            this.lv7.UseCompatibleStateImageBehavior = false;
            this.lv7.View = System.Windows.Forms.View.Details;
            this.lv7.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 30;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Description";
            this.columnHeader14.Width = 600;
            // 
            // gb6
            // 
            this.gb6.Controls.Add(this.lv6);
            this.gb6.Location = new System.Drawing.Point(317, 547);
            this.gb6.Name = "gb6";
            this.gb6.Size = new System.Drawing.Size(269, 235);
            this.gb6.TabIndex = 8;
            this.gb6.TabStop = false;
            this.gb6.Tag = "6";
            this.gb6.Visible = false;
            // 
            // lv6
            // 
            this.lv6.CheckBoxes = true;
            this.lv6.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.lv6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv6.GridLines = true;
            this.lv6.Location = new System.Drawing.Point(3, 18);
            this.lv6.Name = "lv6";
            this.lv6.Size = new System.Drawing.Size(263, 214);
            this.lv6.TabIndex = 8;
            this.lv6.Tag = "44";
            this.lv6.UseCompatibleStateImageBehavior = false;
            this.lv6.View = System.Windows.Forms.View.Details;
            this.lv6.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 30;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Description";
            this.columnHeader8.Width = 600;
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.lv5);
            this.gb5.Location = new System.Drawing.Point(24, 547);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(269, 235);
            this.gb5.TabIndex = 9;
            this.gb5.TabStop = false;
            this.gb5.Tag = "5";
            this.gb5.Visible = false;
            // 
            // lv5
            // 
            this.lv5.CheckBoxes = true;
            this.lv5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
            this.lv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv5.GridLines = true;
            this.lv5.Location = new System.Drawing.Point(3, 18);
            this.lv5.Name = "lv5";
            this.lv5.Size = new System.Drawing.Size(263, 214);
            this.lv5.TabIndex = 8;
            this.lv5.Tag = "33";
            this.lv5.UseCompatibleStateImageBehavior = false;
            this.lv5.View = System.Windows.Forms.View.Details;
            this.lv5.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 30;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Description";
            this.columnHeader10.Width = 600;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.lv1);
            this.gb1.Location = new System.Drawing.Point(24, 71);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(269, 235);
            this.gb1.TabIndex = 4;
            this.gb1.TabStop = false;
            this.gb1.Tag = "1";
            this.gb1.Visible = false;
            // 
            // lv1
            // 
            this.lv1.CheckBoxes = true;
            this.lv1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1_WorkState,
            this.ch2_WorkState});
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv1.GridLines = true;
            this.lv1.Location = new System.Drawing.Point(3, 18);
            this.lv1.Name = "lv1";
            this.lv1.Size = new System.Drawing.Size(263, 214);
            this.lv1.TabIndex = 8;
            this.lv1.Tag = "11";
            this.lv1.UseCompatibleStateImageBehavior = false;
            this.lv1.View = System.Windows.Forms.View.Details;
            this.lv1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // ch1_WorkState
            // 
            this.ch1_WorkState.Text = "";
            this.ch1_WorkState.Width = 40;
            // 
            // ch2_WorkState
            // 
            this.ch2_WorkState.Text = "Description";
            this.ch2_WorkState.Width = 600;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lv2);
            this.gb2.Location = new System.Drawing.Point(317, 71);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(269, 235);
            this.gb2.TabIndex = 5;
            this.gb2.TabStop = false;
            this.gb2.Tag = "2";
            this.gb2.Visible = false;
            // 
            // lv2
            // 
            this.lv2.CheckBoxes = true;
            this.lv2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv2.GridLines = true;
            this.lv2.Location = new System.Drawing.Point(3, 18);
            this.lv2.Name = "lv2";
            this.lv2.Size = new System.Drawing.Size(263, 214);
            this.lv2.TabIndex = 8;
            this.lv2.Tag = "22";
            this.lv2.UseCompatibleStateImageBehavior = false;
            this.lv2.View = System.Windows.Forms.View.Details;
            this.lv2.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 600;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.lv4);
            this.gb4.Location = new System.Drawing.Point(317, 309);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(269, 235);
            this.gb4.TabIndex = 6;
            this.gb4.TabStop = false;
            this.gb4.Tag = "4";
            this.gb4.Visible = false;
            // 
            // lv4
            // 
            this.lv4.CheckBoxes = true;
            this.lv4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv4.GridLines = true;
            this.lv4.Location = new System.Drawing.Point(3, 18);
            this.lv4.Name = "lv4";
            this.lv4.Size = new System.Drawing.Size(263, 214);
            this.lv4.TabIndex = 8;
            this.lv4.Tag = "44";
            this.lv4.UseCompatibleStateImageBehavior = false;
            this.lv4.View = System.Windows.Forms.View.Details;
            this.lv4.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 30;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Description";
            this.columnHeader6.Width = 600;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.lv3);
            this.gb3.Location = new System.Drawing.Point(24, 309);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(269, 235);
            this.gb3.TabIndex = 7;
            this.gb3.TabStop = false;
            this.gb3.Tag = "3";
            this.gb3.Visible = false;
            // 
            // lv3
            // 
            this.lv3.CheckBoxes = true;
            this.lv3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv3.GridLines = true;
            this.lv3.Location = new System.Drawing.Point(3, 18);
            this.lv3.Name = "lv3";
            this.lv3.Size = new System.Drawing.Size(263, 214);
            this.lv3.TabIndex = 8;
            this.lv3.Tag = "33";
            this.lv3.UseCompatibleStateImageBehavior = false;
            this.lv3.View = System.Windows.Forms.View.Details;
            this.lv3.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 30;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 600;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_Clear);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 496);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 46);
            this.panel1.TabIndex = 8;
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Clear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Clear.Location = new System.Drawing.Point(178, 3);
            this.btn_Clear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(111, 38);
            this.btn_Clear.TabIndex = 3;
            this.btn_Clear.Tag = "2";
            this.btn_Clear.Text = "Clear Status";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(548, 3);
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
            this.btn_read.Location = new System.Drawing.Point(300, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(424, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // lb_2
            // 
            this.lb_2.AutoSize = true;
            this.lb_2.Location = new System.Drawing.Point(249, 46);
            this.lb_2.Name = "lb_2";
            this.lb_2.Size = new System.Drawing.Size(35, 16);
            this.lb_2.TabIndex = 14;
            this.lb_2.Text = "label";
            // 
            // CamelStatusWordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 542);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CamelStatusWordForm";
            this.Text = "AbeleStatusWordForm";
            this.Load += new System.EventHandler(this.AbeleStatusWordForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gb8.ResumeLayout(false);
            this.gb7.ResumeLayout(false);
            this.gb6.ResumeLayout(false);
            this.gb5.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.ListView lv4;
        protected System.Windows.Forms.ColumnHeader columnHeader5;
        protected System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.ListView lv3;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.ListView lv2;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.ListView lv1;
        protected System.Windows.Forms.ColumnHeader ch1_WorkState;
        protected System.Windows.Forms.ColumnHeader ch2_WorkState;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        public System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb8;
        private System.Windows.Forms.ListView lv8;
        protected System.Windows.Forms.ColumnHeader columnHeader11;
        protected System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.GroupBox gb7;
        private System.Windows.Forms.ListView lv7;
        protected System.Windows.Forms.ColumnHeader columnHeader13;
        protected System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.ListView lv6;
        protected System.Windows.Forms.ColumnHeader columnHeader7;
        protected System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.ListView lv5;
        protected System.Windows.Forms.ColumnHeader columnHeader9;
        protected System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.TextBox tb_1;
        private System.Windows.Forms.Label lb_1;
        private System.Windows.Forms.Label lb_2;
    }
}

namespace SmartSet.Forms.ClassTemplate
{
    partial class EventLogFilterDetailDeerRS232Form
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gb_EventOccur = new System.Windows.Forms.GroupBox();
            this.lv1 = new System.Windows.Forms.ListView();
            this.ch1_WorkState = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ch2_WorkState = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ckOccurCheckAll = new System.Windows.Forms.CheckBox();
            this.gb_EventSent = new System.Windows.Forms.GroupBox();
            this.lv2 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckSentCheckAll = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_EventOccur.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_EventSent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(667, 46);
            this.panel1.TabIndex = 8;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(545, 3);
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
            this.btn_read.Location = new System.Drawing.Point(297, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(421, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gb_EventOccur);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gb_EventSent);
            this.splitContainer1.Size = new System.Drawing.Size(667, 519);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 9;
            // 
            // gb_EventOccur
            // 
            this.gb_EventOccur.Controls.Add(this.lv1);
            this.gb_EventOccur.Controls.Add(this.panel2);
            this.gb_EventOccur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_EventOccur.Location = new System.Drawing.Point(0, 0);
            this.gb_EventOccur.Name = "gb_EventOccur";
            this.gb_EventOccur.Size = new System.Drawing.Size(340, 519);
            this.gb_EventOccur.TabIndex = 5;
            this.gb_EventOccur.TabStop = false;
            this.gb_EventOccur.Tag = "1";
            this.gb_EventOccur.Text = "Event Occur";
            // 
            // lv1
            // 
            this.lv1.CheckBoxes = true;
            this.lv1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch1_WorkState,
            this.columnHeader3,
            this.ch2_WorkState});
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv1.GridLines = true;
            this.lv1.Location = new System.Drawing.Point(3, 18);
            this.lv1.Name = "lv1";
            this.lv1.Size = new System.Drawing.Size(334, 466);
            this.lv1.TabIndex = 8;
            this.lv1.Tag = "11";
            this.lv1.UseCompatibleStateImageBehavior = false;
            this.lv1.View = System.Windows.Forms.View.Details;
            // 
            // ch1_WorkState
            // 
            this.ch1_WorkState.Text = "";
            this.ch1_WorkState.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Bit";
            this.columnHeader3.Width = 34;
            // 
            // ch2_WorkState
            // 
            this.ch2_WorkState.Text = "Description";
            this.ch2_WorkState.Width = 200;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ckOccurCheckAll);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 484);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(334, 32);
            this.panel2.TabIndex = 9;
            // 
            // ckOccurCheckAll
            // 
            this.ckOccurCheckAll.AutoSize = true;
            this.ckOccurCheckAll.Location = new System.Drawing.Point(9, 5);
            this.ckOccurCheckAll.Name = "ckOccurCheckAll";
            this.ckOccurCheckAll.Size = new System.Drawing.Size(82, 20);
            this.ckOccurCheckAll.TabIndex = 0;
            this.ckOccurCheckAll.Text = "Check All";
            this.ckOccurCheckAll.UseVisualStyleBackColor = true;
            this.ckOccurCheckAll.CheckedChanged += new System.EventHandler(this.CheckAllorNot_CheckedChanged);
            // 
            // gb_EventSent
            // 
            this.gb_EventSent.Controls.Add(this.lv2);
            this.gb_EventSent.Controls.Add(this.panel3);
            this.gb_EventSent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_EventSent.Location = new System.Drawing.Point(0, 0);
            this.gb_EventSent.Name = "gb_EventSent";
            this.gb_EventSent.Size = new System.Drawing.Size(323, 519);
            this.gb_EventSent.TabIndex = 6;
            this.gb_EventSent.TabStop = false;
            this.gb_EventSent.Tag = "2";
            this.gb_EventSent.Text = "Event Sent";
            // 
            // lv2
            // 
            this.lv2.CheckBoxes = true;
            this.lv2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.lv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv2.GridLines = true;
            this.lv2.Location = new System.Drawing.Point(3, 18);
            this.lv2.Name = "lv2";
            this.lv2.Size = new System.Drawing.Size(317, 466);
            this.lv2.TabIndex = 9;
            this.lv2.Tag = "11";
            this.lv2.UseCompatibleStateImageBehavior = false;
            this.lv2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 30;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Bit";
            this.columnHeader2.Width = 34;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 200;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ckSentCheckAll);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 484);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(317, 32);
            this.panel3.TabIndex = 10;
            // 
            // ckSentCheckAll
            // 
            this.ckSentCheckAll.AutoSize = true;
            this.ckSentCheckAll.Location = new System.Drawing.Point(9, 5);
            this.ckSentCheckAll.Name = "ckSentCheckAll";
            this.ckSentCheckAll.Size = new System.Drawing.Size(82, 20);
            this.ckSentCheckAll.TabIndex = 0;
            this.ckSentCheckAll.Text = "Check All";
            this.ckSentCheckAll.UseVisualStyleBackColor = true;
            this.ckSentCheckAll.CheckedChanged += new System.EventHandler(this.CheckAllorNot_CheckedChanged);
            // 
            // EventLogFilterDetailDeerRS232Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 565);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "EventLogFilterDetailDeerRS232Form";
            this.Text = "EventLogFilterDetailForm";
            this.Load += new System.EventHandler(this.AbeleStatusWordForm_Load);
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.gb_EventOccur.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gb_EventSent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox gb_EventOccur;
        private System.Windows.Forms.ListView lv1;
        protected System.Windows.Forms.ColumnHeader ch1_WorkState;
        protected System.Windows.Forms.ColumnHeader ch2_WorkState;
        private System.Windows.Forms.GroupBox gb_EventSent;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ListView lv2;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ckOccurCheckAll;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox ckSentCheckAll;
    }
}

namespace SmartSet.Forms.ClassTemplate
{
    partial class EventLogFilterForm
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
            this.btn_exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.pnl_EventLogFilter = new System.Windows.Forms.Panel();
            this.gb_EventLogFilter = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lab_Arrary0 = new System.Windows.Forms.Label();
            this.rtb_Array0 = new System.Windows.Forms.RichTextBox();
            this.lab_Array1 = new System.Windows.Forms.Label();
            this.rtb_Array1 = new System.Windows.Forms.RichTextBox();
            this.pnl_Right = new System.Windows.Forms.Panel();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.pnl_EventLogFilter.SuspendLayout();
            this.gb_EventLogFilter.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnl_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.pnl_EventLogFilter);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(642, 485);
            this.pnl_Body.TabIndex = 5;
            // 
            // pnl_EventLogFilter
            // 
            this.pnl_EventLogFilter.Controls.Add(this.gb_EventLogFilter);
            this.pnl_EventLogFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_EventLogFilter.Location = new System.Drawing.Point(0, 0);
            this.pnl_EventLogFilter.Name = "pnl_EventLogFilter";
            this.pnl_EventLogFilter.Size = new System.Drawing.Size(638, 243);
            this.pnl_EventLogFilter.TabIndex = 1;
            this.pnl_EventLogFilter.Visible = false;
            // 
            // gb_EventLogFilter
            // 
            this.gb_EventLogFilter.Controls.Add(this.splitContainer1);
            this.gb_EventLogFilter.Controls.Add(this.pnl_Right);
            this.gb_EventLogFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_EventLogFilter.Location = new System.Drawing.Point(0, 0);
            this.gb_EventLogFilter.Name = "gb_EventLogFilter";
            this.gb_EventLogFilter.Size = new System.Drawing.Size(638, 243);
            this.gb_EventLogFilter.TabIndex = 0;
            this.gb_EventLogFilter.TabStop = false;
            this.gb_EventLogFilter.Text = "Event Log Filter";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 18);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lab_Arrary0);
            this.splitContainer1.Panel1.Controls.Add(this.rtb_Array0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lab_Array1);
            this.splitContainer1.Panel2.Controls.Add(this.rtb_Array1);
            this.splitContainer1.Size = new System.Drawing.Size(535, 222);
            this.splitContainer1.SplitterDistance = 105;
            this.splitContainer1.TabIndex = 0;
            // 
            // lab_Arrary0
            // 
            this.lab_Arrary0.AutoSize = true;
            this.lab_Arrary0.Location = new System.Drawing.Point(7, 7);
            this.lab_Arrary0.Name = "lab_Arrary0";
            this.lab_Arrary0.Size = new System.Drawing.Size(79, 16);
            this.lab_Arrary0.TabIndex = 1;
            this.lab_Arrary0.Text = "Event Occur";
            // 
            // rtb_Array0
            // 
            this.rtb_Array0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Array0.Location = new System.Drawing.Point(7, 28);
            this.rtb_Array0.Name = "rtb_Array0";
            this.rtb_Array0.Size = new System.Drawing.Size(522, 74);
            this.rtb_Array0.TabIndex = 0;
            this.rtb_Array0.Text = "";
            // 
            // lab_Array1
            // 
            this.lab_Array1.AutoSize = true;
            this.lab_Array1.Location = new System.Drawing.Point(6, 8);
            this.lab_Array1.Name = "lab_Array1";
            this.lab_Array1.Size = new System.Drawing.Size(71, 16);
            this.lab_Array1.TabIndex = 3;
            this.lab_Array1.Text = "Event Sent";
            // 
            // rtb_Array1
            // 
            this.rtb_Array1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_Array1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rtb_Array1.Location = new System.Drawing.Point(6, 29);
            this.rtb_Array1.Name = "rtb_Array1";
            this.rtb_Array1.Size = new System.Drawing.Size(522, 76);
            this.rtb_Array1.TabIndex = 2;
            this.rtb_Array1.Text = "";
            // 
            // pnl_Right
            // 
            this.pnl_Right.Controls.Add(this.pb_Fail);
            this.pnl_Right.Controls.Add(this.pb_Pass);
            this.pnl_Right.Controls.Add(this.btn_ReadI);
            this.pnl_Right.Controls.Add(this.btn_SetI);
            this.pnl_Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Right.Location = new System.Drawing.Point(538, 18);
            this.pnl_Right.Name = "pnl_Right";
            this.pnl_Right.Size = new System.Drawing.Size(97, 222);
            this.pnl_Right.TabIndex = 1;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Location = new System.Drawing.Point(40, 120);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 27;
            this.pb_Fail.TabStop = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Location = new System.Drawing.Point(40, 120);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 26;
            this.pb_Pass.TabStop = false;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(15, 30);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 23;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(15, 72);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 24;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            // 
            // EventLogFilterForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "EventLogFilterForm";
            this.Load += new System.EventHandler(this.EventLogFilterForm_Load);
            this.panel1.ResumeLayout(false);
            this.pnl_Body.ResumeLayout(false);
            this.pnl_EventLogFilter.ResumeLayout(false);
            this.gb_EventLogFilter.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.pnl_Right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.GroupBox gb_EventLogFilter;
        private System.Windows.Forms.Panel pnl_EventLogFilter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox rtb_Array0;
        private System.Windows.Forms.Panel pnl_Right;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.Label lab_Arrary0;
        private System.Windows.Forms.Label lab_Array1;
        private System.Windows.Forms.RichTextBox rtb_Array1;
        private System.Windows.Forms.PictureBox pb_Fail;
        private System.Windows.Forms.PictureBox pb_Pass;
    }
}

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    partial class ZigBeeSASJoinForm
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
            this.tb_RejoinInteval = new System.Windows.Forms.TextBox();
            this.tb_MaxRejoinInter = new System.Windows.Forms.TextBox();
            this.btn_ReadMaxRejoinInter = new System.Windows.Forms.Button();
            this.btn_SetMaxRejoinInter = new System.Windows.Forms.Button();
            this.lab_MaxRejoinInter = new System.Windows.Forms.Label();
            this.btn_ReadRejoinInteval = new System.Windows.Forms.Button();
            this.btn_SetRejoinInteval = new System.Windows.Forms.Button();
            this.lab_RejoinInteval = new System.Windows.Forms.Label();
            this.btn_ReadTimeBetweenScans = new System.Windows.Forms.Button();
            this.btn_SetTimeBetweenScans = new System.Windows.Forms.Button();
            this.tb_TimeBetweenScans = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeSASJoinObject = new System.Windows.Forms.GroupBox();
            this.lab_TimeBetweenScans = new System.Windows.Forms.Label();
            this.btn_ReadScanAttempts = new System.Windows.Forms.Button();
            this.btn_SetScanAttempts = new System.Windows.Forms.Button();
            this.tb_ScanAttempts = new System.Windows.Forms.TextBox();
            this.lab_ScanAttempts = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.gb_ZigBeeSASJoinObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_RejoinInteval
            // 
            this.tb_RejoinInteval.Location = new System.Drawing.Point(220, 178);
            this.tb_RejoinInteval.Name = "tb_RejoinInteval";
            this.tb_RejoinInteval.Size = new System.Drawing.Size(72, 22);
            this.tb_RejoinInteval.TabIndex = 47;
            this.tb_RejoinInteval.Text = "60";
            this.tb_RejoinInteval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScanAttempts_KeyPress);
            // 
            // tb_MaxRejoinInter
            // 
            this.tb_MaxRejoinInter.Location = new System.Drawing.Point(220, 244);
            this.tb_MaxRejoinInter.Name = "tb_MaxRejoinInter";
            this.tb_MaxRejoinInter.Size = new System.Drawing.Size(72, 22);
            this.tb_MaxRejoinInter.TabIndex = 51;
            this.tb_MaxRejoinInter.Text = "15";
            this.tb_MaxRejoinInter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScanAttempts_KeyPress);
            // 
            // btn_ReadMaxRejoinInter
            // 
            this.btn_ReadMaxRejoinInter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxRejoinInter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxRejoinInter.Location = new System.Drawing.Point(300, 242);
            this.btn_ReadMaxRejoinInter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxRejoinInter.Name = "btn_ReadMaxRejoinInter";
            this.btn_ReadMaxRejoinInter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaxRejoinInter.TabIndex = 32;
            this.btn_ReadMaxRejoinInter.Tag = "1";
            this.btn_ReadMaxRejoinInter.Text = "Read";
            this.btn_ReadMaxRejoinInter.UseVisualStyleBackColor = true;
            this.btn_ReadMaxRejoinInter.Click += new System.EventHandler(this.btn_ReadMaxRejoinInter_Click);
            // 
            // btn_SetMaxRejoinInter
            // 
            this.btn_SetMaxRejoinInter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaxRejoinInter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaxRejoinInter.Location = new System.Drawing.Point(359, 242);
            this.btn_SetMaxRejoinInter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaxRejoinInter.Name = "btn_SetMaxRejoinInter";
            this.btn_SetMaxRejoinInter.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMaxRejoinInter.TabIndex = 33;
            this.btn_SetMaxRejoinInter.Tag = "2";
            this.btn_SetMaxRejoinInter.Text = "Set";
            this.btn_SetMaxRejoinInter.UseVisualStyleBackColor = true;
            this.btn_SetMaxRejoinInter.Click += new System.EventHandler(this.btn_SetMaxRejoinInter_Click);
            // 
            // lab_MaxRejoinInter
            // 
            this.lab_MaxRejoinInter.AutoSize = true;
            this.lab_MaxRejoinInter.Location = new System.Drawing.Point(50, 247);
            this.lab_MaxRejoinInter.Name = "lab_MaxRejoinInter";
            this.lab_MaxRejoinInter.Size = new System.Drawing.Size(147, 16);
            this.lab_MaxRejoinInter.TabIndex = 30;
            this.lab_MaxRejoinInter.Text = "Max_rejoin_interval(min)";
            // 
            // btn_ReadRejoinInteval
            // 
            this.btn_ReadRejoinInteval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRejoinInteval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRejoinInteval.Location = new System.Drawing.Point(300, 176);
            this.btn_ReadRejoinInteval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRejoinInteval.Name = "btn_ReadRejoinInteval";
            this.btn_ReadRejoinInteval.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadRejoinInteval.TabIndex = 27;
            this.btn_ReadRejoinInteval.Tag = "1";
            this.btn_ReadRejoinInteval.Text = "Read";
            this.btn_ReadRejoinInteval.UseVisualStyleBackColor = true;
            this.btn_ReadRejoinInteval.Click += new System.EventHandler(this.btn_ReadRejoinInteval_Click);
            // 
            // btn_SetRejoinInteval
            // 
            this.btn_SetRejoinInteval.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetRejoinInteval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetRejoinInteval.Location = new System.Drawing.Point(359, 176);
            this.btn_SetRejoinInteval.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRejoinInteval.Name = "btn_SetRejoinInteval";
            this.btn_SetRejoinInteval.Size = new System.Drawing.Size(53, 26);
            this.btn_SetRejoinInteval.TabIndex = 28;
            this.btn_SetRejoinInteval.Tag = "2";
            this.btn_SetRejoinInteval.Text = "Set";
            this.btn_SetRejoinInteval.UseVisualStyleBackColor = true;
            this.btn_SetRejoinInteval.Click += new System.EventHandler(this.btn_SetRejoinInteval_Click);
            // 
            // lab_RejoinInteval
            // 
            this.lab_RejoinInteval.AutoSize = true;
            this.lab_RejoinInteval.Location = new System.Drawing.Point(50, 181);
            this.lab_RejoinInteval.Name = "lab_RejoinInteval";
            this.lab_RejoinInteval.Size = new System.Drawing.Size(87, 16);
            this.lab_RejoinInteval.TabIndex = 25;
            this.lab_RejoinInteval.Text = "Rejoin_inteval";
            // 
            // btn_ReadTimeBetweenScans
            // 
            this.btn_ReadTimeBetweenScans.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTimeBetweenScans.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTimeBetweenScans.Location = new System.Drawing.Point(300, 110);
            this.btn_ReadTimeBetweenScans.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTimeBetweenScans.Name = "btn_ReadTimeBetweenScans";
            this.btn_ReadTimeBetweenScans.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTimeBetweenScans.TabIndex = 23;
            this.btn_ReadTimeBetweenScans.Tag = "1";
            this.btn_ReadTimeBetweenScans.Text = "Read";
            this.btn_ReadTimeBetweenScans.UseVisualStyleBackColor = true;
            this.btn_ReadTimeBetweenScans.Click += new System.EventHandler(this.btn_ReadTimeBetweenScans_Click);
            // 
            // btn_SetTimeBetweenScans
            // 
            this.btn_SetTimeBetweenScans.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTimeBetweenScans.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTimeBetweenScans.Location = new System.Drawing.Point(359, 110);
            this.btn_SetTimeBetweenScans.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTimeBetweenScans.Name = "btn_SetTimeBetweenScans";
            this.btn_SetTimeBetweenScans.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTimeBetweenScans.TabIndex = 24;
            this.btn_SetTimeBetweenScans.Tag = "2";
            this.btn_SetTimeBetweenScans.Text = "Set";
            this.btn_SetTimeBetweenScans.UseVisualStyleBackColor = true;
            this.btn_SetTimeBetweenScans.Click += new System.EventHandler(this.btn_SetTimeBetweenScans_Click);
            // 
            // tb_TimeBetweenScans
            // 
            this.tb_TimeBetweenScans.Location = new System.Drawing.Point(220, 112);
            this.tb_TimeBetweenScans.Name = "tb_TimeBetweenScans";
            this.tb_TimeBetweenScans.Size = new System.Drawing.Size(72, 22);
            this.tb_TimeBetweenScans.TabIndex = 22;
            this.tb_TimeBetweenScans.Text = "1";
            this.tb_TimeBetweenScans.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScanAttempts_KeyPress);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeSASJoinObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 18;
            // 
            // gb_ZigBeeSASJoinObject
            // 
            this.gb_ZigBeeSASJoinObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.tb_RejoinInteval);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.tb_MaxRejoinInter);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_ReadMaxRejoinInter);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_SetMaxRejoinInter);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.lab_MaxRejoinInter);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_ReadRejoinInteval);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_SetRejoinInteval);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.lab_RejoinInteval);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_ReadTimeBetweenScans);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_SetTimeBetweenScans);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.tb_TimeBetweenScans);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.lab_TimeBetweenScans);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_ReadScanAttempts);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.btn_SetScanAttempts);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.tb_ScanAttempts);
            this.gb_ZigBeeSASJoinObject.Controls.Add(this.lab_ScanAttempts);
            this.gb_ZigBeeSASJoinObject.Location = new System.Drawing.Point(88, 88);
            this.gb_ZigBeeSASJoinObject.Name = "gb_ZigBeeSASJoinObject";
            this.gb_ZigBeeSASJoinObject.Size = new System.Drawing.Size(463, 304);
            this.gb_ZigBeeSASJoinObject.TabIndex = 13;
            this.gb_ZigBeeSASJoinObject.TabStop = false;
            this.gb_ZigBeeSASJoinObject.Text = "ZigBee SAS join object";
            // 
            // lab_TimeBetweenScans
            // 
            this.lab_TimeBetweenScans.AutoSize = true;
            this.lab_TimeBetweenScans.Location = new System.Drawing.Point(50, 115);
            this.lab_TimeBetweenScans.Name = "lab_TimeBetweenScans";
            this.lab_TimeBetweenScans.Size = new System.Drawing.Size(162, 16);
            this.lab_TimeBetweenScans.TabIndex = 21;
            this.lab_TimeBetweenScans.Text = "Time_between_scans(sec)";
            // 
            // btn_ReadScanAttempts
            // 
            this.btn_ReadScanAttempts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScanAttempts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScanAttempts.Location = new System.Drawing.Point(300, 44);
            this.btn_ReadScanAttempts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScanAttempts.Name = "btn_ReadScanAttempts";
            this.btn_ReadScanAttempts.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScanAttempts.TabIndex = 19;
            this.btn_ReadScanAttempts.Tag = "1";
            this.btn_ReadScanAttempts.Text = "Read";
            this.btn_ReadScanAttempts.UseVisualStyleBackColor = true;
            this.btn_ReadScanAttempts.Click += new System.EventHandler(this.btn_ReadScanAttempts_Click);
            // 
            // btn_SetScanAttempts
            // 
            this.btn_SetScanAttempts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScanAttempts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScanAttempts.Location = new System.Drawing.Point(359, 44);
            this.btn_SetScanAttempts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScanAttempts.Name = "btn_SetScanAttempts";
            this.btn_SetScanAttempts.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScanAttempts.TabIndex = 20;
            this.btn_SetScanAttempts.Tag = "2";
            this.btn_SetScanAttempts.Text = "Set";
            this.btn_SetScanAttempts.UseVisualStyleBackColor = true;
            this.btn_SetScanAttempts.Click += new System.EventHandler(this.btn_SetScanAttempts_Click);
            // 
            // tb_ScanAttempts
            // 
            this.tb_ScanAttempts.Location = new System.Drawing.Point(220, 46);
            this.tb_ScanAttempts.Name = "tb_ScanAttempts";
            this.tb_ScanAttempts.Size = new System.Drawing.Size(72, 22);
            this.tb_ScanAttempts.TabIndex = 1;
            this.tb_ScanAttempts.Text = "3";
            this.tb_ScanAttempts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScanAttempts_KeyPress);
            // 
            // lab_ScanAttempts
            // 
            this.lab_ScanAttempts.AutoSize = true;
            this.lab_ScanAttempts.Location = new System.Drawing.Point(50, 49);
            this.lab_ScanAttempts.Name = "lab_ScanAttempts";
            this.lab_ScanAttempts.Size = new System.Drawing.Size(93, 16);
            this.lab_ScanAttempts.TabIndex = 0;
            this.lab_ScanAttempts.Text = "Scan-attempts";
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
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
            this.btn_read.Location = new System.Drawing.Point(293, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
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
            this.panel1.TabIndex = 17;
            // 
            // ZigBeeSASJoinForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSASJoinForm";
            this.panel2.ResumeLayout(false);
            this.gb_ZigBeeSASJoinObject.ResumeLayout(false);
            this.gb_ZigBeeSASJoinObject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tb_RejoinInteval;
        private System.Windows.Forms.TextBox tb_MaxRejoinInter;
        protected System.Windows.Forms.Button btn_ReadMaxRejoinInter;
        protected System.Windows.Forms.Button btn_SetMaxRejoinInter;
        private System.Windows.Forms.Label lab_MaxRejoinInter;
        protected System.Windows.Forms.Button btn_ReadRejoinInteval;
        protected System.Windows.Forms.Button btn_SetRejoinInteval;
        private System.Windows.Forms.Label lab_RejoinInteval;
        protected System.Windows.Forms.Button btn_ReadTimeBetweenScans;
        protected System.Windows.Forms.Button btn_SetTimeBetweenScans;
        private System.Windows.Forms.TextBox tb_TimeBetweenScans;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_ZigBeeSASJoinObject;
        private System.Windows.Forms.Label lab_TimeBetweenScans;
        protected System.Windows.Forms.Button btn_ReadScanAttempts;
        protected System.Windows.Forms.Button btn_SetScanAttempts;
        private System.Windows.Forms.TextBox tb_ScanAttempts;
        private System.Windows.Forms.Label lab_ScanAttempts;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel1;
    }
}

namespace SmartSet.Forms.ClassTemplate
{
    partial class DemandRegisterForm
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
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.gb_DemandRegister = new System.Windows.Forms.GroupBox();
            this.gb_Action = new System.Windows.Forms.GroupBox();
            this.rb_Reset = new System.Windows.Forms.RadioButton();
            this.btn_Action = new System.Windows.Forms.Button();
            this.rb_NextPeriod = new System.Windows.Forms.RadioButton();
            this.gb_CanSet = new System.Windows.Forms.GroupBox();
            this.ck_Period = new System.Windows.Forms.CheckBox();
            this.tb_Period = new System.Windows.Forms.TextBox();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.ck_NumberOfPeriods = new System.Windows.Forms.CheckBox();
            this.tb_NumberOfPeriods = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.tb_StartTimeCurrent = new System.Windows.Forms.TextBox();
            this.lab_StartTimeCurrent = new System.Windows.Forms.Label();
            this.tb_CaptureTime = new System.Windows.Forms.TextBox();
            this.lab_CaptureTime = new System.Windows.Forms.Label();
            this.tb_Status = new System.Windows.Forms.TextBox();
            this.lab_Status = new System.Windows.Forms.Label();
            this.lab_Unit2 = new System.Windows.Forms.Label();
            this.tb_LastAverageValue = new System.Windows.Forms.TextBox();
            this.lab_LastAverageValue = new System.Windows.Forms.Label();
            this.lab_Unit1 = new System.Windows.Forms.Label();
            this.tb_CurrentAverageValue = new System.Windows.Forms.TextBox();
            this.lab_CurrentAverageValue = new System.Windows.Forms.Label();
            this.lab_Title = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.pnl_Body.SuspendLayout();
            this.gb_DemandRegister.SuspendLayout();
            this.gb_Action.SuspendLayout();
            this.gb_CanSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_Body.Controls.Add(this.gb_DemandRegister);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 0);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(642, 485);
            this.pnl_Body.TabIndex = 6;
            // 
            // gb_DemandRegister
            // 
            this.gb_DemandRegister.Controls.Add(this.gb_Action);
            this.gb_DemandRegister.Controls.Add(this.gb_CanSet);
            this.gb_DemandRegister.Controls.Add(this.pictureBox1);
            this.gb_DemandRegister.Controls.Add(this.btn_ReadI);
            this.gb_DemandRegister.Controls.Add(this.tb_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.lab_StartTimeCurrent);
            this.gb_DemandRegister.Controls.Add(this.tb_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.lab_CaptureTime);
            this.gb_DemandRegister.Controls.Add(this.tb_Status);
            this.gb_DemandRegister.Controls.Add(this.lab_Status);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit2);
            this.gb_DemandRegister.Controls.Add(this.tb_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_LastAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Unit1);
            this.gb_DemandRegister.Controls.Add(this.tb_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_CurrentAverageValue);
            this.gb_DemandRegister.Controls.Add(this.lab_Title);
            this.gb_DemandRegister.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_DemandRegister.Location = new System.Drawing.Point(0, 0);
            this.gb_DemandRegister.Name = "gb_DemandRegister";
            this.gb_DemandRegister.Size = new System.Drawing.Size(638, 162);
            this.gb_DemandRegister.TabIndex = 0;
            this.gb_DemandRegister.TabStop = false;
            this.gb_DemandRegister.Visible = false;
            // 
            // gb_Action
            // 
            this.gb_Action.Controls.Add(this.rb_Reset);
            this.gb_Action.Controls.Add(this.btn_Action);
            this.gb_Action.Controls.Add(this.rb_NextPeriod);
            this.gb_Action.Location = new System.Drawing.Point(338, 122);
            this.gb_Action.Name = "gb_Action";
            this.gb_Action.Size = new System.Drawing.Size(284, 40);
            this.gb_Action.TabIndex = 25;
            this.gb_Action.TabStop = false;
            // 
            // rb_Reset
            // 
            this.rb_Reset.AutoSize = true;
            this.rb_Reset.Location = new System.Drawing.Point(7, 15);
            this.rb_Reset.Name = "rb_Reset";
            this.rb_Reset.Size = new System.Drawing.Size(60, 20);
            this.rb_Reset.TabIndex = 19;
            this.rb_Reset.TabStop = true;
            this.rb_Reset.Text = "Reset";
            this.rb_Reset.UseVisualStyleBackColor = true;
            // 
            // btn_Action
            // 
            this.btn_Action.Location = new System.Drawing.Point(213, 11);
            this.btn_Action.Name = "btn_Action";
            this.btn_Action.Size = new System.Drawing.Size(66, 27);
            this.btn_Action.TabIndex = 18;
            this.btn_Action.Text = "Action";
            this.btn_Action.UseVisualStyleBackColor = true;
            // 
            // rb_NextPeriod
            // 
            this.rb_NextPeriod.AutoSize = true;
            this.rb_NextPeriod.Location = new System.Drawing.Point(84, 15);
            this.rb_NextPeriod.Name = "rb_NextPeriod";
            this.rb_NextPeriod.Size = new System.Drawing.Size(94, 20);
            this.rb_NextPeriod.TabIndex = 20;
            this.rb_NextPeriod.TabStop = true;
            this.rb_NextPeriod.Text = "Next Period";
            this.rb_NextPeriod.UseVisualStyleBackColor = true;
            // 
            // gb_CanSet
            // 
            this.gb_CanSet.Controls.Add(this.ck_Period);
            this.gb_CanSet.Controls.Add(this.tb_Period);
            this.gb_CanSet.Controls.Add(this.btn_SetI);
            this.gb_CanSet.Controls.Add(this.ck_NumberOfPeriods);
            this.gb_CanSet.Controls.Add(this.tb_NumberOfPeriods);
            this.gb_CanSet.Location = new System.Drawing.Point(338, 65);
            this.gb_CanSet.Name = "gb_CanSet";
            this.gb_CanSet.Size = new System.Drawing.Size(284, 61);
            this.gb_CanSet.TabIndex = 24;
            this.gb_CanSet.TabStop = false;
            // 
            // ck_Period
            // 
            this.ck_Period.AutoSize = true;
            this.ck_Period.Checked = true;
            this.ck_Period.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_Period.Location = new System.Drawing.Point(6, 12);
            this.ck_Period.Name = "ck_Period";
            this.ck_Period.Size = new System.Drawing.Size(97, 20);
            this.ck_Period.TabIndex = 13;
            this.ck_Period.Text = "Period(sec):";
            this.ck_Period.UseVisualStyleBackColor = true;
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(149, 11);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(62, 22);
            this.tb_Period.TabIndex = 14;
            this.tb_Period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
            // 
            // btn_SetI
            // 
            this.btn_SetI.Location = new System.Drawing.Point(213, 20);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(66, 27);
            this.btn_SetI.TabIndex = 22;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            // 
            // ck_NumberOfPeriods
            // 
            this.ck_NumberOfPeriods.AutoSize = true;
            this.ck_NumberOfPeriods.Checked = true;
            this.ck_NumberOfPeriods.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_NumberOfPeriods.Location = new System.Drawing.Point(6, 36);
            this.ck_NumberOfPeriods.Name = "ck_NumberOfPeriods";
            this.ck_NumberOfPeriods.Size = new System.Drawing.Size(141, 20);
            this.ck_NumberOfPeriods.TabIndex = 15;
            this.ck_NumberOfPeriods.Text = "Number Of Periods:";
            this.ck_NumberOfPeriods.UseVisualStyleBackColor = true;
            // 
            // tb_NumberOfPeriods
            // 
            this.tb_NumberOfPeriods.Location = new System.Drawing.Point(149, 35);
            this.tb_NumberOfPeriods.Name = "tb_NumberOfPeriods";
            this.tb_NumberOfPeriods.Size = new System.Drawing.Size(62, 22);
            this.tb_NumberOfPeriods.TabIndex = 16;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(27, 137);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 17);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Location = new System.Drawing.Point(167, 132);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadI.TabIndex = 21;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // tb_StartTimeCurrent
            // 
            this.tb_StartTimeCurrent.Location = new System.Drawing.Point(167, 107);
            this.tb_StartTimeCurrent.Name = "tb_StartTimeCurrent";
            this.tb_StartTimeCurrent.Size = new System.Drawing.Size(147, 22);
            this.tb_StartTimeCurrent.TabIndex = 12;
            // 
            // lab_StartTimeCurrent
            // 
            this.lab_StartTimeCurrent.AutoSize = true;
            this.lab_StartTimeCurrent.Location = new System.Drawing.Point(23, 110);
            this.lab_StartTimeCurrent.Name = "lab_StartTimeCurrent";
            this.lab_StartTimeCurrent.Size = new System.Drawing.Size(118, 16);
            this.lab_StartTimeCurrent.TabIndex = 11;
            this.lab_StartTimeCurrent.Text = "Start Time Current:";
            // 
            // tb_CaptureTime
            // 
            this.tb_CaptureTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_CaptureTime.Location = new System.Drawing.Point(167, 82);
            this.tb_CaptureTime.Name = "tb_CaptureTime";
            this.tb_CaptureTime.Size = new System.Drawing.Size(147, 21);
            this.tb_CaptureTime.TabIndex = 10;
            // 
            // lab_CaptureTime
            // 
            this.lab_CaptureTime.AutoSize = true;
            this.lab_CaptureTime.Location = new System.Drawing.Point(23, 85);
            this.lab_CaptureTime.Name = "lab_CaptureTime";
            this.lab_CaptureTime.Size = new System.Drawing.Size(89, 16);
            this.lab_CaptureTime.TabIndex = 9;
            this.lab_CaptureTime.Text = "Capture Time:";
            // 
            // tb_Status
            // 
            this.tb_Status.Location = new System.Drawing.Point(396, 21);
            this.tb_Status.Multiline = true;
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new System.Drawing.Size(226, 45);
            this.tb_Status.TabIndex = 8;
            // 
            // lab_Status
            // 
            this.lab_Status.AutoSize = true;
            this.lab_Status.Location = new System.Drawing.Point(340, 24);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(50, 16);
            this.lab_Status.TabIndex = 7;
            this.lab_Status.Text = "Status:";
            // 
            // lab_Unit2
            // 
            this.lab_Unit2.AutoSize = true;
            this.lab_Unit2.Location = new System.Drawing.Point(282, 60);
            this.lab_Unit2.Name = "lab_Unit2";
            this.lab_Unit2.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit2.TabIndex = 6;
            // 
            // tb_LastAverageValue
            // 
            this.tb_LastAverageValue.Location = new System.Drawing.Point(167, 57);
            this.tb_LastAverageValue.Name = "tb_LastAverageValue";
            this.tb_LastAverageValue.Size = new System.Drawing.Size(111, 22);
            this.tb_LastAverageValue.TabIndex = 5;
            // 
            // lab_LastAverageValue
            // 
            this.lab_LastAverageValue.AutoSize = true;
            this.lab_LastAverageValue.Location = new System.Drawing.Point(23, 60);
            this.lab_LastAverageValue.Name = "lab_LastAverageValue";
            this.lab_LastAverageValue.Size = new System.Drawing.Size(122, 16);
            this.lab_LastAverageValue.TabIndex = 4;
            this.lab_LastAverageValue.Text = "Last Average Value:";
            // 
            // lab_Unit1
            // 
            this.lab_Unit1.AutoSize = true;
            this.lab_Unit1.Location = new System.Drawing.Point(282, 35);
            this.lab_Unit1.Name = "lab_Unit1";
            this.lab_Unit1.Size = new System.Drawing.Size(0, 16);
            this.lab_Unit1.TabIndex = 3;
            // 
            // tb_CurrentAverageValue
            // 
            this.tb_CurrentAverageValue.Location = new System.Drawing.Point(167, 32);
            this.tb_CurrentAverageValue.Name = "tb_CurrentAverageValue";
            this.tb_CurrentAverageValue.Size = new System.Drawing.Size(111, 22);
            this.tb_CurrentAverageValue.TabIndex = 2;
            // 
            // lab_CurrentAverageValue
            // 
            this.lab_CurrentAverageValue.AutoSize = true;
            this.lab_CurrentAverageValue.Location = new System.Drawing.Point(23, 35);
            this.lab_CurrentAverageValue.Name = "lab_CurrentAverageValue";
            this.lab_CurrentAverageValue.Size = new System.Drawing.Size(139, 16);
            this.lab_CurrentAverageValue.TabIndex = 1;
            this.lab_CurrentAverageValue.Text = "Current Average Value:";
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(23, 12);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(36, 16);
            this.lab_Title.TabIndex = 0;
            this.lab_Title.Text = "Title";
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
            this.panel1.TabIndex = 5;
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
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(398, 4);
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
            this.btn_Set.Visible = false;
            // 
            // DemandRegisterForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.pnl_Body);
            this.Controls.Add(this.panel1);
            this.Name = "DemandRegisterForm";
            this.Load += new System.EventHandler(this.DemandRegisterForm_Load);
            this.pnl_Body.ResumeLayout(false);
            this.gb_DemandRegister.ResumeLayout(false);
            this.gb_DemandRegister.PerformLayout();
            this.gb_Action.ResumeLayout(false);
            this.gb_Action.PerformLayout();
            this.gb_CanSet.ResumeLayout(false);
            this.gb_CanSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pnl_Body;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gb_DemandRegister;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Label lab_CurrentAverageValue;
        private System.Windows.Forms.TextBox tb_CurrentAverageValue;
        private System.Windows.Forms.TextBox tb_Status;
        private System.Windows.Forms.Label lab_Status;
        private System.Windows.Forms.Label lab_Unit2;
        private System.Windows.Forms.TextBox tb_LastAverageValue;
        private System.Windows.Forms.Label lab_LastAverageValue;
        private System.Windows.Forms.Label lab_Unit1;
        private System.Windows.Forms.TextBox tb_StartTimeCurrent;
        private System.Windows.Forms.Label lab_StartTimeCurrent;
        private System.Windows.Forms.TextBox tb_CaptureTime;
        private System.Windows.Forms.Label lab_CaptureTime;
        private System.Windows.Forms.CheckBox ck_NumberOfPeriods;
        private System.Windows.Forms.TextBox tb_Period;
        private System.Windows.Forms.CheckBox ck_Period;
        private System.Windows.Forms.TextBox tb_NumberOfPeriods;
        private System.Windows.Forms.Button btn_SetI;
        private System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gb_CanSet;
        private System.Windows.Forms.GroupBox gb_Action;
        private System.Windows.Forms.RadioButton rb_Reset;
        private System.Windows.Forms.Button btn_Action;
        private System.Windows.Forms.RadioButton rb_NextPeriod;
    }
}

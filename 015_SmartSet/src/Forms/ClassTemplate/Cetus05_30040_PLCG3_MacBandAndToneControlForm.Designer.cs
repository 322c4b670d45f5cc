namespace SmartSet.Forms.ClassTemplate
{
    partial class Cetus05_30040_PLCG3_MacBandAndToneControlForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnschedule_freqband_tonemask_change_Read = new System.Windows.Forms.Button();
            this.btnschedule_freqband_tonemask_change_Set = new System.Windows.Forms.Button();
            this.lbschedule_freqband_tonemask_change = new System.Windows.Forms.Label();
            this.scdtschedule_freqband_tonemask_change = new Usercontrol.CustomDateHundPicker();
            this.gbmac_freqband_and_tonemask_new = new System.Windows.Forms.GroupBox();
            this.txmac_tone_mask_fcc_new = new System.Windows.Forms.TextBox();
            this.lbmac_tone_mask_fcc_new = new System.Windows.Forms.Label();
            this.btnmac_freqband_and_tonemask_new_Read = new System.Windows.Forms.Button();
            this.btnmac_freqband_and_tonemask_new_Set = new System.Windows.Forms.Button();
            this.txmac_tone_mask_cen_a_new = new System.Windows.Forms.TextBox();
            this.lbmac_tone_mask_cen_a_new = new System.Windows.Forms.Label();
            this.txmac_frequency_band_new = new System.Windows.Forms.TextBox();
            this.lbmac_frequency_band_new = new System.Windows.Forms.Label();
            this.pnlmac_frequency_band = new System.Windows.Forms.Panel();
            this.rbmac_frequency_band_1 = new System.Windows.Forms.RadioButton();
            this.rbmac_frequency_band_0 = new System.Windows.Forms.RadioButton();
            this.btnmac_frequency_band_Read = new System.Windows.Forms.Button();
            this.btnmac_frequency_band_Set = new System.Windows.Forms.Button();
            this.lbmac_frequency_band = new System.Windows.Forms.Label();
            this.pnlmac_active_frequency_band = new System.Windows.Forms.Panel();
            this.rbmac_active_frequency_band_1 = new System.Windows.Forms.RadioButton();
            this.rbmac_active_frequency_band_0 = new System.Windows.Forms.RadioButton();
            this.btnmac_active_frequency_band_Read = new System.Windows.Forms.Button();
            this.btnmac_active_frequency_band_Set = new System.Windows.Forms.Button();
            this.lbmac_active_frequency_band = new System.Windows.Forms.Label();
            this.btnmac_tone_mask_fcc_Read = new System.Windows.Forms.Button();
            this.btnmac_tone_mask_fcc_Set = new System.Windows.Forms.Button();
            this.txmac_tone_mask_fcc = new System.Windows.Forms.TextBox();
            this.lbmac_tone_mask_fcc = new System.Windows.Forms.Label();
            this.btnmac_tone_mask_cen_a_Read = new System.Windows.Forms.Button();
            this.btnmac_tone_mask_cen_a_Set = new System.Windows.Forms.Button();
            this.txmac_tone_mask_cen_a = new System.Windows.Forms.TextBox();
            this.lbmac_tone_mask_cen_a = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbmac_freqband_and_tonemask_new.SuspendLayout();
            this.pnlmac_frequency_band.SuspendLayout();
            this.pnlmac_active_frequency_band.SuspendLayout();
            this.SuspendLayout();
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
            this.panel1.TabIndex = 12;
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
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 13;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnschedule_freqband_tonemask_change_Read);
            this.groupBox3.Controls.Add(this.btnschedule_freqband_tonemask_change_Set);
            this.groupBox3.Controls.Add(this.lbschedule_freqband_tonemask_change);
            this.groupBox3.Controls.Add(this.scdtschedule_freqband_tonemask_change);
            this.groupBox3.Controls.Add(this.gbmac_freqband_and_tonemask_new);
            this.groupBox3.Controls.Add(this.pnlmac_frequency_band);
            this.groupBox3.Controls.Add(this.btnmac_frequency_band_Read);
            this.groupBox3.Controls.Add(this.btnmac_frequency_band_Set);
            this.groupBox3.Controls.Add(this.lbmac_frequency_band);
            this.groupBox3.Controls.Add(this.pnlmac_active_frequency_band);
            this.groupBox3.Controls.Add(this.btnmac_active_frequency_band_Read);
            this.groupBox3.Controls.Add(this.btnmac_active_frequency_band_Set);
            this.groupBox3.Controls.Add(this.lbmac_active_frequency_band);
            this.groupBox3.Controls.Add(this.btnmac_tone_mask_fcc_Read);
            this.groupBox3.Controls.Add(this.btnmac_tone_mask_fcc_Set);
            this.groupBox3.Controls.Add(this.txmac_tone_mask_fcc);
            this.groupBox3.Controls.Add(this.lbmac_tone_mask_fcc);
            this.groupBox3.Controls.Add(this.btnmac_tone_mask_cen_a_Read);
            this.groupBox3.Controls.Add(this.btnmac_tone_mask_cen_a_Set);
            this.groupBox3.Controls.Add(this.txmac_tone_mask_cen_a);
            this.groupBox3.Controls.Add(this.lbmac_tone_mask_cen_a);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(638, 481);
            this.groupBox3.TabIndex = 73;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "PLC-G3 MacBandAndToneControl";
            // 
            // btnschedule_freqband_tonemask_change_Read
            // 
            this.btnschedule_freqband_tonemask_change_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnschedule_freqband_tonemask_change_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnschedule_freqband_tonemask_change_Read.Location = new System.Drawing.Point(437, 405);
            this.btnschedule_freqband_tonemask_change_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnschedule_freqband_tonemask_change_Read.Name = "btnschedule_freqband_tonemask_change_Read";
            this.btnschedule_freqband_tonemask_change_Read.Size = new System.Drawing.Size(53, 26);
            this.btnschedule_freqband_tonemask_change_Read.TabIndex = 31;
            this.btnschedule_freqband_tonemask_change_Read.Text = "Read";
            this.btnschedule_freqband_tonemask_change_Read.UseVisualStyleBackColor = true;
            this.btnschedule_freqband_tonemask_change_Read.Click += new System.EventHandler(this.btnschedule_freqband_tonemask_change_Read_Click);
            // 
            // btnschedule_freqband_tonemask_change_Set
            // 
            this.btnschedule_freqband_tonemask_change_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnschedule_freqband_tonemask_change_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnschedule_freqband_tonemask_change_Set.Location = new System.Drawing.Point(500, 405);
            this.btnschedule_freqband_tonemask_change_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnschedule_freqband_tonemask_change_Set.Name = "btnschedule_freqband_tonemask_change_Set";
            this.btnschedule_freqband_tonemask_change_Set.Size = new System.Drawing.Size(53, 26);
            this.btnschedule_freqband_tonemask_change_Set.TabIndex = 32;
            this.btnschedule_freqband_tonemask_change_Set.Text = "Set";
            this.btnschedule_freqband_tonemask_change_Set.UseVisualStyleBackColor = true;
            this.btnschedule_freqband_tonemask_change_Set.Click += new System.EventHandler(this.btnschedule_freqband_tonemask_change_Set_Click);
            // 
            // lbschedule_freqband_tonemask_change
            // 
            this.lbschedule_freqband_tonemask_change.AutoSize = true;
            this.lbschedule_freqband_tonemask_change.Location = new System.Drawing.Point(18, 338);
            this.lbschedule_freqband_tonemask_change.Name = "lbschedule_freqband_tonemask_change";
            this.lbschedule_freqband_tonemask_change.Size = new System.Drawing.Size(229, 16);
            this.lbschedule_freqband_tonemask_change.TabIndex = 30;
            this.lbschedule_freqband_tonemask_change.Text = "schedule_freqband_tonemask_change";
            // 
            // scdtschedule_freqband_tonemask_change
            // 
            this.scdtschedule_freqband_tonemask_change.DayWildCard = true;
            this.scdtschedule_freqband_tonemask_change.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scdtschedule_freqband_tonemask_change.HourWildCard = true;
            this.scdtschedule_freqband_tonemask_change.ispersion = false;
            this.scdtschedule_freqband_tonemask_change.Location = new System.Drawing.Point(49, 358);
            this.scdtschedule_freqband_tonemask_change.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.scdtschedule_freqband_tonemask_change.MaxDay = 31;
            this.scdtschedule_freqband_tonemask_change.MinWildCard = true;
            this.scdtschedule_freqband_tonemask_change.Name = "scdtschedule_freqband_tonemask_change";
            this.scdtschedule_freqband_tonemask_change.ShowDay = true;
            this.scdtschedule_freqband_tonemask_change.ShowHundredths = true;
            this.scdtschedule_freqband_tonemask_change.ShowMonth = true;
            this.scdtschedule_freqband_tonemask_change.ShowTime = true;
            this.scdtschedule_freqband_tonemask_change.ShowWeek = true;
            this.scdtschedule_freqband_tonemask_change.ShowYear = true;
            this.scdtschedule_freqband_tonemask_change.Size = new System.Drawing.Size(538, 47);
            this.scdtschedule_freqband_tonemask_change.TabIndex = 29;
            this.scdtschedule_freqband_tonemask_change.YearNumber = 20;
            this.scdtschedule_freqband_tonemask_change.YearStart = 2012;
            // 
            // gbmac_freqband_and_tonemask_new
            // 
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.txmac_tone_mask_fcc_new);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.lbmac_tone_mask_fcc_new);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.btnmac_freqband_and_tonemask_new_Read);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.btnmac_freqband_and_tonemask_new_Set);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.txmac_tone_mask_cen_a_new);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.lbmac_tone_mask_cen_a_new);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.txmac_frequency_band_new);
            this.gbmac_freqband_and_tonemask_new.Controls.Add(this.lbmac_frequency_band_new);
            this.gbmac_freqband_and_tonemask_new.Location = new System.Drawing.Point(19, 182);
            this.gbmac_freqband_and_tonemask_new.Name = "gbmac_freqband_and_tonemask_new";
            this.gbmac_freqband_and_tonemask_new.Size = new System.Drawing.Size(568, 135);
            this.gbmac_freqband_and_tonemask_new.TabIndex = 21;
            this.gbmac_freqband_and_tonemask_new.TabStop = false;
            this.gbmac_freqband_and_tonemask_new.Text = "mac_freqband_and_tonemask_new";
            // 
            // txmac_tone_mask_fcc_new
            // 
            this.txmac_tone_mask_fcc_new.Location = new System.Drawing.Point(182, 97);
            this.txmac_tone_mask_fcc_new.Name = "txmac_tone_mask_fcc_new";
            this.txmac_tone_mask_fcc_new.Size = new System.Drawing.Size(224, 22);
            this.txmac_tone_mask_fcc_new.TabIndex = 21;
            // 
            // lbmac_tone_mask_fcc_new
            // 
            this.lbmac_tone_mask_fcc_new.AutoSize = true;
            this.lbmac_tone_mask_fcc_new.Location = new System.Drawing.Point(22, 100);
            this.lbmac_tone_mask_fcc_new.Name = "lbmac_tone_mask_fcc_new";
            this.lbmac_tone_mask_fcc_new.Size = new System.Drawing.Size(158, 16);
            this.lbmac_tone_mask_fcc_new.TabIndex = 20;
            this.lbmac_tone_mask_fcc_new.Text = "mac_tone_mask_fcc_new";
            // 
            // btnmac_freqband_and_tonemask_new_Read
            // 
            this.btnmac_freqband_and_tonemask_new_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_freqband_and_tonemask_new_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_freqband_and_tonemask_new_Read.Location = new System.Drawing.Point(418, 59);
            this.btnmac_freqband_and_tonemask_new_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_freqband_and_tonemask_new_Read.Name = "btnmac_freqband_and_tonemask_new_Read";
            this.btnmac_freqband_and_tonemask_new_Read.Size = new System.Drawing.Size(53, 26);
            this.btnmac_freqband_and_tonemask_new_Read.TabIndex = 18;
            this.btnmac_freqband_and_tonemask_new_Read.Text = "Read";
            this.btnmac_freqband_and_tonemask_new_Read.UseVisualStyleBackColor = true;
            this.btnmac_freqband_and_tonemask_new_Read.Click += new System.EventHandler(this.btnmac_freqband_and_tonemask_new_Read_Click);
            // 
            // btnmac_freqband_and_tonemask_new_Set
            // 
            this.btnmac_freqband_and_tonemask_new_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_freqband_and_tonemask_new_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_freqband_and_tonemask_new_Set.Location = new System.Drawing.Point(481, 59);
            this.btnmac_freqband_and_tonemask_new_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_freqband_and_tonemask_new_Set.Name = "btnmac_freqband_and_tonemask_new_Set";
            this.btnmac_freqband_and_tonemask_new_Set.Size = new System.Drawing.Size(53, 26);
            this.btnmac_freqband_and_tonemask_new_Set.TabIndex = 19;
            this.btnmac_freqband_and_tonemask_new_Set.Text = "Set";
            this.btnmac_freqband_and_tonemask_new_Set.UseVisualStyleBackColor = true;
            this.btnmac_freqband_and_tonemask_new_Set.Click += new System.EventHandler(this.btnmac_freqband_and_tonemask_new_Set_Click);
            // 
            // txmac_tone_mask_cen_a_new
            // 
            this.txmac_tone_mask_cen_a_new.Location = new System.Drawing.Point(182, 61);
            this.txmac_tone_mask_cen_a_new.Name = "txmac_tone_mask_cen_a_new";
            this.txmac_tone_mask_cen_a_new.Size = new System.Drawing.Size(224, 22);
            this.txmac_tone_mask_cen_a_new.TabIndex = 17;
            // 
            // lbmac_tone_mask_cen_a_new
            // 
            this.lbmac_tone_mask_cen_a_new.AutoSize = true;
            this.lbmac_tone_mask_cen_a_new.Location = new System.Drawing.Point(4, 64);
            this.lbmac_tone_mask_cen_a_new.Name = "lbmac_tone_mask_cen_a_new";
            this.lbmac_tone_mask_cen_a_new.Size = new System.Drawing.Size(176, 16);
            this.lbmac_tone_mask_cen_a_new.TabIndex = 16;
            this.lbmac_tone_mask_cen_a_new.Text = "mac_tone_mask_cen_a_new";
            // 
            // txmac_frequency_band_new
            // 
            this.txmac_frequency_band_new.Location = new System.Drawing.Point(182, 25);
            this.txmac_frequency_band_new.Name = "txmac_frequency_band_new";
            this.txmac_frequency_band_new.Size = new System.Drawing.Size(224, 22);
            this.txmac_frequency_band_new.TabIndex = 13;
            // 
            // lbmac_frequency_band_new
            // 
            this.lbmac_frequency_band_new.AutoSize = true;
            this.lbmac_frequency_band_new.Location = new System.Drawing.Point(19, 28);
            this.lbmac_frequency_band_new.Name = "lbmac_frequency_band_new";
            this.lbmac_frequency_band_new.Size = new System.Drawing.Size(161, 16);
            this.lbmac_frequency_band_new.TabIndex = 12;
            this.lbmac_frequency_band_new.Text = "mac_frequency_band_new";
            // 
            // pnlmac_frequency_band
            // 
            this.pnlmac_frequency_band.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlmac_frequency_band.Controls.Add(this.rbmac_frequency_band_1);
            this.pnlmac_frequency_band.Controls.Add(this.rbmac_frequency_band_0);
            this.pnlmac_frequency_band.Location = new System.Drawing.Point(201, 74);
            this.pnlmac_frequency_band.Name = "pnlmac_frequency_band";
            this.pnlmac_frequency_band.Size = new System.Drawing.Size(224, 26);
            this.pnlmac_frequency_band.TabIndex = 20;
            // 
            // rbmac_frequency_band_1
            // 
            this.rbmac_frequency_band_1.AutoSize = true;
            this.rbmac_frequency_band_1.Location = new System.Drawing.Point(132, 3);
            this.rbmac_frequency_band_1.Name = "rbmac_frequency_band_1";
            this.rbmac_frequency_band_1.Size = new System.Drawing.Size(67, 20);
            this.rbmac_frequency_band_1.TabIndex = 1;
            this.rbmac_frequency_band_1.TabStop = true;
            this.rbmac_frequency_band_1.Text = "1: FCC";
            this.rbmac_frequency_band_1.UseVisualStyleBackColor = true;
            // 
            // rbmac_frequency_band_0
            // 
            this.rbmac_frequency_band_0.AutoSize = true;
            this.rbmac_frequency_band_0.Location = new System.Drawing.Point(4, 3);
            this.rbmac_frequency_band_0.Name = "rbmac_frequency_band_0";
            this.rbmac_frequency_band_0.Size = new System.Drawing.Size(115, 20);
            this.rbmac_frequency_band_0.TabIndex = 0;
            this.rbmac_frequency_band_0.TabStop = true;
            this.rbmac_frequency_band_0.Text = "0: CENELEC-A";
            this.rbmac_frequency_band_0.UseVisualStyleBackColor = true;
            // 
            // btnmac_frequency_band_Read
            // 
            this.btnmac_frequency_band_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_frequency_band_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_frequency_band_Read.Location = new System.Drawing.Point(436, 74);
            this.btnmac_frequency_band_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_frequency_band_Read.Name = "btnmac_frequency_band_Read";
            this.btnmac_frequency_band_Read.Size = new System.Drawing.Size(53, 26);
            this.btnmac_frequency_band_Read.TabIndex = 18;
            this.btnmac_frequency_band_Read.Text = "Read";
            this.btnmac_frequency_band_Read.UseVisualStyleBackColor = true;
            this.btnmac_frequency_band_Read.Click += new System.EventHandler(this.btnmac_frequency_band_Read_Click);
            // 
            // btnmac_frequency_band_Set
            // 
            this.btnmac_frequency_band_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_frequency_band_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_frequency_band_Set.Location = new System.Drawing.Point(499, 74);
            this.btnmac_frequency_band_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_frequency_band_Set.Name = "btnmac_frequency_band_Set";
            this.btnmac_frequency_band_Set.Size = new System.Drawing.Size(53, 26);
            this.btnmac_frequency_band_Set.TabIndex = 19;
            this.btnmac_frequency_band_Set.Text = "Set";
            this.btnmac_frequency_band_Set.UseVisualStyleBackColor = true;
            this.btnmac_frequency_band_Set.Click += new System.EventHandler(this.btnmac_frequency_band_Set_Click);
            // 
            // lbmac_frequency_band
            // 
            this.lbmac_frequency_band.AutoSize = true;
            this.lbmac_frequency_band.Location = new System.Drawing.Point(66, 79);
            this.lbmac_frequency_band.Name = "lbmac_frequency_band";
            this.lbmac_frequency_band.Size = new System.Drawing.Size(131, 16);
            this.lbmac_frequency_band.TabIndex = 17;
            this.lbmac_frequency_band.Text = "mac_frequency_band";
            // 
            // pnlmac_active_frequency_band
            // 
            this.pnlmac_active_frequency_band.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlmac_active_frequency_band.Controls.Add(this.rbmac_active_frequency_band_1);
            this.pnlmac_active_frequency_band.Controls.Add(this.rbmac_active_frequency_band_0);
            this.pnlmac_active_frequency_band.Location = new System.Drawing.Point(201, 38);
            this.pnlmac_active_frequency_band.Name = "pnlmac_active_frequency_band";
            this.pnlmac_active_frequency_band.Size = new System.Drawing.Size(224, 26);
            this.pnlmac_active_frequency_band.TabIndex = 16;
            // 
            // rbmac_active_frequency_band_1
            // 
            this.rbmac_active_frequency_band_1.AutoSize = true;
            this.rbmac_active_frequency_band_1.Location = new System.Drawing.Point(132, 3);
            this.rbmac_active_frequency_band_1.Name = "rbmac_active_frequency_band_1";
            this.rbmac_active_frequency_band_1.Size = new System.Drawing.Size(67, 20);
            this.rbmac_active_frequency_band_1.TabIndex = 1;
            this.rbmac_active_frequency_band_1.TabStop = true;
            this.rbmac_active_frequency_band_1.Text = "1: FCC";
            this.rbmac_active_frequency_band_1.UseVisualStyleBackColor = true;
            // 
            // rbmac_active_frequency_band_0
            // 
            this.rbmac_active_frequency_band_0.AutoSize = true;
            this.rbmac_active_frequency_band_0.Location = new System.Drawing.Point(4, 3);
            this.rbmac_active_frequency_band_0.Name = "rbmac_active_frequency_band_0";
            this.rbmac_active_frequency_band_0.Size = new System.Drawing.Size(115, 20);
            this.rbmac_active_frequency_band_0.TabIndex = 0;
            this.rbmac_active_frequency_band_0.TabStop = true;
            this.rbmac_active_frequency_band_0.Text = "0: CENELEC-A";
            this.rbmac_active_frequency_band_0.UseVisualStyleBackColor = true;
            // 
            // btnmac_active_frequency_band_Read
            // 
            this.btnmac_active_frequency_band_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_active_frequency_band_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_active_frequency_band_Read.Location = new System.Drawing.Point(436, 38);
            this.btnmac_active_frequency_band_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_active_frequency_band_Read.Name = "btnmac_active_frequency_band_Read";
            this.btnmac_active_frequency_band_Read.Size = new System.Drawing.Size(53, 26);
            this.btnmac_active_frequency_band_Read.TabIndex = 14;
            this.btnmac_active_frequency_band_Read.Text = "Read";
            this.btnmac_active_frequency_band_Read.UseVisualStyleBackColor = true;
            this.btnmac_active_frequency_band_Read.Click += new System.EventHandler(this.btnmac_active_frequency_band_Read_Click);
            // 
            // btnmac_active_frequency_band_Set
            // 
            this.btnmac_active_frequency_band_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_active_frequency_band_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_active_frequency_band_Set.Location = new System.Drawing.Point(499, 38);
            this.btnmac_active_frequency_band_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_active_frequency_band_Set.Name = "btnmac_active_frequency_band_Set";
            this.btnmac_active_frequency_band_Set.Size = new System.Drawing.Size(53, 26);
            this.btnmac_active_frequency_band_Set.TabIndex = 15;
            this.btnmac_active_frequency_band_Set.Text = "Set";
            this.btnmac_active_frequency_band_Set.UseVisualStyleBackColor = true;
            this.btnmac_active_frequency_band_Set.Click += new System.EventHandler(this.btnmac_active_frequency_band_Set_Click);
            // 
            // lbmac_active_frequency_band
            // 
            this.lbmac_active_frequency_band.AutoSize = true;
            this.lbmac_active_frequency_band.Location = new System.Drawing.Point(26, 43);
            this.lbmac_active_frequency_band.Name = "lbmac_active_frequency_band";
            this.lbmac_active_frequency_band.Size = new System.Drawing.Size(171, 16);
            this.lbmac_active_frequency_band.TabIndex = 12;
            this.lbmac_active_frequency_band.Text = "mac_active_frequency_band";
            // 
            // btnmac_tone_mask_fcc_Read
            // 
            this.btnmac_tone_mask_fcc_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_tone_mask_fcc_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_tone_mask_fcc_Read.Location = new System.Drawing.Point(437, 145);
            this.btnmac_tone_mask_fcc_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_tone_mask_fcc_Read.Name = "btnmac_tone_mask_fcc_Read";
            this.btnmac_tone_mask_fcc_Read.Size = new System.Drawing.Size(53, 26);
            this.btnmac_tone_mask_fcc_Read.TabIndex = 10;
            this.btnmac_tone_mask_fcc_Read.Text = "Read";
            this.btnmac_tone_mask_fcc_Read.UseVisualStyleBackColor = true;
            this.btnmac_tone_mask_fcc_Read.Click += new System.EventHandler(this.btnmac_tone_mask_fcc_Read_Click);
            // 
            // btnmac_tone_mask_fcc_Set
            // 
            this.btnmac_tone_mask_fcc_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_tone_mask_fcc_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_tone_mask_fcc_Set.Location = new System.Drawing.Point(500, 145);
            this.btnmac_tone_mask_fcc_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_tone_mask_fcc_Set.Name = "btnmac_tone_mask_fcc_Set";
            this.btnmac_tone_mask_fcc_Set.Size = new System.Drawing.Size(53, 26);
            this.btnmac_tone_mask_fcc_Set.TabIndex = 11;
            this.btnmac_tone_mask_fcc_Set.Text = "Set";
            this.btnmac_tone_mask_fcc_Set.UseVisualStyleBackColor = true;
            this.btnmac_tone_mask_fcc_Set.Click += new System.EventHandler(this.btnmac_tone_mask_fcc_Set_Click);
            // 
            // txmac_tone_mask_fcc
            // 
            this.txmac_tone_mask_fcc.Location = new System.Drawing.Point(201, 147);
            this.txmac_tone_mask_fcc.Name = "txmac_tone_mask_fcc";
            this.txmac_tone_mask_fcc.Size = new System.Drawing.Size(224, 22);
            this.txmac_tone_mask_fcc.TabIndex = 9;
            // 
            // lbmac_tone_mask_fcc
            // 
            this.lbmac_tone_mask_fcc.AutoSize = true;
            this.lbmac_tone_mask_fcc.Location = new System.Drawing.Point(69, 150);
            this.lbmac_tone_mask_fcc.Name = "lbmac_tone_mask_fcc";
            this.lbmac_tone_mask_fcc.Size = new System.Drawing.Size(128, 16);
            this.lbmac_tone_mask_fcc.TabIndex = 8;
            this.lbmac_tone_mask_fcc.Text = "mac_tone_mask_fcc";
            // 
            // btnmac_tone_mask_cen_a_Read
            // 
            this.btnmac_tone_mask_cen_a_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_tone_mask_cen_a_Read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_tone_mask_cen_a_Read.Location = new System.Drawing.Point(437, 109);
            this.btnmac_tone_mask_cen_a_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_tone_mask_cen_a_Read.Name = "btnmac_tone_mask_cen_a_Read";
            this.btnmac_tone_mask_cen_a_Read.Size = new System.Drawing.Size(53, 26);
            this.btnmac_tone_mask_cen_a_Read.TabIndex = 6;
            this.btnmac_tone_mask_cen_a_Read.Text = "Read";
            this.btnmac_tone_mask_cen_a_Read.UseVisualStyleBackColor = true;
            this.btnmac_tone_mask_cen_a_Read.Click += new System.EventHandler(this.btnmac_tone_mask_cen_a_Read_Click);
            // 
            // btnmac_tone_mask_cen_a_Set
            // 
            this.btnmac_tone_mask_cen_a_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnmac_tone_mask_cen_a_Set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnmac_tone_mask_cen_a_Set.Location = new System.Drawing.Point(500, 109);
            this.btnmac_tone_mask_cen_a_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnmac_tone_mask_cen_a_Set.Name = "btnmac_tone_mask_cen_a_Set";
            this.btnmac_tone_mask_cen_a_Set.Size = new System.Drawing.Size(53, 26);
            this.btnmac_tone_mask_cen_a_Set.TabIndex = 7;
            this.btnmac_tone_mask_cen_a_Set.Text = "Set";
            this.btnmac_tone_mask_cen_a_Set.UseVisualStyleBackColor = true;
            this.btnmac_tone_mask_cen_a_Set.Click += new System.EventHandler(this.btnmac_tone_mask_cen_a_Set_Click);
            // 
            // txmac_tone_mask_cen_a
            // 
            this.txmac_tone_mask_cen_a.Location = new System.Drawing.Point(201, 111);
            this.txmac_tone_mask_cen_a.Name = "txmac_tone_mask_cen_a";
            this.txmac_tone_mask_cen_a.Size = new System.Drawing.Size(224, 22);
            this.txmac_tone_mask_cen_a.TabIndex = 5;
            // 
            // lbmac_tone_mask_cen_a
            // 
            this.lbmac_tone_mask_cen_a.AutoSize = true;
            this.lbmac_tone_mask_cen_a.Location = new System.Drawing.Point(51, 114);
            this.lbmac_tone_mask_cen_a.Name = "lbmac_tone_mask_cen_a";
            this.lbmac_tone_mask_cen_a.Size = new System.Drawing.Size(146, 16);
            this.lbmac_tone_mask_cen_a.TabIndex = 0;
            this.lbmac_tone_mask_cen_a.Text = "mac_tone_mask_cen_a";
            // 
            // Cetus05_30040_PLCG3_MacBandAndToneControlForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus05_30040_PLCG3_MacBandAndToneControlForm";
            this.Load += new System.EventHandler(this.Cetus05_30040_PLCG3_MacBandAndToneControlForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbmac_freqband_and_tonemask_new.ResumeLayout(false);
            this.gbmac_freqband_and_tonemask_new.PerformLayout();
            this.pnlmac_frequency_band.ResumeLayout(false);
            this.pnlmac_frequency_band.PerformLayout();
            this.pnlmac_active_frequency_band.ResumeLayout(false);
            this.pnlmac_active_frequency_band.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnmac_tone_mask_cen_a_Read;
        private System.Windows.Forms.Button btnmac_tone_mask_cen_a_Set;
        private System.Windows.Forms.TextBox txmac_tone_mask_cen_a;
        private System.Windows.Forms.Label lbmac_tone_mask_cen_a;
        private System.Windows.Forms.Panel pnlmac_frequency_band;
        private System.Windows.Forms.RadioButton rbmac_frequency_band_1;
        private System.Windows.Forms.RadioButton rbmac_frequency_band_0;
        private System.Windows.Forms.Button btnmac_frequency_band_Read;
        private System.Windows.Forms.Button btnmac_frequency_band_Set;
        private System.Windows.Forms.Label lbmac_frequency_band;
        private System.Windows.Forms.Panel pnlmac_active_frequency_band;
        private System.Windows.Forms.RadioButton rbmac_active_frequency_band_1;
        private System.Windows.Forms.RadioButton rbmac_active_frequency_band_0;
        private System.Windows.Forms.Button btnmac_active_frequency_band_Read;
        private System.Windows.Forms.Button btnmac_active_frequency_band_Set;
        private System.Windows.Forms.Label lbmac_active_frequency_band;
        private System.Windows.Forms.Button btnmac_tone_mask_fcc_Read;
        private System.Windows.Forms.Button btnmac_tone_mask_fcc_Set;
        private System.Windows.Forms.TextBox txmac_tone_mask_fcc;
        private System.Windows.Forms.Label lbmac_tone_mask_fcc;
        private System.Windows.Forms.GroupBox gbmac_freqband_and_tonemask_new;
        private System.Windows.Forms.TextBox txmac_tone_mask_fcc_new;
        private System.Windows.Forms.Label lbmac_tone_mask_fcc_new;
        private System.Windows.Forms.Button btnmac_freqband_and_tonemask_new_Read;
        private System.Windows.Forms.Button btnmac_freqband_and_tonemask_new_Set;
        private System.Windows.Forms.TextBox txmac_tone_mask_cen_a_new;
        private System.Windows.Forms.Label lbmac_tone_mask_cen_a_new;
        private System.Windows.Forms.TextBox txmac_frequency_band_new;
        private System.Windows.Forms.Label lbmac_frequency_band_new;
        private System.Windows.Forms.Label lbschedule_freqband_tonemask_change;
        protected Usercontrol.CustomDateHundPicker scdtschedule_freqband_tonemask_change;
        private System.Windows.Forms.Button btnschedule_freqband_tonemask_change_Read;
        private System.Windows.Forms.Button btnschedule_freqband_tonemask_change_Set;
    }
}

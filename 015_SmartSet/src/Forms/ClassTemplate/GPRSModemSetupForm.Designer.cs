namespace SmartSet.Forms.ClassTemplate
{
    partial class GPRSModemSetupForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbGprsModemSetup = new System.Windows.Forms.GroupBox();
            this.btn_ReadPinCode = new System.Windows.Forms.Button();
            this.btn_SetPinCode = new System.Windows.Forms.Button();
            this.btn_ReadAPN = new System.Windows.Forms.Button();
            this.btn_SetAPN = new System.Windows.Forms.Button();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.tb_PinCode = new System.Windows.Forms.TextBox();
            this.gbQualityofService = new System.Windows.Forms.GroupBox();
            this.btn_ReadQuality = new System.Windows.Forms.Button();
            this.btn_SetQuality = new System.Windows.Forms.Button();
            this.gbRequested = new System.Windows.Forms.GroupBox();
            this.tb_ReqMean = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_ReqPeak = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ReqReli = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_ReqDelay = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_ReqPrec = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.gbDefault = new System.Windows.Forms.GroupBox();
            this.tb_DefMean = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_DefPeak = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_DefReli = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_DefDelay = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_DefPrec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lab_PinCode = new System.Windows.Forms.Label();
            this.lab_APN = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.gbGprsModemSetup.SuspendLayout();
            this.gbQualityofService.SuspendLayout();
            this.gbRequested.SuspendLayout();
            this.gbDefault.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gbGprsModemSetup);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 14;
            // 
            // gbGprsModemSetup
            // 
            this.gbGprsModemSetup.Controls.Add(this.btn_ReadPinCode);
            this.gbGprsModemSetup.Controls.Add(this.btn_SetPinCode);
            this.gbGprsModemSetup.Controls.Add(this.btn_ReadAPN);
            this.gbGprsModemSetup.Controls.Add(this.btn_SetAPN);
            this.gbGprsModemSetup.Controls.Add(this.tb_APN);
            this.gbGprsModemSetup.Controls.Add(this.tb_PinCode);
            this.gbGprsModemSetup.Controls.Add(this.gbQualityofService);
            this.gbGprsModemSetup.Controls.Add(this.lab_PinCode);
            this.gbGprsModemSetup.Controls.Add(this.lab_APN);
            this.gbGprsModemSetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGprsModemSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGprsModemSetup.Location = new System.Drawing.Point(0, 0);
            this.gbGprsModemSetup.Name = "gbGprsModemSetup";
            this.gbGprsModemSetup.Size = new System.Drawing.Size(638, 481);
            this.gbGprsModemSetup.TabIndex = 72;
            this.gbGprsModemSetup.TabStop = false;
            this.gbGprsModemSetup.Text = "GPRS modem setup";
            // 
            // btn_ReadPinCode
            // 
            this.btn_ReadPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPinCode.Location = new System.Drawing.Point(393, 70);
            this.btn_ReadPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPinCode.Name = "btn_ReadPinCode";
            this.btn_ReadPinCode.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadPinCode.TabIndex = 8;
            this.btn_ReadPinCode.Text = "Read";
            this.btn_ReadPinCode.UseVisualStyleBackColor = true;
            this.btn_ReadPinCode.Click += new System.EventHandler(this.btn_ReadPinCode_Click);
            // 
            // btn_SetPinCode
            // 
            this.btn_SetPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPinCode.Location = new System.Drawing.Point(479, 70);
            this.btn_SetPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPinCode.Name = "btn_SetPinCode";
            this.btn_SetPinCode.Size = new System.Drawing.Size(80, 26);
            this.btn_SetPinCode.TabIndex = 9;
            this.btn_SetPinCode.Text = "Set";
            this.btn_SetPinCode.UseVisualStyleBackColor = true;
            this.btn_SetPinCode.Click += new System.EventHandler(this.btn_SetPinCode_Click);
            // 
            // btn_ReadAPN
            // 
            this.btn_ReadAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAPN.Location = new System.Drawing.Point(393, 29);
            this.btn_ReadAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAPN.Name = "btn_ReadAPN";
            this.btn_ReadAPN.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadAPN.TabIndex = 6;
            this.btn_ReadAPN.Text = "Read";
            this.btn_ReadAPN.UseVisualStyleBackColor = true;
            this.btn_ReadAPN.Click += new System.EventHandler(this.btn_ReadAPN_Click);
            // 
            // btn_SetAPN
            // 
            this.btn_SetAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAPN.Location = new System.Drawing.Point(479, 29);
            this.btn_SetAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAPN.Name = "btn_SetAPN";
            this.btn_SetAPN.Size = new System.Drawing.Size(80, 26);
            this.btn_SetAPN.TabIndex = 7;
            this.btn_SetAPN.Text = "Set";
            this.btn_SetAPN.UseVisualStyleBackColor = true;
            this.btn_SetAPN.Click += new System.EventHandler(this.btn_SetAPN_Click);
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(134, 31);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(237, 22);
            this.tb_APN.TabIndex = 5;
            // 
            // tb_PinCode
            // 
            this.tb_PinCode.Location = new System.Drawing.Point(134, 72);
            this.tb_PinCode.Name = "tb_PinCode";
            this.tb_PinCode.Size = new System.Drawing.Size(237, 22);
            this.tb_PinCode.TabIndex = 4;
            this.tb_PinCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // gbQualityofService
            // 
            this.gbQualityofService.Controls.Add(this.btn_ReadQuality);
            this.gbQualityofService.Controls.Add(this.btn_SetQuality);
            this.gbQualityofService.Controls.Add(this.gbRequested);
            this.gbQualityofService.Controls.Add(this.gbDefault);
            this.gbQualityofService.Location = new System.Drawing.Point(0, 122);
            this.gbQualityofService.Name = "gbQualityofService";
            this.gbQualityofService.Size = new System.Drawing.Size(638, 296);
            this.gbQualityofService.TabIndex = 3;
            this.gbQualityofService.TabStop = false;
            this.gbQualityofService.Text = "Quality of service";
            // 
            // btn_ReadQuality
            // 
            this.btn_ReadQuality.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadQuality.Location = new System.Drawing.Point(393, 262);
            this.btn_ReadQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadQuality.Name = "btn_ReadQuality";
            this.btn_ReadQuality.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadQuality.TabIndex = 10;
            this.btn_ReadQuality.Text = "Read";
            this.btn_ReadQuality.UseVisualStyleBackColor = true;
            this.btn_ReadQuality.Click += new System.EventHandler(this.btn_ReadQuality_Click);
            // 
            // btn_SetQuality
            // 
            this.btn_SetQuality.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetQuality.Location = new System.Drawing.Point(479, 262);
            this.btn_SetQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetQuality.Name = "btn_SetQuality";
            this.btn_SetQuality.Size = new System.Drawing.Size(80, 26);
            this.btn_SetQuality.TabIndex = 11;
            this.btn_SetQuality.Text = "Set";
            this.btn_SetQuality.UseVisualStyleBackColor = true;
            this.btn_SetQuality.Click += new System.EventHandler(this.btn_SetQuality_Click);
            // 
            // gbRequested
            // 
            this.gbRequested.Controls.Add(this.tb_ReqMean);
            this.gbRequested.Controls.Add(this.label16);
            this.gbRequested.Controls.Add(this.tb_ReqPeak);
            this.gbRequested.Controls.Add(this.label17);
            this.gbRequested.Controls.Add(this.tb_ReqReli);
            this.gbRequested.Controls.Add(this.label18);
            this.gbRequested.Controls.Add(this.tb_ReqDelay);
            this.gbRequested.Controls.Add(this.label19);
            this.gbRequested.Controls.Add(this.tb_ReqPrec);
            this.gbRequested.Controls.Add(this.label20);
            this.gbRequested.Location = new System.Drawing.Point(323, 30);
            this.gbRequested.Name = "gbRequested";
            this.gbRequested.Size = new System.Drawing.Size(305, 215);
            this.gbRequested.TabIndex = 1;
            this.gbRequested.TabStop = false;
            this.gbRequested.Text = "Requested";
            // 
            // tb_ReqMean
            // 
            this.tb_ReqMean.Location = new System.Drawing.Point(22, 179);
            this.tb_ReqMean.Name = "tb_ReqMean";
            this.tb_ReqMean.Size = new System.Drawing.Size(266, 22);
            this.tb_ReqMean.TabIndex = 24;
            this.tb_ReqMean.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 160);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 16);
            this.label16.TabIndex = 23;
            this.label16.Text = "Mean throughput";
            // 
            // tb_ReqPeak
            // 
            this.tb_ReqPeak.Location = new System.Drawing.Point(20, 126);
            this.tb_ReqPeak.Name = "tb_ReqPeak";
            this.tb_ReqPeak.Size = new System.Drawing.Size(268, 22);
            this.tb_ReqPeak.TabIndex = 22;
            this.tb_ReqPeak.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(17, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(103, 16);
            this.label17.TabIndex = 21;
            this.label17.Text = "Peak throughput";
            // 
            // tb_ReqReli
            // 
            this.tb_ReqReli.Location = new System.Drawing.Point(188, 76);
            this.tb_ReqReli.Name = "tb_ReqReli";
            this.tb_ReqReli.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqReli.TabIndex = 20;
            this.tb_ReqReli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 16);
            this.label18.TabIndex = 19;
            this.label18.Text = "Reliability";
            // 
            // tb_ReqDelay
            // 
            this.tb_ReqDelay.Location = new System.Drawing.Point(188, 48);
            this.tb_ReqDelay.Name = "tb_ReqDelay";
            this.tb_ReqDelay.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqDelay.TabIndex = 18;
            this.tb_ReqDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 16);
            this.label19.TabIndex = 17;
            this.label19.Text = "Delay";
            // 
            // tb_ReqPrec
            // 
            this.tb_ReqPrec.Location = new System.Drawing.Point(188, 20);
            this.tb_ReqPrec.Name = "tb_ReqPrec";
            this.tb_ReqPrec.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqPrec.TabIndex = 16;
            this.tb_ReqPrec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 16);
            this.label20.TabIndex = 15;
            this.label20.Text = "Precedence";
            // 
            // gbDefault
            // 
            this.gbDefault.Controls.Add(this.tb_DefMean);
            this.gbDefault.Controls.Add(this.label15);
            this.gbDefault.Controls.Add(this.tb_DefPeak);
            this.gbDefault.Controls.Add(this.label13);
            this.gbDefault.Controls.Add(this.tb_DefReli);
            this.gbDefault.Controls.Add(this.label14);
            this.gbDefault.Controls.Add(this.tb_DefDelay);
            this.gbDefault.Controls.Add(this.label12);
            this.gbDefault.Controls.Add(this.tb_DefPrec);
            this.gbDefault.Controls.Add(this.label11);
            this.gbDefault.Location = new System.Drawing.Point(6, 30);
            this.gbDefault.Name = "gbDefault";
            this.gbDefault.Size = new System.Drawing.Size(311, 215);
            this.gbDefault.TabIndex = 0;
            this.gbDefault.TabStop = false;
            this.gbDefault.Text = "Default";
            // 
            // tb_DefMean
            // 
            this.tb_DefMean.Location = new System.Drawing.Point(18, 179);
            this.tb_DefMean.Name = "tb_DefMean";
            this.tb_DefMean.Size = new System.Drawing.Size(272, 22);
            this.tb_DefMean.TabIndex = 14;
            this.tb_DefMean.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 160);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 16);
            this.label15.TabIndex = 13;
            this.label15.Text = "Mean throughput";
            // 
            // tb_DefPeak
            // 
            this.tb_DefPeak.Location = new System.Drawing.Point(18, 126);
            this.tb_DefPeak.Name = "tb_DefPeak";
            this.tb_DefPeak.Size = new System.Drawing.Size(272, 22);
            this.tb_DefPeak.TabIndex = 12;
            this.tb_DefPeak.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 16);
            this.label13.TabIndex = 11;
            this.label13.Text = "Peak throughput";
            // 
            // tb_DefReli
            // 
            this.tb_DefReli.Location = new System.Drawing.Point(190, 76);
            this.tb_DefReli.Name = "tb_DefReli";
            this.tb_DefReli.Size = new System.Drawing.Size(100, 22);
            this.tb_DefReli.TabIndex = 10;
            this.tb_DefReli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 16);
            this.label14.TabIndex = 9;
            this.label14.Text = "Reliability";
            // 
            // tb_DefDelay
            // 
            this.tb_DefDelay.Location = new System.Drawing.Point(190, 48);
            this.tb_DefDelay.Name = "tb_DefDelay";
            this.tb_DefDelay.Size = new System.Drawing.Size(100, 22);
            this.tb_DefDelay.TabIndex = 8;
            this.tb_DefDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 16);
            this.label12.TabIndex = 7;
            this.label12.Text = "Delay";
            // 
            // tb_DefPrec
            // 
            this.tb_DefPrec.Location = new System.Drawing.Point(190, 20);
            this.tb_DefPrec.Name = "tb_DefPrec";
            this.tb_DefPrec.Size = new System.Drawing.Size(100, 22);
            this.tb_DefPrec.TabIndex = 6;
            this.tb_DefPrec.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PinCode_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Precedence";
            // 
            // lab_PinCode
            // 
            this.lab_PinCode.AutoSize = true;
            this.lab_PinCode.Location = new System.Drawing.Point(54, 75);
            this.lab_PinCode.Name = "lab_PinCode";
            this.lab_PinCode.Size = new System.Drawing.Size(61, 16);
            this.lab_PinCode.TabIndex = 1;
            this.lab_PinCode.Text = "PIN code";
            // 
            // lab_APN
            // 
            this.lab_APN.AutoSize = true;
            this.lab_APN.Location = new System.Drawing.Point(54, 31);
            this.lab_APN.Name = "lab_APN";
            this.lab_APN.Size = new System.Drawing.Size(35, 16);
            this.lab_APN.TabIndex = 0;
            this.lab_APN.Text = "APN";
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
            this.panel1.TabIndex = 13;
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
            // GPRSModemSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "GPRSModemSetupForm";
            this.Load += new System.EventHandler(this.GPRSModemSetupForm_Load);
            this.panel2.ResumeLayout(false);
            this.gbGprsModemSetup.ResumeLayout(false);
            this.gbGprsModemSetup.PerformLayout();
            this.gbQualityofService.ResumeLayout(false);
            this.gbRequested.ResumeLayout(false);
            this.gbRequested.PerformLayout();
            this.gbDefault.ResumeLayout(false);
            this.gbDefault.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_ReadPinCode;
        private System.Windows.Forms.Button btn_SetPinCode;
        private System.Windows.Forms.Button btn_ReadAPN;
        private System.Windows.Forms.Button btn_SetAPN;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.TextBox tb_PinCode;
        private System.Windows.Forms.GroupBox gbQualityofService;
        private System.Windows.Forms.Button btn_ReadQuality;
        private System.Windows.Forms.Button btn_SetQuality;
        private System.Windows.Forms.GroupBox gbRequested;
        private System.Windows.Forms.TextBox tb_ReqMean;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_ReqPeak;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_ReqReli;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_ReqDelay;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_ReqPrec;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox gbDefault;
        private System.Windows.Forms.TextBox tb_DefMean;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_DefPeak;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_DefReli;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_DefDelay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_DefPrec;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lab_PinCode;
        private System.Windows.Forms.Label lab_APN;
        protected System.Windows.Forms.GroupBox gbGprsModemSetup;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Panel panel1;
    }
}

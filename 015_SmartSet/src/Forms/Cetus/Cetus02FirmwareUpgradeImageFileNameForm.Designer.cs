namespace SmartSet.Forms.Cetus
{
    partial class Cetus02FirmwareUpgradeImageFileNameForm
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
            this.gbFirmwareUpgradeImageFileName = new System.Windows.Forms.GroupBox();
            this.txtFallbackImageFileName = new System.Windows.Forms.TextBox();
            this.labFallbackImageFileName = new System.Windows.Forms.Label();
            this.txtNewImageFileName = new System.Windows.Forms.TextBox();
            this.labNewImageFileName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbFirmwareUpgradeImageFileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(272, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbFirmwareUpgradeImageFileName
            // 
            this.gbFirmwareUpgradeImageFileName.Controls.Add(this.txtFallbackImageFileName);
            this.gbFirmwareUpgradeImageFileName.Controls.Add(this.labFallbackImageFileName);
            this.gbFirmwareUpgradeImageFileName.Controls.Add(this.txtNewImageFileName);
            this.gbFirmwareUpgradeImageFileName.Controls.Add(this.labNewImageFileName);
            this.gbFirmwareUpgradeImageFileName.Location = new System.Drawing.Point(40, 38);
            this.gbFirmwareUpgradeImageFileName.Name = "gbFirmwareUpgradeImageFileName";
            this.gbFirmwareUpgradeImageFileName.Size = new System.Drawing.Size(468, 140);
            this.gbFirmwareUpgradeImageFileName.TabIndex = 6;
            this.gbFirmwareUpgradeImageFileName.TabStop = false;
            this.gbFirmwareUpgradeImageFileName.Text = "Firmware Upgrade Image File Name ";
            // 
            // txtFallbackImageFileName
            // 
            this.txtFallbackImageFileName.Location = new System.Drawing.Point(208, 77);
            this.txtFallbackImageFileName.Name = "txtFallbackImageFileName";
            this.txtFallbackImageFileName.Size = new System.Drawing.Size(187, 22);
            this.txtFallbackImageFileName.TabIndex = 11;
            // 
            // labFallbackImageFileName
            // 
            this.labFallbackImageFileName.AutoSize = true;
            this.labFallbackImageFileName.Location = new System.Drawing.Point(41, 80);
            this.labFallbackImageFileName.Name = "labFallbackImageFileName";
            this.labFallbackImageFileName.Size = new System.Drawing.Size(163, 16);
            this.labFallbackImageFileName.TabIndex = 10;
            this.labFallbackImageFileName.Text = "Fallback Image File Name:";
            // 
            // txtNewImageFileName
            // 
            this.txtNewImageFileName.Location = new System.Drawing.Point(208, 40);
            this.txtNewImageFileName.Name = "txtNewImageFileName";
            this.txtNewImageFileName.Size = new System.Drawing.Size(187, 22);
            this.txtNewImageFileName.TabIndex = 9;
            // 
            // labNewImageFileName
            // 
            this.labNewImageFileName.AutoSize = true;
            this.labNewImageFileName.Location = new System.Drawing.Point(65, 43);
            this.labNewImageFileName.Name = "labNewImageFileName";
            this.labNewImageFileName.Size = new System.Drawing.Size(139, 16);
            this.labNewImageFileName.TabIndex = 8;
            this.labNewImageFileName.Text = "New Image File Name:";
            // 
            // Cetus02FirmwareUpgradeImageFileNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbFirmwareUpgradeImageFileName);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02FirmwareUpgradeImageFileNameForm";
            this.Text = "Firmware Upgrade Image File Name ";
            this.panel1.ResumeLayout(false);
            this.gbFirmwareUpgradeImageFileName.ResumeLayout(false);
            this.gbFirmwareUpgradeImageFileName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbFirmwareUpgradeImageFileName;
        private System.Windows.Forms.TextBox txtNewImageFileName;
        private System.Windows.Forms.Label labNewImageFileName;
        private System.Windows.Forms.TextBox txtFallbackImageFileName;
        private System.Windows.Forms.Label labFallbackImageFileName;
    }
}

namespace SmartSet.Tools
{
    partial class Beryl06KeyImportExportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.GroupBox gbInformation;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txEncryptKeyFile;
        private System.Windows.Forms.RadioButton rbViewEncryptKeyFile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txMeterKeyFile;
        private System.Windows.Forms.RadioButton rbExportEncryptKeyFromFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txMeterNoFile;
        private System.Windows.Forms.RadioButton rbExportEncryptKeyFromDB;
        private System.Windows.Forms.GroupBox gbKeyType;
        private System.Windows.Forms.CheckBox ckLlsKey_Reader;
        private System.Windows.Forms.CheckBox ckHlsKey_Admin;
        private System.Windows.Forms.CheckBox ckHlsKey_Programmer;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Beryl06KeyImportExportForm));
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gbKeyType = new System.Windows.Forms.GroupBox();
            this.ckLlsKey_Reader = new System.Windows.Forms.CheckBox();
            this.ckHlsKey_Admin = new System.Windows.Forms.CheckBox();
            this.ckHlsKey_Programmer = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txEncryptKeyFile = new System.Windows.Forms.TextBox();
            this.rbViewEncryptKeyFile = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txMeterKeyFile = new System.Windows.Forms.TextBox();
            this.rbExportEncryptKeyFromFile = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txMeterNoFile = new System.Windows.Forms.TextBox();
            this.rbExportEncryptKeyFromDB = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.gbInformation = new System.Windows.Forms.GroupBox();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbKeyType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(744, 245);
            this.panel3.TabIndex = 24;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gbKeyType);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txEncryptKeyFile);
            this.groupBox3.Controls.Add(this.rbViewEncryptKeyFile);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txMeterKeyFile);
            this.groupBox3.Controls.Add(this.rbExportEncryptKeyFromFile);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txMeterNoFile);
            this.groupBox3.Controls.Add(this.rbExportEncryptKeyFromDB);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(742, 200);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            // 
            // gbKeyType
            // 
            this.gbKeyType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbKeyType.Controls.Add(this.ckLlsKey_Reader);
            this.gbKeyType.Controls.Add(this.ckHlsKey_Admin);
            this.gbKeyType.Controls.Add(this.ckHlsKey_Programmer);
            this.gbKeyType.Location = new System.Drawing.Point(29, 36);
            this.gbKeyType.Name = "gbKeyType";
            this.gbKeyType.Size = new System.Drawing.Size(702, 35);
            this.gbKeyType.TabIndex = 29;
            this.gbKeyType.TabStop = false;
            this.gbKeyType.Text = "Key Type......";
            // 
            // ckLlsKey_Reader
            // 
            this.ckLlsKey_Reader.AutoSize = true;
            this.ckLlsKey_Reader.Checked = true;
            this.ckLlsKey_Reader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckLlsKey_Reader.Location = new System.Drawing.Point(225, 13);
            this.ckLlsKey_Reader.Name = "ckLlsKey_Reader";
            this.ckLlsKey_Reader.Size = new System.Drawing.Size(222, 16);
            this.ckLlsKey_Reader.TabIndex = 28;
            this.ckLlsKey_Reader.Text = "ClientMacAddr=0x2(Reader)-LLS Key";
            this.ckLlsKey_Reader.UseVisualStyleBackColor = true;
            // 
            // ckHlsKey_Admin
            // 
            this.ckHlsKey_Admin.AutoSize = true;
            this.ckHlsKey_Admin.Checked = true;
            this.ckHlsKey_Admin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckHlsKey_Admin.Location = new System.Drawing.Point(6, 13);
            this.ckHlsKey_Admin.Name = "ckHlsKey_Admin";
            this.ckHlsKey_Admin.Size = new System.Drawing.Size(216, 16);
            this.ckHlsKey_Admin.TabIndex = 29;
            this.ckHlsKey_Admin.Text = "ClientMacAddr=0x1(Admin)-HLS Key";
            this.ckHlsKey_Admin.UseVisualStyleBackColor = true;
            // 
            // ckHlsKey_Programmer
            // 
            this.ckHlsKey_Programmer.AutoSize = true;
            this.ckHlsKey_Programmer.Checked = true;
            this.ckHlsKey_Programmer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckHlsKey_Programmer.Location = new System.Drawing.Point(454, 13);
            this.ckHlsKey_Programmer.Name = "ckHlsKey_Programmer";
            this.ckHlsKey_Programmer.Size = new System.Drawing.Size(246, 16);
            this.ckHlsKey_Programmer.TabIndex = 30;
            this.ckHlsKey_Programmer.Text = "ClientMacAddr=0x3(Programmer)-HLS Key";
            this.ckHlsKey_Programmer.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "Choose Encrypt Key File:";
            // 
            // txEncryptKeyFile
            // 
            this.txEncryptKeyFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txEncryptKeyFile.BackColor = System.Drawing.SystemColors.Window;
            this.txEncryptKeyFile.Enabled = false;
            this.txEncryptKeyFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txEncryptKeyFile.Location = new System.Drawing.Point(184, 169);
            this.txEncryptKeyFile.Name = "txEncryptKeyFile";
            this.txEncryptKeyFile.ReadOnly = true;
            this.txEncryptKeyFile.Size = new System.Drawing.Size(547, 21);
            this.txEncryptKeyFile.TabIndex = 7;
            this.txEncryptKeyFile.Text = "double click to choose encrypt key txt file......";
            this.txEncryptKeyFile.DoubleClick += new System.EventHandler(this.txEncryptKeyFile_DoubleClick);
            // 
            // rbViewEncryptKeyFile
            // 
            this.rbViewEncryptKeyFile.AutoSize = true;
            this.rbViewEncryptKeyFile.Location = new System.Drawing.Point(11, 148);
            this.rbViewEncryptKeyFile.Name = "rbViewEncryptKeyFile";
            this.rbViewEncryptKeyFile.Size = new System.Drawing.Size(155, 16);
            this.rbViewEncryptKeyFile.TabIndex = 6;
            this.rbViewEncryptKeyFile.Text = "View Encrypt Key File:";
            this.rbViewEncryptKeyFile.UseVisualStyleBackColor = true;
            this.rbViewEncryptKeyFile.CheckedChanged += new System.EventHandler(this.rbExportEncryptKeyFromDB_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "Choose Meter Key File:";
            // 
            // txMeterKeyFile
            // 
            this.txMeterKeyFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMeterKeyFile.BackColor = System.Drawing.SystemColors.Window;
            this.txMeterKeyFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txMeterKeyFile.Location = new System.Drawing.Point(184, 122);
            this.txMeterKeyFile.Name = "txMeterKeyFile";
            this.txMeterKeyFile.ReadOnly = true;
            this.txMeterKeyFile.Size = new System.Drawing.Size(547, 21);
            this.txMeterKeyFile.TabIndex = 4;
            this.txMeterKeyFile.Text = "double click to choose meter key txt file......";
            this.txMeterKeyFile.DoubleClick += new System.EventHandler(this.txMeterKeyFile_DoubleClick);
            // 
            // rbExportEncryptKeyFromFile
            // 
            this.rbExportEncryptKeyFromFile.AutoSize = true;
            this.rbExportEncryptKeyFromFile.Checked = true;
            this.rbExportEncryptKeyFromFile.Location = new System.Drawing.Point(11, 101);
            this.rbExportEncryptKeyFromFile.Name = "rbExportEncryptKeyFromFile";
            this.rbExportEncryptKeyFromFile.Size = new System.Drawing.Size(197, 16);
            this.rbExportEncryptKeyFromFile.TabIndex = 3;
            this.rbExportEncryptKeyFromFile.TabStop = true;
            this.rbExportEncryptKeyFromFile.Text = "Export Encrypt Key From File:";
            this.rbExportEncryptKeyFromFile.UseVisualStyleBackColor = true;
            this.rbExportEncryptKeyFromFile.CheckedChanged += new System.EventHandler(this.rbExportEncryptKeyFromDB_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "Choose MeterNo File:";
            // 
            // txMeterNoFile
            // 
            this.txMeterNoFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txMeterNoFile.BackColor = System.Drawing.SystemColors.Window;
            this.txMeterNoFile.Enabled = false;
            this.txMeterNoFile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txMeterNoFile.Location = new System.Drawing.Point(184, 74);
            this.txMeterNoFile.Name = "txMeterNoFile";
            this.txMeterNoFile.ReadOnly = true;
            this.txMeterNoFile.Size = new System.Drawing.Size(547, 21);
            this.txMeterNoFile.TabIndex = 1;
            this.txMeterNoFile.Text = "double click to choose meterNo txt file......";
            this.txMeterNoFile.DoubleClick += new System.EventHandler(this.txMeterNoFile_DoubleClick);
            // 
            // rbExportEncryptKeyFromDB
            // 
            this.rbExportEncryptKeyFromDB.AutoSize = true;
            this.rbExportEncryptKeyFromDB.Location = new System.Drawing.Point(11, 15);
            this.rbExportEncryptKeyFromDB.Name = "rbExportEncryptKeyFromDB";
            this.rbExportEncryptKeyFromDB.Size = new System.Drawing.Size(185, 16);
            this.rbExportEncryptKeyFromDB.TabIndex = 0;
            this.rbExportEncryptKeyFromDB.Text = "Export Encrypt Key From DB:";
            this.rbExportEncryptKeyFromDB.UseVisualStyleBackColor = true;
            this.rbExportEncryptKeyFromDB.CheckedChanged += new System.EventHandler(this.rbExportEncryptKeyFromDB_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExecute);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 200);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 43);
            this.panel1.TabIndex = 27;
            // 
            // btnExecute
            // 
            this.btnExecute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExecute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExecute.Location = new System.Drawing.Point(546, 3);
            this.btnExecute.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(91, 35);
            this.btnExecute.TabIndex = 10;
            this.btnExecute.Text = "Execute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(643, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(91, 35);
            this.btn_exit.TabIndex = 9;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // gbInformation
            // 
            this.gbInformation.Controls.Add(this.txtMemo);
            this.gbInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInformation.Location = new System.Drawing.Point(0, 245);
            this.gbInformation.Name = "gbInformation";
            this.gbInformation.Size = new System.Drawing.Size(744, 246);
            this.gbInformation.TabIndex = 25;
            this.gbInformation.TabStop = false;
            this.gbInformation.Text = "Information";
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(3, 17);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(738, 226);
            this.txtMemo.TabIndex = 27;
            this.txtMemo.Text = resources.GetString("txtMemo.Text");
            this.txtMemo.WordWrap = false;
            // 
            // Beryl06KeyImportExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 491);
            this.Controls.Add(this.gbInformation);
            this.Controls.Add(this.panel3);
            this.Name = "Beryl06KeyImportExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Key Import\\Export";
            this.panel3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbKeyType.ResumeLayout(false);
            this.gbKeyType.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.gbInformation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

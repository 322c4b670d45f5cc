namespace SmartSet
{
    partial class ConformanceBlockForm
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbDlmsConformanceBlock = new System.Windows.Forms.GroupBox();
            this.ckBit23 = new System.Windows.Forms.CheckBox();
            this.ckBit22 = new System.Windows.Forms.CheckBox();
            this.ckBit21 = new System.Windows.Forms.CheckBox();
            this.ckBit20 = new System.Windows.Forms.CheckBox();
            this.ckBit19 = new System.Windows.Forms.CheckBox();
            this.ckBit18 = new System.Windows.Forms.CheckBox();
            this.ckBit17 = new System.Windows.Forms.CheckBox();
            this.ckBit16 = new System.Windows.Forms.CheckBox();
            this.ckBit15 = new System.Windows.Forms.CheckBox();
            this.ckBit14 = new System.Windows.Forms.CheckBox();
            this.ckBit13 = new System.Windows.Forms.CheckBox();
            this.ckBit12 = new System.Windows.Forms.CheckBox();
            this.ckBit11 = new System.Windows.Forms.CheckBox();
            this.ckBit10 = new System.Windows.Forms.CheckBox();
            this.ckBit9 = new System.Windows.Forms.CheckBox();
            this.ckBit8 = new System.Windows.Forms.CheckBox();
            this.ckBit7 = new System.Windows.Forms.CheckBox();
            this.ckBit6 = new System.Windows.Forms.CheckBox();
            this.ckBit5 = new System.Windows.Forms.CheckBox();
            this.ckBit4 = new System.Windows.Forms.CheckBox();
            this.ckBit3 = new System.Windows.Forms.CheckBox();
            this.ckBit2 = new System.Windows.Forms.CheckBox();
            this.ckBit1 = new System.Windows.Forms.CheckBox();
            this.ckBit0 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.gbDlmsConformanceBlock.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(606, 52);
            this.panel1.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(473, 7);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(111, 38);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(351, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(111, 38);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbDlmsConformanceBlock
            // 
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit23);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit22);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit21);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit20);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit19);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit18);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit17);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit16);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit15);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit14);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit13);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit12);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit11);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit10);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit9);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit8);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit7);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit6);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit5);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit4);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit3);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit2);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit1);
            this.gbDlmsConformanceBlock.Controls.Add(this.ckBit0);
            this.gbDlmsConformanceBlock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDlmsConformanceBlock.Location = new System.Drawing.Point(0, 0);
            this.gbDlmsConformanceBlock.Name = "gbDlmsConformanceBlock";
            this.gbDlmsConformanceBlock.Size = new System.Drawing.Size(606, 426);
            this.gbDlmsConformanceBlock.TabIndex = 4;
            this.gbDlmsConformanceBlock.TabStop = false;
            // 
            // ckBit23
            // 
            this.ckBit23.AutoSize = true;
            this.ckBit23.Location = new System.Drawing.Point(318, 361);
            this.ckBit23.Name = "ckBit23";
            this.ckBit23.Size = new System.Drawing.Size(108, 16);
            this.ckBit23.TabIndex = 23;
            this.ckBit23.Tag = "23";
            this.ckBit23.Text = "bit23 : action";
            this.ckBit23.UseVisualStyleBackColor = true;
            // 
            // ckBit22
            // 
            this.ckBit22.AutoSize = true;
            this.ckBit22.Location = new System.Drawing.Point(318, 331);
            this.ckBit22.Name = "ckBit22";
            this.ckBit22.Size = new System.Drawing.Size(180, 16);
            this.ckBit22.TabIndex = 22;
            this.ckBit22.Tag = "22";
            this.ckBit22.Text = "bit22 : event-notification";
            this.ckBit22.UseVisualStyleBackColor = true;
            // 
            // ckBit21
            // 
            this.ckBit21.AutoSize = true;
            this.ckBit21.Location = new System.Drawing.Point(318, 301);
            this.ckBit21.Name = "ckBit21";
            this.ckBit21.Size = new System.Drawing.Size(168, 16);
            this.ckBit21.TabIndex = 21;
            this.ckBit21.Tag = "21";
            this.ckBit21.Text = "bit21 : selective-access";
            this.ckBit21.UseVisualStyleBackColor = true;
            // 
            // ckBit20
            // 
            this.ckBit20.AutoSize = true;
            this.ckBit20.Location = new System.Drawing.Point(318, 271);
            this.ckBit20.Name = "ckBit20";
            this.ckBit20.Size = new System.Drawing.Size(90, 16);
            this.ckBit20.TabIndex = 20;
            this.ckBit20.Tag = "20";
            this.ckBit20.Text = "bit20 : set";
            this.ckBit20.UseVisualStyleBackColor = true;
            // 
            // ckBit19
            // 
            this.ckBit19.AutoSize = true;
            this.ckBit19.Location = new System.Drawing.Point(318, 241);
            this.ckBit19.Name = "ckBit19";
            this.ckBit19.Size = new System.Drawing.Size(90, 16);
            this.ckBit19.TabIndex = 19;
            this.ckBit19.Tag = "19";
            this.ckBit19.Text = "bit19 : get";
            this.ckBit19.UseVisualStyleBackColor = true;
            // 
            // ckBit18
            // 
            this.ckBit18.AutoSize = true;
            this.ckBit18.Location = new System.Drawing.Point(318, 211);
            this.ckBit18.Name = "ckBit18";
            this.ckBit18.Size = new System.Drawing.Size(192, 16);
            this.ckBit18.TabIndex = 18;
            this.ckBit18.Tag = "18";
            this.ckBit18.Text = "bit18 : parameterized-access";
            this.ckBit18.UseVisualStyleBackColor = true;
            // 
            // ckBit17
            // 
            this.ckBit17.AutoSize = true;
            this.ckBit17.Location = new System.Drawing.Point(318, 181);
            this.ckBit17.Name = "ckBit17";
            this.ckBit17.Size = new System.Drawing.Size(108, 16);
            this.ckBit17.TabIndex = 17;
            this.ckBit17.Tag = "17";
            this.ckBit17.Text = "bit17 : access";
            this.ckBit17.UseVisualStyleBackColor = true;
            // 
            // ckBit16
            // 
            this.ckBit16.AutoSize = true;
            this.ckBit16.Location = new System.Drawing.Point(318, 151);
            this.ckBit16.Name = "ckBit16";
            this.ckBit16.Size = new System.Drawing.Size(174, 16);
            this.ckBit16.TabIndex = 16;
            this.ckBit16.Tag = "16";
            this.ckBit16.Text = "bit16 : data-notification";
            this.ckBit16.UseVisualStyleBackColor = true;
            // 
            // ckBit15
            // 
            this.ckBit15.AutoSize = true;
            this.ckBit15.Location = new System.Drawing.Point(318, 121);
            this.ckBit15.Name = "ckBit15";
            this.ckBit15.Size = new System.Drawing.Size(180, 16);
            this.ckBit15.TabIndex = 15;
            this.ckBit15.Tag = "15";
            this.ckBit15.Text = "bit15 : information-report";
            this.ckBit15.UseVisualStyleBackColor = true;
            // 
            // ckBit14
            // 
            this.ckBit14.AutoSize = true;
            this.ckBit14.Location = new System.Drawing.Point(318, 91);
            this.ckBit14.Name = "ckBit14";
            this.ckBit14.Size = new System.Drawing.Size(186, 16);
            this.ckBit14.TabIndex = 14;
            this.ckBit14.Tag = "14";
            this.ckBit14.Text = "bit14 : multiple-references";
            this.ckBit14.UseVisualStyleBackColor = true;
            // 
            // ckBit13
            // 
            this.ckBit13.AutoSize = true;
            this.ckBit13.Location = new System.Drawing.Point(318, 61);
            this.ckBit13.Name = "ckBit13";
            this.ckBit13.Size = new System.Drawing.Size(228, 16);
            this.ckBit13.TabIndex = 13;
            this.ckBit13.Tag = "13";
            this.ckBit13.Text = "bit13 : block-transfer-with-action";
            this.ckBit13.UseVisualStyleBackColor = true;
            // 
            // ckBit12
            // 
            this.ckBit12.AutoSize = true;
            this.ckBit12.Location = new System.Drawing.Point(318, 31);
            this.ckBit12.Name = "ckBit12";
            this.ckBit12.Size = new System.Drawing.Size(264, 16);
            this.ckBit12.TabIndex = 12;
            this.ckBit12.Tag = "12";
            this.ckBit12.Text = "bit12 : block-transfer-with-set-or-write";
            this.ckBit12.UseVisualStyleBackColor = true;
            // 
            // ckBit11
            // 
            this.ckBit11.AutoSize = true;
            this.ckBit11.Location = new System.Drawing.Point(26, 361);
            this.ckBit11.Name = "ckBit11";
            this.ckBit11.Size = new System.Drawing.Size(258, 16);
            this.ckBit11.TabIndex = 11;
            this.ckBit11.Tag = "11";
            this.ckBit11.Text = "bit11 : block-transfer-with-get-or-read";
            this.ckBit11.UseVisualStyleBackColor = true;
            // 
            // ckBit10
            // 
            this.ckBit10.AutoSize = true;
            this.ckBit10.Location = new System.Drawing.Point(26, 331);
            this.ckBit10.Name = "ckBit10";
            this.ckBit10.Size = new System.Drawing.Size(246, 16);
            this.ckBit10.TabIndex = 10;
            this.ckBit10.Tag = "10";
            this.ckBit10.Text = "bit10 : attribute0-supported-with-get";
            this.ckBit10.UseVisualStyleBackColor = true;
            // 
            // ckBit9
            // 
            this.ckBit9.AutoSize = true;
            this.ckBit9.Location = new System.Drawing.Point(26, 301);
            this.ckBit9.Name = "ckBit9";
            this.ckBit9.Size = new System.Drawing.Size(210, 16);
            this.ckBit9.TabIndex = 9;
            this.ckBit9.Tag = "9";
            this.ckBit9.Text = "bit9  : priority-mgmt-supported";
            this.ckBit9.UseVisualStyleBackColor = true;
            // 
            // ckBit8
            // 
            this.ckBit8.AutoSize = true;
            this.ckBit8.Location = new System.Drawing.Point(26, 271);
            this.ckBit8.Name = "ckBit8";
            this.ckBit8.Size = new System.Drawing.Size(246, 16);
            this.ckBit8.TabIndex = 8;
            this.ckBit8.Tag = "8";
            this.ckBit8.Text = "bit8  : attribute0-supported-with-set";
            this.ckBit8.UseVisualStyleBackColor = true;
            // 
            // ckBit7
            // 
            this.ckBit7.AutoSize = true;
            this.ckBit7.Enabled = false;
            this.ckBit7.Location = new System.Drawing.Point(26, 241);
            this.ckBit7.Name = "ckBit7";
            this.ckBit7.Size = new System.Drawing.Size(120, 16);
            this.ckBit7.TabIndex = 7;
            this.ckBit7.Tag = "7";
            this.ckBit7.Text = "bit7  : Reserved";
            this.ckBit7.UseVisualStyleBackColor = true;
            // 
            // ckBit6
            // 
            this.ckBit6.AutoSize = true;
            this.ckBit6.Enabled = false;
            this.ckBit6.Location = new System.Drawing.Point(26, 211);
            this.ckBit6.Name = "ckBit6";
            this.ckBit6.Size = new System.Drawing.Size(120, 16);
            this.ckBit6.TabIndex = 6;
            this.ckBit6.Tag = "6";
            this.ckBit6.Text = "bit6  : Reserved";
            this.ckBit6.UseVisualStyleBackColor = true;
            // 
            // ckBit5
            // 
            this.ckBit5.AutoSize = true;
            this.ckBit5.Location = new System.Drawing.Point(26, 181);
            this.ckBit5.Name = "ckBit5";
            this.ckBit5.Size = new System.Drawing.Size(174, 16);
            this.ckBit5.TabIndex = 5;
            this.ckBit5.Tag = "5";
            this.ckBit5.Text = "bit5  : unconfirmed-write";
            this.ckBit5.UseVisualStyleBackColor = true;
            // 
            // ckBit4
            // 
            this.ckBit4.AutoSize = true;
            this.ckBit4.Location = new System.Drawing.Point(26, 151);
            this.ckBit4.Name = "ckBit4";
            this.ckBit4.Size = new System.Drawing.Size(102, 16);
            this.ckBit4.TabIndex = 4;
            this.ckBit4.Tag = "4";
            this.ckBit4.Text = "bit4  : write";
            this.ckBit4.UseVisualStyleBackColor = true;
            // 
            // ckBit3
            // 
            this.ckBit3.AutoSize = true;
            this.ckBit3.Location = new System.Drawing.Point(26, 121);
            this.ckBit3.Name = "ckBit3";
            this.ckBit3.Size = new System.Drawing.Size(96, 16);
            this.ckBit3.TabIndex = 3;
            this.ckBit3.Tag = "3";
            this.ckBit3.Text = "bit3  : read";
            this.ckBit3.UseVisualStyleBackColor = true;
            // 
            // ckBit2
            // 
            this.ckBit2.AutoSize = true;
            this.ckBit2.Location = new System.Drawing.Point(26, 91);
            this.ckBit2.Name = "ckBit2";
            this.ckBit2.Size = new System.Drawing.Size(204, 16);
            this.ckBit2.TabIndex = 2;
            this.ckBit2.Tag = "2";
            this.ckBit2.Text = "bit2  : general-block-transfer";
            this.ckBit2.UseVisualStyleBackColor = true;
            // 
            // ckBit1
            // 
            this.ckBit1.AutoSize = true;
            this.ckBit1.Location = new System.Drawing.Point(26, 61);
            this.ckBit1.Name = "ckBit1";
            this.ckBit1.Size = new System.Drawing.Size(180, 16);
            this.ckBit1.TabIndex = 1;
            this.ckBit1.Tag = "1";
            this.ckBit1.Text = "bit1  : general-protection";
            this.ckBit1.UseVisualStyleBackColor = true;
            // 
            // ckBit0
            // 
            this.ckBit0.AutoSize = true;
            this.ckBit0.Enabled = false;
            this.ckBit0.Location = new System.Drawing.Point(26, 31);
            this.ckBit0.Name = "ckBit0";
            this.ckBit0.Size = new System.Drawing.Size(120, 16);
            this.ckBit0.TabIndex = 0;
            this.ckBit0.Tag = "0";
            this.ckBit0.Text = "bit0  : Reserved";
            this.ckBit0.UseVisualStyleBackColor = true;
            // 
            // ConformanceBlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 478);
            this.Controls.Add(this.gbDlmsConformanceBlock);
            this.Controls.Add(this.panel1);
            this.Name = "ConformanceBlockForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set DLMS Conformance block";
            this.Load += new System.EventHandler(this.ConformanceBlockForm_Load);
            this.panel1.ResumeLayout(false);
            this.gbDlmsConformanceBlock.ResumeLayout(false);
            this.gbDlmsConformanceBlock.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbDlmsConformanceBlock;
        private System.Windows.Forms.CheckBox ckBit7;
        private System.Windows.Forms.CheckBox ckBit6;
        private System.Windows.Forms.CheckBox ckBit5;
        private System.Windows.Forms.CheckBox ckBit4;
        private System.Windows.Forms.CheckBox ckBit3;
        private System.Windows.Forms.CheckBox ckBit2;
        private System.Windows.Forms.CheckBox ckBit1;
        private System.Windows.Forms.CheckBox ckBit0;
        private System.Windows.Forms.CheckBox ckBit23;
        private System.Windows.Forms.CheckBox ckBit22;
        private System.Windows.Forms.CheckBox ckBit21;
        private System.Windows.Forms.CheckBox ckBit20;
        private System.Windows.Forms.CheckBox ckBit19;
        private System.Windows.Forms.CheckBox ckBit18;
        private System.Windows.Forms.CheckBox ckBit17;
        private System.Windows.Forms.CheckBox ckBit16;
        private System.Windows.Forms.CheckBox ckBit15;
        private System.Windows.Forms.CheckBox ckBit14;
        private System.Windows.Forms.CheckBox ckBit13;
        private System.Windows.Forms.CheckBox ckBit12;
        private System.Windows.Forms.CheckBox ckBit11;
        private System.Windows.Forms.CheckBox ckBit10;
        private System.Windows.Forms.CheckBox ckBit9;
        private System.Windows.Forms.CheckBox ckBit8;
    }
}

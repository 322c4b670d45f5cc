namespace SmartSet.Forms.Tallenor
{
    partial class TallenorSPPASerialNumberSetForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_SppaSerialNo = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tb_SppaSerialNo);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Text = "SPPA Serial Number";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 207);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "SPPA Serial Number:";
            // 
            // tb_SppaSerialNo
            // 
            this.tb_SppaSerialNo.Location = new System.Drawing.Point(256, 201);
            this.tb_SppaSerialNo.MaxLength = 9;
            this.tb_SppaSerialNo.Name = "tb_SppaSerialNo";
            this.tb_SppaSerialNo.Size = new System.Drawing.Size(301, 22);
            this.tb_SppaSerialNo.TabIndex = 1;
            // 
            // TallenorSPPASerialNumberSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorSPPASerialNumberSetForm";
            this.Text = "TallenorSPPASerialNumberSetForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tb_SppaSerialNo;
        private System.Windows.Forms.Label label1;
    }
}

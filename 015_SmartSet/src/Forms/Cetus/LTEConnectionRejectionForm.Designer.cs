namespace SmartSet.Forms.Cetus
{
    partial class LTEConnectionRejectionForm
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
            this.gbLTEConnectionRejection = new System.Windows.Forms.GroupBox();
            this.txttimestamp_last_rejection = new System.Windows.Forms.TextBox();
            this.labtimestamp_last_rejection = new System.Windows.Forms.Label();
            this.txtlast_rejected_mnc = new System.Windows.Forms.TextBox();
            this.lablast_rejected_mnc = new System.Windows.Forms.Label();
            this.txtlast_rejected_mcc = new System.Windows.Forms.TextBox();
            this.lablast_rejected_mcc = new System.Windows.Forms.Label();
            this.txtlast_reject_cause = new System.Windows.Forms.TextBox();
            this.lablast_reject_cause = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbLTEConnectionRejection.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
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
            this.btn_read.Location = new System.Drawing.Point(401, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // gbLTEConnectionRejection
            // 
            this.gbLTEConnectionRejection.Controls.Add(this.txttimestamp_last_rejection);
            this.gbLTEConnectionRejection.Controls.Add(this.labtimestamp_last_rejection);
            this.gbLTEConnectionRejection.Controls.Add(this.txtlast_rejected_mnc);
            this.gbLTEConnectionRejection.Controls.Add(this.lablast_rejected_mnc);
            this.gbLTEConnectionRejection.Controls.Add(this.txtlast_rejected_mcc);
            this.gbLTEConnectionRejection.Controls.Add(this.lablast_rejected_mcc);
            this.gbLTEConnectionRejection.Controls.Add(this.txtlast_reject_cause);
            this.gbLTEConnectionRejection.Controls.Add(this.lablast_reject_cause);
            this.gbLTEConnectionRejection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLTEConnectionRejection.Location = new System.Drawing.Point(0, 0);
            this.gbLTEConnectionRejection.Name = "gbLTEConnectionRejection";
            this.gbLTEConnectionRejection.Size = new System.Drawing.Size(642, 485);
            this.gbLTEConnectionRejection.TabIndex = 6;
            this.gbLTEConnectionRejection.TabStop = false;
            this.gbLTEConnectionRejection.Text = "LTE Connection Rejection";
            // 
            // txttimestamp_last_rejection
            // 
            this.txttimestamp_last_rejection.Location = new System.Drawing.Point(247, 152);
            this.txttimestamp_last_rejection.Name = "txttimestamp_last_rejection";
            this.txttimestamp_last_rejection.Size = new System.Drawing.Size(187, 22);
            this.txttimestamp_last_rejection.TabIndex = 15;
            // 
            // labtimestamp_last_rejection
            // 
            this.labtimestamp_last_rejection.AutoSize = true;
            this.labtimestamp_last_rejection.Location = new System.Drawing.Point(37, 155);
            this.labtimestamp_last_rejection.Name = "labtimestamp_last_rejection";
            this.labtimestamp_last_rejection.Size = new System.Drawing.Size(157, 16);
            this.labtimestamp_last_rejection.TabIndex = 14;
            this.labtimestamp_last_rejection.Text = "timestamp_last_rejection:";
            // 
            // txtlast_rejected_mnc
            // 
            this.txtlast_rejected_mnc.Location = new System.Drawing.Point(247, 115);
            this.txtlast_rejected_mnc.Name = "txtlast_rejected_mnc";
            this.txtlast_rejected_mnc.Size = new System.Drawing.Size(187, 22);
            this.txtlast_rejected_mnc.TabIndex = 13;
            // 
            // lablast_rejected_mnc
            // 
            this.lablast_rejected_mnc.AutoSize = true;
            this.lablast_rejected_mnc.Location = new System.Drawing.Point(37, 118);
            this.lablast_rejected_mnc.Name = "lablast_rejected_mnc";
            this.lablast_rejected_mnc.Size = new System.Drawing.Size(118, 16);
            this.lablast_rejected_mnc.TabIndex = 12;
            this.lablast_rejected_mnc.Text = "last_rejected_mnc:";
            // 
            // txtlast_rejected_mcc
            // 
            this.txtlast_rejected_mcc.Location = new System.Drawing.Point(247, 77);
            this.txtlast_rejected_mcc.Name = "txtlast_rejected_mcc";
            this.txtlast_rejected_mcc.Size = new System.Drawing.Size(187, 22);
            this.txtlast_rejected_mcc.TabIndex = 11;
            this.txtlast_rejected_mcc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // lablast_rejected_mcc
            // 
            this.lablast_rejected_mcc.AutoSize = true;
            this.lablast_rejected_mcc.Location = new System.Drawing.Point(37, 80);
            this.lablast_rejected_mcc.Name = "lablast_rejected_mcc";
            this.lablast_rejected_mcc.Size = new System.Drawing.Size(118, 16);
            this.lablast_rejected_mcc.TabIndex = 10;
            this.lablast_rejected_mcc.Text = "last_rejected_mcc:";
            // 
            // txtlast_reject_cause
            // 
            this.txtlast_reject_cause.Location = new System.Drawing.Point(247, 40);
            this.txtlast_reject_cause.Name = "txtlast_reject_cause";
            this.txtlast_reject_cause.Size = new System.Drawing.Size(187, 22);
            this.txtlast_reject_cause.TabIndex = 9;
            // 
            // lablast_reject_cause
            // 
            this.lablast_reject_cause.AutoSize = true;
            this.lablast_reject_cause.Location = new System.Drawing.Point(37, 43);
            this.lablast_reject_cause.Name = "lablast_reject_cause";
            this.lablast_reject_cause.Size = new System.Drawing.Size(114, 16);
            this.lablast_reject_cause.TabIndex = 8;
            this.lablast_reject_cause.Text = "last_reject_cause:";
            // 
            // LTEConnectionRejectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbLTEConnectionRejection);
            this.Controls.Add(this.panel1);
            this.Name = "LTEConnectionRejectionForm";
            this.Text = "LTE Connection Rejection";
            this.panel1.ResumeLayout(false);
            this.gbLTEConnectionRejection.ResumeLayout(false);
            this.gbLTEConnectionRejection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox gbLTEConnectionRejection;
        private System.Windows.Forms.TextBox txtlast_reject_cause;
        private System.Windows.Forms.Label lablast_reject_cause;
        private System.Windows.Forms.TextBox txtlast_rejected_mcc;
        private System.Windows.Forms.Label lablast_rejected_mcc;
        private System.Windows.Forms.TextBox txttimestamp_last_rejection;
        private System.Windows.Forms.Label labtimestamp_last_rejection;
        private System.Windows.Forms.TextBox txtlast_rejected_mnc;
        private System.Windows.Forms.Label lablast_rejected_mnc;
    }
}

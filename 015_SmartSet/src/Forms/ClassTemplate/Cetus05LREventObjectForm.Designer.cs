namespace SmartSet.Forms.ClassTemplate
{
    partial class Cetus05LREventObjectForm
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
            this.gbStruct = new System.Windows.Forms.GroupBox();
            this.txtlr_crc = new System.Windows.Forms.TextBox();
            this.lablr_crc = new System.Windows.Forms.Label();
            this.txtevent_code = new System.Windows.Forms.TextBox();
            this.labUsername = new System.Windows.Forms.Label();
            this.txclient_system_title = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txlr_version = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txstatus = new System.Windows.Forms.TextBox();
            this.lbstatus = new System.Windows.Forms.Label();
            this.txtrial_counter = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbStruct.SuspendLayout();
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
            this.panel1.TabIndex = 6;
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
            this.btn_read.Location = new System.Drawing.Point(399, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // gbStruct
            // 
            this.gbStruct.Controls.Add(this.txstatus);
            this.gbStruct.Controls.Add(this.lbstatus);
            this.gbStruct.Controls.Add(this.txtrial_counter);
            this.gbStruct.Controls.Add(this.label4);
            this.gbStruct.Controls.Add(this.txclient_system_title);
            this.gbStruct.Controls.Add(this.label1);
            this.gbStruct.Controls.Add(this.txlr_version);
            this.gbStruct.Controls.Add(this.label2);
            this.gbStruct.Controls.Add(this.txtlr_crc);
            this.gbStruct.Controls.Add(this.lablr_crc);
            this.gbStruct.Controls.Add(this.txtevent_code);
            this.gbStruct.Controls.Add(this.labUsername);
            this.gbStruct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStruct.Location = new System.Drawing.Point(0, 0);
            this.gbStruct.Name = "gbStruct";
            this.gbStruct.Size = new System.Drawing.Size(642, 485);
            this.gbStruct.TabIndex = 7;
            this.gbStruct.TabStop = false;
            this.gbStruct.Text = "Event Object - LR Event Log";
            // 
            // txtlr_crc
            // 
            this.txtlr_crc.Location = new System.Drawing.Point(174, 77);
            this.txtlr_crc.Name = "txtlr_crc";
            this.txtlr_crc.Size = new System.Drawing.Size(187, 22);
            this.txtlr_crc.TabIndex = 11;
            // 
            // lablr_crc
            // 
            this.lablr_crc.AutoSize = true;
            this.lablr_crc.Location = new System.Drawing.Point(49, 80);
            this.lablr_crc.Name = "lablr_crc";
            this.lablr_crc.Size = new System.Drawing.Size(44, 16);
            this.lablr_crc.TabIndex = 10;
            this.lablr_crc.Text = "lr_crc:";
            // 
            // txtevent_code
            // 
            this.txtevent_code.Location = new System.Drawing.Point(174, 40);
            this.txtevent_code.Name = "txtevent_code";
            this.txtevent_code.Size = new System.Drawing.Size(187, 22);
            this.txtevent_code.TabIndex = 9;
            // 
            // labUsername
            // 
            this.labUsername.AutoSize = true;
            this.labUsername.Location = new System.Drawing.Point(49, 43);
            this.labUsername.Name = "labUsername";
            this.labUsername.Size = new System.Drawing.Size(77, 16);
            this.labUsername.TabIndex = 8;
            this.labUsername.Text = "event_code:";
            // 
            // txclient_system_title
            // 
            this.txclient_system_title.Location = new System.Drawing.Point(174, 151);
            this.txclient_system_title.Name = "txclient_system_title";
            this.txclient_system_title.Size = new System.Drawing.Size(187, 22);
            this.txclient_system_title.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "client_system_title:";
            // 
            // txlr_version
            // 
            this.txlr_version.Location = new System.Drawing.Point(174, 114);
            this.txlr_version.Name = "txlr_version";
            this.txlr_version.Size = new System.Drawing.Size(187, 22);
            this.txlr_version.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(49, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "lr_version:";
            // 
            // txstatus
            // 
            this.txstatus.Location = new System.Drawing.Point(174, 225);
            this.txstatus.Name = "txstatus";
            this.txstatus.Size = new System.Drawing.Size(187, 22);
            this.txstatus.TabIndex = 19;
            // 
            // lbstatus
            // 
            this.lbstatus.AutoSize = true;
            this.lbstatus.Location = new System.Drawing.Point(49, 228);
            this.lbstatus.Name = "lbstatus";
            this.lbstatus.Size = new System.Drawing.Size(48, 16);
            this.lbstatus.TabIndex = 18;
            this.lbstatus.Text = "status:";
            // 
            // txtrial_counter
            // 
            this.txtrial_counter.Location = new System.Drawing.Point(174, 188);
            this.txtrial_counter.Name = "txtrial_counter";
            this.txtrial_counter.Size = new System.Drawing.Size(187, 22);
            this.txtrial_counter.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(49, 191);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "trial_counter:";
            // 
            // Cetus05LREventObjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbStruct);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus05LREventObjectForm";
            this.Text = "Cetus05LREventObjectForm";
            this.panel1.ResumeLayout(false);
            this.gbStruct.ResumeLayout(false);
            this.gbStruct.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox gbStruct;
        private System.Windows.Forms.TextBox txtlr_crc;
        private System.Windows.Forms.Label lablr_crc;
        private System.Windows.Forms.TextBox txtevent_code;
        private System.Windows.Forms.Label labUsername;
        private System.Windows.Forms.TextBox txstatus;
        private System.Windows.Forms.Label lbstatus;
        private System.Windows.Forms.TextBox txtrial_counter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txclient_system_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txlr_version;
        private System.Windows.Forms.Label label2;
    }
}

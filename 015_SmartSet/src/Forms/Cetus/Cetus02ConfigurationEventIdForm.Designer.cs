namespace SmartSet.Forms.Cetus
{
    partial class Cetus02ConfigurationEventIdForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.gbConfigurationEventId = new System.Windows.Forms.GroupBox();
            this.txtclass_id = new System.Windows.Forms.TextBox();
            this.labclass_id = new System.Windows.Forms.Label();
            this.txtservice_id = new System.Windows.Forms.TextBox();
            this.labservice_id = new System.Windows.Forms.Label();
            this.txtindex = new System.Windows.Forms.TextBox();
            this.labindex = new System.Windows.Forms.Label();
            this.txtlogical_name = new System.Windows.Forms.TextBox();
            this.lablogical_name = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbConfigurationEventId.SuspendLayout();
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
            // gbConfigurationEventId
            // 
            this.gbConfigurationEventId.Controls.Add(this.txtindex);
            this.gbConfigurationEventId.Controls.Add(this.labindex);
            this.gbConfigurationEventId.Controls.Add(this.txtlogical_name);
            this.gbConfigurationEventId.Controls.Add(this.lablogical_name);
            this.gbConfigurationEventId.Controls.Add(this.txtclass_id);
            this.gbConfigurationEventId.Controls.Add(this.labclass_id);
            this.gbConfigurationEventId.Controls.Add(this.txtservice_id);
            this.gbConfigurationEventId.Controls.Add(this.labservice_id);
            this.gbConfigurationEventId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConfigurationEventId.Location = new System.Drawing.Point(0, 0);
            this.gbConfigurationEventId.Name = "gbConfigurationEventId";
            this.gbConfigurationEventId.Size = new System.Drawing.Size(642, 485);
            this.gbConfigurationEventId.TabIndex = 6;
            this.gbConfigurationEventId.TabStop = false;
            this.gbConfigurationEventId.Text = "Configuration Event Id";
            // 
            // txtclass_id
            // 
            this.txtclass_id.Location = new System.Drawing.Point(247, 77);
            this.txtclass_id.Name = "txtclass_id";
            this.txtclass_id.Size = new System.Drawing.Size(187, 22);
            this.txtclass_id.TabIndex = 11;
            this.txtclass_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // labclass_id
            // 
            this.labclass_id.AutoSize = true;
            this.labclass_id.Location = new System.Drawing.Point(175, 80);
            this.labclass_id.Name = "labclass_id";
            this.labclass_id.Size = new System.Drawing.Size(60, 16);
            this.labclass_id.TabIndex = 10;
            this.labclass_id.Text = "class_id:";
            // 
            // txtservice_id
            // 
            this.txtservice_id.Location = new System.Drawing.Point(247, 40);
            this.txtservice_id.Name = "txtservice_id";
            this.txtservice_id.Size = new System.Drawing.Size(187, 22);
            this.txtservice_id.TabIndex = 9;
            // 
            // labservice_id
            // 
            this.labservice_id.AutoSize = true;
            this.labservice_id.Location = new System.Drawing.Point(166, 43);
            this.labservice_id.Name = "labservice_id";
            this.labservice_id.Size = new System.Drawing.Size(69, 16);
            this.labservice_id.TabIndex = 8;
            this.labservice_id.Text = "service_id:";
            // 
            // txtindex
            // 
            this.txtindex.Location = new System.Drawing.Point(247, 152);
            this.txtindex.Name = "txtindex";
            this.txtindex.Size = new System.Drawing.Size(187, 22);
            this.txtindex.TabIndex = 15;
            // 
            // labindex
            // 
            this.labindex.AutoSize = true;
            this.labindex.Location = new System.Drawing.Point(192, 155);
            this.labindex.Name = "labindex";
            this.labindex.Size = new System.Drawing.Size(43, 16);
            this.labindex.TabIndex = 14;
            this.labindex.Text = "index:";
            // 
            // txtlogical_name
            // 
            this.txtlogical_name.Location = new System.Drawing.Point(247, 115);
            this.txtlogical_name.Name = "txtlogical_name";
            this.txtlogical_name.Size = new System.Drawing.Size(187, 22);
            this.txtlogical_name.TabIndex = 13;
            // 
            // lablogical_name
            // 
            this.lablogical_name.AutoSize = true;
            this.lablogical_name.Location = new System.Drawing.Point(147, 118);
            this.lablogical_name.Name = "lablogical_name";
            this.lablogical_name.Size = new System.Drawing.Size(88, 16);
            this.lablogical_name.TabIndex = 12;
            this.lablogical_name.Text = "logical_name:";
            // 
            // Cetus02ConfigurationEventIdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbConfigurationEventId);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02ConfigurationEventIdForm";
            this.Text = "Cetus02FOTAimageFTPSServerAddressForm";
            this.panel1.ResumeLayout(false);
            this.gbConfigurationEventId.ResumeLayout(false);
            this.gbConfigurationEventId.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.GroupBox gbConfigurationEventId;
        private System.Windows.Forms.TextBox txtservice_id;
        private System.Windows.Forms.Label labservice_id;
        private System.Windows.Forms.TextBox txtclass_id;
        private System.Windows.Forms.Label labclass_id;
        private System.Windows.Forms.TextBox txtindex;
        private System.Windows.Forms.Label labindex;
        private System.Windows.Forms.TextBox txtlogical_name;
        private System.Windows.Forms.Label lablogical_name;
    }
}

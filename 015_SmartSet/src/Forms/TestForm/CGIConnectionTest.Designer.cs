namespace SmartSet.Forms.TestForm
{
    partial class CGIConnectionTest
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
            this.btn_begin = new System.Windows.Forms.Button();
            this.btn_suspend = new System.Windows.Forms.Button();
            this.btn_stop = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckb_gas = new System.Windows.Forms.CheckBox();
            this.tb_version = new System.Windows.Forms.TextBox();
            this.ckb_hub = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckb_meter = new System.Windows.Forms.CheckBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_count = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_Header.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 69);
            // 
            // btn_exit
            // 
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.listBox1);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.SetChildIndex(this.gb_Header, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.listBox1, 0);
            this.tabPage1.Controls.SetChildIndex(this.panel2, 0);
            // 
            // btn_begin
            // 
            this.btn_begin.Location = new System.Drawing.Point(257, 17);
            this.btn_begin.Name = "btn_begin";
            this.btn_begin.Size = new System.Drawing.Size(98, 60);
            this.btn_begin.TabIndex = 4;
            this.btn_begin.Text = "Begin";
            this.btn_begin.UseVisualStyleBackColor = true;
            this.btn_begin.Click += new System.EventHandler(this.btn_begin_Click);
            // 
            // btn_suspend
            // 
            this.btn_suspend.Location = new System.Drawing.Point(379, 17);
            this.btn_suspend.Name = "btn_suspend";
            this.btn_suspend.Size = new System.Drawing.Size(98, 60);
            this.btn_suspend.TabIndex = 5;
            this.btn_suspend.Text = "Suspend";
            this.btn_suspend.UseVisualStyleBackColor = true;
            this.btn_suspend.Click += new System.EventHandler(this.btn_suspend_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Location = new System.Drawing.Point(504, 17);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(98, 60);
            this.btn_stop.TabIndex = 6;
            this.btn_stop.Text = "Stop";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_suspend);
            this.groupBox1.Controls.Add(this.ckb_gas);
            this.groupBox1.Controls.Add(this.btn_stop);
            this.groupBox1.Controls.Add(this.btn_begin);
            this.groupBox1.Controls.Add(this.tb_version);
            this.groupBox1.Controls.Add(this.ckb_hub);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ckb_meter);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 85);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connected Type";
            // 
            // ckb_gas
            // 
            this.ckb_gas.AutoSize = true;
            this.ckb_gas.Location = new System.Drawing.Point(147, 21);
            this.ckb_gas.Name = "ckb_gas";
            this.ckb_gas.Size = new System.Drawing.Size(51, 20);
            this.ckb_gas.TabIndex = 2;
            this.ckb_gas.Tag = "2";
            this.ckb_gas.Text = "Gas";
            this.ckb_gas.UseVisualStyleBackColor = true;
            // 
            // tb_version
            // 
            this.tb_version.Location = new System.Drawing.Point(87, 50);
            this.tb_version.Name = "tb_version";
            this.tb_version.Size = new System.Drawing.Size(126, 22);
            this.tb_version.TabIndex = 9;
            // 
            // ckb_hub
            // 
            this.ckb_hub.AutoSize = true;
            this.ckb_hub.Location = new System.Drawing.Point(76, 21);
            this.ckb_hub.Name = "ckb_hub";
            this.ckb_hub.Size = new System.Drawing.Size(50, 20);
            this.ckb_hub.TabIndex = 1;
            this.ckb_hub.Tag = "1";
            this.ckb_hub.Text = "Hub";
            this.ckb_hub.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Version no.:";
            // 
            // ckb_meter
            // 
            this.ckb_meter.AutoSize = true;
            this.ckb_meter.Location = new System.Drawing.Point(10, 21);
            this.ckb_meter.Name = "ckb_meter";
            this.ckb_meter.Size = new System.Drawing.Size(60, 20);
            this.ckb_meter.TabIndex = 0;
            this.ckb_meter.Tag = "0";
            this.ckb_meter.Text = "Meter";
            this.ckb_meter.UseVisualStyleBackColor = true;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 16;
            this.listBox1.Location = new System.Drawing.Point(3, 151);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(636, 324);
            this.listBox1.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "Count：";
            // 
            // lb_count
            // 
            this.lb_count.AutoSize = true;
            this.lb_count.Location = new System.Drawing.Point(61, 14);
            this.lb_count.Name = "lb_count";
            this.lb_count.Size = new System.Drawing.Size(0, 16);
            this.lb_count.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lb_count);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 438);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 49);
            this.panel2.TabIndex = 13;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(545, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(70, 26);
            this.button1.TabIndex = 13;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // CGIConnectionTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CGIConnectionTest";
            this.Text = "CGIHubConnectionTest";
            this.Load += new System.EventHandler(this.CGIConnectionTest_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.gb_Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_stop;
        private System.Windows.Forms.Button btn_suspend;
        private System.Windows.Forms.Button btn_begin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.TextBox tb_version;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckb_gas;
        private System.Windows.Forms.CheckBox ckb_hub;
        private System.Windows.Forms.CheckBox ckb_meter;
        private System.Windows.Forms.Label lb_count;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
    }
}

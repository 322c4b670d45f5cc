/*
 * Power-quality read form that keeps Read disabled and the inherited refresh button hidden until
 * the user presses its own Get channels button, which runs the base refresh handler and then
 * enables Read. Its InitializeComponent also resizes several inherited panels, lists and entry
 * fields to fit a 633 by 566 client area.
 */
using BLL;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Read.DiB
{
    public class ApusReadPowerQualityForm : ReadPowerQualityForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_GetchannelsNew;

        public ApusReadPowerQualityForm()
        {
            InitializeComponent();
        }

        public ApusReadPowerQualityForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
        }

        private void ApusReadPowerQualityForm_Load(object sender, EventArgs e)
        {
            this.btn_read.Enabled = false;
            this.btn_refresh.Enabled = false;
            this.btn_refresh.Visible = false;
        }

        private void btn_GetchannelsNew_Click(object sender, EventArgs e)
        {
            // Refresh runs before Read is enabled, so channels are fetched before any read.
            this.btn_refresh_Click(sender, e);
            this.btn_read.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_GetchannelsNew = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(633, 520);
            // 
            // groupBox_Channel
            // 
            this.groupBox_Channel.Size = new System.Drawing.Size(619, 325);
            // 
            // lv_channel
            // 
            this.lv_channel.Size = new System.Drawing.Size(611, 302);
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Size = new System.Drawing.Size(619, 486);
            // 
            // tab_view
            // 
            this.tab_view.Size = new System.Drawing.Size(625, 492);
            // 
            // tab_Read
            // 
            this.tab_Read.Size = new System.Drawing.Size(625, 492);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_GetchannelsNew);
            this.panel1.Controls.SetChildIndex(this.btn_GetchannelsNew, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_graph, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Export, 0);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Location = new System.Drawing.Point(3, 356);
            // 
            // pnl_Up
            // 
            this.pnl_Up.Size = new System.Drawing.Size(619, 353);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // btn_GetchannelsNew
            // 
            this.btn_GetchannelsNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_GetchannelsNew.Location = new System.Drawing.Point(281, 5);
            this.btn_GetchannelsNew.Name = "btn_GetchannelsNew";
            this.btn_GetchannelsNew.Size = new System.Drawing.Size(111, 38);
            this.btn_GetchannelsNew.TabIndex = 3;
            this.btn_GetchannelsNew.Text = "Get channels";
            this.btn_GetchannelsNew.UseVisualStyleBackColor = true;
            this.btn_GetchannelsNew.Click += new System.EventHandler(this.btn_GetchannelsNew_Click);
            // 
            // ApusReadPowerQualityForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 566);
            this.Name = "ApusReadPowerQualityForm";
            this.Text = "ApusReadPowerQualityForm";
            this.Load += new System.EventHandler(this.ApusReadPowerQualityForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Energy load-profile read form that adds a Get channels button to the inherited panel. On load it
 * disables Read and hides the base refresh button, so the only way to fetch channels is the new
 * button, which calls the base refresh handler and then enables Read.
 */
using BLL;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Read.DiB
{
    public class ApusReadEnergyLoadProfileForm : ReadProfleForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_getChannelsNew;

        public ApusReadEnergyLoadProfileForm()
        {
            InitializeComponent();
        }

        public ApusReadEnergyLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
        }

        private void ApusReadEnergyLoadProfileForm_Load(object sender, EventArgs e)
        {
            // Read stays disabled until the Get channels handler has run.
            this.btn_read.Enabled = false;
            this.btn_refresh.Enabled = false;
            this.btn_refresh.Visible = false;
        }


        private void btn_getChannelsNew_Click(object sender, EventArgs e)
        {
            this.btn_refresh_Click(sender, e);
            // This runs after the refresh call, so if btn_refresh_Click throws, Read stays
            // disabled.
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
            this.btn_getChannelsNew = new System.Windows.Forms.Button();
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
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_getChannelsNew);
            this.panel1.Controls.SetChildIndex(this.btn_getChannelsNew, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_graph, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Export, 0);
            // 
            // btn_getChannelsNew
            // 
            this.btn_getChannelsNew.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_getChannelsNew.Location = new System.Drawing.Point(269, 6);
            this.btn_getChannelsNew.Name = "btn_getChannelsNew";
            this.btn_getChannelsNew.Size = new System.Drawing.Size(111, 38);
            this.btn_getChannelsNew.TabIndex = 3;
            this.btn_getChannelsNew.Text = "Get channels";
            this.btn_getChannelsNew.UseVisualStyleBackColor = true;
            this.btn_getChannelsNew.Click += new System.EventHandler(this.btn_getChannelsNew_Click);
            // 
            // ApusReadEnergyLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "ApusReadEnergyLoadProfileForm";
            this.Text = "ApusReadEnergyLoadProfileForm";
            this.Load += new System.EventHandler(this.ApusReadEnergyLoadProfileForm_Load);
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

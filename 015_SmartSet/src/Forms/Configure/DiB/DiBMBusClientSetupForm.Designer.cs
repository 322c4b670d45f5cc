using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms;
using DAL;
using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    public class DiBMBusClientSetupForm : MBusClientSetupForm
    {
        private System.ComponentModel.IContainer components;

        public DiBMBusClientSetupForm()
        {
            InitializeComponent();
        }
        public DiBMBusClientSetupForm(BLL.DLMSOperator dlmsoper, MBusClientSetupClass mbusclientsetupclass, MBusClientSetupClass mbusclientsetupclass2, MBusClientSetupClass mbusclientsetupclass3, MBusClientSetupClass mbusclientsetupclass4)
            : base(dlmsoper, mbusclientsetupclass, mbusclientsetupclass2, mbusclientsetupclass3, mbusclientsetupclass4)
        {
            InitializeComponent();
        }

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
            this.tc_Channel.SuspendLayout();
            this.tab_Channel1.SuspendLayout();
            this.tab_Channel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_SlaveInstall
            // 
            this.tb_SlaveInstall.Text = "1";
            this.tb_SlaveInstall.Visible = false;
            // 
            // tab_Channel1
            // 
            this.tab_Channel1.Text = "Water";
            this.groupBox1.Text = "Water";
            // 
            // tab_Channel2
            // 
            this.tab_Channel2.Text = "Gas";
            this.groupBox3.Text = "Gas";
            // 
            // tb_SlaveInstall2
            // 
            this.tb_SlaveInstall2.Text = "2";
            this.tb_SlaveInstall2.Visible = false;

            // 
            // DiBMBusClientSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "DubaiMBusClientSetupForm";
            this.tc_Channel.ResumeLayout(false);
            this.tab_Channel1.ResumeLayout(false);
            this.tab_Channel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Forms;
using BLL;
using DAL;

namespace SmartSet.Forms.Configure.DiB
{
    public class DiBHVCTLoadControlForm : DiBPPCTLoadControlForm
    {
        private System.ComponentModel.IContainer components;

        public DiBHVCTLoadControlForm()
        {
            InitializeComponent();
        }
        public DiBHVCTLoadControlForm(BLL.DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
            : base(dlmsoper, loadcontrolclass)
        {
            InitializeComponent();
        }

        protected override void FillYValue()
        {
            FillDomainUpDown(dud_DemandAlg_Normal, ck_CTPT.Checked ? 7000 : 4000);
            FillDomainUpDown(dud_DemandAlg_Emergency, ck_CTPT.Checked ? 7000 : 4000);
            this.label63.Text = ck_CTPT.Checked ? "(1kW)" : "(1W)";
            this.label65.Text = this.label63.Text;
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
            components = new System.ComponentModel.Container();
        }

    }
}

/*
 * Billing form variant with no behaviour of its own: the constructor hands its operator and load
 * profile straight to BillingForm, and the components container that Dispose releases is only
 * created by InitializeComponent.
 */
using BLL;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class DailyBillingForm : BillingForm
    {
        private System.ComponentModel.IContainer components;

        public DailyBillingForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "DailyBillingForm";
        }
    }
}

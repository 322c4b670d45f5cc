/*
 * Gas load-profile read form that forwards its operator and profile to the base form and adds no
 * behaviour beyond an empty component container.
 */
using BLL;

namespace SmartSet.Forms.Read.DiB
{
    public class DoryCrotReadGasLoadProfileForm : ReadGasProfileForm
    {
        private System.ComponentModel.IContainer components;

        public DoryCrotReadGasLoadProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments go straight to the base constructor, and nothing is stored here.
        /// </summary>
        public DoryCrotReadGasLoadProfileForm(DLMSOperator _dlmsoper, LoadProfileClass _loadprofile)
            : base(_dlmsoper, _loadprofile)
        {
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
        }
    }
}

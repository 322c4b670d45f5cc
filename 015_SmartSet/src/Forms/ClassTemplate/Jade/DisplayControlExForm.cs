/*
 * Extends the display-control form: construction runs the base setup with the config list and DLMS
 * operator, then its own layout step hides the two radio buttons and resizes the window, and the
 * display list is filled from a shared loader.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public class DisplayControlExForm : DisplayControlForm
    {
        private System.ComponentModel.IContainer components;

        #region ---初始化---
        public DisplayControlExForm()
        {
            InitializeComponent();
        }
        public DisplayControlExForm(ConfigListClass commList, BLL.DLMSOperator dlms)
            : base(commList, dlms)
        {
            // Runs after the base constructor, so the hidden radio buttons and new size override
            // the base layout.
            InitializeComponent();
        }

        protected override void FillAllDisplayItem()
        {
            // Loads every display item into the inherited list view.
            Global.LoadALLDisplayListItems(this.lvDisplayListItems);
        }
        #endregion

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
            this.SuspendLayout();
            this.radioButtonPP.Visible = false;
            this.radioButtonSP.Visible = false;
            this.ClientSize = new System.Drawing.Size(645, 574);
            this.Name = "DisplayControlExForm";
            this.ResumeLayout(false);
        }
    }
}

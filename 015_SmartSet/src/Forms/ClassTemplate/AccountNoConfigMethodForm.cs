/*
 * Presents an account object with the AccountForm layout but removes the config and method tab
 * pages once the form loads, leaving only the other pages of tabControl2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using BLL;
using SmartSet.Common.Forms;


namespace SmartSet.Forms.ClassTemplate
{
    public class AccountNoConfigMethodForm : AccountForm
    {
        private IContainer components;

        /// <summary>
        /// Parameterless constructor used by the designer; no account or DLMS operator is passed on
        /// to the base form.
        /// </summary>
        public AccountNoConfigMethodForm()
        {
            InitializeComponent();
        }

        public AccountNoConfigMethodForm(AccountClass _accountClass, BLL.DLMSOperator dlms)
            : base(_accountClass, dlms)
        {
            InitializeComponent();
        }

        private void AccountNoConfigMethodForm_Load(object sender, EventArgs e)
        {
            // The check keeps both pages in place inside the designer; at run time they are
            // removed from tabControl2 on Load, before the form first appears.
            if (!this.DesignMode)
            {
                this.tabControl2.TabPages.Remove(tab_config);
                this.tabControl2.TabPages.Remove(tab_Method);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AccountNoConfigMethodForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "AccountNoConfigMethodForm";
            this.Text = "AccountFormNoConfigMethod";
            this.Load += new System.EventHandler(this.AccountNoConfigMethodForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

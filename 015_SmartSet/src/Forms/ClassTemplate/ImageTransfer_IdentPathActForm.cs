/*
 * Hides both the read and set group boxes inherited from ImageTransferForm and puts the
 * activate-image check box where the set group box sits, passing true as the base constructor's
 * third argument.
 */
using SmartSet.Common.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utils;

namespace SmartSet.Forms.ClassTemplate
{
    public class ImageTransfer_IdentPathActForm : ImageTransferForm
    {
        private System.ComponentModel.IContainer components;

        public ImageTransfer_IdentPathActForm()
        {
            InitializeComponent();
        }
        
        public ImageTransfer_IdentPathActForm(ImageTransferClass ImageTransfer,
            BLL.DLMSOperator DlmsOper) : base(ImageTransfer, DlmsOper, true)
        {
            InitializeComponent();

            // This runs after InitializeComponent so it reads gb_Set's final location, and the
            // check box takes the place of the now hidden set group box.
            ck_ActivateImage.Location = gb_Set.Location;
        }

        #region Component Designer generated code   
        /// <summary>   
        /// Clean up any resources being used.   
        /// </summary>   
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>   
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
            this.gb_Read.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Read
            // 
            this.gb_Read.Visible = false;
            // 
            // gb_Set
            // 
            this.gb_Set.Visible = false;
            // 
            // ImageTransfer_IdentPathActForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "ImageTransfer_IdentPathActForm";
            this.Text = "ImageTransfer_IdentPathActForm";
            this.gb_Read.ResumeLayout(false);
            this.gb_Read.PerformLayout();
            this.pnl_Body.ResumeLayout(false);
            this.pnl_Body.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

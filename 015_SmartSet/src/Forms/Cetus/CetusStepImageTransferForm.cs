/*
 * Splits a firmware image transfer into three steps, initiate, process, and verify with optional
 * activation, each started by its own button. Each click handler brackets the work with
 * Global.Start and Global.End, runs the step only when CheckValid passes, and shows any exception
 * as an error status. Each step points the transfer object's state and progress callbacks at this
 * form, reads the file path and image identifier from inherited text boxes, and calls the matching
 * UpdateImage_Cetus step with the meter connection. A return of 0 is reported as success; any
 * other code is turned into text by Global.GetUpdateErrInfo. Nothing in this form checks that the
 * steps are clicked in their numbered order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Cetus
{
    public class CetusStepImageTransferForm : CetusImageTransferUnCheckIdForm
    {
        private IContainer components;
        private Button btnImageVerify;
        private Button btnTransferProcess;
        private Button btnTransferInitiate;

        /// <summary>
        /// The base form gets the same transfer object and connection, plus true; the fields are
        /// set again here after InitializeComponent.
        /// </summary>
        public CetusStepImageTransferForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper)
            : base(ImageTransfer, DlmsOper, true)
        {
            this.InitializeComponent();
            this.imageTransferClass = ImageTransfer;
            this.dlmsOper = DlmsOper;
        }

        private void btnTransferInitiate_Click(object sender, EventArgs e)
        {
            // The finally block makes sure Global.End runs even when CheckValid fails or the step
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckValid())
                {
                    TransferInitiate();
                }
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Protected virtual, so a derived form can replace step one while keeping the click
        /// handling.
        /// </summary>
        protected virtual void TransferInitiate()
        {
            // When no transfer object was given, the click does nothing and shows no status.
            if (this.imageTransferClass != null)
            {
                // Plain assignment replaces any earlier callback, so repeated clicks do not stack
                // handlers.
                this.imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = new FirmwareUpdateProcessNotify(this.OnUpdateProcess);
                string imgidentifier = this.GetImageIdetifier(this.tb_ImageIdentifier.Text);
                int ret = -2;
                ret = this.imageTransferClass.UpdateImage_Cetus_1HighSecurity(this.tb_path.Text, imgidentifier, this.dlmsOper);

                // Zero means success; any other code, such as a failure code from the call, is
                // turned into text for the error status.
                if (ret == 0)
                {
                    string strInfo = "Image Transfer Initiate OK";
                    this.ShowStatusText(strInfo);
                }
                else
                {
                    string strErrInfo = Global.GetUpdateErrInfo(ret);
                    this.ShowStatusText("Image Transfer Initiate Failed:" + strErrInfo, en_state.en_error);
                }
            }
        }


        private void btnTransferProcess_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckValid())
                {
                    TransferProcess();
                }
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Step two has the same shape as step one but calls UpdateImage_Cetus_2NoSecurity.
        /// </summary>
        protected virtual void TransferProcess()
        {
            if (this.imageTransferClass != null)
            {
                this.imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = new FirmwareUpdateProcessNotify(this.OnUpdateProcess);
                string imgidentifier = this.GetImageIdetifier(this.tb_ImageIdentifier.Text);
                int ret = -2;
                ret = this.imageTransferClass.UpdateImage_Cetus_2NoSecurity(this.tb_path.Text, imgidentifier, this.dlmsOper);

                if (ret == 0)
                {
                    string strInfo = "Image Transfer Process OK";
                    this.ShowStatusText(strInfo);
                }
                else
                {
                    string strErrInfo = Global.GetUpdateErrInfo(ret);
                    this.ShowStatusText("Image Transfer Process Failed:" + strErrInfo, en_state.en_error);
                }
            }
        }

        private void btnImageVerify_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckValid())
                {
                    ImageVerify();
                }
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected virtual void ImageVerify()
        {
            if (this.imageTransferClass != null)
            {
                this.imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                this.imageTransferClass.onUpdateProcess = new FirmwareUpdateProcessNotify(this.OnUpdateProcess);
                string imgidentifier = this.GetImageIdetifier(this.tb_ImageIdentifier.Text);
                int ret = -2;
                // The checkbox only sets the boolean argument. Both branches pass
                // CustomDateTime.Zero as the time.
                if (this.ck_ActivateImage.Checked)
                {
                    ret = this.imageTransferClass.UpdateImage_Cetus_3HighSecurity(this.tb_path.Text, imgidentifier, Melsazo.DLMS.CustomDateTime.Zero, true, this.dlmsOper);
                }
                else
                {
                    ret = this.imageTransferClass.UpdateImage_Cetus_3HighSecurity(this.tb_path.Text, imgidentifier, Melsazo.DLMS.CustomDateTime.Zero, false, this.dlmsOper);
                }

                // The success text says "Activated" even when the activate box is unchecked.
                if (ret == 0)
                {
                    string strInfo = "Image Verify and Activated OK";
                    this.ShowStatusText(strInfo);
                }
                else
                {
                    string strErrInfo = Global.GetUpdateErrInfo(ret);
                    this.ShowStatusText("Image Verify and Activated Failed:" + strErrInfo, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form release its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the three step buttons to the inherited panel1, shrinks the inherited buttons, and
        /// hides btn_Transfer and btn_ResumeTransfer. Each SetChildIndex(…, 0) call moves a control
        /// to the front, so the last call, btnImageVerify, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTransferInitiate = new System.Windows.Forms.Button();
            this.btnTransferProcess = new System.Windows.Forms.Button();
            this.btnImageVerify = new System.Windows.Forms.Button();
            this.gb_Read.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnImageVerify);
            this.panel1.Controls.Add(this.btnTransferProcess);
            this.panel1.Controls.Add(this.btnTransferInitiate);
            this.panel1.Controls.SetChildIndex(this.btn_Transfer, 0);
            this.panel1.Controls.SetChildIndex(this.btn_ResumeTransfer, 0);
            this.panel1.Controls.SetChildIndex(this.btn_ImageActivate, 0);
            this.panel1.Controls.SetChildIndex(this.btn_ImageVerify, 0);
            this.panel1.Controls.SetChildIndex(this.btnTransferInitiate, 0);
            this.panel1.Controls.SetChildIndex(this.btnTransferProcess, 0);
            this.panel1.Controls.SetChildIndex(this.btnImageVerify, 0);
            // 
            // btn_ImageVerify
            // 
            this.btn_ImageVerify.Location = new System.Drawing.Point(3, 3);
            this.btn_ImageVerify.Size = new System.Drawing.Size(37, 38);
            // 
            // btn_ImageActivate
            // 
            this.btn_ImageActivate.Location = new System.Drawing.Point(39, 3);
            this.btn_ImageActivate.Size = new System.Drawing.Size(37, 38);
            // 
            // btn_Transfer
            // 
            this.btn_Transfer.Location = new System.Drawing.Point(111, 3);
            this.btn_Transfer.Size = new System.Drawing.Size(37, 38);
            this.btn_Transfer.Visible = false;
            // 
            // btn_ResumeTransfer
            // 
            this.btn_ResumeTransfer.Location = new System.Drawing.Point(75, 3);
            this.btn_ResumeTransfer.Size = new System.Drawing.Size(37, 38);
            this.btn_ResumeTransfer.Visible = false;
            // 
            // btnTransferInitiate
            // 
            this.btnTransferInitiate.Location = new System.Drawing.Point(140, 4);
            this.btnTransferInitiate.Name = "btnTransferInitiate";
            this.btnTransferInitiate.Size = new System.Drawing.Size(125, 38);
            this.btnTransferInitiate.TabIndex = 20;
            this.btnTransferInitiate.Text = "1>TransferInitiate";
            this.btnTransferInitiate.UseVisualStyleBackColor = true;
            this.btnTransferInitiate.Click += new System.EventHandler(this.btnTransferInitiate_Click);
            // 
            // btnTransferProcess
            // 
            this.btnTransferProcess.Location = new System.Drawing.Point(267, 4);
            this.btnTransferProcess.Name = "btnTransferProcess";
            this.btnTransferProcess.Size = new System.Drawing.Size(125, 38);
            this.btnTransferProcess.TabIndex = 21;
            this.btnTransferProcess.Text = "2>TransferProcess";
            this.btnTransferProcess.UseVisualStyleBackColor = true;
            this.btnTransferProcess.Click += new System.EventHandler(this.btnTransferProcess_Click);
            // 
            // btnImageVerify
            // 
            this.btnImageVerify.Location = new System.Drawing.Point(394, 4);
            this.btnImageVerify.Name = "btnImageVerify";
            this.btnImageVerify.Size = new System.Drawing.Size(125, 38);
            this.btnImageVerify.TabIndex = 22;
            this.btnImageVerify.Text = "3>ImageVerify";
            this.btnImageVerify.UseVisualStyleBackColor = true;
            this.btnImageVerify.Click += new System.EventHandler(this.btnImageVerify_Click);
            // 
            // CetusStepImageTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CetusStepImageTransferForm";
            this.Text = "CetusStepImageTransferForm";
            this.gb_Read.ResumeLayout(false);
            this.gb_Read.PerformLayout();
            this.pnl_Body.ResumeLayout(false);
            this.pnl_Body.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

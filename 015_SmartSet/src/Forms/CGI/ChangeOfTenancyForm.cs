/*
 * Extends the change-of-supplier form to handle a passive tenant reference. It hides the inherited
 * supplier ID and supplier reference controls and adds a label, a text box and a Read/Write button
 * pair. Write converts the text box into an octet string on coTSClass and sends it through
 * dlmsOper. Read fetches the value into coTSClass and converts it back into the text box. Every
 * outcome is reported through ShowStatusText.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Melsazo;
using Melsazo.DLMS;
using BLL;
using DAL;

using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// 更改租户登记对象
    /// </summary>
    public class ChangeOfTenancyForm : ChangeOfSupplierForm
    {
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Button btn_WritePassiveTenantReference;

        protected System.Windows.Forms.TextBox tb_PassiveTenantReference;
        protected System.Windows.Forms.Label lab_PassiveTenantReference;
        protected System.Windows.Forms.Button btn_ReadPassiveTenantReference;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChangeOfTenancyForm()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChangeOfTenancyForm(DLMSOperator dlms,DeviceClass device)
            : base(dlms,device)
        {
            this.InitializeComponent();
            // Assigned after InitializeComponent, and only in this constructor, so that coTSClass
            // addresses this object code before any read or write is clicked.
            this.coTSClass.oBis = "0000410000FF";
        }
        #region "Passive Tenant Reference"
        private void btn_WritePassiveTenantReference_Click(object sender, EventArgs e)
        {//设置次租户标识
            // Global.Start is paired with Global.End in the finally block, so End runs even when
            // the write throws.
            Global.Start((Button)sender, this);

            try
            {
                this.SetPassiveTenantReference();
            }
            catch (Exception ex)
            {
                // Exceptions stop here and appear as error status text instead of propagating out
                // of the click event.
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            return;
        }
        /// <summary>
        /// Returns true only when both coTSClass and dlmsOper exist and the device accepts the
        /// write. If either is null it returns false without any status message.
        /// </summary>
        private bool SetPassiveTenantReference()
        {
            if (this.coTSClass != null && this.dlmsOper != null)
            {
                // Must run before the write so that the device receives the text box's current
                // content and not a stale value on coTSClass.
                this.FillPassiveTenantReference();
                if (this.coTSClass.SetPassiveTenantReference(this.dlmsOper))
                {
                    this.ShowStatusText(SmartSet.Const.S_Write + this.lab_PassiveTenantReference.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    // Appends the DLMS layer's last error message so the user can see why the
                    // write failed.
                    this.ShowStatusText(SmartSet.Const.S_Write + this.lab_PassiveTenantReference.Text + " " + SmartSet.Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        private void FillPassiveTenantReference()
        {
            if (this.coTSClass != null)
            {
                this.coTSClass.PassiveTenantReference = Global.StringToOctetString(this.tb_PassiveTenantReference.Text);
            }
        }

        private void btn_ReadPassiveTenantReference_Click(object sender, EventArgs e)
        {//读取次租户标识
            Global.Start((Button)sender, this);

            try
            {
                this.ReadPassiveTenantReference();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            return;
        }
        /// <summary>
        /// Uses the same null guard as the write. The text box is refreshed only after a successful
        /// read, so a failed read leaves the previous text in place.
        /// </summary>
        private bool ReadPassiveTenantReference()
        {
            if (this.coTSClass != null && this.dlmsOper != null)
            {
                if (this.coTSClass.ReadPassiveTenantReference(this.dlmsOper))
                {
                    this.ShowPassiveTenantReference();
                    this.ShowStatusText(SmartSet.Const.S_Read + this.lab_PassiveTenantReference.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    this.ShowStatusText(SmartSet.Const.S_Read + this.lab_PassiveTenantReference.Text + " " + SmartSet.Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        private void ShowPassiveTenantReference()
        {
            if (this.coTSClass != null)
            {
                // Reverses the conversion in FillPassiveTenantReference, turning the octet string
                // held on coTSClass back into display text.
                this.tb_PassiveTenantReference.Text = Global.OctetStringToString(this.coTSClass.PassiveTenantReference);
            }
        }
        #endregion "Passive Tenant Reference"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose; the base form then releases its
            // own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_WritePassiveTenantReference = new System.Windows.Forms.Button();
            this.tb_PassiveTenantReference = new System.Windows.Forms.TextBox();
            this.lab_PassiveTenantReference = new System.Windows.Forms.Label();
            this.btn_ReadPassiveTenantReference = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_WritePassiveSupplierReference
            // 
            this.btn_WritePassiveSupplierReference.Location = new System.Drawing.Point(613, 172);
            this.btn_WritePassiveSupplierReference.Visible = false;
            // 
            // tb_PassiveSupplierReference
            // 
            this.tb_PassiveSupplierReference.Location = new System.Drawing.Point(284, 175);
            this.tb_PassiveSupplierReference.Visible = false;
            // 
            // lab_PassiveSupplierReference
            // 
            this.lab_PassiveSupplierReference.Location = new System.Drawing.Point(284, 152);
            this.lab_PassiveSupplierReference.Visible = false;
            // 
            // btn_WritePassiveSupplierID
            // 
            this.btn_WritePassiveSupplierID.Location = new System.Drawing.Point(613, 106);
            this.btn_WritePassiveSupplierID.Visible = false;
            // 
            // tb_PassiveSupplierID
            // 
            this.tb_PassiveSupplierID.Location = new System.Drawing.Point(284, 109);
            this.tb_PassiveSupplierID.Visible = false;
            // 
            // lab_PassiveSupplierID
            // 
            this.lab_PassiveSupplierID.Location = new System.Drawing.Point(284, 84);
            this.lab_PassiveSupplierID.Visible = false;
            // 
            // btn_WritePassiveDateTimeofStart
            // 
            this.btn_WritePassiveDateTimeofStart.Location = new System.Drawing.Point(491, 302);
            // 
            // lab_PassiveDateTimeofStart
            // 
            this.lab_PassiveDateTimeofStart.Location = new System.Drawing.Point(92, 271);
            // 
            // btn_WriteActivationTime
            // 
            this.btn_WriteActivationTime.Location = new System.Drawing.Point(491, 399);
            // 
            // cdt_PassiveDateTimeOfStart
            // 
            this.cdt_PassiveDateTimeOfStart.Location = new System.Drawing.Point(76, 293);
            // 
            // lab_ActivationTime
            // 
            this.lab_ActivationTime.Location = new System.Drawing.Point(92, 367);
            // 
            // cdt_ActivationTime
            // 
            this.cdt_ActivationTime.Location = new System.Drawing.Point(76, 387);
            // 
            // btn_ReadActivationTime
            // 
            this.btn_ReadActivationTime.Location = new System.Drawing.Point(410, 399);
            // 
            // btn_ReadPassiveDateTimeofStart
            // 
            this.btn_ReadPassiveDateTimeofStart.Location = new System.Drawing.Point(411, 302);
            // 
            // btn_ReadPassiveSupplierReference
            // 
            this.btn_ReadPassiveSupplierReference.Location = new System.Drawing.Point(580, 172);
            this.btn_ReadPassiveSupplierReference.Visible = false;
            // 
            // btn_ReadPassiveSupplierID
            // 
            this.btn_ReadPassiveSupplierID.Location = new System.Drawing.Point(580, 106);
            this.btn_ReadPassiveSupplierID.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_ReadPassiveTenantReference);
            this.tabPage1.Controls.Add(this.btn_WritePassiveTenantReference);
            this.tabPage1.Controls.Add(this.tb_PassiveTenantReference);
            this.tabPage1.Controls.Add(this.lab_PassiveTenantReference);
            this.tabPage1.Text = "Change Of Tenancy";
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveDateTimeofStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.cdt_PassiveDateTimeOfStart, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WriteActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.cdt_ActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_ActivationTime, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_PassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_PassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveSupplierReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveSupplierID, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_PassiveTenantReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.tb_PassiveTenantReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_WritePassiveTenantReference, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_ReadPassiveTenantReference, 0);
            // 
            // btn_WritePassiveTenantReference
            // 
            this.btn_WritePassiveTenantReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_WritePassiveTenantReference.Location = new System.Drawing.Point(491, 200);
            this.btn_WritePassiveTenantReference.Name = "btn_WritePassiveTenantReference";
            this.btn_WritePassiveTenantReference.Size = new System.Drawing.Size(75, 29);
            this.btn_WritePassiveTenantReference.TabIndex = 28;
            this.btn_WritePassiveTenantReference.Text = "Write";
            this.btn_WritePassiveTenantReference.UseVisualStyleBackColor = true;
            this.btn_WritePassiveTenantReference.Click += new System.EventHandler(this.btn_WritePassiveTenantReference_Click);
            // 
            // tb_PassiveTenantReference
            // 
            this.tb_PassiveTenantReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PassiveTenantReference.Location = new System.Drawing.Point(92, 203);
            this.tb_PassiveTenantReference.Name = "tb_PassiveTenantReference";
            this.tb_PassiveTenantReference.Size = new System.Drawing.Size(309, 22);
            this.tb_PassiveTenantReference.TabIndex = 27;
            // 
            // lab_PassiveTenantReference
            // 
            this.lab_PassiveTenantReference.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_PassiveTenantReference.AutoSize = true;
            this.lab_PassiveTenantReference.Location = new System.Drawing.Point(92, 175);
            this.lab_PassiveTenantReference.Name = "lab_PassiveTenantReference";
            this.lab_PassiveTenantReference.Size = new System.Drawing.Size(158, 16);
            this.lab_PassiveTenantReference.TabIndex = 26;
            this.lab_PassiveTenantReference.Text = "Passive Tenant Reference";
            // 
            // btn_ReadPassiveTenantReference
            // 
            this.btn_ReadPassiveTenantReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadPassiveTenantReference.Location = new System.Drawing.Point(410, 200);
            this.btn_ReadPassiveTenantReference.Name = "btn_ReadPassiveTenantReference";
            this.btn_ReadPassiveTenantReference.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadPassiveTenantReference.TabIndex = 30;
            this.btn_ReadPassiveTenantReference.Text = "Read";
            this.btn_ReadPassiveTenantReference.UseVisualStyleBackColor = true;
            this.btn_ReadPassiveTenantReference.Click += new System.EventHandler(this.btn_ReadPassiveTenantReference_Click);
            // 
            // ChangeOfTenancyForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ChangeOfTenancyForm";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Edits an ActionSpecification held in a public field. On Load, its service id, class id, logical
 * name and index are copied into four text boxes. CheckValid rejects any empty box, and Execute
 * parses the boxes back into the same object. The caller must set actionSpecification before
 * showing the form; bEdit only changes the caption.
 */
using System;
using Melsazo.DLMS;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;
using System.ComponentModel;

namespace SmartSet.Forms.ClassTemplate
{
    public class ActionSpecificationForm : SmartSet.Forms.EditForm.EditForm
    {
        /// <summary>
        /// Read on Load and written field by field by FillActionSpecification, so it must not be
        /// null when the form loads.
        /// </summary>
        public ActionSpecification actionSpecification;
        private IContainer components;
        public bool bEdit = false;
        protected TextBox tb_ServiceId;
        protected Label label4;
        protected TextBox tb_Index;
        protected Label label3;
        protected TextBox tb_LogicalName;
        protected Label label2;
        protected TextBox tb_ClassId;
        protected Label label1;

        public ActionSpecificationForm()
        {
            InitializeComponent();
        }

        void ActionSpecificationForm_Load(object sender, EventArgs e)
        {
            tab_Edit.Text = bEdit ? "Edit" : "New";
            this.Text = tab_Edit.Text;
            ShowActionSpecification();
        }

        /// <summary>
        /// The logical name is shown through Common.Hex2OBISCode, and FillActionSpecification turns
        /// it back with OBISCode2Hex.
        /// </summary>
        protected virtual void ShowActionSpecification()
        {
            this.tb_ServiceId.Text = this.actionSpecification.ServiceId.ToString();
            this.tb_ClassId.Text = this.actionSpecification.ClassId.ToString();
            this.tb_LogicalName.Text = Common.Common.Hex2OBISCode(this.actionSpecification.Obis);
            this.tb_Index.Text = this.actionSpecification.Index.ToString();
        }

        /// <summary>
        /// Boxes are checked top to bottom in their on-screen order, and the first empty one gets
        /// focus. Text made only of spaces or of non-digits passes this check and is caught later,
        /// in Execute.
        /// </summary>
        protected override bool CheckValid()
        {
            if (string.IsNullOrEmpty(this.tb_ServiceId.Text))
            {
                DialogForm.Msg("Please enter service id.");
                this.tb_ServiceId.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tb_ClassId.Text))
            {
                DialogForm.Msg("Please enter class id.");
                this.tb_ClassId.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tb_LogicalName.Text))
            {
                DialogForm.Msg("Please enter logical name.");
                this.tb_LogicalName.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.tb_Index.Text))
            {
                DialogForm.Msg("Please enter index.");
                this.tb_Index.Focus();
                return false;
            }

            return base.CheckValid();
        }

        /// <summary>
        /// Any conversion error becomes a message and a false return instead of an exception
        /// leaving the form.
        /// </summary>
        protected override bool Execute()
        {
            try
            {
                FillActionSpecification();
                return true;
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// ServiceId and Index must fit 0–255 and ClassId 0–65535, so "300" in the index box throws
        /// an OverflowException. Fields are set one by one, so when a later conversion throws, the
        /// earlier ones keep their new values.
        /// </summary>
        protected virtual void FillActionSpecification()
        {
            this.actionSpecification.ServiceId = Convert.ToByte(this.tb_ServiceId.Text);
            this.actionSpecification.ClassId = Convert.ToUInt16(this.tb_ClassId.Text);
            this.actionSpecification.Obis = Common.Common.OBISCode2Hex(this.tb_LogicalName.Text);
            this.actionSpecification.Index = Convert.ToByte(this.tb_Index.Text);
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
            this.tb_ServiceId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Index = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_LogicalName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_ClassId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tab_Edit.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(325, 4);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(208, 3);
            // 
            // tab_Edit
            // 
            this.tab_Edit.Controls.Add(this.tb_ServiceId);
            this.tab_Edit.Controls.Add(this.label4);
            this.tab_Edit.Controls.Add(this.tb_Index);
            this.tab_Edit.Controls.Add(this.label3);
            this.tab_Edit.Controls.Add(this.tb_LogicalName);
            this.tab_Edit.Controls.Add(this.label2);
            this.tab_Edit.Controls.Add(this.tb_ClassId);
            this.tab_Edit.Controls.Add(this.label1);
            this.tab_Edit.Size = new System.Drawing.Size(440, 218);
            // 
            // tb_ServiceId
            // 
            this.tb_ServiceId.Location = new System.Drawing.Point(196, 32);
            this.tb_ServiceId.Name = "tb_ServiceId";
            this.tb_ServiceId.Size = new System.Drawing.Size(138, 21);
            this.tb_ServiceId.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(76, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 15);
            this.label4.TabIndex = 26;
            this.label4.Text = "Service id:";
            // 
            // tb_Index
            // 
            this.tb_Index.Location = new System.Drawing.Point(196, 149);
            this.tb_Index.Name = "tb_Index";
            this.tb_Index.Size = new System.Drawing.Size(138, 21);
            this.tb_Index.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 152);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 15);
            this.label3.TabIndex = 24;
            this.label3.Text = "Index:";
            // 
            // tb_LogicalName
            // 
            this.tb_LogicalName.Location = new System.Drawing.Point(196, 110);
            this.tb_LogicalName.Name = "tb_LogicalName";
            this.tb_LogicalName.Size = new System.Drawing.Size(138, 21);
            this.tb_LogicalName.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(76, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "Logical name:";
            // 
            // tb_ClassId
            // 
            this.tb_ClassId.Location = new System.Drawing.Point(196, 71);
            this.tb_ClassId.Name = "tb_ClassId";
            this.tb_ClassId.Size = new System.Drawing.Size(138, 21);
            this.tb_ClassId.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 20;
            this.label1.Text = "Class id.:";
            // 
            // ActionSpecificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(448, 292);
            this.Name = "ActionSpecificationForm";
            this.Text = "Action specification";
            this.Load += new System.EventHandler(this.ActionSpecificationForm_Load);
            this.tab_Edit.ResumeLayout(false);
            this.tab_Edit.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

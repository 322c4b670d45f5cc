/*
 * Limits the shared holiday editor to irregular holiday indexes. Each of the four action buttons
 * is rewired to a wrapper that first calls checkindexlegality, which reads tb_Index and accepts
 * only 20 through 419. On any other value a message is shown and the base action is skipped;
 * otherwise the base handler runs unchanged.
 */
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using System;

namespace SmartSet.Forms.Camel
{
    public class CamelHolidayIrregularForm : CamelHolidayForm
    {
        private System.ComponentModel.IContainer components;

        public CamelHolidayIrregularForm()
        {
            InitializeComponent();
        }

        public CamelHolidayIrregularForm(DLMSOperator dlmsoper, Holiday holidayclass, bool _bCheckHolidayHasExist = true)
            : base(dlmsoper, holidayclass, _bCheckHolidayHasExist)
        {
            // InitializeComponent attaches the wrappers, and the removals below detach the base
            // handlers from the same buttons, so a click cannot run a base action without the
            // index check.
            this.InitializeComponent();
            this.btn_new.Click -= new EventHandler(base.btn_new_Click);
            this.btn_modify.Click -= new EventHandler(base.btn_modify_Click);
            this.btn_newtometer.Click -= new EventHandler(base.btn_newtometer_Click);
            this.btn_accepttometer.Click -= new EventHandler(base.btn_accepttometer_Click);
        }

        /// <summary>
        /// All four wrappers work the same way: a failed check returns before the base handler
        /// runs, so nothing is added, changed or sent to the meter.
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            if (!this.checkindexlegality())
            {
                return;
            }
            base.btn_new_Click(sender, e);
        }

        private void btn_modify_Click(object sender, EventArgs e)
        {
            if (!this.checkindexlegality())
            {
                return;
            }
            base.btn_modify_Click(sender, e);
        }

        private void btn_newtometer_Click(object sender, EventArgs e)
        {
            if (!this.checkindexlegality())
            {
                return;
            }
            base.btn_newtometer_Click(sender, e);
        }

        private void btn_accepttometer_Click(object sender, EventArgs e)
        {
            if (!this.checkindexlegality())
            {
                return;
            }
            base.btn_accepttometer_Click(sender, e);
        }

        /// <summary>
        /// Convert.ToUInt16 throws on empty or non-numeric text and on values outside 0..65535,
        /// such as "-1"; the catch turns each of these into "Illegal index". A parsed value is then
        /// range-checked: "19" and "420" are rejected, while "20" and "419" pass.
        /// </summary>
        private bool checkindexlegality()
        {
            try
            {
                ushort i = Convert.ToUInt16(this.tb_Index.Text);
                if (i < 20 || i > 419)
                {
                    DialogForm.Msg("Irregular index must between 20 to 419");
                    return false;
                }
            }
            catch
            {
                DialogForm.Msg("Illegal index");
                return false;
            }
            return true;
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
            this.gb_holidaylist.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            this.btn_new.Click += new EventHandler(this.btn_new_Click);
            this.btn_modify.Click += new EventHandler(this.btn_modify_Click);
            this.btn_newtometer.Click += new EventHandler(this.btn_newtometer_Click);
            this.btn_accepttometer.Click += new EventHandler(this.btn_accepttometer_Click);
            this.cb_day.Size = new System.Drawing.Size(68, 24);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CamelHolidayIrregularForm";
            this.Text = "CamelHolidayIrregularForm";
            this.gb_holidaylist.ResumeLayout(false);
            this.gb_holidaylist.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

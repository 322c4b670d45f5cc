/*
 * Limits the shared holiday editor to regular holiday indexes 0 through 19 and shows the year as a
 * fixed field that cannot be edited. The four action buttons are rewired to wrappers that call
 * checkindexlegality first and only then the base handler. An out-of-range or unparsable index
 * stops the action with a message.
 */
using System;
using System.Windows.Forms;
using AccessRight;
using Licence;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using BLL;

namespace SmartSet.Forms.Camel
{
    public class CamelHolidayRegularForm : CamelHolidayForm
    {
        private System.ComponentModel.IContainer components;
        private ComboBox comboBox1;
        private Label label2;

        public CamelHolidayRegularForm()
        {
            InitializeComponent();
        }

        public CamelHolidayRegularForm(DLMSOperator dlmsoper, Holiday holidayclass, bool _bCheckHolidayHasExist = true)
            : base(dlmsoper, holidayclass, _bCheckHolidayHasExist)
        {
            // The base handlers are detached after the wrappers are attached, so the range check
            // is the only path into the base actions.
            this.InitializeComponent();
            this.btn_new.Click -= new EventHandler(base.btn_new_Click);
            this.btn_modify.Click -= new EventHandler(base.btn_modify_Click);
            this.btn_newtometer.Click -= new EventHandler(base.btn_newtometer_Click);
            this.btn_accepttometer.Click -= new EventHandler(base.btn_accepttometer_Click);
        }

        /// <summary>
        /// The value is an unsigned 16-bit number, so only the upper bound needs testing. "19"
        /// passes and "20" gets the range message. Text such as "-1", an empty string or
        /// non-numeric input throws and gets "Illegal index".
        /// </summary>
        private bool checkindexlegality()
        {
            try
            {
                ushort i = Convert.ToUInt16(this.tb_Index.Text);
                if (i >= 20)
                {
                    DialogForm.Msg("Regular index must between 0 to 19");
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the year part of cdp_holiday and places a "Year" label and a disabled combo box
        /// showing "FFFF" in groupBox4. Each SetChildIndex call moves its control to the front, so
        /// the combo box ends up topmost, then the label, then cdp_holiday.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.gb_holidaylist.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            this.btn_new.Click += new EventHandler(this.btn_new_Click);
            this.btn_modify.Click += new EventHandler(this.btn_modify_Click);
            this.groupBox4.Controls.Add(this.comboBox1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.SetChildIndex(this.cdp_holiday, 0);
            this.groupBox4.Controls.SetChildIndex(this.label2, 0);
            this.groupBox4.Controls.SetChildIndex(this.comboBox1, 0);
            this.btn_newtometer.Click += new EventHandler(this.btn_newtometer_Click);
            this.btn_accepttometer.Click += new EventHandler(this.btn_accepttometer_Click);
            this.cb_day.Size = new System.Drawing.Size(68, 24);
            this.cdp_holiday.Location = new System.Drawing.Point(87, 20);
            this.cdp_holiday.ShowYear = false;
            this.cdp_holiday.Size = new System.Drawing.Size(215, 53);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 16);
            this.label2.TabIndex = 114;
            this.label2.Text = "Year";
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(26, 43);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(55, 24);
            this.comboBox1.TabIndex = 115;
            this.comboBox1.Text = "FFFF";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CamelHolidayRegularForm";
            this.Text = "CamelHolidayForm";
            this.gb_holidaylist.ResumeLayout(false);
            this.gb_holidaylist.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

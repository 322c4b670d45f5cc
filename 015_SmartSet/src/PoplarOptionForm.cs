/*
 * An options dialog that adds two radio buttons for choosing HDLC with IEC 62056-21 Mode E or
 * direct HDLC. On load it hides some inherited controls and reads the saved choice from an INI
 * file. The choice is mirrored into the hidden inherited checkbox cb_useIEC.
 */
using BLL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet
{
    public class PoplarOptionForm : SmartSet.Forms.OptionNewForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rb_IEC;
        private System.Windows.Forms.RadioButton rb_DirectHDLC;

        public PoplarOptionForm(DLMSOperator _dlmsoper)
            : base(_dlmsoper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only rb_IEC has a handler. Both buttons sit in gb_comm, so picking Direct HDLC unchecks
        /// rb_IEC, fires this handler and keeps cb_useIEC in step.
        /// </summary>
        private void rb_IEC_CheckedChanged(object sender, EventArgs e)
        {
            cb_useIEC.Checked = rb_IEC.Checked;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PoplarOptionForm));
            this.rb_IEC = new System.Windows.Forms.RadioButton();
            this.rb_DirectHDLC = new System.Windows.Forms.RadioButton();
            this.gb_calendar.SuspendLayout();
            this.gb_ComPort.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_CommType.SuspendLayout();
            this.gb_comm.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_comm
            // 
            this.gb_comm.Controls.Add(this.rb_DirectHDLC);
            this.gb_comm.Controls.Add(this.rb_IEC);
            this.gb_comm.Controls.SetChildIndex(this.gb_CommType, 0);
            this.gb_comm.Controls.SetChildIndex(this.gb_ComPort, 0);
            this.gb_comm.Controls.SetChildIndex(this.gb_HDLCParam, 0);
            this.gb_comm.Controls.SetChildIndex(this.cb_useIEC, 0);
            this.gb_comm.Controls.SetChildIndex(this.rb_IEC, 0);
            this.gb_comm.Controls.SetChildIndex(this.rb_DirectHDLC, 0);
            // 
            // cb_com
            // 
            this.cb_com.Sorted = true;
            this.cb_com.Text = "COM1";
            // 
            // cb_useIEC
            // 
            this.cb_useIEC.Location = new System.Drawing.Point(391, 35);
            this.cb_useIEC.Visible = false;
            // 
            // rb_pers
            // 
            this.rb_pers.TabStop = false;
            // 
            // rb_IEC
            // 
            this.rb_IEC.AutoSize = true;
            this.rb_IEC.Checked = true;
            this.rb_IEC.Location = new System.Drawing.Point(43, 18);
            this.rb_IEC.Name = "rb_IEC";
            this.rb_IEC.Size = new System.Drawing.Size(207, 19);
            this.rb_IEC.TabIndex = 7;
            this.rb_IEC.TabStop = true;
            this.rb_IEC.Text = "HDLC with IEC 62056-21 Mode E";
            this.rb_IEC.UseVisualStyleBackColor = true;
            this.rb_IEC.CheckedChanged += new System.EventHandler(this.rb_IEC_CheckedChanged);
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.AutoSize = true;
            this.rb_DirectHDLC.Location = new System.Drawing.Point(332, 18);
            this.rb_DirectHDLC.Name = "rb_DirectHDLC";
            this.rb_DirectHDLC.Size = new System.Drawing.Size(94, 19);
            this.rb_DirectHDLC.TabIndex = 8;
            this.rb_DirectHDLC.Text = "Direct HDLC";
            this.rb_DirectHDLC.UseVisualStyleBackColor = true;
            // 
            // PoplarOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 409);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PoplarOptionForm";
            this.Text = "Option";
            this.Load += new System.EventHandler(this.PoplarOptionForm_Load);
            this.gb_calendar.ResumeLayout(false);
            this.gb_calendar.PerformLayout();
            this.gb_ComPort.ResumeLayout(false);
            this.gb_ComPort.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.gb_CommType.ResumeLayout(false);
            this.gb_CommType.PerformLayout();
            this.gb_comm.ResumeLayout(false);
            this.gb_comm.PerformLayout();
            this.ResumeLayout(false);

        }

        private void PoplarOptionForm_Load(object sender, EventArgs e)
        {
            this.rb_pers.Visible = false;
            this.rb_ModuleComm.Visible = false;
            this.ck_Echoing.Visible = false;
            GetValue();
        }

        private void GetValue()
        {
            IniFile ini = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + filename);
            try
            {
                // A missing key defaults to false, which selects Direct HDLC. Setting rb_IEC
                // raises the handler that updates cb_useIEC.
                bool usesIEC = ini.ReadBool(HDLCSection, "OpeningUsesIEC", false);
                rb_IEC.Checked = usesIEC;
                rb_DirectHDLC.Checked = !usesIEC;
            }
            finally
            {
                ini = null;
            }
        }
    }
}

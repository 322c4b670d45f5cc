/*
 * Narrows the inherited options dialog to one choice: HDLC opened through IEC 62056-21 Mode E, or
 * direct HDLC. On load it removes the files tab and sets the radio buttons from the saved ini
 * flag. After that, any change to either button copies the choice into the hidden inherited
 * checkbox cb_useIEC.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BLL;
using SmartSet.Forms;

namespace SmartSet.UserOriented.Tuna
{
    public class TunaOptiionForm : OptionNewForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rb_DirectHDLC;
        private System.Windows.Forms.RadioButton rb_IEC;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;

        public TunaOptiionForm()
            : base()
        {
            InitializeComponent();
        }

        public TunaOptiionForm(DLMSOperator _dlmsoper)
            : base(_dlmsoper)
        {
            InitializeComponent();
        }

        private void TunaOptiionForm_Load(object sender, EventArgs e)
        {
            tabControl1.TabPages.Remove(tab_Files);
            GetValue();
        }

        private void GetValue()
        {
            IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + filename);
            try
            {
                // A missing key reads as false, so the form starts on Direct HDLC, overriding the
                // designer default that checks rb_IEC.
                bool usedIEC = ini.ReadBool(HDLCSection, "OpeningUsesIEC", false);
                rb_IEC.Checked = usedIEC;
                rb_DirectHDLC.Checked = !usedIEC;
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so it can run twice per switch; reading rb_IEC
        /// gives the same result either way.
        /// </summary>
        private void rb_IEC_CheckedChanged(object sender, EventArgs e)
        {
            cb_useIEC.Checked = rb_IEC.Checked;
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
            this.rb_DirectHDLC = new System.Windows.Forms.RadioButton();
            this.rb_IEC = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.gb_ComPort.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_CommType.SuspendLayout();
            this.gb_comm.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(465, 10);
            this.gb_calendar.Visible = false;
            // 
            // gb_HDLCParam
            // 
            this.gb_HDLCParam.Location = new System.Drawing.Point(447, 181);
            this.gb_HDLCParam.Visible = false;
            // 
            // gb_ComPort
            // 
            this.gb_ComPort.Location = new System.Drawing.Point(40, 114);
            this.gb_ComPort.Size = new System.Drawing.Size(385, 65);
            // 
            // hdlcBaudrate
            // 
            this.hdlcBaudrate.Visible = false;
            // 
            // label2
            // 
            this.label2.Visible = false;
            // 
            // ck_Echoing
            // 
            this.ck_Echoing.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(479, 252);
            // 
            // gb_CommType
            // 
            this.gb_CommType.Location = new System.Drawing.Point(447, 89);
            this.gb_CommType.Size = new System.Drawing.Size(431, 37);
            this.gb_CommType.Visible = false;
            // 
            // gb_comm
            // 
            this.gb_comm.Controls.Add(this.label19);
            this.gb_comm.Controls.Add(this.label18);
            this.gb_comm.Controls.Add(this.rb_DirectHDLC);
            this.gb_comm.Controls.Add(this.rb_IEC);
            this.gb_comm.Location = new System.Drawing.Point(3, 14);
            this.gb_comm.Size = new System.Drawing.Size(465, 206);
            this.gb_comm.Controls.SetChildIndex(this.gb_CommType, 0);
            this.gb_comm.Controls.SetChildIndex(this.cb_useIEC, 0);
            this.gb_comm.Controls.SetChildIndex(this.gb_HDLCParam, 0);
            this.gb_comm.Controls.SetChildIndex(this.gb_ComPort, 0);
            this.gb_comm.Controls.SetChildIndex(this.rb_IEC, 0);
            this.gb_comm.Controls.SetChildIndex(this.rb_DirectHDLC, 0);
            this.gb_comm.Controls.SetChildIndex(this.label18, 0);
            this.gb_comm.Controls.SetChildIndex(this.label19, 0);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(25, 31);
            // 
            // cb_com
            // 
            this.cb_com.Location = new System.Drawing.Point(125, 28);
            this.cb_com.Size = new System.Drawing.Size(111, 23);
            this.cb_com.Sorted = true;
            this.cb_com.Text = "COM1";
            // 
            // rb_ModuleComm
            // 
            this.rb_ModuleComm.Location = new System.Drawing.Point(288, 22);
            // 
            // rb_MeterComm
            // 
            this.rb_MeterComm.Location = new System.Drawing.Point(29, 22);
            // 
            // cb_useIEC
            // 
            this.cb_useIEC.Visible = false;
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.AutoSize = true;
            this.rb_DirectHDLC.Location = new System.Drawing.Point(46, 74);
            this.rb_DirectHDLC.Name = "rb_DirectHDLC";
            this.rb_DirectHDLC.Size = new System.Drawing.Size(94, 19);
            this.rb_DirectHDLC.TabIndex = 7;
            this.rb_DirectHDLC.Text = "Direct HDLC";
            this.rb_DirectHDLC.UseVisualStyleBackColor = true;
            this.rb_DirectHDLC.CheckedChanged += new System.EventHandler(this.rb_IEC_CheckedChanged);
            // 
            // rb_IEC
            // 
            this.rb_IEC.AutoSize = true;
            this.rb_IEC.Checked = true;
            this.rb_IEC.Location = new System.Drawing.Point(46, 35);
            this.rb_IEC.Name = "rb_IEC";
            this.rb_IEC.Size = new System.Drawing.Size(207, 19);
            this.rb_IEC.TabIndex = 6;
            this.rb_IEC.TabStop = true;
            this.rb_IEC.Text = "HDLC with IEC 62056-21 Mode E";
            this.rb_IEC.UseVisualStyleBackColor = true;
            this.rb_IEC.CheckedChanged += new System.EventHandler(this.rb_IEC_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label18.Location = new System.Drawing.Point(260, 37);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 15);
            this.label18.TabIndex = 8;
            this.label18.Text = "*for IR connection";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label19.Location = new System.Drawing.Point(260, 76);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(113, 15);
            this.label19.TabIndex = 9;
            this.label19.Text = "*for 485 connection";
            this.label19.Visible = false;
            // 
            // TunaOptiionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(479, 298);
            this.Name = "TunaOptiionForm";
            this.Load += new System.EventHandler(this.TunaOptiionForm_Load);
            this.gb_ComPort.ResumeLayout(false);
            this.gb_ComPort.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.gb_CommType.ResumeLayout(false);
            this.gb_CommType.PerformLayout();
            this.gb_comm.ResumeLayout(false);
            this.gb_comm.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A meter history form built on the base query form lets the user tick meters in its list and
 * export them as an encrypted file. Saving serializes the checked meters to XML, encrypts that
 * text into a ".enc" file, and wraps it with a header into a ".ech" file. After that, the
 * intermediate ".enc" file is deleted. A "Check all" box sets every list item's tick, and the read
 * button forces it on. A time checkbox drives the inherited range radio buttons, which this form
 * hides.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Utils;
using PublicClass;
using SmartSet.Common.Forms;
using EncryDecryLib;
using YourNameSpace;

namespace SmartSet.Forms.TUNA
{
    public class TunaHistoryForm : SmartSet.Forms.Read.QueryHistoryForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox ck_Sel;
        private System.Windows.Forms.CheckBox ck_AccessByTime;

        public TunaHistoryForm()
        {
            InitializeComponent();
        }
        public TunaHistoryForm(BLL.DLMSOperator _dlmsoper, XMLConfig _appconfig)
            : base(_dlmsoper,_appconfig)
        {
            InitializeComponent();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Nothing happens, and no message is shown, when no meter is ticked.
            if (lv_meter.CheckedItems.Count > 0)
            {
                using (SaveFileDialog SFdlg = new SaveFileDialog())
                {
                    // The timestamp gives each save a name that is distinct to the second, with no
                    // colons in it.
                    SFdlg.FileName = "MeterList(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xml";
                    SFdlg.DefaultExt = "xml";
                    SFdlg.Filter = "xml files (*.xml)|*.xml";
                    SFdlg.InitialDirectory = Application.StartupPath;
                    if (SFdlg.ShowDialog() == DialogResult.OK)
                    {
                        List<MeterData> Meterlst = GetExportMeterList();
                        Read.MeterListClass meterlist1 = new SmartSet.Forms.Read.MeterListClass();
                        meterlist1.MeterList = Meterlst;
                        meterlist1.Serialize(SFdlg.FileName);
                        // EncryFile reads the XML written just above, so it must run after
                        // Serialize; it leaves that XML file in place.
                        EncryFile(SFdlg.FileName);
                    }
                }
            }
        }

        private void EncryFile(string fileName)
        {
            if (File.Exists(fileName))
            {
                // Swaps only the last extension, so "MeterList(x).xml" becomes "MeterList(x).enc"
                // in the same folder.
                string enfilename = Path.ChangeExtension(fileName, "enc");

                string s_encry = EncryDecry.Encrypt(File.ReadAllText(fileName), System.Configuration.ConfigurationManager.AppSettings["HistoryFileKey"]);
                File.WriteAllText(enfilename, s_encry);

                if (File.Exists(enfilename))
                {
                    //使用头文件
                    string enfilename1 = Path.ChangeExtension(enfilename, "ech");

                    FileHeaderAPI.HeaderStructure header;
                    header = new FileHeaderAPI.HeaderStructure();
                    header.FileFormat = 0x401;
                    header.MainVer = 1;
                    header.SubVer = 0;
                    header.FlagCompression = 0x0000;
                    header.FlagEncryption = 1;
                    // A return of 0 counts as success; any other value is shown to the user as the
                    // error code.
                    int p_ret = AddEISPFileHeader.AddFileHeaderToFile(enfilename, enfilename1, header);

                    if (p_ret == 0)
                    {
                        DialogForm.Msg("Save to encrypted file [" + enfilename1 + "] " + Const.S_Succ);
                    }
                    else
                    {
                        DialogForm.Msg("Save to encrypted file " + Const.S_Fail + ".Error Code:" + p_ret.ToString());
                    }
                }
                // Runs whether or not the header step succeeded, so only the ".ech" file remains
                // of the encrypted outputs.
                File.Delete(enfilename);
            }
        }

        private void ck_Sel_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_meter.Items)
            {
                item.Checked = ck_Sel.Checked;
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only when the value changes, so the direct
            // call also re-ticks every item when the box was already checked.
            ck_Sel.Checked = true;
            ck_Sel_CheckedChanged(sender, e);
        }

        private void ck_AccessByTime_CheckedChanged(object sender, EventArgs e)
        {
            // The radios are hidden in InitializeComponent, so this checkbox is the only visible
            // way to switch between the user-defined and total ranges. Its initial Checked is set
            // before the handler is attached, so that value does not run this method.
            rb_userdefine.Checked = ck_AccessByTime.Checked;
            rb_total.Checked = !ck_AccessByTime.Checked;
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
            this.ck_Sel = new System.Windows.Forms.CheckBox();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.pnl_bytime.SuspendLayout();
            this.groupBox_DefineTime.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(349, 57);
            this.rb_userdefine.Visible = false;
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(349, 34);
            this.rb_total.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ck_Sel);
            this.panel1.Controls.SetChildIndex(this.btn_Save, 0);
            this.panel1.Controls.SetChildIndex(this.ck_Sel, 0);
            // 
            // lv_meter
            // 
            this.lv_meter.CheckBoxes = true;
            this.lv_meter.Location = new System.Drawing.Point(3, 106);
            this.lv_meter.Size = new System.Drawing.Size(803, 403);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(624, 60);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Visible = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // pnl_bytime
            // 
            this.pnl_bytime.Location = new System.Drawing.Point(53, 14);
            this.pnl_bytime.Size = new System.Drawing.Size(480, 58);
            // 
            // groupBox_DefineTime
            // 
            this.groupBox_DefineTime.Controls.Add(this.ck_AccessByTime);
            this.groupBox_DefineTime.Location = new System.Drawing.Point(8, 2);
            this.groupBox_DefineTime.Size = new System.Drawing.Size(448, 55);
            this.groupBox_DefineTime.Controls.SetChildIndex(this.label2, 0);
            this.groupBox_DefineTime.Controls.SetChildIndex(this.fdp_to, 0);
            this.groupBox_DefineTime.Controls.SetChildIndex(this.fdp_from, 0);
            this.groupBox_DefineTime.Controls.SetChildIndex(this.label1, 0);
            this.groupBox_DefineTime.Controls.SetChildIndex(this.ck_AccessByTime, 0);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(457, 19);
            this.rb_lastweek.Visible = false;
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(349, 15);
            this.rb_yesterday.Visible = false;
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(457, -8);
            this.rb_lastmonth.Visible = false;
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(349, -8);
            this.rb_today.Visible = false;
            // 
            // Grp_Filter
            // 
            this.Grp_Filter.Size = new System.Drawing.Size(803, 103);
            // 
            // lab_cntval
            // 
            this.lab_cntval.Location = new System.Drawing.Point(516, 80);
            // 
            // lab_cnt
            // 
            this.lab_cnt.Location = new System.Drawing.Point(426, 81);
            // 
            // lab_MeterNo
            // 
            this.lab_MeterNo.Location = new System.Drawing.Point(62, 80);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(251, 29);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(28, 28);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(300, 28);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(77, 28);
            // 
            // tb_meterno
            // 
            this.tb_meterno.Location = new System.Drawing.Point(165, 79);
            // 
            // ck_Sel
            // 
            this.ck_Sel.AutoSize = true;
            this.ck_Sel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Sel.Location = new System.Drawing.Point(14, 12);
            this.ck_Sel.Name = "ck_Sel";
            this.ck_Sel.Size = new System.Drawing.Size(77, 19);
            this.ck_Sel.TabIndex = 42;
            this.ck_Sel.Text = "Check all";
            this.ck_Sel.UseVisualStyleBackColor = true;
            this.ck_Sel.CheckedChanged += new System.EventHandler(this.ck_Sel_CheckedChanged);
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.BackColor = System.Drawing.SystemColors.Control;
            this.ck_AccessByTime.Checked = true;
            this.ck_AccessByTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_AccessByTime.Location = new System.Drawing.Point(12, -3);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(118, 20);
            this.ck_AccessByTime.TabIndex = 38;
            this.ck_AccessByTime.Text = "Access by time";
            this.ck_AccessByTime.UseVisualStyleBackColor = false;
            this.ck_AccessByTime.CheckedChanged += new System.EventHandler(this.ck_AccessByTime_CheckedChanged);
            // 
            // TunaHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(817, 586);
            this.Name = "TunaHistoryForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_bytime.ResumeLayout(false);
            this.pnl_bytime.PerformLayout();
            this.groupBox_DefineTime.ResumeLayout(false);
            this.groupBox_DefineTime.PerformLayout();
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

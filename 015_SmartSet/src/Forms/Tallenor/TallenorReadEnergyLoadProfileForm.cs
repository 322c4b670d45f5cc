/*
 * Reads a meter load profile over DLMS through a WinForms form derived from ReadProfleForm. It
 * adds an "Access by Sequence" tab with from/to entry boxes, and replaces the base time-range
 * controls with separate date and time pickers. LoadCaptureChannel lists one checked row per
 * capture object, with the object's index in the row's Tag. FillSelectObjs turns the checked rows
 * back into selectobjs and the From/To select values. ReadOtherLoadProfile checks the entry range,
 * then requests those entries limited by a fixed capture object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Tallenor;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using BLL;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorReadEnergyLoadProfileForm : SmartSet.Forms.Read.ReadProfleForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rb_Range;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_ByRangeFrom;
        private System.Windows.Forms.TextBox tb_ByRangeTo;
        public System.Windows.Forms.TabPage tab_BySequence;
        private System.Windows.Forms.DateTimePicker dtp_datefrom;
        private System.Windows.Forms.DateTimePicker dtp_timeform;
        private System.Windows.Forms.DateTimePicker dtp_timeto;
        private System.Windows.Forms.DateTimePicker dtp_dateto;

        public TallenorReadEnergyLoadProfileForm()
        {
            InitializeComponent();
        }

        public TallenorReadEnergyLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile,_dlmsOper)
        {
            InitializeComponent();

            // Global is accessed statically, so this reset is visible to any other code that reads
            // CapObjIndex.
            Global.CapObjIndex = 0;
            // InitializeComponent already unchecks rb_total and checks rb_userdefine; this also
            // hides rb_total at run time.
            rb_total.Visible = false;
        }

        protected override string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            // attrIndex is ignored; the description is looked up by OBIS code and class id only.
            return Global.GetDescription(dlmsOper, obis, classId);
        }
        protected override void SetGrphicBtnVisible()
        {
            this.btn_graph.Visible = false;
            // The export button moves into the hidden graph button's place so no gap is left.
            this.btn_Export.Location = this.btn_graph.Location;
        }
        protected override bool ReadOtherLoadProfile(DLMSOperator dlmsOper, bool IsSelectAllChannel)
        {
            bool result = false;
            // Nothing is read when validation fails, and the method returns false.
            if (ValidateRangeValue())
            {
                Melsazo.DLMS.CaptureObject clock = GetRestrictObject();
                uint fromEntry = Convert.ToUInt32(tb_ByRangeFrom.Text);
                uint toEntry = Convert.ToUInt32(tb_ByRangeTo.Text);
                // The restricting object, the checked channels and the entry numbers typed by the
                // user go to the profile read together.
                result = loadprofile.GetProfileList(dlmsOper, clock, selectobjs, fromEntry, toEntry);
            }

            return result;
        }
        /// <summary>
        /// Builds the object that restricts the read: a fixed OBIS code with class 1 and attribute
        /// 2, which is the value attribute of a DLMS Data object. Being virtual, it lets a subclass
        /// restrict on another object.
        /// </summary>
        virtual protected Melsazo.DLMS.CaptureObject GetRestrictObject()
        {
            Melsazo.DLMS.CaptureObject clock = new Melsazo.DLMS.CaptureObject();
            clock.OBIS = Common.Common.OBISCode2Hex("0.0.96.10.5.255");
            clock.ClassId = 1;
            clock.AttributeIndex = 2;
            return clock;
        }

        /// <summary>
        /// Returns false when there is no load profile. When rb_Range is checked, both boxes must
        /// be filled, both must parse as Int32, and from must not exceed to. For example, from "10"
        /// and to "5" shows a message and fails, equal values pass, and "abc" fails at parsing.
        /// When rb_Range is unchecked, it returns true without looking at the boxes.
        /// </summary>
        protected bool ValidateRangeValue()
        {
            if (this.loadprofile == null)
            {
                return false;
            }
            if (this.rb_Range.Checked)
            {
                if (string.IsNullOrEmpty(this.tb_ByRangeFrom.Text))
                {
                    // The prompt reuses the radio button's caption in lower case.
                    DialogForm.Msg("Please enter " + this.rb_Range.Text.ToLower());
                    this.tb_ByRangeFrom.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(this.tb_ByRangeTo.Text))
                {
                    DialogForm.Msg("Please enter to Value'");
                    this.tb_ByRangeTo.Focus();
                    return false;
                }
                try
                {
                    int from = Convert.ToInt32(this.tb_ByRangeFrom.Text.Trim());
                    int to = Convert.ToInt32(this.tb_ByRangeTo.Text.Trim());
                    if (from > to)
                    {
                        DialogForm.Msg("The From value should be less than To value");
                        return false;
                    }
                }
                catch (Exception x)
                {
                    // Format and overflow errors from parsing go to the status bar, not a dialog.
                    this.ShowStatusText(x.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }
        
        protected override void LoadCaptureChannel()
        {
            this.lv_channel.Items.Clear();
            if ((this.loadprofile != null) && (this.loadprofile.CaptureObjects!=null))
            {
                for (int i = 0; i < this.loadprofile.CaptureObjects.Count; i++)
                {
                    Melsazo.DLMS.CaptureObject obj = this.loadprofile.CaptureObjects[i];
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Checked = true;
                    // Rows are numbered from 1 in list order, while the Tag holds the 0-based
                    // index into CaptureObjects.
                    lvitem.Text = (this.lv_channel.Items.Count + 1).ToString();
                    lvitem.SubItems.Add(Common.Common.Hex2OBISCode(obj.OBIS));
                    string description = this.GetOBISDescription(obj.OBIS, obj.ClassId, obj.AttributeIndex);
                    lvitem.SubItems.Add(description);
                    lvitem.Tag = i;
                    this.lv_channel.Items.Add(lvitem);
                }
                // The select-all box is ticked only when there are channels; with null
                // CaptureObjects the list stays empty and ck_sel is left as it was.
                this.ck_sel.Checked = this.loadprofile.CaptureObjects.Count>0;
            }
        }

        /// <summary>
        /// Rebuilds selectobjs in list order from the checked rows. From_select_value becomes the
        /// first checked row's 1-based index and To_select_value the last one's. For example, with
        /// five rows and rows 2 and 4 checked, From is 2, To is 4 and the result is false. It
        /// returns true only when no row is unchecked, which includes an empty list.
        /// To_select_value is not reset here, so with nothing checked it keeps its earlier value
        /// while From stays 0.
        /// </summary>
        protected override bool FillSelectObjs()
        {
            bool isallselected = true;
            this.From_select_value = 0;

            if ((this.selectobjs != null)
                && (this.loadprofile != null) && (this.loadprofile.CaptureObjects!=null))
            {
                List<Melsazo.DLMS.CaptureObject> captrueobjs = this.loadprofile.CaptureObjects;
                this.selectobjs.Clear();
                for (int index = 0; index < this.lv_channel.Items.Count; index++)
                {
                    if (this.lv_channel.Items[index].Checked)
                    {
                        int objindex = (int)(this.lv_channel.Items[index].Tag);
                        // Tags outside CaptureObjects are not added to selectobjs, but they still
                        // set the From/To values below.
                        if ((captrueobjs.Count > objindex) && (objindex > -1))
                        {
                            this.selectobjs.Add(captrueobjs[objindex]);
                        }

                        if (this.From_select_value == 0)
                        {
                            this.From_select_value = objindex + 1;
                        }
                        this.To_select_value = objindex + 1;
                    }
                    else
                    {
                        isallselected = false;
                    }
                }
            }
            return isallselected;
        }

        private void TallenorReadEnergyLoadProfileForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Outside the designer, the end is set to now and the start to seven days earlier
                // at the same time of day. For example, day 15 at 10:30 gives day 8 at 10:30.
                this.dtp_dateto.Value = DateTime.Now;
                this.dtp_timeto.Value = DateTime.Now;
                this.dtp_datefrom.Value = this.dtp_dateto.Value.AddDays(-7);
                this.dtp_timeform.Value = this.dtp_timeto.Value; 
            }
            // The base form's entry-range controls are hidden even in design mode.
            this.HideTalleNorItem();
        }

        private void HideTalleNorItem()
        {
            this.rb_fromto.Visible = false;
            this.tb_fromentry.Visible = false;
            this.lab_toentry.Visible = false;
            this.tb_toentry.Visible = false;
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Year, month and day come from the date picker, and hour, minute and second from the time
        /// picker, as decimal strings without padding, so month 3 becomes "3". Each "FF" initial
        /// value is overwritten; only the fourth argument stays the literal "FF".
        /// </summary>
        protected override Melsazo.DLMS.CustomDateTime GetDateTimeFrom()
        {

            string year = "FF";
            string month = "FF";
            string day = "FF";
            string hour = "FF";
            string minute = "FF";
            string second = "FF";
            year = this.dtp_datefrom.Value.Year.ToString();
            month = this.dtp_datefrom.Value.Month.ToString();
            day = this.dtp_datefrom.Value.Day.ToString();
            hour = this.dtp_timeform.Value.Hour.ToString();
            minute = this.dtp_timeform.Value.Minute.ToString();
            second = this.dtp_timeform.Value.Second.ToString();
            return new Melsazo.DLMS.CustomDateTime(year, month, day, "FF", hour, minute, second);
        }
        /// <summary>
        /// Only the dates are compared, so a start later in the day than the end still passes when
        /// both fall on the same date.
        /// </summary>
        protected override bool CheckTimeValid()
        {
            DateTime dt = dtp_datefrom.Value;
            dt = dt.Date;
            if (dt.CompareTo(dtp_dateto.Value.Date) > 0)
            {
                DialogForm.Msg(SmartSet.Const.S_StartTime + " should be earlier than " + SmartSet.Const.S_EndTime + ".");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the end point the same way as GetDateTimeFrom, from the end date picker and the
        /// end time picker.
        /// </summary>
        protected override Melsazo.DLMS.CustomDateTime GetDateTimeTo()
        {

            string year = "FF";
            string month = "FF";
            string day = "FF";
            string hour = "FF";
            string minute = "FF";
            string second = "FF";
            year = this.dtp_dateto.Value.Year.ToString();
            month = this.dtp_dateto.Value.Month.ToString();
            day = this.dtp_dateto.Value.Day.ToString();
            hour = this.dtp_timeto.Value.Hour.ToString();
            minute = this.dtp_timeto.Value.Minute.ToString();
            second = this.dtp_timeto.Value.Second.ToString();
            return new Melsazo.DLMS.CustomDateTime(year, month, day, "FF", hour, minute, second);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts controls inherited from the base form by moving some and hiding others, and adds
        /// the sequence tab. Each SetChildIndex call moves a tab to position 0, so calling them for
        /// BySequence, ByEntry and ByTime in turn leaves the tabs in the order ByTime, ByEntry,
        /// BySequence.
        /// </summary>
        private void InitializeComponent()
        {
            this.tab_BySequence = new System.Windows.Forms.TabPage();
            this.tb_ByRangeTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_ByRangeFrom = new System.Windows.Forms.TextBox();
            this.rb_Range = new System.Windows.Forms.RadioButton();
            this.dtp_datefrom = new System.Windows.Forms.DateTimePicker();
            this.dtp_timeform = new System.Windows.Forms.DateTimePicker();
            this.dtp_dateto = new System.Windows.Forms.DateTimePicker();
            this.dtp_timeto = new System.Windows.Forms.DateTimePicker();
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tab_BySequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_view
            // 
            this.tab_view.BackColor = System.Drawing.Color.Transparent;
            this.tab_view.UseVisualStyleBackColor = false;
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_BySequence);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_BySequence, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByEntry, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByTime, 0);
            // 
            // rb_total
            // 
            this.rb_total.Checked = false;
            this.rb_total.Location = new System.Drawing.Point(74, 120);
            this.rb_total.TabStop = false;
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Checked = true;
            this.rb_userdefine.Location = new System.Drawing.Point(74, 5);
            this.rb_userdefine.TabStop = true;
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(485, 79);
            this.rb_storevalue.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtp_timeto);
            this.groupBox1.Controls.Add(this.dtp_timeform);
            this.groupBox1.Controls.Add(this.dtp_dateto);
            this.groupBox1.Controls.Add(this.dtp_datefrom);
            this.groupBox1.Location = new System.Drawing.Point(66, 11);
            this.groupBox1.Size = new System.Drawing.Size(393, 103);
            this.groupBox1.Controls.SetChildIndex(this.dtp_datefrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_from, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_dateto, 0);
            this.groupBox1.Controls.SetChildIndex(this.fdp_to, 0);
            this.groupBox1.Controls.SetChildIndex(this.btn_Save, 0);
            this.groupBox1.Controls.SetChildIndex(this.ck_daylightactive, 0);
            this.groupBox1.Controls.SetChildIndex(this.label1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_timeform, 0);
            this.groupBox1.Controls.SetChildIndex(this.dtp_timeto, 0);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(344, 81);
            this.btn_Save.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(38, 71);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(38, 40);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(55, 11);
            this.fdp_from.Visible = false;
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(222, 11);
            this.fdp_to.Visible = false;
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(484, 131);
            this.rb_today.Visible = false;
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(485, 48);
            this.rb_lastweek.Visible = false;
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(485, 105);
            this.rb_yesterday.Visible = false;
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(485, 22);
            this.rb_lastmonth.Visible = false;
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(295, 45);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(45, 49);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(165, 47);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(391, 6);
            this.rb_lateentry.Visible = false;
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(321, 114);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(45, 111);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(165, 114);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(391, 49);
            this.rb_earlyentry.Visible = false;
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(543, 49);
            this.tb_earlyentry.Visible = false;
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(291, 119);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(543, 6);
            this.tb_lateentry.Visible = false;
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(344, 92);
            // 
            // tab_BySequence
            // 
            this.tab_BySequence.BackColor = System.Drawing.SystemColors.Control;
            this.tab_BySequence.Controls.Add(this.tb_ByRangeTo);
            this.tab_BySequence.Controls.Add(this.label3);
            this.tab_BySequence.Controls.Add(this.tb_ByRangeFrom);
            this.tab_BySequence.Controls.Add(this.rb_Range);
            this.tab_BySequence.Location = new System.Drawing.Point(4, 25);
            this.tab_BySequence.Name = "tab_BySequence";
            this.tab_BySequence.Size = new System.Drawing.Size(551, 172);
            this.tab_BySequence.TabIndex = 2;
            this.tab_BySequence.Text = "Access by Sequence";
            // 
            // tb_ByRangeTo
            // 
            this.tb_ByRangeTo.Location = new System.Drawing.Point(331, 72);
            this.tb_ByRangeTo.Name = "tb_ByRangeTo";
            this.tb_ByRangeTo.Size = new System.Drawing.Size(126, 22);
            this.tb_ByRangeTo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(279, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "To ";
            // 
            // tb_ByRangeFrom
            // 
            this.tb_ByRangeFrom.Location = new System.Drawing.Point(130, 72);
            this.tb_ByRangeFrom.Name = "tb_ByRangeFrom";
            this.tb_ByRangeFrom.Size = new System.Drawing.Size(126, 22);
            this.tb_ByRangeFrom.TabIndex = 1;
            // 
            // rb_Range
            // 
            this.rb_Range.AutoSize = true;
            this.rb_Range.Checked = true;
            this.rb_Range.Location = new System.Drawing.Point(31, 74);
            this.rb_Range.Name = "rb_Range";
            this.rb_Range.Size = new System.Drawing.Size(93, 20);
            this.rb_Range.TabIndex = 0;
            this.rb_Range.TabStop = true;
            this.rb_Range.Text = "From Value";
            this.rb_Range.UseVisualStyleBackColor = true;
            // 
            // dtp_datefrom
            // 
            this.dtp_datefrom.CustomFormat = "dd/MM/yyyy";
            this.dtp_datefrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_datefrom.Location = new System.Drawing.Point(86, 34);
            this.dtp_datefrom.Name = "dtp_datefrom";
            this.dtp_datefrom.Size = new System.Drawing.Size(130, 22);
            this.dtp_datefrom.TabIndex = 38;
            this.dtp_datefrom.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // dtp_timeform
            // 
            this.dtp_timeform.CustomFormat = "";
            this.dtp_timeform.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_timeform.Location = new System.Drawing.Point(228, 33);
            this.dtp_timeform.Name = "dtp_timeform";
            this.dtp_timeform.ShowUpDown = true;
            this.dtp_timeform.Size = new System.Drawing.Size(130, 22);
            this.dtp_timeform.TabIndex = 39;
            // 
            // dtp_dateto
            // 
            this.dtp_dateto.CustomFormat = "dd/MM/yyyy";
            this.dtp_dateto.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_dateto.Location = new System.Drawing.Point(86, 67);
            this.dtp_dateto.Name = "dtp_dateto";
            this.dtp_dateto.Size = new System.Drawing.Size(130, 22);
            this.dtp_dateto.TabIndex = 42;
            // 
            // dtp_timeto
            // 
            this.dtp_timeto.CustomFormat = "";
            this.dtp_timeto.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_timeto.Location = new System.Drawing.Point(228, 66);
            this.dtp_timeto.Name = "dtp_timeto";
            this.dtp_timeto.ShowUpDown = true;
            this.dtp_timeto.Size = new System.Drawing.Size(130, 22);
            this.dtp_timeto.TabIndex = 43;
            // 
            // TallenorReadEnergyLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorReadEnergyLoadProfileForm";
            this.Text = "TallenorReadEnergyLoadProfileForm";
            this.Load += new System.EventHandler(this.TallenorReadEnergyLoadProfileForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tab_BySequence.ResumeLayout(false);
            this.tab_BySequence.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

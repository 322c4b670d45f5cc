/*
 * Shows one data item as a collapsible panel: a bold checkbox showing its OBIS code and name,
 * eight numbered attribute checkboxes, and an access-selector control for a date/time range.
 * Ticking the header checkbox expands the panel and enables the attribute boxes, and ticking
 * attribute 2 enables the range selector. getStructClass7GetWithList then turns the current
 * checkbox and selector state into a StructClass7GetWithList, with a count of chosen attributes
 * and a from/to CustomDateTime pair built by GetTime. Derived panels can add controls through
 * InitOtherControls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using FarsiLibrary.Utils;

namespace SmartSet.Forms.ClassTemplate
{
    public class Class7GetWithListPanel : Panel
    {
        /// <summary>
        /// Supplies the OBIS code and name for the header text and the request. It must be set
        /// before InitInterface runs, because the header text reads it.
        /// </summary>
        protected DataItem dataItemClass;

        protected BLL.DLMSOperator dlmsOper;

        public Common.Forms.DelegateRecvState onDelegateRecState;
        
        protected CheckBox ck8;
        protected CheckBox ck7;
        protected CheckBox ck6;
        protected CheckBox ck5;
        protected CheckBox ck4;
        protected CheckBox ck3;
        protected CheckBox ck2;
        protected CheckBox ck1;
        protected GroupBox gb;
        protected CheckBox ckOBIS;
        protected AccessSelectorCtrl acsCtrl;

        /// <summary>
        /// Creates no child controls, so members that read the checkboxes or acsCtrl need the
        /// DataItem constructor.
        /// </summary>
        public Class7GetWithListPanel()
        {
        }

        /// <summary>
        /// Stores the item before building the interface, because InitInterface reads its OBIS and
        /// Name.
        /// </summary>
        public Class7GetWithListPanel(DataItem dataitem)
        {
            this.dataItemClass = dataitem;

            InitInterface();
        }

        /// <summary>
        /// Read only by GetEntry in the all-entries case. They are protected so derived panels can
        /// set them, and they stay 0 otherwise.
        /// </summary>
        protected int From_select_value;
        protected int To_select_value;

        private void InitInterface()
        {
            // 250 is the same expanded height that ckOBIS_CheckedChanged restores. The collapsed
            // height is 20.
            this.Size = new System.Drawing.Size(623, 250);
            gb = new GroupBox();
            ck8 = new CheckBox();
            ck7 = new CheckBox();
            ck6 = new CheckBox();
            ck5 = new CheckBox();
            ck4 = new CheckBox();
            ck3 = new CheckBox();
            ck2 = new CheckBox();
            ck1 = new CheckBox();
            ckOBIS = new CheckBox();
            acsCtrl = new AccessSelectorCtrl();

            this.Controls.Add(gb);
            gb.Controls.Add(acsCtrl);
            gb.Controls.Add(ck2);
            gb.Controls.Add(ck8);
            gb.Controls.Add(ck7);
            gb.Controls.Add(ck6);
            gb.Controls.Add(ck5);
            gb.Controls.Add(ck4);
            gb.Controls.Add(ck3);
            gb.Controls.Add(ck1);
            gb.Controls.Add(ckOBIS);
            gb.Dock = DockStyle.Top;
            gb.Name = "gb";
            gb.Size = new System.Drawing.Size(622, 239);
            gb.TabIndex = 5;
            gb.TabStop = false;
            
            acsCtrl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            acsCtrl.Location = new System.Drawing.Point(162, 45);
            acsCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            acsCtrl.Name = "acsCtrl";
            acsCtrl.Size = new System.Drawing.Size(455, 190);
            acsCtrl.TabIndex = 11;
            // Starts in "total" mode, which makes GetTime keep its FF/FFFF placeholder dates
            // instead of reading the pickers.
            acsCtrl.rb_total.Checked = true;
            // Removes the by-entry tab, leaving only time-based selection. This matches
            // getStructClass7GetWithList always setting bAccessByTime.
            acsCtrl.tc_SelectAccess.TabPages.Remove(acsCtrl.tab_ByEntry);

            // Default range is the last seven days, ending at the current time.
            Global.SetCalendarTime(acsCtrl.fdp_to, DateTime.Now);
            Global.SetCalendarTime(acsCtrl.fdp_from, DateTime.Now.AddDays(-7));

            acsCtrl.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DateTime;
            acsCtrl.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DateTime;

            // 
            // ck2
            // 
            this.ck2.AutoSize = true;
            this.ck2.Location = new System.Drawing.Point(165, 27);
            this.ck2.Name = "ck2";
            this.ck2.Size = new System.Drawing.Size(73, 20);
            this.ck2.TabIndex = 2;
            this.ck2.Text = "2. buffer";
            this.ck2.UseVisualStyleBackColor = true;
            // Only attribute 2 gets a handler, because only the buffer selection uses the range
            // selector.
            this.ck2.CheckedChanged += new EventHandler(ck2_CheckedChanged);

            // 
            // ck8
            // 
            this.ck8.AutoSize = true;
            this.ck8.Location = new System.Drawing.Point(11, 210);
            this.ck8.Name = "ck8";
            this.ck8.Size = new System.Drawing.Size(122, 20);
            this.ck8.TabIndex = 8;
            this.ck8.Text = "8. profile_entries";
            this.ck8.UseVisualStyleBackColor = true;
            // 
            // ck7
            // 
            this.ck7.AutoSize = true;
            this.ck7.Location = new System.Drawing.Point(11, 180);
            this.ck7.Name = "ck7";
            this.ck7.Size = new System.Drawing.Size(126, 20);
            this.ck7.TabIndex = 7;
            this.ck7.Text = "7. entries_in_use";
            this.ck7.UseVisualStyleBackColor = true;
            // 
            // ck6
            // 
            this.ck6.AutoSize = true;
            this.ck6.Location = new System.Drawing.Point(11, 150);
            this.ck6.Name = "ck6";
            this.ck6.Size = new System.Drawing.Size(106, 20);
            this.ck6.TabIndex = 6;
            this.ck6.Text = "6. sort_object";
            this.ck6.UseVisualStyleBackColor = true;
            // 
            // ck5
            // 
            this.ck5.AutoSize = true;
            this.ck5.Location = new System.Drawing.Point(11, 120);
            this.ck5.Name = "ck5";
            this.ck5.Size = new System.Drawing.Size(114, 20);
            this.ck5.TabIndex = 5;
            this.ck5.Text = "5. sort_method";
            this.ck5.UseVisualStyleBackColor = true;
            // 
            // ck4
            // 
            this.ck4.AutoSize = true;
            this.ck4.Location = new System.Drawing.Point(11, 90);
            this.ck4.Name = "ck4";
            this.ck4.Size = new System.Drawing.Size(127, 20);
            this.ck4.TabIndex = 4;
            this.ck4.Text = "4. capture_period";
            this.ck4.UseVisualStyleBackColor = true;
            // 
            // ck3
            // 
            this.ck3.AutoSize = true;
            this.ck3.Location = new System.Drawing.Point(11, 60);
            this.ck3.Name = "ck3";
            this.ck3.Size = new System.Drawing.Size(134, 20);
            this.ck3.TabIndex = 3;
            this.ck3.Text = "3. capture_objects";
            this.ck3.UseVisualStyleBackColor = true;
            // 
            // ck1
            // 
            this.ck1.AutoSize = true;
            this.ck1.Location = new System.Drawing.Point(11, 30);
            this.ck1.Name = "ck1";
            this.ck1.Size = new System.Drawing.Size(118, 20);
            this.ck1.TabIndex = 1;
            this.ck1.Text = "1. logical_name";
            this.ck1.UseVisualStyleBackColor = true;
            // 
            // ckOBIS
            // 
            this.ckOBIS.AutoSize = true;
            // Sits at y=0 inside the top 20 pixels, so it stays visible and clickable when the
            // panel collapses to height 20.
            this.ckOBIS.Location = new System.Drawing.Point(4, 0);
            this.ckOBIS.Name = "ckOBIS";
            this.ckOBIS.Size = new System.Drawing.Size(353, 20);
            this.ckOBIS.TabIndex = 0;
            this.ckOBIS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckOBIS.ForeColor = System.Drawing.Color.Blue;
            this.ckOBIS.Text = string.Format("OBIS:{0}  Description:{1}", dataItemClass.OBIS, dataItemClass.Name);
            this.ckOBIS.UseVisualStyleBackColor = true;
            this.ckOBIS.CheckedChanged += new EventHandler(ckOBIS_CheckedChanged);

            // Runs the handler once by hand so the initial unchecked state is applied: attribute
            // boxes disabled and the panel collapsed to 20 pixels.
            ckOBIS_CheckedChanged(null, null);

            // Called last so an override can use every control created above.
            InitOtherControls();
        }
        protected virtual void InitOtherControls()
        { 
        }

        /// <summary>
        /// Header toggle. It enables or disables all eight attribute boxes together. Unchecking
        /// also clears them, resets the selector to total and collapses the panel.
        /// </summary>
        private void ckOBIS_CheckedChanged(object sender, EventArgs e)
        {
            ck1.Enabled = ckOBIS.Checked;
            ck2.Enabled = ckOBIS.Checked;
            ck3.Enabled = ckOBIS.Checked;
            ck4.Enabled = ckOBIS.Checked;
            ck5.Enabled = ckOBIS.Checked;
            ck6.Enabled = ckOBIS.Checked;
            ck7.Enabled = ckOBIS.Checked;
            ck8.Enabled = ckOBIS.Checked;
            // The range selector follows attribute 2, not the header, so it stays disabled after
            // expanding until buffer is ticked.
            acsCtrl.Enabled = ck2.Checked;

            if (!ckOBIS.Checked)
            {
                ck1.Checked = false;
                // Clearing ck2 here also raises ck2_CheckedChanged, which disables acsCtrl.
                ck2.Checked = false;
                ck3.Checked = false;
                ck4.Checked = false;
                ck5.Checked = false;
                ck6.Checked = false;
                ck7.Checked = false;
                ck8.Checked = false;
                acsCtrl.rb_total.Checked = true;
                // 20 pixels leaves only the header checkbox row showing.
                this.Height = 20;
            }
            else
            {
                this.Height = 250;
            }
        }

        /// <summary>
        /// Unchecking buffer disables the selector and forces total mode, so a range picked earlier
        /// is not carried into the request.
        /// </summary>
        private void ck2_CheckedChanged(object sender, EventArgs e)
        {
            acsCtrl.Enabled = ck2.Checked;
            if (!ck2.Checked)
            {
                acsCtrl.rb_total.Checked = true;
            }
        }

        /// <summary>
        /// Reads the current UI state into a new struct on each call. The attribute flags come from
        /// the checkboxes only while the header is ticked.
        /// </summary>
        public StructClass7GetWithList getStructClass7GetWithList()
        {
            StructClass7GetWithList value = new StructClass7GetWithList();

            value.obisHex = Common.Common.OBISCode2Hex(dataItemClass.OBIS);
            value.Description = dataItemClass.Name;

            value.iCheckNum = 0;
            // Attribute values are copied only while the header is ticked. Otherwise all eight are
            // forced false, whatever the boxes show.
            if (ckOBIS.Checked)
            {
                value.bAttr1_logical_name = ck1.Checked;
                value.bAttr2_buffer = ck2.Checked;
                value.bAttr3_capture_objects = ck3.Checked;
                value.bAttr4_capture_period = ck4.Checked;
                value.bAttr5_sort_method = ck5.Checked;
                value.bAttr6_sort_object = ck6.Checked;
                value.bAttr7_entries_in_use = ck7.Checked;
                value.bAttr8_profile_entries = ck8.Checked;
            }
            else
            {
                value.bAttr1_logical_name = false;
                value.bAttr2_buffer = false;
                value.bAttr3_capture_objects = false;
                value.bAttr4_capture_period = false;
                value.bAttr5_sort_method = false;
                value.bAttr6_sort_object = false;
                value.bAttr7_entries_in_use = false;
                value.bAttr8_profile_entries = false;
            }

            // Counts the true flags. For example, with attributes 1, 2 and 7 ticked, iCheckNum is
            // 3, and it is 0 whenever the header is unticked.
            value.iCheckNum = (value.bAttr1_logical_name ? 1 : 0) 
                + (value.bAttr2_buffer ? 1 : 0) 
                + (value.bAttr3_capture_objects ? 1 : 0) 
                + (value.bAttr4_capture_period ? 1 : 0) 
                + (value.bAttr5_sort_method ? 1 : 0) 
                + (value.bAttr6_sort_object ? 1 : 0)
                + (value.bAttr7_entries_in_use ? 1 : 0)
                + (value.bAttr8_profile_entries ? 1 : 0);

            // Time-based access is set here, matching the removed by-entry tab, so the from/to
            // range is filled through GetTime.
            value.bAccessByTime = true;
            if (value.bAccessByTime)
            {
                CustomDateTime cdtFrom = new CustomDateTime();
                CustomDateTime cdtTo = new CustomDateTime();
                // The range is built even when buffer is unticked. In that case rb_total is
                // checked, so both ends hold the placeholder values.
                GetTime(ref cdtFrom, ref cdtTo);
                value.dtfrom = cdtFrom;
                value.dtto = cdtTo;
            }
            else
            {
                value.entry = GetEntry();
            }

            return value;
        }

        /// <summary>
        /// Joins the date part of each calendar picker with the time part of the matching time
        /// picker, then compares the two. A start later than the end shows a message and returns
        /// false. Equal times pass. For example, from 10:00 to 09:00 on the same day fails. With no
        /// acsCtrl it returns true.
        /// </summary>
        private bool CheckTimeValid()
        {
            if (acsCtrl != null)
            {
                DateTime dateTimeFrom = acsCtrl.fdp_from.SelectedDateTime;
                DateTime dateTimeTo = acsCtrl.fdp_to.SelectedDateTime;
                DateTime timeFrom = acsCtrl.dtp_TimeFrom.Value;
                DateTime timeTo = acsCtrl.dtp_TimeTo.Value;
                DateTime startTime = new DateTime(dateTimeFrom.Year, dateTimeFrom.Month, dateTimeFrom.Day,
                    timeFrom.Hour, timeFrom.Minute, timeFrom.Second);
                DateTime endTime = new DateTime(dateTimeTo.Year, dateTimeTo.Month, dateTimeTo.Day,
                    timeTo.Hour, timeTo.Minute, timeTo.Second);
                if (startTime.CompareTo(endTime) > 0)
                {
                    Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Starts both ends at placeholder strings ("FFFF" for year, "FF" for month, day and
        /// weekday) with times 0:0:0 and 23:59:59. It replaces them with picker values only when
        /// total mode is off. Weekday stays "FF" in every case.
        /// </summary>
        private void GetTime(ref CustomDateTime dtfrom, ref CustomDateTime dtto)
        {
            string fromyear = "FFFF";
            string frommonth = "FF";
            string fromday = "FF";
            string fromdow = "FF";
            string toyear = "FFFF";
            string tomonth = "FF";
            string today = "FF";
            string todow = "FF";
            string fromhour = "0";
            string fromminute = "0";
            string fromsecond = "0";
            string tohour = "23";
            string tominute = "59";
            string tosecond = "59";
            if (!acsCtrl.rb_total.Checked)
            {
                // When Global.calendar is 1, the picked dates are converted to Persian
                // year/month/day. Otherwise the Gregorian parts are used as they are. Values are
                // unpadded, so month 3 becomes "3".
                if (Global.calendar == 1)
                {
                    PersianDate persiandatefrom = PersianDateConverter.ToPersianDate(acsCtrl.fdp_from.SelectedDateTime);
                    fromyear = persiandatefrom.Year.ToString();
                    frommonth = persiandatefrom.Month.ToString();
                    fromday = persiandatefrom.Day.ToString();

                    PersianDate persiandateto = PersianDateConverter.ToPersianDate(acsCtrl.fdp_to.SelectedDateTime);
                    toyear = persiandateto.Year.ToString();
                    tomonth = persiandateto.Month.ToString();
                    today = persiandateto.Day.ToString();
                }
                else
                {
                    fromyear = acsCtrl.fdp_from.SelectedDateTime.Year.ToString();
                    frommonth = acsCtrl.fdp_from.SelectedDateTime.Month.ToString();
                    fromday = acsCtrl.fdp_from.SelectedDateTime.Day.ToString();
                    toyear = acsCtrl.fdp_to.SelectedDateTime.Year.ToString();
                    tomonth = acsCtrl.fdp_to.SelectedDateTime.Month.ToString();
                    today = acsCtrl.fdp_to.SelectedDateTime.Day.ToString();
                }
                // Hours, minutes and seconds come from the separate time pickers, not from the
                // date pickers.
                fromhour = acsCtrl.dtp_TimeFrom.Value.Hour.ToString();
                fromminute = acsCtrl.dtp_TimeFrom.Value.Minute.ToString();
                fromsecond = acsCtrl.dtp_TimeFrom.Value.Second.ToString();
                tohour = acsCtrl.dtp_TimeTo.Value.Hour.ToString();
                tominute = acsCtrl.dtp_TimeTo.Value.Minute.ToString();
                tosecond = acsCtrl.dtp_TimeTo.Value.Second.ToString();
            }

            dtfrom = new CustomDateTime(fromyear, frommonth, fromday, fromdow, fromhour, fromminute, fromsecond);
            dtto = new CustomDateTime(toyear, tomonth, today, todow, tohour, tominute, tosecond);
            // Only a visible and checked daylight box changes the result. Both ends then get their
            // ClockStatus passed through Global.GetClockStatus with 7 and true.
            if (acsCtrl.ck_daylightactive.Visible && acsCtrl.ck_daylightactive.Checked)
            {
                dtfrom.ClockStatus = Global.GetClockStatus(dtfrom.ClockStatus, 7, true);
                dtto.ClockStatus = Global.GetClockStatus(dtto.ClockStatus, 7, true);
            }
        }

        /// <summary>
        /// Chooses the entry fields by radio button. For all entries, entry range is "1" to "0" and
        /// the select values come from the protected fields. For latest or earliest, only the
        /// select values are set, to "1" and "0". Otherwise the entry range is the text-box text as
        /// typed, with select values "1" and "0".
        /// </summary>
        private EntryDescriptor GetEntry()
        {
            EntryDescriptor entry = new EntryDescriptor();
            if (acsCtrl.rb_allentry.Checked)
            {
                entry.From_entry = "1";
                entry.To_entry = "0";
                entry.From_select_value = From_select_value.ToString();
                entry.To_select_value = To_select_value.ToString();
            }
            else if (acsCtrl.rb_lateentry.Checked || acsCtrl.rb_earlyentry.Checked)
            {
                entry.From_select_value = "1";
                entry.To_select_value = "0";
            }
            else
            {
                entry.From_entry = acsCtrl.tb_fromentry.Text;
                entry.To_entry = acsCtrl.tb_toentry.Text;
                entry.From_select_value = "1";
                entry.To_select_value = "0";
            }
            return entry;
        }
    }
}

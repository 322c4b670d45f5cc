/*
 * Shows the capture channels of one meter profile object in a checkable list, lets the user choose
 * a date range, and turns the checked channels and range into read parameters. LoadCaptureChannel
 * fills the list from the DLMS service and stores each channel's class id and attribute index in
 * the item's Tag, and the Read handler parses that Tag back. The preset radio buttons fill the two
 * date pickers, Save writes both bounds to the "Load Profile" section of the config ini file, and
 * Stored Value reads them back. An unchecked bound becomes an all-"F" date, and for a meter whose
 * calendar is 1 the checked bounds are turned into Persian dates.
 */
using BLL;
using FarsiLibrary.Resources;
using FarsiLibrary.Utils;
using Melsazo.DLMS;
using SmartSet.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class ReadPQForm : Form
    {
        /// <summary>
        /// Supplies the capture objects and the channel descriptions; LoadCaptureChannel needs it
        /// to be non-null.
        /// </summary>
        private DLMSOperator dlmsOper = null;
        /// <summary>
        /// When null, the Read handler returns before doing anything; its calendar field decides
        /// whether dates are converted to Persian.
        /// </summary>
        private MeterClass meter = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox_DefineTime;
        private System.Windows.Forms.RadioButton rb_total;
        private System.Windows.Forms.RadioButton rb_storevalue;
        private System.Windows.Forms.RadioButton rb_today;
        private System.Windows.Forms.RadioButton rb_yesterday;
        private System.Windows.Forms.RadioButton rb_lastweek;
        private System.Windows.Forms.RadioButton rb_lastmonth;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.GroupBox groupBox_Channel;
        private System.Windows.Forms.ListView lv_channel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        private System.Windows.Forms.CheckBox ck_to;
        private System.Windows.Forms.CheckBox ck_from;

        /// <summary>
        /// The constructor only stores its arguments and does not fill the channel list, so
        /// LoadCaptureChannel has to be called afterwards.
        /// </summary>
        public ReadPQForm(DLMSOperator _dlmsOper,MeterClass _meter)
        {
            this.InitializeComponent();
            this.dlmsOper = _dlmsOper;
            this.meter = _meter;
        }

        /// <summary>
        /// Clears the list first, so calling it again replaces the items rather than adding to
        /// them; a null result from GetCaptureObjects leaves the list empty. Each Tag holds
        /// "classId;attributeIndex", so class 3 with attribute 2 gives "3;2", which btn_read_Click
        /// splits on ';'.
        /// </summary>
        public void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();
            List<CaptureObject> captureObjs = dlmsOper.GetDLMSService.GetCaptureObjects("0100630101FF");
            if (captureObjs != null)
            {
                foreach(CaptureObject o in captureObjs)
                {
                    ListViewItem l = new ListViewItem(o.OBIS);
                    l.SubItems.Add(Global.GetDescription(dlmsOper, o.OBIS,o.ClassId));
                    l.Tag = o.ClassId+";"+o.AttributeIndex;
                    lv_channel.Items.Add(l);
                }
            }
        }
        /// <summary>
        /// A Global.calendar of 0 clears the custom culture and localizer so the pickers use the
        /// default calendar; any other value selects fa-IR with the Farsi localizer. The pickers
        /// then cover the past week, for example from the 3rd to the 10th when today is the 10th.
        /// </summary>
        private void SetCalendar()
        {
            if (Global.calendar == 0)
            {
                FALocalizeManager.CustomCulture = null;
                FALocalizeManager.CustomLocalizer = null;
            }
            else
            {
                FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("fa-IR");
                FALocalizeManager.CustomLocalizer = new FarsiLibrary.Resources.FALocalizer();
            }

            fdp_to.SelectedDateTime = DateTime.Now;
            fdp_from.SelectedDateTime = DateTime.Now.AddDays(-7);
        }
        /// <summary>
        /// Both bounds are saved with DateTime.ToString in the current culture, and
        /// rb_storevalue_Click parses them back with Convert.ToDateTime, so saving and loading must
        /// use the same culture.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            string start = fdp_from.SelectedDateTime.ToString();
            SaveTimeNode("Load Profile", "StartTime", start);
            start = fdp_to.SelectedDateTime.ToString();
            SaveTimeNode("Load Profile", "EndTime", start);
        }
        /// <summary>
        /// Writes one value v under key s of section sect, opening the config ini file on every
        /// call.
        /// </summary>
        public void SaveTimeNode(string sect,string s, string v)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString(sect, s, v);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// k counts the days since Sunday, so the range runs from Sunday to Saturday of the week
        /// before this one: on Wednesday the 17th, k is 3, the start is the 7th and the end is the
        /// 13th.
        /// </summary>
        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            int k = (int)DateTime.Today.DayOfWeek;
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-7 + (-1)*k));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(6));
        }

        /// <summary>
        /// The range covers the whole previous calendar month: on 15 March it runs from 1 February
        /// to 1 March minus one day. AddMonths moves January back into December of the year before.
        /// </summary>
        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            DateTime d = DateTime.Today.AddMonths(-1);
            DateTime startDate = new DateTime(d.Year,d.Month,1,0,0,0);
            Global.SetCalendarTime(fdp_from, startDate);
            Global.SetCalendarTime(fdp_to, startDate.AddMonths(1).AddDays(-1));
        }

        /// <summary>
        /// A missing key falls back to "2010-1-1"; a stored text that Convert.ToDateTime cannot
        /// parse throws, and nothing here catches it.
        /// </summary>
        private void rb_storevalue_Click(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DateTime start = Convert.ToDateTime(ini.ReadString("Load Profile", "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from,start);
                start = Convert.ToDateTime(ini.ReadString("Load Profile", "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, start);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Sets the start first, because the end is copied from it, which makes a one-day range.
        /// </summary>
        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
        }

        /// <summary>
        /// Same single-day pattern as yesterday: the end is copied from the start once the start
        /// has been set.
        /// </summary>
        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to,fdp_from.SelectedDateTime);
        }

        /// <summary>
        /// Disabling a picker also makes the Read handler send that bound as an all-"F" date.
        /// </summary>
        private void ck_from_CheckedChanged(object sender, EventArgs e)
        {
            fdp_from.Enabled = ck_from.Checked;
        }

        private void ck_to_CheckedChanged(object sender, EventArgs e)
        {
            fdp_to.Enabled = ck_to.Checked;
        }

        /// <summary>
        /// Only checked items are collected. Each Tag is split back into its class id and attribute
        /// index; a malformed Tag makes Convert.ToUInt16 throw, and an attribute index above 127
        /// overflows Convert.ToSByte. DataIndex is always 0.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if(meter == null)
                return;

            List<CaptureObject> lstCapture = new List<CaptureObject>();
            for (int i = 0; i < lv_channel.Items.Count;i++ )
            {
                if (lv_channel.Items[i].Checked)
                {
                    ListViewItem l = lv_channel.Items[i];
                    string[] tags = Convert.ToString(l.Tag).Split(new char[] { ';' });
                    int classId = Convert.ToUInt16(tags[0]);
                    int attrIndex = Convert.ToUInt16(tags[1]);
                    CaptureObject cap = default(CaptureObject);
                    cap.ClassId = Convert.ToUInt16(classId);
                    cap.OBIS = l.Text;
                    cap.AttributeIndex = Convert.ToSByte(attrIndex);
                    cap.DataIndex = 0;
                    lstCapture.Add(cap);
                }
            }

            // With no channel checked, no dates are built.
            if(lstCapture.Count>0)
            {
                // Unchecked bounds keep "FFFF" and "FF". Checked bounds use plain decimal text
                // without padding, so 5 March 2024 gives "2024", "3", "5"; hour and smaller fields
                // are always "0".
                string yyyyStart = "FFFF";//开始年月日
                string mmStart = "FF";
                string ddStart = "FF";
                if (ck_from.Checked)
                {
                    yyyyStart = fdp_from.SelectedDateTime.Year.ToString();
                    mmStart = fdp_from.SelectedDateTime.Month.ToString();
                    ddStart = fdp_from.SelectedDateTime.Day.ToString();
                }

                string yyyyEnd = "FFFF";//结束年月日
                string mmEnd = "FF";
                string ddEnd = "FF";
                if (ck_to.Checked)
                {
                    yyyyEnd = fdp_to.SelectedDateTime.Year.ToString();
                    mmEnd = fdp_to.SelectedDateTime.Month.ToString();
                    ddEnd = fdp_to.SelectedDateTime.Day.ToString();
                }

                CustomDateTime cdtStart = new CustomDateTime(yyyyStart, mmStart,ddStart,"0", "0", "0", "0");
                CustomDateTime cdtEnd = new CustomDateTime(yyyyEnd, mmEnd,ddEnd,"0", "0", "0", "0");

                // For a meter that keeps Persian dates, the year, month and day of each checked
                // bound are replaced with the Persian date of its picker.
                if (meter.calendar == 1)
                {
                    if (ck_from.Checked)
                    {
                        PersianDate pcStart = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                        cdtStart.Year = pcStart.Year.ToString();
                        cdtStart.Month = pcStart.Month.ToString();
                        cdtStart.Dayofmonth = pcStart.Day.ToString();
                    }
                    if (ck_to.Checked)
                    {
                        PersianDate pcEnd = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                        cdtEnd.Year = pcEnd.Year.ToString();
                        cdtEnd.Month = pcEnd.Month.ToString();
                        cdtEnd.Dayofmonth = pcEnd.Day.ToString();
                    }
                }
            }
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
        /// Both checkboxes start checked, so both bounds are active by default. They are wired
        /// through Click rather than CheckedChanged, btn_Set runs btn_read_Click, and rb_total has
        /// no handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox_DefineTime = new System.Windows.Forms.GroupBox();
            this.ck_to = new System.Windows.Forms.CheckBox();
            this.ck_from = new System.Windows.Forms.CheckBox();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.rb_total = new System.Windows.Forms.RadioButton();
            this.rb_storevalue = new System.Windows.Forms.RadioButton();
            this.rb_today = new System.Windows.Forms.RadioButton();
            this.rb_yesterday = new System.Windows.Forms.RadioButton();
            this.rb_lastweek = new System.Windows.Forms.RadioButton();
            this.rb_lastmonth = new System.Windows.Forms.RadioButton();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox_Channel = new System.Windows.Forms.GroupBox();
            this.lv_channel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox_DefineTime.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 520);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 46);
            this.panel1.TabIndex = 6;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(510, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 6;
            this.btn_Set.Text = "Read";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 520);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox_DefineTime);
            this.tabPage1.Controls.Add(this.groupBox_Channel);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(624, 492);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Read power quality load profile";
            // 
            // groupBox_DefineTime
            // 
            this.groupBox_DefineTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox_DefineTime.Controls.Add(this.ck_to);
            this.groupBox_DefineTime.Controls.Add(this.ck_from);
            this.groupBox_DefineTime.Controls.Add(this.fdp_to);
            this.groupBox_DefineTime.Controls.Add(this.fdp_from);
            this.groupBox_DefineTime.Controls.Add(this.rb_total);
            this.groupBox_DefineTime.Controls.Add(this.rb_storevalue);
            this.groupBox_DefineTime.Controls.Add(this.rb_today);
            this.groupBox_DefineTime.Controls.Add(this.rb_yesterday);
            this.groupBox_DefineTime.Controls.Add(this.rb_lastweek);
            this.groupBox_DefineTime.Controls.Add(this.rb_lastmonth);
            this.groupBox_DefineTime.Controls.Add(this.btn_Save);
            this.groupBox_DefineTime.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DefineTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox_DefineTime.Location = new System.Drawing.Point(33, 221);
            this.groupBox_DefineTime.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_DefineTime.Name = "groupBox_DefineTime";
            this.groupBox_DefineTime.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_DefineTime.Size = new System.Drawing.Size(563, 226);
            this.groupBox_DefineTime.TabIndex = 4;
            this.groupBox_DefineTime.TabStop = false;
            this.groupBox_DefineTime.Text = "Time definitions";
            // 
            // ck_to
            // 
            this.ck_to.AutoSize = true;
            this.ck_to.Checked = true;
            this.ck_to.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_to.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_to.Location = new System.Drawing.Point(68, 85);
            this.ck_to.Name = "ck_to";
            this.ck_to.Size = new System.Drawing.Size(46, 21);
            this.ck_to.TabIndex = 28;
            this.ck_to.Text = "To:";
            this.ck_to.UseVisualStyleBackColor = true;
            this.ck_to.Click += new System.EventHandler(this.ck_to_CheckedChanged);
            // 
            // ck_from
            // 
            this.ck_from.AutoSize = true;
            this.ck_from.Checked = true;
            this.ck_from.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_from.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_from.Location = new System.Drawing.Point(68, 37);
            this.ck_from.Name = "ck_from";
            this.ck_from.Size = new System.Drawing.Size(61, 21);
            this.ck_from.TabIndex = 27;
            this.ck_from.Text = "From:";
            this.ck_from.UseVisualStyleBackColor = true;
            this.ck_from.Click += new System.EventHandler(this.ck_from_CheckedChanged);
            // 
            // fdp_to
            // 
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(130, 85);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.Size = new System.Drawing.Size(188, 20);
            this.fdp_to.TabIndex = 26;
            this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // fdp_from
            // 
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(130, 37);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.Size = new System.Drawing.Size(188, 20);
            this.fdp_from.TabIndex = 25;
            this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(347, 179);
            this.rb_total.Name = "rb_total";
            this.rb_total.Size = new System.Drawing.Size(95, 24);
            this.rb_total.TabIndex = 20;
            this.rb_total.TabStop = true;
            this.rb_total.Text = "Total";
            this.rb_total.UseVisualStyleBackColor = true;
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(347, 139);
            this.rb_storevalue.Name = "rb_storevalue";
            this.rb_storevalue.Size = new System.Drawing.Size(105, 24);
            this.rb_storevalue.TabIndex = 19;
            this.rb_storevalue.TabStop = true;
            this.rb_storevalue.Text = "Stored Value";
            this.rb_storevalue.UseVisualStyleBackColor = true;
            this.rb_storevalue.Click += new System.EventHandler(this.rb_storevalue_Click);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(209, 179);
            this.rb_today.Name = "rb_today";
            this.rb_today.Size = new System.Drawing.Size(95, 24);
            this.rb_today.TabIndex = 18;
            this.rb_today.TabStop = true;
            this.rb_today.Text = "Today";
            this.rb_today.UseVisualStyleBackColor = true;
            this.rb_today.Click += new System.EventHandler(this.rb_today_Click);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(71, 179);
            this.rb_yesterday.Name = "rb_yesterday";
            this.rb_yesterday.Size = new System.Drawing.Size(95, 24);
            this.rb_yesterday.TabIndex = 17;
            this.rb_yesterday.TabStop = true;
            this.rb_yesterday.Text = "Yesterday";
            this.rb_yesterday.UseVisualStyleBackColor = true;
            this.rb_yesterday.Click += new System.EventHandler(this.rb_yesterday_Click);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(209, 139);
            this.rb_lastweek.Name = "rb_lastweek";
            this.rb_lastweek.Size = new System.Drawing.Size(95, 24);
            this.rb_lastweek.TabIndex = 16;
            this.rb_lastweek.TabStop = true;
            this.rb_lastweek.Text = "Last Week";
            this.rb_lastweek.UseVisualStyleBackColor = true;
            this.rb_lastweek.Click += new System.EventHandler(this.rb_lastweek_Click);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(71, 139);
            this.rb_lastmonth.Name = "rb_lastmonth";
            this.rb_lastmonth.Size = new System.Drawing.Size(95, 24);
            this.rb_lastmonth.TabIndex = 15;
            this.rb_lastmonth.TabStop = true;
            this.rb_lastmonth.Text = "Last Month";
            this.rb_lastmonth.UseVisualStyleBackColor = true;
            this.rb_lastmonth.Click += new System.EventHandler(this.rb_lastmonth_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.Black;
            this.btn_Save.Location = new System.Drawing.Point(327, 79);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(96, 28);
            this.btn_Save.TabIndex = 12;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // groupBox_Channel
            // 
            this.groupBox_Channel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox_Channel.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Channel.Controls.Add(this.lv_channel);
            this.groupBox_Channel.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Channel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox_Channel.Location = new System.Drawing.Point(33, 25);
            this.groupBox_Channel.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Name = "groupBox_Channel";
            this.groupBox_Channel.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Size = new System.Drawing.Size(563, 185);
            this.groupBox_Channel.TabIndex = 3;
            this.groupBox_Channel.TabStop = false;
            this.groupBox_Channel.Text = "Channel";
            // 
            // lv_channel
            // 
            this.lv_channel.CheckBoxes = true;
            this.lv_channel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_channel.GridLines = true;
            this.lv_channel.Location = new System.Drawing.Point(4, 22);
            this.lv_channel.Name = "lv_channel";
            this.lv_channel.Size = new System.Drawing.Size(555, 159);
            this.lv_channel.TabIndex = 0;
            this.lv_channel.UseCompatibleStateImageBehavior = false;
            this.lv_channel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "OBIS";
            this.columnHeader1.Width = 219;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 323;
            // 
            // ReadPQForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 566);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReadPQForm";
            this.Text = "ReadPQForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox_DefineTime.ResumeLayout(false);
            this.groupBox_DefineTime.PerformLayout();
            this.groupBox_Channel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

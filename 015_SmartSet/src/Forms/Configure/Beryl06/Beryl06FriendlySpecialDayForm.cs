/*
 * Reads and edits a list of special-day date patterns and a valid/invalid flag, displaying them in
 * a list view and writing them back through the data object's Read and Set calls with the DLMS
 * operator. Read loads myClass, then FillHolidayView renders its list. New and Delete change both
 * myClass.lstSpecialDay and the view, which share the same CustomDate objects through each row's
 * Tag. Set rebuilds the list from the view's rows before writing, so the rows on screen decide
 * what is sent. Read, Set, New and Delete use the operator and data object that only the
 * two-argument constructor supplies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure.Beryl06
{
    public class Beryl06FriendlySpecialDayForm : BasicForm
    {
        #region Fields

        /// <summary>
        /// Dll主调用函数类 dll通讯
        /// </summary>
        private BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Holds bFlag and lstSpecialDay. Read fills them from the meter, and Set sends them; the
        /// list view rows refer to the same CustomDate instances.
        /// </summary>
        private Beryl06FriendlySpecialDayClass myClass;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        public Panel panel1;
        public Button btn_exit;
        public Button btn_read;
        public Button btn_Set;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        protected ListView lv_holiday;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader10;
        private Usercontrol.CustomDatePicker cdp_holiday;
        private Panel panel2;
        protected Button btn_del;
        protected Button btn_new;
        private RadioButton rbFlag1Invalid;
        private RadioButton rbFlag0Valid;
        private Label label2;

        #endregion

        #region Create

        public Beryl06FriendlySpecialDayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitShow clears the designer's sample row and both radio buttons, so nothing shows until
        /// Read succeeds.
        /// </summary>
        public Beryl06FriendlySpecialDayForm(BLL.DLMSOperator DlmsOper, Beryl06FriendlySpecialDayClass _class)
        {
            InitializeComponent();
            this.dlmsOper = DlmsOper;
            this.myClass = _class;
            this.InitShow();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Rebuilds the whole view from the given list and numbers rows from 1. A null list leaves
        /// the view empty.
        /// </summary>
        private void FillHolidayView(List<CustomDate> _specialDays)
        {
            this.lv_holiday.Items.Clear();
            if (_specialDays != null)
            {
                foreach (CustomDate item in _specialDays)
                {
                    ListViewItem lv = new ListViewItem();
                    lv.Tag = item;
                    // Count is taken before Add, so the first item gets index 1, the second 2, and
                    // so on.
                    this.FillHolidayItem(this.lv_holiday.Items.Count + 1, lv);
                    this.lv_holiday.Items.Add(lv);
                }
            }
        }

        /// <summary>
        /// Renders one row from the CustomDate in its Tag, turning wildcard codes into readable
        /// text; a row with no Tag is left unchanged. The comparisons run after ToUpper, so year
        /// "ffff" shows " * ". Day "FE" shows "last", "FD" shows "2nd last" and "FF" shows " * ".
        /// Any other value appears exactly as stored.
        /// </summary>
        private void FillHolidayItem(int index, ListViewItem item)
        {
            if (item.Tag == null) return;
            CustomDate holiday = (CustomDate)item.Tag;

            // Clearing first makes a second call on the same item replace its columns instead of
            // appending more.
            item.SubItems.Clear();
            item.Text = index.ToString();
            string strYear = holiday.Year;
            if (strYear.ToUpper().CompareTo("FFFF") == 0)
            {
                strYear = " * ";
            }
            item.SubItems.Add(strYear);
            string strMonth = holiday.Month;
            if (strMonth.ToUpper().CompareTo("FF") == 0)
            {
                strMonth = " * ";
            }
            item.SubItems.Add(strMonth);
            string strDayOfMonth = holiday.DayofMonth;
            if (strDayOfMonth.ToUpper().CompareTo("FF") == 0)
            {
                strDayOfMonth = " * ";
            }
            else if (strDayOfMonth.ToUpper().CompareTo("FD") == 0)
            {
                strDayOfMonth = "2nd last";
            }
            else if (strDayOfMonth.ToUpper().CompareTo("FE") == 0)
            {
                strDayOfMonth = "last";
            }
            item.SubItems.Add(strDayOfMonth);
            string strDayOfWeek = holiday.DayofWeek;
            if (strDayOfWeek.ToUpper().CompareTo("FF") == 0)
            {
                strDayOfWeek = " * ";
            }
            item.SubItems.Add(strDayOfWeek);
        }

        private void InitShow()
        {
            rbFlag0Valid.Checked = false;
            rbFlag1Invalid.Checked = false;
            lv_holiday.Items.Clear();
        }

        #endregion

        #region Event

        /// <summary>
        /// Global.Start and Global.End bracket the read, and End sits in finally so it runs even
        /// when Read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The flag and list are cleared before reading, so a failed read shows an empty
                // form rather than stale values.
                this.rbFlag0Valid.Checked = false;
                this.rbFlag1Invalid.Checked = false;
                this.lv_holiday.Items.Clear();

                if (this.myClass.Read(this.dlmsOper))
                {
                    // bFlag true selects "1:InValid" and false selects "0:Valid"; only a
                    // successful read sets either button.
                    this.rbFlag0Valid.Checked = !this.myClass.bFlag;
                    this.rbFlag1Invalid.Checked = this.myClass.bFlag;
                    this.FillHolidayView(this.myClass.lstSpecialDay);
                    this.ShowStatusText("Read friendly special days " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText("Read friendly special days " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Read friendly special days " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Copies the picker's year, month, day-of-month and day-of-week into a new CustomDate. It
        /// is added to myClass and also stored as the new row's Tag, so Delete can later remove it
        /// from both by reference. Duplicates are not checked.
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        { 
            CustomDate _date = new CustomDate();

            Usercontrol.CustDateTime time = this.cdp_holiday.date;

            _date.Year = time.year;
            _date.Month = time.month;
            _date.DayofMonth = time.dayofmonth;
            _date.DayofWeek = time.dayofweek;

            this.myClass.AddHoliday(_date);

            ListViewItem lv = new ListViewItem();
            lv.Tag = _date;
            this.FillHolidayItem(this.lv_holiday.Items.Count + 1, lv);
            this.lv_holiday.Items.Add(lv);

            this.ShowStatusText("Add friendly special day to list " + Const.S_Succ);
        }

        /// <summary>
        /// Each selected row's CustomDate is removed from myClass.lstSpecialDay by reference, and
        /// the row is removed from the view.
        /// </summary>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (this.lv_holiday.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lv_holiday.SelectedItems)
                {
                    this.myClass.lstSpecialDay.Remove((CustomDate)item.Tag);
                    this.lv_holiday.Items.Remove(item);
                }
                this.ShowStatusText("Delete friendly special day from list " + Const.S_Succ);
            }
            // Rebuilding renumbers the rows: after deleting row 2 of 3, the remaining rows 1 and 3
            // become 1 and 2. An emptied view needs no rebuild.
            if (this.lv_holiday.Items.Count > 0)
            {
                this.lv_holiday.Items.Clear();
                this.FillHolidayView(this.myClass.lstSpecialDay);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // If neither radio button is checked, the flag sent is false, the same as
                // "0:Valid".
                this.myClass.bFlag = this.rbFlag1Invalid.Checked;

                // The list is discarded and then filled by passing each row's Tag to AddHoliday in
                // display order, so the rows on screen are what Set writes.
                this.myClass.lstSpecialDay = null;
                if (this.lv_holiday.Items != null && this.lv_holiday.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lv_holiday.Items)
                    {
                        this.myClass.AddHoliday((CustomDate)item.Tag);
                    }
                }

                ///...下载
                if (this.myClass.Set(this.dlmsOper))
                {
                    this.ShowStatusText("Set friendly special day " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    this.ShowStatusText("Set friendly special day " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText("Set friendly special day " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Closing is left to whatever handler is attached to onDelagateClose; with none attached,
        /// Exit does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        private void lv_holiday_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while at least one row is selected; the designer starts it
            // disabled.
            if (this.lv_holiday.SelectedIndices.Count > 0)
            {
                this.btn_del.Enabled = true;
            }
            else
            {
                this.btn_del.Enabled = false;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal, not from the finalizer
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem(new string[] {
            "1",
            "1 / 1 / 2010",
            "holiday",
            "X New year day"}, -1);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lv_holiday = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_new = new System.Windows.Forms.Button();
            this.cdp_holiday = new Usercontrol.CustomDatePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbFlag1Invalid = new System.Windows.Forms.RadioButton();
            this.rbFlag0Valid = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 485);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Friendly Special Days";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lv_holiday);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 60);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(636, 422);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Special Day List";
            // 
            // lv_holiday
            // 
            this.lv_holiday.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader8,
            this.columnHeader10});
            this.lv_holiday.Dock = DockStyle.Fill;
            this.lv_holiday.FullRowSelect = true;
            this.lv_holiday.GridLines = true;
            this.lv_holiday.HideSelection = false;
            this.lv_holiday.Items.AddRange(new ListViewItem[] {
            listViewItem1});
            this.lv_holiday.Location = new System.Drawing.Point(3, 18);
            this.lv_holiday.Name = "lv_holiday";
            this.lv_holiday.Size = new System.Drawing.Size(630, 338);
            this.lv_holiday.TabIndex = 19;
            this.lv_holiday.UseCompatibleStateImageBehavior = false;
            this.lv_holiday.View = System.Windows.Forms.View.Details;
            this.lv_holiday.SelectedIndexChanged += new EventHandler(this.lv_holiday_SelectedIndexChanged);
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Index";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Year";
            this.columnHeader9.Width = 86;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Month";
            this.columnHeader11.Width = 105;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Day";
            this.columnHeader8.Width = 105;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Week";
            this.columnHeader10.Width = 100;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btn_del);
            this.groupBox4.Controls.Add(this.btn_new);
            this.groupBox4.Controls.Add(this.cdp_holiday);
            this.groupBox4.Dock = DockStyle.Bottom;
            this.groupBox4.Location = new System.Drawing.Point(3, 356);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(630, 63);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            // 
            // btn_del
            // 
            this.btn_del.Anchor = AnchorStyles.None;
            this.btn_del.Enabled = false;
            this.btn_del.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_del.Location = new System.Drawing.Point(418, 23);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(70, 31);
            this.btn_del.TabIndex = 116;
            this.btn_del.Text = "Delete";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new EventHandler(this.btn_del_Click);
            // 
            // btn_new
            // 
            this.btn_new.Anchor = AnchorStyles.None;
            this.btn_new.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_new.Location = new System.Drawing.Point(340, 23);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(70, 31);
            this.btn_new.TabIndex = 117;
            this.btn_new.Text = "New";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new EventHandler(this.btn_new_Click);
            // 
            // cdp_holiday
            // 
            this.cdp_holiday.DayWildCard = true;
            this.cdp_holiday.HourWildCard = true;
            this.cdp_holiday.ispersion = false;
            this.cdp_holiday.Location = new System.Drawing.Point(6, 12);
            this.cdp_holiday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cdp_holiday.MaxDay = ((byte)(31));
            this.cdp_holiday.MinWildCard = true;
            this.cdp_holiday.Name = "cdp_holiday";
            this.cdp_holiday.ShowDay = true;
            this.cdp_holiday.ShowMonth = true;
            this.cdp_holiday.ShowTime = false;
            this.cdp_holiday.ShowWeek = true;
            this.cdp_holiday.ShowYear = true;
            this.cdp_holiday.Size = new System.Drawing.Size(288, 46);
            this.cdp_holiday.TabIndex = 114;
            this.cdp_holiday.YearNumber = 150;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbFlag1Invalid);
            this.panel2.Controls.Add(this.rbFlag0Valid);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 42);
            this.panel2.TabIndex = 17;
            // 
            // rbFlag1Invalid
            // 
            this.rbFlag1Invalid.AutoSize = true;
            this.rbFlag1Invalid.Location = new System.Drawing.Point(179, 12);
            this.rbFlag1Invalid.Name = "rbFlag1Invalid";
            this.rbFlag1Invalid.Size = new System.Drawing.Size(75, 20);
            this.rbFlag1Invalid.TabIndex = 16;
            this.rbFlag1Invalid.TabStop = true;
            this.rbFlag1Invalid.Text = "1:InValid";
            this.rbFlag1Invalid.UseVisualStyleBackColor = true;
            // 
            // rbFlag0Valid
            // 
            this.rbFlag0Valid.AutoSize = true;
            this.rbFlag0Valid.Location = new System.Drawing.Point(107, 12);
            this.rbFlag0Valid.Name = "rbFlag0Valid";
            this.rbFlag0Valid.Size = new System.Drawing.Size(65, 20);
            this.rbFlag0Valid.TabIndex = 15;
            this.rbFlag0Valid.TabStop = true;
            this.rbFlag0Valid.Text = "0:Valid";
            this.rbFlag0Valid.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "Invalid Flag:";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 7;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(272, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // Beryl06FriendlySpecialDayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "Beryl06FriendlySpecialDayForm";
            this.Text = "Beryl06FriendlySpecialDayForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using Usercontrol;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The special days table editor (class 11): Read shows the table, Set writes it whole, and
    /// an entry (index, date, day ID) is inserted, changed or deleted in the meter on its own.
    /// Load reads a table saved to a file. bCheckHolidayHasExist rejects an entry whose date the
    /// table already holds. A model with an activation time hooks Read/SetActivePassiveTariffTime.
    /// </summary>
    public class HolidayForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected Holiday holiday;
        protected bool bCheckHolidayHasExist;
        protected bool bEditHoliday;

        protected GroupBox gb_holidaylist = new GroupBox();
        protected ListView lv_holiday = new ListView();
        protected Panel pnl_holiday = new Panel();
        protected GroupBox groupBox4 = new GroupBox();
        protected GroupBox groupBox18 = new GroupBox();
        protected Label label1 = new Label();
        protected Label label11 = new Label();
        protected TextBox tb_Index = new TextBox();
        protected TextBox tb_day = new TextBox();
        protected ComboBox cb_day = new ComboBox();
        protected CustomDatePicker cdp_holiday = new CustomDatePicker();
        protected Button btn_readholiday = new Button();
        protected Button btn_setholiday = new Button();
        protected Button btn_loadholiday = new Button();
        protected Button btn_newtometer = new Button();
        protected Button btn_accepttometer = new Button();
        protected Button btn_delfrommeter = new Button();

        public HolidayForm()
        {
            InitControls();
        }

        public HolidayForm(DLMSOperator dlmsoper, Holiday holidayclass, bool _bCheckHolidayHasExist)
            : this()
        {
            dlmsOper = dlmsoper;
            holiday = holidayclass;
            bCheckHolidayHasExist = _bCheckHolidayHasExist;
            FillHolidayView();
        }

        private void InitControls()
        {
            Text = "Holiday";
            ClientSize = new Size(660, 520);
            lv_holiday.View = View.Details;
            lv_holiday.FullRowSelect = true;
            lv_holiday.HideSelection = false;
            lv_holiday.MultiSelect = false;
            lv_holiday.Dock = DockStyle.Fill;
            foreach (string c in new[] { "Index", "Day ID", "Year", "Month", "Day" })
                lv_holiday.Columns.Add(c, 90);
            lv_holiday.SelectedIndexChanged += lv_holiday_SelectedIndexChanged;
            gb_holidaylist.Text = "Holidays";
            gb_holidaylist.Dock = DockStyle.Fill;
            gb_holidaylist.Controls.Add(lv_holiday);

            label1.Text = "Index";
            label1.AutoSize = true;
            label1.Location = new Point(10, 22);
            tb_Index.Location = new Point(130, 18);
            label11.Text = "Day ID";
            label11.AutoSize = true;
            label11.Location = new Point(10, 52);
            tb_day.Location = new Point(130, 48);
            cdp_holiday.Location = new Point(260, 18);
            groupBox18.Text = "Entry";
            groupBox18.Dock = DockStyle.Fill;
            groupBox18.Controls.AddRange(new Control[] { label1, tb_Index, label11, tb_day, cdp_holiday });

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            AddButton(buttons, btn_readholiday, "Read", btn_readholiday_Click);
            AddButton(buttons, btn_setholiday, "Set", btn_setholiday_Click);
            AddButton(buttons, btn_newtometer, "Insert", btn_newtometer_Click);
            AddButton(buttons, btn_accepttometer, "Modify", btn_accepttometer_Click);
            AddButton(buttons, btn_delfrommeter, "Delete", btn_delfrommeter_Click);
            AddButton(buttons, btn_loadholiday, "Load", btn_loadholiday_Click);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Controls.Add(groupBox18);
            groupBox4.Controls.Add(buttons);

            pnl_holiday.Dock = DockStyle.Bottom;
            pnl_holiday.Height = 150;
            pnl_holiday.Controls.Add(groupBox4);
            Controls.Add(gb_holidaylist);
            Controls.Add(pnl_holiday);
            btn_accepttometer.Enabled = btn_delfrommeter.Enabled = false;
        }

        private static void AddButton(FlowLayoutPanel row, Button b, string text, EventHandler click)
        {
            b.Text = text;
            b.AutoSize = true;
            b.Click += click;
            row.Controls.Add(b);
        }

        /// <summary>The plain special days table has no activation time: nothing to read or write.</summary>
        protected virtual bool ReadActivePassiveTariffTime()
        {
            return true;
        }

        protected virtual bool SetActivePassiveTariffTime()
        {
            return true;
        }

        protected void FillHolidayView()
        {
            lv_holiday.Items.Clear();
            if (holiday == null || holiday.spec_day_entry == null) return;
            foreach (SpecialDay day in holiday.spec_day_entry)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = day;
                FillHolidayItem(item);
                lv_holiday.Items.Add(item);
            }
        }

        /// <summary>Index, day ID, year, month and day of a holiday; a wildcard (FF/FFFF) shows as " * ".</summary>
        protected void FillHolidayItem(ListViewItem item)
        {
            if (item.Tag == null) return;
            SpecialDay day = (SpecialDay)item.Tag;
            item.SubItems.Clear();
            item.Text = day.Index.ToString();
            item.SubItems.Add(day.DayId.ToString());
            item.SubItems.Add(day.Year.ToUpper() == "FFFF" ? " * " : day.Year);
            item.SubItems.Add(day.Month.ToUpper() == "FF" ? " * " : day.Month);
            item.SubItems.Add(day.DayOfMonth.ToUpper() == "FF" ? " * " : day.DayOfMonth);
        }

        private void lv_holiday_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool selected = lv_holiday.SelectedItems.Count > 0;
            btn_accepttometer.Enabled = btn_delfrommeter.Enabled = selected;
            if (!selected || lv_holiday.SelectedItems[0].Tag == null) return;
            SpecialDay sd = (SpecialDay)lv_holiday.SelectedItems[0].Tag;
            tb_Index.Text = sd.Index.ToString();
            tb_day.Text = sd.DayId.ToString();
            CustDateTime cd = new CustDateTime();
            cd.year = sd.Year;
            cd.month = sd.Month;
            cd.dayofmonth = sd.DayOfMonth;
            cd.dayofweek = sd.DayOfWeek;
            cdp_holiday.date = cd;
        }

        /// <summary>The entry on screen: index, the picker's date and the day ID.</summary>
        protected SpecialDay EntryOnScreen()
        {
            CustDateTime d = cdp_holiday.date;
            return new SpecialDay(Convert.ToUInt16(tb_Index.Text.Trim()), d.year, d.month, d.dayofmonth, d.dayofweek, Convert.ToByte(tb_day.Text.Trim()));
        }

        private void Run(Button button, Func<bool> action, string what)
        {
            Global.Start(button, this);
            try
            {
                if (holiday == null) return;
                if (action())
                {
                    FillHolidayView();
                    ShowStatusText(what + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void btn_readholiday_Click(object sender, EventArgs e)
        {
            Run((Button)sender, () => holiday.GetHoliday(dlmsOper) && ReadActivePassiveTariffTime(), btn_readholiday.Text);
        }

        private void btn_setholiday_Click(object sender, EventArgs e)
        {
            Run((Button)sender, () => holiday.SetHoliday(dlmsOper) && SetActivePassiveTariffTime(), btn_setholiday.Text);
        }

        private void btn_newtometer_Click(object sender, EventArgs e)
        {
            Run((Button)sender, () =>
            {
                SpecialDay sd = EntryOnScreen();
                if (bCheckHolidayHasExist && holiday.IndexofHolidays(sd) > -1)
                {
                    ShowStatusText(Const.S_HolidayExist, en_state.en_error);
                    return false;
                }
                return holiday.AddHoliday(sd, dlmsOper);
            }, btn_newtometer.Text);
        }

        private void btn_accepttometer_Click(object sender, EventArgs e)
        {
            if (lv_holiday.SelectedItems.Count == 0) return;
            SpecialDay old = (SpecialDay)lv_holiday.SelectedItems[0].Tag;
            Run((Button)sender, () => holiday.SetHolidayItem(holiday.IndexofHolidays(old), EntryOnScreen(), dlmsOper), btn_accepttometer.Text);
        }

        private void btn_delfrommeter_Click(object sender, EventArgs e)
        {
            if (lv_holiday.SelectedItems.Count == 0) return;
            SpecialDay old = (SpecialDay)lv_holiday.SelectedItems[0].Tag;
            Run((Button)sender, () => holiday.RemoveHoliday(old, dlmsOper), btn_delfrommeter.Text);
        }

        private void btn_loadholiday_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "XML files (*.xml)|*.xml";
            if (dialog.ShowDialog() != DialogResult.OK) return;
            Run((Button)sender, () => holiday.ImportXML(dialog.FileName), btn_loadholiday.Text);
        }
    }
}

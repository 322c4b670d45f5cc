using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The day profile dialog of the tariff editor: one row per switching time, with the script
    /// (logical name) and selector it runs; the number of switching times picks how many rows
    /// count. OK rebuilds dayprofile.Schedule from the rows.
    /// </summary>
    public class DayTariffForm : SmartSet.Common.Forms.BasicForm
    {
        public DayProfile dayprofile;
        protected List<DayProfile> dayList;
        protected string calendarObis = "";
        protected int tariffNumber;
        protected Panel pnl_tariff = new Panel();
        protected ComboBox cb_todnum = new ComboBox();
        protected Button btn_OK = new Button();
        protected Button btn_Cancel = new Button();
        private ListView ownerList;
        private ListViewItem ownerItem;

        public DayTariffForm()
        {
            InitControls();
        }

        public DayTariffForm(List<DayProfile> daylist, DayProfile _dayprofile, string obis)
            : this()
        {
            dayList = daylist;
            dayprofile = _dayprofile;
            calendarObis = obis;
            FillInterface();
            FillRows();
        }

        public DayTariffForm(List<DayProfile> daylist, DayProfile _dayprofile, int ntariffs, string obis)
            : this(daylist, _dayprofile, obis)
        {
            tariffNumber = ntariffs;
        }

        /// <summary>Edits the day profile held in the Tag of a row of the given list.</summary>
        public DayTariffForm(ListView listview, ListViewItem item)
            : this()
        {
            ownerList = listview;
            ownerItem = item;
            if (item != null && item.Tag is DayProfile)
                dayprofile = (DayProfile)item.Tag;
            FillInterface();
            FillRows();
        }

        /// <summary>
        /// The number of switching times on top, one row per switching time below it (row N is the
        /// panel pnl_TODN in pnl_tariff), OK and Cancel at the bottom.
        /// </summary>
        private void InitControls()
        {
            Text = "Day profile";
            Size = new Size(420, 420);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.Add(new Label { Text = "Switching times", Location = new Point(8, 8), AutoSize = true });
            cb_todnum.Name = "cb_todnum";
            cb_todnum.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_todnum.Location = new Point(120, 5);
            cb_todnum.Width = 60;
            cb_todnum.SelectedIndexChanged += (s, e) => SetRowsVisible(cb_todnum.SelectedIndex + 1);
            top.Controls.Add(cb_todnum);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btn_OK.Text = "OK";
            btn_OK.Location = new Point(220, 6);
            btn_OK.Click += btn_OK_Click;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.Location = new Point(310, 6);
            btn_Cancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.AddRange(new Control[] { btn_OK, btn_Cancel });
            pnl_tariff.Dock = DockStyle.Fill;
            pnl_tariff.AutoScroll = true;
            Controls.Add(pnl_tariff);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        /// <summary>Offers 1 to 8 switching times, or as many as the day holds.</summary>
        protected virtual void FillInterface()
        {
            int count = dayprofile.Schedule == null ? 0 : dayprofile.Schedule.Count;
            FillCombox(cb_todnum, Math.Max(8, count), 1);
        }

        protected void FillCombox(ComboBox cb, int max, int min)
        {
            cb.Items.Clear();
            for (int i = min; i <= max; i++)
                cb.Items.Add(i.ToString());
        }

        /// <summary>The control of that name directly inside parent, or null.</summary>
        protected Control FindTariffPnl(string name, Control parent)
        {
            Control[] found = parent == null ? new Control[0] : parent.Controls.Find(name, false);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>
        /// Builds a row for each number cb_todnum offers (start time starttimeN, script logical
        /// name tb_LogicalNameN, script selector tb_SelectorN), shows the day's switching times in
        /// the first rows and as many rows as it holds.
        /// </summary>
        private void FillRows()
        {
            for (int n = 1; n <= cb_todnum.Items.Count; n++)
            {
                Panel row = new Panel { Name = "pnl_TOD" + n, Location = new Point(0, (n - 1) * 28), Size = new Size(380, 28) };
                row.Controls.Add(new Label { Text = n.ToString(), Location = new Point(8, 6), AutoSize = true });
                row.Controls.Add(new DateTimePicker { Name = "starttime" + n, Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss",
                    ShowUpDown = true, Location = new Point(36, 3), Width = 80, Value = DateTime.Today });
                row.Controls.Add(new TextBox { Name = "tb_LogicalName" + n, Location = new Point(124, 3), Width = 150 });
                row.Controls.Add(new TextBox { Name = "tb_Selector" + n, Location = new Point(282, 3), Width = 60 });
                pnl_tariff.Controls.Add(row);
            }
            int count = dayprofile.Schedule == null ? 0 : Math.Min(dayprofile.Schedule.Count, cb_todnum.Items.Count);
            for (int n = 1; n <= count; n++)
            {
                DayProfileAction action = dayprofile.Schedule[n - 1];
                Panel row = (Panel)FindTariffPnl("pnl_TOD" + n, pnl_tariff);
                ((DateTimePicker)FindTariffPnl("starttime" + n, row)).Value = DateTime.Today.AddHours(Convert.ToInt32(action.StartTime.Hour))
                    .AddMinutes(Convert.ToInt32(action.StartTime.Minute)).AddSeconds(Convert.ToInt32(action.StartTime.Second));
                FindTariffPnl("tb_LogicalName" + n, row).Text = SmartSet.Common.Common.Hex2OBISCode(action.scriptName);
                FindTariffPnl("tb_Selector" + n, row).Text = action.scriptSelector.ToString();
                FillOthers(n, action, row);
            }
            if (cb_todnum.Items.Count > 0)
                cb_todnum.SelectedIndex = Math.Max(count, 1) - 1;
        }

        private void SetRowsVisible(int count)
        {
            for (int n = 1; n <= cb_todnum.Items.Count; n++)
            {
                Control row = FindTariffPnl("pnl_TOD" + n, pnl_tariff);
                if (row != null)
                    row.Visible = n <= count;
            }
        }

        /// <summary>Hook for a model that shows more of switching time num (from 1) in its row pnl.</summary>
        protected virtual void FillOthers(int num, DayProfileAction action, Panel pnl)
        {
        }

        protected virtual bool CheckOthersValid(int todnum)
        {
            return true;
        }

        /// <summary>The script logical name of row i (from 1), as hex.</summary>
        protected virtual string GetScriptLogicalName(int i)
        {
            return SmartSet.Common.Common.OBISCode2Hex(FindTariffPnl("tb_LogicalName" + i, FindTariffPnl("pnl_TOD" + i, pnl_tariff)).Text);
        }

        protected virtual ushort GetScriptSelector(int i)
        {
            return Convert.ToUInt16(FindTariffPnl("tb_Selector" + i, FindTariffPnl("pnl_TOD" + i, pnl_tariff)).Text);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                List<DayProfileAction> schedule = new List<DayProfileAction>();
                int rows = cb_todnum.SelectedIndex + 1;
                if (!CheckOthersValid(rows)) return;
                for (int i = 1; i <= rows; i++)
                {
                    DateTime t = ((DateTimePicker)FindTariffPnl("starttime" + i, FindTariffPnl("pnl_TOD" + i, pnl_tariff))).Value;
                    DayProfileAction action = new DayProfileAction();
                    action.StartTime = new CustomTime(t.Hour.ToString(), t.Minute.ToString(), t.Second.ToString(), "0");
                    action.scriptName = GetScriptLogicalName(i);
                    action.scriptSelector = GetScriptSelector(i);
                    schedule.Add(action);
                }
                dayprofile.Schedule = schedule;
                if (ownerItem != null) ownerItem.Tag = dayprofile;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                MessageBox.Show(ex.Message);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The day profile dialog of the tariff editor: one row per switching time, with the script
    /// (logical name) and selector it runs. OK rebuilds dayprofile.Schedule from the rows.
    /// </summary>
    public class DayTariffForm : SmartSet.Common.Forms.BasicForm
    {
        public DayProfile dayprofile;
        protected List<DayProfile> dayList;
        protected string calendarObis = "";
        protected int tariffNumber;
        protected DataGridView dgv_Actions = new DataGridView();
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
        }

        private void InitControls()
        {
            Text = "Day profile";
            Size = new Size(520, 380);
            dgv_Actions.Dock = DockStyle.Top;
            dgv_Actions.Height = 290;
            dgv_Actions.Columns.Add("StartTime", "Start time (hh:mm:ss)");
            dgv_Actions.Columns.Add("Script", "Script logical name");
            dgv_Actions.Columns.Add("Selector", "Script selector");
            btn_OK.Text = "OK";
            btn_OK.Location = new Point(320, 300);
            btn_OK.Click += btn_OK_Click;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.Location = new Point(410, 300);
            btn_Cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(dgv_Actions);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
        }

        protected virtual void FillInterface()
        {
            dgv_Actions.Rows.Clear();
            if (dayprofile.Schedule == null) return;
            for (int i = 0; i < dayprofile.Schedule.Count; i++)
            {
                DayProfileAction action = dayprofile.Schedule[i];
                dgv_Actions.Rows.Add(action.StartTime.Hour + ":" + action.StartTime.Minute + ":" + action.StartTime.Second,
                    SmartSet.Common.Common.Hex2OBISCode(action.scriptName), action.scriptSelector.ToString());
                FillOthers(i, action, null);
            }
        }

        /// <summary>Hook for a model that shows more of each action than the three columns.</summary>
        protected virtual void FillOthers(int num, DayProfileAction action, Panel pnl)
        {
        }

        protected virtual bool CheckOthersValid(int todnum)
        {
            return true;
        }

        protected virtual string GetScriptLogicalName(int i)
        {
            return SmartSet.Common.Common.OBISCode2Hex(Convert.ToString(dgv_Actions.Rows[i].Cells[1].Value));
        }

        protected virtual ushort GetScriptSelector(int i)
        {
            return Convert.ToUInt16(dgv_Actions.Rows[i].Cells[2].Value);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                List<DayProfileAction> schedule = new List<DayProfileAction>();
                int rows = dgv_Actions.Rows.Count - (dgv_Actions.AllowUserToAddRows ? 1 : 0);
                if (!CheckOthersValid(rows)) return;
                for (int i = 0; i < rows; i++)
                {
                    string[] t = Convert.ToString(dgv_Actions.Rows[i].Cells[0].Value).Split(':');
                    DayProfileAction action = new DayProfileAction();
                    action.StartTime = new CustomTime(t[0], t.Length > 1 ? t[1] : "0", t.Length > 2 ? t[2] : "0", "0");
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

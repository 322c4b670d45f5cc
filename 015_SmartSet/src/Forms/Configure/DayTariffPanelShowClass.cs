using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Drives the rows of a day tariff panel: row i is the panel pnl_TOD{i} holding the start time
    /// picker starttime{i} and the tariff list cb_t{i}. The day profile built from the rows runs
    /// the tariffication script table (0.0.10.0.100.255) with the tariff number as selector.
    /// </summary>
    public class DayTariffPanelShowClass
    {
        private const string TariffScript = "00000A0064FF";
        private readonly Panel panel;

        public DayTariffPanelShowClass(Panel _panel)
        {
            panel = _panel;
        }

        private T Find<T>(string name) where T : Control
        {
            Control[] found = panel.Controls.Find(name, true);
            return found.Length > 0 ? found[0] as T : null;
        }

        /// <summary>Shows the first count rows and hides the others.</summary>
        public void SetTariffPnlVisible(int count)
        {
            for (int i = 1; Find<Panel>("pnl_TOD" + i) != null; i++)
                Find<Panel>("pnl_TOD" + i).Visible = i <= count;
        }

        /// <summary>Fills the lists prefix1 .. prefix{rows} with the tariff numbers 1 .. tariffs.</summary>
        public void FillCombox(int rows, string prefix, int tariffs)
        {
            for (int i = 1; i <= rows; i++)
            {
                ComboBox cb = Find<ComboBox>(prefix + i);
                if (cb == null) continue;
                cb.Items.Clear();
                for (int t = 1; t <= tariffs; t++)
                    cb.Items.Add(t.ToString());
            }
        }

        /// <summary>Shows the switching times of the first day profile in the rows.</summary>
        public void FillTariffPanel(List<DayProfile> list)
        {
            if (list == null || list.Count == 0 || list[0].Schedule == null) return;
            List<DayProfileAction> schedule = list[0].Schedule;
            for (int i = 0; i < schedule.Count; i++)
            {
                DateTimePicker dtp = Find<DateTimePicker>("starttime" + (i + 1));
                ComboBox cb = Find<ComboBox>("cb_t" + (i + 1));
                if (dtp != null)
                    dtp.Value = DateTime.Today.AddHours(Convert.ToInt32(schedule[i].StartTime.Hour)).AddMinutes(Convert.ToInt32(schedule[i].StartTime.Minute));
                if (cb != null)
                    cb.Text = schedule[i].scriptSelector.ToString();
            }
            SetTariffPnlVisible(schedule.Count);
        }

        /// <summary>One day profile (id 1) with the first count rows as its switching times.</summary>
        public List<DayProfile> GetDayTariff(int count)
        {
            DayProfile day = new DayProfile();
            day.Id = 1;
            day.Schedule = new List<DayProfileAction>();
            for (int i = 1; i <= count; i++)
            {
                DateTimePicker dtp = Find<DateTimePicker>("starttime" + i);
                ComboBox cb = Find<ComboBox>("cb_t" + i);
                DayProfileAction action = new DayProfileAction();
                action.StartTime = new CustomTime(dtp.Value.Hour.ToString(), dtp.Value.Minute.ToString(), "0", "0");
                action.scriptName = TariffScript;
                action.scriptSelector = Convert.ToUInt16(cb.Text);
                day.Schedule.Add(action);
            }
            return new List<DayProfile> { day };
        }
    }
}

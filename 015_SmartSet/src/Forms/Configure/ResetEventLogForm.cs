using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Resets the meter's event logs: one row per log of EventLogsClass (named by its event
    /// type); Reset runs the profile's reset on every checked log.
    /// </summary>
    public class ResetEventLogForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected EventLogsClass eventlogs;
        protected CheckedListBox clb_Logs = new CheckedListBox();
        private readonly List<string> keys = new List<string>();

        public ResetEventLogForm()
        {
        }

        public ResetEventLogForm(DLMSOperator dlmsoper, EventLogsClass _eventlogs)
        {
            dlmsOper = dlmsoper;
            eventlogs = _eventlogs;
            tabPage1.Text = "Reset event log";
            clb_Logs.Dock = DockStyle.Fill;
            clb_Logs.CheckOnClick = true;
            tabPage1.Controls.Add(clb_Logs);
            if (eventlogs != null && eventlogs.EventLogList != null)
            {
                foreach (string key in eventlogs.EventLogList.Keys)
                {
                    string name;
                    if (eventlogs.EventTypes == null || !eventlogs.EventTypes.TryGetValue(key, out name))
                        name = key;
                    keys.Add(key);
                    clb_Logs.Items.Add(name);
                }
            }
            btn_read.Visible = false;
            btn_Set.Text = "Reset";
            btn_Set.Click += btn_Reset_Click;
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (int i in clb_Logs.CheckedIndices)
                {
                    EventLogProfile log = eventlogs.EventLogList[keys[i]];
                    if (log != null && log.LogProfile.Reset(dlmsOper))
                        ShowStatusText(Const.S_Reset + " " + clb_Logs.Items[i] + " " + Const.S_Succ, en_state.en_normal);
                    else
                        ShowStatusText(Const.S_Reset + " " + clb_Logs.Items[i] + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}

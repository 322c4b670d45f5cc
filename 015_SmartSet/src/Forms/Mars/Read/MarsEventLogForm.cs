/*
 * Shows a meter's event log in a list view with a number column, a time column and a duration
 * column. The constructor loads the "MarsEventType" event types and then initialises the log list.
 * InitColumns builds the columns, and FillListView adds one row per captured entry. Each row takes
 * its time from the first capture list and its duration from the second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AccessRight;
using BLL;

namespace SmartSet.Forms.Mars.Read
{
    public class MarsEventLogForm:SmartSet.Forms.Read.ReadLogFile
    {
        private IContainer components;

        #region Construct
        public MarsEventLogForm()
        {
            InitializeComponent();
        }

        public MarsEventLogForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
            // The event types are loaded before the log list is initialised, because these two
            // calls run in this order.
            eventlogs.LoadEventType("MarsEventType");
            eventlogs.InitLogList();
        }

        #endregion

        #region Row Func

        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            // The unit list stays empty and timelist is left as passed in, so FillListView scales
            // no value by these columns.
            List<int> _unitlist = new List<int>();

            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            lv_event.Columns.Add("Duration", 200);

            return _unitlist;
        }

        protected override void FillListView(LoadProfileClass loadProfileClass, string description, List<List<CapturePoint>> list, List<int> timelist, List<int> unitlist)
        {
            if (loadProfileClass != null && list != null && list.Count > 0)
            {
                for (int r = 0; r < list[0].Count; r++)
                {
                    int lc = 0;
                    ListViewItem li = new ListViewItem();
                    // Row numbers continue from the items already in the list, so after 3 rows the
                    // next one is numbered 4.
                    li.Text = (lv_event.Items.Count + 1).ToString();
                    li.SubItems.Add(Global.ParseDate(list[0][r].Value));
                    // Only the Duration column at index 2 follows the time column, so this loop
                    // adds one value per row.
                    for (int c = 2; c < lv_event.Columns.Count; c++)
                    {
                        if (list.Count > lc)
                        {
                            string val = list[1][r].Value;
                            // lc stays 0, so these checks look for index -1. A matching unit entry
                            // would divide by 1000, so 1500 becomes 1.50 before thousand grouping.
                            if (unitlist != null && unitlist.Contains(lc - 1))
                            {
                                val = (Convert.ToDouble(val) / Math.Pow(10, 3)).ToString("F2");
                                val = Global.ParseThusandPos(val);
                            }
                            else if (timelist != null && timelist.Contains(lc - 1))
                            {
                                val = Global.ParseDate(val);
                            }

                            li.SubItems.Add(val);
                        }
                    }

                    lv_event.Items.Add(li);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the container made in InitializeComponent, then lets the base form release
            // its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "MarsEventLogForm";
        }
    }
}

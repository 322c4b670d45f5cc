/*
 * Shows event log records read from a meter in a list view, extending the base log-reading form.
 * The constructor loads the event type set "TallenorEventType" into the event log object and then
 * initializes its log list. InitColumns lays out four fixed columns plus extra ones chosen by the
 * log's OBIS code. FillListView then writes one row per record and fills the extra columns from
 * the capture data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Tallenor
{
    public partial class TallenorEventLogsForm : Read.ReadLogFile
    {
        public TallenorEventLogsForm()
        {
            InitializeComponent();
        }
        public TallenorEventLogsForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
            eventlogs.LoadEventType("TallenorEventType");
            eventlogs.InitLogList();
        }
        /// <summary>
        /// Fixed columns come first. Extra columns are added only when defcapobj is non-null and
        /// obis is one of the four codes below; any other code gets just the four fixed columns.
        /// The returned list is always empty, and timelist is left unchanged.
        /// </summary>
        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            lv_event.Clear();
            List<int> CaptureCloumns = new List<int>();

            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            lv_event.Columns.Add("Event code", 80);
            lv_event.Columns.Add("Description", 200);

            
            if (defcapobj != null)
            {
                switch (obis)
                {
                    case "0000636200FF":
                        lv_event.Columns.Add("Standard Event Log Top Record No", 200);
                        break;
                    case "0000636201FF":
                        lv_event.Columns.Add("Standard Event Log Top Record No", 200);
                        lv_event.Columns.Add("Magnitude", 200);
                        lv_event.Columns.Add("Duration", 100);                        
                        
                        break;
                    case "0000636202FF":
                        lv_event.Columns.Add("Standard Event Log Top Record No", 200);
                        lv_event.Columns.Add("Duration", 100);
                        break;
                    case "0000636203FF":
                        lv_event.Columns.Add("Fraud Detection Event Log Top Record No", 200);
                        break;

                }

            }

            return CaptureCloumns;
        }


        /// <summary>
        /// list must hold at least three capture columns: list[0] is the time and list[2] is the
        /// event code. Row numbers continue from the rows already in the view.
        /// </summary>
        protected override void FillListView(LoadProfileClass loadProfileClass,
            string description,
            List<List<CapturePoint>> list,
            List<int> timelist,
            List<int> unitlist)
        {
            if (loadProfileClass != null)
            {
                if ((list != null)
                    && (list.Count > 0))
                {

                    for (int i = 0; i < list[0].Count; i++)
                    {
                        int pos = 1;

                        ListViewItem item = new ListViewItem();
                        item.Text = (lv_event.Items.Count + 1).ToString();
                        item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                        item.SubItems.Add(list[2][i].Value);
                        item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[2][i].Value, "9"));

                        // The loop runs Columns.Count - 3 times, one more than the number of extra
                        // columns, because one pass is spent skipping capture index 2. Example:
                        // for 0000636201FF there are seven columns, so j runs from 4 to 7. pos 1
                        // fills the record number, pos 2 is skipped, and pos 3 and 4 fill
                        // Magnitude and Duration.
                        for (int j = 4; j <= lv_event.Columns.Count; j++)
                        {
                            if (list.Count > pos)
                            {
                                // Event code is already shown
                                if (pos == 2)
                                {
                                    pos++;
                                }
                                else
                                {
                                    String value = list[pos++][i].Value;

                                    if ((unitlist != null)
                                        && unitlist.Contains(pos - 1))
                                    {
                                        value = (Convert.ToDouble(value) / Math.Pow(10, 3)).ToString("F2");
                                        value = Global.ParseThusandPos(value);

                                    }
                                    else if (timelist != null
                                             && timelist.Contains(pos - 1))
                                    {
                                        value = Global.ParseDate(value);
                                    }

                                    item.SubItems.Add(value);
                                }
                            }
                        }

                        lv_event.Items.Add(item);
                    }
                }

            }
        }


    }
}

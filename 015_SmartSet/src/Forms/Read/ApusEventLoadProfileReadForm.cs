/*
 * Shows event-log captures as rows in a four-column list view, using the base form's DLMS operator
 * to turn event codes into descriptions. InitColumns rebuilds the columns, and FillListView then
 * adds one row per capture. Each row pairs the time from the first capture list with the code at
 * the same index in the second.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SmartSet.Forms.Read.DiB;
using BLL;

namespace SmartSet.Forms.Read
{
    public class ApusEventLoadProfileReadForm : DoryHKReadLogForm
    {
        private IContainer components;

        public ApusEventLoadProfileReadForm(BLL.DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
        }

        protected override void FillListView(LoadProfileClass loadProfileClass, string description, List<List<CapturePoint>> list, List<int> timelist, List<int> unitlist)
        {
            if (list.Count > 0)
            {
                // The row count comes from list[0], and list[1] is read at the same index, so it
                // needs at least as many entries.
                for (int i = 0; i < list[0].Count; ++i)
                {
                    ListViewItem listitem = new ListViewItem();
                    // Numbering continues from the rows already present, so with 3 rows the next
                    // is "4".
                    listitem.Text = (lv_event.Items.Count + 1).ToString();
                    listitem.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    listitem.SubItems.Add(list[1][i].Value);
                    listitem.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[1][i].Value, "205"));
                    lv_event.Items.Add(listitem);
                }
            }
        }

        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            this.lv_event.Clear();
            List<int> rList = new List<int>();

            this.lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            lv_event.Columns.Add("Event code", 80);
            lv_event.Columns.Add("Description", 200);

            // The returned list is always empty, and timelist is left unchanged.
            return rList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "ApusEventLoadProfileReadForm";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// One event log shown as a titled list: a column per capture object, a row per entry.
    /// </summary>
    public class EventLogPanel : UserControl
    {
        private Label lbl_title;
        private ListView lv_event;
        private EventLogProfile eventLogClass;

        public EventLogPanel(string title, EventLogProfile _eventLogClass)
        {
            eventLogClass = _eventLogClass;
            lbl_title = new Label();
            lbl_title.Dock = DockStyle.Top;
            lbl_title.Text = title;
            lv_event = new ListView();
            lv_event.Dock = DockStyle.Fill;
            lv_event.View = View.Details;
            lv_event.FullRowSelect = true;
            lv_event.GridLines = true;
            Controls.Add(lv_event);
            Controls.Add(lbl_title);
            Height = 200;
        }

        public string Title { get { return lbl_title.Text; } }

        public ListView ListView { get { return lv_event; } }

        public EventLogProfile EventLogClass { get { return eventLogClass; } }

        public string Obis { get { return eventLogClass != null ? eventLogClass.OBIS : string.Empty; } }

        public void ShowEventLog()
        {
            lv_event.Items.Clear();
            lv_event.Columns.Clear();
            if (eventLogClass == null || eventLogClass.LogProfile == null)
                return;
            List<DefineCaptureObject> capobjs = eventLogClass.LogProfile.DefCaptureObjects;
            List<List<CapturePoint>> lists = eventLogClass.LogProfile.profilelists;
            if (capobjs == null || lists == null || lists.Count == 0)
                return;
            lv_event.Columns.Add("NO.", 41);
            foreach (DefineCaptureObject obj in capobjs)
            {
                lv_event.Columns.Add(Global.GetDescription(obj.OBISCode, Convert.ToUInt16(obj.ClassID)), 120);
            }
            for (int i = 0; i < lists[0].Count; i++)
            {
                ListViewItem item = new ListViewItem((i + 1).ToString());
                for (int c = 0; c < lists.Count; c++)
                {
                    item.SubItems.Add(i < lists[c].Count ? lists[c][i].Value : string.Empty);
                }
                lv_event.Items.Add(item);
            }
        }
    }
}

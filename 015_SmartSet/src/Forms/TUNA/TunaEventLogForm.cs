/*
 * Windows Forms screen, derived from ReadLogFile, that shows meter event logs as a stack of
 * EventLogPanel controls, one for each entry in eventlogs.EventLogList, and exports them to an
 * .xls file. The constructor that takes the operator and the logs lays out the controls first and
 * then builds the panels into pnl_Body. The overrides change how the inherited list view gets its
 * columns and rows, how the event-type combo is filled and which panels are visible. The combo's
 * "[All]" item carries an empty value, and export uses that to choose between exporting every
 * panel and exporting a single log.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    public partial class TunaEventLogForm : ReadLogFile
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Button btn_Export;
        /// <summary>
        /// Built once by CreateEventLogPanels. It is then shared by both ShowEventLog overloads and
        /// by the export of all logs.
        /// </summary>
        List<EventLogPanel> eventLogPanelList = new List<EventLogPanel>();
        private System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.Splitter splitter1;

        /// <summary>
        /// Lays out the controls only. No panels are created, so eventLogPanelList stays empty.
        /// </summary>
        public TunaEventLogForm()
        {
            InitializeComponent();
        }

        public TunaEventLogForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because pnl_Body is created there.
            CreateEventLogPanels();
        }

        /// <summary>
        /// Resets the list view to four fixed columns, then adds one column for each capture object
        /// from index 2 on. Indices 0 and 1 match the fixed Time and Event code columns, which
        /// FillListView fills from list[0] and list[1].
        /// </summary>
        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            List<int> unitlist = new List<int>();
            string strAdd = "";

            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            lv_event.Columns.Add("Event code", 80);
            lv_event.Columns.Add("Description", 200);

            int count = 2;
            if (defcapobj != null)
            {
                for (int i = count; i < defcapobj.Count; i++)
                {
                    // strAdd is passed by reference and appended to the header. It is not reset
                    // between iterations.
                    ProcUnit(defcapobj[i].UnitID, unitlist, ref strAdd, i);

                    // Capture objects of class "8" have their indices recorded so FillListView
                    // renders them as dates.
                    if (defcapobj[i].ClassID.CompareTo("8") == 0 && timelist != null)
                    {
                        timelist.Add(i);
                    }
                    lv_event.Columns.Add(Global.GetDescription(defcapobj[i].OBISCode, Convert.ToUInt16(defcapobj[i].ClassID)) + strAdd, 100);
                }
            }
            return unitlist;
        }

        /// <summary>
        /// Adds one row for each entry in list[0]. Cell i of column k comes from list[k][i], so
        /// every inner list is indexed by the same row number.
        /// </summary>
        protected override void FillListView(LoadProfileClass loadProfileClass, string description, List<List<CapturePoint>> list, List<int> timelist, List<int> unitlist)
        {
            if (loadProfileClass != null && list != null && list.Count > 0)
            {
                for (int i = 0; i < list[0].Count; i++)
                {//rows
                    int count = 2;

                    ListViewItem item1 = new ListViewItem();

                    // The row number continues from items already in the view, so it keeps
                    // counting when the view was not cleared first.
                    item1.Text = (lv_event.Items.Count + 1).ToString();//number
                    item1.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    item1.SubItems.Add(list[1][i].Value);
                    item1.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[1][i].Value, "5"));

                    // Takes values by the running count rather than by m. A row stops getting
                    // cells once list has no more columns.
                    for (int m = 4; m < lv_event.Columns.Count; m++)//values
                    {
                        if (list.Count > count)
                        {
                            string strData = list[count++][i].Value;
                            if (unitlist != null && unitlist.Contains(count - 1))
                            {
                                strData = (Convert.ToDouble(strData) / Math.Pow(10, 3)).ToString("F2");

                                strData = Global.ParseThusandPos(strData);
                            }
                            else if (timelist != null && timelist.Contains(count - 1))
                                strData = Global.ParseDate(strData);

                            item1.SubItems.Add(strData);
                        }
                    }
                    lv_event.Items.Add(item1);
                }
            }
        }

        private void TunaEventLogForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates one panel for each event log. Docking to the top and then bringing each panel to
        /// the front places each new panel below the earlier ones, so the panels follow the
        /// dictionary order from top to bottom.
        /// </summary>
        private void CreateEventLogPanels()
        {
            if (eventlogs != null && eventlogs.EventLogList != null && eventLogPanelList != null)
            {
                foreach (KeyValuePair<string, EventLogProfile> obj in eventlogs.EventLogList)
                {
                    string strEventType = "";
                    if (eventlogs.EventTypes != null)
                    {
                        // When the key is absent, TryGetValue sets strEventType to null, not to
                        // the empty string.
                        eventlogs.EventTypes.TryGetValue(obj.Key, out strEventType);
                    }
                    EventLogPanel ep = new EventLogPanel(strEventType, obj.Value);
                    pnl_Body.Controls.Add(ep);
                    ep.Dock = DockStyle.Top;
                    ep.BringToFront();
                    eventLogPanelList.Add(ep);
                }
            }
        }

        /// <summary>
        /// Puts "[All]" with an empty value first and then one item for each event type, keyed by
        /// its dictionary key. An item is selected only when the dictionary is non-empty.
        /// </summary>
        protected override void FillEventTypeCombox(Dictionary<string, string> dictionary)
        {
            cb_type.Items.Clear();
            ComboBoxItem item = new ComboBoxItem();
            item.text = "[All]";
            item.value = "";
            cb_type.Items.Add(item);

            if (dictionary != null && dictionary.Count > 0)
            {
                foreach (KeyValuePair<string, string> obj in dictionary)
                {
                    item = new ComboBoxItem();
                    item.text = obj.Value;
                    item.value = obj.Key;
                    cb_type.Items.Add(item);
                }

                cb_type.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows and stacks the panels whose profile has entries and hides those with an empty or
        /// null list. A panel whose log or LogProfile is null keeps its current visibility.
        /// </summary>
        protected override void ShowEventLog()
        {
            foreach (EventLogPanel ep in eventLogPanelList)
            {
                EventLogProfile el = ep.EventLogClass;
                if (el != null && el.LogProfile != null)
                {
                    if (el.LogProfile.profilelists != null && el.LogProfile.profilelists.Count > 0)
                    {
                        ep.Visible = true;
                        ep.Dock = DockStyle.Top;
                        ep.BringToFront();
                        ep.ShowEventLog();
                    }
                    else
                    {
                        ep.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows only the panel whose Obis matches, filling the body, and hides all the others.
        /// </summary>
        protected override void ShowEventLog(string obis)
        {
            foreach (EventLogPanel ep in eventLogPanelList)
            {
                if (ep.Obis.CompareTo(obis) == 0)
                {
                    ep.Visible = true;
                    ep.ShowEventLog();
                    ep.Dock = DockStyle.Fill;
                }
                else
                {
                    ep.Visible = false;
                }
            }
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Global.Start and Global.End bracket the export. The finally block makes End run even
            // when the export throws, and the error message goes to the status text.
            Global.Start(button, this);
            try
            {
                ExportToExcel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, SmartSet.en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void ExportToExcel()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The default file name carries the current time, so repeated exports do not suggest
            // the same name.
            saveFileDialog1.FileName = "Event Log(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
            saveFileDialog1.DefaultExt = "xls";
            saveFileDialog1.Filter = "Excel files (*.xls)|*.xls";
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string timevalue = GetSelectedEventType();
                // An empty value comes from the "[All]" combo item and exports every panel.
                if (string.IsNullOrEmpty(timevalue))//ALL                
                {
                    ExportAllEventLogToExcel(saveFileDialog1.FileName);
                }
                else
                {
                    EventLogProfile evengProfile = null;
                    // An event type that is not in EventLogList produces no file and no message.
                    if (eventlogs.EventLogList.TryGetValue(timevalue, out evengProfile))
                    {
                        string eventDescription = "";
                        if (eventlogs.EventTypes != null)
                        {
                            eventlogs.EventTypes.TryGetValue(timevalue, out eventDescription);
                        }
                        // Wraps the single log and its description in one-entry dictionaries for
                        // the list-based export.
                        new ExportExcelClass(onDelegateProgress).ExportEventLogListToExcel(eventlogs.Meter, saveFileDialog1.FileName,
                            new Dictionary<string, string> { { timevalue, eventDescription } }, new Dictionary<string, EventLogProfile> { { timevalue, evengProfile } });
                    }
                }
            }
        }

        private void ExportAllEventLogToExcel(string fileName)
        {
            if (eventlogs != null && eventlogs.EventLogList != null)
            {
                ShowStatusText("Exporting...");
                ExportExcelClass export = new ExportExcelClass(onDelegateProgress);
                // Exports from the panel list rather than the dictionary, so only logs that have
                // panels are written.
                export.ExportEventLogListToExcel(eventlogs.Meter, fileName, eventLogPanelList);
                ShowStatusText("Export to excel OK");
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts the inherited layout: hides lv_event, the access tabs and the count labels, and
        /// adds the Export button beside Read and Exit. pnl_Body fills the rest of the tab. Each
        /// SuspendLayout has a matching ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Export = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.SuspendLayout();
             this.tabPage1.Controls.Add(this.pnl_Body);
            this.tabPage1.Text = "Read Log File";
            this.tabPage1.Controls.SetChildIndex(this.Grp_Filter, 0);
            this.tabPage1.Controls.SetChildIndex(this.lv_event, 0);
            this.tabPage1.Controls.SetChildIndex(this.pnl_Body, 0);
            this.lv_event.Dock = System.Windows.Forms.DockStyle.Top;
            this.lv_event.Location = new System.Drawing.Point(3, 78);
            this.lv_event.Size = new System.Drawing.Size(631, 26);
            this.lv_event.Visible = false;
            this.btn_exit.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            this.btn_exit.Location = new System.Drawing.Point(509, 32);
            this.btn_exit.Size = new System.Drawing.Size(92, 32);
            this.Grp_Filter.Controls.Add(this.btn_Export);            
            this.Grp_Filter.Size = new System.Drawing.Size(631, 75);
            this.Grp_Filter.Controls.SetChildIndex(this.lab_EventTy, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.cb_type, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.btn_exit, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.ck_Log2, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.btn_read, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.lab_cnt, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.lab_cntval, 0);
            this.Grp_Filter.Controls.SetChildIndex(this.btn_Export, 0);
            this.btn_read.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            this.btn_read.Location = new System.Drawing.Point(301, 32);
            this.btn_read.Size = new System.Drawing.Size(92, 32);
            this.lab_cnt.Location = new System.Drawing.Point(21, 59);
            this.lab_cnt.Visible = false;
            this.lab_cntval.Location = new System.Drawing.Point(119, 59);
            this.lab_cntval.Visible = false;
            this.cb_type.Location = new System.Drawing.Point(22, 38);
            this.lab_EventTy.AutoSize = true;
            this.lab_EventTy.Location = new System.Drawing.Point(22, 17);
            this.lab_EventTy.Size = new System.Drawing.Size(73, 16);
            this.tc_SelectAccess.Visible = false;
            this.rb_total.Checked = true;
            this.rb_total.TabStop = true;
            this.rb_userdefine.Checked = false;
            this.rb_userdefine.TabStop = false;
            this.btn_Save.Location = new System.Drawing.Point(174, 53);
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.fdp_from.Location = new System.Drawing.Point(58, 26);
            this.fdp_to.Location = new System.Drawing.Point(58, 56);
            // 
            // btn_Export
            // 
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(405, 32);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(92, 32);
            this.btn_Export.TabIndex = 41;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(631, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pnl_Body
            // 
            this.pnl_Body.AutoScroll = true;
            this.pnl_Body.Controls.Add(this.splitter1);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(3, 104);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(631, 433);
            this.pnl_Body.TabIndex = 11;
            // 
            // TunaEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Name = "TunaEventLogForm";
            this.Load += new EventHandler(TunaEventLogForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.pnl_Body.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

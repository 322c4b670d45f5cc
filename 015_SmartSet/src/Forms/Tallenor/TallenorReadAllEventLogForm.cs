using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Reads the meter's four event logs (standard, power quality, power failure, fraud) at once,
    /// each whole log into its own page.
    /// </summary>
    public class TallenorReadAllEventLogForm : TabPageForm
    {
        private DLMSOperator dlmsOper;
        private readonly List<KeyValuePair<string, TallenorLoadProfileClass>> logs = new List<KeyValuePair<string, TallenorLoadProfileClass>>();
        private readonly List<ListView> views = new List<ListView>();

        public TallenorReadAllEventLogForm()
        {
            InitializeComponent();
        }

        public TallenorReadAllEventLogForm(TallenorMeterClass meter, DLMSOperator dlms)
        {
            dlmsOper = dlms;
            logs.Add(new KeyValuePair<string, TallenorLoadProfileClass>("Standard event log", meter.tallenorStandardEventLog));
            logs.Add(new KeyValuePair<string, TallenorLoadProfileClass>("Power quality event log", meter.tallenorPowerQualityEventLog));
            logs.Add(new KeyValuePair<string, TallenorLoadProfileClass>("Power failure event log", meter.tallenorPowerFailureEventLog));
            logs.Add(new KeyValuePair<string, TallenorLoadProfileClass>("Fraud event log", meter.tallenorFraudEventLog));
            InitializeComponent();
        }

        /// <summary>
        /// A log that fails is reported and the others are still read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                for (int i = 0; i < logs.Count; i++)
                {
                    TallenorLoadProfileClass log = logs[i].Value;
                    if (log.FillCaptureObject(dlmsOper) && log.GetProfileList(dlmsOper))
                    {
                        ShowLog(views[i], log.profilelists, log.DefCaptureObjects);
                        ShowStatusText(Const.S_Read + logs[i].Key + " " + Const.S_Succ + " | Count:" + views[i].Items.Count);
                    }
                    else
                        ShowStatusText(Const.S_Read + logs[i].Key + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private static void ShowLog(ListView lv, List<List<CapturePoint>> rows, List<DefineCaptureObject> cols)
        {
            lv.Items.Clear();
            lv.Columns.Clear();
            lv.Columns.Add("No.", 50);
            for (int c = 0; cols != null && c < cols.Count; c++)
                lv.Columns.Add(cols[c].OBISCode, 150);
            for (int i = 0; rows != null && rows.Count > 0 && i < rows[0].Count; i++)
            {
                ListViewItem item = new ListViewItem((i + 1).ToString());
                for (int c = 0; c < rows.Count; c++)
                    item.SubItems.Add(cols != null && c < cols.Count && cols[c].ClassID == "8" ? Global.ParseDate(rows[c][i].Value) : rows[c][i].Value);
                lv.Items.Add(item);
            }
        }

        private void InitializeComponent()
        {
            foreach (KeyValuePair<string, TallenorLoadProfileClass> log in logs)
            {
                ListView lv = new ListView() { View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
                TabPage page = new TabPage(log.Key);
                page.Controls.Add(lv);
                this.tabControl1.TabPages.Add(page);
                views.Add(lv);
            }
            this.tabPage1.Text = "Event logs";
            this.tabControl1.TabPages.Remove(this.tabPage1);
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = false;
            this.Name = "TallenorReadAllEventLogForm";
        }
    }
}

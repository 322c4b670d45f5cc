using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using FarsiLibrary.Win.Controls;
using PublicClass;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Queries the stored meter readings by meter number (a part of it is enough) and time range
    /// (today, yesterday, the last week or month, the dates given, or all) and lists them; a double
    /// click shows one reading.
    /// </summary>
    public class QueryHistoryForm : BasicForm
    {
        protected BLL.DLMSOperator dlmsoper;
        protected XMLConfig appconfig;

        protected GroupBox Grp_Filter;
        protected Label lab_MeterNo;
        protected TextBox tb_meterno;
        protected GroupBox groupBox_DefineTime;
        protected Label label1;
        protected Label label2;
        protected FADatePicker fdp_from;
        protected FADatePicker fdp_to;
        protected Panel pnl_bytime;
        protected RadioButton rb_today;
        protected RadioButton rb_yesterday;
        protected RadioButton rb_lastweek;
        protected RadioButton rb_lastmonth;
        protected RadioButton rb_userdefine;
        protected RadioButton rb_total;
        protected ListView lv_meter;
        protected Panel panel1;
        protected Button btn_read;
        protected Button btn_Save;
        protected Button btn_del;
        protected Label lab_cnt;
        protected Label lab_cntval;

        public QueryHistoryForm()
        {
            InitializeComponent();
        }

        public QueryHistoryForm(BLL.DLMSOperator _dlmsoper, XMLConfig _appconfig)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            appconfig = _appconfig;
        }

        private static RadioButton NewRadio(string text, int x)
        {
            RadioButton rb = new RadioButton();
            rb.Text = text;
            rb.AutoSize = true;
            rb.Location = new System.Drawing.Point(x, 8);
            return rb;
        }

        private void InitializeComponent()
        {
            Grp_Filter = new GroupBox();
            lab_MeterNo = new Label();
            tb_meterno = new TextBox();
            groupBox_DefineTime = new GroupBox();
            label1 = new Label();
            label2 = new Label();
            fdp_from = new FADatePicker();
            fdp_to = new FADatePicker();
            pnl_bytime = new Panel();
            rb_today = NewRadio("Today", 5);
            rb_yesterday = NewRadio("Yesterday", 80);
            rb_lastweek = NewRadio("Last week", 170);
            rb_lastmonth = NewRadio("Last month", 260);
            rb_userdefine = NewRadio("Define", 360);
            rb_total = NewRadio("All", 440);
            lv_meter = new ListView();
            panel1 = new Panel();
            btn_read = new Button();
            btn_Save = new Button();
            btn_del = new Button();
            lab_cnt = new Label();
            lab_cntval = new Label();
            SuspendLayout();

            lab_MeterNo.Text = "Meter No.";
            lab_MeterNo.AutoSize = true;
            lab_MeterNo.Location = new System.Drawing.Point(10, 22);
            tb_meterno.Location = new System.Drawing.Point(80, 18);
            tb_meterno.Width = 160;
            label1.Text = "From";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 22);
            fdp_from.Location = new System.Drawing.Point(50, 18);
            label2.Text = "To";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(220, 22);
            fdp_to.Location = new System.Drawing.Point(250, 18);
            groupBox_DefineTime.Text = "Time";
            groupBox_DefineTime.Location = new System.Drawing.Point(10, 80);
            groupBox_DefineTime.Size = new System.Drawing.Size(460, 50);
            groupBox_DefineTime.Controls.AddRange(new Control[] { label1, fdp_from, label2, fdp_to });
            pnl_bytime.Location = new System.Drawing.Point(10, 45);
            pnl_bytime.Size = new System.Drawing.Size(520, 32);
            pnl_bytime.Controls.AddRange(new Control[] { rb_today, rb_yesterday, rb_lastweek, rb_lastmonth, rb_userdefine, rb_total });
            rb_today.Checked = true;
            Grp_Filter.Text = "Filter";
            Grp_Filter.Dock = DockStyle.Top;
            Grp_Filter.Height = 140;
            Grp_Filter.Controls.AddRange(new Control[] { lab_MeterNo, tb_meterno, pnl_bytime, groupBox_DefineTime });

            lv_meter.View = View.Details;
            lv_meter.FullRowSelect = true;
            lv_meter.Dock = DockStyle.Fill;
            lv_meter.Columns.Add("No.", 50);
            lv_meter.Columns.Add("Meter No.", 160);
            lv_meter.Columns.Add("Read time", 160);
            lv_meter.MouseDoubleClick += new MouseEventHandler(lv_meter_MouseDoubleClick);

            btn_read.Text = "Query";
            btn_read.Location = new System.Drawing.Point(10, 8);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_Save.Text = "Save";
            btn_Save.Location = new System.Drawing.Point(100, 8);
            btn_Save.Visible = false;
            btn_del.Text = "Delete";
            btn_del.Location = new System.Drawing.Point(190, 8);
            btn_del.Click += new EventHandler(btn_del_Click);
            lab_cnt.Text = "Count:";
            lab_cnt.AutoSize = true;
            lab_cnt.Location = new System.Drawing.Point(290, 12);
            lab_cntval.AutoSize = true;
            lab_cntval.Location = new System.Drawing.Point(340, 12);
            panel1.Dock = DockStyle.Bottom;
            panel1.Height = 40;
            panel1.Controls.AddRange(new Control[] { btn_read, btn_Save, btn_del, lab_cnt, lab_cntval });

            Controls.Add(lv_meter);
            Controls.Add(Grp_Filter);
            Controls.Add(panel1);
            ClientSize = new System.Drawing.Size(640, 480);
            Text = "History";
            Load += new EventHandler(QueryHistoryForm_Load);
            ResumeLayout(false);
        }

        private void QueryHistoryForm_Load(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
            Global.SetCalendarTime(fdp_to, DateTime.Now);
        }

        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            DateTime from = now.Date;
            DateTime to = now;
            bool isQueryTime = true;
            if (rb_yesterday.Checked)
            {
                from = now.Date.AddDays(-1);
                to = now.Date.AddSeconds(-1);
            }
            else if (rb_lastweek.Checked)
            {
                from = now.AddDays(-7);
            }
            else if (rb_lastmonth.Checked)
            {
                from = now.AddMonths(-1);
            }
            else if (rb_userdefine.Checked)
            {
                from = fdp_from.SelectedDateTime.Date;
                to = fdp_to.SelectedDateTime.Date.AddDays(1).AddSeconds(-1);
            }
            else if (rb_total.Checked)
            {
                isQueryTime = false;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                string meterno = tb_meterno.Text.Trim();
                List<MeterInf> meterinfs = MeterHistory.GetInstance(Global.dbaccess).Query(meterno, from, to, isQueryTime, meterno.Length > 0);
                lv_meter.Items.Clear();
                if (meterinfs != null)
                {
                    foreach (MeterInf inf in meterinfs)
                    {
                        ListViewItem item = new ListViewItem() { Tag = inf };
                        lv_meter.Items.Add(item);
                        FillListItem(item);
                    }
                }
                ShowListCount(meterinfs);
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A row from its reading (the Tag): number, meter number, read time.
        /// </summary>
        protected void FillListItem(ListViewItem item)
        {
            MeterInf inf = (MeterInf)item.Tag;
            item.SubItems.Clear();
            item.Text = (item.Index + 1).ToString();
            item.SubItems.Add(inf.Serialno);
            item.SubItems.Add(inf.copydatetime.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        protected void ShowListCount(List<MeterInf> list)
        {
            lab_cntval.Text = (list != null ? list.Count : 0).ToString();
        }

        /// <summary>
        /// A range of the user's own must not end before it begins.
        /// </summary>
        protected bool CheckTimeValid()
        {
            if (rb_userdefine.Checked && fdp_from.SelectedDateTime.Date > fdp_to.SelectedDateTime.Date)
            {
                DialogForm.Msg("The start date is after the end date.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletes the selected readings after asking, then queries again.
        /// </summary>
        protected virtual void btn_del_Click(object sender, EventArgs e)
        {
            if (lv_meter.SelectedItems.Count == 0 || !Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "", ""))
                return;
            MeterHistory mh = MeterHistory.GetInstance(Global.dbaccess);
            foreach (ListViewItem item in lv_meter.SelectedItems)
            {
                if (!mh.Delete(((MeterInf)item.Tag).ID))
                {
                    DialogForm.Msg(((Button)sender).Text + " " + Const.S_Fail);
                    break;
                }
            }
            btn_read_Click(btn_read, e);
        }

        private static MeterData ToMeterData(MeterInf inf)
        {
            if (inf.ms == null)
                return null;
            inf.ms.Position = 0;
            return (MeterData)new XmlSerializer(typeof(MeterData)).Deserialize(inf.ms);
        }

        /// <summary>
        /// The readings of the ticked rows.
        /// </summary>
        protected List<MeterData> GetExportMeterList()
        {
            List<MeterData> list = new List<MeterData>();
            foreach (ListViewItem item in lv_meter.CheckedItems)
            {
                MeterData md = ToMeterData((MeterInf)item.Tag);
                if (md != null)
                    list.Add(md);
            }
            return list;
        }

        private void lv_meter_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = lv_meter.GetItemAt(e.X, e.Y);
            if (item == null)
                return;
            try
            {
                MeterData md = ToMeterData((MeterInf)item.Tag);
                if (md != null)
                    CommonFun.ShowViewForm(md, dlmsoper, appconfig);
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
        }
    }
}

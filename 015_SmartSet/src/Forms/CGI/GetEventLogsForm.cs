using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Reads one of the meter's event logs (profile generic objects 0.0.99.98.n.255, n being the
    /// value of the chosen log type) over a date range, and the number of entries the log holds.
    /// </summary>
    public class GetEventLogsForm : GGIForm
    {
        protected TabControl tc_SelectAccess;
        protected TabPage tab_ByTime;
        protected GroupBox groupBox2;
        protected FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        protected FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        protected ListView lv_event;
        protected SplitContainer splitContainer2;
        protected Button btn_ReadEventLog;
        protected Button btn_ReadEventLogCounter;
        protected TextBox tb_EventLogCounter;
        protected ComboBox cb_EventType;

        private static readonly string[] EventLogNames = { "Standard Event Log", "Fraud Detection Event Log",
            "Disconnect Control Event Log", "Firmware Event Log", "Power Quality Event Log",
            "Communications Failure Event Log", "Prepayment Event Log", "Power Failure Event Log",
            "Change of Tenancy/Supplier Event Log" };

        public GetEventLogsForm()
        {
            InitializeComponent();
        }

        public GetEventLogsForm(DLMSOperator dlms, DeviceClass device) : base(dlms, device)
        {
            InitializeComponent();
            FillEventTypeCombox();
        }

        protected virtual void FillEventTypeCombox()
        {
            cb_EventType.Items.Clear();
            for (int i = 0; i < EventLogNames.Length; i++)
                cb_EventType.Items.Add(new ComboBoxItem() { text = EventLogNames[i], value = i });
            cb_EventType.SelectedIndex = 0;
        }

        /// <summary>
        /// The HAN gateway keeps one log of its own, the standard log of its logical device.
        /// </summary>
        protected void FillHanEventLog()
        {
            cb_EventType.Items.Add(new ComboBoxItem() { text = "HAN Event Log", value = 0 });
        }

        private string SelectedLogOBIS()
        {
            ComboBoxItem item = cb_EventType.SelectedItem as ComboBoxItem;
            int n = item != null && item.value != null ? Convert.ToInt32(item.value) : cb_EventType.SelectedIndex;
            return Common.Common.OBISCode2Hex("0.0.99.98." + n + ".255");
        }

        protected void ReadEventLog()
        {
            LoadProfileClass log = new LoadProfileClass();
            string obis = SelectedLogOBIS();
            DateTime from = fdp_from.SelectedDateTime, to = fdp_to.SelectedDateTime;
            CustomDateTime start = new CustomDateTime(from.Year.ToString(), from.Month.ToString(), from.Day.ToString(), "FF", "0", "0", "0");
            CustomDateTime end = new CustomDateTime(to.Year.ToString(), to.Month.ToString(), to.Day.ToString(), "FF", "23", "59", "59");
            ShowStatusText(Const.S_Reading);
            if (!log.FillCaptureObject(dlmsOper, obis) || !log.GetProfileList(dlmsOper, start, end, obis, 2))
            {
                ShowStatusText(Const.S_Read + cb_EventType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return;
            }
            lv_event.Items.Clear();
            lv_event.Columns.Clear();
            lv_event.Columns.Add("No.", 50);
            List<DefineCaptureObject> cols = log.DefCaptureObjects;
            for (int c = 0; cols != null && c < cols.Count; c++)
                lv_event.Columns.Add(cols[c].ClassID + "/" + cols[c].OBISCode + "/" + cols[c].AttributeID, 150);
            List<List<CapturePoint>> rows = log.profilelists;
            for (int i = 0; rows != null && rows.Count > 0 && i < rows[0].Count; i++)
            {
                ListViewItem item = new ListViewItem((i + 1).ToString());
                for (int c = 0; c < rows.Count; c++)
                    item.SubItems.Add(cols != null && c < cols.Count && cols[c].ClassID == "8" ? Global.ParseDate(rows[c][i].Value) : rows[c][i].Value);
                lv_event.Items.Add(item);
            }
            ShowStatusText(Const.S_Read + cb_EventType.Text + " " + Const.S_Succ + " | Count:" + lv_event.Items.Count);
        }

        private void ReadEventLogCounter()
        {
            DataItem entries = new DataItem(cb_EventType.Text, Common.Common.Hex2OBISCode(SelectedLogOBIS()), 7, 7, RegisterType.DoubleLongUnsigned, "--");
            if (entries.Read(dlmsOper, false))
            {
                tb_EventLogCounter.Text = entries.ResultNoUnit;
                ShowStatusText(Const.S_Read + cb_EventType.Text + " " + Const.S_Succ);
            }
            else
                ShowStatusText(Const.S_Read + cb_EventType.Text + " " + Const.S_Fail, en_state.en_error);
        }

        private void RunRead(object sender, Action read)
        {
            Global.Start((Button)sender, this);
            try
            {
                read();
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

        private void btn_ReadEventLog_Click(object sender, EventArgs e)
        {
            RunRead(sender, ReadEventLog);
        }

        private void btn_ReadEventLogCounter_Click(object sender, EventArgs e)
        {
            RunRead(sender, ReadEventLogCounter);
        }

        private void InitializeComponent()
        {
            this.tc_SelectAccess = new TabControl();
            this.tab_ByTime = new TabPage("By time");
            this.groupBox2 = new GroupBox();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.lv_event = new ListView();
            this.splitContainer2 = new SplitContainer();
            this.btn_ReadEventLog = new Button();
            this.btn_ReadEventLogCounter = new Button();
            this.tb_EventLogCounter = new TextBox();
            this.cb_EventType = new ComboBox();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            this.cb_EventType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_EventType.Location = new System.Drawing.Point(7, 70);
            this.cb_EventType.Size = new System.Drawing.Size(337, 24);
            this.fdp_from.Location = new System.Drawing.Point(10, 20);
            this.fdp_from.Size = new System.Drawing.Size(200, 22);
            this.fdp_from.SelectedDateTime = DateTime.Now.AddDays(-7);
            this.fdp_to.Location = new System.Drawing.Point(230, 20);
            this.fdp_to.Size = new System.Drawing.Size(200, 22);
            this.fdp_to.SelectedDateTime = DateTime.Now;
            this.groupBox2.Text = "From - To";
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Size = new System.Drawing.Size(450, 55);
            this.groupBox2.Controls.Add(this.fdp_from);
            this.groupBox2.Controls.Add(this.fdp_to);
            this.tab_ByTime.Controls.Add(this.groupBox2);
            this.tc_SelectAccess.Controls.Add(this.tab_ByTime);
            this.tc_SelectAccess.Location = new System.Drawing.Point(7, 100);
            this.tc_SelectAccess.Size = new System.Drawing.Size(628, 100);
            this.btn_ReadEventLog.Text = "Read Event Log";
            this.btn_ReadEventLog.Location = new System.Drawing.Point(5, 5);
            this.btn_ReadEventLog.Size = new System.Drawing.Size(150, 30);
            this.btn_ReadEventLog.Click += new EventHandler(this.btn_ReadEventLog_Click);
            this.btn_ReadEventLogCounter.Text = "Read Entries In Use";
            this.btn_ReadEventLogCounter.Location = new System.Drawing.Point(5, 5);
            this.btn_ReadEventLogCounter.Size = new System.Drawing.Size(150, 30);
            this.btn_ReadEventLogCounter.Click += new EventHandler(this.btn_ReadEventLogCounter_Click);
            this.tb_EventLogCounter.ReadOnly = true;
            this.tb_EventLogCounter.Location = new System.Drawing.Point(165, 10);
            this.tb_EventLogCounter.Size = new System.Drawing.Size(120, 22);
            this.splitContainer2.Panel1.Controls.Add(this.btn_ReadEventLog);
            this.splitContainer2.Panel2.Controls.Add(this.btn_ReadEventLogCounter);
            this.splitContainer2.Panel2.Controls.Add(this.tb_EventLogCounter);
            this.splitContainer2.Location = new System.Drawing.Point(7, 205);
            this.splitContainer2.Size = new System.Drawing.Size(628, 45);
            this.lv_event.View = View.Details;
            this.lv_event.FullRowSelect = true;
            this.lv_event.GridLines = true;
            this.lv_event.Location = new System.Drawing.Point(7, 255);
            this.lv_event.Size = new System.Drawing.Size(628, 250);
            this.lv_event.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabPage1.Controls.Add(this.cb_EventType);
            this.tabPage1.Controls.Add(this.tc_SelectAccess);
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Controls.Add(this.lv_event);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.Name = "GetEventLogsForm";
            this.ResumeLayout(false);
        }
    }
}

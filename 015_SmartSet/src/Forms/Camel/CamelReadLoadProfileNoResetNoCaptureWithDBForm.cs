/*
 * Adds a database step to a load-profile reading form: rows in the list view can be written to a
 * load-profile table one cell at a time, and read back for a picked time range or in full. On
 * save, column titles come either from a title row at the top of the list or from the column
 * headers, chosen by Global.IsInitColumnsByItems. Each cell is stored with the profile OBIS, one
 * insert time for the whole save, the row's clock value and the meter serial. On load, the code
 * asks for the distinct column titles and the distinct insert/meter time pairs, then rebuilds one
 * record for each pair by looking up every column. The button path fills the inherited profile
 * lists and lets the base paging show them, while the parameterless LoadFromDB fills the list view
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Opal;
using BLL;
using OBISCodeControlLib;
using FarsiLibrary.Utils;
using DAL;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// The base form supplies the list view, the reading controls, the status text and the paging.
    /// This subclass adds a bottom panel holding the range selector and the save and load buttons.
    /// </summary>
    public class CamelReadLoadProfileNoResetNoCaptureWithDBForm : OpalReadLoadProfileWithDescForm
    {
        /// <summary>
        /// Obtained from AccessDB.GetInstance() when the form is built. Every insert and query in
        /// this class goes through it.
        /// </summary>
        protected AccessDB accessDb = AccessDB.GetInstance();

        #region Init
        /// <summary>
        /// Only builds this class's layout. The Reset and Capture buttons keep whatever visibility
        /// the base gives them.
        /// </summary>
        public CamelReadLoadProfileNoResetNoCaptureWithDBForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 隐藏 Reset 和 Capture 按钮
        /// </summary>
        /// <param name="_loadprofile"></param>
        public CamelReadLoadProfileNoResetNoCaptureWithDBForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            // Hidden after this class's layout is built, so the load handler and the designer code
            // leave them hidden.
            this.btn_Reset.Visible = false;
            this.btn_Capture.Visible = false;
        }

        /// <summary>
        /// Reset and Capture visibility is passed to the base constructor instead of being forced
        /// off here.
        /// </summary>
        public CamelReadLoadProfileNoResetNoCaptureWithDBForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper, bool isShowReset, bool isShowCapture)
            : base(_loadprofile, _dlmsOper, isShowReset, isShowCapture)
        {
            InitializeComponent();
        }

        private void CamelReadLoadProfileWithoutResetWithCaptureWithDBForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, because the selector's tabs and pickers must not be changed
            // at design time.
            if (!DesignMode)
            {
                #region 从数据库中读取
                // Removing the entry and range tabs leaves the selector's other pages for picking
                // a time window.
                accessSelectorCtrlDB.tc_SelectAccess.TabPages.Remove(accessSelectorCtrlDB.tab_ByEntry);
                accessSelectorCtrlDB.tc_SelectAccess.TabPages.Remove(accessSelectorCtrlDB.tab_ByRange);
                accessSelectorCtrlDB.btn_Save.Visible = false; // not save,just load data
                // The default window is the last seven days, ending at the moment the form loads.
                // For example, a form opened on the 20th starts from the 13th at the same time of
                // day.
                Global.SetCalendarTime(accessSelectorCtrlDB.fdp_to, DateTime.Now);
                Global.SetCalendarTime(accessSelectorCtrlDB.fdp_from, DateTime.Now.AddDays(-7));
                // Puts the view tab back if the tab control has fewer than two pages, because the
                // save and load buttons live on that tab.
                if (tabControl1.TabPages.Count < 2)
                    tabControl1.TabPages.Add(tab_view);
                #endregion

            }
        }
        #endregion

        #region Load From DB
        /// <summary>
        /// Returns false and leaves both ref arguments unchanged when the "total" radio button is
        /// checked; callers then keep their own defaults and query without a range. Otherwise both
        /// bounds are built from the selector's pickers, and there is no check that the end comes
        /// after the start.
        /// </summary>
        protected bool GetLoadFromDBTimeRange(ref DateTime startDT, ref DateTime endDT)
        {
            if (!accessSelectorCtrlDB.rb_total.Checked)
            {
                string fromYear = "FFFF"; string fromMonth = "FF"; string fromDay = "FF";
                string toYear = "FFFF"; string toMonth = "FF"; string toDay = "FF";
                string fromHour = "0"; string fromMinute = "0"; string fromSecond = "0";
                string toHour = "23"; string toMinute = "59"; string toSecond = "59";

                // When calendar is 1, the picked dates are converted to Persian year, month and
                // day, the numbers the meter's clock gives and the stored meter times hold. For
                // example, a Persian date of 1402-01-15 becomes new DateTime(1402, 1, 15, ...). A
                // Persian day past the end of the same-numbered Gregorian month, such as 31 in
                // month 2, is cut to that month's last day.
                if (loadprofile.calendar == 1)
                {
                    PersianDate fpd = PersianDateConverter.ToPersianDate(accessSelectorCtrlDB.fdp_from.SelectedDateTime);
                    fromYear = fpd.Year.ToString(); fromMonth = fpd.Month.ToString(); fromDay = Math.Min(fpd.Day, DateTime.DaysInMonth(fpd.Year, fpd.Month)).ToString();
                    PersianDate tpd = PersianDateConverter.ToPersianDate(accessSelectorCtrlDB.fdp_to.SelectedDateTime);
                    toYear = tpd.Year.ToString(); toMonth = tpd.Month.ToString(); toDay = Math.Min(tpd.Day, DateTime.DaysInMonth(tpd.Year, tpd.Month)).ToString();
                }
                else
                {
                    fromYear = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Year.ToString();
                    fromMonth = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Month.ToString();
                    fromDay = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Day.ToString();
                    toYear = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Year.ToString();
                    toMonth = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Month.ToString();
                    toDay = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Day.ToString();
                }
                // The time of day comes from the separate time pickers, not from the date pickers.
                // For example, any picked day with dtp_TimeFrom at 08:30:00 gives a startDT of
                // that day at 08:30:00.
                fromHour = accessSelectorCtrlDB.dtp_TimeFrom.Value.Hour.ToString();
                fromMinute = accessSelectorCtrlDB.dtp_TimeFrom.Value.Minute.ToString();
                fromSecond = accessSelectorCtrlDB.dtp_TimeFrom.Value.Second.ToString();
                toHour = accessSelectorCtrlDB.dtp_TimeTo.Value.Hour.ToString();
                toMinute = accessSelectorCtrlDB.dtp_TimeTo.Value.Minute.ToString();
                toSecond = accessSelectorCtrlDB.dtp_TimeTo.Value.Second.ToString();

                // Fields are turned into strings and back to int, then combined.
                startDT = new DateTime(Convert.ToInt32(fromYear), Convert.ToInt32(fromMonth), Convert.ToInt32(fromDay),
                                                   Convert.ToInt32(fromHour), Convert.ToInt32(fromMinute), Convert.ToInt32(fromSecond));
                endDT = new DateTime(Convert.ToInt32(toYear), Convert.ToInt32(toMonth), Convert.ToInt32(toDay),
                                                   Convert.ToInt32(toHour), Convert.ToInt32(toMinute), Convert.ToInt32(toSecond));
                return true;
            }
            return false;
        }

        private void btnSaveToDB_Click(object sender, EventArgs e)
        {
            // With an empty list there is nothing to save, so a warning is shown and no
            // confirmation is asked.
            if (lv_loadprofile.Items.Count == 0)
            {
                ShowStatusText("No data!", en_state.en_warning);
                return;
            }
            SaveToDB();
        }

        /// <summary>
        /// Writes every data cell as its own database row. Cells from one list row share MeterTime,
        /// and every cell in the save shares InsertTime. The load methods rebuild records from
        /// these two values, so two rows saved with the same pair would read back as one record.
        /// </summary>
        protected virtual void SaveToDB()
        {
            string str = string.Empty;
            // In this layout row 0 holds the column titles rather than data, so the confirmation
            // count leaves it out. For example, 97 items means 96 records.
            if (Global.IsInitColumnsByItems)
            {
                if (MessageBox.Show("Are you sure to save all datas to DB(Count:" + (lv_loadprofile.Items.Count - 1).ToString() + ")", "Save To DB Question",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                // One timestamp for the whole save, so a later load can tell this batch from
                // earlier ones.
                DateTime InsertTime = DateTime.Now;
                string obis = loadprofile.OBIS;
                for (int i = 1; i < lv_loadprofile.Items.Count; i++)
                {
                    int j = 0;
                    DateTime MeterTime = DateTime.Now;
                    //find clock
                    int clockCol = 1;
                    // Matches "CLOCK" in any letter case against the title row. If no column
                    // matches, column 1 is used.
                    for (int cc = 0; cc < lv_loadprofile.Columns.Count; cc++)
                    {
                        if (lv_loadprofile.Items[0].SubItems[cc].Text.ToUpper() == "CLOCK")
                        {
                            clockCol = cc;
                            break;
                        }
                    }

                    // If the text does not parse, MeterTime keeps the current time taken for this
                    // row.
                    try { MeterTime = Convert.ToDateTime(lv_loadprofile.Items[i].SubItems[clockCol].Text); }
                    catch { }
                    // A second try with only the first 19 characters handles clock text that has
                    // extra content after the date and time. If the text is shorter than 19
                    // characters, Substring throws and the first result stays.
                    try { MeterTime = Convert.ToDateTime(lv_loadprofile.Items[i].SubItems[clockCol].Text.Substring(0, 19)); }
                    catch { }

                    // Starts at 1, so sub-item 0, the row ID, is never stored. The stored column
                    // index j is the list position of the cell.
                    for (int k = 1; k < lv_loadprofile.Items[i].SubItems.Count; k++)
                    {
                        j = k;
                        string ColTitle = lv_loadprofile.Items[0].SubItems[k].Text;
                        string ColValue = lv_loadprofile.Items[i].SubItems[k].Text;
                        bool suc = accessDb.Insert_tb_LoadProfile(obis, InsertTime, j, ColTitle, ColValue, MeterTime, dlmsOper.GetClassDLMS.SerialNumberInMeter);
                        str = string.Format("{0} : {1} save {2}", ColTitle, ColValue, (suc ? "OK" : "failed"));
                        // One status line is shown for each cell. A failed insert is reported but
                        // does not stop the save.
                        ShowStatusText(str, (suc ? en_state.en_normal : en_state.en_error));
                    }
                }
            }
            else
            {
                // Here the titles are column headers, so every item is a data row and all of them
                // are counted.
                if (MessageBox.Show("Are you sure to save all datas to DB(Count:" + lv_loadprofile.Items.Count.ToString() + ")", "Save To DB Question",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                DateTime InsertTime = DateTime.Now;
                string obis = loadprofile.OBIS;
                foreach (ListViewItem listItem in lv_loadprofile.Items)
                {
                    int j = 0;
                    DateTime MeterTime = DateTime.Now;
                    //find clock
                    int clockCol = 1;
                    // In this layout the clock column is found by header text instead of by a
                    // title row.
                    for (int cc = 0; cc < lv_loadprofile.Columns.Count; cc++)
                    {
                        if (lv_loadprofile.Columns[cc].Text.ToUpper() == "CLOCK")
                        {
                            clockCol = cc;
                            break;
                        }
                    }
                    try { MeterTime = Convert.ToDateTime(listItem.SubItems[clockCol].Text); }
                    catch { }

                    for (int k = 1; k < listItem.SubItems.Count; k++)
                    {
                        j = k;
                        string ColTitle = lv_loadprofile.Columns[k].Text;
                        string ColValue = listItem.SubItems[k].Text;
                        bool suc = accessDb.Insert_tb_LoadProfile(obis, InsertTime, j, ColTitle, ColValue, MeterTime, dlmsOper.GetClassDLMS.SerialNumberInMeter);
                        str = string.Format("{0} : {1} save {2}", ColTitle, ColValue, (suc ? "OK" : "failed"));
                        ShowStatusText(str, (suc ? en_state.en_normal : en_state.en_error));
                    }
                }
            }
            // Shown even when some cells failed, since each failure was already reported on its
            // own.
            ShowStatusText("Save to DB Finished!", en_state.en_normal);
        }

        /// <summary>
        /// Builds the confirmation text from the same range the load will use. After a "Yes", the
        /// loaded lists replace the current ones and paging restarts at page 1 before the display
        /// is rebuilt.
        /// </summary>
        private void btnLoadFromDB_Click(object sender, EventArgs e)
        {
            string str = string.Empty;

            str = "Are you sure to load datas from DB?";
            if (lv_loadprofile.Items.Count > 0)
                str += "\nIt will clear current datas in listview at first.";

            DateTime startDT = DateTime.Now, endDT = DateTime.Now;
            bool isUseTotal = false;
            // A false result means a load of the whole table. startDT and endDT stay at now and
            // are passed on together with isUseTotal = true.
            if (GetLoadFromDBTimeRange(ref startDT, ref endDT))
            {
                isUseTotal = false;
                str += "\n\nStartTime:" + startDT.ToString("yyyy-MM-dd HH:mm:ss") + "  EndTime:" + endDT.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                isUseTotal = true;
                str += "\n\nTime Range:Total";
            }
            if (MessageBox.Show(str, "Load from DB Question",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            LoadFromDB(startDT, endDT, isUseTotal);
            CurrentPage = 1;
            DisplayProfileData();
        }

        /// <summary>
        /// Same prompt and queries as the button path, but it writes straight into the list view
        /// and does not touch the profile lists or paging.
        /// </summary>
        protected virtual void LoadFromDB()
        {
            string str = string.Empty;

            str = "Are you sure to load datas from DB?";
            if (lv_loadprofile.Items.Count > 0)
                str += "\nIt will clear current datas in listview at first.";

            DateTime startDT = DateTime.Now, endDT = DateTime.Now;
            bool isUseTotal = false;
            if (GetLoadFromDBTimeRange(ref startDT, ref endDT))
            {
                isUseTotal = false;
                str += "\n\nStartTime:" + startDT.ToString("yyyy-MM-dd HH:mm:ss") + "  EndTime:" + endDT.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                isUseTotal = true;
                str += "\n\nTime Range:Total";
            }
            if (MessageBox.Show(str, "Load from DB Question",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Cleared before the query, so the old rows are gone even if the database returns
            // nothing. The old column headers stay until columns are rebuilt below.
            lv_loadprofile.Items.Clear();

            DataSet colDataSet = accessDb.QueryDistinctColTitle_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isUseTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            // An empty or missing title result ends the load with a zero count. The time-pair and
            // content queries are not run.
            if (colDataSet == null || colDataSet.Tables[0] == null || colDataSet.Tables[0].Rows.Count == 0)
            {
                ShowStatusText("Load datas from DB finished(Count:0)");
                return;
            }
            DataTable colDataTab = colDataSet.Tables[0];
            DataTable InsertTimeMeterTimeTab = accessDb.QueryDistinctInsertTimeMeterTime_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isUseTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter).Tables[0];
            colDataTab.DefaultView.Sort = "ColID asc";
            lv_loadprofile.Columns.Clear();
            // Matches the save layout. Headers stay blank, and a first item holding "ID" and the
            // titles serves as the title row.
            if (Global.IsInitColumnsByItems)
            {
                //first column is title
                lv_loadprofile.Columns.Add("", 60);
                ListViewItem titleItem = new ListViewItem();
                titleItem.Text = "ID";
                foreach (DataRow newDR in colDataTab.Rows)
                {
                    lv_loadprofile.Columns.Add("", 90);
                    string colTitle = newDR["ColTitle"].ToString();
                    titleItem.SubItems.Add(colTitle);
                }
                lv_loadprofile.Items.Add(titleItem);
            }
            else
            {
                // Header layout: a title is added as a column only if no existing header already
                // has that text.
                lv_loadprofile.Columns.Add("ID", 60);
                foreach (DataRow drCol in colDataTab.Rows)
                {
                    string colStr = drCol["ColTitle"].ToString();
                    bool isExist = false;
                    for (int i = 0; i < lv_loadprofile.Columns.Count; i++)
                    {
                        if (lv_loadprofile.Columns[i].Text == colStr) { isExist = true; break; }
                    }
                    if (!isExist) lv_loadprofile.Columns.Add(colStr, 90);
                }
            }

            DataSet ds = accessDb.Query_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isUseTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            DataTable contentTab = ds.Tables[0];
            contentTab.DefaultView.Sort = "ColID asc";
            int id = 0;
            // Each distinct insert/meter time pair becomes one row, numbered from 1 in the order
            // the query returns them.
            foreach (DataRow drTime in InsertTimeMeterTimeTab.Rows)
            {
                id++;
                DateTime InsertTime = Convert.ToDateTime(drTime["InsertTime"].ToString());
                DateTime MeterTime = Convert.ToDateTime(drTime["MeterTime"].ToString());
                ListViewItem listItem = new ListViewItem();
                listItem.Text = id.ToString();

                foreach (DataRow drCol in colDataTab.Rows)
                {

                    string ColValue = string.Empty;
                    // The filter matches ColID, title and both times. Single quotes in a title are
                    // doubled so the filter expression stays valid; for example, A'B becomes
                    // 'A''B'.
                    string cmon = string.Format("ColID={3} and ColTitle='{0}' and InsertTime='{1}' and MeterTime='{2}'", drCol["ColTitle"].ToString().Replace("'", "''"), InsertTime, MeterTime, drCol["ColID"].ToString());
                    DataRow[] drCont = contentTab.Select(cmon);
                    // When no stored cell matches, the column gets an empty string, so every row
                    // has one sub-item per title.
                    if (drCont != null && drCont.Length > 0)
                    {
                        DataRow drContItem = drCont[0];
                        if (drContItem != null && drContItem["ColValue"] != null)
                            ColValue = drContItem["ColValue"].ToString();
                    }
                    listItem.SubItems.Add(ColValue);
                }
                lv_loadprofile.Items.Add(listItem);
                ShowStatusText("Load OK:" + MeterTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // Sizes the columns to their content only after all rows are added.
            lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            ShowStatusText("Load from DB Finished!(Count:" + lv_loadprofile.Items.Count.ToString() + ")", en_state.en_normal);
        }

        /// <summary>
        /// Fills ProfileDataTitleList with "ID" and the column titles, and ProfileDataList with one
        /// list per record, each starting with its running ID. The caller renders the result.
        /// </summary>
        protected virtual void LoadFromDB(DateTime startDT, DateTime endDT, bool isTotal)
        {
            // Both lists are replaced before the query, so an empty result leaves them empty
            // rather than holding old data.
            ProfileDataTitleList = new List<string>();
            ProfileDataList = new List<List<string>>();

            DataSet colDataSet = accessDb.QueryDistinctColTitle_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            if (colDataSet == null || colDataSet.Tables[0] == null || colDataSet.Tables[0].Rows.Count == 0)
            {
                ShowStatusText("Load datas from DB finished(Count:0)");
                return;
            }
            DataTable colDataTab = colDataSet.Tables[0];
            DataTable InsertTimeMeterTimeTab = accessDb.QueryDistinctInsertTimeMeterTime_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter).Tables[0];
            colDataTab.DefaultView.Sort = "ColID asc";

            //title list
            ProfileDataTitleList.Add("ID");
            foreach (DataRow newDR in colDataTab.Rows)
            {
                ProfileDataTitleList.Add(newDR["ColTitle"].ToString());
            }

            DataSet ds = accessDb.Query_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            DataTable contentTab = ds.Tables[0];
            contentTab.DefaultView.Sort = "ColID asc";
            int id = 0;
            // Builds records the same way as the parameterless load: one for each time pair, and
            // one value per title, empty when nothing matches.
            foreach (DataRow drTime in InsertTimeMeterTimeTab.Rows)
            {
                List<string> tmp = new List<string>();
                id++;
                DateTime InsertTime = Convert.ToDateTime(drTime["InsertTime"].ToString());
                DateTime MeterTime = Convert.ToDateTime(drTime["MeterTime"].ToString());
                tmp.Add(id.ToString());

                foreach (DataRow drCol in colDataTab.Rows)
                {

                    string ColValue = string.Empty;
                    string cmon = string.Format("ColID={3} and ColTitle='{0}' and InsertTime='{1}' and MeterTime='{2}'", drCol["ColTitle"].ToString().Replace("'", "''"), InsertTime, MeterTime, drCol["ColID"].ToString());
                    DataRow[] drCont = contentTab.Select(cmon);
                    if (drCont != null && drCont.Length > 0)
                    {
                        DataRow drContItem = drCont[0];
                        if (drContItem != null && drContItem["ColValue"] != null)
                            ColValue = drContItem["ColValue"].ToString();
                    }
                    tmp.Add(ColValue);
                }
                // Records are added in the order the time-pair query returns them. The display
                // side pages through this list.
                ProfileDataList.Add(tmp);
                ShowStatusText("Load OK:" + MeterTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            ShowStatusText("Load from DB Finished!(Count:" + ProfileDataList.Count.ToString() + ")", en_state.en_normal);
        }

        #endregion

        #region Desgine

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the bottom panel on the view tab, with the selector filling it and the two
        /// buttons docked on the right. A splitter above the panel lets the list be resized. It
        /// also connects the load, save and form-load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.accessSelectorCtrlDB = new SmartSet.Forms.Read.AccessSelectorCtrl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnLoadFromDB = new System.Windows.Forms.Button();
            this.btnSaveToDB = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.pnl_Up.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_view
            // 
            this.tab_view.BackColor = System.Drawing.SystemColors.Control;
            this.tab_view.Controls.Add(this.splitter1);
            this.tab_view.Controls.Add(this.panel2);
            this.tab_view.UseVisualStyleBackColor = false;
            this.tab_view.Controls.SetChildIndex(this.panel2, 0);
            this.tab_view.Controls.SetChildIndex(this.lv_loadprofile, 0);
            this.tab_view.Controls.SetChildIndex(this.splitter1, 0);
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Size = new System.Drawing.Size(628, 268);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.accessSelectorCtrlDB);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 271);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(628, 183);
            this.panel2.TabIndex = 8;
            // 
            // accessSelectorCtrlDB
            // 
            this.accessSelectorCtrlDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessSelectorCtrlDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.accessSelectorCtrlDB.Location = new System.Drawing.Point(0, 0);
            this.accessSelectorCtrlDB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.accessSelectorCtrlDB.Name = "accessSelectorCtrlDB";
            this.accessSelectorCtrlDB.Size = new System.Drawing.Size(508, 183);
            this.accessSelectorCtrlDB.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnLoadFromDB);
            this.panel5.Controls.Add(this.btnSaveToDB);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(508, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(120, 183);
            this.panel5.TabIndex = 2;
            // 
            // btnLoadFromDB
            // 
            this.btnLoadFromDB.Location = new System.Drawing.Point(5, 86);
            this.btnLoadFromDB.Name = "btnLoadFromDB";
            this.btnLoadFromDB.Size = new System.Drawing.Size(111, 38);
            this.btnLoadFromDB.TabIndex = 3;
            this.btnLoadFromDB.Text = "Load From DB";
            this.btnLoadFromDB.UseVisualStyleBackColor = true;
            this.btnLoadFromDB.Click += new System.EventHandler(this.btnLoadFromDB_Click);
            // 
            // btnSaveToDB
            // 
            this.btnSaveToDB.Location = new System.Drawing.Point(5, 42);
            this.btnSaveToDB.Name = "btnSaveToDB";
            this.btnSaveToDB.Size = new System.Drawing.Size(111, 38);
            this.btnSaveToDB.TabIndex = 2;
            this.btnSaveToDB.Text = "Save To DB";
            this.btnSaveToDB.UseVisualStyleBackColor = true;
            this.btnSaveToDB.Click += new System.EventHandler(this.btnSaveToDB_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(3, 268);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(628, 3);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // CamelReadLoadProfileNoResetNoCaptureWithDBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CamelReadLoadProfileWithoutResetWithCaptureWithDBForm";
            this.Text = "Beryl06ReadLoadProfileWithoutResetWithDBForm";
            this.Load += new System.EventHandler(this.CamelReadLoadProfileWithoutResetWithCaptureWithDBForm_Load);
            this.panel1.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.pnl_Up.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_view.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Panel panel2;
        private Panel panel5;
        private Button btnLoadFromDB;
        private Button btnSaveToDB;
        /// <summary>
        /// Public, so other code can reach the range selector whose pickers and "total" option
        /// drive every load query.
        /// </summary>
        public SmartSet.Forms.Read.AccessSelectorCtrl accessSelectorCtrlDB;
        /// <summary>
        /// Holds designer components so Dispose can release them. It is null when none were
        /// created.
        /// </summary>
        IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        #endregion
    }

}

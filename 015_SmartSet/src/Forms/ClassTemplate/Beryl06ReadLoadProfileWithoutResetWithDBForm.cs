/*
 * A load-profile form that keeps the inherited read and view tabs and adds saving the shown
 * profile to a local Access database and loading it back. Saving writes one database row per cell
 * of each profile row, keyed by OBIS, a shared insert time, the column position, the title and the
 * row's Clock time. Loading asks the user for a date range, or for all records when rb_total is
 * checked, and runs three queries: column titles, distinct insert/meter time pairs, and cell
 * values. It then rebuilds lv_loadprofile's columns and rows by matching those results. On Beryl06
 * versions, one OBIS also gets a checkbox that ticks only certain channels in lv_channel, and
 * refresh applies it again.
 */
using BLL;
using FarsiLibrary.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// 电表读取负载曲线
    /// 与AF大纲统一,不需要复位就可读取负荷曲线
    /// </summary>
    public partial class Beryl06ReadLoadProfileWithoutResetWithDBForm : SmartSet.Forms.Opal.OpalReadLoadProfileWithDescForm
    {
        /// <summary>
        /// The instance from GetInstance serves every insert and query in both the save and load
        /// handlers.
        /// </summary>
        DAL.AccessDB accessDb = DAL.AccessDB.GetInstance();

        #region 构造函数

        /// <summary>
        /// Only builds the controls; no load profile or DLMS operator is handed to the base form.
        /// </summary>
        public Beryl06ReadLoadProfileWithoutResetWithDBForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数,变量初始化
        /// </summary>
        /// <param name="_loadprofile"></param>
        /// <param name="_dlmsOper"></param>
        public Beryl06ReadLoadProfileWithoutResetWithDBForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper) : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            //非Beryl06的DLMS表,隐藏btn_Reset,btn_Capture按键
            this.btn_Reset.Visible = false;
            this.btn_Capture.Visible = false;
        }

        /// <summary>
        /// Reset and Capture visibility is left to the flags passed to the base constructor, unlike
        /// the two-argument constructor, which hides both buttons.
        /// </summary>
        public Beryl06ReadLoadProfileWithoutResetWithDBForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper, bool isShowReset, bool isShowCapture) : base(_loadprofile, _dlmsOper, isShowReset, isShowCapture)
        {
            InitializeComponent();
        }
        #endregion 构造函数

        #region 读取曲线

        private void Beryl06ReadLoadProfileWithoutResetWithDBForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the selector's tabs, the date pickers and Global are
            // only touched at run time.
            if (!DesignMode)
            {
                //读取时间范围选项--禁用按条目、按范围选项
                accessSelectorCtrlDB.tc_SelectAccess.TabPages.Remove(accessSelectorCtrlDB.tab_ByEntry);
                // With the entry and range tabs gone, GetLoadFromDBTimeRange reads only rb_total,
                // the date pickers and the two time pickers.
                accessSelectorCtrlDB.tc_SelectAccess.TabPages.Remove(accessSelectorCtrlDB.tab_ByRange);
                // The selector's own save button is hidden because saving goes through
                // btnSaveToDB.
                accessSelectorCtrlDB.btn_Save.Visible = false;

                Global.SetCalendarTime(accessSelectorCtrlDB.fdp_to, DateTime.Now);
                // Example: opened at 10:00 on the 10th, the range defaults to the 3rd through the
                // 10th.
                Global.SetCalendarTime(accessSelectorCtrlDB.fdp_from, DateTime.Now.AddDays(-7));//默认选择7天前数据

                // tab_view holds the database panel, so it is added back when the tab control has
                // fewer than two pages.
                if (tabControl1.TabPages.Count < 2)
                {
                    tabControl1.TabPages.Add(tab_view);
                }

                //Beryl06 profile1~4曲线特殊过滤
                if (Global.IsBeryl06Version && loadprofile.oBis == "0100630100FF")
                {
                    // Only this profile on a Beryl06 version swaps ck_sel for the energy filter
                    // checkbox; every other case shows ck_sel and hides the filter.
                    cb_EnergyLoadProfile.Visible = true;
                    ck_sel.Visible = false;
                }
                else
                {
                    cb_EnergyLoadProfile.Visible = false;
                    ck_sel.Visible = true;
                }
            }
        }


        #endregion

        #region 保存和从数据库加载

        /// <summary>
        /// 获得从DB加载的时间范围
        /// </summary>
        private bool GetLoadFromDBTimeRange(ref DateTime startDT, ref DateTime endDT)
        {
            // When rb_total is checked, the method returns false and leaves both ref arguments as
            // the caller set them; the caller then asks for all records.
            if (!accessSelectorCtrlDB.rb_total.Checked)
            {
                // These placeholders are overwritten in both calendar branches and by the time
                // pickers, so they never reach Convert.ToInt32.
                string sYearF = "FFFF", sMonthF = "FF", sDayF = "FF";
                string sYearT = "FFFF", sMonthT = "FF", sDayT = "FF";
                string sHourF = "0", sMinF = "0", sSecF = "0";
                string sHourT = "23", sMinT = "59", sSecT = "59";

                //阳历
                if (loadprofile.calendar == 1)
                {
                    //fdp_from为阳历时间
                    //fdp_to为阳历时间
                    FarsiLibrary.Utils.PersianDate persianDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(accessSelectorCtrlDB.fdp_from.SelectedDateTime);
                    // When calendar is 1, the picked date is turned into Persian year, month and
                    // day, so the range matches Clock strings saved in that calendar.
                    sYearF = persianDate.Year.ToString();
                    sMonthF = persianDate.Month.ToString();
                    sDayF = persianDate.Day.ToString();

                    persianDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(accessSelectorCtrlDB.fdp_to.SelectedDateTime);
                    sYearT = persianDate.Year.ToString();
                    sMonthT = persianDate.Month.ToString();
                    sDayT = persianDate.Day.ToString();
                }
                //公历
                else
                {
                    //fdp_from为公历时间
                    //fdp_to为公历时间
                    sYearF = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Year.ToString();
                    // Otherwise the picker's own Gregorian parts are used unchanged.
                    sMonthF = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Month.ToString();
                    sDayF = accessSelectorCtrlDB.fdp_from.SelectedDateTime.Day.ToString();

                    sYearT = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Year.ToString();
                    sMonthT = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Month.ToString();
                    sDayT = accessSelectorCtrlDB.fdp_to.SelectedDateTime.Day.ToString();
                }

                // The time of day comes from the separate time pickers, not from the date pickers'
                // own time.
                sHourF = accessSelectorCtrlDB.dtp_TimeFrom.Value.Hour.ToString();
                sMinF = accessSelectorCtrlDB.dtp_TimeFrom.Value.Minute.ToString();
                sSecF = accessSelectorCtrlDB.dtp_TimeFrom.Value.Second.ToString();

                sHourT = accessSelectorCtrlDB.dtp_TimeTo.Value.Hour.ToString();
                sMinT = accessSelectorCtrlDB.dtp_TimeTo.Value.Minute.ToString();
                sSecT = accessSelectorCtrlDB.dtp_TimeTo.Value.Second.ToString();

                // The date parts and the time parts come from separate controls, e.g. the from
                // date plus 08:30:00 from the time picker. The meter's (Persian) date parts are
                // kept as they are, as the Clock cells that the rows are saved with hold them. A
                // day that month does not have here (e.g. 2/31) starts at the next month's first
                // day, or ends at the month's last second, as no saved row falls on it.
                int yearF = Convert.ToInt32(sYearF), monthF = Convert.ToInt32(sMonthF), dayF = Convert.ToInt32(sDayF);
                int yearT = Convert.ToInt32(sYearT), monthT = Convert.ToInt32(sMonthT), dayT = Convert.ToInt32(sDayT);
                // Example: a from date of 1402/2/30 has only 28 days in DaysInMonth(1402, 2), so
                // startDT becomes 1402-03-01 00:00:00. A to date of 1402/2/31 gives 1402-02-28
                // 23:59:59.
                startDT = dayF > DateTime.DaysInMonth(yearF, monthF) ? new DateTime(yearF, monthF, 1).AddMonths(1)
                    : new DateTime(yearF, monthF, dayF,
                                       Convert.ToInt32(sHourF),
                                       Convert.ToInt32(sMinF),
                                       Convert.ToInt32(sSecF));

                endDT = dayT > DateTime.DaysInMonth(yearT, monthT) ? new DateTime(yearT, monthT, 1).AddMonths(1).AddSeconds(-1)
                    : new DateTime(yearT, monthT, dayT,
                                       Convert.ToInt32(sHourT),
                                       Convert.ToInt32(sMinT),
                                       Convert.ToInt32(sSecT));

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 保存负载曲线到数据库
        /// 将负载曲线以行的方式重新存储(便于扩展,方便不同表计协议负载曲线存储)
        /// </summary>
        private void btnSaveToDB_Click(object sender, EventArgs e)
        {
            string log = string.Empty;
            // The empty check uses the list view, but the loop below writes ProfileDataList.
            if (lv_loadprofile.Items.Count == 0)
            {
                this.ShowStatusText("No data!", en_state.en_warning);
                return;
            }

            if (MessageBox.Show("Are you sure to save all datas to DB(Count:" + lv_loadprofile.Items.Count.ToString() + ")", "Save To DB Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // One timestamp is shared by every cell of this save, so loading can regroup the batch
            // by InsertTime together with MeterTime.
            DateTime insertTime = DateTime.Now;
            string OBIS = loadprofile.OBIS;

            foreach (List<string> listRowItem in ProfileDataList)
            {
                int i = 0;

                //注意表达协议不同,Clock列的位置不定,需要通过Title名Clock或时间(20xx-xx-xx)来确定
                DateTime meterTime = DateTime.Now;//时标
                //取Clock时间列
                int iClockIndex = 1;//Clock列缺省第1列,但是注意levelMeter需要第2列才是Clock
                // The Clock header's index in lv_loadprofile is used as the index into each row
                // list, so rows must be in the same column order as the list view. If no header is
                // named Clock, index 1 is used.
                foreach (ColumnHeader item in lv_loadprofile.Columns)
                {
                    if (item.Text.ToUpper() == "CLOCK")
                    {
                        iClockIndex = item.Index;
                        break;
                    }
                }

                // If the cell is missing or does not parse, the row is saved with the current time
                // as its meter time.
                try
                {
                    meterTime = Convert.ToDateTime(listRowItem[iClockIndex]);
                }
                catch { }

                // The position i is stored as ColID and later used to match cells.
                // ProfileDataTitleList needs at least as many entries as the row has cells.
                for (i = 0; i < listRowItem.Count; i++)
                {
                    string ColTitle = ProfileDataTitleList[i];//标题
                    string ColValue = listRowItem[i];//行数据列值

                    bool result = accessDb.Insert_tb_LoadProfile(OBIS, insertTime, i, ColTitle, ColValue, meterTime);
                    log = string.Format("{0} : {1} save {2}", ColTitle, ColValue, result ? "OK" : "failed");
                    // A failed insert is only reported; the remaining cells and rows are still
                    // written.
                    this.ShowStatusText(log, result ? en_state.en_normal : en_state.en_error);
                }
            }

            this.ShowStatusText("Save to DB Finished!", en_state.en_normal);
        }

        /// <summary>
        /// 读取负载曲线从数据库显示
        /// </summary>
        private void btnLoadFromDB_Click(object sender, EventArgs e)
        {
            string log = string.Empty;
            log = "Are you sure to load datas from DB?";

            // The confirmation text warns about clearing only when the list view already holds
            // rows.
            if (this.lv_loadprofile.Items.Count > 0)
            {
                log += "\nIt will clear current datas in listview at first.";
            }

            DateTime startDT = DateTime.Now;
            DateTime endDT = DateTime.Now;
            //是否是加载Total,如是加载Total,则不用拼接Time范围
            bool isLoadTotal = false;
            // When this returns false, startDT and endDT stay at now, and isLoadTotal tells the
            // queries to ignore them.
            if (GetLoadFromDBTimeRange(ref startDT, ref endDT))
            {
                isLoadTotal = false;
                log += "\n\nStartTime:" + startDT.ToString("yyyy-MM-dd HH:mm:ss") + "  EndTime:" + endDT.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                isLoadTotal = true;
                log += "\n\nTime Range:Total";
            }

            if (MessageBox.Show(log, "Load from DB Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Rows are cleared only after the user confirms. If no titles are found below, the old
            // columns stay with no rows.
            this.lv_loadprofile.Items.Clear();
            // 取得各列:列名
            DataSet ds_ColTitle = accessDb.QueryDistinctColTitle_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isLoadTotal);
            if (ds_ColTitle == null || ds_ColTitle.Tables[0] == null || ds_ColTitle.Tables[0].Rows.Count == 0)
            {
                this.ShowStatusText("Load datas from DB finished(Count:0)");
                return;
            }

            DataTable dt_ColTitle = ds_ColTitle.Tables[0];

            // Each distinct InsertTime/MeterTime pair becomes one list view row, so one save
            // produces one row per distinct Clock time.
            DataTable dt_insertTime_meterTime = accessDb.QueryDistinctInsertTimeMeterTime_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isLoadTotal).Tables[0];

            //根据InsertTime分组后,判断列数所在,一个InsertTime的列数是唯一的
            ////先列举出所有列,根据InsertTime进行列排序
            dt_ColTitle.DefaultView.Sort = "ColID asc";

            // The ID column comes first and holds the running row number; each title text then
            // gets one header.
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("ID", 60);
            for (int i = 0; i < dt_ColTitle.Rows.Count; i++)
            {
                string colTitle = dt_ColTitle.Rows[i]["ColTitle"].ToString();
                bool isRepeatTitle = false;
                //检查是否重复列标题
                for (int j = 0; j < lv_loadprofile.Columns.Count; j++)
                {
                    if (lv_loadprofile.Columns[j].Text == colTitle)
                    {
                        isRepeatTitle = true;
                    }
                }

                // A title stored under two ColIDs gets one header here, while the row loop below
                // still adds one cell per ColID/title row.
                if (!isRepeatTitle)
                {
                    lv_loadprofile.Columns.Add(colTitle, 90);
                }
            }

            //查询数据
            DataTable dt_load = accessDb.Query_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isLoadTotal).Tables[0];
            dt_load.DefaultView.Sort = "ColID asc";
            int rowIndex = 0;
            // Rows are numbered from 1 in the ID column in the order the pair query returns them.
            foreach (DataRow dr in dt_insertTime_meterTime.Rows)
            {
                rowIndex++;
                // The times are round-tripped through strings so that the filter below can format
                // them the same way.
                DateTime insertTime = Convert.ToDateTime(dr["InsertTime"].ToString());
                DateTime meterTime = Convert.ToDateTime(dr["MeterTime"].ToString());

                ListViewItem item = new ListViewItem();
                item.Text = rowIndex.ToString();

                foreach (DataRow drTitle in dt_ColTitle.Rows)
                {
                    string ColValue = string.Empty;
                    // Single quotes in a title are doubled because the title sits inside a quoted
                    // DataTable expression literal. The times are written with DateTime's default
                    // ToString format.
                    string filterRowStr = string.Format("ColID={3} and ColTitle='{0}' and InsertTime='{1}' and MeterTime='{2}'", drTitle["ColTitle"].ToString().Replace("'", "''"), insertTime, meterTime, drTitle["ColID"].ToString());
                    DataRow[] drsRow = dt_load.Select(filterRowStr);

                    // A missing cell is added as an empty string, so later cells keep their column
                    // positions.
                    if (drsRow != null && drsRow.Length > 0)
                    {
                        DataRow drRow = drsRow[0];
                        if (drRow != null && drRow["ColValue"] != null)
                        {
                            ColValue = drRow["ColValue"].ToString();
                        }
                    }

                    item.SubItems.Add(ColValue);
                }
                this.lv_loadprofile.Items.Add(item);

                this.ShowStatusText("Load OK:" + meterTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            // Only the ID column is resized, to fit its header.
            lv_loadprofile.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.ShowStatusText("Load from DB Finished!(Count:" + lv_loadprofile.Items.Count.ToString() + ")", en_state.en_normal);
        }

        #endregion

        #region Beryl06过滤显示

        /// <summary>
        /// When checked, a channel stays ticked only if its second column exactly matches one of
        /// these strings. Unchecking ticks every channel rather than restoring the earlier
        /// selection.
        /// </summary>
        private void cb_EnergyLoadProfile_CheckedChanged(object sender, EventArgs e)
        {
            List<string> lstEnergyProfile = new List<string> { "0.0.1.0.0.255", "1.0.1.27.0.255", "1.0.2.27.0.255", "1.0.3.27.0.255", "1.0.4.27.0.255" };
            foreach (ListViewItem item in lv_channel.Items)
            {
                if (cb_EnergyLoadProfile.Checked)
                {
                    if (lstEnergyProfile.Contains(item.SubItems[1].Text))
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                else
                {
                    item.Checked = true;
                }
            }
        }

        #endregion
        /// <summary>
        /// Wired to btn_refresh in the designer; on Beryl06 versions it applies the checkbox's
        /// current state to lv_channel again. The null EventArgs is fine because the handler does
        /// not read it.
        /// </summary>
        protected void btn_refresh_Click(object sender, EventArgs e)
        {
            if (Global.IsBeryl06Version)
            {
                cb_EnergyLoadProfile_CheckedChanged(cb_EnergyLoadProfile, null);
            }

        }
    }
}

/*
 * Reads a meter's billing history through the inherited DLMS operator and billing profile, and
 * lays it out in the list views of the base BillingForm. The Read button checks the optional date
 * filter, builds a from/to range and asks the profile for its entries. On success the base
 * FillListView places the values at positions that FillMDListView and GetGroupYPos compute over
 * the row layout built by InitListView, so these three methods must agree on how rows are grouped
 * and ordered. Export writes the list on the selected tab through ExportExcelClass.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using FarsiLibrary.Win.Controls;
using Melsazo.DLMS;

#endregion

namespace SmartSet.Forms.Read.DiB
{
    /// <summary>
    /// Billing Data Load Data
    /// </summary>
    public class IvoryHKBillingDataForm : BillingForm
    {
        #region 私有变量

        private IContainer components;

        #region 自动生成变量

        public Panel panel3;
        public Button btn_ExitII;
        public Button btn_ReadII;
        public Button btn_Export;

        protected GroupBox groupBox2;
        public Label label3;
        public Label label4;
        public FADatePicker fdp_fromII;
        public FADatePicker fdp_toII;
        /// <summary>
        /// Only when this is checked does a read use the two date pickers and does CheckValid
        /// compare them; unchecked, the read keeps the default range built in ReadBillingData.
        /// </summary>
        private CheckBox ck_AccessByTime;

        #endregion
        #endregion

        #region 构造函数

        public IvoryHKBillingDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The dlmsoper and billingprofile members used by the read path are inherited from
        /// BillingForm, which receives both values here.
        /// </summary>
        public IvoryHKBillingDataForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        #endregion

        #region 事件处理

        private void IvoryHKBillingDataForm_Load(object sender, EventArgs e)
        {
            // DesignMode is true while the Windows Forms designer hosts the form, so the setup
            // below runs only at run time.
            if (!DesignMode)
            {
                // Removing the page detaches it from tabControl1, so neither the user nor Export,
                // which starts from the selected tab, can reach it.
                tabControl1.TabPages.Remove(tabPage2);

                Global.SetCalendarTime(fdp_toII, DateTime.Now);
                // The default filter covers the last seven days up to now; both pickers keep the
                // current time of day, which matters because CheckValid compares full DateTime
                // values.
                Global.SetCalendarTime(fdp_fromII, DateTime.Now.AddDays(-7));

                // The time filter stands in panel2 beside the base form's Read button, which the base
                // Load shows again; this form reads with btn_ReadII.
                btn_read.Visible = false;
            }
        }

        private void btn_ReadII_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read on the same button and form. The
            // finally block makes sure End runs and IsReadProfile and the progress bar are reset,
            // even when the read throws.
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Reading);
            UpdateProgress(1);
            Global.IsReadProfile = true;
            try
            {
                // When validation fails, the device is not queried and the lists keep their
                // previous contents.
                if (CheckValid())
                {
                    ReadBillingData();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the profile or operator ends up only as an error-state status
                // message.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }

        private bool ReadBillingData()
        {
            // With no billing profile, the method returns false and shows no status message.
            if (billingprofile != null)
            {
                //默认读取所有
                CustomDateTime fromdatetime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                // The time-of-day fields 0:0:0 and 23:59:59 are fixed here; the date-field strings
                // are passed on as they stand.
                CustomDateTime todatetime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                //增加选择时间的功能
                if (ck_AccessByTime.Checked)
                {
                    // Only year, month and day come from the pickers, so the range always spans
                    // whole days. Picking the same day in both pickers asks for 0:0:0 through
                    // 23:59:59 of that day. ToString writes single-digit months and days without a
                    // leading zero.
                    fromdatetime.Year = fdp_fromII.SelectedDateTime.Year.ToString();
                    fromdatetime.Month = fdp_fromII.SelectedDateTime.Month.ToString();
                    fromdatetime.Dayofmonth = fdp_fromII.SelectedDateTime.Day.ToString();
                    todatetime.Year = fdp_toII.SelectedDateTime.Year.ToString();
                    todatetime.Month = fdp_toII.SelectedDateTime.Month.ToString();
                    todatetime.Dayofmonth = fdp_toII.SelectedDateTime.Day.ToString();
                }

                // On success the entries are in billingprofile.profilelists, which FillListView
                // and FillBillingDatetimeLatestFirst read. On failure the status line combines
                // tabPage1's text with the DLMS error message.
                if (billingprofile.GetProfileList(dlmsoper, fromdatetime, todatetime, 2, false))
                {
                    FillListView();
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " +
                                    Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private bool CheckValid()
        {
            if (ck_AccessByTime.Checked)
            {
                // Equal dates pass, and only a From later than To is rejected. The time of day
                // takes part in the comparison.
                if (fdp_fromII.SelectedDateTime.CompareTo(fdp_toII.SelectedDateTime) > 0)
                {
                    SmartSet.Common.Forms.DialogForm.Msg("From date should be earlier than the To date.");
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 初始化listview界面，显示分项标题，以及dates
        /// </summary>
        protected override void InitListView()
        {
            // Each group has BillHistoryCount + 1 rows: a header row in the class colour, then
            // History 1 to History N, each dated from the profile. Groups are stacked one after
            // another (two in lv_app, three in lv_active, two in lv_reactive, four in
            // lv_reactiven, one in lv_devi), and GetGroupYPos depends on that stacking. A count of
            // zero adds no rows.
            if (BillHistoryCount > 0)
            {
                #region Energy

                #region 1.1  +S
                ListViewItem item;
                Global.FillListViewItem(lv_app, "+S", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_app, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.2  -S
                Global.FillListViewItem(lv_app, "-S", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_app, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.3  A
                Global.FillListViewItem(lv_active, "A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_active, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.4  +A
                Global.FillListViewItem(lv_active, "+A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_active, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.5  -A
                Global.FillListViewItem(lv_active, "-A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_active, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.6  +R
                Global.FillListViewItem(lv_reactive, "+R", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactive, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.7  -R
                Global.FillListViewItem(lv_reactive, "-R", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactive, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.8  R1

                Global.FillListViewItem(lv_reactiven, "R1", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactiven, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.9  R2
                Global.FillListViewItem(lv_reactiven, "R2", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactiven, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.10  R3

                Global.FillListViewItem(lv_reactiven, "R3", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactiven, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region 1.11  R4

                Global.FillListViewItem(lv_reactiven, "R4", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_reactiven, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #endregion

                #region MaxDemand
                // The maximum-demand lists have no header row. Each history gets a value row
                // followed by a yellow Datetime row, both dated, so History k occupies rows 2(k-1)
                // and 2(k-1)+1, which is the pairing that FillMDListView addresses.
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_mdch1, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);

                    item = Global.FillListViewItem(lv_mdch1, "Datetime", Color.LightYellow);
                    FillBillingDatetimeLatestFirst(i, item);
                }

                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_mdch2, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);

                    item = Global.FillListViewItem(lv_mdch2, "Datetime", Color.LightYellow);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion

                #region lv_devi
                Global.FillListViewItem(lv_devi, "A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    item = Global.FillListViewItem(lv_devi, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                #endregion
            }
        }

        protected void FillBillingDatetimeLatestFirst(int i, ListViewItem item)
        {
            // The date goes into SubItems[1], so at least two subitems are needed. If the first
            // profile list is missing or too short for the index, the row stays undated.
            if (billingprofile != null && item != null && item.SubItems.Count > 1)
            {
                if (billingprofile.profilelists != null && billingprofile.profilelists.Count > 0 &&
                    billingprofile.profilelists[0].Count > BillHistoryCount - 1 - i)
                {
                    // Entries are counted from the end of the first profile list. With
                    // BillHistoryCount 3, History 1 (i = 0) shows entry 2, and History 3 (i = 2)
                    // shows entry 0.
                    item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][BillHistoryCount - 1 - i].Value);
                }
            }
        }

        protected override void FillMDListView(ListView listView,int x,int y, string valueWithUnit)
        {
            if (listView != null)
            {
                // Consecutive x values share the second argument and differ only in x%2; y is
                // reversed into pairs of rows. With BillHistoryCount 3, x = 5 and y = 0, the
                // second argument is 5/2 + 2 = 4 and the third is (3 - 1 - 0)*2 + 1 = 5. Read as a
                // row index, 5 is the Datetime row of History 3 in the InitListView layout, and
                // even x values land on the value row of a pair.
                FillValue(listView, x/2 + 2, (BillHistoryCount - 1 - y)*2 + x%2, valueWithUnit);
            }
        }

        protected override int GetGroupYPos(int p,int history)
        {
            // Gives a row's offset within the stacked groups of BillHistoryCount + 1 rows, with p
            // counted from 1. With BillHistoryCount 3, p = 2 and history = 0 give 3 - 0 + 4*1 = 7,
            // the History 3 row of the second group (its header is row 4); history = 2 gives row
            // 5, History 1. In each case, this is the row that FillBillingDatetimeLatestFirst
            // dated with profile entry number history.
            return BillHistoryCount - history + (BillHistoryCount + 1) * (p - 1);
        }

        private void btn_ExitII_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever assigned onDelagateClose; if nothing is assigned, the
            // button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }

        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ExportToExcel();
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

        private void ExportToExcel()
        {
            // The exporter reports progress through the inherited onDelegateProgress.
            ExportExcelClass exportexl = new ExportExcelClass(onDelegateProgress);

            TabPage tabPage = tabControl1.SelectedTab;
            ExportListView(exportexl, tabPage);
        }

        private void ExportListView(ExportExcelClass exportexl, TabPage tabPage)
        {
            // Walks down nested tab controls: a page whose first control is a TabControl is
            // replaced by that control's selected page, until a page whose first control is a
            // ListView is reached. Only Controls[0] is checked, so a page with no controls, or
            // with its list elsewhere, exports nothing and shows no message.
            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                if (tabPage.Controls[0] is ListView)
                {
                    // "Export OK" appears only when the exporter returns true; a false result
                    // leaves the status line unchanged.
                    if (exportexl.ExportListViewToExcelorCSVorTXT(tabPage.Controls[0] as ListView, tabPage.Text))
                    {
                        ShowStatusText("Export OK");
                    }
                }
                else if (tabPage.Controls[0] is TabControl)
                {
                    TabPage tp = (tabPage.Controls[0] as TabControl).SelectedTab;
                    ExportListView(exportexl, tp);
                }
            }
        }

        #endregion

        #region 自动生成代码

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on the managed path and when it exists; the base form
            // then releases its own resources.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer layout: resizes the inherited tabs and lists, and moves groupBox2 with the date
        /// filter into the inherited panel2. It hides the base read and exit buttons and
        /// tc_SelectAccess, and docks panel3, holding Read, Export and Exit, at the bottom below
        /// panel2. It also wires the three click handlers and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_ExitII = new System.Windows.Forms.Button();
            this.btn_ReadII = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fdp_fromII = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_toII = new FarsiLibrary.Win.Controls.FADatePicker();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(636, 455);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(628, 426);
            // 
            // tc_Energy
            // 
            this.tc_Energy.Size = new System.Drawing.Size(622, 420);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(611, 432);
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Size = new System.Drawing.Size(611, 432);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(625, 469);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(625, 469);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl4
            // 
            this.tabControl4.Size = new System.Drawing.Size(605, 426);
            // 
            // tabControl3
            // 
            this.tabControl3.Size = new System.Drawing.Size(619, 463);
            // 
            // tabPage6
            // 
            this.tabPage6.Size = new System.Drawing.Size(611, 432);
            // 
            // tabPage8
            // 
            this.tabPage8.Size = new System.Drawing.Size(611, 432);
            // 
            // tabPage10
            // 
            this.tabPage10.Size = new System.Drawing.Size(597, 398);
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Size = new System.Drawing.Size(605, 426);
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Size = new System.Drawing.Size(605, 426);
            // 
            // lv_app
            // 
            this.lv_app.Size = new System.Drawing.Size(605, 426);
            // 
            // lv_reactive
            // 
            this.lv_reactive.Size = new System.Drawing.Size(591, 392);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.tc_SelectAccess);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 455);
            this.panel2.Size = new System.Drawing.Size(636, 67);
            this.panel2.Visible = true;
            this.panel2.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.panel2.Controls.SetChildIndex(this.btn_read, 0);
            this.panel2.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel2.Controls.SetChildIndex(this.groupBox2, 0);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(598, 7);
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.Visible = false;
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(606, 20);
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(636, 455);
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "T0";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "T1";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "T2";
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "T3";
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "T4";
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "T5";
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "T6";
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "T7";
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "T8";
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "T0";
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "T1";
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "T2";
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "T3";
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "T4";
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "T5";
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "T6";
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "T7";
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "T8";
            // 
            // lv_devi
            // 
            this.lv_devi.Size = new System.Drawing.Size(619, 463);
            // 
            // lv_reactiven
            // 
            this.lv_reactiven.Size = new System.Drawing.Size(591, 392);
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.tc_SelectAccess.Dock = System.Windows.Forms.DockStyle.Left;
            this.tc_SelectAccess.Location = new System.Drawing.Point(0, 0);
            this.tc_SelectAccess.Size = new System.Drawing.Size(31, 67);
            this.tc_SelectAccess.Visible = false;
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(23, 38);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(161, 44);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(-213, -35);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(46, 44);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-231, -35);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 7, 3, 9, 36, 13, 287);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 7, 10, 9, 36, 13, 287);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(161, 9);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(46, 9);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(161, -26);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(46, -26);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_ExitII);
            this.panel3.Controls.Add(this.btn_ReadII);
            this.panel3.Controls.Add(this.btn_Export);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 522);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(636, 46);
            this.panel3.TabIndex = 10;
            // 
            // btn_ExitII
            // 
            this.btn_ExitII.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ExitII.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ExitII.Location = new System.Drawing.Point(516, 4);
            this.btn_ExitII.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ExitII.Name = "btn_ExitII";
            this.btn_ExitII.Size = new System.Drawing.Size(111, 38);
            this.btn_ExitII.TabIndex = 2;
            this.btn_ExitII.Text = "Exit";
            this.btn_ExitII.UseVisualStyleBackColor = true;
            this.btn_ExitII.Click += new System.EventHandler(this.btn_ExitII_Click);
            // 
            // btn_ReadII
            // 
            this.btn_ReadII.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadII.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadII.Location = new System.Drawing.Point(268, 4);
            this.btn_ReadII.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadII.Name = "btn_ReadII";
            this.btn_ReadII.Size = new System.Drawing.Size(111, 38);
            this.btn_ReadII.TabIndex = 0;
            this.btn_ReadII.Text = "Read";
            this.btn_ReadII.UseVisualStyleBackColor = true;
            this.btn_ReadII.Click += new System.EventHandler(this.btn_ReadII_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(392, 4);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(111, 38);
            this.btn_Export.TabIndex = 1;
            this.btn_Export.Tag = "2";
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.fdp_fromII);
            this.groupBox2.Controls.Add(this.fdp_toII);
            this.groupBox2.Controls.Add(this.ck_AccessByTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(31, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(605, 67);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(291, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 31;
            this.label3.Text = "To:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(36, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 30;
            this.label4.Text = "From:";
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MiladyLongDate;
            this.fdp_fromII.IsNull = false;
            this.fdp_fromII.Location = new System.Drawing.Point(87, 31);
            this.fdp_fromII.Name = "fdp_fromII";
            this.fdp_fromII.Readonly = true;
            this.fdp_fromII.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_fromII.Size = new System.Drawing.Size(105, 20);
            this.fdp_fromII.TabIndex = 28;
            this.fdp_fromII.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // fdp_toII
            // 
            this.fdp_toII.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.MiladyLongDate;
            this.fdp_toII.IsNull = false;
            this.fdp_toII.Location = new System.Drawing.Point(329, 31);
            this.fdp_toII.Name = "fdp_toII";
            this.fdp_toII.Readonly = true;
            this.fdp_toII.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_toII.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_toII.Size = new System.Drawing.Size(105, 20);
            this.fdp_toII.TabIndex = 29;
            this.fdp_toII.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Location = new System.Drawing.Point(18, 0);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(118, 20);
            this.ck_AccessByTime.TabIndex = 0;
            this.ck_AccessByTime.Text = "Access by time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            // 
            // IvoryHKBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Controls.Add(this.panel3);
            this.Name = "IvoryHKBillingDataForm";
            this.Load += new System.EventHandler(this.IvoryHKBillingDataForm_Load);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

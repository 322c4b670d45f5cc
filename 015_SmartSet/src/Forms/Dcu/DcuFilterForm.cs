/*
 * Shows a DCU's filter bit lists as one check-box grid per tab, and reads or writes the list of
 * the tab in view through a DLMSOperator. The constructors store each FilterClass both in a field
 * and in its tab's Tag, and drop the tabs whose filter is null. Load then renames the tabs, fills
 * the grids and sets the buttons and editability from showType. ShowFilterBit turns a filter's
 * filterBitList into rows, each tagged with its StateWordRec, and FillFilterBit rebuilds the list
 * from those tags and check boxes. Read and Set act only on the selected tab through its Tag, so
 * its grid must have been filled by ShowFilterBit before Set reads it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using BLL;

namespace SmartSet.Forms.Dcu
{
    public partial class DcuFilterForm : TabPageForm
    {
        /// <summary>
        /// Passed to every FilterClass Read and Set call; its GetClassDLMS error message goes into
        /// the failure status text.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// These fields drive Load's naming and filling; the Tag of each tab holds the same object,
        /// and the Tag is what Read and Set use.
        /// </summary>
        private FilterClass PPmonthlyDataFilterClass;
        private FilterClass PPdailyDataFilterClass;
        private FilterClass PPloadProfileFilterClass;
        private FilterClass sPmonthlyDataFilterClass;
        private FilterClass sPdailyDataFilterClass;
        private FilterClass alarmFilterClass;
        private FilterClass sPloadProfileFilterClass;
        #region Public Functions
        /// <summary>
        /// Leaves dlmsOper and every filter null, so Load fills no grid and Read and Set find no
        /// Tag and do nothing.
        /// </summary>
        public DcuFilterForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Takes the single-phase and alarm filters only. A null filter removes its tab, except the
        /// alarm tab, which stays with a null Tag. The poly-phase tabs are left in place with empty
        /// grids and null Tags.
        /// </summary>
        public DcuFilterForm(DLMSOperator dlms, FilterClass _sPmonthlyDataFilter, FilterClass _sPdailyDataFilter, FilterClass alarmFilter, FilterClass _sPloadProfileFilter)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            if (_sPmonthlyDataFilter == null) 
            {
                this.tabControl1.TabPages.Remove(tabPage1);
            }
            this.sPmonthlyDataFilterClass = _sPmonthlyDataFilter;
            if (_sPdailyDataFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_SPDailyDataFilter);
            }
            this.sPdailyDataFilterClass = _sPdailyDataFilter;
            this.alarmFilterClass = alarmFilter;
            this.sPloadProfileFilterClass = _sPloadProfileFilter;
            // ReadFilter and SetFilter cast this Tag back to FilterClass; a null Tag makes them
            // skip the tab.
            this.tabPage1.Tag = _sPmonthlyDataFilter;
            this.tab_SPDailyDataFilter.Tag = _sPdailyDataFilter;
            this.tab_AlarmFilter.Tag = alarmFilter;
            if (_sPloadProfileFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_SpLoadProfileFilter);
            }
            this.tab_SpLoadProfileFilter.Tag = _sPloadProfileFilter;
        }
        /// <summary>
        /// Works like the five-filter constructor and adds the three poly-phase filters, each of
        /// which removes its tab when null.
        /// </summary>
        public DcuFilterForm(DLMSOperator dlms, FilterClass _sPmonthlyDataFilter, FilterClass _sPdailyDataFilter, FilterClass alarmFilter, FilterClass _sPloadProfileFilter, FilterClass _pPmonthlyDataFilter, FilterClass _pPdailyDataFilter, FilterClass _pPloadProfileFilter)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            if (_sPmonthlyDataFilter == null)
            {
                this.tabControl1.TabPages.Remove(tabPage1);
            }
            this.sPmonthlyDataFilterClass = _sPmonthlyDataFilter;
            if (_sPdailyDataFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_SPDailyDataFilter);
            }
            this.sPdailyDataFilterClass = _sPdailyDataFilter;
            this.alarmFilterClass = alarmFilter;
            this.sPloadProfileFilterClass = _sPloadProfileFilter;
            this.tabPage1.Tag = _sPmonthlyDataFilter;
            this.tab_SPDailyDataFilter.Tag = _sPdailyDataFilter;
            // In this case the alarm tab is removed and gets no Tag, yet alarmFilterClass is still
            // kept, so Load still fills the removed tab's grid.
            if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
            {
                this.tabControl1.TabPages.Remove(tab_AlarmFilter);
            }
            else
            {
                this.tab_AlarmFilter.Tag = alarmFilter;
            }
            if (_sPloadProfileFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_SpLoadProfileFilter);
            }
            this.tab_SpLoadProfileFilter.Tag = _sPloadProfileFilter;

            if (_pPmonthlyDataFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_PPMonthlyDataFilter);
            }
            this.PPmonthlyDataFilterClass = _pPmonthlyDataFilter;
            if (_pPdailyDataFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_PPDailyDataFilter);
            }
            this.PPdailyDataFilterClass = _pPdailyDataFilter;
            if (_pPloadProfileFilter == null)
            {
                this.tabControl1.TabPages.Remove(tab_PPLoadProfileFilter);
            }
            this.PPloadProfileFilterClass = _pPloadProfileFilter;
            this.tab_PPMonthlyDataFilter.Tag = _pPmonthlyDataFilter;
            this.tab_PPDailyDataFilter.Tag = _pPdailyDataFilter;
            this.tab_PPLoadProfileFilter.Tag = _pPloadProfileFilter;
        }
        #endregion

        /// <summary>
        /// Tab names are applied before the grids are filled; the single-phase load profile tab
        /// keeps its designer text because no ShowName call covers it.
        /// </summary>
        private void DcuFilterForm_Load(object sender, EventArgs e)
        {
            ShowName(this.sPmonthlyDataFilterClass, this.tabPage1);
            ShowName(this.sPdailyDataFilterClass, this.tab_SPDailyDataFilter);
            ShowName(this.alarmFilterClass, this.tab_AlarmFilter);
            ShowName(this.PPmonthlyDataFilterClass, this.tab_PPMonthlyDataFilter);
            ShowName(this.PPdailyDataFilterClass, this.tab_PPDailyDataFilter);
            ShowName(this.PPloadProfileFilterClass, this.tab_PPLoadProfileFilter);


            ShowFilterBit(this.sPmonthlyDataFilterClass, this.tabPage1);
            ShowFilterBit(this.sPdailyDataFilterClass, this.tab_SPDailyDataFilter);
            ShowFilterBit(this.alarmFilterClass, this.tab_AlarmFilter);
            ShowFilterBit(this.sPloadProfileFilterClass, this.tab_SpLoadProfileFilter);
            ShowFilterBit(this.PPmonthlyDataFilterClass, this.tab_PPMonthlyDataFilter);
            ShowFilterBit(this.PPdailyDataFilterClass, this.tab_PPDailyDataFilter);
            ShowFilterBit(this.PPloadProfileFilterClass, this.tab_PPLoadProfileFilter);

            // Any mode other than read-write hides Set and moves Read into its place. Read-write is ST_All, and the
            // Set window's ST_No, as DcuIPv4Form takes them.
            if (this.showType != EN_ShowType.ST_All && this.showType != EN_ShowType.ST_No)
            {
                this.btn_Set.Visible = false;
                this.btn_read.Location = this.btn_Set.Location;
            }

            // The grids are editable in every mode except ST_Read, which overrides the read-only
            // setting from the designer.
            this.gv_SpDailyDataFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);
            this.gv_SpMonthlyDataFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);
            this.gv_AlarmFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);
            this.gv_SpLoadProfileFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);

            this.gv_PPMonthlyDataFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);

            this.gv_PPDailyDataFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);

            this.gv_PPLoadProfileFilter.ReadOnly = (this.showType == EN_ShowType.ST_Read);
            // The designer marks each grid's columns read-only after the grid itself, which .NET ignores on a read-only
            // grid and Mono keeps: the check boxes follow their grid, as in .NET.
            foreach (TabPage page in this.tabControl1.TabPages)
            {
                if (page.Controls.Count > 0 && page.Controls[0] is DataGridView grid)
                    grid.Columns[0].ReadOnly = grid.ReadOnly;
            }

            if (Global.metertype == EN_MeterType.Mt_Tallenor)
            {
                this.gv_AlarmFilter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            }

            // Tallenor meters get no poly-phase tabs, whatever filters the constructor received.
            if (Global.metertype == EN_MeterType.Mt_Tallenor)
            {
                // This removal happens after the grids were filled, so any poly-phase filters
                // passed in are still loaded into grids that are no longer shown.
                tabControl1.TabPages.Remove(tab_PPMonthlyDataFilter);
                tabControl1.TabPages.Remove(tab_PPDailyDataFilter);
                tabControl1.TabPages.Remove(tab_PPLoadProfileFilter);
            }
        }

        /// <summary>
        /// Replaces the tab caption with the filter's own name. The designer text stays when either
        /// argument is null or the name is null or empty.
        /// </summary>
        private void ShowName(FilterClass filterClass, TabPage tabPage)
        {
            if (filterClass != null && tabPage!=null)
            {
                string name = filterClass.GetName();
                if (!string.IsNullOrEmpty(name))
                {
                    tabPage.Text = name;
                }
            }
        }
        // read event for Button component
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End runs in finally, so the Start/End pair is closed even when ReadFilter
            // throws; the exception's message is shown in a dialog instead of propagating.
            Global.Start((Button)sender, this);
            try
            {                
                this.ReadFilter();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Only the selected tab is read. When Read returns true, the grid is refilled from the
        /// updated list; otherwise the status bar shows the DLMS error message and the grid keeps
        /// its old rows.
        /// </summary>
        private void ReadFilter()
        {
            TabPage curTabPage = this.tabControl1.SelectedTab;
            if (curTabPage != null && curTabPage.Tag != null)
            {
                FilterClass filterClass = (FilterClass)curTabPage.Tag;

                if(filterClass.Read(this.dlmsOper))
                {
                    this.ShowFilterBit(filterClass,curTabPage);
                    this.ShowStatusText(Const.S_Read + curTabPage.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + curTabPage.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Clears the grid first, so a second call replaces the rows instead of appending to them.
        /// Rows follow the order of filterBitList, and a null list leaves the grid empty. Only the
        /// tab's first control is used.
        /// </summary>
        private void ShowFilterBit(FilterClass filterClass, TabPage selectedTab)
        {
            if (selectedTab != null && filterClass!=null && selectedTab.Controls.Count > 0 && selectedTab.Controls[0] is DataGridView)
            {
                DataGridView dgv =(DataGridView) selectedTab.Controls[0];
                dgv.Rows.Clear();
                if (filterClass.filterBitList != null)
                {
                    foreach (StateWordRec rec in filterClass.filterBitList)
                    {
                        // A bit is shown as checked only when its value is the character '1'; any
                        // other character shows unchecked. The check box cell takes a bool (Mono draws
                        // an int 1 unchecked); FillFilterBit reads it back as 1 or 0.
                        dgv.Rows.Add(new object[]{
                            rec.Value=='1',
                            rec.Name
                        });
                        if (dgv.Rows.Count > -1)
                        {
                            // The row keeps the StateWordRec itself, which FillFilterBit casts
                            // back and updates in place.
                            dgv.Rows[dgv.Rows.Count - 1].Tag = rec;
                        }
                    }
                }
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Uses the same bracket as Read: End runs in finally, and any exception from SetFilter
            // becomes a dialog message.
            Global.Start((Button)sender, this);
            try
            {
                this.SetFilter();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetFilter()
        {
            TabPage curTabPage = this.tabControl1.SelectedTab;
            if (curTabPage != null && curTabPage.Tag != null)
            {
                FilterClass filterClass = (FilterClass)curTabPage.Tag;

                // Grid state is copied into the filter before Set, so the device receives the
                // check boxes as the user left them, not the values last read.
                this.FillFilterBit(filterClass, curTabPage);

                if (filterClass.Set(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + curTabPage.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + curTabPage.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage,en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Clears filterBitList and re-adds the record from each row's Tag in grid order, so the
        /// list ends up holding exactly the rows shown; a grid with no rows leaves it empty. A row
        /// without a StateWordRec Tag would fail the cast.
        /// </summary>
        private void FillFilterBit(FilterClass filterClass, TabPage selectedTab)
        {
            if (selectedTab != null && filterClass!=null && selectedTab.Controls.Count > 0 && selectedTab.Controls[0] is DataGridView)
            {
                DataGridView dgv = (DataGridView)selectedTab.Controls[0];
                if (filterClass.filterBitList != null)
                {
                    filterClass.filterBitList.Clear();
                    foreach (DataGridViewRow dgvRow in dgv.Rows)
                    {
                        StateWordRec rec = (StateWordRec)dgvRow.Tag;
                        // A checked box holds true, which Convert.ToInt16 turns into 1 and then
                        // '1'; false or a null cell gives 0 and then '0'.
                        rec.Value = (Convert.ToInt16(dgvRow.Cells[0].Value) == 1) ?'1': '0';
                        filterClass.filterBitList.Add(rec);
                    }
                }
            }
        }
    }
}

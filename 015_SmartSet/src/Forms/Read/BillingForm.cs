/*
 * Shows a meter's billing profile in seven list views: energy per tariff (active, reactive,
 * reactive quadrants, apparent), maximum demand for two channels, and demand deviation. Read
 * builds a date range from the pickers, or keeps the constructed bounds when rb_total is checked.
 * It fetches the profile through LoadProfileClass.GetProfileList and then redraws every list. The
 * redraw first clears all lists, then builds labelled rows for every stored history from the first
 * profile list, then writes each capture value into a cell chosen by its OBIS code and its history
 * index. The date-range radio buttons set the pickers, and the save and stored-value handlers keep
 * the range in the config ini file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.DbAcs;
using Global = SmartSet.Global;
using FarsiLibrary.Utils;

namespace SmartSet.Forms.Read
{
    public partial class BillingForm : DateTimePickerForm
    {
        #region definition
        /// <summary>
        /// Groups a list view with a column x, a row y and the cell text, the same coordinates the
        /// FillValue overloads take.
        /// </summary>
        public struct Billinf
        {
            public ListView lv;
            public int x;
            public int y;
            public string value;
        }

        /// <summary>
        /// Number of stored billing entries, taken from the length of the first profile list in
        /// ShowBillingCount. InitListView uses it to decide how many history rows to build, and
        /// GetGroupYPos uses it to compute row positions, so it must be set before either runs.
        /// </summary>
        protected int BillHistoryCount = 0;
        private CustomDateTime dtfrom;
        private CustomDateTime dtto;
        /// <summary>
        /// Supplied by the two-argument constructor; the parameterless constructor leaves it and
        /// billingprofile null, so Read then does nothing and Load shows no data.
        /// </summary>
        protected DLMSOperator dlmsoper;
        protected LoadProfileClass billingprofile;
        /// <summary>
        /// Call counter for ShowProgress, reset to 0 each time it passes 1000.
        /// </summary>
        private int RevPacket = 0; 

        /// <summary>
        /// 1-based group numbers inside a list view, passed as p to GetGroupYPos. Each must match
        /// the order in which InitListView adds that list's header rows: lv_active has A=1, +A=2,
        /// -A=3; lv_reactive has +R=1, -R=2; lv_reactiven has R1..R4=1..4; lv_app has +S=1, -S=2.
        /// </summary>
        public int offSetA = 1;
        public int offSetAImport = 2;
        public int offSetAExport = 3;
        public int offSetRImport = 1;
        public int offSetRExport = 2;
        public int offSetR1 = 1;
        public int offSetR2 = 2;
        public int offSetR3 = 3;
        public int offSetR4 = 4;
        public int offSetSImport = 1;
        public int offSetSExport = 2;
        #endregion //definition

        /// <summary>
        /// BillingForm's construct function
        /// </summary>
        /// <param name="billingprofile">profile object for billing profile</param>
        public BillingForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base()
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            this.billingprofile = _billingprofile;
            this.dtfrom = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
            this.dtto = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
        }

        /// <summary>
        /// Leaves dlmsoper and billingprofile unset, so the form can open without reading or
        /// showing any data.
        /// </summary>
        public BillingForm()
            : base() {
            InitializeComponent();
        }

        /// <summary>
        /// initinal all object in form for read billing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BillingForm_Load(object sender, EventArgs e)
        {
            // tc_SelectAccess is not created in this form's InitializeComponent; it is moved into
            // the top panel, left of the Read and Exit buttons.
            tc_SelectAccess.Parent = this.panel2;
            tc_SelectAccess.Dock = DockStyle.Left;
            // Only access by time is offered here, because ReadBillingData builds its range from
            // the date pickers alone.
            tc_SelectAccess.TabPages.Remove(tab_ByEntry);

            //set visible to false if view energy
            btn_read.Visible = (showType != EN_ShowType.ST_View);

            //load last saved data if exist
            LoadBillingData();
            // Starts in user-defined mode, so the date pickers are available for editing.
            rb_userdefine.Checked = true;

            //init start and end time control
            Global.SetCalendarTime(fdp_to, System.DateTime.Now);
            // The default range runs from seven days ago up to today.
            Global.SetCalendarTime(fdp_from, System.DateTime.Now.AddDays(-7));

            // The daylight-saving box is hidden only for the single subtype of the DiB meter type,
            // so ReadBillingData never changes the clock status for that meter.
            if (Global.metertype == EN_MeterType.Mt_DiB &&
                Global.meterSubType == EN_MeterSubType.MeterSubType_Single)
            {
                this.ck_daylightactive.Visible = false;
            }

        }

        /// <summary>
        /// load data which saved int a file 
        /// </summary>
        private void LoadBillingData()
        {
            // Shows a profile passed in through the constructor, if it already holds data;
            // FillListView checks the inner lists itself.
            if (billingprofile != null)
                FillListView();
        }

        /// <summary>
        /// Init listview column header
        /// </summary>
        /// <param name="lv"></param>
        protected virtual void InitLvTariffNum()
        {
            //init max demand listview col
            Global.InitListViewCol(this.lv_active, Global.DiBTotalTariffNum);
            // Every energy list receives the same tariff count, Global.DiBTotalTariffNum.
            Global.InitListViewCol(this.lv_reactive, Global.DiBTotalTariffNum);
            Global.InitListViewCol(this.lv_reactiven, Global.DiBTotalTariffNum);
            Global.InitListViewCol(this.lv_app, Global.DiBTotalTariffNum);
        }

        /// <summary>
        /// read button event when it is pushed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read; End and the reset of IsReadProfile run
            // in finally, so the flag and the progress bar are restored even when the read throws.
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Reading);
            UpdateProgress(1);
            // Kept true for the whole read and cleared in finally.
            Global.IsReadProfile = true;
            try
            {
                ReadBillingData();
            }
            catch (Exception er)
            {
                ShowStatusText(er.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success, failure and exception alike.
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// process read billing data 
        /// </summary>
        private void ReadBillingData()
        {
            // Without both a profile and an operator, the click only toggles the busy state and
            // reads nothing.
            if (billingprofile != null && dlmsoper != null)
            {
                try
                {
                    // A start date later than the end date stops the read before anything is sent;
                    // the user sees a dialog from CheckTimeValid.
                    if (!CheckTimeValid())
                    {
                        return;
                    }
                    // These locals are rebuilt on each read. Only year, month and day are replaced
                    // below, so the bounds keep their times of 0:0:0 and 23:59:59 and the range
                    // covers whole days. With rb_total checked, both bounds are sent as
                    // constructed.
                    CustomDateTime dtfrom = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    CustomDateTime dtto = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                    if (!rb_total.Checked)
                    {
                        // A calendar value of 1 makes the bounds use Persian year, month and day,
                        // converted from the picked Gregorian dates by FarsiLibrary; any other
                        // value sends the Gregorian fields.
                        if (billingprofile.calendar == 1)
                        {
                            PersianDate pdateS = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                            dtfrom.Year = pdateS.Year.ToString();
                            dtfrom.Month = pdateS.Month.ToString();
                            dtfrom.Dayofmonth = pdateS.Day.ToString();
                            PersianDate pdateE = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                            dtto.Year = pdateE.Year.ToString();
                            dtto.Month = pdateE.Month.ToString();
                            dtto.Dayofmonth = pdateE.Day.ToString();
                        }
                        else
                        {
                            dtfrom.Year = fdp_from.SelectedDateTime.Year.ToString();
                            dtfrom.Month = fdp_from.SelectedDateTime.Month.ToString();
                            dtfrom.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();
                            dtto.Year = fdp_to.SelectedDateTime.Year.ToString();
                            dtto.Month = fdp_to.SelectedDateTime.Month.ToString();
                            dtto.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                        }

                        //set daylight saving status
                        if (ck_daylightactive.Checked)
                        {
                            // Both bounds receive the same clock-status change from
                            // Global.GetClockStatus, so the range stays consistent.
                            dtfrom.ClockStatus = Global.GetClockStatus(dtfrom.ClockStatus, 7, true);
                            dtto.ClockStatus = Global.GetClockStatus(dtto.ClockStatus, 7, true);
                        }
                    }
                    // FillListView runs only on success, so a failed read leaves the previous
                    // table on screen and shows the operator's error text.
                    if (billingprofile.GetProfileList(dlmsoper, dtfrom, dtto, 2, false))
                    {
                        FillListView();
                    }
                    else
                    {
                        ShowStatusText("Read Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    } 
                }
                catch (Exception er)
                {
                    ShowStatusText(er.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// check if end time should be later than start time
        /// </summary>
        /// <returns></returns>
        private bool CheckTimeValid()
        {
            DateTime dtStartTime = fdp_from.SelectedDateTime;
            dtStartTime = dtStartTime.Date;
            // Only the date parts are compared, so a range inside one day is valid whatever the
            // times are; for example, from day 5 at 18:00 to day 5 at 09:00 passes.
            if (dtStartTime.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fill all data to listview
        /// </summary>
        protected void FillListView()
        {
            // Clearing first stops repeated reads from appending rows. Rows are then rebuilt by
            // ShowBillingCount through InitListView before FillListViewAction writes any cells,
            // because FillValue only writes into rows that already exist.
            ClearAllListView();
            if (billingprofile != null && billingprofile.DefCaptureObjects != null && billingprofile.profilelists != null)
            {
                // Sets BillHistoryCount and builds the rows; with zero entries the lists stay
                // empty and only the count is shown.
                ShowBillingCount();
                if (BillHistoryCount > 0)
                {
                    FillListViewAction();
                }
            }
        }

        /// <summary>
        /// Start fill all data to listview
        /// Separate 8-tariff and 4-tariff
        /// </summary>
        protected virtual void FillListViewAction()
        {
            if (billingprofile != null && billingprofile.DefCaptureObjects != null)
            {
                // A capture-object count equal to Global.DiBBillingDataCaptureObjCount selects the
                // 4-tariff layout, with 20 trailing demand lists. Any other count selects the
                // 8-tariff layout, with 36 trailing demand lists.
                if (billingprofile.DefCaptureObjects.Count == Global.DiBBillingDataCaptureObjCount)
                {
                    FillListViewTariff4();
                    ResizeAllListView();
                    // Only the 4-tariff branch also resets the demand list columns with
                    // InitLvDemandTariffNum.
                    this.InitLvTariffNum();
                    this.InitLvDemandTariffNum();
                }
                else
                {
                    FillListViewTariff8();
                    ResizeAllListView();
                    this.InitLvTariffNum();
                }
            }
        }

        /// <summary>
        /// Show billing count above
        /// </summary>
        private void ShowBillingCount()
        {
            //update last value above the listview
            if (billingprofile != null)
            {
                // The first profile list holds the billing datetimes, one entry per stored
                // billing, so its length is the history count.
                if (billingprofile.profilelists.Count > 0) //maybe no date readed
                {
                    // FillBillingDatetime reads profilelists[0][i] for i below this count, so
                    // every history row it labels has a datetime entry.
                    BillHistoryCount = billingprofile.profilelists[0].Count;
                    StatusText = "Billing count | " + BillHistoryCount;
                    this.InitListView();
                }
                else
                {
                    BillHistoryCount = 0;
                    StatusText = "Billing count | " + "0";
                }
                ShowStatusText(StatusText);
            }
        }

        /// <summary>
        /// Init listview column header
        /// </summary>
        /// <param name="lv"></param>
        protected virtual void InitLvDemandTariffNum()
        {
            //init max demand listview col
            Global.InitListViewCol(this.lv_mdch1, 9);
            Global.InitListViewCol(this.lv_mdch2, 9);
            Global.InitListViewCol(this.lv_devi, 9);
        }

        /// <summary>
        /// Fill data from billing profile tariff 4
        /// </summary>
        protected void FillListViewTariff4()
        {
            if (billingprofile != null && billingprofile.profilelists != null)
            {
                #region channel1 8group  +1 datetime
                int i = 0;
                // Channel 1 takes the 10 lists that start 20 from the end, and channel 2 takes the
                // last 10. The layout needs at least 20 lists so that x is never negative. i
                // counts the lists from 0 and selects the cell through FillMDListView.
                for (int x = billingprofile.profilelists.Count - 20; x < billingprofile.profilelists.Count - 10; x++)
                {
                    string unit = "";
                    bool bDateTime = false;
                    // Lists with no capture-object definition keep an empty unit and are formatted
                    // as numbers.
                    if (billingprofile.DefCaptureObjects.Count > x)
                    {
                        unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                        // Attribute 5 of the capture object is shown as a date, and goes into the
                        // Datetime row for odd i.
                        bDateTime = (billingprofile.DefCaptureObjects[x].AttributeID == "5"); 
                    }
                    for (int j = 0; j < billingprofile.profilelists[x].Count; j++)
                    {
                        string sValue = billingprofile.profilelists[x][j].Value;
                        if (bDateTime)
                        {
                            sValue = Global.ParseDate(sValue);
                        }
                        else 
                        {
                            sValue = Global.ParseThusandPos(sValue);
                        }
                        // With 10 lists, i runs from 0 to 9, which maps to columns 2 to 6 (M0 to
                        // M4); column M5 and those after it stay empty.
                        FillMDListView(lv_mdch1, i, j, sValue + unit);
                    }
                    i++;
                }
                #endregion
                #region channel2 8group +1 datetime
                i = 0;
                // Channel 2 uses the same mapping as channel 1, over the last 10 lists.
                for (int x = billingprofile.profilelists.Count - 10; x < billingprofile.profilelists.Count; x++)
                {
                    string unit = "";
                    bool bDateTime = false;
                    if (billingprofile.DefCaptureObjects.Count > x)
                    {
                        unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                        bDateTime = (billingprofile.DefCaptureObjects[x].AttributeID == "5");
                    }
                    for (int j = 0; j < billingprofile.profilelists[x].Count; j++)
                    {
                        string sValue = billingprofile.profilelists[x][j].Value;
                        if (bDateTime)
                        {
                            sValue = Global.ParseDate(sValue);
                        }
                        else
                        {
                            sValue = Global.ParseThusandPos(sValue);
                        }
                        FillMDListView(lv_mdch2, i, j, sValue + unit);
                    }
                    i++;
                }
                #endregion
                #region fill all other value
                // Starts at 1 because list 0 is the billing datetime, already placed in column 1
                // by FillBillingDatetime. The loop stops before the 20 demand lists, and FillValue
                // places each remaining list by its OBIS code.
                for (int x = 1; x < billingprofile.profilelists.Count - 20; x++)
                {
                    if (billingprofile.DefCaptureObjects.Count > x)
                    {
                        DefineCaptureObject capobj = billingprofile.DefCaptureObjects[x];
                        string unit = "";
                        if (billingprofile.DefCaptureObjects.Count > x)
                        {
                            unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                        }
                        for (int y = 0; y < billingprofile.profilelists[x].Count; y++)
                        {
                            CapturePoint value = billingprofile.profilelists[x][y];
                            FillValue(capobj, y, value, unit);
                        }
                    }
                } 
                #endregion
            }
        }

        /// <summary>
        /// Fill data from billing profile tariff 8
        /// </summary>
        protected void FillListViewTariff8()
        {
            #region channel1 8group  +1 datetime
            int i = 0;
            // In the 8-tariff layout each channel has 18 lists, so i from 0 to 17 fills columns 2
            // to 10 (M0 to M8). This relies on FillListViewAction having checked billingprofile
            // and on at least 36 lists being present.
            for (int x = billingprofile.profilelists.Count - 36; x < billingprofile.profilelists.Count - 18; x++)
            {
                string unit = "";
                bool bDateTime = false;
                if (billingprofile.DefCaptureObjects.Count > x)
                {
                    unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                    bDateTime = (billingprofile.DefCaptureObjects[x].AttributeID == "5"); 
                }
                for (int j = 0; j < billingprofile.profilelists[x].Count; j++)
                {
                    string sValue = billingprofile.profilelists[x][j].Value;
                    if (bDateTime)
                    {
                        sValue = Global.ParseDate(sValue);
                    }
                    else 
                    {
                        sValue = Global.ParseThusandPos(sValue);
                    }
                    FillMDListView(lv_mdch1, i, j, sValue + unit);
                }
                i++;
            }
            #endregion
            #region channel2 8group +1 datetime
            i = 0;
            // Channel 2 is the last 18 lists.
            for (int x = billingprofile.profilelists.Count - 18; x < billingprofile.profilelists.Count; x++)
            {
                string unit = "";
                bool bDateTime = false;
                if (billingprofile.DefCaptureObjects.Count > x)
                {
                    unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                    bDateTime = (billingprofile.DefCaptureObjects[x].AttributeID == "5"); 
                }
                for (int j = 0; j < billingprofile.profilelists[x].Count; j++)
                {
                    string sValue = billingprofile.profilelists[x][j].Value;
                    if (bDateTime)
                    {
                        sValue = Global.ParseDate(sValue);
                    }
                    else 
                    {
                        sValue = Global.ParseThusandPos(sValue);
                    }
                    FillMDListView(lv_mdch2, i, j, sValue + unit);
                }
                i++;
            }
            #endregion
            #region fill all other value
            // All lists between the datetime list and the 36 demand lists are energy or deviation
            // values, placed by OBIS code.
            for (int x = 1; x < billingprofile.profilelists.Count - 36; x++)
            {
                if (billingprofile.DefCaptureObjects.Count > x)
                {
                    DefineCaptureObject capobj = billingprofile.DefCaptureObjects[x];
                    string unit = "";
                    if (billingprofile.DefCaptureObjects.Count > x)
                    {
                        unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[x].UnitID);
                    }
                    for (int y = 0; y < billingprofile.profilelists[x].Count; y++)
                    {
                        CapturePoint value = billingprofile.profilelists[x][y];
                        FillValue(capobj, y, value, unit);
                    }
                }
            } 
            #endregion
        }

        /// <summary>
        /// Fill demand listview data
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="value"></param>
        protected virtual void FillMDListView(ListView listView, int x, int y, string valueWithUnit)
        {
            if (listView != null)
            {
                // Each history has two rows, a value row and a Datetime row, and each pair of
                // lists fills one column. Even x goes to the value row y*2, odd x to the Datetime
                // row y*2+1, and the column is x/2+2. For example, x=3 and y=1 give column 3 (M1)
                // and row 3, the Datetime row of History 1.
                FillValue(listView, x / 2 + 2, y * 2 + (x % 2), valueWithUnit);
            }
        }

        /// <summary>
        /// Resize all listview column header with,
        /// This should do after all data was filled.
        /// </summary>
        protected virtual void ResizeAllListView()
        {
            // Sizing to the header text only, so widths follow the T and M headers and not the
            // cell values.
            lv_active.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lv_reactive.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lv_reactiven.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lv_app.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            ResizeMDListView();
            lv_devi.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        protected virtual void ResizeMDListView()
        {
            lv_mdch1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            lv_mdch2.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        
        /// <summary>
        /// Fill data to listview item in form
        /// </summary>
        /// <param name="capobj"></param>
        /// <param name="history"></param>
        /// <param name="cappoint"></param>
        protected void FillValue(DefineCaptureObject capobj, int history, CapturePoint cappoint, string unit)
        {
            // The OBIS code must split into at least six dot-separated parts. Part 2 selects the
            // energy kind, part 3 separates energy (8) from deviation (9), and part 4 gives the
            // tariff.
            string[] strArr = Common.Common.Hex2OBISCode(capobj.OBISCode).Split('.');
            ListView lv = null;
            int y = 0;
            if (strArr.Length > 5)
            {
                // Any other value of part 3 or part 2 leaves lv null, and the guarded FillValue
                // overload then writes nothing.
                switch (strArr[3])
                {
                    case "8": //Energy
                        switch (strArr[2])
                        {
                            case "1": //+A
                                lv = lv_active;
                                y = GetGroupYPos(this.offSetAImport, history);
                                break;
                            case "2": //-A
                                lv = lv_active;
                                y = GetGroupYPos(this.offSetAExport, history);
                                break;
                            case "3": //+R
                                lv = lv_reactive;
                                y = GetGroupYPos(this.offSetRImport, history);
                                break;
                            case "4": //-R
                                lv = lv_reactive;
                                y = GetGroupYPos(this.offSetRExport, history);
                                break;
                            case "5":
                                lv = lv_reactiven;
                                y = GetGroupYPos(this.offSetR1, history);
                                break;
                            case "6":
                                lv = lv_reactiven;
                                y = GetGroupYPos(this.offSetR2, history);
                                break;
                            case "7":
                                lv = lv_reactiven;
                                y = GetGroupYPos(this.offSetR3, history);
                                break;
                            case "8":
                                lv = lv_reactiven;
                                y = GetGroupYPos(this.offSetR4, history);
                                break;
                            case "9"://+S
                                lv = lv_app;
                                y = GetGroupYPos(this.offSetSImport, history);
                                break;
                            case "10":
                                lv = lv_app;
                                y = GetGroupYPos(this.offSetSExport, history);
                                break;
                            case "15":
                                lv = lv_active;
                                y = GetGroupYPos(this.offSetA, history);
                                break;
                        }
                        break;
                    case "9": //deviation
                        lv = lv_devi;
                        // lv_devi has one header row, A, followed by the histories, so history h
                        // goes to row h+1.
                        y = history + 1;
                        break;
                }

                // Columns 0 and 1 are Period and Billing Datetime, so tariff 0 lands in column 2
                // (T0). Convert.ToInt16 runs before lv is checked and throws on a non-numeric
                // fifth part.
                int x = Convert.ToInt16(strArr[4]) + 2;
                string sValue = Global.ParseThusandPos(cappoint.Value);
                FillValue(lv, x, y, sValue + unit);
            }
        }


        /// <summary>
        /// Fill value in listview, caculation pos 
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="value"></param>
        protected void FillValue(ListView lv, int x, int y, string value)
        {
            // x > 0 keeps column 0, the row label, from being overwritten. Rows or columns that
            // are not present are skipped without error, so values beyond the built layout are
            // dropped.
            if (lv != null && x > 0 && y >= 0 && lv.Items.Count > y && lv.Columns.Count > x)
            {
                lv.Items[y].SubItems[x].Text = value;
            }
        }

        /// <summary>
        /// Fill value in listview, directly use the pos 
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="value"></param>
        private void FillValue(ListView lv, int x, int y, CapturePoint cappoint)
        {
            // Takes the same guards as the string overload, but writes the raw capture value with
            // no number formatting and no unit.
            if (lv != null && x > 0 && y >= 0 && lv.Items.Count > y && lv.Columns.Count > x)
            {
                lv.Items[y].SubItems[x].Text = cappoint.Value;
            }
        }

        /// <summary>
        /// Get the group pos in listview from the p
        /// Every p is include all histories.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        protected virtual int GetGroupYPos(int p, int history)
        {
            // Each group is one header row plus BillHistoryCount history rows. With 3 histories,
            // p=2 and history=1: 1+1+4*1 = 6, which is History 1 under the second header in
            // lv_active (+A).
            return (history + 1 + (BillHistoryCount + 1) * (p - 1));
        }

        /// <summary>
        /// Show history and datetime in fist column
        /// </summary>
        protected virtual void InitListView()
        {
            // The order of header rows here fixes the group numbers that the offSet fields hold;
            // reordering these blocks without changing the offsets would put values under the
            // wrong heading.
            if (BillHistoryCount > 0)
            {
                //energy tab page
                #region S listview
                Global.FillListViewItem(lv_app, "+S", Global.BillClassColor);
                // Every history row carries its billing datetime in column 1 of every list.
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_app, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_app, "-S", Global.BillClassColor);

                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_app, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                } 
                #endregion
                //energy tab page
                #region A listview
                Global.FillListViewItem(lv_active, "A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_active, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                //energy tab page
                Global.FillListViewItem(lv_active, "+A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_active, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_active, "-A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_active, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                #endregion
                #region R listview
                //energy tab page
                Global.FillListViewItem(lv_reactive, "+R", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactive, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_reactive, "-R", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactive, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                #endregion
                #region Rn
                Global.FillListViewItem(lv_reactiven, "R1", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactiven, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_reactiven, "R2", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactiven, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_reactiven, "R3", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactiven, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                Global.FillListViewItem(lv_reactiven, "R4", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_reactiven, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
                #endregion
                //demandtab page
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    // Demand lists have no header rows. Each history gets a value row followed by
                    // a Datetime row, the two-row pattern that FillMDListView counts on.
                    ListViewItem item = Global.FillListViewItem(lv_mdch1, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                    item = Global.FillListViewItem(lv_mdch1, "Datetime", Color.LightYellow);
                    FillBillingDatetime(i, item);
                }
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_mdch2, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                    item = Global.FillListViewItem(lv_mdch2, "Datetime", Color.LightYellow);
                    FillBillingDatetime(i, item);
                }
                //demandtab page
                Global.FillListViewItem(lv_devi, "A", Global.BillClassColor);
                // Builds the deviation history rows under the single A header.
                FillHistoryItem(lv_devi, BillHistoryCount);
            }
        }

        /// <summary>
        /// Connect file datetime to listview
        /// </summary>
        /// <param name="item"></param>
        protected void FillBillingDatetime(int i, ListViewItem item)
        {
            if (item != null && item.SubItems.Count > 1 && (billingprofile.profilelists != null) &&
                (billingprofile.profilelists.Count > 0))
            {
                // Needs i to be below the length of the first profile list, which holds as long as
                // i stays below BillHistoryCount.
                item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][i].Value);
            }
        }

        /// <summary>
        /// Get history item and connect it to listvew
        /// </summary>
        /// <param name="item"></param>
        protected void FillHistoryItem(ListView lv, int billcount)
        {
            if (lv != null)
            {
                for (int i = 0; i < billcount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv, "History " + i, Color.White);
                    FillBillingDatetime(i, item);
                }
            }
        }

        /// <summary>
        /// Clear all listview items
        /// </summary>
        protected virtual void ClearAllListView()
        {
            lv_active.Items.Clear();
            lv_reactive.Items.Clear();
            lv_reactiven.Items.Clear();
            lv_app.Items.Clear();
            lv_mdch1.Items.Clear();
            lv_mdch2.Items.Clear();
            lv_devi.Items.Clear();
        }

        /// <summary>
        /// Exit button's click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // With no close delegate assigned, Exit does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Show progress value
        /// </summary>
        /// <param name="cmd"></param>
        private void ShowProgress(string cmd)
        {
            // Reports progress value 5 once every 1001 calls, then starts counting again.
            RevPacket++;
            if (RevPacket > 1000)
            {
                UpdateProgress(5);
                RevPacket = 0;
            }
        }

        /// <summary>
        /// Save start and end time to config ini file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btn_Save_Click(object sender, EventArgs e)
        {
            //save start and end time
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // The section name is the form's Text, so forms with different captions store
                // separate ranges. The values are written with the current culture's DateTime
                // format, so rb_storevalue_Click reads them back correctly only under the same
                // culture.
                ini.WriteString(this.Text, "StartTime", fdp_from.SelectedDateTime.ToString());
                ini.WriteString(this.Text, "EndTime", fdp_to.SelectedDateTime.ToString());
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Select last week
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            //set time to last week
            int weeknow = (int)DateTime.Today.DayOfWeek;
            // DayOfWeek counts from Sunday as 0. On a Wednesday, weeknow is 3, so the start is 10
            // days back, the Sunday of the previous week, and the end is 6 days later, the
            // Saturday.
            Global.SetCalendarTime(fdp_from, System.DateTime.Today.AddDays(-7 + (-1 * weeknow)));//sat
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(6));//fri
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Enable time control: GROUPBOX
        /// </summary>
        /// <param name="Val"></param>
        private void TimeControlEnable(bool Val) {
            fdp_from.Enabled = Val;
            fdp_to.Enabled = Val;
        }

        /// <summary>
        /// Select last month
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            //set time to last month
            DateTime dt = DateTime.Today.AddMonths(-1);
            // Start is day 1 of the previous month; the end is one month later minus one day, the
            // last day of that month, so this works for months of any length.
            DateTime dtStart = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);
            Global.SetCalendarTime(fdp_from, dtStart);
            Global.SetCalendarTime(fdp_to, dtStart.AddMonths(1).AddDays(-1));
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// press the stored value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void rb_storevalue_Click(object sender, EventArgs e)
        {
            //load start and end time
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                // A missing or unreadable key falls back to the default string. Convert.ToDateTime
                // throws FormatException on text it cannot parse; the finally block does not catch
                // it.
                DateTime dt = Convert.ToDateTime(ini.ReadString(this.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, dt);
                dt = Convert.ToDateTime(ini.ReadString(this.Text, "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, dt);
            }
            finally
            {
                ini = null;
            }
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Select yesterday
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            // From and to are the same day; ReadBillingData's fixed times make that one whole day.
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Select today
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_total_Click(object sender, EventArgs e)
        {
            // Selecting total disables the pickers; ReadBillingData then sends the bounds as
            // constructed.
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Export form listview to excel file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            // GetType().Name must be exactly ListView, so the menu exports only plain ListView
            // controls. The parent tab page's text names the export.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text))
            {
                ShowStatusText("Export OK");
            }
        }

        /// <summary>
        /// ContextMenuStrip open event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only over a list view that has rows. When the menu opens over
            // tabControl3, the source is a TabControl, so export is disabled.
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0);
        }
    }
}

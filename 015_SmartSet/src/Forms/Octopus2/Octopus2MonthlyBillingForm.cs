/*
 * Shows a meter's monthly billing profiles in a list view and exports them. The profile list is
 * taken from the meter at construction; on load the combo box gets one entry per profile, with
 * per-phase entries only when meter.issp is false. Reading fetches the selected profile through
 * the DLMS operator, then ShowBillingData clears the list, InitListView builds the rows and
 * FillObisUnitToLv fills the value cells, with billingCount carrying the row count between them.
 * Choosing another profile redisplays what that profile already holds without reading the meter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Octopus2
{
    public partial class Octopus2MonthlyBillingForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Kept for its issp flag, which decides whether per-phase profiles are offered.
        /// </summary>
        private MeterClass meter = null;
        private BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// Refers to the same List object as the meter's OctopusMonthBilingData, so data read into
        /// its profiles stays on the meter; null leaves the combo box empty.
        /// </summary>
        private List<LoadProfileExtend> OctopusMonthBilingDataProfileList = null;
        /// <summary>
        /// Number of billing entries in the profile last shown, taken from its first capture
        /// column; FillObisUnitToLv uses it as its row loop bound.
        /// </summary>
        protected int billingCount = 0;
        public Octopus2MonthlyBillingForm(MeterClass _meter, BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            meter = _meter;
            dlmsOper = _dlmsOper;
            OctopusMonthBilingDataProfileList = _meter.OctopusMonthBilingData;
        }

        private void Octopus2MonthlyBillingForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                // The read button is hidden when the form is opened for viewing, and the pickers
                // are set to now and seven days before.
                btn_read.Visible = (showType != EN_ShowType.ST_View);
                Global.SetCalendarTime(fdp_to, DateTime.Now);
                Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
                FillProfileCommbox();
            }
        }

        /// <summary>
        /// Combo position and list index differ: the first eleven entries map to indices 0 to 10,
        /// the next two to 17 and 18, and the nine per-phase entries to 11 to 16 and 19 to 21. For
        /// example the twelfth entry holds list element 17. An entry whose index is past the end of
        /// the list holds null, and choosing it leaves the list view unchanged.
        /// </summary>
        private void FillProfileCommbox()
        {
            if (OctopusMonthBilingDataProfileList != null)
            {
                cb_Profile.Items.Add(new ComboBoxItem("Total active energy profile ", GetProfileObj(0)));
                cb_Profile.Items.Add(new ComboBoxItem("Import active energy profile", GetProfileObj(1)));
                cb_Profile.Items.Add(new ComboBoxItem("Export active energy profile", GetProfileObj(2)));
                cb_Profile.Items.Add(new ComboBoxItem("Import reacitve energy profile", GetProfileObj(3)));
                cb_Profile.Items.Add(new ComboBoxItem("Export reactive energy profile", GetProfileObj(4)));
                cb_Profile.Items.Add(new ComboBoxItem("Q1 energy profile ", GetProfileObj(5)));
                cb_Profile.Items.Add(new ComboBoxItem("Q2 energy profile ", GetProfileObj(6)));
                cb_Profile.Items.Add(new ComboBoxItem("Q3 energy profile ", GetProfileObj(7)));
                cb_Profile.Items.Add(new ComboBoxItem("Q4 energy profile ", GetProfileObj(8)));
                cb_Profile.Items.Add(new ComboBoxItem("Import apparent energy profile ", GetProfileObj(9)));
                cb_Profile.Items.Add(new ComboBoxItem("Export apparent energy profile ", GetProfileObj(10)));
                cb_Profile.Items.Add(new ComboBoxItem("Import active maximum demand profile ", GetProfileObj(17)));
                cb_Profile.Items.Add(new ComboBoxItem("Export active maximum demand profile ", GetProfileObj(18)));
            
                if (!meter.issp)
                {
                    cb_Profile.Items.Add(new ComboBoxItem("Import active energy profile-L1", GetProfileObj(11)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import active energy profile-L2", GetProfileObj(12)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import active energy profile-L3", GetProfileObj(13)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import reative energy profile-L1", GetProfileObj(14)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import reative energy profile-L2", GetProfileObj(15)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import reative energy profile-L3", GetProfileObj(16)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import active maximum demand profile-L1", GetProfileObj(19)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import active maximum demand profile-L2", GetProfileObj(20)));
                    cb_Profile.Items.Add(new ComboBoxItem("Import active maximum demand profile-L3", GetProfileObj(21)));
                }
            }
        }

        /// <summary>
        /// Returns null when the list is null, has no element at index, or holds null there.
        /// </summary>
        private LoadProfileExtend GetProfileObj(int index)
        {
            if (OctopusMonthBilingDataProfileList != null 
                && OctopusMonthBilingDataProfileList.Count > index)
            {
                if (OctopusMonthBilingDataProfileList[index] != null)
                {
                    return OctopusMonthBilingDataProfileList[index];
                }
                else return null;
            }
            return null;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation on the button; IsReadProfile and the progress
            // bar are reset in finally, so an exception leaves neither set.
            Global.Start((Button)sender, this);
            UpdateProgress(1);
            Global.IsReadProfile = true;
            try
            {
                if (CheckValid())
                {
                    ReadBillingData();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }

        private void ReadBillingData()
        {
            if (OctopusMonthBilingDataProfileList != null)
            {
                // Without a chosen range both ends keep the "FFFF" and "FF" date fields passed
                // here; the time fields give 0:0:0 at the start and 23:59:59 at the end.
                CustomDateTime FromDatTim = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime ToDatTim = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                if (ck_AccessByTime.Checked)
                {
                    // Only year, month and day come from the pickers, written with int.ToString,
                    // so month 3 becomes "3", not "03"; the fixed times stay.
                    FromDatTim.Year = fdp_from.SelectedDateTime.Year.ToString();
                    FromDatTim.Month = fdp_from.SelectedDateTime.Month.ToString();
                    FromDatTim.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();

                    ToDatTim.Year = fdp_to.SelectedDateTime.Year.ToString();
                    ToDatTim.Month = fdp_to.SelectedDateTime.Month.ToString();
                    ToDatTim.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                }

                LoadProfileExtend profileClass = GetSelectedProfile();
                if (profileClass != null)
                {
                    // When no profile is selected or GetProfileList returns false, nothing is
                    // redrawn and the list view keeps its previous rows.
                    if (profileClass.GetProfileList(dlmsOper, FromDatTim, ToDatTim, (byte)2))
                    {
                        ShowBillingData(profileClass);
                    }
                }
            }
        }

        private LoadProfileExtend GetSelectedProfile()
        {
            // The cast assumes every item is a ComboBoxItem holding a LoadProfileExtend or null,
            // as FillProfileCommbox builds them.
            LoadProfileExtend result = null;
            if (cb_Profile.SelectedIndex > -1)
            {
                result = (LoadProfileExtend)((ComboBoxItem)cb_Profile.SelectedItem).value;
            }
            return result;
        }

        private void ShowBillingData(LoadProfileExtend profileObj)
        {
            if (profileObj != null)
            {
                // Each element of profilelists is one capture column; column 0 holds the entry
                // times, so its length is the number of billing entries.
                if (profileObj.profilelists != null && profileObj.profilelists.Count > 0)
                {
                    billingCount = profileObj.profilelists[0].Count;
                    ShowStatusText("Billing count | " + billingCount.ToString());
                }
                else
                {
                    ShowStatusText("Billing count | 0");
                }

                // Clearing first means the list shows only rows built for this profile.
                lv_billingData.Items.Clear();

                InitListView(profileObj);
                if (billingCount > 0)
                {
                    FillObisUnitToLv(lv_billingData, profileObj);
                }
            }
        }

        protected void FillObisUnitToLv(ListView lv, LoadProfileExtend loadProfile)
        {
            if (lv != null && loadProfile != null)
            {
                if (loadProfile.profilelists != null && loadProfile.profilelists.Count > 0 && loadProfile.profilelists[0].Count > 0)
                {
                    string tmpObis = SmartSet.Common.Common.Hex2OBISCode(loadProfile.OBIS);
                    // For these five OBIS codes the columns after 0 come in pairs, value then
                    // time: value j goes to row 2i as kW and its time j + 1 to row 2i + 1, both in
                    // list column (j + 1) / 2 + 1. For example j = 1 and j = 3 land in list
                    // columns 2 and 3, and "12345" shows as "12.345 Kw".
                    if (loadProfile.OBIS == "0100620134FF" || loadProfile.OBIS == "0100620135FF"
                        || loadProfile.OBIS == "0100620140FF" || loadProfile.OBIS == "0100620141FF"
                        || loadProfile.OBIS == "0100620142FF")
                    {
                        for (int i = 0; i < billingCount; i++)
                        {
                            for (int j = 1; j < loadProfile.profilelists.Count; j += 2)
                            {
                                string value = loadProfile.profilelists[j][i].Value;
                                lv.Items[2 * i].SubItems[(j + 1) / 2 + 1].Text = (Convert.ToDouble(value) / 1000).ToString("F3") + " Kw";
                                lv.Items[2 * i + 1].SubItems[(j + 1) / 2 + 1].Text = loadProfile.profilelists[j + 1][i].Value;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise there is one row per entry and capture column j goes to list
                        // column j + 1; the unit follows the OBIS prefix, and a code in none of
                        // the groups leaves the cell empty. For example "2500" under 1.0.1.8.0.255
                        // shows as "2.500 Kwh".
                        for (int i = 0; i < billingCount; i++)
                        {
                            for (int j = 1; j < loadProfile.profilelists.Count; j++)
                            {
                                string value = loadProfile.profilelists[j][i].Value;

                                string result = string.Empty;
                                if (tmpObis.StartsWith("1.0.98.1.18.255") || tmpObis.StartsWith("1.0.98.1.19.255")
                                || tmpObis.StartsWith("1.0.98.1.20.255") || tmpObis.StartsWith("1.0.98.1.27.255")
                                || tmpObis.StartsWith("1.0.98.1.28.255") || tmpObis.StartsWith("1.0.98.1.29.255")
                                || tmpObis.StartsWith("1.0.1.8.0.255")
                                || tmpObis.StartsWith("1.0.21.8.0.255")
                                || tmpObis.StartsWith("1.0.41.8.0.255")
                                || tmpObis.StartsWith("1.0.64.8.0.255")
                                || tmpObis.StartsWith("1.0.2.8.0.255")
                                )
                                {
                                    result = (Convert.ToDouble(value) / 1000).ToString("F3") + " Kwh";
                                }

                                if (tmpObis.StartsWith("1.0.98.1.21.255") || tmpObis.StartsWith("1.0.98.1.22.255")
                                    || tmpObis.StartsWith("1.0.98.1.23.255") || tmpObis.StartsWith("1.0.98.1.24.255")
                                    || tmpObis.StartsWith("1.0.98.1.25.255") || tmpObis.StartsWith("1.0.98.1.26.255")
                                    || tmpObis.StartsWith("1.0.98.1.35.255") || tmpObis.StartsWith("1.0.98.1.36.255")
                                    || tmpObis.StartsWith("1.0.98.1.37.255")
                                    )
                                {
                                    result = (Convert.ToDouble(value) / 1000).ToString("F3") + " Kvarh";
                                }
                                if (tmpObis.StartsWith("1.0.98.1.16.255") || tmpObis.StartsWith("1.0.98.1.17.255")
                                    )
                                {
                                    result = (Convert.ToDouble(value) / 1000).ToString("F3") + " Kvah";
                                }
                                // Each row needs more than profilelists.Count subitems, or this
                                // index throws.
                                lv.Items[i].SubItems[j + 1].Text = result;
                            }
                        }
                    }
                    lv_billingData.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                }
            }
        }


        /// <summary>
        /// Passes the value and capture-object description straight to Global.ParseTunaScaleUnit.
        /// </summary>
        private string ParseScaleValue(string value, BLL.DefineCaptureObject defineCaptureObject)
        {
            return Global.ParseTunaScaleUnit(value, defineCaptureObject);
        }

        /// <summary>
        /// Adds one row per billing entry, numbered from 1, and writes its time; for the five
        /// paired OBIS codes each is followed by a light-yellow "DateTime" row, so three entries
        /// give rows 1, DateTime, 2, DateTime, 3, DateTime, matching the 2i and 2i + 1 rows
        /// FillObisUnitToLv fills.
        /// </summary>
        private void InitListView(LoadProfileExtend profileObj)
        {
            if (profileObj != null)
            {
                if (profileObj.profilelists != null && profileObj.profilelists.Count > 0 && profileObj.profilelists[0].Count > 0)
                {
                    for (int i = 0; i < profileObj.profilelists[0].Count; i++)
                    {
                        ListViewItem item = null;
                        item = Global.FillListViewItem(lv_billingData, (i + 1).ToString(), System.Drawing.Color.White);
                        FillBillingDatetime(i, item, profileObj);
                        if (profileObj.OBIS == "0100620134FF" || profileObj.OBIS == "0100620135FF"
                            || profileObj.OBIS == "0100620140FF" || profileObj.OBIS == "0100620141FF"
                            || profileObj.OBIS == "0100620142FF")
                        {
                            Global.FillListViewItem(lv_billingData, "DateTime", System.Drawing.Color.LightYellow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the parsed time of entry i from capture column 0 into list column 1, only when
        /// the row has that subitem and the profile has columns.
        /// </summary>
        private void FillBillingDatetime(int i, ListViewItem item, LoadProfileExtend loadProfileClass)
        {
            if (loadProfileClass != null
                && item != null
                && item.SubItems.Count > 1)
            {
                if (loadProfileClass.profilelists != null
                    && loadProfileClass.profilelists.Count > 0)
                {
                    item.SubItems[1].Text = Global.ParseDate(loadProfileClass.profilelists[0][i].Value);
                }
            }
        }

        private bool CheckValid()
        {
            // Equal From and To dates pass; only From later than To is refused with a message.
            if (ck_AccessByTime.Checked)
            {
                if (fdp_from.SelectedDateTime.CompareTo(fdp_to.SelectedDateTime) > 0)
                {
                    DialogForm.Msg("From date should be earlier than the To date.");
                    return false;
                }
            }
            return true;
        }

        private void cb_Profile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redisplays data the profile already holds from an earlier read, and copies the entry
            // text into label3, which also names the export.
            if (cb_Profile.SelectedIndex > -1)
            {
                label3.Text = ((ComboBoxItem)cb_Profile.SelectedItem).text;
                LoadProfileExtend profileObj = GetSelectedProfile();
                ShowBillingData(profileObj);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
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
            // Exports the list view as shown, passing label3's text to the exporter; progress is
            // reported through onDelegateProgress.
            SmartSet.Forms.Read.ExportExcelClass export
                = new SmartSet.Forms.Read.ExportExcelClass(onDelegateProgress);
            if (export.ExportListViewToExcelorCSVorTXT(lv_billingData, label3.Text))
            {
                ShowStatusText("Export OK");
            }
        }
    }
}

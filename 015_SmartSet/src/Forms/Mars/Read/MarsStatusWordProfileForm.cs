/*
 * Reads a meter's status word profile and shows it as checkboxes on three tabs: alarms that cannot
 * be reset, transient alarms, and others. The constructor stores the DLMS operator and the meter's
 * profile object, then fills each list view with fixed, labelled rows. The Read button calls
 * ReadStatusWordProfile, which fetches the profile and hands its entries to three Show methods:
 * entry 0 goes to the non-resettable list, entry 1 to the transient list, and entries 2 to 5 to
 * the Others rows. The bit-mapped lists depend on row order, because row i displays bit i. Export
 * writes the list view of the selected tab to a file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;
using Melsazo.DLMS;


namespace SmartSet.Forms.Mars.Read
{
    public partial class MarsStatusWordProfileForm : TabPageForm
    {

        /// <summary>
        /// Builds only the controls. Without an operator and a profile, ReadStatusWordProfile fails
        /// its null check and reading does nothing.
        /// </summary>
        public MarsStatusWordProfileForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run before the Fill methods, because they clear and add to list
        /// views it creates. Their Clear calls also remove the empty placeholder items the designer
        /// adds.
        /// </summary>
        public MarsStatusWordProfileForm(MarsMeterClass meter,BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            this.dlmsOper = _dlmsOper;
            // Only the meter's status word profile object is kept. The meter itself is not stored.
            marsStatusWordsProfile = meter.marsStatusWordProfile;
            this.FillAlarmsNotResettable();
            this.FillTransientAlarms();
            this.FillOthers();
        }

        #region property

        private MeterClass meter = null;
        private BLL.DLMSOperator dlmsOper = null;

        //Status Word Profile
        private MarsProfileClass marsStatusWordsProfile = null;
        #region Byte

        protected int billingCount = 0;
        #endregion


        #endregion

        #region fill
        /// <summary>
        /// Adds four rows with Tag 0 to 3. ShowCheckedState finds rows by these tags and unboxes
        /// them with (int), so the tags must stay distinct boxed ints.
        /// </summary>
        public void FillOthers()
        {
            this.lv_others.Items.Clear();

            // The item's own Text stays empty, which leaves the narrow first column for the
            // checkbox. The label goes in the second, "Name" column.
            ListViewItem lv0 = new ListViewItem();
            lv0.Tag = 0;
            lv0.SubItems.Add("Cover open alarm");
            this.lv_others.Items.Add(lv0);

            ListViewItem lv1 = new ListViewItem();
            lv1.Tag = 1;
            lv1.SubItems.Add("Magnetic field alarm");
            this.lv_others.Items.Add(lv1);

            ListViewItem lv2 = new ListViewItem();
            lv2.Tag = 2;
            lv2.SubItems.Add("Low battery alarm");
            this.lv_others.Items.Add(lv2);

            ListViewItem lv3 = new ListViewItem();
            lv3.Tag = 3;
            lv3.SubItems.Add("Status of security switches");
            this.lv_others.Items.Add(lv3);

        }

        /// <summary>
        /// Adds 23 rows. Their Tags are all 0 and nothing reads them, because FillListView maps by
        /// position. Row i shows bit i of the status value, from VoltageReductionL1 at bit 0 to
        /// CommunicateError at bit 22, so inserting or reordering rows shifts every later bit.
        /// </summary>
        public void FillTransientAlarms()
        {
            this.lv_transientAlarms.Items.Clear();

            ListViewItem lv0 = new ListViewItem();
            lv0.Tag = 0;
            lv0.SubItems.Add("VoltageReductionL1");
            this.lv_transientAlarms.Items.Add(lv0);

            ListViewItem lv1 = new ListViewItem();
            lv1.Tag = 0;
            lv1.SubItems.Add("VoltageReductionL2");
            this.lv_transientAlarms.Items.Add(lv1);

            ListViewItem lv2 = new ListViewItem();
            lv2.Tag = 0;
            lv2.SubItems.Add("VoltageReductionL3");
            this.lv_transientAlarms.Items.Add(lv2);

            ListViewItem lv3 = new ListViewItem();
            lv3.Tag = 0;
            lv3.SubItems.Add("VoltageIncreaseL1");
            this.lv_transientAlarms.Items.Add(lv3);

            ListViewItem lv4 = new ListViewItem();
            lv4.Tag = 0;
            lv4.SubItems.Add("VoltageIncreaseL2");
            this.lv_transientAlarms.Items.Add(lv4);

            ListViewItem lv5 = new ListViewItem();
            lv5.Tag = 0;
            lv5.SubItems.Add("VoltageIncreaseL3");
            this.lv_transientAlarms.Items.Add(lv5);

            ListViewItem lv6 = new ListViewItem();
            lv6.Tag = 0;
            lv6.SubItems.Add("VoltageUnbalance");
            this.lv_transientAlarms.Items.Add(lv6);

            ListViewItem lv7 = new ListViewItem();
            lv7.Tag = 0;
            lv7.SubItems.Add("AbsenceCurrentL1");
            this.lv_transientAlarms.Items.Add(lv7);

            ListViewItem lv8 = new ListViewItem();
            lv8.Tag = 0;
            lv8.SubItems.Add("AbsenceCurrentL2");
            this.lv_transientAlarms.Items.Add(lv8);

            ListViewItem lv9 = new ListViewItem();
            lv9.Tag = 0;
            lv9.SubItems.Add("AbsenceCurrentL3");
            this.lv_transientAlarms.Items.Add(lv9);

            ListViewItem lv10 = new ListViewItem();
            lv10.Tag = 0;
            lv10.SubItems.Add("CurrentUnbalance");
            this.lv_transientAlarms.Items.Add(lv10);

            ListViewItem lv11 = new ListViewItem();
            lv11.Tag = 0;
            lv11.SubItems.Add("CurrentInversionL1");
            this.lv_transientAlarms.Items.Add(lv11);

            ListViewItem lv12 = new ListViewItem();
            lv12.Tag = 0;
            lv12.SubItems.Add("CurrentInversionL2");
            this.lv_transientAlarms.Items.Add(lv12);

            ListViewItem lv13 = new ListViewItem();
            lv13.Tag = 0;
            lv13.SubItems.Add("CurrentInversionL3");
            this.lv_transientAlarms.Items.Add(lv13);

            ListViewItem lv14 = new ListViewItem();
            lv14.Tag = 0;
            lv14.SubItems.Add("InstantPowerLow");
            this.lv_transientAlarms.Items.Add(lv14);

            ListViewItem lv15 = new ListViewItem();
            lv15.Tag = 0;
            lv15.SubItems.Add("IncorrectCyclic");
            this.lv_transientAlarms.Items.Add(lv15);

            ListViewItem lv16 = new ListViewItem();
            lv16.Tag = 0;
            lv16.SubItems.Add("VoltageTHDUpperL1");
            this.lv_transientAlarms.Items.Add(lv16);

            ListViewItem lv17 = new ListViewItem();
            lv17.Tag = 0;
            lv17.SubItems.Add("VoltageTHDUpperL2");
            this.lv_transientAlarms.Items.Add(lv17);

            ListViewItem lv18 = new ListViewItem();
            lv18.Tag = 0;
            lv18.SubItems.Add("VoltageTHDUpperL3");
            this.lv_transientAlarms.Items.Add(lv18);

            ListViewItem lv19 = new ListViewItem();
            lv19.Tag = 0;
            lv19.SubItems.Add("CurrentTHDUpperL1");
            this.lv_transientAlarms.Items.Add(lv19);

            ListViewItem lv20 = new ListViewItem();
            lv20.Tag = 0;
            lv20.SubItems.Add("CurrentTHDUpperL2");
            this.lv_transientAlarms.Items.Add(lv20);

            ListViewItem lv21 = new ListViewItem();
            lv21.Tag = 0;
            lv21.SubItems.Add("CurrentTHDUpperL3");
            this.lv_transientAlarms.Items.Add(lv21);

            ListViewItem lv22 = new ListViewItem();
            lv22.Tag = 0;
            lv22.SubItems.Add("CommunicateError");
            this.lv_transientAlarms.Items.Add(lv22);
        }

        /// <summary>
        /// Adds eleven rows mapped by position to bits 0 to 10, from RAM Error at bit 0 to
        /// BufferFull at bit 10. The Tags match the positions but FillListView ignores them.
        /// </summary>
        public void FillAlarmsNotResettable()
        {
            this.lv_AlarmsNotResettable.Items.Clear();

            ListViewItem lv0 = new ListViewItem();
            lv0.Tag = 0;
            lv0.SubItems.Add("RAM Error");
            this.lv_AlarmsNotResettable.Items.Add(lv0);

            ListViewItem lv1 = new ListViewItem();
            lv1.Tag = 1;
            lv1.SubItems.Add("EEP_Errpr");
            this.lv_AlarmsNotResettable.Items.Add(lv1);

            ListViewItem lv2 = new ListViewItem();
            lv2.Tag = 2;
            lv2.SubItems.Add("ChecksumError");
            this.lv_AlarmsNotResettable.Items.Add(lv2);

            ListViewItem lv3 = new ListViewItem();
            lv3.Tag = 3;
            lv3.SubItems.Add("NoTimeReference");
            this.lv_AlarmsNotResettable.Items.Add(lv3);

            ListViewItem lv4 = new ListViewItem();
            lv4.Tag = 4;
            lv4.SubItems.Add("MainCoverOpened");
            this.lv_AlarmsNotResettable.Items.Add(lv4);

            ListViewItem lv5 = new ListViewItem();
            lv5.Tag = 5;
            lv5.SubItems.Add("MagneticField");
            this.lv_AlarmsNotResettable.Items.Add(lv5);

            ListViewItem lv6 = new ListViewItem();
            lv6.Tag = 6;
            lv6.SubItems.Add("MeasureError");
            this.lv_AlarmsNotResettable.Items.Add(lv6);

            ListViewItem lv7 = new ListViewItem();
            lv7.Tag = 7;
            lv7.SubItems.Add("DisplayError");
            this.lv_AlarmsNotResettable.Items.Add(lv7);

            ListViewItem lv8 = new ListViewItem();
            lv8.Tag = 8;
            lv8.SubItems.Add("LowBattery");
            this.lv_AlarmsNotResettable.Items.Add(lv8);

            ListViewItem lv9 = new ListViewItem();
            lv9.Tag = 9;
            lv9.SubItems.Add("WatchdogError");
            this.lv_AlarmsNotResettable.Items.Add(lv9);

            ListViewItem lv10 = new ListViewItem();
            lv10.Tag = 10;
            lv10.SubItems.Add("BufferFull");
            this.lv_AlarmsNotResettable.Items.Add(lv10);
        }
        #endregion

        #region
        /// <summary>
        /// IsReadProfile is true only while the read runs. The finally block clears it and resets
        /// progress to 0 even when the read throws. Any exception from the read or the Show methods
        /// ends up here as error status text.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            this.UpdateProgress(1);
            Global.IsReadProfile = true;
            try
            {
                this.ReadStatusWordProfile();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;
                this.UpdateProgress(0);
            }
        }

        /// <summary>
        /// Silently does nothing when the form was built without a profile or an operator.
        /// </summary>
        private void ReadStatusWordProfile()
        {
            if (marsStatusWordsProfile != null && this.dlmsOper != null)
            {
                // Start and end carry the same date fields and differ only in time, 00:00:00
                // versus 23:59:59.
                CustomDateTime start = new CustomDateTime("FFFF","FF","FF","FF","0","0","0");
                CustomDateTime end = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59","59");

                // On success, profilelists is read by the three Show methods in this order. On
                // failure, the DLMS layer's error message is shown instead.
                if (marsStatusWordsProfile.GetProfileList(this.dlmsOper, start, end, (byte)2))
                {
                    this.ShowAlarmsNotResettableProfile();
                    this.ShowTransientAlarms();
                    this.ShowOther();

                    ShowStatusText("Read profile ok");
                }
                else
                {
                    ShowStatusText("Read profile failed :" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Maps the first element of profilelists entries 2, 3, 4 and 5 to the Others rows tagged
        /// 0, 1, 2 and 3. A row is checked only when the value's ToString() is exactly "True". Any
        /// other text, such as "False" or "1", unchecks it. The list must hold at least six entries
        /// for these indexes to resolve.
        /// </summary>
        private void ShowOther()
        {
            if (marsStatusWordsProfile != null)
            {
                if (marsStatusWordsProfile.profilelists != null && marsStatusWordsProfile.profilelists.Count > 0)
                {
                    bool bValue = marsStatusWordsProfile.profilelists[2][0].Value.ToString()=="True"?true:false;
                    this.ShowCheckedState(bValue, 0);
                    bValue = marsStatusWordsProfile.profilelists[3][0].Value.ToString() == "True" ? true : false;
                    this.ShowCheckedState(bValue, 1);
                    bValue =marsStatusWordsProfile.profilelists[4][0].Value.ToString() == "True" ? true : false;
                    this.ShowCheckedState(bValue, 2);
                    bValue = marsStatusWordsProfile.profilelists[5][0].Value.ToString() == "True"?true:false;
                    this.ShowCheckedState(bValue, 3);

                }
                else
                {
                    // This blank status is overwritten right away, because ReadStatusWordProfile
                    // shows "Read profile ok" after the Show methods return.
                    ShowStatusText("");
                }
            }
        }

        /// <summary>
        /// Sets the check on every Others row whose Tag equals tag. With FillOthers' distinct tags,
        /// that is exactly one row. The (int) unbox needs each Tag to be an int.
        /// </summary>
        private void ShowCheckedState(bool bValue,int tag)
        {
            for (int i = 0; i < lv_others.Items.Count; i++)
            {
                ListViewItem lv = this.lv_others.Items[i];
                if ((int)lv.Tag == tag)
                {
                    lv.Checked = bValue;
                }
            }
        }

        /// <summary>
        /// Entry 1's value string carries the transient-alarm bits.
        /// </summary>
        private void ShowTransientAlarms()
        {
            if (marsStatusWordsProfile != null)
            {
                if (marsStatusWordsProfile.profilelists != null && marsStatusWordsProfile.profilelists.Count > 0)
                {
                    string value = marsStatusWordsProfile.profilelists[1][0].Value.ToString();
                    this.FillListView(value, lv_transientAlarms);
                }
                else
                {
                    ShowStatusText("");
                }
            }
        }

        /// <summary>
        /// Entry 0's value string carries the non-resettable-alarm bits.
        /// </summary>
        private void ShowAlarmsNotResettableProfile()
        {
            if (marsStatusWordsProfile != null)
            {
                if (marsStatusWordsProfile.profilelists != null && marsStatusWordsProfile.profilelists.Count > 0)
                {
                    string value=marsStatusWordsProfile.profilelists[0][0].Value.ToString();
                    this.FillListView(value, lv_AlarmsNotResettable);
                }
                else
                {
                    ShowStatusText("");
                }
            }
        }

        /// <summary>
        /// Parses value as an unsigned decimal and checks row i when bit i is set, starting from
        /// the least significant bit. For example, "5" is binary 101, so rows 0 and 2 (RAM Error,
        /// ChecksumError) are checked and all others cleared. A null or empty value leaves the
        /// checks as they were. Text that is not a decimal in the uint range makes uint.Parse
        /// throw, which btn_read_Click catches.
        /// </summary>
        private void FillListView(string value,ListView listview)
        {
            if (!string.IsNullOrEmpty(value))
            {
                uint state = uint.Parse( value);
                for (int i = 0; i < listview.Items.Count; i++)
                {
                    ListViewItem lv = listview.Items[i];

                    bool bValue = (state & 1) == 1 ? true : false;
                    if (bValue)
                    {
                        lv.Checked = true;
                    }
                    else
                    {
                        lv.Checked = false;
                    }
                    // Shifting right brings the next bit into position 0 for the next row. After
                    // 32 rows only zeros remain, so any further rows would be unchecked.
                    state = state >> 1;
                }
            }
        }

        /// <summary>
        /// Produces a 32-character string, most significant bit first. For example, 5 gives 29
        /// zeros followed by "101".
        /// </summary>
        public static string ConvertToBitString(UInt32 value)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < 32; i++)
            {
                // Masks the top bit. The left shift below moves the next bit into that spot, so 32
                // rounds visit every bit once.
                if ((value & 0x80000000) == 0x80000000)
                {
                    builder.Append("1");
                }
                else
                {
                    builder.Append("0");
                }
                value = value << 1;
            }
            return builder.ToString();
        }
        #endregion        

        /// <summary>
        /// Hides the Set button and moves Read into its spot.
        /// </summary>
        private void MarsStatusWordProfileForm_Load(object sender, EventArgs e)
        {
            btn_Set.Visible = false;
            btn_read.Location = this.btn_Set.Location;
        }

        /// <summary>
        /// The selected tab index chooses both the list view and the base file name: 0 for
        /// non-resettable alarms, 1 for transient alarms, 2 for Others. The export helper reports
        /// progress through onDelegateProgress and returns whether it succeeded. Global.End runs in
        /// finally, so it still runs when the export throws.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // exported starts as true, so if no tab matches, the status shows " export OK" with an
                // empty file name.
                bool exported = true;
                ExportExcelClass exportExcel = new ExportExcelClass(this.onDelegateProgress);
                string fileName = string.Empty;
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        fileName = "Alarms Not Resettable";
                        exported = exportExcel.ExportListViewToExcelorCSVorTXT(lv_AlarmsNotResettable, fileName);
                        break;
                    case 1:
                        fileName = "Transient Alarms";
                        exported = exportExcel.ExportListViewToExcelorCSVorTXT(lv_transientAlarms, fileName);
                        break;
                    case 2:
                        fileName = "Others";
                        exported = exportExcel.ExportListViewToExcelorCSVorTXT(lv_others, fileName);
                        break;
                }
                if (exported)
                {
                    ShowStatusText(fileName + " export OK");
                }
                else
                {
                    ShowStatusText(fileName + " export Failed");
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



    }
}

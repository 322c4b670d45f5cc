/*
 * Lets the user read and write a meter's load-control settings through the DLMS operator passed in
 * at construction. Each Read or Set button runs a handler that wraps the work in Global.Start and
 * Global.End and turns any exception into an error status line. The handler calls a Read or Set
 * method that talks to the device through LoadControlClass or one of three DataItem fields. A Show
 * method then copies the result into the controls, or a Fill method first packs the controls into
 * LoadControlClass properties before sending. LoadControlClass is the shared state: its properties
 * hold the last values read or prepared, and its Calendar value picks Gregorian or Persian
 * encoding of dates. On load the stored values are pushed into the controls, and when focus leaves
 * the form they are taken back out.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;
using FarsiLibrary.Utils;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class LoadControlForm : BasicForm
    {
        /// <summary>
        /// Both stay null when the parameterless constructor is used; the load-control paths test
        /// loadControlClass for null and skip their work when it is missing.
        /// </summary>
        protected DLMSOperator dlmsOper;
        protected LoadControlClass loadControlClass;

        /// <summary>
        /// The scheduled items are read and written directly through DataItem rather than
        /// LoadControlClass. Their Name appears lowercased in status text, and the read methods
        /// treat a Result of "--", the last constructor argument, as no data.
        /// </summary>
        public DataItem ScheduledDisconnect = new DataItem("Scheduled disconnect", "1.0.94.98.49.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Decoded the same way as ScheduledDisconnect, but its read path has no test for unset
        /// fields.
        /// </summary>
        public DataItem ScheduledReconnect = new DataItem("Scheduled reconnect", "1.0.94.98.50.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Its Result holds an activation timestamp followed by two 4-digit hex power values; see
        /// ShowScheduledPowerLevel and GetPowerValue.
        /// </summary>
        public DataItem ScheduledPowerLevel = new DataItem("Scheduled power level", "1.0.94.98.51.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Leaves dlmsOper and loadControlClass null, so Load skips the panel setup and every Show
        /// method finds nothing to display.
        /// </summary>
        public LoadControlForm()
        {
            InitializeComponent();
        }

        public LoadControlForm(DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.loadControlClass = loadcontrolclass;
        }

        private void LoadControlForm_Load(object sender, EventArgs e)
        {
            if (loadControlClass != null)
            {
                // pnl_sp and pnl_pp are placed at the same spot in the group box, so exactly one
                // of them is shown, chosen by IsSp.
                pnl_sp.Visible = loadControlClass.IsSp;
                pnl_pp.Visible = !loadControlClass.IsSp;
                // Both enable-option panels are locked for the MeterSubType_Single subtype and
                // keep whatever radio state they already have.
                panel3.Enabled = Global.meterSubType != EN_MeterSubType.MeterSubType_Single;

                panel2.Enabled = Global.meterSubType != EN_MeterSubType.MeterSubType_Single;
            }
            // The combo boxes must be filled before ShowLoadControlConfig runs, because its
            // SetValue selects items by text or by index 0.
            FillComboBox();
            // The pickers start at today so they hold a valid date even when no emergency time is
            // stored; ShowEmergencyTime overwrites them if one exists.
            Global.SetCalendarTime(faDateEmergencyStart, DateTime.Now);
            Global.SetCalendarTime(faDateEmergencyEnd, DateTime.Now);
            ShowLoadControlConfig();
            ShowEmergencyTime();
            ShowButtonConnect();
            ShowPermanentlyOpen();

            // The scheduled pickers are only set to today here; they change from device data only
            // when their Read button is pressed.
            Global.SetCalendarTime(fdp_ScheduledDisconnectDate, DateTime.Now);
            Global.SetCalendarTime(fdp_ScheduledReconnectDate, DateTime.Now);
            Global.SetCalendarTime(fdp_PowerLevelActivateDate, DateTime.Now);
        }

        private void FillComboBox()
        {
            FillComboBox(cbCurrentNormal_Y, 2, 100);
            FillComboBox(cbCurrentEmergency_Y, 2, 100);
        }

        /// <summary>
        /// Index 0 is always Const.S_Disable, followed by the numbers start..end as text. With 2
        /// and 100 the list has 100 entries and item n sits at index n-1. GetValue and SetValue
        /// rely on index 0 being the disabled entry.
        /// </summary>
        private void FillComboBox(ComboBox cb, int start, int end)
        {
            if (cb != null)
            {
                cb.Items.Clear();
                cb.Items.Add(Const.S_Disable);
                for (int i = start; i <= end; i++)
                {
                    cb.Items.Add(i.ToString());
                }
                cb.SelectedIndex = 0;
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // onDelagateClose comes from BasicForm; the form only asks its host to close it, and
            // does nothing when no delegate is set.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }

        }

        /// <summary>
        /// Global.Start and Global.End wrap the work with the clicked button and this form. End
        /// sits in finally, so it runs even when the work throws, and any exception becomes an
        /// error status line instead of escaping the event. Every other button handler below
        /// follows this same pattern.
        /// </summary>
        private void btnReadLoadcontrol_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadLoadControlConfig();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void ReadLoadControlConfig()
        {
            // Both objects are needed; without them the click does nothing and shows no status.
            if (loadControlClass != null && dlmsOper != null)
            {
                // On success the freshly read LoadControlConfig is shown; on failure the status
                // text includes the DLMS layer's last ErrorMessage.
                if (loadControlClass.ReadLoadControlConfig(dlmsOper))
                {
                    ShowLoadControlConfig();
                    ShowStatusText(Const.S_Read + this.gb_LoadControlConfig.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_LoadControlConfig.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Parses LoadControlConfig as ';'-separated hex byte strings after passing it through
        /// Global.ReBackSeparatorValues. Fewer than 24 items leaves every control unchanged. Items
        /// 0–3 feed the Y/X controls when IsSp is set; otherwise items 20–23 hold two 16-bit values
        /// stored low byte first. Items 4–7 always feed N1, T1, N2 and T2. The method is virtual so
        /// a derived form can parse its own layout.
        /// </summary>
        protected virtual void ShowLoadControlConfig()
        {
            if (loadControlClass != null && loadControlClass.LoadControlConfig != null)
            {
                string config = Global.ReBackSeparatorValues(Convert.ToString(loadControlClass.LoadControlConfig));

                string[] items = config.Split(';');
                if (items.Length > 23)
                {
                    if (loadControlClass.IsSp)
                    {
                        // Y bytes go through SetValue so that 200 selects Disable; X bytes go
                        // straight into NumericUpDown controls ranged 30–120.
                        SetValue(cbCurrentNormal_Y, Convert.ToByte(items[0], 16));
                        numCurrentNormal_X.Value = Convert.ToByte(items[1], 16);
                        SetValue(cbCurrentEmergency_Y, Convert.ToByte(items[2], 16));
                        numCurrentEmergency_X.Value = Convert.ToByte(items[3], 16);
                    }
                    else
                    {
                        // The pair is low byte first: items[20]="0A" and items[21]="00" give
                        // 0x00*256+0x0A = 10. A result above the control's Maximum of 200 makes
                        // the Value assignment throw, and the click handler reports it.
                        numDemandAlg_Normal.Value = Convert.ToUInt16(Convert.ToByte(items[21], 16) * 256 + Convert.ToByte(items[20], 16));
                        numDemandAlg_Emergency.Value = Convert.ToUInt16(Convert.ToByte(items[23], 16) * 256 + Convert.ToByte(items[22], 16));
                    }
                    // The designer ranges are 0–3 for N1/N2 and 1–180 for T1/T2; a byte outside
                    // them makes the assignment throw.
                    numDemandAlgN1.Value = Convert.ToByte(items[4], 16);
                    numDemandAlgT1.Value = Convert.ToByte(items[5], 16);
                    numDemandAlgN2.Value = Convert.ToByte(items[6], 16);
                    numDemandAlgT2.Value = Convert.ToByte(items[7], 16);
                }
            }
        }

        /// <summary>
        /// 200 is the code GetValue produces for the Disable entry, so it maps back to index 0. Any
        /// other value is chosen by its text, and a value outside 2–100 has no matching item in the
        /// list.
        /// </summary>
        private void SetValue(ComboBox cb, byte value)
        {
            if (cb != null)
            {
                if (value == 200)
                {
                    cb.SelectedIndex = 0;
                    return;
                }
                cb.Text = value.ToString();
            }
        }

        /// <summary>
        /// When validation fails, its own dialog is the only feedback; no status line is written.
        /// </summary>
        private void btnSetLoadcontrol_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetLoadControlConfig();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void SetLoadControlConfig()
        {
            // Validation comes first so that a missing selection stops before
            // FillLoadControlConfig overwrites the stored config.
            if (loadControlClass != null && CheckLoadControlConfigValid())
            {
                FillLoadControlConfig();
                if (loadControlClass.SetLoadControlConfig(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_LoadControlConfig.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_LoadControlConfig.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only the combo boxes are checked, because the NumericUpDown controls are bounded by
        /// their Minimum and Maximum. An index of -1 means nothing in the list is selected. The
        /// check runs even in the non-IsSp layout, where these combos are hidden. The method is
        /// virtual so derived forms can add checks.
        /// </summary>
        protected virtual bool CheckLoadControlConfigValid()
        {
            if (cbCurrentNormal_Y.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + labY.Text);
                cbCurrentNormal_Y.Focus();
                return false;
            }
            if (cbCurrentEmergency_Y.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + labS.Text);
                cbCurrentEmergency_Y.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the config as one hex string of two-digit bytes with no separators. The first
        /// eight bytes match items 0–7 that ShowLoadControlConfig reads, followed by six fixed
        /// words from Global.LowPostionAtHeader and then two more words. Values the form does not
        /// edit are written as constants, so a Set replaces whatever the device held in those
        /// positions.
        /// </summary>
        protected virtual void FillLoadControlConfig()
        {
            if (loadControlClass != null)
            {
                StringBuilder sb = new StringBuilder();

                if (loadControlClass.IsSp)
                {
                    // Example: Y on Disable makes GetValue return 200, written as "C8"; X at 60 is
                    // written as "3C".
                    sb.Append(GetValue(cbCurrentNormal_Y).ToString("X2"));
                    sb.Append(Convert.ToByte(numCurrentNormal_X.Value).ToString("X2"));
                    sb.Append(GetValue(cbCurrentEmergency_Y).ToString("X2"));
                    sb.Append(Convert.ToByte(numCurrentEmergency_X.Value).ToString("X2"));
                }
                else
                {
                    // The non-IsSp layout still fills the first four bytes, using the fixed values
                    // 40, 60, 40, 60, which appear as "28", "3C", "28", "3C".
                    sb.Append(40.ToString("X2"));
                    sb.Append(60.ToString("X2"));
                    sb.Append(40.ToString("X2"));
                    sb.Append(60.ToString("X2"));
                }

                sb.Append(Convert.ToByte(numDemandAlgN1.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numDemandAlgT1.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numDemandAlgN2.Value).ToString("X2"));
                sb.Append(Convert.ToByte(numDemandAlgT2.Value).ToString("X2"));

                // These six words are always the same constants; nothing on the form edits them.
                sb.Append(Global.LowPostionAtHeader((20000)));
                sb.Append(Global.LowPostionAtHeader((450)));
                sb.Append(Global.LowPostionAtHeader((900)));
                sb.Append(Global.LowPostionAtHeader((20000)));
                sb.Append(Global.LowPostionAtHeader((450)));
                sb.Append(Global.LowPostionAtHeader((900)));

                // IsSp layouts send the constants 10 and 20 in the last two words, while the other
                // layout sends the two threshold controls as 16-bit values.
                if (loadControlClass.IsSp)
                {
                    sb.Append(Global.LowPostionAtHeader((10)));
                    sb.Append(Global.LowPostionAtHeader((20)));
                }
                else
                {
                    sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numDemandAlg_Normal.Value)));
                    sb.Append(Global.LowPostionAtHeader(Convert.ToUInt16(numDemandAlg_Emergency.Value)));
                }
                loadControlClass.LoadControlConfig = sb.ToString();
            }
        }

        /// <summary>
        /// Index 0 (Disable) and -1 (nothing selected) both yield 200; otherwise the item text is
        /// parsed, so "45" gives 45. Because 200 lies outside the listed 2–100 range, it stays
        /// distinct from any real selection.
        /// </summary>
        protected byte GetValue(ComboBox cb)
        {
            if (cb.SelectedIndex > 0)
            {
                return Convert.ToByte(cb.Text);
            }
            return 200;
        }

        /// <summary>
        /// Reads the emergency window from the device and shows it, using the same wrapper as the
        /// other buttons.
        /// </summary>
        private void btnReadEmergency_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadEmergencyTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }

        }

        private void ReadEmergencyTime()
        {
            // As with the config read, both objects must exist, and on success the stored
            // EmergencyTime is redrawn into the pickers.
            if (loadControlClass != null && dlmsOper != null)
            {
                if (loadControlClass.ReadEmergencyTime(dlmsOper))
                {
                    ShowEmergencyTime();
                    ShowStatusText(Const.S_Read + gb_EmergencyTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_EmergencyTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// EmergencyTime holds two timestamps back to back: the first 24 characters decode to the
        /// start and the rest to the end. Calendar 0 builds Gregorian DateTimes directly, Calendar
        /// 1 treats the fields as a Persian date and converts it, and any other value leaves the
        /// pickers untouched.
        /// </summary>
        private void ShowEmergencyTime()
        {
            if (loadControlClass != null && loadControlClass.EmergencyTime != null)
            {
                string result = Convert.ToString(loadControlClass.EmergencyTime);
                CustomDateTime start = Global.OctStringToCustomDateTime(result.Substring(0, 24));
                CustomDateTime end = Global.OctStringToCustomDateTime(result.Substring(24));
                if (loadControlClass.Calendar == 0)
                {
                    DateTime dtStart;
                    DateTime dtEnd;
                    try
                    {
                        // In this branch the start is applied before the end is decoded. A bad
                        // start returns before the end is tried, while a bad end leaves the new
                        // start showing beside the old end. Each error message appends the decoded
                        // value's text.
                        dtStart = new DateTime(Convert.ToInt32(start.Year), Convert.ToInt32(start.Month), Convert.ToInt32(start.Dayofmonth), Convert.ToInt32(start.Hour), Convert.ToInt32(start.Minute), Convert.ToInt32(start.Seconds));
                        faDateEmergencyStart.SelectedDateTime = dtStart;
                        faTimeEmergencyStart.Value = dtStart;
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message + "(" + start.ToString() + ")", en_state.en_error);
                        return;
                    }
                    try
                    {
                        dtEnd = new DateTime(Convert.ToInt32(end.Year), Convert.ToInt32(end.Month), Convert.ToInt32(end.Dayofmonth), Convert.ToInt32(end.Hour), Convert.ToInt32(end.Minute), Convert.ToInt32(end.Seconds));
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message + "(" + end.ToString() + ")", en_state.en_error);
                        return;
                    }
                    faDateEmergencyEnd.SelectedDateTime = dtEnd;
                    faTimeEmergencyEnd.Value = dtEnd;
                }
                else if (loadControlClass.Calendar == 1)
                {
                    try
                    {
                        // A single try covers both dates here, so a failure on the end still
                        // leaves the start already applied.
                        DateTime dtStart = PersianDateConverter.ToGregorianDateTime(new PersianDate(
                            Convert.ToInt32(start.Year), Convert.ToInt32(start.Month), Convert.ToInt32(start.Dayofmonth),
                            Convert.ToInt32(start.Hour), Convert.ToInt32(start.Minute), Convert.ToInt32(start.Seconds)
                            ));
                        faDateEmergencyStart.SelectedDateTime = dtStart;
                        faTimeEmergencyStart.Value = dtStart;
                        DateTime dtEnd = PersianDateConverter.ToGregorianDateTime(new PersianDate(
                            Convert.ToInt32(end.Year), Convert.ToInt32(end.Month), Convert.ToInt32(end.Dayofmonth),
                            Convert.ToInt32(end.Hour), Convert.ToInt32(end.Minute), Convert.ToInt32(end.Seconds)
                            ));
                        faDateEmergencyEnd.SelectedDateTime = dtEnd;
                        faTimeEmergencyEnd.Value = dtEnd;
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                    }
                }
            }
        }

        private void btnSetEmergency_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetEmergencyTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void SetEmergencyTime()
        {
            if (loadControlClass != null && dlmsOper != null)
            {
                // EmergencyTime is always rebuilt from the pickers first, so the device receives
                // what is on screen rather than the last value read.
                FillEmergencyTime();
                if (loadControlClass.SetEmergencyTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_EmergencyTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_EmergencyTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The date comes from the Farsi date picker and the time of day from the separate time
        /// picker, and the two are joined into one DateTime. Calendar 0 sends Gregorian fields; any
        /// other Calendar value converts to a Persian date first. The fourth CustomDateTime field
        /// is always passed as "FF". The two encoded timestamps are concatenated start then end,
        /// the order ShowEmergencyTime splits them in.
        /// </summary>
        private void FillEmergencyTime()
        {
            if (loadControlClass != null)
            {
                DateTime date = faDateEmergencyStart.SelectedDateTime;
                DateTime time = faTimeEmergencyStart.Value;
                DateTime start = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                date = faDateEmergencyEnd.SelectedDateTime;
                time = faTimeEmergencyEnd.Value;
                DateTime end = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                CustomDateTime startCTdt;
                CustomDateTime endCTdt;
                if (loadControlClass.Calendar == 0)
                {
                    startCTdt = new CustomDateTime(start.Year.ToString(), start.Month.ToString(), start.Day.ToString(), "FF", start.Hour.ToString(), start.Minute.ToString(), start.Second.ToString());
                    endCTdt = new CustomDateTime(end.Year.ToString(), end.Month.ToString(), end.Day.ToString(), "FF", end.Hour.ToString(), end.Minute.ToString(), end.Second.ToString());
                }
                else
                {
                    PersianDate pdtStart = PersianDateConverter.ToPersianDate(start);
                    PersianDate pdtEnd = PersianDateConverter.ToPersianDate(end);
                    startCTdt = new CustomDateTime(pdtStart.Year.ToString(), pdtStart.Month.ToString(), pdtStart.Day.ToString(), "FF", pdtStart.Hour.ToString(), pdtStart.Minute.ToString(), pdtStart.Second.ToString());
                    endCTdt = new CustomDateTime(pdtEnd.Year.ToString(), pdtEnd.Month.ToString(), pdtEnd.Day.ToString(), "FF", pdtEnd.Hour.ToString(), pdtEnd.Minute.ToString(), pdtEnd.Second.ToString());
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(Global.CustomDateTimeToXmlString(startCTdt));
                sb.Append(Global.CustomDateTimeToXmlString(endCTdt));
                loadControlClass.EmergencyTime = sb.ToString();
            }
        }

        private void btnReadLoadTwo_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadTwoEnableParameters();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads the two flags in a fixed order. If PermanentlyOpen fails the method returns, so
        /// ButtonConnect is not attempted and its radio buttons keep their previous state. When
        /// both succeed, the status line ends up showing only the second success message.
        /// </summary>
        private void ReadTwoEnableParameters()
        {
            if (loadControlClass != null)
            {
                if (loadControlClass.ReadPermanentlyOpen(dlmsOper))
                {
                    ShowPermanentlyOpen();
                    ShowStatusText(Const.S_Read + lab_PermanentlyOpen.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PermanentlyOpen.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                if (loadControlClass.ReadButtonConnect(dlmsOper))
                {
                    ShowButtonConnect();
                    ShowStatusText(Const.S_Read + lab_ButtonConnect.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ButtonConnect.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Zero selects Disable and any other value selects Enable; a null ButtonConnect leaves
        /// both radio buttons as they are.
        /// </summary>
        private void ShowButtonConnect()
        {
            if (loadControlClass != null && loadControlClass.ButtonConnect != null)
            {
                if (Convert.ToByte(loadControlClass.ButtonConnect) == 0)
                {
                    rb_ButtonConnectDisable.Checked = true;
                }
                else
                {
                    rb_ButtonConnectEnable.Checked = true;
                }
            }
        }

        /// <summary>
        /// Uses the same zero/non-zero rule as ShowButtonConnect, applied to the permanently-open
        /// pair.
        /// </summary>
        private void ShowPermanentlyOpen()
        {
            if (loadControlClass != null && loadControlClass.PermanentlyOpen != null)
            {
                if (Convert.ToByte(loadControlClass.PermanentlyOpen) == 0)
                {
                    rbDisable.Checked = true;
                }
                else
                {
                    rbEnable.Checked = true;
                }
            }
        }

        private void btnSetLoadTwo_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetTwoEnableParameters();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Writes PermanentlyOpen before ButtonConnect and stops after the first failure. The first
        /// flag can therefore be changed on the device while the second is not.
        /// </summary>
        private void SetTwoEnableParameters()
        {
            if (loadControlClass != null)
            {
                FillPermanentlyOpen();
                if (loadControlClass.SetPermanentlyOpen(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PermanentlyOpen.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_PermanentlyOpen.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                FillButtonConnect();
                if (loadControlClass.SetButtonConnect(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ButtonConnect.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ButtonConnect.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillButtonConnect()
        {
            if (loadControlClass != null)
            {
                // Disable maps to 0 and Enable to 1, matching the zero/non-zero rule used when
                // showing.
                loadControlClass.ButtonConnect = rb_ButtonConnectDisable.Checked ? 0 : 1;
            }
        }

        private void FillPermanentlyOpen()
        {
            if (loadControlClass != null)
            {
                loadControlClass.PermanentlyOpen = rbDisable.Checked ? 0 : 1;
            }
        }

        /// <summary>
        /// Copies every editable first-tab value back into loadControlClass when focus leaves the
        /// form, without talking to the meter. It skips CheckLoadControlConfigValid, so an empty
        /// combo box is stored as 200 through GetValue. The second-tab scheduled values are not
        /// copied, since they exist only inside the DataItem calls.
        /// </summary>
        private void LoadControlForm_Leave(object sender, EventArgs e)
        {
            FillLoadControlConfig();
            FillEmergencyTime();
            FillPermanentlyOpen();
            FillButtonConnect();
        }

        private void btn_ReadScheduledDisconnect_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadScheduledDisconnect();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Read leaves the response in Result; "--", "/" or an empty string count as failure. A
        /// timestamp with any field equal to FF (FFFF for the year) is not put on the pickers, and
        /// in that case no status line is shown at all.
        /// </summary>
        private void ReadScheduledDisconnect()
        {
            if (ScheduledDisconnect != null && dlmsOper != null)
            {
                ScheduledDisconnect.Read(dlmsOper, true);
                if (ScheduledDisconnect.Result != "--" && ScheduledDisconnect.Result != "/" && !string.IsNullOrEmpty(ScheduledDisconnect.Result))
                {
                    CustomDateTime time = Global.OctStringToCustomDateTime(ScheduledDisconnect.Result);
                    if (time.Year != "FFFF" && time.Month != "FF" && time.Dayofmonth != "FF" && time.Hour != "FF" && time.Minute != "FF" && time.Seconds != "FF")
                    {
                        // Calendar 0 treats the fields as Gregorian and 1 as Persian; any other
                        // value updates nothing but still reports success.
                        if (loadControlClass.Calendar == 0)
                        {
                            DateTime date = new DateTime(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth), Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds));
                            fdp_ScheduledDisconnectDate.SelectedDateTime = date;
                            fdp_ScheduledDisconnectTime.Value = date;
                        }
                        else if (loadControlClass.Calendar == 1)
                        {
                            DateTime date = PersianDateConverter.ToGregorianDateTime(new PersianDate(
                                Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth),
                                Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds)
                                ));
                            fdp_ScheduledDisconnectDate.SelectedDateTime = date;
                            fdp_ScheduledDisconnectTime.Value = date;
                        }
                        ShowStatusText(Const.S_Read + ScheduledDisconnect.Name.ToLower() + " " + Const.S_Succ);
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + ScheduledDisconnect.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetScheduledDisconnect_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetScheduledDisconnect();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Joins the picker date with the picker time and encodes the result per Calendar, exactly
        /// as FillEmergencyTime does, then sends it. send copies dt's fields into a fresh
        /// CustomDateTime with the fourth field again "FF".
        /// </summary>
        private void SetScheduledDisconnect()
        {
            if (ScheduledDisconnect != null && dlmsOper != null)
            {
                DateTime date = fdp_ScheduledDisconnectDate.SelectedDateTime;
                DateTime time = fdp_ScheduledDisconnectTime.Value;
                DateTime value = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                CustomDateTime dt;
                if (loadControlClass.Calendar == 0)
                {
                    dt = new CustomDateTime(value.Year.ToString(), value.Month.ToString(), value.Day.ToString(), "FF", value.Hour.ToString(), value.Minute.ToString(), value.Second.ToString());
                }
                else
                {
                    PersianDate pdt = PersianDateConverter.ToPersianDate(value);
                    dt = new CustomDateTime(pdt.Year.ToString(), pdt.Month.ToString(), pdt.Day.ToString(), "FF", pdt.Hour.ToString(), pdt.Minute.ToString(), pdt.Second.ToString());
                }
                CustomDateTime send = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Dayofmonth.ToString(), "FF", dt.Hour.ToString(), dt.Minute.ToString(), dt.Seconds.ToString());
                if (ScheduledDisconnect.Set(dlmsOper, send, false))
                {
                    ShowStatusText(Const.S_Set + ScheduledDisconnect.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + ScheduledDisconnect.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadScheduledReconnect_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadScheduledReconnect();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Matches ReadScheduledDisconnect except that unset fields are not tested. A field such as
        /// "FF" reaches Convert.ToInt32, which throws, and the click handler reports the error.
        /// Success is reported even when Calendar matches neither branch.
        /// </summary>
        private void ReadScheduledReconnect()
        {
            if (ScheduledReconnect != null && dlmsOper != null)
            {
                ScheduledReconnect.Read(dlmsOper, true);
                if (ScheduledReconnect.Result != "--" && ScheduledReconnect.Result != "/" && !string.IsNullOrEmpty(ScheduledReconnect.Result))
                {
                    CustomDateTime time = Global.OctStringToCustomDateTime(ScheduledReconnect.Result);
                    if (loadControlClass.Calendar == 0)
                    {
                        DateTime date = new DateTime(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth), Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds));
                        fdp_ScheduledReconnectDate.SelectedDateTime = date;
                        fdp_ScheduledReconnectTime.Value = date;
                    }
                    else if (loadControlClass.Calendar == 1)
                    {
                        DateTime date = PersianDateConverter.ToGregorianDateTime(new PersianDate(
                            Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth),
                            Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds)
                            ));
                        fdp_ScheduledReconnectDate.SelectedDateTime = date;
                        fdp_ScheduledReconnectTime.Value = date;
                    }
                    ShowStatusText(Const.S_Read + ScheduledReconnect.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + ScheduledReconnect.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Performs the set inline rather than through a helper; the steps mirror
        /// SetScheduledDisconnect, with ScheduledReconnect as the target.
        /// </summary>
        private void btn_SetScheduledReconnect_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
            if (ScheduledReconnect != null && dlmsOper != null)
            {
                DateTime date = fdp_ScheduledReconnectDate.SelectedDateTime;
                DateTime time = fdp_ScheduledReconnectTime.Value;
                DateTime value = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
                CustomDateTime dt;
                if (loadControlClass.Calendar == 0)
                {
                    dt = new CustomDateTime(value.Year.ToString(), value.Month.ToString(), value.Day.ToString(), "FF", value.Hour.ToString(), value.Minute.ToString(), value.Second.ToString());
                }
                else
                {
                    PersianDate pdt = PersianDateConverter.ToPersianDate(value);
                    dt = new CustomDateTime(pdt.Year.ToString(), pdt.Month.ToString(), pdt.Day.ToString(), "FF", pdt.Hour.ToString(), pdt.Minute.ToString(), pdt.Second.ToString());
                }
                CustomDateTime send = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Dayofmonth.ToString(), "FF", dt.Hour.ToString(), dt.Minute.ToString(), dt.Seconds.ToString());
                if (ScheduledReconnect.Set(dlmsOper, send, false))
                {
                    ShowStatusText(Const.S_Set + ScheduledReconnect.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + ScheduledReconnect.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_ReadPowerLevel_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadPowerLevel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Only "--" and an empty Result count as failure here; any other text goes on to
        /// ShowScheduledPowerLevel, whose Substring calls throw on a string shorter than 32
        /// characters.
        /// </summary>
        private void ReadPowerLevel()
        {
            if (ScheduledPowerLevel != null && dlmsOper != null)
            {
                ScheduledPowerLevel.Read(dlmsOper, true);
                if (ScheduledPowerLevel.Result != "--" && !string.IsNullOrEmpty(ScheduledPowerLevel.Result))
                {
                    ShowScheduledPowerLevel();
                    ShowStatusText(Const.S_Read + ScheduledPowerLevel.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + ScheduledPowerLevel.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The Result is laid out as 24 characters of activation timestamp followed by two 4-digit
        /// hex words, normal then emergency. The pickers update only when every timestamp field is
        /// set, but the power boxes are always filled.
        /// </summary>
        private void ShowScheduledPowerLevel()
        {
            CustomDateTime time = Global.OctStringToCustomDateTime(ScheduledPowerLevel.Result.Substring(0, 24));
            if (time.Year != "FFFF" && time.Month != "FF" && time.Dayofmonth != "FF" && time.Hour != "FF" && time.Minute != "FF" && time.Seconds != "FF")
            {
                if (loadControlClass.Calendar == 0)
                {
                    DateTime date = new DateTime(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth), Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds));
                    fdp_PowerLevelActivateDate.SelectedDateTime = date;
                    fdp_PowerLevelActivateTime.Value = date;
                }
                else if (loadControlClass.Calendar == 1)
                {
                    DateTime date = PersianDateConverter.ToGregorianDateTime(new PersianDate(
                        Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth),
                        Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds)
                        ));
                    fdp_PowerLevelActivateDate.SelectedDateTime = date;
                    fdp_PowerLevelActivateTime.Value = date;
                }
            }
            // Example: characters 24–27 reading "01F4" put 500 in the normal box.
            string power_normal = ScheduledPowerLevel.Result.Substring(24, 4);
            tb_PowerLevelNormal.Text = Convert.ToUInt16(power_normal, 16).ToString();
            string power_emergency = ScheduledPowerLevel.Result.Substring(28, 4);
            tb_PowerLevelEmergency.Text = Convert.ToUInt16(power_emergency, 16).ToString();
        }

        private void btn_SetPowerLevelEmergency_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPowerLevel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void SetPowerLevel()
        {
            // CheckPowerLevelValue runs before GetPowerValue so that empty text boxes never reach
            // Convert.ToUInt16.
            if (ScheduledPowerLevel != null && dlmsOper != null && CheckPowerLevelValue())
            {
                string powerNormalEmergencyValue = GetPowerValue();
                if (ScheduledPowerLevel.Set(dlmsOper, powerNormalEmergencyValue, false))
                {
                    ShowStatusText(Const.S_Set + ScheduledPowerLevel.Name.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + ScheduledPowerLevel.Name.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only emptiness is checked here. The KeyPress handlers limit typing to digits, and a
        /// number above 65535 still fails later in Convert.ToUInt16 with an overflow that the click
        /// handler reports.
        /// </summary>
        private bool CheckPowerLevelValue()
        {
            if (string.IsNullOrEmpty(tb_PowerLevelNormal.Text))
            {
                DialogForm.Msg("Please fill " + lb_normal.Text.ToLower());
                return false;
            }
            if (string.IsNullOrEmpty(tb_PowerLevelEmergency.Text))
            {
                DialogForm.Msg("Please fill " + label9.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces the layout ShowScheduledPowerLevel reads: the encoded activation timestamp,
        /// encoded per Calendar as in SetScheduledDisconnect, followed by each power value as four
        /// uppercase hex digits. Example: normal 500 and emergency 1000 append "01F4" and "03E8".
        /// </summary>
        private string GetPowerValue()
        {
            DateTime date = fdp_PowerLevelActivateDate.SelectedDateTime;
            DateTime time = fdp_PowerLevelActivateTime.Value;
            DateTime value = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
            CustomDateTime dt;
            if (loadControlClass.Calendar == 0)
            {
                dt = new CustomDateTime(value.Year.ToString(), value.Month.ToString(), value.Day.ToString(), "FF", value.Hour.ToString(), value.Minute.ToString(), value.Second.ToString());
            }
            else
            {
                PersianDate pdt = PersianDateConverter.ToPersianDate(value);
                dt = new CustomDateTime(pdt.Year.ToString(), pdt.Month.ToString(), pdt.Day.ToString(), "FF", pdt.Hour.ToString(), pdt.Minute.ToString(), pdt.Second.ToString());
            }
            CustomDateTime send = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Dayofmonth.ToString(), "FF", dt.Hour.ToString(), dt.Minute.ToString(), dt.Seconds.ToString());
            string power_normal = Convert.ToUInt16(tb_PowerLevelNormal.Text.Trim()).ToString("X4");
            string power_emergency = Convert.ToUInt16(tb_PowerLevelEmergency.Text.Trim()).ToString("X4");

            return send.ToString() + power_normal + power_emergency;
        }

        private void tb_PowerLevelNormal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key that is neither a digit nor backspace (0x08) is discarded by marking it
            // handled.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            { e.Handled = true; }
        }

        private void tb_PowerLevelEmergency_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same digit-only filter to the emergency box.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            { e.Handled = true; }
        }
    }
}

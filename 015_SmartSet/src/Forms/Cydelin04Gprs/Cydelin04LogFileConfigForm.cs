/*
 * Reads and writes a meter's log file configuration, which is a single DataItem whose value is
 * handled as a hex string: two-byte times stored low byte first, then one-byte thresholds. On
 * load, one of two tabs is removed according to meter.issp, leaving either the single-phase page
 * (tabPage1) or tab_PP. The shared Read and Set buttons move the whole record for the tab that is
 * left, packing or unpacking each numeric control at a fixed position. The per-field Read and Set
 * buttons read the whole record and then extract or splice one field at a character offset into
 * ResultNoUnit, so a per-field Set builds on the last value read. Every click handler wraps its
 * work in Global.Start and Global.End and shows any exception as status text.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using System.Text;
using BLL;
using SmartSet.Forms.TUNA;

namespace SmartSet.Forms.Cydelin04Gprs
{
    public partial class Cydelin04LogFileConfigForm : TabPageForm
    {
        /// <summary>
        /// Connection object passed to every Read and Set on logConfig. It stays null when the
        /// parameterless constructor is used, and the guards below then skip the device calls.
        /// </summary>
        DLMSOperator dlmsOperator;
        /// <summary>
        /// Source of logConfig, and its issp flag decides at load which tab is kept.
        /// </summary>
        TunaMeterClass meter;
        /// <summary>
        /// The one data item behind every control on this form. Read fills Result and ResultNoUnit.
        /// Set takes a complete hex string, so single-field writes rebuild the whole string from
        /// the cached ResultNoUnit.
        /// </summary>
        DataItem logConfig;
        /// <summary>
        /// Two-character pieces of the last Result split by a Show method. It is overwritten on
        /// each whole-record display.
        /// </summary>
        string[] strValue;
        /// <summary>
        /// Leaves dlmsOperator, meter and logConfig null. The whole-record read and set paths are
        /// guarded and then do nothing, and Load keeps both tabs because meter is null.
        /// </summary>
        public Cydelin04LogFileConfigForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// _meter must not be null here, because logConfig is taken from it at once. The operator
        /// is stored for every later call.
        /// </summary>
        public Cydelin04LogFileConfigForm(DLMSOperator dlmsOper, TunaMeterClass _meter)
        {
            InitializeComponent();
            dlmsOperator = dlmsOper;
            meter = _meter;
            logConfig = meter.Cydelin04LogFileConfig;
        }
        #region event handler

        /// <summary>
        /// The Set button is shared by both tabs. It picks the single-phase or tab_PP layout from
        /// whichever tab is selected.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End take the clicked button and this form, bracketing the
            // whole operation.
            Global.Start((Button)sender, this);
            try
            {
                // Load normally leaves only one of these tabs, so one branch applies per meter. If
                // neither tab is selected, nothing is sent.
                if (tabControl1.SelectedTab == tabPage1)
                {
                    SetSpLogConfig();
                }
                else if (tabControl1.SelectedTab == tab_PP)
                {
                    SetPPLogConfig();
                }
            }
            catch (Exception ex)
            {
                // Errors such as a failed hex parse or an out-of-range control value surface here
                // as status text instead of escaping the handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Placed in finally so End pairs with Start even when the set throws.
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Set PPType log file config
        /// </summary>
        private void SetPPLogConfig()
        {
            // Without a connection or data item there is nothing to write, and no status message
            // is shown.
            if (dlmsOperator != null && logConfig != null)
            {
                // Builds the full tab_PP record in device order. It holds ten two-byte times (40
                // hex characters, each byte-swapped by GetNudValueToOctString), then five one-byte
                // thresholds (10 characters), then a reserve byte "00", for 52 characters or 26
                // bytes. ShowPpLogFileConfig reads the same positions back, so both must change
                // together.
                StringBuilder sb = new StringBuilder();
                //threeOccTime
                sb.Append(GetNudValueToOctString(num_nud_PpVoltageMissTime, 4));
                //threeHighTime
                sb.Append(GetNudValueToOctString(num_nud_PpHighVoltageTime, 4));
                //threeLowTime
                sb.Append(GetNudValueToOctString(num_nud_PpLowVoltageTime, 4));
                //threeUnbalanceTime
                sb.Append(GetNudValueToOctString(num_nud_PpVoltageUnbalanceTime, 4));
                //curReTime
                sb.Append(GetNudValueToOctString(num_nud_PpCurrentRevTime, 4));
                //noPowerTime
                sb.Append(GetNudValueToOctString(num_nud_PpNoPowerTime, 4));
                //nullTime
                sb.Append(GetNudValueToOctString(num_nud_PpNullPointTime, 4));
                //megTime
                sb.Append(GetNudValueToOctString(num_nud_PpMagneticTime, 4));
                //phaTime
                sb.Append(GetNudValueToOctString(num_nud_PpPhaseErrorTime, 4));
                //powerOffOnTime
                sb.Append(GetNudValueToOctString(num_nud_PpPowerOffOnTime, 4));
                //threeOccThre
                sb.Append(GetNudValueToOctString(num_nud_PpVoltageMissThreshold, 2));
                //threeHighThre
                sb.Append(GetNudValueToOctString(num_nud_PpHighVoltageThreshold, 2));
                //threeLowThre
                sb.Append(GetNudValueToOctString(num_nud_PpLowVoltageThreshold, 2));
                //threeUnbalanceThre
                sb.Append(GetNudValueToOctString(num_nud_PpVoltageUnbalanceThreshold, 2));
                //demandThre
                sb.Append(GetNudValueToOctString(num_nud_PpDemandExceedThreshold, 2));
                //dlms reserve 00
                sb.Append("00");
                // Every control contributes a fixed width, so the record length does not depend on
                // the values entered (up to 0xFFFF for times and 0xFF for thresholds).
                string s = sb.ToString();
                // Set returns a success flag, which becomes the status message. The third argument
                // is passed as false on every Set call in this form.
                if (logConfig.Set(dlmsOperator, s, false))
                {
                    ShowStatusText("Set log file configuration ok", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set log file configuration failed", en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Set Single phase log file config
        /// </summary>
        private void SetSpLogConfig()
        {
            // Same guard as the tab_PP path: with no connection or data item the click is silently
            // ignored.
            if (dlmsOperator != null && logConfig != null)
            {
                // Single-phase layout: seven two-byte times (hex characters 0–27), then three
                // one-byte thresholds (28–33), then a reserve byte "00", for 36 characters or 18
                // bytes. The order matches the indices ShowSpLogFileConfig reads, and the offsets
                // used by the single-field methods below.
                StringBuilder sb = new StringBuilder();
                //magTime
                sb.Append(GetNudValueToOctString(num_nud_SpeticTime, 4));
                //powerOffOnTime
                sb.Append(GetNudValueToOctString(num_nud_SpPowerOffOnTime, 4));
                //highVolTime
                sb.Append(GetNudValueToOctString(num_nud_SpHighVoltageTime, 4));
                //lowVolTime
                sb.Append(GetNudValueToOctString(num_nud_SpLowVoltageTime, 4));
                //currReTime
                sb.Append(GetNudValueToOctString(num_nud_SpEnergyReversalTime, 4));
                //noPowerTime
                sb.Append(GetNudValueToOctString(num_nud_SpNoPowerTime, 4));
                //nullTime
                sb.Append(GetNudValueToOctString(num_nud_SpNullPointTime, 4));
                //highVolThre
                sb.Append(GetNudValueToOctString(num_nud_SpHighVoltageThreshold, 2));
                //lowVolThre
                sb.Append(GetNudValueToOctString(num_nud_SpLowVoltageThreshold, 2));
                //demandThre
                sb.Append(GetNudValueToOctString(num_nud_SpDemandExceedThreshold, 2));
                //dlms reserve 00
                sb.Append("00");
                // The whole record is written in one Set, replacing every field on the device with
                // the values now on screen.
                string s = sb.ToString();
                if (logConfig.Set(dlmsOperator, s, false))
                {
                    ShowStatusText("Set log file configuration ok", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set log file configuration failed", en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shared Read button. Like btn_Set_Click, it dispatches on the selected tab and reports
        /// exceptions as status text.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    ReadSpLogConfig();
                }
                else if (tabControl1.SelectedTab == tab_PP)
                {
                    ReadPPLogConfig();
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
        /// <summary>
        /// Always fetches a fresh copy from the device before displaying, so the controls never
        /// show stale cached data.
        /// </summary>
        private void ReadPPLogConfig()
        {
            if (logConfig != null && dlmsOperator != null)
            {
                // Read is called with true as its second argument. Success is then judged only by
                // the content of Result.
                logConfig.Read(dlmsOperator, true);
                // An empty Result or the placeholder "--" counts as a failed read, and the
                // controls are left untouched.
                if (!string.IsNullOrEmpty(logConfig.Result) && logConfig.Result != "--")
                {
                    ShowPpLogFileConfig();
                    ShowStatusText("Read log file configuration ok.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read log file configuration failed.", en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Unpacks Result into the fifteen tab_PP controls. Each two-byte time is rebuilt high byte
        /// first before hex parsing.
        /// </summary>
        private void ShowPpLogFileConfig()
        {
            // Checked again here because this method only depends on logConfig already holding a
            // Result, not on who fetched it.
            if (!string.IsNullOrEmpty(logConfig.Result) && logConfig.Result != "--")
            {
                //3-vol-miss-time,
                //3-vol-high-time,
                //3-vol-low-time,
                //3-vol-unbalance-time,
                //current-reversal-time,
                //no-power-time,
                //null-point-time,
                //magnetic-time,
                //phase-error-time,
                //power-off-on-time,
                //3-vol-miss-threshold,
                //3-vol-high-threshold,
                //3-vol-low-threshold,
                //3-vol-unbalance-threshold,
                //demand-threshold
                strValue = Global.StringSplitWithDivLength(logConfig.Result, 2);
                // At least 26 byte pieces (52 hex characters) are needed for the layout
                // SetPPLogConfig writes. With fewer pieces no control is changed.
                if (strValue != null && strValue.Length >= 26)
                {
                    // Times arrive low byte first. For example, pieces "2C" and "01" become
                    // "012C", which ShowNudValue parses as 300 seconds.
                    string tmpstr = strValue[1] + strValue[0];
                    ShowNudValue(num_nud_PpVoltageMissTime, tmpstr);

                    tmpstr = strValue[3] + strValue[2];
                    ShowNudValue(num_nud_PpHighVoltageTime, tmpstr);

                    tmpstr = strValue[5] + strValue[4];
                    ShowNudValue(num_nud_PpLowVoltageTime, tmpstr);

                    tmpstr = strValue[7] + strValue[6];
                    ShowNudValue(num_nud_PpVoltageUnbalanceTime, tmpstr);

                    tmpstr = strValue[9] + strValue[8];
                    ShowNudValue(num_nud_PpCurrentRevTime, tmpstr);

                    tmpstr = strValue[11] + strValue[10];
                    ShowNudValue(num_nud_PpNoPowerTime, tmpstr);

                    tmpstr = strValue[13] + strValue[12];
                    ShowNudValue(num_nud_PpNullPointTime, tmpstr);

                    tmpstr = strValue[15] + strValue[14];
                    ShowNudValue(num_nud_PpMagneticTime, tmpstr);

                    tmpstr = strValue[17] + strValue[16];
                    ShowNudValue(num_nud_PpPhaseErrorTime, tmpstr);

                    tmpstr = strValue[19] + strValue[18];
                    ShowNudValue(num_nud_PpPowerOffOnTime, tmpstr);

                    // Thresholds are single bytes and need no swap. Byte 25, the reserve byte, is
                    // not displayed.
                    tmpstr = strValue[20];
                    ShowNudValue(num_nud_PpVoltageMissThreshold, tmpstr);

                    tmpstr = strValue[21];
                    ShowNudValue(num_nud_PpHighVoltageThreshold, tmpstr);

                    tmpstr = strValue[22];
                    ShowNudValue(num_nud_PpLowVoltageThreshold, tmpstr);

                    tmpstr = strValue[23];
                    ShowNudValue(num_nud_PpVoltageUnbalanceThreshold, tmpstr);

                    tmpstr = strValue[24];
                    ShowNudValue(num_nud_PpDemandExceedThreshold, tmpstr);
                }
            }
        }
        /// <summary>
        /// Single-phase counterpart of ReadPPLogConfig, with the same fresh read and the same empty
        /// or "--" failure rule.
        /// </summary>
        private void ReadSpLogConfig()
        {
            if (logConfig != null && dlmsOperator != null)
            {
                // The same data item serves both layouts. Only the way Result is sliced differs
                // between the tabs.
                logConfig.Read(dlmsOperator, true);
                if (!string.IsNullOrEmpty(logConfig.Result) && logConfig.Result != "--")
                {
                    ShowSpLogFileConfig();
                    ShowStatusText("Read log file configuration ok.", en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read log file configuration failed.", en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Unpacks Result into the ten single-phase controls, using the positions SetSpLogConfig
        /// writes.
        /// </summary>
        private void ShowSpLogFileConfig()
        {
            if (!string.IsNullOrEmpty(logConfig.Result) && logConfig.Result != "--")
            {
                //	magnetic time
                //	power off on time
                //	high voltage time 
                //	low voltage time         
                //	energy reversal time
                //	no power time
                //	null point time
                //	high voltage threshold
                //	low voltage threshold    
                //	demand threshold
                strValue = Global.StringSplitWithDivLength(logConfig.Result, 2);
                // Pieces 0–16 are used, so 17 pieces (34 hex characters) are enough. The trailing
                // reserve byte is not required for display.
                if (strValue != null && strValue.Length >= 17)
                {
                    // Byte swap as on the tab_PP page. Pieces 1 and 0 form the first time, pieces
                    // 3 and 2 the second, and so on up to piece 13.
                    string tmpstr = strValue[1] + strValue[0];
                    ShowNudValue(num_nud_SpeticTime, tmpstr);

                    tmpstr = strValue[3] + strValue[2];
                    ShowNudValue(num_nud_SpPowerOffOnTime, tmpstr);

                    tmpstr = strValue[5] + strValue[4];
                    ShowNudValue(num_nud_SpHighVoltageTime, tmpstr);

                    tmpstr = strValue[7] + strValue[6];
                    ShowNudValue(num_nud_SpLowVoltageTime, tmpstr);

                    tmpstr = strValue[9] + strValue[8];
                    ShowNudValue(num_nud_SpEnergyReversalTime, tmpstr);

                    tmpstr = strValue[11] + strValue[10];
                    ShowNudValue(num_nud_SpNoPowerTime, tmpstr);

                    tmpstr = strValue[13] + strValue[12];
                    ShowNudValue(num_nud_SpNullPointTime, tmpstr);

                    // Bytes 14 to 16 are the one-byte thresholds and are parsed as written.
                    tmpstr = strValue[14];
                    ShowNudValue(num_nud_SpHighVoltageThreshold, tmpstr);

                    tmpstr = strValue[15];
                    ShowNudValue(num_nud_SpLowVoltageThreshold, tmpstr);

                    tmpstr = strValue[16];
                    ShowNudValue(num_nud_SpDemandExceedThreshold, tmpstr);
                }
            }
        }
        /// <summary>
        /// Parses a hex string already in high-byte-first order, so "012C" gives 300 and "3C" gives
        /// 60. A non-hex string makes int.Parse throw FormatException. A parsed value outside the
        /// control's Minimum–Maximum makes the NumericUpDown.Value setter throw
        /// ArgumentOutOfRangeException, for example 0 for a control whose Minimum is 1. Either
        /// exception reaches the calling click handler's catch.
        /// </summary>
        private void ShowNudValue(NumericUpDown nud, string octString)
        {
            int tmpValue = int.Parse(octString, System.Globalization.NumberStyles.AllowHexSpecifier);
            nud.Value = Convert.ToDecimal(tmpValue);
        }
        /// <summary>
        /// Single-phase magnetic persist time read button. It uses its own method instead of
        /// ReadOperation, but the wrapping is the same.
        /// </summary>
        private void btn_SpReadMagPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMagneticPersistTime();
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
        /// <summary>
        /// Sp Read the Magnetic Persist Time
        /// </summary>
        private void ReadMagneticPersistTime()
        {
            // Refreshes logConfig from the device when it can. The following check uses whatever
            // ResultNoUnit then holds.
            if (dlmsOperator != null && logConfig != null)
            {
                logConfig.Read(dlmsOperator, true);
            }
            // Unlike the whole-record reads, the per-field paths work on ResultNoUnit.
            if (!string.IsNullOrEmpty(logConfig.ResultNoUnit) && logConfig.ResultNoUnit != "--")
            {
                string[] values = Global.StringSplitWithDivLength(logConfig.ResultNoUnit, 2);
                // At least 15 byte pieces must be present, although only the first two are used.
                // They form the first two-byte field.
                if (values != null && values.Length >= 15)
                {
                    // Low byte first on the wire. Piece 1 plus piece 0 gives the high-byte-first
                    // hex ShowNudValue expects.
                    string tmpstr = values[1] + values[0];
                    ShowNudValue(nud_SpMagPerTime, tmpstr);
                }
            }
        }
        /// <summary>
        /// Set button for the single-phase magnetic persist time.
        /// </summary>
        private void btn_SpSetMagPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpMagneticPersistTime();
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
        /// <summary>
        /// Set the Magnetic Persist Time
        /// </summary>
        private void SetSpMagneticPersistTime()
        {
            // Encoded low byte first, so 300 becomes "2c01", ready to drop into the record.
            string tmpstr = GetNudValueToOctString(nud_SpMagPerTime, 4);
            if (logConfig != null && dlmsOperator != null)
            {
                // With nothing cached, this press only reads the record and returns without
                // writing. The user has to press Set again to send the value.
                if (string.IsNullOrEmpty(logConfig.ResultNoUnit) || logConfig.ResultNoUnit == "--")
                {
                    logConfig.Read(dlmsOperator, true);

                    return;
                }
                if (tmpstr.Length > 0)
                {
                    // Read-modify-write on the cached record: the first four hex characters are
                    // replaced and every other field keeps the last value read. For example, a
                    // cached "0a00…" with the control at 300 is sent as "2c01…".
                    string str = logConfig.ResultNoUnit;
                    str = str.Remove(0, 4);
                    str = str.Insert(0, tmpstr);
                    if (logConfig.Set(dlmsOperator, str, false))
                    {
                        ShowStatusText("Set magnetic persist time ok.", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set magnetic persist time failed.", en_state.en_error);
                    }
                }
            }
        }
        /// <summary>
        /// convert valfrom nud control to octstring
        /// </summary>
        /// <param name="nud"></param>
        /// <param name="length"> must be 2 or 4</param>
        /// <returns></returns>
        private string GetNudValueToOctString(NumericUpDown nud, int length)
        {
            // Converts the control's value to a lowercase hex string for the record. With length 4
            // it formats four digits and swaps the byte pairs, so 300 gives "012c" and then
            // "2c01". With length 2 it formats two digits, so 60 gives "3c".
            int tmpValue = Convert.ToInt32(nud.Value);
            string tmpstr = "";
            if (length == 4)
            {
                tmpstr = tmpValue.ToString("x4");
                // Swapping the two-character halves puts the low byte first, matching the order
                // the Show and Read methods undo.
                return tmpstr.Substring(2, 2) + tmpstr.Substring(0, 2);
            }
            // Any length other than 2 or 4 leaves the string empty, which SetOperation's length
            // check treats as nothing to write.
            if (length == 2)
                tmpstr = tmpValue.ToString("x2");
            return tmpstr;
        }

        /// <summary>
        /// Single-phase power on/off persist time read button. The actual read goes through
        /// ReadOperation at offset 4.
        /// </summary>
        private void btn_SpReadPowerOnOffPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpPowerOnOffPersistTime();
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

        /// <summary>
        /// Reads the record, then shows one field taken from ResultNoUnit. numIndex counts hex
        /// characters (twice the byte index) and length is 2 for a one-byte field or 4 for a
        /// two-byte field. If the cached string is shorter than numIndex plus length, Substring
        /// throws, and the caller's catch reports it.
        /// </summary>
        private void ReadOperation(NumericUpDown nud, int length, int numIndex)
        {
            if (dlmsOperator != null && logConfig != null)
            {
                logConfig.Read(dlmsOperator, true);
            }
            // The cached ResultNoUnit is used even when the guard above skipped the device read.
            if (!string.IsNullOrEmpty(logConfig.ResultNoUnit) && logConfig.ResultNoUnit != "--")
            {
                string tmpstr = logConfig.ResultNoUnit.Substring(numIndex, length);
                if (length == 4)
                {
                    // Two-byte fields come low byte first. For example, "2c01" at characters 8–11
                    // becomes "012c", which is shown as 300.
                    tmpstr = tmpstr.Substring(2, 2) + tmpstr.Substring(0, 2);
                }
                ShowNudValue(nud, tmpstr);
            }
        }
        /// <summary>
        /// Writes one field by splicing it into the cached ResultNoUnit and sending the whole
        /// record back. The other fields keep the values from the last read, so that read must be
        /// current.
        /// </summary>
        private void SetOperation(NumericUpDown nud, int length, int numIndex)
        {
            // The value is encoded before the guards, so length must be 2 or 4 for anything to be
            // written.
            string tmpstr = GetNudValueToOctString(nud, length);
            if (logConfig != null && dlmsOperator != null)
            {
                // With no cached record, this press only performs the read. The field is written
                // on the next press.
                if (string.IsNullOrEmpty(logConfig.ResultNoUnit) || logConfig.ResultNoUnit == "--")
                {
                    logConfig.Read(dlmsOperator, true);

                    return;
                }
                if (tmpstr.Length > 0)
                {
                    string str = logConfig.ResultNoUnit;
                    string str1 = "";
                    // Keeps characters before numIndex, inserts the new hex, and keeps everything
                    // after numIndex plus length. With numIndex 8, length 4 and value 300,
                    // characters 0–7 stay, "2c01" takes characters 8–11, and the rest follows, so
                    // the record length stays the same.
                    string str3 = str.Substring(0, numIndex);
                    str1 = str.Substring(numIndex, length);
                    str1 = str.Substring(numIndex + length);
                    str = str3 + tmpstr + str1;
                    if (logConfig.Set(dlmsOperator, str, false))
                    {
                        // The control's Tag text names the field in the status line. Each control
                        // used here sets a Tag in the designer, so the ToString call has a value
                        // to work with.
                        ShowStatusText("Set" + nud.Tag.ToString() + "ok.", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set" + nud.Tag.ToString() + " failed.", en_state.en_error);
                    }
                }
            }
        }
        /// <summary>
        /// Single-phase power on/off persist time set button. It writes through SetOperation at
        /// offset 4.
        /// </summary>
        private void btn_SpSetPowerOnOffPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpPowerOnOffPerTime();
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

        /// <summary>
        /// Single-phase high voltage persist time read button.
        /// </summary>
        private void btn_SpReadHighVolPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpReadHighVolPerTime();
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

        /// <summary>
        /// Single-phase high voltage persist time set button. The write reuses the cached record as
        /// described in SetOperation.
        /// </summary>
        private void btn_SpSetHighVolPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpHighVolPerTime();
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

        /// <summary>
        /// Single-phase low voltage persist time read button.
        /// </summary>
        private void btn_SpReadLowVolPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpLowVolPerTime();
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

        /// <summary>
        /// Single-phase low voltage persist time set button.
        /// </summary>
        private void btn_SpSetLowVolPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpLowVolPerTime();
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

        /// <summary>
        /// Single-phase current reversal persist time read button.
        /// </summary>
        private void btn_SpReadCurrRevPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpCurrRevPerTime();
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

        /// <summary>
        /// Single-phase current reversal persist time set button.
        /// </summary>
        private void btn_SpSetCurrRevPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpCurrRevPerTime();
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

        /// <summary>
        /// Single-phase earth load persist time read button.
        /// </summary>
        private void btn_SpReadEarthLoadPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpEarthLoadPerTime();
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

        /// <summary>
        /// Single-phase earth load persist time set button.
        /// </summary>
        private void btn_SpSetEarthLoadPerTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpEarthLoadPerTime();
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

        /// <summary>
        /// Single-phase high voltage threshold read button. This is a one-byte field.
        /// </summary>
        private void btn_SpReadHighVolThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpHighVolThre();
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

        /// <summary>
        /// Single-phase high voltage threshold set button.
        /// </summary>
        private void btn_SpSetHighVolThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpHighVolThre();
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

        /// <summary>
        /// Single-phase low voltage threshold read button.
        /// </summary>
        private void btn_SpReadLowVolThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpLowVolThre();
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

        /// <summary>
        /// Single-phase low voltage threshold set button.
        /// </summary>
        private void btn_SpSetLowVolThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpLowVolThre();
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

        /// <summary>
        /// Single-phase earth load threshold read button.
        /// </summary>
        private void btn_SpReadEarthLoadThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSpEarthLoadThre();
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

        /// <summary>
        /// Single-phase earth load threshold set button.
        /// </summary>
        private void btn_SpSetEarthLoadThre_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSpEarthLoadThre();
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

        private void ReadSpPowerOnOffPersistTime()
        {
            // Second two-byte field, hex characters 4–7. The same offset is used by the matching
            // set method below.
            ReadOperation(this.nud_SpPowerVolPerTime, 4, 4);
        }
        private void SetSpPowerOnOffPerTime()
        {
            SetOperation(this.nud_SpPowerVolPerTime, 4, 4);
        }

        private void ReadSpReadHighVolPerTime()
        {
            // Third two-byte field, hex characters 8–11.
            ReadOperation(this.nud_SpHighVolPerTime, 4, 8);
        }
        private void SetSpHighVolPerTime()
        {
            SetOperation(this.nud_SpHighVolPerTime, 4, 8);
        }

        private void ReadSpLowVolPerTime()
        {
            // Fourth two-byte field, hex characters 12–15.
            ReadOperation(this.nud_SpLowVolPerTime, 4, 12);
        }
        private void SetSpLowVolPerTime()
        {
            SetOperation(this.nud_SpLowVolPerTime, 4, 12);
        }

        private void ReadSpCurrRevPerTime()
        {
            // Fifth two-byte field, hex characters 16–19.
            ReadOperation(this.nud_SpCurrRePerTime, 4, 16);
        }
        private void SetSpCurrRevPerTime()
        {
            SetOperation(this.nud_SpCurrRePerTime, 4, 16);
        }

        private void ReadSpEarthLoadPerTime()
        {
            // Sixth two-byte field, hex characters 20–23.
            ReadOperation(this.nud_SpEarthLoadPerTime, 4, 20);
        }
        private void SetSpEarthLoadPerTime()
        {
            SetOperation(this.nud_SpEarthLoadPerTime, 4, 20);
        }

        private void ReadSpHighVolThre()
        {
            // Thresholds are one byte, so they are 2 characters wide, starting at character 28,
            // which is after 7 times.
            ReadOperation(this.nud_SpHighVolThre, 2, 28);
        }
        private void SetSpHighVolThre()
        {
            // Writes the one byte at characters 28–29 and leaves every other field as last read.
            SetOperation(this.nud_SpHighVolThre, 2, 28);
        }

        private void ReadSpLowVolThre()
        {
            // One-byte field at characters 30–31, the sixteenth byte of the record.
            ReadOperation(this.nud_SpLowVolThre, 2, 30);
        }
        private void SetSpLowVolThre()
        {
            SetOperation(this.nud_SpLowVolThre, 2, 30);
        }

        private void ReadSpEarthLoadThre()
        {
            // One-byte field at characters 32–33, the seventeenth byte of the record.
            ReadOperation(this.nud_SpEarthLoadThre, 2, 32);
        }
        private void SetSpEarthLoadThre()
        {
            SetOperation(this.nud_SpEarthLoadThre, 2, 32);
        }

        /// <summary>
        /// Read Pp voltage missing persist time
        /// </summary>
        private void ReadPpVolMissPerTime()
        {
            // First two-byte field, hex characters 0–3. Offsets on this page continue in steps of
            // 4 up to 36.
            ReadOperation(this.nud_PpVolMissPerTime, 4, 0);
        }
        /// <summary>
        /// Set Pp voltage missing persist time
        /// </summary>
        private void SetPpVolMissPerTime()
        {
            SetOperation(this.nud_PpVolMissPerTime, 4, 0);
        }

        /// <summary>
        /// Read Pp current reversal persist time
        /// </summary>
        private void ReadPpCurrRevPerTime()
        {
            // Second two-byte field, hex characters 4–7.
            ReadOperation(this.nud_PpCurrRevPerTime, 4, 4);
        }
        /// <summary>
        /// set Pp current reversal persist time
        /// </summary>
        private void SetPpCurrRevPerTime()
        {
            SetOperation(this.nud_PpCurrRevPerTime, 4, 4);
        }
        /// <summary>
        /// Read Pp current Lmb persist time
        /// </summary>
        private void ReadPpCurrLmbPerTime()
        {
            // Third two-byte field, hex characters 8–11.
            ReadOperation(this.nud_PpCurrLmbPerTime, 4, 8);
        }
        /// <summary>
        /// Set Pp current Lmb persist time
        /// </summary>
        private void SetPpCurrLmbPerTime()
        {
            SetOperation(this.nud_PpCurrLmbPerTime, 4, 8);
        }
        /// <summary>
        /// Read Pp CCShort persist time
        /// </summary>
        private void ReadPpCCShortPerTime()
        {
            // Fourth two-byte field, hex characters 12–15.
            ReadOperation(this.nud_PpCCShortPerTime, 4, 12);
        }
        /// <summary>
        /// Set Pp CCShort persist time
        /// </summary>
        private void SetPpCCShortPerTime()
        {
            SetOperation(this.nud_PpCCShortPerTime, 4, 12);
        }

        /// <summary>
        /// Read Pp hig nu current persist time
        /// </summary>
        private void ReadPpHigNeuCurrPerTime()
        {
            // Fifth two-byte field, hex characters 16–19.
            ReadOperation(this.nud_PpHighNeuCurPerTime, 4, 16);
        }
        /// <summary>
        /// set Pp hig nu current persist time
        /// </summary>
        private void SetPpHigNeuCurrPerTime()
        {
            SetOperation(this.nud_PpHighNeuCurPerTime, 4, 16);
        }
        /// <summary>
        /// Read Pp mag persist time
        /// </summary>
        private void ReadPpMagPerTime()
        {
            // Sixth two-byte field, hex characters 20–23, shown in nud_PpPhasSeqErrPerTime. That
            // control's Tag reads "Magnetic Persist Time", so the set status messages carry that
            // name.
            ReadOperation(this.nud_PpPhasSeqErrPerTime, 4, 20);
        }
        /// <summary>
        /// Set Pp mag persist time
        /// </summary>
        private void SetPpMagPerTime()
        {
            SetOperation(this.nud_PpPhasSeqErrPerTime, 4, 20);
        }
        /// <summary>
        /// Read Pp re sequenge error persist time
        /// </summary>
        private void ReadPpPhaseSeqErrorPerTime()
        {
            // Seventh two-byte field, hex characters 24–27.
            ReadOperation(this.nud_PpPhaSeqErrorPerTime, 4, 24);
        }
        /// <summary>
        /// Set Pp re sequenge error persist time
        /// </summary>
        private void SetPpPhaseSeqErrorPerTime()
        {
            SetOperation(this.nud_PpPhaSeqErrorPerTime, 4, 24);
        }
        /// <summary>
        /// Read Pp power on off persist time
        /// </summary>
        private void ReadPpPowerOnOffPerTime()
        {
            // Eighth two-byte field, hex characters 28–31.
            ReadOperation(this.nud_PpPowerOnOffPerTime, 4, 28);
        }
        /// <summary>
        /// Set Pp power on off  persist time
        /// </summary>
        private void SetPpPowerOnOffPerTime()
        {
            SetOperation(this.nud_PpPowerOnOffPerTime, 4, 28);
        }
        /// <summary>
        /// Read Pp high voltage persist time
        /// </summary>
        private void ReadPpHighVolPerTime()
        {
            // Ninth two-byte field, hex characters 32–35.
            ReadOperation(this.nud_PpHighVolPerTime, 4, 32);
        }
        /// <summary>
        /// set Pp high voltage persist time
        /// </summary>
        private void SetPpHighVolPerTime()
        {
            SetOperation(this.nud_PpHighVolPerTime, 4, 32);
        }
        /// <summary>
        /// Read Pp low voltage persist time
        /// </summary>
        private void ReadPpLowVolPerTime()
        {
            // Tenth two-byte field, hex characters 36–39, the last of the ten times.
            ReadOperation(this.nud_PpLowVolPerTime, 4, 36);
        }
        /// <summary>
        /// Set Pp low voltae persist time
        /// </summary>
        private void SetPpLowVolPerTime()
        {
            SetOperation(this.nud_PpLowVolPerTime, 4, 36);
        }

        /// <summary>
        /// Read Pp voltage missing threshold
        /// </summary>
        private void ReadPpVolMissThre()
        {
            // First one-byte field after the ten times, hex characters 40–41 (byte 20). The
            // control's range is 1–60.
            ReadOperation(this.nud_PpVolMissThre, 2, 40);
        }
        /// <summary>
        /// Set Pp voltage missing threshold
        /// </summary>
        private void SetPpVolMissThre()
        {
            SetOperation(this.nud_PpVolMissThre, 2, 40);
        }

        /// <summary>
        /// Read Pp current lmb  threshold
        /// </summary>
        private void ReadPpCurrLmbThre()
        {
            // One-byte field at hex characters 42–43.
            ReadOperation(this.nud_PpCurrLmbThre, 2, 42);
        }
        /// <summary>
        /// set Pp current lmbthreshold
        /// </summary>
        private void SetPpCurrLmbThre()
        {
            SetOperation(this.nud_PpCurrLmbThre, 2, 42);
        }
        /// <summary>
        /// Read Pp CCShort threshold
        /// </summary>
        private void ReadPpCCShortThre()
        {
            // One-byte field at hex characters 44–45.
            ReadOperation(this.nud_PpCCShortThre, 2, 44);
        }
        /// <summary>
        /// Set Pp CCShort threshold
        /// </summary>
        private void SetPpCCShortThre()
        {
            SetOperation(this.nud_PpCCShortThre, 2, 44);
        }

        /// <summary>
        /// Read Pp hig nu current threshold
        /// </summary>
        private void ReadPpHighNeuCurrThre()
        {
            // One-byte field at hex characters 46–47.
            ReadOperation(this.nud_PpHighNeuCurThre, 2, 46);
        }
        /// <summary>
        /// set Pp hig nu current threshold
        /// </summary>
        private void SetPpHighNeuCurrThre()
        {
            SetOperation(this.nud_PpHighNeuCurThre, 2, 46);
        }
        /// <summary>
        /// Read Pp high voltage threshold
        /// </summary>
        private void ReadPpHighVolThre()
        {
            // One-byte field at hex characters 48–49. The control only accepts 100–150, so a
            // stored value outside that range throws when shown.
            ReadOperation(this.nud_PpHighVolThre, 2, 48);
        }
        /// <summary>
        /// set Pp high voltage threshold
        /// </summary>
        private void SetPpHighVolThre()
        {
            SetOperation(this.nud_PpHighVolThre, 2, 48);
        }
        /// <summary>
        /// Read Pp low voltage threshold
        /// </summary>
        private void ReadPpLowVolThre()
        {
            // One-byte field at hex characters 50–51, the 26th byte, which is the highest offset
            // used on this page.
            ReadOperation(this.nud_PpLowVolThre, 2, 50);
        }
        /// <summary>
        /// Set Pp low voltae threshold
        /// </summary>
        private void SetPpLowVolThre()
        {
            SetOperation(this.nud_PpLowVolThre, 2, 50);
        }
        /// <summary>
        /// Pp Read Voltage Miss Persist Time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadVolMissPerTime_Click(object sender, EventArgs e)
        {
            // Like every per-field handler, this runs between Global.Start and Global.End and
            // turns exceptions, such as a too-short cached record, into status text.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpVolMissPerTime();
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
        /// <summary>
        /// Pp Set Voltage Miss Persist Time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetVolMissPerTime_Click(object sender, EventArgs e)
        {
            // The write only happens once a record has been read. See SetOperation.
            Global.Start((Button)sender, this);
            try
            {
                SetPpVolMissPerTime();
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
        /// <summary>
        /// Pp read current reversal persis time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadCurrRevPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP current reversal persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpCurrRevPerTime();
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
        /// <summary>
        /// Pp set current reversal persis time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetCurrRevPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP current reversal persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpCurrRevPerTime();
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
        /// <summary>
        /// Pp read current lmb persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadCurrLmbPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP current imbalance persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpCurrLmbPerTime();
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
        /// <summary>
        /// Pp set current lmb persist time 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetCurrLmbPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP current imbalance persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpCurrLmbPerTime();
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
        /// <summary>
        /// Pp read CCShort persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadCCShortPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP CCShort persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpCCShortPerTime();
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
        /// <summary>
        /// Set Pp CCShort persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetCCShortPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP CCShort persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpCCShortPerTime();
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
        /// <summary>
        /// Pp read hignu current persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadHigNeuCurrPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP high neutral current persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpHigNeuCurrPerTime();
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
        /// <summary>
        /// Pp set hignu current persis time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetHighNeuCurrPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP high neutral current persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpHigNeuCurrPerTime();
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
        /// <summary>
        /// Pp read mage persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadMagPerTime_Click(object sender, EventArgs e)
        {
            // Reads the sixth two-byte field into nud_PpPhasSeqErrPerTime through
            // ReadPpMagPerTime.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpMagPerTime();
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
        /// <summary>
        /// Pp set mag persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetMagPerTime_Click(object sender, EventArgs e)
        {
            // Writes the sixth two-byte field from nud_PpPhasSeqErrPerTime through
            // SetPpMagPerTime.
            Global.Start((Button)sender, this);
            try
            {
                SetPpMagPerTime();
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
        /// <summary>
        /// Pp read Phase Sequence Error persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadPhaseSeqErrorPerTime_Click(object sender, EventArgs e)
        {
            // Reads the seventh two-byte field into nud_PpPhaSeqErrorPerTime.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpPhaseSeqErrorPerTime();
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
        /// <summary>
        /// Pp set phase sequenge error persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetPhaSeqErrPerTime_Click(object sender, EventArgs e)
        {
            // Writes the seventh two-byte field from nud_PpPhaSeqErrorPerTime.
            Global.Start((Button)sender, this);
            try
            {
                SetPpPhaseSeqErrorPerTime();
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
        /// <summary>
        /// Pp read Power on off persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadPowerOnOffPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP power on/off persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpPowerOnOffPerTime();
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
        /// <summary>
        /// Pp set power on off persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetPowerOnOffPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP power on/off persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpPowerOnOffPerTime();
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

        /// <summary>
        /// Pp read high voltage persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadHighVolPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP high voltage persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpHighVolPerTime();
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
        /// <summary>
        /// Pp set high voltage persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetHighVolPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP high voltage persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpHighVolPerTime();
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
        /// <summary>
        /// Pp read low voltage persist time 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadLowVolPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP low voltage persist time read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpLowVolPerTime();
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
        /// <summary>
        /// Pp set low voltage persist time
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetLowVolPerTime_Click(object sender, EventArgs e)
        {
            // tab_PP low voltage persist time set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpLowVolPerTime();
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
        /// <summary>
        /// Pp read Voltage Miss threshold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadVolMissThre_Click(object sender, EventArgs e)
        {
            // tab_PP voltage miss threshold read button, for one byte at offset 40.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpVolMissThre();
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
        /// <summary>
        /// Pp set Voltage Miss threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetVolMissThre_Click(object sender, EventArgs e)
        {
            // tab_PP voltage miss threshold set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpVolMissThre();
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
        /// <summary>
        /// Pp read Current imbalance threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadCurrLmbThre_Click(object sender, EventArgs e)
        {
            // tab_PP current imbalance threshold read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpCurrLmbThre();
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
        /// <summary>
        /// Pp set Current imbalance threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetCurrLmbThre_Click(object sender, EventArgs e)
        {
            // tab_PP current imbalance threshold set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpCurrLmbThre();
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
        /// <summary>
        /// Pp read CCShort threshold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadCCShortThre_Click(object sender, EventArgs e)
        {
            // tab_PP CCShort threshold read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpCCShortThre();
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
        /// <summary>
        /// Pp set CCshort threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetCCShortThre_Click(object sender, EventArgs e)
        {
            // tab_PP CCShort threshold set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpCCShortThre();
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
        /// <summary>
        ///  Pp read High Neutral Current Threshold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadHighNeuCurrThre_Click(object sender, EventArgs e)
        {
            // tab_PP high neutral current threshold read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpHighNeuCurrThre();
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
        /// <summary>
        /// Pp set High Neutral threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetHighNeuCurThre_Click(object sender, EventArgs e)
        {
            // tab_PP high neutral current threshold set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpHighNeuCurrThre();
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
        /// <summary>
        /// Pp read high voltage threshold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadHighVolThre_Click(object sender, EventArgs e)
        {
            // tab_PP high voltage threshold read button.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpHighVolThre();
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
        /// <summary>
        /// Pp set high voltage threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetHighVolThre_Click(object sender, EventArgs e)
        {
            // tab_PP high voltage threshold set button.
            Global.Start((Button)sender, this);
            try
            {
                SetPpHighVolThre();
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
        /// <summary>
        /// Pp read low voltage threshold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpReadLowVolThre_Click(object sender, EventArgs e)
        {
            // tab_PP low voltage threshold read button, for the byte at offset 50.
            Global.Start((Button)sender, this);
            try
            {
                ReadPpLowVolThre();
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
        /// <summary>
        /// Pp set low voltage threshold 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PpSetLowVolThre_Click(object sender, EventArgs e)
        {
            // tab_PP low voltage threshold set button, the last of the per-field handlers.
            Global.Start((Button)sender, this);
            try
            {
                SetPpLowVolThre();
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

        #endregion

        /// <summary>
        /// Trims the tab control to the page that fits the meter, so the shared Read and Set
        /// buttons, which dispatch on SelectedTab, act on that page.
        /// </summary>
        private void Cydelin04LogFileConfigForm_Load(object sender, EventArgs e)
        {
            // With no meter, as after the parameterless constructor, both tabs remain.
            if (meter != null)
            {
                // When issp is true, the single-phase page (tabPage1) is kept. Otherwise tab_PP is
                // kept.
                if (meter.issp)
                {
                    this.tabControl1.TabPages.Remove(tab_PP);
                }
                else
                {
                    this.tabControl1.TabPages.Remove(tabPage1);
                }
            }
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
    }
}

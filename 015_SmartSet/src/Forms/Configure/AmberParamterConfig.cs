/*
 * Reads and writes single meter settings through a DLMSOperator, with one Read/Set button pair per
 * setting and bulk Read and "Set to meter" buttons that run every pair on the selected tab. Each
 * setting is an item object inside meterbasicstatus. Read handlers call its Read with dlmsoper and
 * copy Result, or ResultNoUnit plus Unit, into the form. Set handlers pass the control's text to
 * Set and report success, or the operator's ErrorMessage, in the status text. The configuration
 * object takes a separate path: ReadConfigObj then ShowConfigObj on read, and FillConfigObj2 then
 * SetConfigObj on write, mapping a GPRS mode and a 16-character flag string onto the combo box and
 * the tagged checkboxes of gb_Flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class AmberParamterConfig : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Connection used by every Read and Set call in this form, and the source of
        /// GetClassDLMS.ErrorMessage after a failed Set or configuration-object call.
        /// </summary>
        BLL.DLMSOperator dlmsoper;
        /// <summary>
        /// Holds the item objects for every setting shown here. Load displays their current Result
        /// and Unit values without contacting the meter, and each Read refreshes the matching item
        /// before its value is copied back into a control.
        /// </summary>
        SmartSet.Forms.Read.MeterBasicStatus meterbasicstatus;
        /// <summary>
        /// Latch for tabControl1_SelectedIndexChanged. It becomes true only after ReadConfigObj
        /// returns without throwing, so a later switch to the Other tab does not read again. A read
        /// that throws leaves it false, and the next switch retries.
        /// </summary>
        bool isReadConfigObj = false;

        /// <summary>
        /// iShowPageIndex chooses the one tab page to keep: 0 keeps tab_ParameterConfig, 1 keeps
        /// tab_ConfigObj, 2 keeps tab_Other. Any other value leaves all three pages in place until
        /// Load removes tab_ConfigObj.
        /// </summary>
        public AmberParamterConfig(BLL.DLMSOperator _dlmsoper, int iShowPageIndex)
        {
            // InitializeComponent must run first, because the switch below removes tab pages that
            // it creates.
            InitializeComponent();
            dlmsoper = _dlmsoper;
            // This constructor builds its own MeterBasicStatus around a new MeterClass. Load
            // therefore shows whatever values a freshly built instance holds until the user reads
            // from the meter.
            meterbasicstatus = new SmartSet.Forms.Read.MeterBasicStatus(new MeterClass());
            // Each case removes the two pages that are not wanted from tabControl1.TabPages,
            // leaving a single page visible.
            switch (iShowPageIndex)
            {
                case 0://参数配置
                    tabControl1.TabPages.Remove(this.tab_ConfigObj);
                    tabControl1.TabPages.Remove(this.tab_Other);
                    break;
                case 1://配置参数
                    tabControl1.TabPages.Remove(this.tab_ParameterConfig);
                    tabControl1.TabPages.Remove(this.tab_Other);
                    break;
                case 2://其他
                    tabControl1.TabPages.Remove(this.tab_ParameterConfig);
                    tabControl1.TabPages.Remove(this.tab_ConfigObj);
                    break;
            }
        }

        /// <summary>
        /// Takes a MeterBasicStatus shared with the caller, so values already read elsewhere appear
        /// on Load. All tab pages are kept except tab_ConfigObj, which Load removes.
        /// </summary>
        public AmberParamterConfig(BLL.DLMSOperator _dlmsoper, SmartSet.Forms.Read.MeterBasicStatus _meterbasicstatus)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            meterbasicstatus = _meterbasicstatus;
        }

        /// <summary>
        /// Fills the controls from values already cached in meterbasicstatus. No Read is issued
        /// here, so nothing is sent to the meter while the form opens.
        /// </summary>
        private void AmberParamterConfig_Load(object sender, EventArgs e)
        {
            // Device ID 4 and 8 are stored as octet strings. Global.OctetStringToString turns them
            // into text for the text boxes, and the set handlers convert back with
            // Global.StringToOctetString.
            tb_device4.Text = Global.OctetStringToString(meterbasicstatus.MeterInfo.LocationInfo.Result);
            tb_device8.Text = Global.OctetStringToString(meterbasicstatus.MeterInfo.InitialInfo.Result);
            cb_admininout.Text = meterbasicstatus.OtherInfo.AdministrativeInOutP3.Result;
            tb_connwatchdog.Text = meterbasicstatus.OtherInfo.ConnectWatchdogTimerP3.Result;

            // The five Load helpers are shared with the read buttons, so opening the form and
            // pressing Read format the value and the unit label the same way.
            LoadThresholdVoltageSag();
            LoadTimeThresholdVoltageSag();
            LoadThresholdVoltageSwell();
            LoadTimeThresholdVoltageSwell();
            LoadClockShift();

            // The power-failure threshold is loaded without its unit label. lab_TimethresholdUnit
            // keeps its designer text "(--)" until btn_readtimethreshold_Click reads a non-blank
            // unit.
            tb_Timethreshold.Text = meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.ResultNoUnit;
            tb_Messcode.Text = meterbasicstatus.OtherInfo.ConsumeMessageCode.Result;
            rtb_messagetext.Text = meterbasicstatus.OtherInfo.ConsumeMessageText.Result;

            // Runs after the constructor, so tab_ConfigObj is removed whichever constructor built
            // the form. Only tab_ParameterConfig and tab_Other can remain.
            tabControl1.TabPages.Remove(this.tab_ConfigObj);
        }

        /// <summary>
        /// Closing is delegated to onDelagateClose from BasicForm. When no delegate is set, the
        /// click does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Pattern shared by every single-item read button: Global.Start with the clicked button,
        /// Read on the item, copy Result into the control, and Global.End in finally. A thrown
        /// exception becomes an error status instead of escaping the event.
        /// </summary>
        private void btn_readdevice4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // Read refreshes LocationInfo in place. The next line then takes the new Result
                // from the same object, so this order matters.
                meterbasicstatus.MeterInfo.LocationInfo.Read(dlmsoper, true);
                tb_device4.Text = Global.OctetStringToString(meterbasicstatus.MeterInfo.LocationInfo.Result);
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
        /// Pattern shared by every single-item set button. The control's text goes to the item's
        /// Set, and a true result shows "&lt;button text&gt; &lt;label text&gt;" followed by
        /// Const.S_Succ. For example, this handler shows "Set Device ID 4(Location information)"
        /// plus S_Succ. A false result shows Const.S_Fail and dlmsoper.GetClassDLMS.ErrorMessage as
        /// an error.
        /// </summary>
        private void btn_setdevice4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The text box holds readable text, so it is turned back into an octet string
                // before Set. This mirrors the conversion done on read.
                if (meterbasicstatus.MeterInfo.LocationInfo.Set(dlmsoper, Global.StringToOctetString(tb_device4.Text), false))
                {
                    ShowStatusText(this.btn_setdevice4.Text + " " + this.lab_Device4.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setdevice4.Text + " " + this.lab_Device4.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        /// Device ID 8 controls are hidden in the designer, and this handler is not part of the
        /// bulk Read, so it runs only if its button is made visible.
        /// </summary>
        private void btn_readdevice8_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.MeterInfo.InitialInfo.Read(dlmsoper, true);
                tb_device8.Text = Global.OctetStringToString(meterbasicstatus.MeterInfo.InitialInfo.Result);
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

        private void btn_setdevice8_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterbasicstatus.MeterInfo.InitialInfo.Set(dlmsoper, Global.StringToOctetString(tb_device8.Text), false))
                {
                    ShowStatusText(this.btn_setdevice8.Text + " " + this.lab_Device8.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setdevice8.Text + " " + this.lab_Device8.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readadmininout_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.OtherInfo.AdministrativeInOutP3.Read(dlmsoper, true);
                cb_admininout.Text = meterbasicstatus.OtherInfo.AdministrativeInOutP3.Result;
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
        /// The admin in/out value must come from the combo box list (0 to 3). Typed text that
        /// matches no item leaves SelectedIndex at -1, which stops the write.
        /// </summary>
        private void btn_setadmininout_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The return below still passes through finally, so Global.End runs even when
                // validation stops the write.
                if (cb_admininout.SelectedIndex == -1)
                {
                    DialogForm.Msg("Please select " + this.lab_Admininout.Text);
                    cb_admininout.Focus();
                    return;
                }

                // The combo box text, not its index, is sent. For example, selecting item "2"
                // writes the string "2".
                if (meterbasicstatus.OtherInfo.AdministrativeInOutP3.Set(dlmsoper, cb_admininout.Text, false))
                {
                    ShowStatusText(this.btn_setadmininout.Text + " " + this.lab_Admininout.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setadmininout.Text + " " + this.lab_Admininout.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readconnwatchdog_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.OtherInfo.ConnectWatchdogTimerP3.Read(dlmsoper, true);
                tb_connwatchdog.Text = meterbasicstatus.OtherInfo.ConnectWatchdogTimerP3.Result;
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

        private void btn_setconnwatchdog_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The watchdog text is passed to Set unchecked. Any parsing or range handling
                // happens inside the item's Set.
                if (meterbasicstatus.OtherInfo.ConnectWatchdogTimerP3.Set(dlmsoper, tb_connwatchdog.Text, false))
                {
                    ShowStatusText(this.btn_setconnwatchdog.Text + " " + this.lab_Connwatchdog.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setconnwatchdog.Text + " " + this.lab_Connwatchdog.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readclockshift_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Reads the clock shift item, then LoadClockShift puts both the number and the
                // unit on screen.
                meterbasicstatus.RegisterInfo.ClockTimeShiftTime.Read(dlmsoper, true);
                LoadClockShift();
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
        /// Splits the reading into a number for the text box and a unit for the label. A blank unit
        /// leaves the label unchanged, either the designer's "(--)" or the last non-blank unit.
        /// Here the unit is placed in the parentheses untrimmed, unlike the voltage helpers.
        /// </summary>
        private void LoadClockShift()
        {
            tb_Clockshift.Text = meterbasicstatus.RegisterInfo.ClockTimeShiftTime.ResultNoUnit;
            if (meterbasicstatus.RegisterInfo.ClockTimeShiftTime.Unit.Trim() != "")
            {
                this.lab_ClockshiftUnit.Text = "(" + meterbasicstatus.RegisterInfo.ClockTimeShiftTime.Unit + ")";
            }
        }

        private void btn_setclockshift_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only the number is sent back. The unit label is display-only and never part of
                // the written value.
                if (meterbasicstatus.RegisterInfo.ClockTimeShiftTime.Set(dlmsoper, tb_Clockshift.Text, false))
                {
                    ShowStatusText(this.btn_setclockshift.Text + " " + this.lab_Clockshift.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setclockshift.Text + " " + this.lab_Clockshift.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readtimethreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // This read formats its unit inline rather than through a helper. As in
                // LoadClockShift, a blank unit keeps the previous label and the unit is used
                // untrimmed.
                meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.Read(dlmsoper, true);
                tb_Timethreshold.Text = meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.ResultNoUnit;
                if (meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.Unit.Trim() != "")
                {
                    this.lab_TimethresholdUnit.Text = "(" + meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.Unit + ")";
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

        private void btn_settimethreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterbasicstatus.RegisterInfo.TimeThresholdForPowerFailure.Set(dlmsoper, tb_Timethreshold.Text, false))
                {
                    ShowStatusText(this.btn_settimethreshold.Text + " " + this.lab_Timethreshold.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_settimethreshold.Text + " " + this.lab_Timethreshold.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readmesscode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The message code is shown and written as plain text, with no conversion on
                // either side.
                meterbasicstatus.OtherInfo.ConsumeMessageCode.Read(dlmsoper, true);
                tb_Messcode.Text = meterbasicstatus.OtherInfo.ConsumeMessageCode.Result;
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

        private void btn_setmesscode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterbasicstatus.OtherInfo.ConsumeMessageCode.Set(dlmsoper, tb_Messcode.Text, false))
                {
                    ShowStatusText(this.btn_setmesscode.Text + " " + this.lab_Messcode.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setmesscode.Text + " " + this.lab_Messcode.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_readmesstext_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // rtb_messagetext allows up to 2048 characters (its designer MaxLength). Whatever
                // the meter returns is assigned as is.
                meterbasicstatus.OtherInfo.ConsumeMessageText.Read(dlmsoper, true);
                rtb_messagetext.Text = meterbasicstatus.OtherInfo.ConsumeMessageText.Result;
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

        private void btn_setmesstext_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The rich text box's plain Text is written, so any formatting entered in it is
                // not sent.
                if (meterbasicstatus.OtherInfo.ConsumeMessageText.Set(dlmsoper, rtb_messagetext.Text, false))
                {
                    ShowStatusText(this.btn_setmesstext.Text + " " + this.lab_messtext.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_setmesstext.Text + " " + this.lab_messtext.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Thresholdvoltagesag_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Sag and swell thresholds and their time thresholds each use a Load helper. Here
                // Read refreshes the item and LoadThresholdVoltageSag reformats the box and the
                // unit label.
                meterbasicstatus.RegisterInfo.ThresholdForVoltageSag.Read(dlmsoper, true);
                LoadThresholdVoltageSag();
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
        /// A unit such as " V " becomes "(V)", because it is trimmed both for the blank test and
        /// inside the parentheses. A blank unit leaves the label empty as the designer set it, or
        /// shows the last unit read.
        /// </summary>
        private void LoadThresholdVoltageSag()
        {
            tb_Thresholdvoltagesag.Text = meterbasicstatus.RegisterInfo.ThresholdForVoltageSag.ResultNoUnit;
            if (meterbasicstatus.RegisterInfo.ThresholdForVoltageSag.Unit.Trim() != "")
            {
                this.lab_ThresholdvoltagesagUnit.Text = "(" + meterbasicstatus.RegisterInfo.ThresholdForVoltageSag.Unit.Trim() + ")";
            }
        }

        private void btn_Thresholdvoltagesag_set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // ResultNoUnit was shown without a unit, so the text box holds only the number
                // that is passed to Set.
                if (meterbasicstatus.RegisterInfo.ThresholdForVoltageSag.Set(dlmsoper, tb_Thresholdvoltagesag.Text, false))
                {
                    ShowStatusText(this.btn_Thresholdvoltagesag_set.Text + " " + this.lab_Thresholdvoltagesag.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Thresholdvoltagesag_set.Text + " " + this.lab_Thresholdvoltagesag.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Timethresholdvoltagesag_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSag.Read(dlmsoper, true);
                LoadTimeThresholdVoltageSag();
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
        /// Same number-plus-unit split as LoadThresholdVoltageSag, applied to the sag time
        /// threshold and its label.
        /// </summary>
        private void LoadTimeThresholdVoltageSag()
        {
            tb_Timethresholdvoltagesag.Text = meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSag.ResultNoUnit;
            if (meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSag.Unit.Trim() != "")
            {
                this.lab_TimethresholdvoltagesagUnit.Text = "(" + meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSag.Unit.Trim() + ")";
            }
        }

        private void btn_Timethresholdvoltagesag_set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Writes the sag time threshold from the text box, in the same form it was
                // displayed.
                if (meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSag.Set(dlmsoper, tb_Timethresholdvoltagesag.Text, false))
                {
                    ShowStatusText(this.btn_Timethresholdvoltagesag_set.Text + " " + this.lab_Timethresholdvoltagesag.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Timethresholdvoltagesag_set.Text + " " + this.lab_Timethresholdvoltagesag.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Threshlodvoltageswell_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.RegisterInfo.ThresholdForVoltageSwell.Read(dlmsoper, true);
                LoadThresholdVoltageSwell();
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
        /// Same split for the swell threshold. The trimmed unit goes into
        /// lab_ThreshlodvoltageswellUnit only when it is non-blank.
        /// </summary>
        private void LoadThresholdVoltageSwell()
        {

            tb_Threshlodvoltageswell.Text = meterbasicstatus.RegisterInfo.ThresholdForVoltageSwell.ResultNoUnit;
            if (meterbasicstatus.RegisterInfo.ThresholdForVoltageSwell.Unit.Trim() != "")
            {
                this.lab_ThreshlodvoltageswellUnit.Text = "(" + meterbasicstatus.RegisterInfo.ThresholdForVoltageSwell.Unit.Trim() + ")";
            }
        }

        private void btn_Threshlodvoltageswell_set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Writes the swell threshold number as typed. Success and failure are reported
                // like the other set buttons.
                if (meterbasicstatus.RegisterInfo.ThresholdForVoltageSwell.Set(dlmsoper, tb_Threshlodvoltageswell.Text, false))
                {
                    ShowStatusText(this.btn_Threshlodvoltageswell_set.Text + " " + this.lab_Threshlodvoltageswell.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Threshlodvoltageswell_set.Text + " " + this.lab_Threshlodvoltageswell.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Timethresholdvoltageswell_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSwell.Read(dlmsoper, true);
                LoadTimeThresholdVoltageSwell();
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
        /// Same split for the swell time threshold and lab_TimethresholdvoltageswellUnit.
        /// </summary>
        private void LoadTimeThresholdVoltageSwell()
        {
            tb_Timethresholdvoltageswell.Text = meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSwell.ResultNoUnit;
            if (meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSwell.Unit.Trim() != "")
            {
                this.lab_TimethresholdvoltageswellUnit.Text = "(" + meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSwell.Unit.Trim() + ")";
            }
        }

        private void btn_Timethresholdvoltageswell_set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Writes the swell time threshold number as typed.
                if (meterbasicstatus.RegisterInfo.TimeThresholdForVoltageSwell.Set(dlmsoper, tb_Timethresholdvoltageswell.Text, false))
                {
                    ShowStatusText(this.btn_Timethresholdvoltageswell_set.Text + " " + this.lab_Timethresholdvoltageswell.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(this.btn_Timethresholdvoltageswell_set.Text + " " + this.lab_Timethresholdvoltageswell.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        /// Runs every read handler of the selected tab in order, passing its own sender. Each inner
        /// handler therefore also calls Global.Start and Global.End on the bulk Read button. Each
        /// inner handler catches its own exceptions, so one failed item does not stop the rest.
        /// Device ID 8 is not included, and other tabs do nothing.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.tabControl1.SelectedTab == tab_ParameterConfig)
                {
                    btn_readdevice4_Click(sender, e);
                    btn_readadmininout_Click(sender, e);
                    btn_readconnwatchdog_Click(sender, e);
                    btn_Thresholdvoltagesag_read_Click(sender, e);
                    btn_Timethresholdvoltagesag_read_Click(sender, e);
                    btn_Threshlodvoltageswell_read_Click(sender, e);
                    btn_Timethresholdvoltageswell_read_Click(sender, e);
                }
                else if(this.tabControl1.SelectedTab == tab_Other)
                {
                    // On the Other tab the configuration object is read first, then the clock
                    // shift, power-failure threshold, message code and message text.
                    btn_ReadConfObj_Click(sender, e);
                    btn_readclockshift_Click(sender, e);
                    btn_readtimethreshold_Click(sender, e);
                    btn_readmesscode_Click(sender, e);
                    btn_readmesstext_Click(sender, e);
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
        /// Does nothing when meterbasicstatus or its ConfigObj is null. On a true Read it fills the
        /// controls before showing the success status. On false it shows Const.S_ReadConfigObjFail
        /// with the operator's ErrorMessage. Exceptions are left to the caller.
        /// </summary>
        private void ReadConfigObj()
        {
            if (meterbasicstatus != null && meterbasicstatus.ConfigObj != null)
            {
                if (meterbasicstatus.ConfigObj.Read(dlmsoper))
                {
                    ShowConfigObj();
                    ShowStatusText(Const.S_ReadConfigObjSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadConfigObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }


        /// <summary>
        /// Maps the read configuration object onto the Other tab. Only the GPRS mode combo box and
        /// the gb_Flags checkboxes are updated.
        /// </summary>
        private void ShowConfigObj()
        {
            if (meterbasicstatus != null && meterbasicstatus.ConfigObj != null)
            {
                Melsazo.DLMS.ConfigurationObj cfgobj = meterbasicstatus.ConfigObj.configurationObj;
                // Mode values are 1-based and the combo box is 0-based. With two items, mode 1
                // selects "Always on(1)" and mode 2 selects "Triggered(2)". A mode of 0 or 3 fails
                // the range test, since the subtraction is done in int, and is shown as the raw
                // number "0" or "3" in the combo box text.
                if (cfgobj.GPRSOperationMode - 1 < cb_GprsOperMode.Items.Count && cfgobj.GPRSOperationMode - 1 >= 0)
                {
                    cb_GprsOperMode.SelectedIndex = cfgobj.GPRSOperationMode - 1;
                }
                else
                {
                    cb_GprsOperMode.Text = cfgobj.GPRSOperationMode.ToString();
                }
                // Flags is a 16-character string of '0' and '1'. A string of any other length
                // leaves every checkbox as it was.
                if (cfgobj.Flags.Length == 16)
                {
                    foreach (Control c in gb_Flags.Controls)
                    {
                        if (c is CheckBox)
                        {
                            // Each checkbox's Tag holds its bit position as a string ("0" to "9"
                            // in the designer). For example, checkBox7 has Tag "2" and reflects
                            // Flags[2]. A null Tag converts to 0, and a non-numeric Tag would
                            // throw, which the calling handler catches.
                            int index = Convert.ToInt16(c.Tag);
                            if (index >= 0 && index < 16)
                            {
                                (c as CheckBox).Checked = (cfgobj.Flags[index] == '1');
                            }
                        }
                    }
                }
            }
        }

        private void FillConfigObjInterface()
        {
        }

        /// <summary>
        /// Routes a message content to its group by 0-based index: 0 to group 1, up to 3 to group
        /// 4. Other indexes are ignored.
        /// </summary>
        private void ShowMessageContent(int index, Melsazo.DLMS.ConfigurationObj_MessageContent messagecontent)
        {
            switch (index)
            {
                case 0:
                    ShowMessageContent1(messagecontent);
                    break;
                case 1:
                    ShowMessageContent2(messagecontent);
                    break;
                case 2:
                    ShowMessageContent3(messagecontent);
                    break;
                case 3:
                    ShowMessageContent4(messagecontent);
                    break;
            }
        }

        /// <summary>
        /// Ticks ck_Content4 first, and its handler enables all of the group's inputs. The radio
        /// assignments then pick Text or Logical name from OctetStringOrStruct. A type that is
        /// neither leaves both radios unchecked and fills no box. Radio CheckedChanged handlers run
        /// only for radios whose state actually changes.
        /// </summary>
        private void ShowMessageContent4(Melsazo.DLMS.ConfigurationObj_MessageContent messagecontent)
        {
            ck_Content4.Checked = true;
            rb_Text4.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.OctetString;
            rb_LogicName4.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.Structure;

            if (rb_Text4.Checked)
            {
                tb_Text4.Text = messagecontent.Text;
            }
            else if (rb_LogicName4.Checked)
            {
                // Structure contents are shown as a logical name produced by
                // Common.Common.Hex2OBISCode from the Obis value, with the attribute id in
                // decimal.
                tb_LogicName4.Text = Common.Common.Hex2OBISCode(messagecontent.Obis);
                tb_AttrId4.Text = messagecontent.AttributeId.ToString();
            }
        }

        /// <summary>
        /// Same steps as ShowMessageContent4 for group 3: tick the content box, choose the radio
        /// from the content type, then fill either the text or the logical name and attribute id.
        /// </summary>
        private void ShowMessageContent3(Melsazo.DLMS.ConfigurationObj_MessageContent messagecontent)
        {
            ck_Content3.Checked = true;
            rb_Text3.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.OctetString;
            rb_LogicName3.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.Structure;

            if (rb_Text3.Checked)
            {
                tb_Text3.Text = messagecontent.Text;
            }
            else if (rb_LogicName3.Checked)
            {
                tb_LogicName3.Text = Common.Common.Hex2OBISCode(messagecontent.Obis);
                tb_AttrId3.Text = messagecontent.AttributeId.ToString();
            }
        }

        /// <summary>
        /// Same steps for group 2.
        /// </summary>
        private void ShowMessageContent2(Melsazo.DLMS.ConfigurationObj_MessageContent messagecontent)
        {
            ck_Content2.Checked = true;
            rb_Text2.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.OctetString;
            rb_LogicName2.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.Structure;

            if (rb_Text2.Checked)
            {
                tb_Text2.Text = messagecontent.Text;
            }
            else if (rb_LogicName2.Checked)
            {
                tb_LogicName2.Text = Common.Common.Hex2OBISCode(messagecontent.Obis);
                tb_AttrId2.Text = messagecontent.AttributeId.ToString();
            }
        }

        /// <summary>
        /// Same steps for group 1.
        /// </summary>
        private void ShowMessageContent1(Melsazo.DLMS.ConfigurationObj_MessageContent messagecontent)
        {
            ck_Content1.Checked = true;
            rb_Text1.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.OctetString;
            rb_LogicName1.Checked = messagecontent.OctetStringOrStruct == Melsazo.DLMS.ConfigurationObj_MessageContent.MessageContentType.Structure;

            if (rb_Text1.Checked)
            {
                tb_Text1.Text = messagecontent.Text;
            }
            else if (rb_LogicName1.Checked)
            {
                tb_LogicName1.Text = Common.Common.Hex2OBISCode(messagecontent.Obis);
                tb_AttrId1.Text = messagecontent.AttributeId.ToString();
            }
        }

        /// <summary>
        /// Mirror of btn_read_Click for writing. Every set handler of the selected tab runs with
        /// the bulk button as sender, and each reports its own success or failure. Validation
        /// failures, such as no admin in/out selection or no GPRS mode, stop only that one item.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.tabControl1.SelectedTab == tab_ParameterConfig)
                {
                    btn_setdevice4_Click(sender, e);
                    btn_setadmininout_Click(sender, e);
                    btn_setconnwatchdog_Click(sender, e);
                    btn_Thresholdvoltagesag_set_Click(sender, e);
                    btn_Timethresholdvoltagesag_set_Click(sender, e);
                    btn_Threshlodvoltageswell_set_Click(sender, e);
                    btn_Timethresholdvoltageswell_set_Click(sender, e);
                }

                else if(this.tabControl1.SelectedTab == tab_Other)
                {
                    // The configuration object is written first on the Other tab. If no GPRS mode
                    // is selected, a message is shown and the remaining four items are still
                    // written.
                    btn_SetConfObj_Click(sender, e);
                    btn_setclockshift_Click(sender, e);
                    btn_settimethreshold_Click(sender, e);
                    btn_setmesscode_Click(sender, e);
                    btn_setmesstext_Click(sender, e);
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
        /// Checks the message-content groups, then the IP target address, GPRS mode, PDP reconnect
        /// fields and control mode, in screen order. At the first empty or unselected input it
        /// shows a message, focuses that control and returns false. A group whose content box is
        /// unticked is skipped. Only the inputs of the chosen radio in a group are checked.
        /// </summary>
        private bool CheckConfigObjValid()
        {
            if (ck_Content1.Checked)
            {
                if (rb_Text1.Checked)
                {
                    if (string.IsNullOrEmpty(tb_Text1.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_Text1.Text);
                        tb_Text1.Focus();
                        return false;
                    }
                }
                else if (rb_LogicName1.Checked)
                {
                    if (string.IsNullOrEmpty(tb_LogicName1.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_LogicName1.Text);
                        tb_LogicName1.Focus();
                        return false;
                    }

                    // A logical-name content needs both the name and the attribute id. The name
                    // alone fails at this point.
                    if (string.IsNullOrEmpty(tb_AttrId1.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter" + this.lab_AttrId1.Text);
                        tb_AttrId1.Focus();
                        return false;
                    }
                }
            }

            if (ck_Content2.Checked)
            {
                if (rb_Text2.Checked)
                {
                    if (string.IsNullOrEmpty(tb_Text2.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_Text1.Text);
                        tb_Text2.Focus();
                        return false;
                    }
                }
                else if (rb_LogicName2.Checked)
                {
                    if (string.IsNullOrEmpty(tb_LogicName2.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_LogicName1.Text);
                        tb_LogicName2.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(tb_AttrId2.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter" + this.lab_AttrId1.Text);
                        tb_AttrId2.Focus();
                        return false;
                    }
                }
            }


            if (ck_Content3.Checked)
            {
                if (rb_Text3.Checked)
                {
                    if (string.IsNullOrEmpty(tb_Text3.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_Text1.Text);
                        tb_Text3.Focus();
                        return false;
                    }
                }
                else if (rb_LogicName3.Checked)
                {
                    if (string.IsNullOrEmpty(tb_LogicName3.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_LogicName1.Text);
                        tb_LogicName3.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(tb_AttrId3.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter" + this.lab_AttrId1.Text);
                        tb_AttrId3.Focus();
                        return false;
                    }
                }
            }

            if (ck_Content4.Checked)
            {
                if (rb_Text4.Checked)
                {
                    if (string.IsNullOrEmpty(tb_Text4.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_Text1.Text);
                        tb_Text4.Focus();
                        return false;
                    }
                }
                else if (rb_LogicName4.Checked)
                {
                    if (string.IsNullOrEmpty(tb_LogicName4.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter " + this.rb_LogicName1.Text);
                        tb_LogicName4.Focus();
                        return false;
                    }

                    if (string.IsNullOrEmpty(tb_AttrId4.Text.Trim()))
                    {
                        DialogForm.Msg("Please enter" + this.lab_AttrId1.Text);
                        tb_AttrId4.Focus();
                        return false;
                    }
                }
            }

            // The target address checks run whether or not any content group is ticked.
            if (string.IsNullOrEmpty(tb_DomainMame.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_DomainName.Text);
                tb_DomainMame.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_PortNum.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_PortNum.Text);
                tb_PortNum.Focus();
                return false;
            }

            // Combo boxes count as missing only when SelectedIndex is -1. Text typed into them
            // without choosing a list item fails this test.
            if (cb_OperMode.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_OperMode.Text);
                cb_OperMode.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ReconnCount.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_ReconnCount.Text);
                tb_ReconnCount.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ReconnInterval.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_ReconnInterval.Text);
                tb_ReconnInterval.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_ReconnMultiplier.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_ReconnMultiplier.Text);
                tb_ReconnMultiplier.Focus();
                return false;
            }

            if (cb_ControlMode.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_ControlMode.Text);
                cb_ControlMode.Focus();
                return false;
            }

            // Reached only when every required input holds non-blank text or a selection. No
            // numeric ranges are checked.
            return true;
        }

        /// <summary>
        /// Copies the form into ConfigObj with FillConfigObj2 before calling Set, so the values
        /// written are the ones on screen. Does nothing when meterbasicstatus or ConfigObj is null.
        /// </summary>
        private void SetConfigObj()
        {
            if (meterbasicstatus != null && meterbasicstatus.ConfigObj != null)
            {

                FillConfigObj2();
                if (meterbasicstatus.ConfigObj.Set(dlmsoper))
                {
                    ShowStatusText(Const.S_SetConfigObjSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetConfigObjFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
        }

        /// <summary>
        /// Writes the GPRS mode and flags into ConfigObj.configurationObj. These are the same two
        /// values that ShowConfigObj reads back.
        /// </summary>
        private void FillConfigObj2()
        {
            if (meterbasicstatus != null && meterbasicstatus.ConfigObj != null)
            {
                // Reverse of ShowConfigObj's mapping: index 0 becomes mode 1 and index 1 becomes
                // mode 2. The caller has already rejected index -1, which would otherwise become
                // mode 0.
                meterbasicstatus.ConfigObj.configurationObj.GPRSOperationMode = (byte)(cb_GprsOperMode.SelectedIndex + 1);

                // Starts from sixteen '0' characters, so unticked boxes and positions without a
                // checkbox stay '0'. With the designer's tags 0 to 9, positions 10 to 15 are
                // written as '0'.
                StringBuilder sblag = new StringBuilder(16);
                for (int i = 0; i < 16; i++)
                {
                    sblag.Append('0');
                }
                // Each ticked checkbox sets the position named by its Tag. For example, ticking
                // checkBox9 (Tag "0") and checkBox7 (Tag "2") alone gives "1010000000000000".
                foreach (Control c in gb_Flags.Controls)
                {
                    if (c is CheckBox && (c as CheckBox).Checked)
                    {
                        int index = Convert.ToInt16(c.Tag);
                        if (index >= 0 && index < 16)
                        {
                            sblag[index] = '1';
                        }
                    }
                }
                meterbasicstatus.ConfigObj.configurationObj.Flags = sblag.ToString();
            }
        }

        private void FillConfigObj()
        {

        }

        /// <summary>
        /// Shared KeyPress filter for the port number, attribute id and PDP reconnect boxes. Keys
        /// other than '0' to '9' and backspace (character code 8) are replaced with '\0' so they
        /// are not typed.
        /// </summary>
        private void tb_PortNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Text and Logical name radios in a group are exclusive. Each radio's handler enables only
        /// its own inputs, so switching radios swaps which boxes are editable.
        /// </summary>
        private void rb_Text1_CheckedChanged(object sender, EventArgs e)
        {
            tb_Text1.Enabled = rb_Text1.Checked;
        }

        /// <summary>
        /// A logical-name content needs both the name and the attribute id, so both boxes follow
        /// this radio.
        /// </summary>
        private void rb_LogicName1_CheckedChanged(object sender, EventArgs e)
        {
            tb_LogicName1.Enabled = rb_LogicName1.Checked;
            tb_AttrId1.Enabled = rb_LogicName1.Checked;
        }

        private void rb_Text2_CheckedChanged(object sender, EventArgs e)
        {
            tb_Text2.Enabled = rb_Text2.Checked;
        }

        private void rb_LogicName2_CheckedChanged(object sender, EventArgs e)
        {
            tb_LogicName2.Enabled = rb_LogicName2.Checked;
            tb_AttrId2.Enabled = rb_LogicName2.Checked;
        }

        private void rb_Text3_CheckedChanged(object sender, EventArgs e)
        {
            tb_Text3.Enabled = rb_Text3.Checked;
        }

        private void rb_LogicName3_CheckedChanged(object sender, EventArgs e)
        {
            tb_LogicName3.Enabled = rb_LogicName3.Checked;
            tb_AttrId3.Enabled = rb_LogicName3.Checked;
        }

        private void rb_Text4_CheckedChanged(object sender, EventArgs e)
        {
            tb_Text4.Enabled = rb_Text4.Checked;
        }

        private void rb_LogicName4_CheckedChanged(object sender, EventArgs e)
        {
            tb_LogicName4.Enabled = rb_LogicName4.Checked;
            tb_AttrId4.Enabled = rb_LogicName4.Checked;
        }

        /// <summary>
        /// Enables or disables every input in group 1 together with the content box. After ticking,
        /// both the text and the logical-name inputs are enabled whichever radio is chosen, until a
        /// radio change runs its own handler.
        /// </summary>
        private void ck_Content1_CheckedChanged(object sender, EventArgs e)
        {
            rb_Text1.Enabled = ck_Content1.Checked;
            tb_Text1.Enabled = ck_Content1.Checked;
            rb_LogicName1.Enabled = ck_Content1.Checked;
            tb_LogicName1.Enabled = ck_Content1.Checked;
            tb_AttrId1.Enabled = ck_Content1.Checked;
        }

        /// <summary>
        /// Same enabling rule for group 2.
        /// </summary>
        private void ck_Content2_CheckedChanged(object sender, EventArgs e)
        {
            rb_Text2.Enabled = ck_Content2.Checked;
            tb_Text2.Enabled = ck_Content2.Checked;
            rb_LogicName2.Enabled = ck_Content2.Checked;
            tb_LogicName2.Enabled = ck_Content2.Checked;
            tb_AttrId2.Enabled = ck_Content2.Checked;
        }

        /// <summary>
        /// Same enabling rule for group 3.
        /// </summary>
        private void ck_Content3_CheckedChanged(object sender, EventArgs e)
        {
            rb_Text3.Enabled = ck_Content3.Checked;
            tb_Text3.Enabled = ck_Content3.Checked;
            rb_LogicName3.Enabled = ck_Content3.Checked;
            tb_LogicName3.Enabled = ck_Content3.Checked;
            tb_AttrId3.Enabled = ck_Content3.Checked;
        }

        /// <summary>
        /// Same enabling rule for group 4.
        /// </summary>
        private void ck_Content4_CheckedChanged(object sender, EventArgs e)
        {
            rb_Text4.Enabled = ck_Content4.Checked;
            tb_Text4.Enabled = ck_Content4.Checked;
            rb_LogicName4.Enabled = ck_Content4.Checked;
            tb_LogicName4.Enabled = ck_Content4.Checked;
            tb_AttrId4.Enabled = ck_Content4.Checked;
        }

        /// <summary>
        /// This is the handler the designer wires to rb_LogicName4. It applies the same rule as
        /// groups 1 to 3: the name and attribute id boxes follow the radio.
        /// </summary>
        private void rb_LogicName4_CheckedChanged_1(object sender, EventArgs e)
        {
            tb_LogicName4.Enabled = rb_LogicName4.Checked;
            tb_AttrId4.Enabled = rb_LogicName4.Checked;
        }

        /// <summary>
        /// Wraps ReadConfigObj in the usual Global.Start and Global.End pair and catches any
        /// exception it throws, showing it as error status.
        /// </summary>
        private void btn_ReadConfObj_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadConfigObj();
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

        private void btn_SetConfObj_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // FillConfigObj2 turns SelectedIndex into the mode byte, so an unselected combo
                // box is stopped here. Returning inside try still runs Global.End in finally.
                if (cb_GprsOperMode.SelectedIndex == -1)
                {
                    DialogForm.Msg("Please select " + this.lab_GprsOperMode.Text);
                    cb_GprsOperMode.Focus();
                    return;
                }

                SetConfigObj();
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
        /// Reads the configuration object automatically the first time the Other tab becomes
        /// selected. Read failures that return false are reported by ReadConfigObj and still set
        /// the latch. Only a thrown exception leaves the latch clear, so a later switch tries
        /// again.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == tab_Other && !isReadConfigObj)
            {
                try
                {
                    // Runs without Global.Start and Global.End because no button started it.
                    ReadConfigObj();
                    isReadConfigObj = true;
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }
    }
}

/*
 * Extends the holiday form with a bottom panel for reading and writing the calendar's
 * activate-passive time on the meter. An ActiveCalendar object bound to OBIS 0.0.13.0.1.255
 * carries the value: reads copy it into the date-time control, and writes copy the control into it
 * first. The Read and Set buttons call the same overrides the base form can invoke, and the
 * checkbox decides whether a set sends anything. With the parameterless constructor the calendar
 * stays null, so every read and write does nothing.
 */
using System;
using System.Windows.Forms;

using Melsazo.DLMS;

using SmartSet;
using BLL;
using DAL;

namespace SmartSet.Forms.Configure
{
    public partial class HolidayWithActivateTimeForm : SmartSet.Forms.Configure.HolidayForm
    {
        /// <summary>
        /// Null unless the operator constructor ran; each method checks it before touching the
        /// meter or the control.
        /// </summary>
        protected ActiveCalendar activecalendar = null;

        /// <summary>
        /// Set to true whenever the checkbox toggles and back to false when a write fails.
        /// </summary>
        private bool bEditSwitchTime = false;

        public HolidayWithActivateTimeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the calendar object and points it at OBIS 0.0.13.0.1.255 in hex form, the object
        /// that the read and set calls address.
        /// </summary>
        public HolidayWithActivateTimeForm(BLL.DLMSOperator dlmsoper, Holiday holidayclass)
            : base(dlmsoper, holidayclass, true)
        {
            InitializeComponent();
            activecalendar = new ActiveCalendar();
            activecalendar.oBis = SmartSet.Common.Common.OBISCode2Hex("0.0.13.0.1.255");
        }

        /// <summary>
        /// Returns true only when the meter read succeeds; the value is then shown in
        /// scdt_ActiveTime and a success status is posted. On failure the DLMS error message is
        /// appended to the status text, and a null calendar returns false with no message.
        /// </summary>
        protected override bool ReadActivePassiveTariffTime()
        {
            if (activecalendar != null)
            {
                if (activecalendar.ReadActivePassiveTariffTime(dlmsOper))
                {
                    LoadActivatePassiveTime(activecalendar.ActivatePassiveTime);
                    ShowStatusText(SmartSet.Const.S_ReadActPassiveSucc, SmartSet.en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_ReadActPassiveFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// An unchecked ck_actdate returns true without contacting the meter. When it is checked,
        /// the control's value is copied into the calendar and then written.
        /// </summary>
        protected override bool SetActivePassiveTariffTime()
        {
            if (!this.ck_actdate.Checked)
            {
                return true;
            }

            if (activecalendar != null)
            {
                FillActivatePassiveTime();
                if (activecalendar.SetActivePassiveTariffTime(dlmsOper, false))
                {
                    ShowStatusText(SmartSet.Const.S_SetActPassiveSucc, SmartSet.en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_SetActPassiveFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                    bEditSwitchTime = false;
                }
            }
            return false;
        }

        protected void FillActivatePassiveTime()
        {
            if (activecalendar != null)
            {
                // These initial field values are all overwritten below, since every field,
                // including hundredths, comes from the control.
                CustomDateTime time = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                SimpleCustomDateTimeCtrl.CustomDateTime tmp = this.scdt_ActiveTime.CustomDateTime;

                time.Year = tmp.Year;
                time.Month = tmp.Month;
                time.Dayofmonth = tmp.Dayofmonth;
                time.Dayofweek = tmp.Dayofweek;
                time.Hour = tmp.Hour;
                time.Minute = tmp.Minute;
                time.Seconds = tmp.Seconds;
                time.Hundredseconds = tmp.Hundredseconds;

                activecalendar.ActivatePassiveTime = time;
            }
        }

        /// <summary>
        /// Any exception while converting or showing the value is caught and reported together with
        /// the date and time it was given.
        /// </summary>
        protected void LoadActivatePassiveTime(CustomDateTime customDateTime)
        {
            try
            {
                if (activecalendar != null)
                {
                    SimpleCustomDateTimeCtrl.CustomDateTime tmp = new SimpleCustomDateTimeCtrl.CustomDateTime(customDateTime.Year, customDateTime.Month, customDateTime.Dayofmonth,
                        customDateTime.Dayofweek, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds, customDateTime.Hundredseconds);
                    this.scdt_ActiveTime.CustomDateTime = tmp;
                }
            }
            catch (Exception ee)
            {
                this.ShowStatusText("Show activate passive tariff time failed (" + customDateTime.Year + "/" + customDateTime.Month + "/" + customDateTime.Dayofmonth + " " + customDateTime.Hour + ":" + customDateTime.Minute + "): " + ee.Message, SmartSet.en_state.en_error);
            }
        }

        /// <summary>
        /// Same conversion as LoadActivatePassiveTime but without the try/catch, so conversion
        /// errors reach the caller.
        /// </summary>
        protected void ShowActivePassiveDateTime(CustomDateTime customDateTime)
        {
            if (activecalendar != null)
            {
                SimpleCustomDateTimeCtrl.CustomDateTime tmp = new SimpleCustomDateTimeCtrl.CustomDateTime(customDateTime.Year, customDateTime.Month, customDateTime.Dayofmonth,
                    customDateTime.Dayofweek, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds, customDateTime.Hundredseconds);
                this.scdt_ActiveTime.CustomDateTime = tmp;
            }
        }

        private void ck_actdate_CheckedChanged(object sender, EventArgs e)
        {
            bEditSwitchTime = true;
        }

        private void btnReadActivateTime_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the call with the clicked button and this form;
            // finally makes End run even if the read throws, and any exception is shown as status
            // text instead of escaping the handler.
            Global.Start((Button)sender, this);
            try
            {
                ReadActivePassiveTariffTime();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btnSetActivateTime_Click(object sender, EventArgs e)
        {
            // The set result is not checked here; the status text comes from
            // SetActivePassiveTariffTime itself.
            Global.Start((Button)sender, this);
            try
            {
                SetActivePassiveTariffTime();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}

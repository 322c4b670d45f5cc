/*
 * Lets the user set a meter's clock over DLMS, either from the date, time and week values entered
 * on the tab or from the PC's current UTC time. Clicking the set button runs SetDateTime between
 * Global.Start and Global.End. SetDateTime builds a CustomDateTime, writes it back into the
 * controls through ShowDateTime, and then hands it to the device's TimeClock. Ticking the PC-time
 * box previews the current UTC time in the same controls.
 */
using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using DateFormt;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
	public partial class SynMeterDateTimeForm : GGIForm
	{
		protected Label lab_datefmt;

		protected Label lab_time;

		protected DateTimePicker dtp_time;

		protected DateFmtPicker fdp_date_new;

		protected Button btn_datetime;

		protected Label lab_date;

		protected Label label2;

		private TextBox tb_Week;

		private Label lab_Week;

        protected CheckBox ck_pctime;

		public SynMeterDateTimeForm()
		{
			this.InitializeComponent();
		}

		public SynMeterDateTimeForm(DLMSOperator dlms, DeviceClass device) : base(dlms, device)
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Any exception from building, showing or sending the value is shown here as an error
		/// status, and Global.End runs whether or not the call succeeded.
		/// </summary>
		private void btn_datetime_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				this.SetDateTime();
			}
			catch (Exception e2)
			{
				this.ShowStatusText(e2.Message, en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		private void SetDateTime()
		{
			// With no device bound the method does nothing and shows no status.
			if (this.deviceClass != null)
			{
				this.ShowStatusText(this.btn_datetime.Text, en_state.en_normal);
                Melsazo.DLMS.CustomDateTime datetime;
                if (ck_pctime.Checked)
                {
                    DateTime dtUTC = DateTime.UtcNow;
                    // The PC path sends UTC, zero-padded to two digits, with the weekday as 1 for
                    // Monday through 7 for Sunday.
                    datetime = new CustomDateTime(dtUTC.Year.ToString(), dtUTC.Month.ToString("D2"), dtUTC.Day.ToString("D2"), (dtUTC.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dtUTC.DayOfWeek).ToString(), dtUTC.Hour.ToString("D2"), dtUTC.Minute.ToString("D2"), dtUTC.Second.ToString("D2"));
                }
                else
                {
                    DateTime dt = fdp_date_new.SelectedDateTime;
                    // The manual path takes the date from the date picker but then overwrites
                    // hour, minute and second from the separate time picker. These fields are sent
                    // without zero padding, so March becomes "3".
                    datetime = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), tb_Week.Text.Trim(), dt.Hour.ToString(), dt.Minute.ToString(), dt.Second.ToString());
                    datetime.Hour = this.dtp_time.Value.Hour.ToString();
                    datetime.Minute = this.dtp_time.Value.Minute.ToString();
                    datetime.Seconds = this.dtp_time.Value.Second.ToString();
                    datetime.Dayofweek = tb_Week.Text.Trim();
                }
				
				// Deviation and clock status are fixed on both paths and are never taken from the
				// form.
				datetime.Deviation = "8000";
				datetime.ClockStatus = "00";
				TimeClock ic = this.deviceClass.timeclock;
                this.ShowDateTime(datetime);
				// A device without a TimeClock is reported as a failure, using whatever error
				// message the DLMS layer currently holds.
				if (ic != null && ic.SetDateTime(dlmsOper, datetime))
				{
					this.ShowStatusText(this.btn_datetime.Text + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					this.ShowStatusText(this.btn_datetime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
				}
			}
		}

		/// <summary>
		/// Parses each string field back to a number. The time picker gets a fixed date of 1
		/// January 2011 because only its time part is shown.
		/// </summary>
		private void ShowDateTime(CustomDateTime _dt)
		{
			DateTime _dttime = new DateTime(Convert.ToInt32(_dt.Year), Convert.ToInt32(_dt.Month), Convert.ToInt32(_dt.Dayofmonth), Convert.ToInt32(_dt.Hour), Convert.ToInt32(_dt.Minute), Convert.ToInt32(_dt.Seconds));
			this.fdp_date_new.SelectedDateTime = _dttime;
			DateTime _time = new DateTime(2011, 1, 1, (int)Convert.ToInt16(_dt.Hour), (int)Convert.ToInt16(_dt.Minute), (int)Convert.ToInt16(_dt.Seconds));
			this.dtp_time.Value = _time;
            // The week value is written back, so after a PC-time send the box holds the 1–7 digit.
            tb_Week.Text = _dt.Dayofweek;
		}

		/// <summary>
		/// Shows the clock value held by a TimeClock. Unlike the other overload, it leaves the week
		/// box untouched, and a null clock changes nothing.
		/// </summary>
		private void ShowDateTime(TimeClock timeclock)
		{
			if (timeclock != null)
			{
				CustomDateTime _dt = timeclock.meterdatetime;
				DateTime _dttime = new DateTime(Convert.ToInt32(_dt.Year), Convert.ToInt32(_dt.Month), Convert.ToInt32(_dt.Dayofmonth), Convert.ToInt32(_dt.Hour), Convert.ToInt32(_dt.Minute), Convert.ToInt32(_dt.Seconds));
				this.fdp_date_new.SelectedDateTime = _dttime;
				DateTime _time = new DateTime(2011, 1, 1, (int)Convert.ToInt16(_dt.Hour), (int)Convert.ToInt16(_dt.Minute), (int)Convert.ToInt16(_dt.Seconds));
				this.dtp_time.Value = _time;
			}
		}

		private void SynMeterDateTimeForm_Load(object sender, EventArgs e)
		{
			this.cb_LogicalDevice.SelectedIndex = 0;
			// Index 3 assumes the client list holds at least four entries; otherwise the
			// assignment throws.
			this.cb_Client.SelectedIndex = 3;
		}

        private void ck_pctime_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_pctime.Checked)
            {
                DateTime dtUTC = DateTime.UtcNow;
                // The preview passes the week box's current text instead of the UTC weekday, so
                // the box keeps its old value until the set button computes the 1–7 digit.
                // Unchecking the box changes nothing.
                CustomDateTime datetime = new CustomDateTime(dtUTC.Year.ToString(), dtUTC.Month.ToString("D2"), dtUTC.Day.ToString("D2"), tb_Week.Text.Trim(), dtUTC.Hour.ToString("D2"), dtUTC.Minute.ToString("D2"), dtUTC.Second.ToString("D2"));
                this.ShowDateTime(datetime);
            }
        }
	}
}

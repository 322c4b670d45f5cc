using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Edits the three limiter periods of a RoseLimiterPeriodClass: for each, the power limit and
    /// the time it starts at. The times travel as hex time text (hour, minute, second, hundredths);
    /// a time the meter leaves unspecified (FF) shows as 00 and is written back as set here.
    /// </summary>
    public class RoseLimiterPeriodForm : BasicForm
    {
        private readonly DLMSOperator dlmsOper;
        private readonly RoseLimiterPeriodClass limiterPeriod;
        private readonly NumericUpDown[] nud_Power = new NumericUpDown[3];
        private readonly DateTimePicker[] dtp_Start = new DateTimePicker[3];
        private readonly Button btn_read = new Button();
        private readonly Button btn_Set = new Button();

        public RoseLimiterPeriodForm(DLMSOperator dlmsoper, RoseLimiterPeriodClass limiterperiod)
        {
            dlmsOper = dlmsoper;
            limiterPeriod = limiterperiod;
            InitControls();
        }

        private void InitControls()
        {
            Text = "Limiter period";
            ClientSize = new Size(420, 200);
            Controls.Add(new Label { Text = "Power limit", AutoSize = true, Location = new Point(110, 12) });
            Controls.Add(new Label { Text = "Start time", AutoSize = true, Location = new Point(260, 12) });
            for (int i = 0; i < 3; i++)
            {
                int y = 38 + i * 34;
                Controls.Add(new Label { Text = "Period " + (i + 1), AutoSize = true, Location = new Point(16, y + 3) });
                nud_Power[i] = new NumericUpDown { Minimum = 0, Maximum = uint.MaxValue, Location = new Point(110, y), Width = 130 };
                dtp_Start[i] = new DateTimePicker
                {
                    Format = DateTimePickerFormat.Custom,
                    CustomFormat = "HH:mm:ss",
                    ShowUpDown = true,
                    Value = DateTime.Today,
                    Location = new Point(260, y),
                    Width = 130
                };
                Controls.Add(nud_Power[i]);
                Controls.Add(dtp_Start[i]);
            }
            btn_read.Text = "Read";
            btn_read.Location = new Point(220, 150);
            btn_read.Click += btn_read_Click;
            btn_Set.Text = "Set";
            btn_Set.Location = new Point(310, 150);
            btn_Set.Click += btn_Set_Click;
            Controls.Add(btn_read);
            Controls.Add(btn_Set);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (limiterPeriod != null && limiterPeriod.Read(dlmsOper))
                {
                    Show(0, limiterPeriod.Power1, limiterPeriod.sTime1);
                    Show(1, limiterPeriod.Power2, limiterPeriod.sTime2);
                    Show(2, limiterPeriod.Power3, limiterPeriod.sTime3);
                    ShowStatusText(Const.S_Read + Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (limiterPeriod == null) return;
                limiterPeriod.Power1 = (uint)nud_Power[0].Value;
                limiterPeriod.sTime1 = TimeHex(0);
                limiterPeriod.Power2 = (uint)nud_Power[1].Value;
                limiterPeriod.sTime2 = TimeHex(1);
                limiterPeriod.Power3 = (uint)nud_Power[2].Value;
                limiterPeriod.sTime3 = TimeHex(2);
                if (limiterPeriod.Set(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void Show(int i, uint power, string time)
        {
            nud_Power[i].Value = power;
            dtp_Start[i].Value = DateTime.Today.Add(new TimeSpan(Part(time, 0, 23), Part(time, 1, 59), Part(time, 2, 59)));
        }

        /// <summary>Byte n of the hex time text; a missing or out-of-range (unspecified) byte gives 0.</summary>
        private static int Part(string time, int n, int max)
        {
            if (string.IsNullOrEmpty(time) || time.Length < 2 * n + 2) return 0;
            int v = Convert.ToInt32(time.Substring(2 * n, 2), 16);
            return v > max ? 0 : v;
        }

        /// <summary>The picker's time as hex time text, hundredths 00.</summary>
        private string TimeHex(int i)
        {
            DateTime t = dtp_Start[i].Value;
            return t.Hour.ToString("X2") + t.Minute.ToString("X2") + t.Second.ToString("X2") + "00";
        }
    }
}

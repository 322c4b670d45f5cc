using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using Usercontrol;

namespace SmartSet.Forms.Configure.Beryl06
{
    /// <summary>
    /// The friendly period editor: the flag and the start and end times of
    /// Beryl06FriendlyPeriodClass (FF fields stay wildcards), read from and written to the meter.
    /// </summary>
    public class Beryl06FriendlyPeriodForm : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        private Beryl06FriendlyPeriodClass myClass;
        private CheckBox ck_Flag = new CheckBox { Text = "Friendly period enabled", AutoSize = true };
        private CustomDatePicker cdp_Start = new CustomDatePicker(), cdp_End = new CustomDatePicker();
        private Button btn_read = new Button { Text = "Read" }, btn_Set = new Button { Text = "Set" };

        public Beryl06FriendlyPeriodForm(BLL.DLMSOperator dlmsoper, Beryl06FriendlyPeriodClass periodclass)
        {
            dlmsOper = dlmsoper;
            myClass = periodclass;
            ck_Flag.SetBounds(20, 20, 200, 20);
            Label lab_Start = new Label { Text = "Start time" }, lab_End = new Label { Text = "End time" };
            lab_Start.SetBounds(20, 60, 80, 20);
            lab_End.SetBounds(20, 125, 80, 20);
            foreach (CustomDatePicker cdp in new[] { cdp_Start, cdp_End })
                cdp.ShowYear = cdp.ShowMonth = cdp.ShowWeek = cdp.ShowDay = false;
            cdp_Start.SetBounds(110, 50, 250, 57);
            cdp_End.SetBounds(110, 115, 250, 57);
            btn_read.SetBounds(110, 190, 75, 26);
            btn_Set.SetBounds(195, 190, 75, 26);
            btn_read.Click += btn_read_Click;
            btn_Set.Click += btn_Set_Click;
            Controls.AddRange(new Control[] { ck_Flag, lab_Start, cdp_Start, lab_End, cdp_End, btn_read, btn_Set });
            Text = "Friendly period";
        }

        private static void ShowTime(CustomDatePicker cdp, CustomTime t)
        {
            CustDateTime d = cdp.date;
            d.hour = t.Hour; d.minute = t.Minute; d.seconds = t.Second;
            cdp.date = d;
        }

        private static CustomTime GetTime(CustomDatePicker cdp)
        {
            CustDateTime d = cdp.date;
            return new CustomTime(d.hour, d.minute, d.seconds, "FF");
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                myClass.Read(dlmsOper);
                ck_Flag.Checked = myClass.bFlag;
                ShowTime(cdp_Start, myClass.startTime);
                ShowTime(cdp_End, myClass.endTime);
                ShowStatusText("Read friendly period " + Const.S_Succ, en_state.en_normal);
            }
            catch (Exception ex)
            {
                ShowStatusText("Read friendly period " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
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
                myClass.bFlag = ck_Flag.Checked;
                myClass.startTime = GetTime(cdp_Start);
                myClass.endTime = GetTime(cdp_End);
                if (myClass.Set(dlmsOper))
                    ShowStatusText("Set friendly period " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Set friendly period " + Const.S_Fail, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText("Set friendly period " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}

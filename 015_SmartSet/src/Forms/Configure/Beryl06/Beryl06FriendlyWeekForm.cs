using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure.Beryl06
{
    /// <summary>
    /// The friendly week editor: the flag and one box per weekday (Monday first) of
    /// Beryl06FriendlyWeekClass, read from and written to the meter.
    /// </summary>
    public class Beryl06FriendlyWeekForm : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        private Beryl06FriendlyWeekClass myClass;
        private CheckBox ck_Flag = new CheckBox { Text = "Friendly week enabled", AutoSize = true };
        private CheckBox[] ck_Days = new CheckBox[7];
        private Button btn_read = new Button { Text = "Read" }, btn_Set = new Button { Text = "Set" };

        public Beryl06FriendlyWeekForm(BLL.DLMSOperator dlmsoper, Beryl06FriendlyWeekClass weekclass)
        {
            dlmsOper = dlmsoper;
            myClass = weekclass;
            string[] days = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };
            ck_Flag.SetBounds(20, 20, 200, 20);
            Controls.Add(ck_Flag);
            for (int i = 0; i < 7; i++)
            {
                ck_Days[i] = new CheckBox { Text = days[i] };
                ck_Days[i].SetBounds(40, 50 + 25 * i, 150, 20);
                Controls.Add(ck_Days[i]);
            }
            btn_read.SetBounds(40, 235, 75, 26);
            btn_Set.SetBounds(125, 235, 75, 26);
            btn_read.Click += btn_read_Click;
            btn_Set.Click += btn_Set_Click;
            Controls.Add(btn_read);
            Controls.Add(btn_Set);
            Text = "Friendly week";
        }

        private bool[] Days
        {
            get { return new[] { myClass.bFlagW1, myClass.bFlagW2, myClass.bFlagW3, myClass.bFlagW4, myClass.bFlagW5, myClass.bFlagW6, myClass.bFlagW7 }; }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                myClass.Read(dlmsOper);
                ck_Flag.Checked = myClass.bFlag;
                bool[] days = Days;
                for (int i = 0; i < 7; i++) ck_Days[i].Checked = days[i];
                ShowStatusText("Read friendly week " + Const.S_Succ, en_state.en_normal);
            }
            catch (Exception ex)
            {
                ShowStatusText("Read friendly week " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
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
                myClass.bFlagW1 = ck_Days[0].Checked; myClass.bFlagW2 = ck_Days[1].Checked; myClass.bFlagW3 = ck_Days[2].Checked; myClass.bFlagW4 = ck_Days[3].Checked;
                myClass.bFlagW5 = ck_Days[4].Checked; myClass.bFlagW6 = ck_Days[5].Checked; myClass.bFlagW7 = ck_Days[6].Checked;
                if (myClass.Set(dlmsOper))
                    ShowStatusText("Set friendly week " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Set friendly week " + Const.S_Fail, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText("Set friendly week " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}

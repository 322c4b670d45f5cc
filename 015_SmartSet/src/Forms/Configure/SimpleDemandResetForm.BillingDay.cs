using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The billing day page the model billing forms (Tuna) lay out: the day of month (cb_Day) and
    /// the time of day (cdp) of the billing schedule's first execution time; year, month and day of
    /// week stay wildcards.
    /// </summary>
    public partial class SimpleDemandResetForm
    {
        protected TabControl tabControl1 = new TabControl();
        protected TabPage tabPage1 = new TabPage("Billing date");
        protected GroupBox groupBox1 = new GroupBox();
        protected Label label1 = new Label();
        protected ComboBox cb_Day = new ComboBox();
        protected Usercontrol.CustomDatePicker cdp = new Usercontrol.CustomDatePicker();
        private SingleActionSchedule demandReset;

        protected DLMSOperator dlmsoper { get { return dlmsOper; } }

        private void InitBillingDay(SingleActionSchedule demandreset)
        {
            demandReset = demandreset;
            label1.Text = "Billing day"; label1.SetBounds(20, 28, 90, 20);
            cb_Day.DropDownStyle = ComboBoxStyle.DropDownList; cb_Day.SetBounds(120, 25, 80, 24);
            for (int d = 1; d <= 28; d++) cb_Day.Items.Add(d.ToString());
            cdp.ShowYear = cdp.ShowMonth = cdp.ShowWeek = cdp.ShowDay = false; cdp.SetBounds(210, 15, 200, 57);
            groupBox1.Text = "Billing day"; groupBox1.SetBounds(20, 20, 487, 95);
            groupBox1.Controls.AddRange(new Control[] { label1, cb_Day, cdp });
            tabPage1.Controls.Add(groupBox1);
            tabControl1.TabPages.Add(tabPage1);
            tabControl1.Dock = DockStyle.Fill;
            pnl_Body.Controls.Add(tabControl1);
            tabControl1.BringToFront();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            btn_read.Visible = true; // the form has no item rows: its Read is the billing day's
        }

        public override void ReadDataItemList()
        {
            ReadBillingDay();
        }

        protected override void SetDataItemList()
        {
            SetBillingDay();
        }

        protected void ReadBillingDay()
        {
            if (demandReset != null && demandReset.GetScheduleTime(dlmsOper) && demandReset.scheduletime.Count > 0)
            {
                ExecutionDateTime t = demandReset.scheduletime[0];
                int day;
                cb_Day.SelectedIndex = int.TryParse(t.ExecuteDate.DayofMonth, out day) ? cb_Day.Items.IndexOf(day.ToString()) : -1;
                Usercontrol.CustDateTime d = cdp.date;
                d.hour = t.ExecuteTime.Hour; d.minute = t.ExecuteTime.Minute; d.seconds = t.ExecuteTime.Second;
                cdp.date = d;
                ShowStatusText(Const.S_Read + label1.Text + " " + Const.S_Succ);
            }
            else
                ShowStatusText(Const.S_Read + label1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        protected void SetBillingDay()
        {
            if (cb_Day.SelectedIndex == -1)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please select " + label1.Text);
                return;
            }
            Usercontrol.CustDateTime d = cdp.date;
            demandReset.scheduletime = new List<ExecutionDateTime> { new ExecutionDateTime(new CustomDate("FFFF", "FF", cb_Day.Text, "FF"), new CustomTime(d.hour, d.minute, d.seconds, "0")) };
            if (demandReset.SetScheduleTime(dlmsOper))
                ShowStatusText(Const.S_Set + label1.Text + " " + Const.S_Succ);
            else
                ShowStatusText(Const.S_Set + label1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}

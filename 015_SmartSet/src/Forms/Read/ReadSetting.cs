using System;
using System.Windows.Forms;
using BLL;
using DataExchange_PC;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Reads the meter's settings as the read configuration selects them (clock, parameters,
    /// status, profiles, logs) and lists each step's result.
    /// </summary>
    public class ReadSetting : TabPageForm
    {
        private MeterClass meter;
        private DLMSOperator dlmsOper;
        private ListBox lb_result;

        public ReadSetting(MeterClass _meter, DLMSOperator _dlmsOper)
        {
            meter = _meter;
            dlmsOper = _dlmsOper;
            lb_result = new ListBox();
            lb_result.Dock = DockStyle.Fill;
            tabPage1.Text = "Read setting";
            tabPage1.Controls.Add(lb_result);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
        }

        private void ShowStep(string text, en_state state)
        {
            lb_result.Items.Add(text);
            ShowStatusText(text, state);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (meter == null)
                return;
            Global.Start((Button)sender, this);
            lb_result.Items.Clear();
            try
            {
                meter.onDelegateRecState = ShowStep;
                meter.onDelegateProgress = onDelegateProgress;
                bool ok = meter.ReadSetting(dlmsOper, new PC_ConfigManager());
                ShowStep(Const.S_Read + tabPage1.Text + " " + (ok ? Const.S_Succ : Const.S_Fail), ok ? en_state.en_normal : en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                UpdateProgress(0);
            }
        }
    }
}

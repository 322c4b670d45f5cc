using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The demand management editor: the demand reset schedule in the single action schedule editor of
    /// GPRSSingleActionForm, and the maximum demand channels kept beside it (Const.DiBmaxdemand, the schedule's
    /// Maxdemand), read and set through SingleActionSchedule as MeterClass's batch setting reads and sets the demand
    /// management. Each channel shows its demand type (ShowChannelValue, taken back by GetChannelValue), its period
    /// (minutes) and its number of periods.
    /// </summary>
    public class DemandManageForm : GPRSSingleActionForm
    {
        protected ComboBox cb_channel1 = new ComboBox();
        protected ComboBox cb_channel2 = new ComboBox();
        protected NumericUpDown ud_period1 = new NumericUpDown(), ud_period2 = new NumericUpDown();
        protected NumericUpDown ud_periodnum1 = new NumericUpDown(), ud_periodnum2 = new NumericUpDown();
        protected GroupBox gbChannels = new GroupBox();
        protected Button btn_ReadChannels = new Button(), btn_SetChannels = new Button();

        public DemandManageForm()
        {
            AddChannels();
        }

        public DemandManageForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(dlmsoper, demandreset)
        {
            AddChannels();
        }

        /// <summary>
        /// The two demand channels, below the execution times. No file names DiB's demand types: the lists give them by
        /// their number (0..255, the index being the type); a model fills its own choices.
        /// </summary>
        private void AddChannels()
        {
            ComboBox[] channels = { cb_channel1, cb_channel2 };
            NumericUpDown[] periods = { ud_period1, ud_period2 }, periodnums = { ud_periodnum1, ud_periodnum2 };
            for (int i = 0; i < channels.Length; i++)
            {
                int y = 20 + i * 28;
                Label label = new Label { Text = "Demand channel " + (i + 1), AutoSize = true, Location = new Point(10, y + 4) };
                channels[i].DropDownStyle = ComboBoxStyle.DropDownList;
                channels[i].Location = new Point(120, y);
                channels[i].Width = 70;
                for (int type = 0; type <= 255; type++)
                    channels[i].Items.Add(type.ToString());
                Label period = new Label { Text = "Period (min)", AutoSize = true, Location = new Point(200, y + 4) };
                periods[i].Maximum = 255;
                periods[i].Location = new Point(280, y);
                periods[i].Width = 50;
                Label periodnum = new Label { Text = "Periods", AutoSize = true, Location = new Point(340, y + 4) };
                periodnums[i].Maximum = 255;
                periodnums[i].Location = new Point(395, y);
                periodnums[i].Width = 30;
                gbChannels.Controls.AddRange(new Control[] { label, channels[i], period, periods[i], periodnum, periodnums[i] });
            }
            btn_ReadChannels.Name = "btn_ReadChannels";
            btn_ReadChannels.Text = "Read";
            btn_ReadChannels.Location = new Point(429, 20);
            btn_ReadChannels.Click += btn_ReadChannels_Click;
            btn_SetChannels.Name = "btn_SetChannels";
            btn_SetChannels.Text = "Set";
            btn_SetChannels.Location = new Point(510, 20);
            btn_SetChannels.Click += btn_SetChannels_Click;
            gbChannels.Text = "Demand channels";
            gbChannels.Location = new Point(3, 412);
            gbChannels.Size = new Size(618, 80);
            gbChannels.Controls.AddRange(new Control[] { btn_ReadChannels, btn_SetChannels });
            tabPage1.Controls.Add(gbChannels);
            tabPage1.Text = "Demand Management";
        }

        protected virtual byte GetChannelValue(ComboBox cbChannel)
        {
            return (byte)Math.Max(cbChannel.SelectedIndex, 0);
        }

        protected virtual void ShowChannelValue(ComboBox cbChannel, DemandParams parm1)
        {
            cbChannel.SelectedIndex = parm1.DemandType;
        }

        private void btn_ReadChannels_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadChannels();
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

        private void btn_SetChannels_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetChannels();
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

        /// <summary>Shows the meter's first two channels; a channel it does not list is left without a type.</summary>
        private void ReadChannels()
        {
            if (!singleAction.GetMaxDemandChannels(dlmsOper))
            {
                ShowStatusText(Const.S_GetMaxDemandFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return;
            }
            ComboBox[] channels = { cb_channel1, cb_channel2 };
            NumericUpDown[] periods = { ud_period1, ud_period2 }, periodnums = { ud_periodnum1, ud_periodnum2 };
            List<DemandParams> list = singleAction.Maxdemand.ChannelList;
            for (int i = 0; i < channels.Length; i++)
            {
                if (i < list.Count)
                {
                    ShowChannelValue(channels[i], list[i]);
                    periods[i].Value = list[i].Period;
                    periodnums[i].Value = list[i].PeriodNum;
                }
                else
                    channels[i].SelectedIndex = -1;
            }
            ShowStatusText(Const.S_GetMaxDemandSucc);
        }

        /// <summary>Writes the channels that have a demand type chosen, in their order.</summary>
        private void SetChannels()
        {
            ComboBox[] channels = { cb_channel1, cb_channel2 };
            NumericUpDown[] periods = { ud_period1, ud_period2 }, periodnums = { ud_periodnum1, ud_periodnum2 };
            List<DemandParams> list = new List<DemandParams>();
            for (int i = 0; i < channels.Length; i++)
                if (channels[i].SelectedIndex != -1)
                    list.Add(new DemandParams(GetChannelValue(channels[i]), (byte)periods[i].Value, (byte)periodnums[i].Value));
            singleAction.Maxdemand.ChannelList = list;
            if (singleAction.SetMaxDemandChannels(dlmsOper))
                ShowStatusText(Const.S_SetMaxDemandSucc);
            else
                ShowStatusText(Const.S_SetMaxDemandFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}

using System;
using System.Windows.Forms;
using BLL;
using DataExchange_PC;
using PublicClass;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// What a read of the meter takes in (the read part of the handheld unit's Config.xml):
    /// Read loads the file and ticks the parts, Set writes the ticks back.
    /// </summary>
    public class HHUConfigureData : TabPageForm
    {
        private DLMSOperator dlmsOper;
        private MeterClass meter;
        private PC_ConfigManager pcConfigManager = new PC_ConfigManager();
        private CheckedListBox clb_read;

        private static readonly string[] items =
        {
            "Meter parameters", "Basic status", "Activity calendar", "Special days table",
            "Cumulative active energy", "Tariff", "Error status", "Demand accumulation"
        };

        public HHUConfigureData(DLMSOperator _dlmsOper, MeterClass _meter)
        {
            dlmsOper = _dlmsOper;
            meter = _meter;
            clb_read = new CheckedListBox();
            clb_read.Dock = DockStyle.Fill;
            clb_read.CheckOnClick = true;
            clb_read.Items.AddRange(items);
            tabPage1.Text = "Read configuration";
            tabPage1.Controls.Add(clb_read);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_Set.Click += new EventHandler(btn_Set_Click);
        }

        private bool[] Flags(ReadConfig config)
        {
            return new bool[]
            {
                config.bReadMeterParamData, config.bReadMeterBasicStatusData, config.bReadActivityCalendar, config.bReadSpecialDaysTable,
                config.bCumulativeActive, config.bTariff, config.bErrorStatus, config.bDemandAccumulation
            };
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            try
            {
                pcConfigManager.LoadXML();
                if (pcConfigManager.configManager == null)
                {
                    pcConfigManager.configManager = new ConfigManager();
                }
                bool[] flags = Flags(pcConfigManager.configManager.readConfig);
                for (int i = 0; i < flags.Length; i++)
                {
                    clb_read.SetItemChecked(i, flags[i]);
                }
                ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                if (pcConfigManager.configManager == null)
                {
                    pcConfigManager.configManager = new ConfigManager();
                }
                ReadConfig config = pcConfigManager.configManager.readConfig;
                config.bReadMeterParamData = clb_read.GetItemChecked(0);
                config.bReadMeterBasicStatusData = clb_read.GetItemChecked(1);
                config.bReadActivityCalendar = clb_read.GetItemChecked(2);
                config.bReadSpecialDaysTable = clb_read.GetItemChecked(3);
                config.bCumulativeActive = clb_read.GetItemChecked(4);
                config.bTariff = clb_read.GetItemChecked(5);
                config.bErrorStatus = clb_read.GetItemChecked(6);
                config.bDemandAccumulation = clb_read.GetItemChecked(7);
                pcConfigManager.SaveXML();
                ShowStatusText(Const.S_Set + tabPage1.Text + " " + Const.S_Succ);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }
    }
}

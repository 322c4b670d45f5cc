/*
 * Extends the device class for Tuna meters with a tamper event log and two Tuna load profiles. The
 * tamper log is created in both constructors. It is read as an extra event-log step with progress
 * updates and is copied to and from HHU data along with the other logs. Each load profile is a
 * TunaLoadProfileClass built from a fixed OBIS hex string and a configuration section name.
 */
using System.Collections.Generic;
using BLL;
using Const = SmartSet.Const;
using DataExchange_PC;
using Melsazo;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using Utils;

namespace SmartSet.Forms.TUNA
{
    public class TunaMeterClass : DeviceClass
    {
        /// <summary>
        /// May be replaced through the setter, including with null; every use below checks for null
        /// first.
        /// </summary>
        EventLogsClass tamperEventLogsClass;
        public EventLogsClass TamperEventLogsClass
        {
            get { return tamperEventLogsClass; }
            set { tamperEventLogsClass = value; }
        }
        public TunaMeterClass(XMLConfig xmlConfig)
            : base(xmlConfig)
        {
            tamperEventLogsClass = new TunaTamperEventLogClass(this, xmlConfig);

        }

        public TunaMeterClass(string deviceno, string accountno, string address, string name, int concentratorid, int areaid, EN_DeviceType devicetype, int sapid, XMLConfig xmlConfig)
            : base(deviceno, accountno, address, name, concentratorid, areaid, devicetype, sapid, xmlConfig)
        {
            tamperEventLogsClass = new TunaTamperEventLogClass(this, xmlConfig);
        }

        protected override LoadProfileExtend CreatePowerQualityLoadProfile(XMLConfig xmlConfig)
        {
            // The two profiles differ only in the OBIS hex string and the configuration name
            // passed in.
            return new TunaLoadProfileClass(this, "0100630102FF", xmlConfig, "PowerQualityLoadProfile");
        }
        protected override LoadProfileExtend CreateEnergyLoadProfile(XMLConfig xmlConfig)
        {
            return new TunaLoadProfileClass(this, "0100630101FF", xmlConfig, "EnergyLoadProfile");
        }

        protected override bool ReadOtherEventLog(BLL.DLMSOperator dlmsOper, DataExchange_PC.PC_ConfigManager pccofigManager)
        {
            if (tamperEventLogsClass != null)
            {
                ShowStatusText(Const.S_Read + "Tamper Event log...");
                UpdateProgress(5);

                // Filtered by the OBIS list in the read configuration. On failure the method
                // returns false before progress reaches 10.
                if (tamperEventLogsClass.ReadProfile(dlmsOper, 2, pccofigManager.configManager.readConfig.OBISCodeList))
                    ShowStatusText(Const.S_Read + "Tamper event log " + Const.S_Succ);
                else
                {
                    ShowStatusText(Const.S_Read + "Tamper event log " + Const.S_Fail, en_state.en_error);
                    return false;
                }

                UpdateProgress(10);
            }

            // Also returns true when there is no tamper log to read.
            return true;
        }

        protected override void CopyOtherEventLogsToHHU(List<PublicClass.MeterDataProfile> list)
        {
            if (tamperEventLogsClass != null)
                tamperEventLogsClass.CopyToHHU(list);
        }

        protected override void CopyOtherEventLogFromHHU(PublicClass.MeterDataProfile meterdataprofile)
        {
            if (tamperEventLogsClass != null)
                tamperEventLogsClass.CopyFromHHU(meterdataprofile);
        }

        /// <summary>
        /// Only stored and exposed; nothing in this class reads it.
        /// </summary>
        private DataItem cydelin04LogFileConfig;
        public DataItem Cydelin04LogFileConfig {
            get {
                return cydelin04LogFileConfig;
            }
            set { cydelin04LogFileConfig = value; }
        }
        

    }
}

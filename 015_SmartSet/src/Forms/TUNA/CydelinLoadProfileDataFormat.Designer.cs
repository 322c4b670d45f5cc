using System.Collections.Generic;

namespace SmartSet.Forms.TUNA
{
    public static class CydelinLoadProfileDataFormat
    {
        public static List<string> voltageObisList = new List<string>();
        public static List<string> currentObisList = new List<string>();
        public static List<string> powerFactorObisList = new List<string>();
        public static List<string> activeEnergyObisList = new List<string>();
        public static List<string> reactiveEnergyObisList = new List<string>();
        public static List<string> apparentEnergyObisList = new List<string>();
        public static List<string> activePowerObisList = new List<string>();
        public static List<string> apparentPowerObisList = new List<string>();
        public static List<string> minuteObisList = new List<string>();

        static CydelinLoadProfileDataFormat()
        {
            FillDataFormatList();
        }

        public static void FillDataFormatList()
        {
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.32.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.52.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.72.7.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.12.27.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.32.0.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.52.0.0.255"));
            voltageObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.72.0.0.255"));

            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.31.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.51.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.71.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.91.7.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.31.0.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.51.0.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.71.0.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.31.27.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.51.27.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.71.27.0.255"));
            currentObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.11.27.0.255"));

            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.33.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.53.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.73.7.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.33.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.53.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.73.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.13.0.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.13.9.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.33.27.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.53.27.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.73.27.0.255"));
            powerFactorObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.13.27.0.255"));

            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.1.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.2.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.3.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.4.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.5.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.6.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.7.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.8.8.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.15.29.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.1.8.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.2.8.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.1.9.0.255"));
            activeEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.2.9.0.255"));

            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.3.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.4.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.5.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.6.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.7.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.8.8.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.3.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.4.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.5.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.6.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.7.9.0.255"));
            reactiveEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.8.9.0.255"));

            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.0.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.1.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.2.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.3.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.4.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.5.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.6.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.7.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.8.8.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.129.29.0.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.8.0.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.10.8.0.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.9.9.0.255"));
            apparentEnergyObisList.Add(SmartSet.Common.Common.OBISCode2Hex("1.0.10.9.0.255"));
        }
    }
}

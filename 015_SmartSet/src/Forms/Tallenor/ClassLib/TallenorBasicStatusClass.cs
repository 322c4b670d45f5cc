using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    /// <summary>
    /// The meter's instantaneous values (voltages, currents, powers, power factors, frequency,
    /// phase angles, temperature) as DataItems, "--" until read. A single phase meter lists only
    /// the phase 1 values. All are registers (class 3), read at attribute 2.
    /// </summary>
    [Serializable]
    public class TallenorBasicStatusClass
    {
        private List<DataItem> instantParamList = new List<DataItem>();

        private static readonly string[,] ThreePhase =
        {
            { "Voltage L1", "1.0.32.7.0.255" }, { "Voltage L2", "1.0.52.7.0.255" }, { "Voltage L3", "1.0.72.7.0.255" },
            { "Current L1", "1.0.31.7.0.255" }, { "Current L2", "1.0.51.7.0.255" }, { "Current L3", "1.0.71.7.0.255" },
            { "Neutral Current", "1.0.91.7.0.255" },
            { "Active Power Total", "1.0.1.7.0.255" }, { "Active Power L1", "1.0.21.7.0.255" },
            { "Active Power L2", "1.0.41.7.0.255" }, { "Active Power L3", "1.0.61.7.0.255" },
            { "Reactive Power Total", "1.0.3.7.0.255" }, { "Apparent Power Total", "1.0.9.7.0.255" },
            { "Power Factor Total", "1.0.13.7.0.255" }, { "Power Factor L1", "1.0.33.7.0.255" },
            { "Power Factor L2", "1.0.53.7.0.255" }, { "Power Factor L3", "1.0.73.7.0.255" },
            { "Frequency", "1.0.14.7.0.255" },
            { "Phase Angle U(L1)-I(L1)", "1.0.81.7.4.255" }, { "Phase Angle U(L2)-I(L2)", "1.0.81.7.15.255" },
            { "Phase Angle U(L3)-I(L3)", "1.0.81.7.26.255" },
            { "Temperature", "0.0.96.9.0.255" },
        };

        private static readonly string[] SinglePhaseNames = { "Voltage L1", "Current L1", "Neutral Current",
            "Active Power Total", "Reactive Power Total", "Apparent Power Total", "Power Factor Total", "Frequency",
            "Phase Angle U(L1)-I(L1)", "Temperature" };

        /// <summary>
        /// For XML serialization; the list stays empty until set or refreshed.
        /// </summary>
        public TallenorBasicStatusClass()
        {
        }

        public TallenorBasicStatusClass(TallenorMeterClass meter)
        {
            RefreshInstantParamList(meter);
        }

        public List<DataItem> InstantParamList
        {
            get { return instantParamList; }
            set { instantParamList = value; }
        }

        /// <summary>
        /// Rebuilds the list for the meter's phase type; values read before are dropped.
        /// </summary>
        public void RefreshInstantParamList(TallenorMeterClass meter)
        {
            bool singlePhase = meter != null && meter.issp;
            instantParamList = new List<DataItem>();
            for (int i = 0; i < ThreePhase.GetLength(0); i++)
            {
                if (singlePhase && Array.IndexOf(SinglePhaseNames, ThreePhase[i, 0]) < 0)
                    continue;
                instantParamList.Add(new DataItem(ThreePhase[i, 0], ThreePhase[i, 1], 3, 2, RegisterType.Undefined, "--"));
            }
        }

        /// <summary>
        /// Reads every item with its scaler and unit; false only when a read throws.
        /// </summary>
        internal bool ReadInstantParamWithList(DLMSOperator dlmsOper)
        {
            try
            {
                if (dlmsOper != null)
                {
                    foreach (DataItem item in instantParamList)
                        item.Read(dlmsOper, true);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

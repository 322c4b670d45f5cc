/*
 * Builds two fixed lists of DataItem descriptors for a meter's maximum demand readings: one for
 * the maximum demand values with their capture times, and one for the cumulative maximum demand
 * values. Every descriptor is created once as a private field. The constructor creates both lists
 * and then calls InitDataList, which fills them in a set order. Callers read the two public lists.
 * The constructor also keeps the meter it was given, but only when it is a TallenorMeterClass.
 */
using System.Collections.Generic;
using SmartSet.Forms.Read;
using Melsazo.DLMS;

namespace SmartSet.Forms.Tallenor.ClassLib
{
    public class TallenorDemandEnergyClass
    {

        /// <summary>
        /// Holds 14 entries in pairs. The overall value comes first, followed by its capture time,
        /// then rates 1 to 6, each followed by its own capture time. Code that reads entries by
        /// position depends on this order.
        /// </summary>
        public List<DataItem> maxDemandlist;
        /// <summary>
        /// Holds 7 entries with no capture-time items: the overall cumulative value first, then
        /// rates 1 to 6 in ascending order.
        /// </summary>
        public List<DataItem> cumulativeMaxDemandList;

        private TallenorMeterClass meter;

        /// <summary>
        /// Each value item and its capture-time partner share one code string and the first numeric
        /// argument 4. They differ only in the second argument (2 or 5) and in the register type
        /// (Time for the capture time). The fifth group of the code selects the rate: 0 is the
        /// overall value, and 1 to 6 are the individual rates.
        /// </summary>
        private DataItem activeMaxDemand = new DataItem("Active Max Demand", "1.0.15.6.0.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandCaptureTime = new DataItem("Active Max Demand -Capture Time", "1.0.15.6.0.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate1 = new DataItem("Active Max Demand Rate1", "1.0.15.6.1.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate1CaptureTime = new DataItem("Active Max Demand Rate1 -Capture Time", "1.0.15.6.1.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate2 = new DataItem("Active Max Demand Rate2", "1.0.15.6.2.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate2CaptureTime = new DataItem("Active Max Demand Rate2 -Capture Time", "1.0.15.6.2.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate3 = new DataItem("Active Max Demand Rate3", "1.0.15.6.3.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate3CaptureTime = new DataItem("Active Max Demand Rate3 -Capture Time", "1.0.15.6.3.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate4 = new DataItem("Active Max Demand Rate4", "1.0.15.6.4.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate4CaptureTime = new DataItem("Active Max Demand Rate4 -Capture Time", "1.0.15.6.4.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate5 = new DataItem("Active Max Demand Rate5", "1.0.15.6.5.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate5CaptureTime = new DataItem("Active Max Demand Rate5 -Capture Time", "1.0.15.6.5.255", 4, 5, RegisterType.Time, "--");
        private DataItem activeMaxDemandRate6 = new DataItem("Active Max Demand Rate6", "1.0.15.6.6.255", 4, 2, RegisterType.Undefined, "--");
        private DataItem activeMaxDemandRate6CaptureTime = new DataItem("Active Max Demand Rate6 -Capture Time", "1.0.15.6.6.255", 4, 5, RegisterType.Time, "--");


        /// <summary>
        /// The cumulative items follow the same code pattern but use 2 instead of 6 in the third
        /// group. Their first numeric argument is 3 rather than 4, and they have no capture-time
        /// partner.
        /// </summary>
        private DataItem cumulativeActiveMaxDemand = new DataItem("Cumulative Active Max Demand", "1.0.15.2.0.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate1 = new DataItem("Cumulative Active Max Demand Rate1", "1.0.15.2.1.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate2 = new DataItem("Cumulative Active Max Demand Rate2", "1.0.15.2.2.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate3 = new DataItem("Cumulative Active Max Demand Rate3", "1.0.15.2.3.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate4 = new DataItem("Cumulative Active Max Demand Rate4", "1.0.15.2.4.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate5 = new DataItem("Cumulative Active Max Demand Rate5", "1.0.15.2.5.255", 3, 2, RegisterType.Undefined, "--");
        private DataItem cumulativeActiveMaxDemandRate6 = new DataItem("Cumulative Active Max Demand Rate6", "1.0.15.2.6.255", 3, 2, RegisterType.Undefined, "--");




        public TallenorDemandEnergyClass(MeterClass _meter)
        {
            // If _meter is not a TallenorMeterClass, the as cast leaves meter null and does not throw.
            meter = _meter as TallenorMeterClass;

            // Both lists must exist before InitDataList runs, because it fills only lists that are
            // not null. Calling it first would leave both lists empty.
            maxDemandlist = new List<DataItem>();
            cumulativeMaxDemandList = new List<DataItem>();

            InitDataList();
        }

        private void InitDataList()
        {
            // In the constructor's flow this check is always true. It skips filling only if the
            // public field has been set to null.
            if (maxDemandlist != null)
            {
                // Clearing first means a repeated call rebuilds the list instead of appending a
                // second copy of the same field instances.
                maxDemandlist.Clear();

                maxDemandlist.Add(activeMaxDemand);
                maxDemandlist.Add(activeMaxDemandCaptureTime);

                maxDemandlist.Add(activeMaxDemandRate1);
                maxDemandlist.Add(activeMaxDemandRate1CaptureTime);

                maxDemandlist.Add(activeMaxDemandRate2);
                maxDemandlist.Add(activeMaxDemandRate2CaptureTime);

                maxDemandlist.Add(activeMaxDemandRate3);
                maxDemandlist.Add(activeMaxDemandRate3CaptureTime);

                maxDemandlist.Add(activeMaxDemandRate4);
                maxDemandlist.Add(activeMaxDemandRate4CaptureTime);

                maxDemandlist.Add(activeMaxDemandRate5);
                maxDemandlist.Add(activeMaxDemandRate5CaptureTime);

                maxDemandlist.Add(activeMaxDemandRate6);
                maxDemandlist.Add(activeMaxDemandRate6CaptureTime);
            }

            if (cumulativeMaxDemandList != null)
            {
                cumulativeMaxDemandList.Clear();

                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemand);

                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate1);
                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate2);
                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate3);
                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate4);
                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate5);
                cumulativeMaxDemandList.Add(cumulativeActiveMaxDemandRate6);
            }
        }
    }
}

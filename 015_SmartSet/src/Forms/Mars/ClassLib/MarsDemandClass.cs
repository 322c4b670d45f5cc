/*
 * Builds the Mars meter's demand register catalogue in memory. It holds six maximum-demand
 * registers, both as public fields and in marsDemandList, and 24 current-demand registers in
 * marsDemandReg. Nothing here talks to the meter. The constructor fills every name and OBIS code
 * at once, so both lists are complete as soon as the object exists. The list entries are the same
 * instances as the fields, so a value stored through either is seen through both.
 */
using System.Collections.Generic;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsDemandClass : BaseClass
    {
        /// <summary>
        /// Created by field initializers, which run before the constructor body, so InitDemandClass
        /// sets names and codes on objects that already exist.
        /// </summary>
        public ExtendedRegisterClass maximumActivePowerValuesImported = new ExtendedRegisterClass();
        public ExtendedRegisterClass maximumActivePowerValuesExported = new ExtendedRegisterClass();
        public ExtendedRegisterClass maximumReactivePowerValuesQ1 = new ExtendedRegisterClass();
        public ExtendedRegisterClass maximumReactivePowerValuesQ2 = new ExtendedRegisterClass();
        public ExtendedRegisterClass maximumReactivePowerValuesQ3 = new ExtendedRegisterClass();
        public ExtendedRegisterClass maximumReactivePowerValuesQ4 = new ExtendedRegisterClass();

        DLMSOperator dlmsOperator;
        MarsMeterClass marsMeter;
        public List<ExtendedRegisterClass> marsDemandList;
        public List<DemandRegisterClass> marsDemandReg;

        public MarsDemandClass(MeterClass _meter)
        {
            // The as-cast yields null instead of throwing when the meter is not a MarsMeterClass,
            // and marsMeter then stays null.
            marsMeter = _meter as MarsMeterClass;
            InitDemandClass();
        }

        void InitDemandClass()
        {
            marsDemandList = new List<ExtendedRegisterClass>();
            marsDemandReg = new List<DemandRegisterClass>();
            // All six codes share one pattern. The third field picks the quantity (1 import, 2
            // export, 5 to 8 reactive Q1 to Q4), and the fourth field is 6 for these maximum
            // values.
            maximumActivePowerValuesImported.Name = "The maximum active power values imported";
            maximumActivePowerValuesImported.OBIS = "1.0.1.6.0.255";

            maximumActivePowerValuesExported.Name = "The maximum active power values exported";
            maximumActivePowerValuesExported.OBIS = "1.0.2.6.0.255";

            maximumReactivePowerValuesQ1.Name = "The maximum reactive power values Q1";
            maximumReactivePowerValuesQ1.OBIS = "1.0.5.6.0.255";

            maximumReactivePowerValuesQ2.Name = "The maximum reactive power values Q2";
            maximumReactivePowerValuesQ2.OBIS = "1.0.6.6.0.255";

            maximumReactivePowerValuesQ3.Name = "The maximum reactive power values Q3";
            maximumReactivePowerValuesQ3.OBIS = "1.0.7.6.0.255";

            maximumReactivePowerValuesQ4.Name = "The maximum reactive power values Q4";
            maximumReactivePowerValuesQ4.OBIS = "1.0.8.6.0.255";

            // The order of these Adds fixes each register's index in marsDemandList; for example,
            // index 1 is the exported maximum.
            marsDemandList.Add(maximumActivePowerValuesImported);
            marsDemandList.Add(maximumActivePowerValuesExported);
            marsDemandList.Add(maximumReactivePowerValuesQ1);
            marsDemandList.Add(maximumReactivePowerValuesQ2);
            marsDemandList.Add(maximumReactivePowerValuesQ3);
            marsDemandList.Add(maximumReactivePowerValuesQ4);

            //读取普通数据寄存器
            string[] names = new string[] { "Current  Demand +A ", "Current  Demand +A  rate 1",
                                "Current  Demand +A  rate 2", "Current  Demand +A  rate 3", 
                                "Current  Demand -A", "Current  Demand -A rate 1", 
                                "Current  Demand -A rate 2", "Current  Demand -A rate 3",
                                "Current  Demand Q1", "Current  Demand Q1  rate 1", 
                                "Current  Demand Q1  rate 2", "Current  Demand Q1  rate 3",
                                "Current  Demand Q2", "Current  Demand Q2  rate 1", 
                                "Current  Demand Q2  rate 2", "Current  Demand Q2  rate 3",
                                "Current  Demand Q3", "Current  Demand Q3  rate 1",
                                "Current  Demand Q3  rate 2", "Current  Demand Q3  rate 3",
                                "Current  Demand Q4", "Current  Demand Q4  rate 1",
                                "Current  Demand Q4  rate 2", "Current  Demand Q4  rate 3", };

            // Runs parallel to names: entry i of each array describes the same register, and the
            // fifth field is the rate, with 0 for the total. Both arrays need at least 24 entries
            // in matching order, or the loop below throws or pairs a name with the wrong code.
            string[] oBISs = new string[] { "1.0.1.4.0.255", "1.0.1.4.1.255", "1.0.1.4.2.255", "1.0.1.4.3.255",
                                "1.0.2.4.0.255", "1.0.2.4.1.255", "1.0.2.4.2.255", "1.0.2.4.3.255",
                                "1.0.5.4.0.255", "1.0.5.4.1.255", "1.0.5.4.2.255", "1.0.5.4.3.255",
                                "1.0.6.4.0.255", "1.0.6.4.1.255", "1.0.6.4.2.255", "1.0.6.4.3.255",
                                "1.0.7.4.0.255", "1.0.7.4.1.255", "1.0.7.4.2.255", "1.0.7.4.3.255",
                                "1.0.8.4.0.255", "1.0.8.4.1.255", "1.0.8.4.2.255", "1.0.8.4.3.255", };

            // Pairs the arrays by index; for example, i = 5 gives "Current  Demand -A rate 1" with
            // "1.0.2.4.1.255". The bound 24 is fixed and not taken from the arrays' length.
            for (int i = 0; i < 24; i++)
            {
                DemandRegisterClass drc = new DemandRegisterClass();
                drc.Name = names[i];
                drc.oBis = oBISs[i];
                marsDemandReg.Add(drc);
            }
        }
    }
}

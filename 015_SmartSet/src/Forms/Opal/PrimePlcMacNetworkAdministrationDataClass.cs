using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME MAC network administration data (class 85). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcMacNetworkAdministrationDataClass : BaseClass
    {
        public List<MacListMulticastEntriesElement> MacListMulticastEntries;
        public List<short> MacListSwitchTable;
        public List<MacListDirectTableElement> MacListDirectTable;
        public List<MacListAvailableSwitchesElement> MacListAvailableSwitches;
        public List<MacListPhyCommElement> MacListPhyComm;

        private MeterClass meterClass;

        public PrimePlcMacNetworkAdministrationDataClass()
        {
        }

        public PrimePlcMacNetworkAdministrationDataClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcMacNetworkAdministrationData Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = new BLL.ClassPrimePlcMacNetworkAdministrationData(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadMacListMulticastEntries(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 2);
            if (obj != null) MacListMulticastEntries = obj.MacListMulticastEntries;
            return obj != null;
        }

        public bool ReadMacListSwitchTable(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 3);
            if (obj != null) MacListSwitchTable = obj.MacListSwitchTable;
            return obj != null;
        }

        public bool ReadMacListDirectTable(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 4);
            if (obj != null) MacListDirectTable = obj.MacListDirectTable;
            return obj != null;
        }

        public bool ReadMacListAvailableSwitches(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 5);
            if (obj != null) MacListAvailableSwitches = obj.MacListAvailableSwitches;
            return obj != null;
        }

        public bool ReadMacListPhyComm(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcMacNetworkAdministrationData obj = Get(dlmsOper, 6);
            if (obj != null) MacListPhyComm = obj.MacListPhyComm;
            return obj != null;
        }
    }
}

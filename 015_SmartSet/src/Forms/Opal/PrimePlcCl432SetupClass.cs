using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME 61334-4-32 LLC SSCS setup (class 80): device and base node address. Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcCl432SetupClass : BaseClass
    {
        public ushort DeviceAddress;
        public ushort BaseNodeAddress;

        private MeterClass meterClass;

        public PrimePlcCl432SetupClass()
        {
        }

        public PrimePlcCl432SetupClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcCl432Setup Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcCl432Setup obj = new BLL.ClassPrimePlcCl432Setup(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicalName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcCl432Setup obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadDeviceAddress(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcCl432Setup obj = Get(dlmsOper, 2);
            if (obj != null) DeviceAddress = obj.DeviceAddress;
            return obj != null;
        }

        public bool ReadBaseNodeAddress(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcCl432Setup obj = Get(dlmsOper, 3);
            if (obj != null) BaseNodeAddress = obj.BaseNodeAddress;
            return obj != null;
        }
    }
}

using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// PRIME application identification (class 86). Each Read gets one attribute (the logical name is attribute 1, the rest follow
    /// in the object's order) and keeps the value read.
    /// </summary>
    public class PrimePlcApplicationIdentificationClass : BaseClass
    {
        public string FirmwareVersion;
        public ushort VendorId;
        public ushort ProductId;

        private MeterClass meterClass;

        public PrimePlcApplicationIdentificationClass()
        {
        }

        public PrimePlcApplicationIdentificationClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private BLL.ClassPrimePlcApplicationIdentification Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            BLL.ClassPrimePlcApplicationIdentification obj = new BLL.ClassPrimePlcApplicationIdentification(dlmsOper.GetClassDLMS);
            obj.OBISCode = oBis;
            obj.AttributeID = attr;
            return obj.Get() ? obj : null;
        }

        public bool ReadLogicalName(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcApplicationIdentification obj = Get(dlmsOper, 1);
            if (obj != null) LogicalName = obj.LogicName;
            return obj != null;
        }

        public bool ReadFirmwareVersion(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcApplicationIdentification obj = Get(dlmsOper, 2);
            if (obj != null) FirmwareVersion = obj.FirmwareVersion;
            return obj != null;
        }

        public bool ReadVendorId(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcApplicationIdentification obj = Get(dlmsOper, 3);
            if (obj != null) VendorId = obj.VendorId;
            return obj != null;
        }

        public bool ReadProductId(DLMSOperator dlmsOper)
        {
            BLL.ClassPrimePlcApplicationIdentification obj = Get(dlmsOper, 4);
            if (obj != null) ProductId = obj.ProductId;
            return obj != null;
        }
    }
}

using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The change of tenancy / change of supplier object (interface class 9100): the passive
    /// record (start time 8, tenant reference 10, supplier reference 12, supplier id 13) that
    /// becomes active at the activation time (14).
    /// </summary>
    public class CoTSClass : BaseClass
    {
        public CustomDateTime PassiveDateTime;
        public string PassiveTenantReference;
        public string PassiveSupplierReference;
        public ushort PassiveSupplierId;
        public CustomDateTime ActivationTime;
        private MeterClass meterClass;

        public CoTSClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        private BLL.ClassCoTSObjects CoTSObject(BLL.DLMSOperator dlmsOper, byte attributeId)
        {
            BLL.ClassCoTSObjects cots = new BLL.ClassCoTSObjects(dlmsOper.GetClassDLMS);
            cots.OBISCode = oBis;
            cots.AttributeID = attributeId;
            return cots;
        }

        internal bool ReadPassiveDateTimeOfStart(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 8);
            if (!cots.Get())
                return false;
            PassiveDateTime = cots.PassiveDateTime;
            return true;
        }

        internal bool SetPassiveDateTimeOfStart(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 8);
            cots.PassiveDateTime = PassiveDateTime;
            return cots.Set();
        }

        internal bool ReadPassiveTenantReference(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 10);
            if (!cots.Get())
                return false;
            PassiveTenantReference = cots.PassiveTenantReference;
            return true;
        }

        internal bool SetPassiveTenantReference(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 10);
            cots.PassiveTenantReference = PassiveTenantReference;
            return cots.Set();
        }

        internal bool ReadPassiveSupplierReference(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 12);
            if (!cots.Get())
                return false;
            PassiveSupplierReference = cots.PassiveSupplierReference;
            return true;
        }

        internal bool SetPassiveSupplierReference(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 12);
            cots.PassiveSupplierReference = PassiveSupplierReference;
            return cots.Set();
        }

        internal bool ReadPassiveSupplierId(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 13);
            if (!cots.Get())
                return false;
            PassiveSupplierId = cots.PassiveSupplierId;
            return true;
        }

        internal bool SetPassiveSupplierId(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 13);
            cots.PassiveSupplierId = PassiveSupplierId;
            return cots.Set();
        }

        internal bool ReadActivationTime(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 14);
            if (!cots.Get())
                return false;
            ActivationTime = cots.ActivationTime;
            return true;
        }

        internal bool SetActivationTime(BLL.DLMSOperator dlmsOper)
        {
            BLL.ClassCoTSObjects cots = CoTSObject(dlmsOper, 14);
            cots.ActivationTime = ActivationTime;
            return cots.Set();
        }
    }
}

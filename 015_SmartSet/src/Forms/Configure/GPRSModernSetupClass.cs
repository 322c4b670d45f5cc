using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One GPRS modem setup object (class 45) on the meter, selected by its OBIS code: attribute 2
    /// APN, 3 PIN code, 4 quality of service (default and requested together). Read and Set return
    /// false when the operator is null or the transfer fails.
    /// </summary>
    public class GPRSModernSetupClass : BaseClass
    {
        private MeterClass meterClass;
        public string APNName;
        public UInt16 PINCode;
        public QosElement DefaultQos;
        public QosElement RequestQos;

        public GPRSModernSetupClass()
        {
        }

        public GPRSModernSetupClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        /// <summary>
        /// Reads the attribute that the caller chose on the operator's GPRS modem setup wrapper.
        /// </summary>
        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassGPRSModemSetup gprs = dlmsOper.GetClassDLMS.classGPRSModemSetup;
            gprs.OBISCode = this.oBis;
            if (!gprs.Get())
                return false;
            switch (gprs.AttributeID)
            {
                case 2: APNName = gprs.APNName; break;
                case 3: PINCode = gprs.PINCode; break;
                case 4: DefaultQos = gprs.DefaultQos; RequestQos = gprs.RequestQos; break;
            }
            return true;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            dlmsOper.GetClassDLMS.classGPRSModemSetup.AttributeID = attrId;
            return Read(dlmsOper);
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassGPRSModemSetup gprs = dlmsOper.GetClassDLMS.classGPRSModemSetup;
            gprs.OBISCode = this.oBis;
            gprs.AttributeID = attrId;
            gprs.APNName = APNName;
            gprs.PINCode = PINCode;
            gprs.DefaultQos = DefaultQos;
            gprs.RequestQos = RequestQos;
            return SmartSet.Forms.Configure.SetRequestHelper.Send(dlmsOper, gprs.Set, IsDoSaveToBinFile);
        }

        internal bool ReadAPN(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadPinCode(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadQualityOfService(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }

        internal bool SetAPN(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetPinCode(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetQualityOfService(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
    }
}

using BLL;
using Melsazo.DLMS;
using ClassMBusMasterPortSetup = BLL.ClassMBusMasterPortSetup;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// M-Bus master port setup (class 74): the port's communication speed (attribute 2).
    /// </summary>
    public class MBusMasterPortSetupClass : BaseClass
    {
        public BaudrateEnum CommSpeed;

        private MeterClass meterClass;

        public MBusMasterPortSetupClass()
        {
        }

        public MBusMasterPortSetupClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        private ClassMBusMasterPortSetup NewPort(DLMSOperator dlmsOper)
        {
            ClassMBusMasterPortSetup port = new ClassMBusMasterPortSetup(dlmsOper.GetClassDLMS);
            port.OBISCode = oBis;
            port.AttributeID = 2;
            return port;
        }

        public bool ReadCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            ClassMBusMasterPortSetup port = NewPort(dlmsOper);
            if (!port.Get())
                return false;
            CommSpeed = port.CommSpeed;
            return true;
        }

        public bool SetCommSpeed(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            ClassMBusMasterPortSetup port = NewPort(dlmsOper);
            port.CommSpeed = CommSpeed;
            return port.Set();
        }
    }
}

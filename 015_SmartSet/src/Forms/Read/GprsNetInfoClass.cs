/*
 * Reads the GPRS network information object from a meter. Read sets a fixed OBIS code and
 * attribute 2 on the operator's shared class-data accessor, calls Get and casts the returned
 * value. It returns false, leaving gprsNetworkInfoObj unchanged, when the operator is null or Get
 * fails.
 */
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    public class GprsNetInfoClass : BaseClass
    {
        MeterBasicStatus basicStatus;
        public GprsNetworkInformation gprsNetworkInfoObj;
        public GprsNetInfoClass(MeterBasicStatus basicstatus)
        {
            basicStatus = basicstatus;
        }
        public bool Read(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = "00015E1F04FF";
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;

                if (dlmsoper.GetClassDLMS.classData.Get())
                {
                    gprsNetworkInfoObj = (GprsNetworkInformation)dlmsoper.GetClassDLMS.classData.Value;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}

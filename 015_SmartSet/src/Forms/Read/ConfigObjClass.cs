/*
 * Holds one configuration object that is read from or written to a meter through the operator's
 * shared class-data accessor. Read points the accessor at a fixed OBIS code with attribute 2,
 * calls Get and keeps the value. Set writes the held object back to the same code. Both return
 * false when the operator is null.
 */
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    public class ConfigObjClass : BaseClass
    {
        MeterBasicStatus basicStatus;
        public ConfigurationObj configurationObj;
        public ConfigObjClass(MeterBasicStatus basicstatus)
        {
            basicStatus = basicstatus;
        }
        internal bool Read(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = "00015E1F03FF";
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsoper.GetClassDLMS.classData.Get())
                {
                    // The cast throws if the returned value is not a ConfigurationObj.
                    // configurationObj is replaced only after a successful Get.
                    configurationObj = (ConfigurationObj)dlmsoper.GetClassDLMS.classData.Value;
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        internal bool Set(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = "00015E1F03FF";
                return dlmsoper.GetClassDLMS.classData.SetConfigurationObject(configurationObj);
            }
            else
                return false;
        }
    }
}

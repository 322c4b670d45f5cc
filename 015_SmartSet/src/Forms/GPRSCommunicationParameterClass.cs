/*
 * Reads and writes one GPRS communication-parameter object through the operator's shared
 * `classData` helper, using attribute 2. The constructor converts the given OBIS text with
 * `OBISCode2Hex`; the parameterless constructor leaves `OBIS` empty. `Read` casts the helper's
 * `Value` into `gprsCommunicationParameter`, and `Set` sends that same field, so the field must be
 * filled, by `Read` or by assignment, before `Set`.
 */
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms
{
    public class GPRSCommunicationParameterClass
    {
        public GprsCommunicationParameter gprsCommunicationParameter;

        public string OBIS = "";

        public GPRSCommunicationParameterClass(string obis)
        {
            OBIS = Common.Common.OBISCode2Hex(obis);
        }

        public GPRSCommunicationParameterClass()
        {
        }

        public bool Read(DLMSOperator dlmsoper)
        {
            if (dlmsoper == null) return false;

            dlmsoper.GetClassDLMS.classData.OBISCode = OBIS;
            dlmsoper.GetClassDLMS.classData.AttributeID = 0x02;

            if (dlmsoper.GetClassDLMS.classData.Get())
            {
                // A failed `Get` leaves the field unchanged. A successful one whose `Value` is of
                // another type throws `InvalidCastException` here.
                gprsCommunicationParameter = (GprsCommunicationParameter)dlmsoper.GetClassDLMS.classData.Value;
                return true;
            }
            else
                return false;
        }

        public bool Set(DLMSOperator dlmsoper)
        {
            if (dlmsoper == null) return false;

            dlmsoper.GetClassDLMS.classData.OBISCode = OBIS;
            dlmsoper.GetClassDLMS.classData.AttributeID = 0x02;

            return dlmsoper.GetClassDLMS.classData.SetGprsCommunicationParameters(gprsCommunicationParameter);
        }
    }
}

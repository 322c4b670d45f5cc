/*
 * Reads a list of meter-connection records through the operator's shared `classData` helper, using
 * attribute 2 and the OBIS converted by `OBISCode2Hex` in the constructor. The caller's selector
 * goes to `GetMeterConnectInfo`, and on success the helper's `Value` is cast into
 * `meterConnectInfoList`. A null operator or a failed read returns false and leaves the list as it
 * was.
 */
using System.Collections.Generic;
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms
{
    public class MeterConnectInfoClass
    {
        public List<MeterConnectInfo> meterConnectInfoList;

        public string OBIS = "";

        public MeterConnectInfoClass(string obis)
        {
            OBIS = Common.Common.OBISCode2Hex(obis);
        }

        public bool Read(byte selector, DLMSOperator dlmsoper)
        {
            if (dlmsoper == null) return false;

            dlmsoper.GetClassDLMS.classData.OBISCode = OBIS;
            dlmsoper.GetClassDLMS.classData.AttributeID = 0x02;

            // The selector is passed through unchanged; the code here puts no limit on its range.
            if (dlmsoper.GetClassDLMS.classData.GetMeterConnectInfo(selector))
            {
                meterConnectInfoList = (List<MeterConnectInfo>)dlmsoper.GetClassDLMS.classData.Value;
                return true;
            }
            else
                return false;
        }
    }
}

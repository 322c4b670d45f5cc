using System.Collections.Generic;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One structure attribute of a COSEM object; StructInfo names its members in order (name to
    /// DLMS type). Members holds the last values read or to be written (type, value).
    /// </summary>
    public class StructClass : BaseClass
    {
        public ushort Classid;
        public byte AttrIndex;
        public string name;
        public string OBIS;
        public EN_ShowType ShowType = EN_ShowType.ST_All;
        public Dictionary<string, string> StructInfo = new Dictionary<string, string>();
        public List<KeyValuePair<string, string>> Members = new List<KeyValuePair<string, string>>();

        public StructClass() { }

        public StructClass(string obis, string _name, Dictionary<string, string> structInfo, ushort classid = 1, byte attrindex = 2)
        {
            OBIS = obis;
            oBis = Common.Common.OBISCode2Hex(obis);
            name = _name;
            Classid = classid;
            AttrIndex = attrindex;
            StructInfo = structInfo ?? new Dictionary<string, string>();
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            Members = StructValues.Read(dlmsOper, oBis, Classid, AttrIndex);
            return true;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            return StructValues.Write(dlmsOper, oBis, Classid, AttrIndex, Members);
        }
    }
}

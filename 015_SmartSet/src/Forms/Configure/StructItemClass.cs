using System;
using System.Collections.Generic;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One item of a STRUCT2DEC, STRUCT4DEC or STRUCT2STRING list: a structure attribute of the
    /// object named by OBIS. Members holds its values (DLMS type, value); a member's type comes
    /// from the last read, or from MemberType before any read.
    /// </summary>
    public class StructItemClass : BaseClass
    {
        public string OBIS;
        public string name;
        public ushort classId;
        public byte attr;
        public List<KeyValuePair<string, string>> Members = new List<KeyValuePair<string, string>>();

        public StructItemClass() { }

        public StructItemClass(string obis, string _name, ushort classid, byte attribute)
        {
            OBIS = obis;
            oBis = Common.Common.OBISCode2Hex(obis);
            name = _name;
            classId = classid;
            attr = attribute;
        }

        /// <summary>The members' DLMS type when nothing has been read yet; null when the item does not say.</summary>
        protected virtual string MemberType
        {
            get { return null; }
        }

        public string TypeOf(int member)
        {
            if (member < Members.Count) return Members[member].Key;
            if (MemberType == null) throw new Exception("Read " + name + " first: its data types are not known");
            return MemberType;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            Members = StructValues.Read(dlmsOper, oBis, classId, attr);
            return true;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            return StructValues.Write(dlmsOper, oBis, classId, attr, Members);
        }
    }
}

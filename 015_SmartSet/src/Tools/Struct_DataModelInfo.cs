/*
 * One data-model check row: class id, source OBIS and rights strings, descriptions, the attribute
 * or method id and type, and the check result with its detail and time. An unset CheckResult holds
 * Failed, because Failed is zero.
 */
using System;

namespace SmartSet.Tools
{
    public struct Struct_DataModelInfo
    {
        public ushort ClassId;
        public string srcOBIS;
        public string ObisDesc;
        public string AttrMethDesc;
        public byte AttrMethID;
        public int AttrMethType;
        public string srcRight;
        public Enum_DataModelCheckResult CheckResult;
        public string CheckResultDetail;
        public DateTime CheckDateTime;
    }
}

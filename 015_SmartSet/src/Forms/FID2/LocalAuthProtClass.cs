using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.FID2
{
    /// <summary>
    /// Local authentication protection: the failed attempts allowed and the lockout time, read and
    /// written together as one structure.
    /// </summary>
    public class LocalAuthProtClass : BaseClass
    {
        public class LocalAuthProt
        {
            public ulong FailedAttempts;
            public ulong LockedoutTime;
            public string[] Types = { "UInt8", "UInt16" };
        }

        public LocalAuthProt localauth = new LocalAuthProt();
        public ushort ClassId;
        public byte AttrId = 2;
        public RegisterType DataType;

        public LocalAuthProtClass() { }

        public LocalAuthProtClass(MeterClass meterclass, string obis, ushort classid, byte attrid, RegisterType type)
        {
            this.oBis = obis;
            this.ClassId = classid;
            this.AttrId = attrid;
            this.DataType = type;
        }

        public bool ReadLocalAuthPort(DLMSOperator dlmsOper)
        {
            List<KeyValuePair<string, ulong>> items = FID2Struct.Read(dlmsOper, oBis, AttrId);
            if (items == null || items.Count < 2)
                return false;
            localauth.FailedAttempts = items[0].Value;
            localauth.LockedoutTime = items[1].Value;
            localauth.Types = new[] { items[0].Key, items[1].Key };
            return true;
        }

        public bool SetLocalAuthPort(DLMSOperator dlmsOper)
        {
            return FID2Struct.Write(dlmsOper, oBis, AttrId, localauth.Types,
                new[] { localauth.FailedAttempts, localauth.LockedoutTime });
        }
    }
}

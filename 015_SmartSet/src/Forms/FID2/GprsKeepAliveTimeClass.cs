using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.FID2
{
    /// <summary>
    /// GPRS keep-alive time interval: switch, idle time and retry delay, read and written together
    /// as one structure.
    /// </summary>
    public class GprsKeepAliveTimeClass : BaseClass
    {
        public class GprsKeepAliveTime
        {
            public ulong Switch;
            public ulong IdealTime;
            public ulong DelayRetryIntervalValue;
            public string[] Types = { "UInt8", "UInt16", "UInt16" };
        }

        public GprsKeepAliveTime alivetime = new GprsKeepAliveTime();
        public ushort ClassId = 1;
        public byte AttrId = 2;
        public RegisterType DataType;

        public GprsKeepAliveTimeClass() { }

        public GprsKeepAliveTimeClass(MeterClass meterclass, string obis)
        {
            this.oBis = obis;
        }

        public GprsKeepAliveTimeClass(MeterClass meterclass, string obis, ushort classid, byte attrid, RegisterType type)
        {
            this.oBis = obis;
            this.ClassId = classid;
            this.AttrId = attrid;
            this.DataType = type;
        }

        public bool ReadAliveTime(DLMSOperator dlmsOper)
        {
            List<KeyValuePair<string, ulong>> items = FID2Struct.Read(dlmsOper, oBis, AttrId);
            if (items == null || items.Count < 3)
                return false;
            alivetime.Switch = items[0].Value;
            alivetime.IdealTime = items[1].Value;
            alivetime.DelayRetryIntervalValue = items[2].Value;
            alivetime.Types = new[] { items[0].Key, items[1].Key, items[2].Key };
            return true;
        }

        public bool SetAliveTime(DLMSOperator dlmsOper)
        {
            return FID2Struct.Write(dlmsOper, oBis, AttrId, alivetime.Types,
                new[] { alivetime.Switch, alivetime.IdealTime, alivetime.DelayRetryIntervalValue });
        }
    }
}

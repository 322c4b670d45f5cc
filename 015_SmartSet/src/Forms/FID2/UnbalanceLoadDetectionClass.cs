using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.FID2
{
    /// <summary>
    /// Unbalance load detection: the minimum current and the unbalance threshold (%), read and
    /// written together as one structure.
    /// </summary>
    public class UnbalanceLoadDetectionClass : BaseClass
    {
        public class UnbalanceLoadDetection
        {
            public ulong MeterAmpere;
            public ulong UnbalanceThreshold;
            public string[] Types = { "UInt16", "UInt8" };
        }

        public UnbalanceLoadDetection unbanloaddection = new UnbalanceLoadDetection();
        public ushort ClassId;
        public byte AttrId = 2;
        public RegisterType DataType;

        public UnbalanceLoadDetectionClass() { }

        public UnbalanceLoadDetectionClass(MeterClass meterclass, string obis, ushort classid, byte attrid, RegisterType type)
        {
            this.oBis = obis;
            this.ClassId = classid;
            this.AttrId = attrid;
            this.DataType = type;
        }

        public bool ReadUnbalanceLoadDetection(DLMSOperator dlmsOper)
        {
            List<KeyValuePair<string, ulong>> items = FID2Struct.Read(dlmsOper, oBis, AttrId);
            if (items == null || items.Count < 2)
                return false;
            unbanloaddection.MeterAmpere = items[0].Value;
            unbanloaddection.UnbalanceThreshold = items[1].Value;
            unbanloaddection.Types = new[] { items[0].Key, items[1].Key };
            return true;
        }

        public bool SetUnbalanceLoadDetection(DLMSOperator dlmsOper)
        {
            return FID2Struct.Write(dlmsOper, oBis, AttrId, unbanloaddection.Types,
                new[] { unbanloaddection.MeterAmpere, unbanloaddection.UnbalanceThreshold });
        }
    }
}

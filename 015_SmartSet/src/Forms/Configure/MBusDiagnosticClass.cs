using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;
using ClassMBusDiagnostic = BLL.ClassMBusDiagnostic;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// M-Bus diagnostic (class 77): signal strength, channel, link status, frame counters and
    /// capture time of the M-Bus link. Each Read gets one attribute and keeps the value read.
    /// </summary>
    public class MBusDiagnosticClass : BaseClass
    {
        public byte ReceivedSignalStrength;
        public byte ChannelId;
        public byte LinkStatus;
        public List<BroadcastFrameCounterDefinition> BroadcastFramesCounter;
        public uint TransmissionsCounter;
        public uint FcsOKframesCounter;
        public uint FcsNOKframesCounter;
        public CaptureTime Capturetime;

        public MBusDiagnosticClass()
        {
        }

        public MBusDiagnosticClass(string obis)
        {
            oBis = obis;
        }

        /// <summary>
        /// The object after a read of one attribute; null when there is no operator or the read fails.
        /// </summary>
        private ClassMBusDiagnostic Get(DLMSOperator dlmsOper, byte attr)
        {
            if (dlmsOper == null)
                return null;
            ClassMBusDiagnostic diagnostic = new ClassMBusDiagnostic(dlmsOper.GetClassDLMS);
            diagnostic.OBISCode = oBis;
            diagnostic.AttributeID = attr;
            return diagnostic.Get() ? diagnostic : null;
        }

        internal bool ReadLogicName(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 1);
            if (d != null) LogicalName = d.LogicName;
            return d != null;
        }

        internal bool ReadReceivedSignalStrength(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 2);
            if (d != null) ReceivedSignalStrength = d.ReceivedSignalStrength;
            return d != null;
        }

        internal bool ReadChannelId(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 3);
            if (d != null) ChannelId = d.ChannelId;
            return d != null;
        }

        internal bool ReadLinkStatus(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 4);
            if (d != null) LinkStatus = d.LinkStatus;
            return d != null;
        }

        internal bool ReadBroadcastFramesCounter(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 5);
            if (d != null) BroadcastFramesCounter = d.BroadcastFramesCounter;
            return d != null;
        }

        internal bool ReadTransmissionsCounter(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 6);
            if (d != null) TransmissionsCounter = d.TransmissionsCounter;
            return d != null;
        }

        internal bool ReadFcsOKframesCounter(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 7);
            if (d != null) FcsOKframesCounter = d.FcsOKframesCounter;
            return d != null;
        }

        internal bool ReadFcsNOKframesCounter(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 8);
            if (d != null) FcsNOKframesCounter = d.FcsNOKframesCounter;
            return d != null;
        }

        internal bool ReadCapturetime(DLMSOperator dlmsOper)
        {
            ClassMBusDiagnostic d = Get(dlmsOper, 9);
            if (d != null) Capturetime = d.Capturetime;
            return d != null;
        }
    }
}

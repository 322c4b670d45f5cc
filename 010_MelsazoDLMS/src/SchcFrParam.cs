/*
 * SCHC settings: SchcFrParam holds global fragmentation options and a list of per-rule
 * RuleParamElement entries, while SchcCdRulesElement describes one compression rule field.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct RuleParamElement
    {
        public byte RuleId;
        public byte RuleIdLen;
        public byte DtagLen;
        public byte WLen;
        public byte FcnLen;
        public byte RcsAlgorithm;
        public byte ReliabilityMode;
        public ushort RetransmissionTimer;
        public ushort InactivityTimer;
        public byte MaxAckRequest;
    }

    public struct SchcCdRulesElement
    {
        public byte RuleId;
        public byte FieldId;
        public byte FieldLength;
        public byte FieldPosition;
        public byte DirectionIndicator;
        /// <summary>
        /// TargetValue is an object, so its runtime type varies and a reader must check it before
        /// casting.
        /// </summary>
        public object TargetValue;
        public byte MatchingOperator;
        public byte CompressionDecompressionAction;
    }

    public struct SchcFrParam
    {
        public byte RuleIdScheme;
        public ushort MaxPacketSize;
        public byte PaddingL2WordSize;
        public byte PaddingBitsValue;
        public ushort DelayAfterTransmission;
        public Boolean InterleavedPacketTran;
        public byte WindowSize;
        /// <summary>
        /// Starts null; each entry carries its own RuleId, bit lengths and timers.
        /// </summary>
        public List<RuleParamElement> RuleParams;
    }

}

/*
 * xDLMS context: conformance, receive and send PDU sizes, version number, service quality and
 * ciphering info.
 */
using System;

namespace Melsazo.DLMS
{
    public struct XDLMSContextType
    {
        public ConformanceDLMS Conformance;
        public UInt32 MaxReceivePduSize;
        public UInt32 MaxSendPduSize;
        public byte DLMSVersionNumber;
        public int QualityOfSevice;  //服务质量,从回复帧获得
        public string CypheringInfo; //加密的数据
    }
}

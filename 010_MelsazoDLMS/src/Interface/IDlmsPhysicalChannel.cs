/*
 * Contract for a link that sends one PDU buffer and hands back the reply, with settable send-log,
 * receive-log and state-change members.
 */
using System;

namespace Melsazo.DLMS.Interface
{
    public interface IDlmsPhysicalChannel
    {
        Boolean SendRecvPDU(Byte[] SendBuf, out byte[] RecvBuf);

        CommunicationLog DlSentData { get; set;}

        CommunicationLog DlRecData { get; set;}

        DLMSStateChange DlStateChange { get; set;}
    }
}

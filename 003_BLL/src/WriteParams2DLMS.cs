/*
 * Copies connection settings from four parameter objects into the DLMS session's
 * CommunicationParam. These cover the association request (AARQ) fields and conformance flags,
 * HDLC link addressing and timeouts, IEC opening and maximum baud rates with the swap delay, and
 * the serial port number and echo setting. Each value is assigned as is, with no checks or
 * conversions.
 */
using System;
using Utils.Params;
using Melsazo.DLMS;
namespace BLL
{
    public class WriteParams2DLMS
    {
        /// <summary>
        /// Every argument is dereferenced, so none may be null.
        /// </summary>
        public void Write2DLMSWithParams(ClassDLMS DLMS, AARQUtil aarq, HDLCUtil hdlc, IECUtil iec, ComPortUtil comport)
        {
            //初始化Dlms链路层连接参数
            DLMS.CommunicationParam.AARQParam.ApplicationContextName = aarq.AppContextName;
            DLMS.CommunicationParam.AARQParam.CallingAuthenticationValue = aarq.CallingAuthenticationValue;
            DLMS.CommunicationParam.AARQParam.ClientMaxReceivePDUSize = aarq.ClientMaxReceivePDUSize;
            DLMS.CommunicationParam.AARQParam.MechanismName =aarq.MechanismName;
            DLMS.CommunicationParam.AARQParam.SenderACSERequirements = aarq.SenderACSEReq;
            // The conformance flags start from the client's own, so the bits these settings do not
            // hold (general protection and block transfer, data notification, access) are kept.
            ConformanceDLMS conf = DLMS.CommunicationParam.AARQParam.DlmsConformance;
            conf.Action = aarq.Action;
            conf.Attribute0SupportedWithGet = aarq.Attribute0SupportedWithGet;
            conf.Attribute0SupportedWithSet = aarq.Attribute0SupportedWithSet;
            conf.BlockTransferWithAction = aarq.BlockTransferWithAction;
            conf.BlockTransferWithGet = aarq.BlockTransferWithGet;
            conf.BlockTransferWithSet = aarq.BlockTransferWithSet;
            conf.EventNotification = aarq.EventNotification;
            conf.Get = aarq.Get;
            conf.InformationReport = aarq.InformationReport;
            conf.MultipleReferences = aarq.MultipleReferences;
            conf.ParameterizedAccess = aarq.ParameterizedAccess;
            conf.PriorityMgmtSupported =aarq.PriorityMgmtSupported;
            conf.Read = aarq.Read;
            conf.SelectiveAccess = aarq.SelectiveAccess;
            conf.Set = aarq.Set;
            conf.UnconfirmedWrite = aarq.UnconfirmedWrite;
            conf.Write = aarq.Write;
            // The edited flags are stored back into the AARQ parameters in one assignment.
            DLMS.CommunicationParam.AARQParam.DlmsConformance = conf;
            // HDLC link settings: baud, client and server MAC addressing, timeouts, and whether
            // opening goes through IEC.
            DLMS.CommunicationParam.HDLCParam.Baud = hdlc.Baudrate;
            DLMS.CommunicationParam.HDLCParam.ClientMACAddress = hdlc.ClientMACAddress;
            DLMS.CommunicationParam.HDLCParam.DiscToNDMTimeout = hdlc.DiscToNDMTimeout;
            DLMS.CommunicationParam.HDLCParam.InactivityTimeout = hdlc.InactivityTimeout;
            DLMS.CommunicationParam.HDLCParam.InterFrameTimeout = hdlc.InterFrameTimeout;
            DLMS.CommunicationParam.HDLCParam.OpeningUsesIEC = hdlc.OpeningUsesIEC;
            DLMS.CommunicationParam.HDLCParam.ResponseTimeout = hdlc.ResponseTimeout;
            DLMS.CommunicationParam.HDLCParam.ServerAddressSize = hdlc.ServerAddressSize;
            DLMS.CommunicationParam.HDLCParam.ServerLowerMACAddressValue = hdlc.ServerLowerMACAddressValue;
            DLMS.CommunicationParam.HDLCParam.ServerUpperMACAddressValue = hdlc.ServerUpperMACAddressValue;
            // IEC settings: the baud rate used to open, the highest rate, the mode E device
            // address and the delay before the baud swap.
            DLMS.CommunicationParam.IECParam.OpeningBaud = iec.OpeningBaud;
            DLMS.CommunicationParam.IECParam.MaxBaud = iec.MaxBaud;
            DLMS.CommunicationParam.IECParam.ModeEDeviceAddress = iec.ModeEDeviceAddress;
            DLMS.CommunicationParam.IECParam.SwapBaudDelay = iec.SwapBaudDelay;
            // Serial port number and the echo setting.
            DLMS.CommunicationParam.CommPortParam.PortNumber = comport.ComPortNumber;
            DLMS.CommunicationParam.CommPortParam.Echoing = comport.Echoing;
       }
    }
}

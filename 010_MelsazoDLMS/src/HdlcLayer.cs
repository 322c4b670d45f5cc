/*
 * Wraps a native HDLC library so the DLMS layers above can open a serial or modem link, exchange
 * PDUs and close the link again. A connect method opens the PhysicalLayer port first.
 * CreateInstance then fills the library's instance parameters from the comm, IEC and HDLC settings
 * and registers three callbacks, and a connect action starts the HDLC link and sets connected. The
 * plain receiving methods pass instanceParameter to the library, keep the reply handle in the
 * shared storePduBuf and return its data pointer and size; ReleaseBufData frees that handle.
 * SendRecvPDU adds general block transfer on top, and the library's state callback can make it
 * refuse calls while IsHdlcPoll is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    //the class defines the all methods and properties about the datalink getted by third party hdlc library
    public class HdlcLayer
    { 
        /// <summary>
        /// Signature the native library calls for each sent or received frame: pData points at
        /// iSize bytes, and bBinary chooses text (0) or hex formatting in the logging methods
        /// below.
        /// </summary>
        private delegate void DataLinkCommunicationLog(IntPtr pData, int iSize, int bBinary);
        /// <summary>
        /// Signature of the native state notification; StateChange maps stateCode 1 and 3 to
        /// DlStateChange events and uses 4 and 5 to set and clear IsHdlcPoll.
        /// </summary>
        private delegate void DataLinkStateChange(int stateCode);
        //define the  callback function pointers that will access the methods of this class calling from hdlc clibrary
        private DataLinkCommunicationLog sentCallBack;
        /// <summary>
        /// Like sentCallBack, this delegate is kept in a field and pinned by a GCHandle, because
        /// the library holds only the raw function pointer made from it in CreateInstance.
        /// </summary>
        private DataLinkCommunicationLog recvCallBack;
        private DataLinkStateChange stateChgCallBack;

        /// <summary>
        /// Copied into the HDLC parameters each time CreateInstance runs, so it must be set before
        /// connecting; while iConnectType is 1 the copied value is ignored and true is used
        /// instead.
        /// </summary>
        public bool PollingThreadTerminate
        {
            get { return _PollingThreadTerminate; }
            set { _PollingThreadTerminate = value; }
        }

        /// <summary>
        /// When true, ConnectAction reports success even if the library returned an error.
        /// SendRecvPDU also returns the last error kind instead of rethrowing when an exception
        /// occurs.
        /// </summary>
        public bool NotCheckRespond
        {
            get { return _NotCheckRespond; }
            set { _NotCheckRespond = value; }
        }

        /// <summary>
        /// Receives one formatted text line per sent frame from CommunicationSentDataLog;
        /// SendRecvPDU also invokes it directly when IsHdlcPoll blocks a call.
        /// </summary>
        private CommunicationLog dlSentData;

        //it will callback this method  to access by a class property that 
        //defined in application layer when sending frame
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }

        /// <summary>
        /// Receives one formatted text line per received frame from CommunicationRecvDataLog; null
        /// means received frames are not formatted at all.
        /// </summary>
        private CommunicationLog dlRecData;
        //it will callback this method  to access by a class property that 
        //defined in application layer when receiving frame
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }

        /// <summary>
        /// Raised by StateChange with StateType.Connected or StateType.Disconnected; a null value
        /// means state codes 1 and 3 are dropped.
        /// </summary>
        private DLMSStateChange dlStateChange;
        //it will callback this method  to access by a class property that 
        //defined in application layer when the link state changes
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        //GCHandle is used to ensure the callback method is not collected by GC
        private GCHandle sentDataHandle;
        /// <summary>
        /// These handles keep the callback delegates reachable; the finalizer frees them only after
        /// the native instance has been destroyed.
        /// </summary>
        private GCHandle recDataHandle;
        /// <summary>
        /// Allocated once in the constructor and freed only in the finalizer, so all callback
        /// pointers handed to every instance created during this object's life stay valid.
        /// </summary>
        private GCHandle stateChgHandle;

        //a struct pointer  used to 
        //assigned to hdlc clibrary
        private HDLCAPI.TKFHDLCInstanceParameters instanceParameter;
        /// <summary>
        /// True once KFHDLC_CreateInstance has run for instanceParameter. DestroyInstance and
        /// CreateInstance check it so the native create and destroy calls are not repeated.
        /// </summary>
        private bool instanceCreated;
        /// <summary>
        /// Copied to physicalLy in PhysicalConnect; CreateInstance reads its Echoing flag and
        /// Handle into the library's comm parameters.
        /// </summary>
        private CommPortParameters commPortParameters;
        internal CommPortParameters CommPortParameters
        {
            get { return commPortParameters; }
            set { commPortParameters = value; }
        }
        /// <summary>
        /// Source of the baud, addressing, timeout and IEC-opening values that CreateInstance
        /// copies into the native HDLC parameters.
        /// </summary>
        private HDLCParameters hDLCParameters;
        internal HDLCParameters HDLCParameters
        {
            get { return hDLCParameters; }
            set { hDLCParameters = value; }
        }
        /// <summary>
        /// Source of the opening baud, maximum baud, swap delay and mode E address that
        /// CreateInstance copies into the native IEC parameters.
        /// </summary>
        private IECParameters iECParameters;
        internal IECParameters IECParameters
        {
            get { return iECParameters; }
            set { iECParameters = value; }
        }

        /// <summary>
        /// Set to 1 only while Conncet_ModifyConnectParameters runs. In that mode CreateInstance
        /// keeps an existing native instance and forces PollingThreadTerminate to true.
        /// </summary>
        private int iconnectType;
        public int iConnectType
        {
            get { return iconnectType; }
            set { iconnectType = value; }
        }
 
        private bool _PollingThreadTerminate;
        private bool _NotCheckRespond;
        private PhysicalLayer physicalLy;
        /// <summary>
        /// Gates every send and receive method, which return -1 while it is false; it is set by
        /// Conncet and ConnectAction_PreEstablished and cleared by the disconnect paths.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Set and cleared by StateChange through codes 4 and 5; while true, SendRecvPDU logs a
        /// message and returns -11 without touching the link.
        /// </summary>
        bool IsHdlcPoll = false;
        /// <summary>
        /// Handle to the reply buffer from the most recent native receive; each receive call
        /// overwrites it, and ReleaseBufData hands it back to the library and zeroes it.
        /// </summary>
        private IntPtr storePduBuf = IntPtr.Zero;
        /// <summary>
        /// Builds the three callback delegates and pins each with a GCHandle before any instance
        /// exists, so CreateInstance can always take function pointers from them.
        /// </summary>
        public HdlcLayer()
        {
            sentCallBack = new DataLinkCommunicationLog(CommunicationSentDataLog);
            sentDataHandle = GCHandle.Alloc(sentCallBack);

            recvCallBack = new DataLinkCommunicationLog(CommunicationRecvDataLog);
            recDataHandle = GCHandle.Alloc(recvCallBack);

            stateChgCallBack = new DataLinkStateChange(StateChange);
            stateChgHandle = GCHandle.Alloc(stateChgCallBack);

            instanceCreated = false;

            physicalLy = new PhysicalLayer();
        }

        /// <summary>
        /// Tears down in dependency order: the native instance is destroyed and the port closed
        /// before the callback handles are freed, so the library never holds pointers to released
        /// delegates while it is still alive.
        /// </summary>
        ~HdlcLayer()
        {
            if (instanceCreated)
            {
                DestroyInstance();
            }
            if (physicalLy.Connected)
            {
                physicalLy.Disconnect();
            }

            if (sentDataHandle.IsAllocated)
            {
                sentDataHandle.Free();
            }
            if (recDataHandle.IsAllocated)
            {
                recDataHandle.Free();
            }
            if (stateChgHandle.IsAllocated)
            {
                stateChgHandle.Free();
            }
        }
        /// <summary>
        /// Rebuilds the HDLC parameters on the already open port and link without reopening it.
        /// With iconnectType at 1, CreateInstance reuses the existing instance, and
        /// ConnectAction_PreEstablished is called with false so the SSN is not reset. Both failure
        /// returns leave iconnectType at 1.
        /// </summary>
        internal ConnectResult Conncet_ModifyConnectParameters(int commType, string phoneNum)
        {
            iconnectType = 1;
            if (!CreateInstance())
            {
                physicalLy.Disconnect();
                return ConnectResult.HdlcError;
            }
            if (!ConnectAction_PreEstablished(false))
            {
                DestroyInstance();
                physicalLy.Disconnect();
                return ConnectResult.HdlcError;
            }
            iconnectType = 0;
            return ConnectResult.ConnectOk;
        }

        /// <summary>
        /// Opens the port, creates the instance and calls KFHDLC_PreConnect with SSN reset instead
        /// of a full HDLC connect. On failure, each earlier step is undone in reverse order.
        /// </summary>
        internal ConnectResult Conncet_PreEstablished(int commType, string phoneNum)
        {
            if (!PhysicalConnect())
            {
                return ConnectResult.CommportError;
            }
            if (!CreateInstance())
            {
                physicalLy.Disconnect();
                return ConnectResult.HdlcError;
            }

            if (!ConnectAction_PreEstablished())
            {
                DestroyInstance();
                physicalLy.Disconnect();
                return ConnectResult.HdlcError;
            }
            return ConnectResult.ConnectOk;
        }

        //default connect direct
        //commType  0:comm,   1:modem network
        //phoneNum  tel number,commType == 1 use
        //return  ConnectOk: connect ok     other: other type
        internal ConnectResult Conncet(int commType, string phoneNum)
        {
            // Any port that is already open is closed and reopened with the current
            // commPortParameters before CreateInstance reads its Handle.
            if (!PhysicalConnect())
            {
                return ConnectResult.CommportError;
            }
            if (!CreateInstance())
            {
                physicalLy.Disconnect();
                return ConnectResult.HdlcError;
            }
            // commType 0 runs the direct HDLC connect; any other value dials phoneNum through the
            // modem variant.
            if (commType == 0)
            {
                if (!ConnectAction())
                {
                    DestroyInstance();
                    physicalLy.Disconnect();
                    return ConnectResult.HdlcError;
                }
            }
            else
            {
                if (!ConnectActionModem(phoneNum))
                {
                    DestroyInstance();
                    physicalLy.Disconnect();
                    return ConnectResult.HdlcError;
                }
            }
            // connected is set only after both the port and the HDLC link are up, so the send and
            // receive methods stay disabled on every failure path.
            connected = true;
            return ConnectResult.ConnectOk;
        }
        //connect physical layer
        private bool PhysicalConnect()
        {
            // Closing first lets a reconnect apply changed port settings instead of keeping the
            // old session.
            if (physicalLy.Connected)
            {
                physicalLy.Disconnect();
            }
            physicalLy.CommPortParameters = commPortParameters;
            if (!physicalLy.Connect())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Calls KFHDLC_PreConnect with bResetSSN passed through and marks the link connected
        /// without reading errInfo, so the method returns true in every case.
        /// </summary>
        private bool ConnectAction_PreEstablished(bool bResetSSN=true)
        {
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            HDLCAPI.KFHDLC_PreConnect(ref instanceParameter, ref errInfo,bResetSSN);
            connected = true;

            return true;
        }

        //hdlc CONNECTION.Initiate call this method
        private bool ConnectAction()
        {
            try
            {
                HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
                // The library reports failure only through errInfo; ErrorKind 0 means success, and
                // any other kind carries a message that is copied to ClassDLMS.resMessage.
                HDLCAPI.KFHDLC_Connect(ref instanceParameter, ref errInfo);
                if (errInfo.ErrorKind == 0)
                {                    
                    return true;
                }
                else
                {
                    // With NotCheckRespond set, a connect error is ignored and the caller proceeds
                    // as if the link came up.
                    if (NotCheckRespond)
                    { 
                        return true; 
                    }
                    else
                    {
                        ClassDLMS.resMessage = errInfo.ErrorMessage;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //hdlc CONNECTION.modem Initiate call this method
        private bool ConnectActionModem(string phoneNum)
        {

            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            // Same error handling as ConnectAction, except that NotCheckRespond is not consulted,
            // so any modem error fails the connect.
            HDLCAPI.KFHDLC_ConnectForModem(ref instanceParameter, ref errInfo, phoneNum);
            if (errInfo.ErrorKind == 0)
            {
                return true;
            }
            else
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return false;
            }
        }
        //create a HDLC instance it is called by the connect method.
        internal bool CreateInstance()
        {
            try
            {
                // A reused instance keeps its native objects. Outside the modify mode, an old
                // instance is destroyed first so the new parameters take effect in a fresh one.
                if (instanceCreated && iconnectType!=1)
                {
                    DestroyInstance();
                }
                HDLCAPI.TCommPortParameters cPortParameters;
                // The library takes flags as integers, so each bool is mapped to 1 or 0 here and
                // for OpeningUsesIEC below.
                if (commPortParameters.Echoing)
                {
                    cPortParameters.Echoing = 1;
                }
                else
                {
                    cPortParameters.Echoing = 0;
                }
                cPortParameters.HCom = commPortParameters.Handle;

                HDLCAPI.TIECParameters iecP;
                iecP.OpeningBaud = iECParameters.OpeningBaud;
                iecP.MaxBaud = iECParameters.MaxBaud;
                iecP.SwapBaudDelay = iECParameters.SwapBaudDelay;
                iecP.ModeEDeviceAddress = iECParameters.ModeEDeviceAddress;

                HDLCAPI.THDLCParameters pHdlc;
                // Parity is always sent as 0, whatever HDLCParameters holds.
                pHdlc.Parity = 0;
                pHdlc.Baud = hDLCParameters.Baud;
                pHdlc.ClientMACAddress = hDLCParameters.ClientMACAddress;
                pHdlc.DiscToNDMTimeout = hDLCParameters.DiscToNDMTimeout;
                pHdlc.InactivityTimeout = hDLCParameters.InactivityTimeout;
                pHdlc.InterFrameTimeOut = hDLCParameters.InterFrameTimeout;
                if (hDLCParameters.OpeningUsesIEC)
                {
                    pHdlc.OpeningUsesIEC = 1;
                }
                else
                {
                    pHdlc.OpeningUsesIEC = 0;
                }
                pHdlc.ServerAddressSize = hDLCParameters.ServerAddressSize;
                pHdlc.ResponseTimeout = hDLCParameters.ResponseTimeout;
                pHdlc.ServerLowerMACAddressValue = hDLCParameters.ServerLowerMACAddressValue;
                pHdlc.ServerUpperMACAddressValue = hDLCParameters.ServerUpperMACAddressValue;
                //add CALBACK
                pHdlc.SentStringCallBack = Marshal.GetFunctionPointerForDelegate(sentCallBack);
                pHdlc.ReceivedStringCallBack = Marshal.GetFunctionPointerForDelegate(recvCallBack);
                pHdlc.StateChangedCallBack = Marshal.GetFunctionPointerForDelegate(stateChgCallBack);
                if (iconnectType == 1)
                {
                    pHdlc.PollingThreadTerminate = true;
                }
                else
                {
                    pHdlc.PollingThreadTerminate = _PollingThreadTerminate;
                }

                instanceParameter.CommPortParameters = cPortParameters;
                instanceParameter.HDLCParameters = pHdlc;
                instanceParameter.IECParameters = iecP;
                // The native object pointers are zeroed and KFHDLC_CreateInstance is called only
                // for a new instance. In the reuse case only the parameter blocks in
                // instanceParameter are replaced.
                if (!instanceCreated)
                {
                    instanceParameter.CommPortObject = (IntPtr)0;
                    instanceParameter.HDLCObject = (IntPtr)0;
                    instanceParameter.IECObject = (IntPtr)0;
                    HDLCAPI.KFHDLC_CreateInstance(ref instanceParameter);
                }
                instanceCreated = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while building or creating the instance becomes a false return,
                // with its message left in ClassDLMS.resMessage.
                ClassDLMS.resMessage = ex.Message;
                return false;
            }
        }
        //destroy an HDLC instance
        private void DestroyInstance()
        {
            // The native destroy runs only when an instance exists, so calling this twice, or
            // before CreateInstance, is harmless.
            if (instanceCreated)
            {
                HDLCAPI.KFHDLC_DestroyInstance(ref instanceParameter);
            }
            instanceCreated = false;
        }
        //close connection
        private bool DisconnectAction()
        {
            // errInfo from the native disconnect is not examined, so this always returns true and
            // always clears connected.
            if (instanceCreated)
            {
                HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
                HDLCAPI.KFHDLC_Disconnect(ref instanceParameter, ref errInfo);
            }
            connected = false;
            return true;
        }
        //modem close connection
        private bool DisconnectActionModem()
        {
            // Modem variant of DisconnectAction, with the same unconditional true result and
            // cleared connected flag.
            if (instanceCreated)
            {
                HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
                HDLCAPI.KFHDLC_DisconnectForModem(ref instanceParameter, ref errInfo);
            }
            connected = false;
            return true;
        }
        //recv pdu data
        //ref InPDUBuffer: reserved returned pdu
        //ref inPduSize: pdu data size
        //return  0:ok,   other: error 
        internal int RecvPDU(ref IntPtr InPDUBuffer, ref int inPduSize)
        {
            // -1 means the link is not connected; otherwise the return value is the library's
            // ErrorKind, 0 on success.
            if (!connected)
            {
                return -1;
            }
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            HDLCAPI.KFHDLC_Receive(ref instanceParameter, ref storePduBuf, ref errInfo);
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }

            // The data pointer and size are read from the buffer now held in storePduBuf, so they
            // refer to library memory that ReleaseBufData later hands back.
            InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
            inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);

            return errInfo.ErrorKind;
        }
        //send pdu data
        //OutPDUBuffer:pdu buffer pointer
        //outPDUSize: pdu size
        //hdlcFrameInterval: the interval of sending frame time
        //return 0: ok  other:error
        internal int SendPDU(IntPtr OutPDUBuffer, int outPDUSize, int hdlcFrameInterval)
        {
            // Send only: no reply buffer is touched, and hdlcFrameInterval is passed to the
            // library as the time between frames.
            if (!connected)
            {
                return -1;
            }
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            HDLCAPI.KFHDLC_Send(ref instanceParameter, OutPDUBuffer, outPDUSize, ref errInfo, hdlcFrameInterval);
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }
            return errInfo.ErrorKind;
        }
        //send and recv pdu data
        //OutPDUBuffer:pdu buffer pointer
        //outPDUSize: pdu size
        //ref InPDUBuffer: reserved returned pdu
        //ref inPduSize: pdu data size
        //return ok:0,others please see the usinggulde book
        internal int SendRecvPDU(IntPtr OutPDUBuffer, int outPDUSize, ref IntPtr InPDUBuffer, ref int inPduSize,
            bool usingGbtTrans = false, int maxPduSize = 0)
        {
            // Checks run in order: a disconnected link returns -1 before the poll block is
            // considered, and a blocked link returns -11 after logging through DlSentData.
            if (!connected)
            {
                return -1;
            }
            if (IsHdlcPoll)
            {
                dlSentData.Invoke("Send Recv Heart Block Now.\n");
                return -11;
            }
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            try
            {
                // The plain path is used when GBT is not requested or maxPduSize is 0; the else
                // branch splits the outgoing PDU into blocks before sending.
                if (!usingGbtTrans || maxPduSize == 0)
                {
                    bool HasSend = false;
                    HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
                    if (errInfo.ErrorKind != 0)
                    {
                        ClassDLMS.resMessage = errInfo.ErrorMessage;
                        return errInfo.ErrorKind;
                    }

                    // From here on the request has already gone out once; HasSend tells the GBT
                    // loop below to parse this reply instead of sending again.
                    HasSend = true;
                    IntPtr RecBytes = HDLCAPI.KFHDLC_BufferData(storePduBuf);
                    int m_iDataSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);
                    // The reply size comes from the native buffer and is checked before
                    // RevData[0] is read, so an empty reply falls through to the common check at
                    // the end.
                    byte[] RevData = new byte[m_iDataSize];
                    Marshal.Copy(RecBytes, RevData, 0, m_iDataSize);
                    // A reply whose first byte is 0xE0 is handled as a general block transfer; any
                    // other reply, or an empty one, leaves this block and is returned by the plain
                    // result code after the try.
                    if (m_iDataSize > 0 && RevData[0] == 0xE0)
                    {
                        // GBT handling depends on the ConformanceBlock value in the SecuritySetup
                        // section of config.ini in the application folder; a missing value or a
                        // "0" as its third character makes the call return 45.
                        Inifile inifile = new Inifile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini");
                        string s_gbt_enable = inifile.ReadString("SecuritySetup", "ConformanceBlock", "");
                        if (string.IsNullOrEmpty(s_gbt_enable) || s_gbt_enable.Substring(2, 1) == "0")
                        {
                            return 45;
                        }

                        // nSplitCount stays 0 in this path, so the first pass does not send. It
                        // parses the reply already in storePduBuf, and the check seqNo (1) >=
                        // nSplitCount (0) then ends the outer loop after that single pass.
                        int dataLength = maxPduSize - 9;
                        int nSplitCount = 0;
                        List<GeneralBlockTransfer> recvDataLst = new List<GeneralBlockTransfer>();
                        GeneralBlockTransfer gbtReqObj = GbtCommon.InitGbtSetSendObj();
                        GeneralBlockTransfer lastRecvObj = new GeneralBlockTransfer();
                        lastRecvObj.BlockNumber = 0;
                        ushort seqNo = 1;
                        int recvCount = 0;
                        int recvW = 1;

                        if (nSplitCount > 1)
                        {
                            gbtReqObj.W = 1;
                        }
                        else
                        {
                            gbtReqObj.W = GbtCommon.GBT_Send_W;
                        }

                        while (true)
                        {
                            // Block flags: the final block gets LB=128 and STR=0; any other block
                            // gets LB=0 and STR=64, except when recvCount+1 equals recvW. For
                            // example, with recvCount 0 and recvW 1, STR is 0.
                            if (seqNo == nSplitCount)
                            {
                                gbtReqObj.LB = (byte)128;
                                gbtReqObj.STR = 0;
                            }
                            else
                            {
                                gbtReqObj.LB = 0;
                                if (recvCount + 1 == recvW)
                                {
                                    gbtReqObj.STR = 0;
                                }
                                else
                                {
                                    gbtReqObj.STR = (byte)64;
                                }
                            }
                            if (!HasSend)
                            {
                                byte[][] splitArr = GbtCommon.GetGbtSetContent(OutPDUBuffer, outPDUSize, dataLength, ref nSplitCount);
                                gbtReqObj.BlockData = UsefulFunction.ByteArrayToOctetString(splitArr[seqNo - 1]);
                                gbtReqObj.BlockNumber = seqNo;
                                gbtReqObj.BlockNumberAck = lastRecvObj.BlockNumber;
                                recvCount++;
                            }
                            IntPtr gbtReqPdu = new IntPtr();
                            if (0 != GbtCommon.GbtObjToPdu(gbtReqObj, ref gbtReqPdu))
                            {
                                return 3;
                            }
                            if (!HasSend)
                            {
                                if (UsefulFunction.IsSendNormalWhenGBTConn && nSplitCount == 1)
                                {
                                    HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
                                }
                                else
                                {
                                    HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, CosemAPI.KFCosem_XmlPduBufferData(gbtReqPdu),
                                        CosemAPI.KFCosem_XmlPduBufferSize(gbtReqPdu), ref storePduBuf, ref errInfo);
                                }
                            }
                            else
                            {
                                HasSend = false;
                            }

                            // If the reply parses as GBT, its window W becomes recvW and the inner
                            // loop keeps collecting blocks into recvDataLst.
                            lastRecvObj = null;
                            lastRecvObj = new GeneralBlockTransfer();
                            if (0 == GbtCommon.ParseGBTData(storePduBuf, ref lastRecvObj).ErrorCode)
                            {
                                recvDataLst.Add(lastRecvObj);
                                recvW = lastRecvObj.W;
                                recvCount = 0;
                                while (true)
                                {
                                    // STR 0 means the server waits for an acknowledgement. A GBT
                                    // request is sent with the next block number, BNA from
                                    // GetSendBNA, and W set to GBT_Send_W when BNA matches the
                                    // last block or 1 otherwise. Any other STR value sends an RR
                                    // to pull the next streamed frame.
                                    if (lastRecvObj.STR == 0)
                                    {
                                        ushort sendBNA = GbtCommon.GetSendBNA(recvDataLst);

                                        // Collection ends when the last received block has LB 128
                                        // and GetSendBNA already acknowledges its block number.
                                        if (lastRecvObj.LB == 128 && sendBNA == lastRecvObj.BlockNumber)
                                        {
                                            UsefulFunction.SaveLog("GBT - ====Stop====:".PadRight(30) + "LB=1, STR=0", "", true);
                                            break;
                                        }
                                        byte nw = GbtCommon.GBT_Send_W;
                                        if (sendBNA == lastRecvObj.BlockNumber)
                                        {
                                            nw = GbtCommon.GBT_Send_W;
                                        }
                                        else
                                        {
                                            nw = 1;
                                        }
                                        gbtReqObj.BlockNumber = (ushort)(gbtReqObj.BlockNumber + 1);
                                        gbtReqObj.BlockNumberAck = sendBNA;
                                        gbtReqObj.W = nw;
                                        gbtReqObj.BlockData = "";
                                        string strLog = string.Format("Recv[LB=0, STR=0],Send[LB={0}, STR={1}, W={2}, BN={3},BNA={4}]", "1", "0", "3", gbtReqObj.BlockNumber, gbtReqObj.BlockNumberAck);
                                        UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + strLog, "", true);
                                        gbtReqPdu = new IntPtr();
                                        if (0 != GbtCommon.GbtObjToPdu(gbtReqObj, ref gbtReqPdu))
                                        {
                                            return 3;
                                        }
                                        // storePduBuf is zeroed before each further exchange, so
                                        // only the newest reply handle remains for ReleaseBufData.
                                        storePduBuf = IntPtr.Zero;
                                        HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, CosemAPI.KFCosem_XmlPduBufferData(gbtReqPdu),
                                            CosemAPI.KFCosem_XmlPduBufferSize(gbtReqPdu), ref storePduBuf, ref errInfo);
                                    }
                                    else
                                    {
                                        UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + "RR", "", true);
                                        storePduBuf = IntPtr.Zero;
                                        HDLCAPI.KFHDLC_SendReceiveRR(ref instanceParameter, ref storePduBuf, ref errInfo);
                                    }
                                    lastRecvObj = null;
                                    lastRecvObj = new GeneralBlockTransfer();
                                    // The loop also stops on a parse failure or on a block with
                                    // empty data, keeping whatever blocks were already gathered.
                                    if (0 != GbtCommon.ParseGBTData(storePduBuf, ref lastRecvObj).ErrorCode ||
                                        string.IsNullOrEmpty(lastRecvObj.BlockData))
                                    {
                                        break;
                                    }
                                    recvDataLst.Add(lastRecvObj);
                                }
                            }
                            else
                            {
                                // Non-GBT reply: with IsSendNormalWhenGBTConn set and a single
                                // block, the plain reply or its error is returned as is. Otherwise
                                // recvCount is checked against the server window, and the call
                                // returns 3 when no GBT reply arrived after the final block.
                                if (UsefulFunction.IsSendNormalWhenGBTConn && nSplitCount == 1)
                                {
                                    if (errInfo.ErrorKind != 0)
                                    {
                                        ClassDLMS.resMessage = errInfo.ErrorMessage;
                                        return errInfo.ErrorKind;
                                    }
                                    else
                                    {
                                        InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
                                        inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);
                                        return errInfo.ErrorKind;
                                    }
                                }
                                else
                                {
                                    if (recvCount > recvW)
                                    {
                                        return 3;
                                    }
                                    else if (recvCount == recvW)
                                    {
                                        gbtReqObj.STR = 0;
                                        recvCount = 0;
                                    }
                                    else
                                    {
                                        gbtReqObj.STR = (byte)64;
                                    }
                                    if (seqNo >= nSplitCount)
                                    {
                                        return 3;
                                    }
                                }
                            }
                            if (seqNo >= nSplitCount)
                            {
                                break;
                            }
                            ++seqNo;
                        }
                        // GetPduBufferByGbtLst joins the data of all collected blocks into
                        // InPDUBuffer and inPduSize, and its result becomes the return value.
                        int ng = GbtCommon.GetPduBufferByGbtLst(recvDataLst, ref InPDUBuffer, ref inPduSize);
                        return ng;
                    }
                }
                else
                {
                    // Block size is maxPduSize minus 9; for example, 200 gives 191.
                    // GetGbtSetContent uses it to fill splitArr and nSplitCount.
                    int dataLength = maxPduSize - 9;
                    int nSplitCount = 0;
                    byte[][] splitArr = GbtCommon.GetGbtSetContent(OutPDUBuffer, outPDUSize, dataLength, ref nSplitCount);
                    List<GeneralBlockTransfer> recvDataLst = new List<GeneralBlockTransfer>();
                    GeneralBlockTransfer gbtReqObj = GbtCommon.InitGbtSetSendObj();
                    GeneralBlockTransfer lastRecvObj = new GeneralBlockTransfer();
                    lastRecvObj.BlockNumber = 0;
                    ushort seqNo = 1;
                    int recvCount = 0;
                    int recvW = 1;

                    // W is 1 when the request spans several blocks and GBT_Send_W for a single
                    // block.
                    if (nSplitCount > 1)
                    {
                        gbtReqObj.W = 1;
                    }
                    else
                    {
                        gbtReqObj.W = GbtCommon.GBT_Send_W;
                    }
                    while (true)
                    {
                        if (seqNo == nSplitCount)
                        {
                            gbtReqObj.LB = (byte)128;
                            gbtReqObj.STR = 0;
                        }
                        else
                        {
                            gbtReqObj.LB = 0;
                            if (recvCount + 1 == recvW)
                            {
                                gbtReqObj.STR = 0;
                            }
                            else
                            {
                                gbtReqObj.STR = (byte)64;
                            }
                        }
                        // Each pass sends block seqNo from splitArr (index seqNo-1), numbered
                        // seqNo, and acknowledges the last block number received, which is 0
                        // before any reply.
                        gbtReqObj.BlockData = UsefulFunction.ByteArrayToOctetString(splitArr[seqNo - 1]);
                        gbtReqObj.BlockNumber = seqNo;
                        gbtReqObj.BlockNumberAck = lastRecvObj.BlockNumber;
                        recvCount++;
                        IntPtr gbtReqPdu = new IntPtr();
                        if (0 != GbtCommon.GbtObjToPdu(gbtReqObj, ref gbtReqPdu))
                        {
                            return 3;
                        }
                        // With IsSendNormalWhenGBTConn set and only one block, the original PDU is
                        // sent without a GBT wrapper; otherwise the encoded GBT request PDU is
                        // sent.
                        if (UsefulFunction.IsSendNormalWhenGBTConn && nSplitCount == 1)
                        {
                            HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
                        }
                        else
                        {
                            HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, CosemAPI.KFCosem_XmlPduBufferData(gbtReqPdu),
                                CosemAPI.KFCosem_XmlPduBufferSize(gbtReqPdu), ref storePduBuf, ref errInfo);
                        }
                        lastRecvObj = null;
                        lastRecvObj = new GeneralBlockTransfer();
                        // A reply that parses as GBT switches to collecting the server's blocks.
                        // The loop body matches the receive loop in the branch above: STR 0 is
                        // acknowledged with a GBT request, and any other STR is answered with RR.
                        if (0 == GbtCommon.ParseGBTData(storePduBuf, ref lastRecvObj).ErrorCode)
                        {
                            recvDataLst.Add(lastRecvObj);
                            recvW = lastRecvObj.W;
                            recvCount = 0;
                            while (true)
                            {
                                if (lastRecvObj.STR == 0)
                                {
                                    ushort sendBNA = GbtCommon.GetSendBNA(recvDataLst);

                                    if (lastRecvObj.LB == 128 && sendBNA == lastRecvObj.BlockNumber)
                                    {
                                        UsefulFunction.SaveLog("GBT - ====Stop====:".PadRight(30) + "LB=1, STR=0", "", true);
                                        break;
                                    }
                                    byte nw = GbtCommon.GBT_Send_W;
                                    if (sendBNA == lastRecvObj.BlockNumber)
                                    {
                                        nw = GbtCommon.GBT_Send_W;
                                    }
                                    else
                                    {
                                        nw = 1;
                                    }
                                    gbtReqObj.BlockNumber = (ushort)(gbtReqObj.BlockNumber + 1);
                                    gbtReqObj.BlockNumberAck = sendBNA;
                                    gbtReqObj.W = nw;
                                    gbtReqObj.BlockData = "";
                                    string strLog = string.Format("Recv[LB=0, STR=0],Send[LB={0}, STR={1}, W={2}, BN={3},BNA={4}]", "1", "0", "3", gbtReqObj.BlockNumber, gbtReqObj.BlockNumberAck);
                                    UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + strLog, "", true);
                                    gbtReqPdu = new IntPtr();
                                    if (0 != GbtCommon.GbtObjToPdu(gbtReqObj, ref gbtReqPdu))
                                    {
                                        return 3;
                                    }
                                    storePduBuf = IntPtr.Zero;
                                    HDLCAPI.KFHDLC_SendReceive(ref instanceParameter, CosemAPI.KFCosem_XmlPduBufferData(gbtReqPdu),
                                        CosemAPI.KFCosem_XmlPduBufferSize(gbtReqPdu), ref storePduBuf, ref errInfo);
                                }
                                else
                                {
                                    UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + "RR", "", true);
                                    storePduBuf = IntPtr.Zero;
                                    HDLCAPI.KFHDLC_SendReceiveRR(ref instanceParameter, ref storePduBuf, ref errInfo);
                                }
                                lastRecvObj = null;
                                lastRecvObj = new GeneralBlockTransfer();
                                if (0 != GbtCommon.ParseGBTData(storePduBuf, ref lastRecvObj).ErrorCode ||
                                    string.IsNullOrEmpty(lastRecvObj.BlockData))
                                {
                                    break;
                                }
                                recvDataLst.Add(lastRecvObj);
                            }
                        }
                        else
                        {
                            // No GBT reply yet: a single plain exchange returns directly.
                            // Otherwise recvCount against recvW decides STR for the next block,
                            // and reaching the last block without a GBT answer returns 3.
                            if (UsefulFunction.IsSendNormalWhenGBTConn && nSplitCount == 1)
                            {
                                if (errInfo.ErrorKind != 0)
                                {
                                    ClassDLMS.resMessage = errInfo.ErrorMessage;
                                    return errInfo.ErrorKind;
                                }
                                else
                                {
                                    InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
                                    inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);
                                    return errInfo.ErrorKind;
                                }
                            }
                            else
                            {
                                if (recvCount > recvW)
                                {
                                    return 3;
                                }
                                else if (recvCount == recvW)
                                {
                                    gbtReqObj.STR = 0;
                                    recvCount = 0;
                                }
                                else
                                {
                                    gbtReqObj.STR = (byte)64;
                                }
                                if (seqNo >= nSplitCount)
                                {
                                    return 3;
                                }
                            }
                        }
                        // The outer loop advances one block per pass and ends after block
                        // nSplitCount; the result is then built from the collected replies.
                        if (seqNo >= nSplitCount)
                        {
                            break;
                        }
                        ++seqNo;
                    }
                    int ng = GbtCommon.GetPduBufferByGbtLst(recvDataLst, ref InPDUBuffer, ref inPduSize);
                    return ng;
                }
            }
            catch (Exception ex)
            {
                // With NotCheckRespond set, an exception yields the ErrorKind of the last native
                // call instead of propagating.
                if (NotCheckRespond)
                {
                    return errInfo.ErrorKind;
                }
                throw ex;
            }
            // Reached only from the plain path when the reply was not treated as GBT, so its
            // ErrorKind is already known to be 0 and the reply buffer is returned.
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }
            else
            {
                InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
                inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);
                return errInfo.ErrorKind;
            }
        }
        //send and recv pdu data
        //OutPDUBuffer:pdu buffer pointer
        //outPDUSize: pdu size
        //ref InPDUBuffer: reserved returned pdu
        //ref inPduSize: pdu data size
        //return ok:0,others please see the usinggulde book
        internal int SendRecvPDU_Directly(IntPtr OutPDUBuffer, int outPDUSize, ref IntPtr InPDUBuffer, ref int inPduSize)
        {
            if (!connected)
            {
                return -1;
            }
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            // Same connected check, error handling and output as RecvPDU, but the exchange goes
            // through KFHDLC_SendReceive_Directly and ignores IsHdlcPoll and GBT.
            HDLCAPI.KFHDLC_SendReceive_Directly(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }
            InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
            inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);

            return errInfo.ErrorKind;
        }
        //send and recv pdu data
        //OutPDUBuffer:pdu buffer pointer
        //outPDUSize: pdu size
        //ref InPDUBuffer: reserved returned pdu
        //ref inPduSize: pdu data size
        //return ok:0,others please see the usinggulde book
        internal int SendRecvPDU_GetFullPdu(IntPtr OutPDUBuffer, int outPDUSize, ref IntPtr InPDUBuffer, ref int inPduSize)
        {
            if (!connected)
            {
                return -1;
            }

            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            // Same pattern through KFHDLC_SendReceive_GetFullPdu, with the reply taken from
            // storePduBuf.
            HDLCAPI.KFHDLC_SendReceive_GetFullPdu(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }
            InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
            inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);

            return errInfo.ErrorKind;
        }
        //send and recv pdu data for UI frame
        //OutPDUBuffer:pdu buffer pointer
        //outPDUSize: pdu size
        //ref InPDUBuffer: reserved returned pdu
        //ref inPduSize: pdu data size
        //return ok:0,others please see the usinggulde book
        internal int SendRecvPDU_UI(IntPtr OutPDUBuffer, int outPDUSize, ref IntPtr InPDUBuffer, ref int inPduSize)
        {
            if (!connected)
            {
                return -1;
            }
            HDLCAPI.THDLCErrorInfo errInfo = new HDLCAPI.THDLCErrorInfo();
            // Same pattern through KFHDLC_SendReceiveUI, with the reply taken from storePduBuf.
            HDLCAPI.KFHDLC_SendReceiveUI(ref instanceParameter, OutPDUBuffer, outPDUSize, ref storePduBuf, ref errInfo);
            if (errInfo.ErrorKind != 0)
            {
                ClassDLMS.resMessage = errInfo.ErrorMessage;
                return errInfo.ErrorKind;
            }
            InPDUBuffer = HDLCAPI.KFHDLC_BufferData(storePduBuf);
            inPduSize = HDLCAPI.KFHDLC_BufferSize(storePduBuf);

            return errInfo.ErrorKind;

        }
        //release the pdu buffer
        internal void ReleaseBufData()
        {
            // Zeroing the field after release keeps a second call from handing the same handle
            // back to the library.
            if (storePduBuf != IntPtr.Zero)
            {
                HDLCAPI.KFHDLC_BufferRelease(ref storePduBuf);
                storePduBuf = IntPtr.Zero;
            }
        }
        //it is the call bak method of HDLC for sending frame data
        //when sending a frame ,it will callback this method 
        public void CommunicationSentDataLog(IntPtr pData, int iSize, int bBinary)
        {
            // Nothing is copied or formatted when no DlSentData handler is attached. Otherwise
            // iSize bytes are copied out of native memory before formatting.
            if (dlSentData != null)
            {
                byte[] monitorData = new byte[iSize]; //communicationData
                Marshal.Copy(pData, monitorData, 0, iSize);

                DateTime dt = DateTime.Now;

                StringBuilder log = new StringBuilder();
                // The line starts with "Send:" and the local time, as in "Send:12:00:00.000]".
                // Text frames (bBinary 0) follow as characters and binary frames as hex pairs,
                // e.g. bytes 7E A0 give "7E A0 ".
                log.Append("Send:" + dt.ToString("HH:mm:ss.fff]"));
                if (bBinary == 0)
                {
                    foreach (byte bTemp in monitorData)
                    {
                        log.Append(Convert.ToChar(bTemp));
                    }
                }
                else
                {
                    foreach (byte bTemp in monitorData)
                    {
                        log.Append(bTemp.ToString("X2"));
                        log.Append(" ");
                    }
                }
                log.Append("\r\n");
                dlSentData.Invoke(log.ToString());
            }
        }
        //it is the call bak method of HDLC for recv  frame call back this method 
        //when receiving a frame ,it will callback this method 
        public void CommunicationRecvDataLog(IntPtr pData, int iSize, int bBinary)
        {
            // Mirror of CommunicationSentDataLog for received frames, prefixed "Recv:" and
            // delivered to DlRecData only when a handler is attached.
            if (dlRecData != null)
            {
                byte[] monitorData = new byte[iSize]; //communicationData
                Marshal.Copy(pData, monitorData, 0, iSize);

                DateTime dt = DateTime.Now;
                StringBuilder log = new StringBuilder();
                log.Append("Recv:" + dt.ToString("HH:mm:ss.fff]"));
                if (bBinary == 0)
                {
                    foreach (byte bTemp in monitorData)
                    {
                        log.Append(Convert.ToChar(bTemp));
                    }
                }
                else
                {
                    foreach (byte bTemp in monitorData)
                    {
                        log.Append(bTemp.ToString("X2"));
                        log.Append(" ");
                    }
                }
                log.Append("\r\n");
                dlRecData.Invoke(log.ToString());
            }
        }
        //when the instance state changed it will be callback
        private void StateChange(int stateCode)
        {
            if (stateCode == 1)//connect
            {
                if (dlStateChange != null)
                {
                    dlStateChange(StateType.Connected);
                }
            }
            else if (stateCode == 3)//disconnect
            {
                if (dlStateChange != null)
                {
                    dlStateChange(StateType.Disconnected);
                }
            }
            else if (stateCode == 4)
            {
                // While IsHdlcPoll is set, SendRecvPDU refuses requests with -11 until code 5
                // arrives.
                IsHdlcPoll = true;
            }
            else if (stateCode == 5)
            {
                IsHdlcPoll = false;
            }
        }

        //hdlc Disconnection Initiator call this method
        internal bool Disconnect_PreEstablished()
        {
            // No HDLC disconnect frame is requested here: the instance is destroyed and the port
            // closed directly, which pairs with Conncet_PreEstablished.
            DestroyInstance();
            physicalLy.Disconnect();
            connected = false;
            return true;
        }
        //hdlc Disconnection Initiator call this method
        internal bool Disconnect(int commType)
        {
            // commType picks the direct or modem disconnect, matching the choice made in Conncet;
            // then the instance is destroyed and the port closed.
            if (commType == 0)
            {
                if (!DisconnectAction())
                {
                    return false;
                }
            }
            else
            {
                if (!DisconnectActionModem())
                {
                    return false;
                }
            }
            // connected has already been cleared by the disconnect action, so later send and
            // receive calls return -1.
            DestroyInstance();
            physicalLy.Disconnect();
            return true;
        }

        /// <summary>
        /// Thin wrappers that let callers read data and size from any library buffer handle, not
        /// just storePduBuf.
        /// </summary>
        internal IntPtr GetBufData(IntPtr pduBuf)
        {
            return HDLCAPI.KFHDLC_BufferData(pduBuf);
        }

        internal int GetBufSize(IntPtr pduBuf)
        {
            return HDLCAPI.KFHDLC_BufferSize(pduBuf);
        }

        
    }
}

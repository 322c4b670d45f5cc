/*
 * Sends DLMS/COSEM request PDUs to a meter over a GPRS link held in a DirectlyGprsApiNew object,
 * and hands each response back in unmanaged memory. ConnectServer must run first, because it
 * creates the connection that every send path uses. DisconnectServer and the finalizer close that
 * connection. Outgoing PDUs get an eight-byte wrapper header built from the GprsParams addresses
 * and the payload length. When CuskLoraOneUpgradeAddress is set, that headed PDU is wrapped again
 * in a frame with an address, a counter and a CRC, and the wrapper header of each response is
 * checked and stripped. When the request or the reply spans several blocks, GbtCommon splits,
 * acknowledges and collects them before the PDU is rebuilt; sends and receives are reported as hex
 * lines to the log callbacks, and link state to DlStateChange.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Text;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Holds one connection at a time in _DirGprs. Callers set GprsParams and the callbacks before
    /// ConnectServer, because every send method reads the addresses and the timeout from gprsParams
    /// on each call.
    /// </summary>
    public class DirectlyGprs
    {
        /// <summary>
        /// Kept in a field, so the delegate passed to SetStateChangeEvent stays referenced for as
        /// long as this object lives.
        /// </summary>
        protected GprsStateChange saveEvent;
        /// <summary>
        /// Null until ConnectServer runs. Every send method dereferences it inside a try, so
        /// calling one before connecting ends in its catch and returns -2.
        /// </summary>
        protected DirectlyGprsApiNew _DirGprs = null;

        /// <summary>
        /// Receives the send log lines built by OnSendData. When it is null, OnSendData writes
        /// nothing.
        /// </summary>
        protected CommunicationLog dlSentData;
        /// <summary>
        /// Receives the hex lines from OnRecvData and the receive failure texts. OnRecvData skips
        /// logging when it is null.
        /// </summary>
        protected CommunicationLog dlRecData;
        /// <summary>
        /// Told Connected after a successful ConnectServer, and Disconnected by DisconnectServer or
        /// when the connection reports state code 3.
        /// </summary>
        protected DLMSStateChange dlStateChange;
        /// <summary>
        /// Supplies the server address and port, the local port, the UDP flags, the wrapper
        /// addresses and the receive timeout.
        /// </summary>
        protected GprsParameters gprsParams;

        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }
        public GprsParameters GprsParams
        {
            get { return gprsParams; }
            set { gprsParams = value; }
        }
        /// <summary>
        /// Set false on a successful connect, and replaced by the result of DisConnectServer on
        /// teardown.
        /// </summary>
        protected bool physicalDisconnected = true;
        /// <summary>
        /// CUSK 透传
        /// </summary>
        public Func<byte[], byte[]> SendDataChange;
        /// <summary>
        /// CUSK 透传
        /// </summary>
        public Func<byte[], byte[]> ReceiveDataChange;
        /// <summary>
        /// Empty means the headed PDU is sent as is. Any other value is read as a decimal number
        /// that becomes the four address bytes of the frame, and it also switches the receive to
        /// the RecvDataWrap call with a fourth argument.
        /// </summary>
        public string CuskLoraOneUpgradeAddress = "";
        /// <summary>
        /// Static, so the read, increment and write of the frame counter in config.ini is
        /// serialised across all instances in this process.
        /// </summary>
        public static Object  lockobj = new Object();
        /// <summary>
        /// Only binds the state handler; no connection is made until ConnectServer.
        /// </summary>
        public DirectlyGprs()
        {
            saveEvent = OnGprsStateChange;
           
        }
        /// <summary>
        /// Releases the connection when the object is collected. DestroyPhysicalLayer swallows any
        /// exception, so nothing is thrown from here.
        /// </summary>
        ~DirectlyGprs()
        {
            DestroyPhysicalLayer();
        }

        /// <summary>
        /// 连接cosem
        /// </summary>
        public virtual bool ConnectServer()
        {
            // Convert.ToInt32 throws on a non-numeric port string, and this method does not catch
            // it.
            int port = Convert.ToInt32(gprsParams.ServerIpPort);
            // A new connection object replaces _DirGprs on each call and receives the state
            // callback first.
            _DirGprs = new DirectlyGprsApiNew(gprsParams.ServerIpAddress, port, 0, gprsParams.LocalPort, gprsParams.isIPv4UDP, gprsParams.isIPv6UDP);
            _DirGprs.DlStateChange = dlStateChange;
            // The link-state handler is registered, and Connected reported, only after the connect
            // succeeds. A failed attempt returns false with no notification.
            if (_DirGprs.ConnectServer())
            {
                _DirGprs.SetStateChangeEvent(saveEvent);
                physicalDisconnected = false;

                if (dlStateChange != null)
                    dlStateChange.Invoke(StateType.Connected);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 与cosem断开连接
        /// </summary>
        public void DisconnectServer() 
        {
            // The link is torn down before Disconnected is raised, so listeners see it already
            // closed.
            DestroyPhysicalLayer();
            if (dlStateChange != null)
                dlStateChange.Invoke(StateType.Disconnected);
        }
        /// <summary>
        /// Does nothing when no connection was ever made. Any exception from DisConnectServer is
        /// swallowed.
        /// </summary>
        protected virtual void DestroyPhysicalLayer()
        {
            try
            {
                if (_DirGprs != null)
                    physicalDisconnected = _DirGprs.DisConnectServer();
            }
            catch 
            {
            }
        }
        #region ---- 日志生成

        /// <summary>
        /// Builds one log line: a timestamp, then each byte as two uppercase hex digits followed by
        /// a space. The bytes 01 AB logged at 09:15:02.347 give "Send:09:15:02.347]01 AB " plus
        /// CRLF. iSize is ignored and the whole array is logged.
        /// </summary>
        private void OnSendData(byte[] pData, int iSize)
        {
            if (dlSentData != null && pData != null)
            {
                byte[] data = pData;
                DateTime now;
                now = System.DateTime.Now;
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("Send:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in data)
                {
                    str.Append(b.ToString("X2"));
                    str.Append(" ");
                }
                str.Append("\r\n");
                dlSentData(str.ToString());
            }
        }

        /// <summary>
        /// Copies iSize bytes out of unmanaged memory first, so pData must point to at least that
        /// many readable bytes. The line format matches the array overload.
        /// </summary>
        private void OnSendData(IntPtr pData, int iSize)
        {
            if (dlSentData != null)
            {
                Byte[] _data = new Byte[iSize];
                System.Runtime.InteropServices.Marshal.Copy(pData, _data, 0, iSize);
                DateTime now;
                now = System.DateTime.Now;
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("Send:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in _data)
                {
                    str.Append(b.ToString("X2"));
                    str.Append(" ");
                }
                str.Append("\r\n");
                dlSentData(str.ToString());
            }
        }

        /// <summary>
        /// Same format as the send log with a "Recv:" prefix. Skipped when the callback or the
        /// array is null.
        /// </summary>
        private void OnRecvData(byte[] pData, int iSize)
        {
            if (dlRecData != null && pData != null)
            {
                byte[] data = pData;
                DateTime now;
                now = System.DateTime.Now;
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("Recv:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in data)
                {
                    str.Append(b.ToString("X2"));
                    str.Append(" ");
                }
                str.Append("\r\n");
                dlRecData(str.ToString());
            }
        }

        /// <summary>
        /// Used for responses already copied into AllocHGlobal memory. Reads iSize bytes back from
        /// there before formatting.
        /// </summary>
        private void OnRecvData(IntPtr pData, int iSize)
        {
            if (dlRecData != null)
            {
                Byte[] _data = new Byte[iSize];
                System.Runtime.InteropServices.Marshal.Copy(pData, _data, 0, iSize);
                DateTime now;
                now = System.DateTime.Now;
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("Recv:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in _data)
                {
                    str.Append(b.ToString("X2"));
                    str.Append(" ");
                }
                str.Append("\r\n");
                dlRecData(str.ToString());
            }
        }

        /// <summary>
        /// Registered with the connection in ConnectServer. Only state code 3 is acted on and
        /// forwarded as Disconnected. Other codes are ignored, and physicalDisconnected is not
        /// touched here.
        /// </summary>
        private void OnGprsStateChange(uint stateCode)
        {
            if (stateCode == 3)
            {
                if (dlStateChange != null)
                {
                    dlStateChange.Invoke(StateType.Disconnected);
                }
            }
        }

        #endregion

        #region ---- 实现调用的接口

        /// <summary>
        /// Sends the request bytes exactly as given: no wrapper header, no Cusk frame, no
        /// SendDataChange hook. It then waits up to gprsParams.Timeout for one reply of at most
        /// 8192 bytes. Returns 0 with the reply in new AllocHGlobal memory, 65298 on a short send,
        /// and -2 on an empty reply or any exception. The reply buffer is not freed here.
        /// </summary>
        public int SendRecvDataDirectly(IntPtr outDlmsData, Int32 outLength, ref IntPtr inDlmsData, ref Int32 inDlmsLength)
        {
            Byte[] pReqBuf = new Byte[outLength];
            System.Runtime.InteropServices.Marshal.Copy(outDlmsData, pReqBuf, 0, outLength);
            Byte[] pRspBuf = new Byte[8192];
            try
            {
                OnSendData(pReqBuf, pReqBuf.Length);
                int iLen = _DirGprs.SendData(pReqBuf, pReqBuf.Length);

                if (iLen != pReqBuf.Length)
                {
                    // A partial send aborts before any receive is attempted.
                    return 65298;
                }

                Int32 iRec = 0;
                // A count of zero or less counts as failure. The reply is passed on without any
                // wrapper header check.
                iRec = _DirGprs.RecvData(pRspBuf, 8192, gprsParams.Timeout);
                if (iRec > 0)
                {
                    Byte[] recBuffer = new Byte[iRec];
                    System.Array.Copy(pRspBuf, 0, recBuffer, 0, iRec);
                    inDlmsLength = iRec;
                    // The reply goes into unmanaged memory through a managed copy. The log is then
                    // read back from that memory, so it shows exactly what the caller receives.
                    inDlmsData = System.Runtime.InteropServices.Marshal.AllocHGlobal(inDlmsLength);
                    System.Runtime.InteropServices.Marshal.Copy(recBuffer, 0, inDlmsData, inDlmsLength);
                    OnRecvData(inDlmsData, inDlmsLength);

                    Byte[] _data = new Byte[inDlmsLength];
                    System.Runtime.InteropServices.Marshal.Copy(inDlmsData, _data, 0, inDlmsLength);

                    return 0;
                }
                else
                {            
                    if (dlRecData != null) dlRecData("Recv Error\r\n");
                    return -2;
                }
            }
            catch
            {
                return -2;
            }
        }

        /// <summary>
        /// 添加包头
        /// </summary>
        private byte[] GetPduWithHeader(IntPtr outDlmsData, Int32 outLength)
        {
            // Bytes 0-1 are 00 01, bytes 2-3 the source address, bytes 4-5 the destination
            // address, and bytes 6-7 the payload length, each big-endian, followed by the payload.
            // Only the low 16 bits of each value are kept, so an outLength of 0x0123 gives 01 23
            // and a length above 65535 wraps modulo 65536.
            byte[] _data = new byte[outLength + 8];
            _data[0] = 0x00;
            _data[1] = 0x01;
            _data[2] = (byte)((gprsParams.SourceAddr & 0xff00) >> 8);
            _data[3] = (byte)(gprsParams.SourceAddr & 0xff);
            _data[4] = (byte)((gprsParams.DestinedAddr & 0xff00) >> 8);
            _data[5] = (byte)(gprsParams.DestinedAddr & 0xff);
            _data[6] = (byte)((outLength & 0xff00) >> 8);
            _data[7] = (byte)(outLength & 0xff);

            System.Runtime.InteropServices.Marshal.Copy(outDlmsData, _data, 8, outLength);
            return _data;
        }

        /// <summary>
        /// Returns ERR_OK at once when UsefulFunction.IsCheckWrapHeader is off. Otherwise fewer
        /// than eight bytes gives ERR_INVLAID, a wrong leading 00 01 gives ERR_01, an address
        /// mismatch gives ERR_02, and a length mismatch gives ERR_06. Each mismatch is also logged,
        /// naming the byte at fault.
        /// </summary>
        private CommunicationResultCode CheckRecvWrapHeader(byte[] inWpdu)
        {
            if (!UsefulFunction.IsCheckWrapHeader)
                return CommunicationResultCode.ERR_OK;
            if (inWpdu.Length < 8)
            {
                return CommunicationResultCode.ERR_INVLAID;
            }
            int iPosition = 0;
            if (inWpdu[iPosition++] != 0)
            {
                dlRecData("Recv Error-"+"Wrap Header Error Recv[0]!=0x0" + "\r\n");
                return CommunicationResultCode.ERR_01;
            }
            if (inWpdu[iPosition++] != (byte)(0x01))
            {
                dlRecData("Recv Error-" + "Wrap Header Error Recv[1]!=0x1" + "\r\n");
                return CommunicationResultCode.ERR_01;
            }
            byte psrc = (byte)((gprsParams.SourceAddr & 0xff00) >> 8);
            byte psrc1 =(byte)(gprsParams.SourceAddr & 0xff);
            byte pdst =(byte)((gprsParams.DestinedAddr & 0xff00) >> 8);
            byte pdst1 =(byte)(gprsParams.DestinedAddr & 0xff);
            // The reply carries the addresses swapped relative to GetPduWithHeader. Bytes 2-3 must
            // equal our destination and bytes 4-5 our source, so with DestinedAddr 0x0001, bytes
            // 2-3 must be 00 01.
            if (inWpdu[iPosition++] != pdst)
            {
                dlRecData("Recv Error-" + "Wrap Header Error Recv[2]!=0x" + pdst.ToString("X2") + "\r\n");
                return CommunicationResultCode.ERR_02;
            }
            if (inWpdu[iPosition++] != pdst1)
            {
                dlRecData("Recv Error-" + "Wrap Header Error Recv[3]!=0x" + pdst1.ToString("X2") + "\r\n");
                return CommunicationResultCode.ERR_02;
            }
            if (inWpdu[iPosition++] != psrc)
            {
                dlRecData("Recv Error-" + "Wrap Header Error Recv[4]!=0x" + psrc.ToString("X2") + "\r\n");
                return CommunicationResultCode.ERR_02;
            }
            if (inWpdu[iPosition++] != psrc1)
            {
                dlRecData("Recv Error-" + "Wrap Header Error Recv[5]!=0x" + psrc1.ToString("X2") + "\r\n");
                return CommunicationResultCode.ERR_02;
            }
            
            // The length is read big-endian and must equal the bytes after the header. Bytes 01 2C
            // give 300, so the array must be 308 bytes long.
            int iWrapLen = inWpdu[iPosition++] * 256 + inWpdu[iPosition++];
            if (iWrapLen != inWpdu.Length - 8)
            {
                dlRecData("Recv Error-" + "Wrap Header Error Len=" + iWrapLen.ToString("X4") + ",PduLen="+(inWpdu.Length-8).ToString("X4") + "\r\n");
                return CommunicationResultCode.ERR_06;
            }

            return CommunicationResultCode.ERR_OK;
        }
        /// <summary>
        /// 数据发送
        /// </summary>
        public int SendRecvData(IntPtr outDlmsData, Int32 outLength, ref IntPtr inDlmsData, ref Int32 inDlmsLength, bool usingGbtTrans = false, int maxPduSize = 0)
        {
            byte[] _data;
            byte[] pReqBuf;
            // The single-PDU path runs when block transfer is off or maxPduSize is 0; otherwise
            // the request is split into blocks. Results are 0 with the response in AllocHGlobal
            // memory not freed here, 65298 on a short send, -2 on receive failure or exception,
            // and 3 on a block encode or parse failure. 45 means the configured conformance rules
            // out a block reply; any other value is a CommunicationResultCode from the header
            // check.
            if (usingGbtTrans == false || maxPduSize == 0)
            {
                #region --- 标准流程
                // The wrapper header is added first, and the Cusk frame below wraps the already
                // headed PDU.
                _data = GetPduWithHeader(outDlmsData, outLength);
                if(CuskLoraOneUpgradeAddress != "")
                {
                    Byte frameCounter = 0;
                    // The frame uses the counter value read before the increment. The stored value
                    // runs 254, 255, 0, so the counter stays within a byte. This block sits
                    // outside any try, so its exceptions reach the caller.
                    lock (lockobj)
                    {
                        Inifile ini = new Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                        frameCounter = Convert.ToByte(ini.ReadInteger("FrameCounter", "CuskLoraBatchUpgrade", 0));
                        if (frameCounter == 255)
                        {
                            ini.WriteString("FrameCounter", "CuskLoraBatchUpgrade", "0");
                        }
                        else
                        {
                            ini.WriteString("FrameCounter", "CuskLoraBatchUpgrade", (frameCounter + 1).ToString());  //Calling our ini.WriteString function
                        }
                        
                    }

                    byte[] ImagePdu = null;
                    string HexString = string.Empty;
                    //ipv4地址在整数计量形式
                    try
                    { 
                        
                        // The address is parsed as decimal, and only its last eight hex digits are
                        // kept. "305419896" gives 12345678, and 0x123456789 keeps 23456789. A
                        // non-numeric address is logged and 0 is returned without sending
                        // anything.
                        HexString = Convert.ToUInt64(CuskLoraOneUpgradeAddress).ToString("X8");
                        HexString = HexString.Substring(HexString.Length - 8, 8);
                    }
                    catch(Exception e)
                    {
                        UsefulFunction.SaveExceptionLog("Meter No Error - Cusk RF preConnect BacthUpgrade:" + e.ToString());
                        return 0;
                    }

                    byte[] CuskLoraAdrBytes = UsefulFunction.OctetStringToByteArray(HexString);
                    // Frame layout: E0, four address bytes, 00, the frame counter, the headed PDU,
                    // then two CRC bytes. The frame is nine bytes longer than _data, so a 20-byte
                    // headed PDU gives a 29-byte frame.
                    int PduLen = _data.Length + 9;
                    ImagePdu = new byte[PduLen - 2];
                    byte[] AllPDU = new byte[PduLen];
                    ImagePdu[0] = 0xE0;
                    ImagePdu[1] = CuskLoraAdrBytes[0];
                    ImagePdu[2] = CuskLoraAdrBytes[1];
                    ImagePdu[3] = CuskLoraAdrBytes[2];
                    ImagePdu[4] = CuskLoraAdrBytes[3];
                    ImagePdu[5] = 0x00;
                    ImagePdu[6] = frameCounter;
                    Array.Copy(_data, 0, ImagePdu, 7, _data.Length);
                    //add crc
                    Array.Copy(ImagePdu, 0, AllPDU, 0, PduLen - 2);

                    // The CRC covers everything after the leading E0 up to the CRC itself: PduLen
                    // - 3 bytes, which is 26 in the example above.
                    byte[] src17pdu = new byte[PduLen - 3];
                    Array.Copy(ImagePdu, 1, src17pdu, 0, PduLen - 3);
                    CrcServiceProvider p = new CrcServiceProvider();
                    UInt16 iCrc = p.GetCrc16(src17pdu);

                    // The CRC is written high byte first, by way of its four-digit hex text.
                    byte[] CrcBytes = UsefulFunction.OctetStringToByteArray(iCrc.ToString("X4"));
                    AllPDU[PduLen - 2] = CrcBytes[0];
                    AllPDU[PduLen - 1] = CrcBytes[1];

                    _data = new byte[PduLen];
                    Array.Copy(AllPDU, 0, _data, 0, PduLen);
                }
                
                // A single 8192-byte buffer, also passed to RecvDataWrap as the limit.
                pReqBuf = new Byte[8192];
                try
                {
                    // The hook sees the final frame, and its result is what gets logged and sent.
                    if (SendDataChange != null)
                    {
                        _data = SendDataChange(_data);
                    }
                    OnSendData(_data, _data.Length);
                    #region ---- debug
                    string.Format("{0} GRPS-Send Enter", DateTime.Now);
                    #endregion
                    int iLen = _DirGprs.SendData(_data, _data.Length);
                    #region ---- debug
                    string.Format("{0} GRPS-Send Leave, Return {1}", DateTime.Now, iLen);
                    #endregion
                    // A partial send returns 65298 before any receive.
                    if (iLen != _data.Length)
                        return 65298;

                    int _iRec = 0;
                    try
                    {
                        #region ---- debug
                        string.Format("{0} GRPS-Recv Enter", DateTime.Now);
                        #endregion
                        // With a Cusk address set, RecvDataWrap gets an extra argument of 1;
                        // otherwise the three-argument form is used.
                        if (string.IsNullOrEmpty(CuskLoraOneUpgradeAddress))
                        {
                            _iRec = _DirGprs.RecvDataWrap(pReqBuf, 8192, gprsParams.Timeout);
                        }
                        else
                        {
                            _iRec = _DirGprs.RecvDataWrap(pReqBuf, 8192, gprsParams.Timeout, 1);
                        }
                        #region ---- debug
                        // Copies exactly the received bytes. A negative count makes the allocation
                        // throw, which the catch below reports as "Recv Failure:" and -2.
                        Byte[] recBuffer = new Byte[_iRec];
                        Array.Copy(pReqBuf, 0, recBuffer, 0, _iRec);
                        if (_iRec > 0)
                        {
                            // The raw reply is logged before ReceiveDataChange runs. That hook may
                            // replace both the buffer and its length, and it runs even when
                            // nothing was received.
                            OnRecvData(recBuffer, _iRec);
                        }
                        if (ReceiveDataChange != null)
                        {
                            recBuffer = ReceiveDataChange(recBuffer);
                            _iRec = recBuffer.Length;
                        }
                        string.Format("{0} GRPS-Recv Leave, Recv {1}", DateTime.Now, _iRec);
                        #endregion
                        // Eight bytes or fewer leaves no payload after the wrapper header and
                        // counts as failure.
                        if (_iRec > 8)
                        {
                            // Assigned before the header check, so a failed check still leaves
                            // inDlmsLength changed.
                            inDlmsLength = _iRec - 8;
                            #region ---- add for check wrap header
                            CommunicationResultCode rtn = CheckRecvWrapHeader(recBuffer);
                            if (rtn != CommunicationResultCode.ERR_OK)
                            {
                                return (int)rtn;
                            }
                            #endregion
                            #region ---- 服务端以GBT响应
                            // The first payload byte picks the branch. E0 is handled as a block
                            // reply that must be acknowledged and collected; anything else is
                            // returned as a single PDU.
                            byte tag = recBuffer[8];
                            if (tag == 0xE0)
                            {
                                UsefulFunction.SaveLog("GBT - ----Tag:".PadRight(30) + tag.ToString("X2"), "", true);
                                Inifile cfgIni = new Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                                string conformance = cfgIni.ReadString("SecuritySetup", "ConformanceBlock", "");
                                // Character index 2 of the ConformanceBlock text must not be "0";
                                // if it is, 45 is returned. A value shorter than three characters
                                // makes Substring throw, and the catch below turns that into -2.
                                if (string.IsNullOrEmpty(conformance) || conformance.Substring(2, 1) == "0")
                                {
                                    return 45;
                                }
                                // gbtLst collects the received blocks in order. GetSendBNA
                                // computes the block number to acknowledge from it, and
                                // GetPduBufferByGbtLst later joins the blocks.
                                List<GeneralBlockTransfer> gbtLst = new List<GeneralBlockTransfer>();
                                GeneralBlockTransfer objSendGbtInfo = GbtCommon.InitGbtSetSendObj();
                                objSendGbtInfo.W = GbtCommon.GBT_Send_W;
                                objSendGbtInfo.LB = 0x00;
                                objSendGbtInfo.STR = 0x00;
                                IntPtr outPdu = new IntPtr();
                                // An encoding failure here returns 3 before any acknowledgement is
                                // sent.
                                if (GbtCommon.GbtObjToPdu(objSendGbtInfo, ref outPdu) != 0)
                                {
                                    return 3;
                                }
                                UsefulFunction.SaveLog("GBT - ----Tag:".PadRight(30) + tag.ToString("X2"), "", true);
                                UsefulFunction.SaveLog("GBT - ----".PadRight(30), "", true);
                                // The reply is copied again and its header checked again. The
                                // eight header bytes are then stripped, so ParseGBTData sees only
                                // the block.
                                Byte[] rawRecBuffer = recBuffer;
                                recBuffer = new Byte[_iRec];
                                Array.Copy(rawRecBuffer, 0, recBuffer, 0, _iRec);
                                Byte[] _data2 = new Byte[_iRec - 8];
                                Array.Copy(recBuffer, 8, _data2, 0, _iRec - 8);
                                rtn = CheckRecvWrapHeader(recBuffer);
                                if (rtn != CommunicationResultCode.ERR_OK)
                                {
                                    return (int)rtn;
                                }
                                GeneralBlockTransfer objRecvGbtInfo = new GeneralBlockTransfer();
                                if (GbtCommon.ParseGBTData(_data2, ref objRecvGbtInfo).ErrorCode != 0)
                                {
                                    return 3;
                                }
                                gbtLst.Add(objRecvGbtInfo);
                                int iRecvErr = 0;
                                // If the latest block has STR 0, an acknowledgement is sent before
                                // the next read; with STR set, the next block is read without one.
                                // The loop stops on a final block that is fully acknowledged, a
                                // block without data, a parse failure, or three receive errors in
                                // a row.
                                while (true)
                                {
                                    if (objRecvGbtInfo.STR == 0x00)
                                    {
                                        ushort bna = GbtCommon.GetSendBNA(gbtLst);
                                        // LB 0x80 marks the last block. If it is also the block
                                        // being acknowledged, every block is in and nothing more
                                        // is sent.
                                        if (objRecvGbtInfo.LB == 0x80 && bna == objRecvGbtInfo.BlockNumber)
                                        {
                                            UsefulFunction.SaveLog("GBT - ====Stop====:".PadRight(30) + "LB=1, STR=0", "", true);
                                            break;
                                        }
                                        byte bnaW = GbtCommon.GBT_Send_W;
                                        // A full window is offered when the acknowledgement
                                        // reaches the newest block. Otherwise the window is 1, so
                                        // the gap is asked for one block at a time.
                                        if (bna == objRecvGbtInfo.BlockNumber)
                                        {
                                            bnaW = GbtCommon.GBT_Send_W;
                                        }
                                        else
                                        {
                                            bnaW = 1;
                                        }
                                        objSendGbtInfo.LB = 0x80;
                                        objSendGbtInfo.STR = 0x00;
                                        objSendGbtInfo.W = bnaW;
                                        // Each acknowledgement takes the next block number after
                                        // the previous one sent and carries no data.
                                        objSendGbtInfo.BlockNumber = (ushort)(objSendGbtInfo.BlockNumber + 1);
                                        objSendGbtInfo.BlockNumberAck = bna;
                                        objSendGbtInfo.BlockData = "";
                                        string msg = string.Format("Recv[LB=0, STR=0],Send[LB={0}, STR={1}, W={2}, BN={3},BNA={4}]", "1", "0", "3", objSendGbtInfo.BlockNumber, objSendGbtInfo.BlockNumberAck);
                                        UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + msg, "", true);
                                        outPdu = new IntPtr();
                                        if (GbtCommon.GbtObjToPdu(objSendGbtInfo, ref outPdu) != 0)
                                        {
                                            return 3;
                                        }
                                        // Acknowledgements get the same wrapper header as
                                        // requests. The send count is checked after logging.
                                        Byte[] _dataReg = GetPduWithHeader(CosemAPI.KFCosem_XmlPduBufferData(outPdu), CosemAPI.KFCosem_XmlPduBufferSize(outPdu));
                                        iLen = _DirGprs.SendData(_dataReg, _dataReg.Length);
                                        OnSendData(_dataReg, _dataReg.Length);
                                        if (iLen != _dataReg.Length)
                                            return 65298;
                                    }
                                    try
                                    {
                                        _iRec = 0;
                                        pReqBuf = new Byte[8192];
                                        _iRec = _DirGprs.RecvDataWrap(pReqBuf, 8192, gprsParams.Timeout);
                                        Byte[] recBufferEx = new Byte[_iRec];
                                        Array.Copy(pReqBuf, 0, recBufferEx, 0, _iRec);
                                        OnRecvData(recBufferEx, _iRec);
                                        // A short reply is raised as an exception, so it counts
                                        // toward the three-error limit like any other receive
                                        // failure.
                                        if (_iRec <= 8)
                                        {
                                            throw new Exception("Recv error(inLength <= 8)\r\n");
                                        }
                                        Byte[] _dataBlock = new Byte[_iRec - 8];
                                        Array.Copy(recBufferEx, 8, _dataBlock, 0, _iRec - 8);
                                        objRecvGbtInfo = null;
                                        objRecvGbtInfo = new GeneralBlockTransfer();
                                        if (GbtCommon.ParseGBTData(_dataBlock, ref objRecvGbtInfo).ErrorCode == 0)
                                        {
                                            // A block without data ends collection and is not
                                            // added to gbtLst.
                                            if (string.IsNullOrEmpty(objRecvGbtInfo.BlockData))
                                                break;
                                            iRecvErr = 0;
                                            gbtLst.Add(objRecvGbtInfo);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                    catch (Exception e1)
                                    {
                                        String msg = e1.Message;
                                        UsefulFunction.SaveLog("GBT - Recv Exception:".PadRight(30) + msg, "", true);
                                        objRecvGbtInfo = null;
                                        objRecvGbtInfo = new GeneralBlockTransfer();
                                        // Forcing STR to 0 makes the next pass send a fresh
                                        // acknowledgement before retrying. Any good block resets
                                        // the error count.
                                        objRecvGbtInfo.STR = 0x00;
                                        iRecvErr++;
                                        if (iRecvErr >= 3)
                                            break;
                                    }
                                }
                                // Joins the collected blocks into the caller's pointer and length,
                                // and returns that call's status.
                                return GbtCommon.GetPduBufferByGbtLst(gbtLst, ref inDlmsData, ref inDlmsLength);
                            }
                            #endregion
                            // A non-block reply: the payload after the eight header bytes is
                            // copied into new AllocHGlobal memory, which is not freed here.
                            inDlmsData = System.Runtime.InteropServices.Marshal.AllocHGlobal(inDlmsLength);
                            System.Runtime.InteropServices.Marshal.Copy(recBuffer, 8, inDlmsData, inDlmsLength);
                            Byte[] _data1 = new Byte[inDlmsLength];
                            System.Runtime.InteropServices.Marshal.Copy(inDlmsData, _data1, 0, inDlmsLength);

                    
                            return 0;
                        }
                        else
                        {
                            // Logged only when a receive callback is set; the caller just gets -2.
                            if (dlRecData != null) dlRecData("Recv Failure\r\n");
                            return -2;
                        }
                    }
                    catch (Exception ex)
                    {
                        if (dlRecData != null) dlRecData("Recv Failure:" + ex.Message.ToString() + "\r\n");
                        return -2;
                    }
                }
                catch
                {
                    return -2;
                }
                #endregion
            }
            else
            {
                #region --- 有GBT的流程
                try
                {
                    int iTotalBlcoks = 0;
                    // Each request block carries maxPduSize - 9 bytes, so a maxPduSize of 200
                    // gives an iContentLen of 191.
                    int iContentLen = maxPduSize - 9;
                    byte[][] pduBlockArray = GbtCommon.GetGbtSetContent(outDlmsData, outLength, iContentLen, ref iTotalBlcoks);
                    List<GeneralBlockTransfer> gbtLst = new List<GeneralBlockTransfer>();
                    GeneralBlockTransfer objSendGbtInfo = GbtCommon.InitGbtSetSendObj();
                    GeneralBlockTransfer objRecvGbtInfo = new GeneralBlockTransfer();
                    objRecvGbtInfo.BlockNumber = 0;
                    // iSendBn is the 1-based number of the block being sent. iSendBNA counts the
                    // blocks sent in the current window. iSendW is the window size, which stays 1
                    // until a server block reply sets it from its W.
                    ushort iSendBn = 1;
                    int iSendBNA = 0;
                    int iSendW = 1;
                    // A multi-block request first offers a window of 1; a single block offers
                    // GBT_Send_W.
                    if (iTotalBlcoks > 1)
                        objSendGbtInfo.W = 0x01;
                    else
                        objSendGbtInfo.W = GbtCommon.GBT_Send_W;
                    while (true)
                    {
                        // The last block gets LB 0x80 and STR 0. Earlier blocks get STR 0 only
                        // when they close the current window, and 0x40 otherwise. With iSendW at
                        // 1, every block closes a window.
                        if (iSendBn == iTotalBlcoks)
                        {
                            objSendGbtInfo.LB = 0x80;
                            objSendGbtInfo.STR = 0x00;
                        }
                        else
                        {
                            objSendGbtInfo.LB = 0x00;
                            if (iSendBNA + 1 == iSendW)
                            {
                                objSendGbtInfo.STR = 0x00;
                            }
                            else
                            {
                                objSendGbtInfo.STR = 0x40;
                            }
                        }
                        objSendGbtInfo.BlockData = UsefulFunction.ByteArrayToOctetString(pduBlockArray[iSendBn - 1]);
                        objSendGbtInfo.BlockNumber = iSendBn;
                        // BNA echoes the block number last received from the server, which is 0
                        // before any reply.
                        objSendGbtInfo.BlockNumberAck = objRecvGbtInfo.BlockNumber;
                        iSendBNA++;
                        IntPtr outPdu = new IntPtr();
                        if (GbtCommon.GbtObjToPdu(objSendGbtInfo, ref outPdu) != 0)
                        {
                            return 3;
                        }
                        // The encoded block gets the same eight-byte wrapper header as a plain
                        // request.
                        _data = GetPduWithHeader(CosemAPI.KFCosem_XmlPduBufferData(outPdu), CosemAPI.KFCosem_XmlPduBufferSize(outPdu));

                        int iLen = _DirGprs.SendData(_data, _data.Length);
                        if (iLen != _data.Length)
                            return 65298;
                        OnSendData(_data, _data.Length);
                        // A reply is awaited only after a full window or the last block; in
                        // between, blocks are sent back to back.
                        if (iSendBNA == iSendW || iSendBn == iTotalBlcoks)
                        {
                            pReqBuf = new Byte[8192];
                            int _iRec = 0;
                            _iRec = _DirGprs.RecvDataWrap(pReqBuf, 8192, gprsParams.Timeout);
                            if (_iRec > 8)
                            {
                                byte tag = pReqBuf[8];
                                UsefulFunction.SaveLog("GBT - ----Tag:".PadRight(30) + tag.ToString("X2"), "", true);
                                // A reply not starting with E0 is a complete response. It is
                                // header-checked and returned at once, whether or not request
                                // blocks remain.
                                if (tag != 0xE0)
                                {
                                    Byte[] recBuffer = new Byte[_iRec];
                                    Array.Copy(pReqBuf, 0, recBuffer, 0, _iRec);
                                    OnRecvData(recBuffer, _iRec);

                                    inDlmsLength = _iRec - 8;
                                 
                                    #region ---- add for check wrap header
                                    CommunicationResultCode rtn = CheckRecvWrapHeader(recBuffer);
                                    if (rtn != CommunicationResultCode.ERR_OK)
                                    {
                                        return (int)rtn;
                                    }
                                    #endregion

                                    inDlmsData = System.Runtime.InteropServices.Marshal.AllocHGlobal(inDlmsLength);
                                    System.Runtime.InteropServices.Marshal.Copy(recBuffer, 8, inDlmsData, inDlmsLength);
                                    Byte[] _data1 = new Byte[inDlmsLength];
                                    System.Runtime.InteropServices.Marshal.Copy(inDlmsData, _data1, 0, inDlmsLength);
                                    return 0;
                                }
                                else
                                {
                                UsefulFunction.SaveLog("GBT - ----".PadRight(30), "", true);
                                    Byte[] recBuffer = new Byte[_iRec];
                                    Array.Copy(pReqBuf, 0, recBuffer, 0, _iRec);
                                    OnRecvData(recBuffer, _iRec);
                                    Byte[] _data2 = new Byte[_iRec - 8];
                                    Array.Copy(recBuffer, 8, _data2, 0, _iRec - 8);

                                    #region ---- add for check wrap header
                                    CommunicationResultCode rtn = CheckRecvWrapHeader(recBuffer);
                                    if (rtn != CommunicationResultCode.ERR_OK)
                                    {
                                        return (int)rtn;
                                    }
                                    #endregion

                                    // A block reply sets the window for later blocks from its W
                                    // and restarts the window count. It then runs the same
                                    // acknowledge-and-receive loop as the single-PDU path.
                                    objRecvGbtInfo = null;
                                    objRecvGbtInfo = new GeneralBlockTransfer();
                                    if (GbtCommon.ParseGBTData(_data2, ref objRecvGbtInfo).ErrorCode == 0)
                                    {
                                        gbtLst.Add(objRecvGbtInfo);
                                        iSendW = objRecvGbtInfo.W;
                                        iSendBNA = 0;
                                        int iRecvErr = 0;
                                        while (true)
                                        {
                                            if (objRecvGbtInfo.STR == 0x00)
                                            {
                                                //这种情况下Server端已经发送完成的。
                                                //需要将其多余的PDU读回来。
                                                ushort bna = GbtCommon.GetSendBNA(gbtLst);
                                                if (objRecvGbtInfo.LB == 0x80 && bna == objRecvGbtInfo.BlockNumber)
                                                {
                                                    UsefulFunction.SaveLog("GBT - ====Stop====:".PadRight(30) + "LB=1, STR=0", "", true);
                                                    break;
                                                }
                                                //响应下一块数据。
                                                byte bnaW = GbtCommon.GBT_Send_W;
                                                if (bna == objRecvGbtInfo.BlockNumber)
                                                {
                                                    bnaW = GbtCommon.GBT_Send_W;
                                                }
                                                else
                                                {
                                                    bnaW = 1;
                                                }
                                                objSendGbtInfo.LB = 0x80;
                                                objSendGbtInfo.STR = 0x00;
                                                objSendGbtInfo.W = bnaW;
                                                objSendGbtInfo.BlockNumber = (ushort)(objSendGbtInfo.BlockNumber + 1);
                                                objSendGbtInfo.BlockNumberAck = bna;
                                                objSendGbtInfo.BlockData = "";
                                                string msg = string.Format("Recv[LB=0, STR=0],Send[LB={0}, STR={1}, W={2}, BN={3},BNA={4}]", "1", "0", "3", objSendGbtInfo.BlockNumber, objSendGbtInfo.BlockNumberAck);
                                                UsefulFunction.SaveLog("GBT - GBT.req:".PadRight(30) + msg, "", true);
                                                outPdu = new IntPtr();
                                                if (GbtCommon.GbtObjToPdu(objSendGbtInfo, ref outPdu) != 0)
                                                {
                                                    return 3;
                                                }
                                                Byte[] _dataReg = GetPduWithHeader(CosemAPI.KFCosem_XmlPduBufferData(outPdu), CosemAPI.KFCosem_XmlPduBufferSize(outPdu));
                                                iLen = _DirGprs.SendData(_dataReg, _dataReg.Length);
                                                OnSendData(_dataReg, _dataReg.Length);
                                                if (iLen != _dataReg.Length)
                                                    return 65298;
                                            }
                                            try
                                            {
                                                _iRec = 0;
                                                pReqBuf = new Byte[8192];
                                                _iRec = _DirGprs.RecvDataWrap(pReqBuf, 8192, gprsParams.Timeout);
                                                Byte[] recBufferEx = new Byte[_iRec];
                                                Array.Copy(pReqBuf, 0, recBufferEx, 0, _iRec);
                                                OnRecvData(recBufferEx, _iRec);
                                                if (_iRec <= 8)
                                                {
                                                    throw new Exception("Recv error(inLength <= 8)\r\n");
                                                }
                                                Byte[] _data1 = new Byte[_iRec - 8];
                                                Array.Copy(recBufferEx, 8, _data1, 0, _iRec - 8);
                                                objRecvGbtInfo = null;
                                                objRecvGbtInfo = new GeneralBlockTransfer();
                                                if (GbtCommon.ParseGBTData(_data1, ref objRecvGbtInfo).ErrorCode == 0)
                                                {
                                                    if (string.IsNullOrEmpty(objRecvGbtInfo.BlockData))
                                                        break;
                                                    iRecvErr = 0;
                                                    gbtLst.Add(objRecvGbtInfo);
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                            catch (Exception e1)
                                            {
                                                String msg = e1.Message;
                                                UsefulFunction.SaveLog("GBT - Recv Exception:".PadRight(30) + msg, "", true);
                                                objRecvGbtInfo = null;
                                                objRecvGbtInfo = new GeneralBlockTransfer();
                                                objRecvGbtInfo.STR = 0x00;
                                                iRecvErr++;
                                                if (iRecvErr >= 3)
                                                    break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A reply that does not parse as a block returns 3.
                                        return 3;
                                    }
                                }
                            }
                            else
                            {
                                if (dlRecData != null) dlRecData("Recv Failure\r\n");
                                return -2;
                            }
                        }
                        else
                        {
                            // These checks bound the window count. The STR set here is recomputed
                            // at the top of the next pass.
                            if (iSendBNA > iSendW)
                            {
                                return 3;
                            }
                            if (iSendBNA == iSendW)
                            {
                                objSendGbtInfo.STR = 0x00;
                                iSendBNA = 0;
                            }
                            else
                            {
                                objSendGbtInfo.STR = 0x40;
                            }
                            if (iSendBn >= iTotalBlcoks)
                            {
                                return 3;
                            }
                        }
                        // Once the reply to the last block has been handled, the loop ends;
                        // otherwise the next block number is taken.
                        if (iSendBn >= iTotalBlcoks)
                            break;
                        else
                        {
                            iSendBn++;
                        }
                    }

                    // Assembles the response from the blocks collected after the request was sent.
                    return GbtCommon.GetPduBufferByGbtLst(gbtLst, ref inDlmsData, ref inDlmsLength);
                }
                catch (Exception e)
                {
                    // Any exception in the block path is logged through SaveLog and returns -2.
                    UsefulFunction.SaveLog("directlyGprsLy.SendRecvData Exception:" + e.Message, "", true);
                    return -2;
                }
                #endregion
            }
        }
        #region 批量升级用接口
        /// <summary>
        /// 数据发送 cusk 批量升级用不需要接收数据
        /// </summary>
        public int SendPDU(IntPtr outDlmsData, Int32 outLength)
        {
            byte[] _data = GetPduWithHeader(outDlmsData, outLength);
            // Sends one headed PDU, framed when a Cusk address is set, and returns without waiting
            // for a reply. It returns 0 on a full send, 65298 on a short one, and -2 on exception.
            // Unlike SendRecvData, it puts the stored CuskLoraBatchUpgrade_ID in frame byte 5 and
            // skips the SendDataChange hook.
            if (CuskLoraOneUpgradeAddress != "")
            {
                Byte frameCounter = 0;
                Byte ID = 0;
                lock (lockobj)
                {
                    Inifile ini = new Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                    frameCounter = Convert.ToByte(ini.ReadInteger("FrameCounter", "CuskLoraBatchUpgrade", 0));
                    if (frameCounter == 255)
                    {
                        ini.WriteString("FrameCounter", "CuskLoraBatchUpgrade", "0");
                    }
                    else
                    {
                        ini.WriteString("FrameCounter", "CuskLoraBatchUpgrade", (frameCounter + 1).ToString());  //Calling our ini.WriteString function
                    }
                    // The ID is read under the same lock as the counter update.
                    ID = Convert.ToByte(ini.ReadInteger("ImageTransferUpgrade", "CuskLoraBatchUpgrade_ID", 0));
                }

                byte[] ImagePdu = null;
                string HexString = string.Empty;

                // Addresses of five characters or fewer are logged, and 0 is returned without
                // sending. Convert.ToUInt32 rejects values above 4294967295 by throwing, and this
                // happens outside the try.
                if (CuskLoraOneUpgradeAddress.Length > 5)
                {
                    HexString = Convert.ToUInt32(CuskLoraOneUpgradeAddress).ToString("X8");
                }
                else
                {
                    UsefulFunction.SaveExceptionLog("Meter No Error - Cusk RF preConnect BacthUpgrade");
                    return 0;
                }
                byte[] CuskLoraAdrBytes = UsefulFunction.OctetStringToByteArray(HexString);
                // Same layout and CRC as the frame in SendRecvData: nine bytes longer than the
                // headed PDU, with the CRC over everything after E0.
                int PduLen = _data.Length + 9;
                ImagePdu = new byte[PduLen - 2];
                byte[] AllPDU = new byte[PduLen];
                ImagePdu[0] = 0xE0;
                ImagePdu[1] = CuskLoraAdrBytes[0];
                ImagePdu[2] = CuskLoraAdrBytes[1];
                ImagePdu[3] = CuskLoraAdrBytes[2];
                ImagePdu[4] = CuskLoraAdrBytes[3];
                ImagePdu[5] = ID;
                ImagePdu[6] = frameCounter;
                Array.Copy(_data, 0, ImagePdu, 7, _data.Length);
                //add crc
                Array.Copy(ImagePdu, 0, AllPDU, 0, PduLen - 2);

                byte[] src17pdu = new byte[PduLen - 3];
                Array.Copy(ImagePdu, 1, src17pdu, 0, PduLen - 3);
                CrcServiceProvider p = new CrcServiceProvider();
                UInt16 iCrc = p.GetCrc16(src17pdu);

                byte[] CrcBytes = UsefulFunction.OctetStringToByteArray(iCrc.ToString("X4"));
                AllPDU[PduLen - 2] = CrcBytes[0];
                AllPDU[PduLen - 1] = CrcBytes[1];

                _data = new byte[PduLen];
                Array.Copy(AllPDU, 0, _data, 0, PduLen);
            }

            try
            {
                OnSendData(_data, _data.Length);
                #region ---- debug
                string.Format("{0} GRPS-Send Enter", DateTime.Now);
                #endregion
                int iLen = _DirGprs.SendData(_data, _data.Length);
                #region ---- debug
                string.Format("{0} GRPS-Send Leave, Return {1}", DateTime.Now, iLen);
                #endregion
                // A partial send gives 65298; no reply is read in either case.
                if (iLen != _data.Length)
                    return 65298;
                return 0;


            }
            catch
            {
                return -2;
            }
        }
        #endregion

        #endregion
    }
}

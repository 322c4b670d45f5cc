/*
 * Talks DLMS through a hardware dongle on a serial port. Connect builds a SerialPortPhyLayer from
 * the serial parameters and stacks an HDLCDongleProtocol on it, configured from the HDLC
 * parameters including the dongle ESN. It then opens the port and runs the HDLC handshake. Data
 * exchanges call the dongle protocol's SendAndRecvDLMS directly. A Disconnected report from that
 * protocol comes back through StateChange into DisConnect, and Connect reports the failing stage
 * through ConnectResult.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    /// <summary>
    /// HDLCDongle类 硬件加密狗设备
    /// </summary>
    public class HDLCDongleClass
    {
        #region Local Variable
        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;
        private PhysicalParameterSerialPort _PhysicalParameterSerialPort;
        private ProtocolParameterHDLC _ProtocolParameterHDLC;

        /// <summary>
        /// Both are null until the first Connect; SendRecvData and DisConnect use the protocol
        /// object directly, so Connect must run before them.
        /// </summary>
        private Layer.PhysicalLayer.SerialPortPhyLayer _SerialPort;
        private Layer.ProtocolLayer.HDLCDongleProtocol _HDLCDongleProtocol;
        #endregion

        #region Public Property
        /// <summary>
        /// 数据流发送事件
        /// </summary>
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }
        /// <summary>
        /// 数据流接收事件
        /// </summary>
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }
        /// <summary>
        /// 连接状态改变事件
        /// </summary>
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }
        /// <summary>
        /// 串口参数
        /// </summary>
        public PhysicalParameterSerialPort PhysicalParameterSerialPort
        {
            get { return _PhysicalParameterSerialPort; }
            set { _PhysicalParameterSerialPort = value; }
        }
        /// <summary>
        /// HDLC参数
        /// </summary>
        public ProtocolParameterHDLC ProtocolParameterHDLC
        {
            get { return _ProtocolParameterHDLC; }
            set { _ProtocolParameterHDLC = value; }
        }
        #endregion

        #region Constructor
        public HDLCDongleClass()
        {
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Rebuilds both layers on every call from the current parameter objects, which must both
        /// be set. The delegates are copied in here, so later changes to the properties do not
        /// reach these layers.
        /// </summary>
        private void InitCosemProvider()
        {
            //串口物理层
            _SerialPort = new Layer.PhysicalLayer.SerialPortPhyLayer();
            _SerialPort.PortName = _PhysicalParameterSerialPort.PortName;
            _SerialPort.BaudRate = _PhysicalParameterSerialPort.BaudRate;
            _SerialPort.DataBits = _PhysicalParameterSerialPort.DataBits;
            _SerialPort.Parity = _PhysicalParameterSerialPort.Parity;
            _SerialPort.StopBits = _PhysicalParameterSerialPort.StopBits;
            _SerialPort.TimeOut = _PhysicalParameterSerialPort.TimeOut;
            _SerialPort.ReadTimeout = _PhysicalParameterSerialPort.ReadTimeout;

            //串口协议层
            _HDLCDongleProtocol = new Layer.ProtocolLayer.HDLCDongleProtocol(_SerialPort);
            _HDLCDongleProtocol.UseIEC = _ProtocolParameterHDLC.UseIEC;
            _HDLCDongleProtocol.ClientMacAddress = _ProtocolParameterHDLC.ClientMacAddress;
            _HDLCDongleProtocol.ServerAddressSize = _ProtocolParameterHDLC.ServerAddressSize;
            _HDLCDongleProtocol.ServerUpperMACAddressValue = _ProtocolParameterHDLC.ServerUpperMACAddressValue;
            _HDLCDongleProtocol.ServerLowerMACAddressValue = _ProtocolParameterHDLC.ServerLowerMACAddressValue;
            _HDLCDongleProtocol.ReTryTime = _ProtocolParameterHDLC.ReTryTime;
            _HDLCDongleProtocol.DlRecData = this.dlRecData;
            _HDLCDongleProtocol.DlSentData = this.DlSentData;
            // Protocol state changes route to StateChange, so a reported Disconnected ends in
            // DisConnect and then the caller's own event.
            _HDLCDongleProtocol.DlStateChange = new DLMSStateChange(this.StateChange);

            // The dongle ESN is the one setting passed on beyond the HDLC fields shared with the
            // other link classes.
            _HDLCDongleProtocol.dongleESN = _ProtocolParameterHDLC.DongleEsn;
        }
        #endregion
        private void StateChange(StateType state)
        {
            if (state == StateType.Disconnected)
            {
                DisConnect();
            }
        }
        /// <summary>
        /// Tells a port that would not open (CommportError) apart from a failed handshake
        /// (HdlcError); only the handshake failure runs DisConnect first. An exception disposes the
        /// serial port object and also reports HdlcError.
        /// </summary>
        public ConnectResult Connect()
        {
            try
            {
                //创建层间互操作对象
                this.InitCosemProvider();

                if (this._SerialPort.PH_CONNECT() == false)
                {
                    return ConnectResult.CommportError;
                }

                //发送连接请求
                if (this._HDLCDongleProtocol.DL_CONNECT() == false)
                {
                    DisConnect();
                    return ConnectResult.HdlcError;
                }
                if (this.dlStateChange != null)
                {
                    this.dlStateChange(StateType.Connected);
                }

                return ConnectResult.ConnectOk;
            }
            catch (Exception err)
            {
                _SerialPort.Dispose();
                UsefulFunction.SaveExceptionLog("HDLCDongleClass-SendRecvData:" + err.ToString());
                return ConnectResult.HdlcError;
            }

        }
        /// <summary>
        /// 物理层层间通讯互操作
        /// </summary>
        /// <param name="sendBuf">发送数据Buffer</param>
        /// <param name="recvBuf">接收数据Buffer</param>
        /// <returns>是否成功</returns>
        public bool SendRecvData(byte[] sendBuf, out byte[] recvBuf)
        {
            recvBuf = null;
            // The reply comes straight from the dongle protocol; recvBuf is null unless that call
            // fills it.
            return this._HDLCDongleProtocol.SendAndRecvDLMS(sendBuf, out recvBuf);
        }
        //供上位机调用 硬件加密狗通讯
        public int SendRecvData(IntPtr outDlmsData, int outLength, ref IntPtr inDlmsData, ref int inDlmsLength)
        {
            // Unmanaged bridge. Both inDlmsData and inDlmsLength stay zero unless the exchange
            // succeeds, in which case the caller must free the AllocHGlobal block with
            // Marshal.FreeHGlobal. It returns 0 either way and -2 on an exception.
            try
            {
                //1.拷贝发送数据
                byte[] outbuf = new byte[outLength];
                System.Runtime.InteropServices.Marshal.Copy(outDlmsData, outbuf, 0, outLength);
                byte[] inbuf = null;
                inDlmsData = new IntPtr();
                inDlmsLength = 0;

                if (this.SendRecvData(outbuf, out inbuf))
                {
                    inDlmsLength = inbuf.Length;
                    inDlmsData = System.Runtime.InteropServices.Marshal.AllocHGlobal(inDlmsLength);
                    System.Runtime.InteropServices.Marshal.Copy(inbuf, 0, inDlmsData, inDlmsLength);
                }
                return 0;
            }
            catch (Exception err)
            {
                UsefulFunction.SaveExceptionLog("HDLCDongle-SendRecvData:" + err.ToString());
                return -2;
            }
        }

        /// <summary>
        /// Aborts only the dongle protocol layer, then always raises Disconnected; the serial layer
        /// is not aborted directly here.
        /// </summary>
        public void DisConnect()
        {
            this._HDLCDongleProtocol.DL_ABORT();
            if (this.dlStateChange != null)
            {
                this.dlStateChange(StateType.Disconnected);
            }
        }
    }
}

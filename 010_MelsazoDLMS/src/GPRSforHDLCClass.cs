/*
 * Carries DLMS traffic over a GPRS link using HDLC. Connect builds a GPRSforHDLCPhyLayer from
 * GprsParams, stacks a MelsazoHDLCProcotol on it configured from ProtocolParameterHDLC, opens the
 * link and then runs the HDLC handshake. Data exchanges go through the HDLC layer only. A
 * Disconnected report from that layer tears down both layers via StateChange and DisConnect. The
 * log and state delegates are copied in at Connect, so they must be set first.
 */
using System;

namespace Melsazo.DLMS
{
    /// <summary>
    /// GPRS协议类 GPRS设备
    /// </summary>
    public class GPRSforHDLCClass
    {
        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;

        private GprsParameters gprsParams;
        private ProtocolParameterHDLC _ProtocolParameterHDLC;

        private Melsazo.DLMS.Layer.PhysicalLayer.GPRSforHDLCPhyLayer gPRSforHDLCPhyLayer;
        private Layer.ProtocolLayer.MelsazoHDLCProcotol _HdlcProtocolLayer;

        #region Protected Method
        /// <summary>
        /// Builds a new stack on every call; both GprsParams and ProtocolParameterHDLC must be set,
        /// since nothing here checks them.
        /// </summary>
        private void InitCosemProvider()
        {
            //GprsForHDLCPhyLayer
            gPRSforHDLCPhyLayer = new Melsazo.DLMS.Layer.PhysicalLayer.GPRSforHDLCPhyLayer(this.GprsParams);

            //DLMSHDLC协议层
            this._HdlcProtocolLayer = new Melsazo.DLMS.Layer.ProtocolLayer.MelsazoHDLCProcotol(gPRSforHDLCPhyLayer);
            this._HdlcProtocolLayer.UseIEC = this._ProtocolParameterHDLC.UseIEC;
            this._HdlcProtocolLayer.ClientMacAddress = this._ProtocolParameterHDLC.ClientMacAddress;
            this._HdlcProtocolLayer.ServerAddressSize = this._ProtocolParameterHDLC.ServerAddressSize;
            this._HdlcProtocolLayer.ServerUpperMACAddressValue = this._ProtocolParameterHDLC.ServerUpperMACAddressValue;
            this._HdlcProtocolLayer.ServerLowerMACAddressValue = this._ProtocolParameterHDLC.ServerLowerMACAddressValue;
            this._HdlcProtocolLayer.ReTryTime = this._ProtocolParameterHDLC.ReTryTime;
            this._HdlcProtocolLayer.DlRecData = this.dlRecData;
            this._HdlcProtocolLayer.DlSentData = this.DlSentData;
            // HDLC state changes go to StateChange, while the physical layer reports straight to
            // the caller's delegate.
            this._HdlcProtocolLayer.DlStateChange = new DLMSStateChange(this.StateChange);
            gPRSforHDLCPhyLayer.DlRecData = this.dlRecData;
            gPRSforHDLCPhyLayer.DlSentData = this.DlSentData;
            gPRSforHDLCPhyLayer.DlStateChange = this.dlStateChange;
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
        /// Aborts the HDLC layer, then the physical layer, skipping any that is null, and always
        /// raises Disconnected.
        /// </summary>
        public void DisConnect()
        {
            if (this._HdlcProtocolLayer != null)
            {
                this._HdlcProtocolLayer.DL_ABORT();
            }

            if (gPRSforHDLCPhyLayer != null)
                gPRSforHDLCPhyLayer.PH_ABORT();
            if (dlStateChange != null)
            {
                dlStateChange(StateType.Disconnected);
            }
        }

        /// <summary>
        /// HDLC层之上的层间通讯互操作
        /// </summary>
        /// <param name="sendBuf">发送数据Buffer</param>
        /// <param name="recvBuf">接收数据Buffer</param>
        /// <returns>是否成功</returns>
        public bool SendRecvData(byte[] sendBuf, out byte[] recvBuf)
        {
            // Before Connect there is no HDLC layer, so this returns false with recvBuf null.
            bool ret = false;
            recvBuf = null;
            if (this._HdlcProtocolLayer != null)
            {
                ret = this._HdlcProtocolLayer.DL_DATA(sendBuf, out recvBuf);
            }
            return ret;
        }

        public int SendRecvData(IntPtr outDlmsData, int outLength, ref IntPtr inDlmsData, ref int inDlmsLength)
        {
            // Same unmanaged bridge as the managed overload wraps. It returns 0 whether or not the
            // exchange succeeded, leaves inDlmsData as IntPtr.Zero on failure, and returns -2 on
            // an exception. The caller must free any AllocHGlobal reply with Marshal.FreeHGlobal.
            try
            {
                //1.拷贝发送数据
                byte[] outbuf = new byte[outLength];
                System.Runtime.InteropServices.Marshal.Copy(outDlmsData, outbuf, 0, outLength);
                byte[] inbuf = null;
                inDlmsData = new IntPtr();
                inDlmsLength = 0;

                bool ret = this.SendRecvData(outbuf, out inbuf);
                // The length is set even after a failed exchange. A missing reply buffer throws
                // here and ends in the -2 path.
                inDlmsLength = inbuf.Length;

                //2.发送数据有响应
                if (ret)
                {
                    inDlmsData = System.Runtime.InteropServices.Marshal.AllocHGlobal(inDlmsLength);
                    System.Runtime.InteropServices.Marshal.Copy(inbuf, 0, inDlmsData, inDlmsLength);
                }
                return 0;
            }
            catch (Exception err)
            {
                UsefulFunction.SaveExceptionLog("DriverByClass-SendRecvData:" + err.ToString());
                return -2;
            }
        }

        #region Public Property
        /// <summary>
        /// 数据流发送
        /// </summary>
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }
        /// <summary>
        /// 数据流接收
        /// </summary>
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }
        /// <summary>
        /// 连接状态
        /// </summary>
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }
        /// <summary>
        /// GPRS参数
        /// </summary>
        public GprsParameters GprsParams
        {
            get { return gprsParams; }
            set { gprsParams = value; }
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
        public GPRSforHDLCClass()
        {
        }
        #endregion
        /// <summary>
        /// Overridable. It turns off the HDLC heartbeat before the handshake and returns the
        /// handshake result. It raises no Connected event itself and has no exception handling, so
        /// errors from building or opening the layers propagate to the caller.
        /// </summary>
        public virtual bool Connect()
        {
            this.InitCosemProvider();
            if (gPRSforHDLCPhyLayer.PH_CONNECT())
            {
                this._HdlcProtocolLayer.enHeartbeat = false;
                return this._HdlcProtocolLayer.DL_CONNECT();
            }
            return false;
        }
    }
}

/*
 * Drives DLMS traffic over GPRS through a front-end server, with a GprsPhyLayer wrapped in an
 * FEPWrapLayer carrying the frames. GprsLayerConnect must run first, since it creates the wrap
 * layer every other method uses, then connects, logs in and sets the connected flag.
 * GetInformations and ConnectRemoteDcu ask the server which concentrators are online. SelectDevice
 * or ConnectRemoteDcu set the logical address that frames go to. SendRecvData then exchanges one
 * PDU through unmanaged buffers, refusing to run while the connected flag is false, and
 * disconnecting clears that flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Melsazo.DLMS.Layer.PhysicalLayer;
using Melsazo.DLMS.Layer.WrapLayer;

namespace Melsazo.DLMS
{
    internal class GprsLayerFepNew
    {
        /// <summary>
        /// The logging and state callbacks are copied into the wrap layer by GprsLayerConnect and
        /// SelectDevice; reassigning them afterwards reaches the wrap layer only at the next of
        /// those calls.
        /// </summary>
        protected CommunicationLog dlSentData;

        protected CommunicationLog dlRecData;

        protected DLMSStateChange dlStateChange;

        private System.Text.StringBuilder testString = new System.Text.StringBuilder();

        private int testEntry = 0;

        private List<ClientInfo> onlineClients = new List<ClientInfo>();

        /// <summary>
        /// Online concentrators from the last GetInformations call; the list is cleared and
        /// refilled on each call and is exposed as the same instance through OnlineCon.
        /// </summary>
        private List<ConInfo> onlineCon = new List<ConInfo>();

        /// <summary>
        /// Taken from the login result on connect and cleared by either disconnect; GetInformations
        /// and SendRecvData return failure while it is false.
        /// </summary>
        private bool connected = false;

        private bool isLogin = false;

        /// <summary>
        /// Idle limit in seconds, checked only when NeedCheckTimeout is true, against
        /// ProtocolManager.linkTime, which SendRecvData updates.
        /// </summary>
        public int linkTimeout;

        public bool NeedCheckTimeout = false;

        private GprsParameters gprsParams;

        /// <summary>
        /// Called by SendRecvData once the idle limit has passed; a false return makes the exchange
        /// give -2, and with no handler set the exchange gives -1.
        /// </summary>
        public NeedReconnect OnReconnect;

        private FEPWrapLayer fepWrapLayer;

        public CommunicationLog DlSentData
        {
            get
            {
                return this.dlSentData;
            }
            set
            {
                this.dlSentData = value;
            }
        }

        public CommunicationLog DlRecData
        {
            get
            {
                return this.dlRecData;
            }
            set
            {
                this.dlRecData = value;
            }
        }

        public DLMSStateChange DlStateChange
        {
            get
            {
                return this.dlStateChange;
            }
            set
            {
                this.dlStateChange = value;
            }
        }

        public List<ConInfo> OnlineCon
        {
            get
            {
                return this.onlineCon;
            }
        }

        public GprsParameters GprsParams
        {
            get { return gprsParams; }
            set { gprsParams = value; }
        }

        /// <summary>
        /// 设置集中器地址
        /// </summary>
        /// <param name="DeviceAddress"></param>
        public void SetFEPWrapLayerDeviceAddress(string DeviceAddress)
        {
            // Needs a prior GprsLayerConnect, because the wrap layer exists only after it.
            this.fepWrapLayer.DeviceAddress = DeviceAddress;
        }

        public bool GprsLayerDisconnect()
        {
            // Logs out from the host before dropping the link; PhyLayerDisconnect only drops the
            // link.
            this.fepWrapLayer.LogoutHost();
            this.fepWrapLayer.PH_DISCONNECT();
            if (this.dlStateChange != null)
            {
                this.dlStateChange(StateType.Disconnected);
            }
            this.connected = false;
            return true;
        }

        public bool PhyLayerDisconnect()
        {
            this.fepWrapLayer.PH_DISCONNECT();
            if (this.dlStateChange != null)
            {
                this.dlStateChange(StateType.Disconnected);
            }
            this.connected = false;
            return true;
        }

        public bool GprsLayerConnect()
        {
            // Fresh physical and wrap layers are built on every connect from the current
            // GprsParams, so parameter changes take effect at the next connect.
            GprsPhyLayer gprsPhyLayer = new GprsPhyLayer(this.gprsParams);
            this.fepWrapLayer = new FEPWrapLayer(gprsPhyLayer);
            this.fepWrapLayer.DlStateChange = this.dlStateChange;
            this.fepWrapLayer.DlSentData = this.dlSentData;
            this.fepWrapLayer.DlRecData = this.dlRecData;
            if (!this.fepWrapLayer.PH_CONNECT())
            {
                if (this.dlStateChange != null)
                {
                    this.dlStateChange(StateType.Disconnected);
                }
                return false;
            }
            // A physical connection alone does not count as connected; the flag and the reported
            // state both follow the login result.
            bool loggedIn = this.fepWrapLayer.LoginHost();
            this.connected = loggedIn;
            if (this.dlStateChange != null)
            {
                this.dlStateChange(loggedIn ? StateType.Connected : StateType.Disconnected);
            }
            return loggedIn;
        }

        public bool GetInformations()
        {
            if (!this.connected)
            {
                return false;

            }
            if (this.onlineCon.Count > 0)
            {
                this.onlineCon.Clear();
            }
            List<byte[]> list = null;
            if (this.fepWrapLayer.QueryDeviceInfo(out list))
            {
                foreach (byte[] response in list)
                {
                    if (response.Length >= 6)
                    {
                        // The first 6 bytes of each response are skipped. The next two payload
                        // bytes form a little-endian record count, so bytes 03 00 become "0003",
                        // giving 3 records.
                        byte[] payload = new byte[response.Length - 6];
                        Array.Copy(response, 6, payload, 0, response.Length - 6);
                        ushort recordCount = Convert.ToUInt16(payload[1].ToString("X2") + payload[0].ToString("X2"), 16);
                        try
                        {
                            // Records are 50 bytes each from payload offset 2, read through one
                            // reused buffer. If a response holds fewer bytes than its count
                            // claims, Array.Copy throws and the empty catch ends that response;
                            // records parsed before it are kept.
                            byte[] record = new byte[50];
                            for (int i = 0; i < (int)recordCount; i++)
                            {
                                Array.Copy(payload, i * 50 + 2, record, 0, 50);
                                this.onlineCon.Add(ConInfo.Parse(record));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // True means the query itself succeeded, even when no record could be parsed.
                return true;
            }
            return false;
        }

        public bool SelectDevice()
        {
            this.fepWrapLayer.DlStateChange = this.dlStateChange;
            this.fepWrapLayer.DlSentData = this.dlSentData;
            this.fepWrapLayer.DlRecData = this.dlRecData;
            // Frames are addressed to the configured local device address without consulting the
            // online list, unlike ConnectRemoteDcu.
            this.fepWrapLayer.SetLogicalAddress(this.gprsParams.CommunicationDeviceAddress);
            return true;
        }
        
        /// <summary>
        /// Relays to the remote concentrator named by RemoteDeviceAddress: true only when the
        /// front-end server lists it online; from then on frames go to that address.
        /// </summary>
        public bool ConnectRemoteDcu()
        {
            if (!GetInformations())
                return false;
            string remote = this.gprsParams.RemoteDeviceAddress;
            // Trailing NUL characters are stripped from each listed address before an exact,
            // case-sensitive comparison with the configured remote address.
            if (!this.onlineCon.Exists(c => c.ConAddress.TrimEnd('\0') == remote))
                return false;
            this.fepWrapLayer.SetLogicalAddress(remote);
            return true;
        }

        /// <summary>
        /// Returns 0 with the reply in inDlmsData, -1 when the exchange fails, an exception occurs
        /// or no reconnect handler is set, and -2 when not connected or reconnect returns false.
        /// </summary>
        public int SendRecvData(IntPtr outDlmsData, int outLength, ref IntPtr inDlmsData, ref int inLength)
        {
            if (testEntry > 0)
            {
                testEntry = 0;
            }
            testEntry = 1;
            if (!this.connected)
            {
                testEntry = 0;
                return -2;
            }
            try
            {
                //可能因待机后超过规定时间，连接不上，需要检测操作时间
                if (NeedCheckTimeout)
                {
                    // With linkTimeout 60 and linkTime 75 seconds ago, OnReconnect runs before
                    // sending. When the elapsed time is within the limit or reconnect succeeds,
                    // linkTime is reset to now.
                    if (DateTime.Now.Subtract(ProtocolManager.linkTime).TotalSeconds >= linkTimeout)
                    {
                        //执行重连等
                        if (OnReconnect != null){
                            if (!OnReconnect()){
                                return -2;
                            }
                        }
                        else{
                            return -1;
                        }
                    }
                    ProtocolManager.linkTime = DateTime.Now;
                }

                // The outgoing PDU is copied out of unmanaged memory, so outLength must not exceed
                // the bytes behind outDlmsData.
                byte[] request = new byte[outLength];
                Marshal.Copy(outDlmsData, request, 0, outLength);
                byte[] reply = null;
                if (this.fepWrapLayer.SendAndRecv(request, out reply))
                {
                    inLength = reply.Length;
                    // The reply is handed back in AllocHGlobal memory that the caller owns and
                    // must free with Marshal.FreeHGlobal.
                    inDlmsData = Marshal.AllocHGlobal(inLength);
                    Marshal.Copy(reply, 0, inDlmsData, inLength);
                    testEntry = 0;
                    return 0;
                }
                testEntry = 0;
                return -1;
            }
            catch
            {
                testEntry = 0;
                return -1;
            }
        }
    }
}

/*
 * Builds GD645Frame requests, sends them over a GprsPhyLayer link and parses the replies. The
 * constructor and SetLogicalAddress copy the master password, master address, ports and server
 * endpoint from the physical layer's GprsParams. Several methods push this object's logging and
 * state-change delegates down to the physical layer before they use it. The login, logout and
 * query commands share one fixed RTUA/MS header that carries the master address. SendAndRecv wraps
 * a caller payload in a routing prefix, a 32-byte logical address and an 8-byte port/length header
 * under command 0x2A. Request methods return false when the link returns no bytes or a reply does
 * not parse as a frame.
 */
using Melsazo.DLMS.Layer.PhysicalLayer;
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS.Layer.WrapLayer
{
    /// <summary>
    /// Plain record of fixed-size byte buffers: a 32-byte address, a 4-byte IP, a port and two
    /// 6-byte time fields.
    /// </summary>
    public class DevInfo
    {
        public byte[] DeviceAddress = new byte[32];
        public byte[] IP=new byte[4];
        public ushort Port ;
        public byte[] LastLoginTime = new byte[6];
        public byte[] LastRecvTime= new byte[6];
    }
    /// <summary>
    /// Same layout as DevInfo, except that the address is a single byte.
    /// </summary>
    public class MainStationInfo
    {
        public byte Address;
        public byte[] IP=new byte[4];
        public ushort Port ;
        public byte[] LastLoginTime = new byte[6];
        public byte[] LastRecvTime= new byte[6];
    }
    public class FEPWrapLayer
    {

        GprsPhyLayer _PhyProvider;
        /// <summary>
        /// Replaced in the constructor by GprsParams.MasterPassword; LoginHost accepts at most six
        /// characters.
        /// </summary>
        string _Password = "314156";
        byte _MasterAddress;
        /// <summary>
        /// Hex text that SetLogicalAddress pads to 64 characters; SendAndRecv fails unless it
        /// converts to exactly 32 bytes.
        /// </summary>
        string _LogicalAddress = "";
        string _IP = "";
        string _port = "";
        /// <summary>
        /// Both ports are written big-endian into bytes 2–5 of the 8-byte wrap header in
        /// SendAndRecv.
        /// </summary>
        ushort _SrcPort;
        ushort _DestPort;
        /// <summary>
        /// When non-empty it must read "a.b.c.d:port". It switches SendAndRecv to the 0x42 prefix
        /// and to the 48-byte reply offset.
        /// </summary>
        public string DeviceAddress = "";

        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;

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

        public FEPWrapLayer(GprsPhyLayer phyProvider)
        {
            _PhyProvider = phyProvider;
            _Password = _PhyProvider.GprsParams.MasterPassword;
            _MasterAddress = _PhyProvider.GprsParams.MasterAddress;
            // Convert.ToUInt16 throws if DestinedAddr or SourceAddr cannot be read as a number in
            // 0..65535, so a bad setting fails construction.
            _DestPort = Convert.ToUInt16(_PhyProvider.GprsParams.DestinedAddr);
            _SrcPort = Convert.ToUInt16(_PhyProvider.GprsParams.SourceAddr);
            _IP = _PhyProvider.GprsParams.ServerIpAddress;
            _port = _PhyProvider.GprsParams.ServerIpPort;


            phyProvider.DlStateChange = dlStateChange;
            phyProvider.DlSentData = dlSentData;
            phyProvider.DlRecData = this.DlRecData;
        }
        public void SetLogicalAddress(string s)
        {
            // Copies the handlers and all GprsParams values again, so changes made after
            // construction take effect. Call this before SendAndRecv, because it is the only place
            // _LogicalAddress is set.
            _PhyProvider.DlRecData = this.dlRecData;
            _PhyProvider.DlSentData = this.dlSentData;
            _PhyProvider.DlStateChange = this.dlStateChange;
            _Password = _PhyProvider.GprsParams.MasterPassword;
            _MasterAddress = _PhyProvider.GprsParams.MasterAddress;
            _DestPort = Convert.ToUInt16(_PhyProvider.GprsParams.DestinedAddr);
            _SrcPort = Convert.ToUInt16(_PhyProvider.GprsParams.SourceAddr);
            _IP = _PhyProvider.GprsParams.ServerIpAddress;
            _port = _PhyProvider.GprsParams.ServerIpPort;
            // PadRight only lengthens: a 4-character result gets 60 trailing '0' characters. A
            // result longer than 64 characters is kept as it is and later fails the 32-byte check
            // in SendAndRecv.
            _LogicalAddress = UsefulFunction.StringToOctetString(s).PadRight(64, '0');
        }

        /// <summary>
        /// 连接采集器
        /// </summary>
        public bool PH_CONNECT()
        {

            // The handlers are copied again so that any set through the properties since the last
            // copy reach the physical layer before it connects.
            _PhyProvider.DlRecData = this.dlRecData;
            _PhyProvider.DlSentData = this.dlSentData;
            _PhyProvider.DlStateChange = this.dlStateChange;
            bool bRet = _PhyProvider.PH_CONNECT();
            // The optional state handler receives Open on success and ErrorInfo on failure.
            if (dlStateChange != null) dlStateChange(bRet ? StateType.Open : StateType.ErrorInfo);
            return bRet;
        }
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void PH_DISCONNECT()
        {
            _PhyProvider.PH_ABORT();
            // Reports Disconnected after PH_ABORT returns, without checking any result.
            if (dlStateChange != null) dlStateChange(StateType.Disconnected);
        }

        /// <summary>
        /// 退出登录 0xA2
        /// </summary>
        /// <returns></returns>
        public bool LogoutHost()
        {
            GD645Frame frame = new GD645Frame();
            frame.HEAD1 = 0x68;
            frame.RTUA[0] = 0x82;
            frame.RTUA[1] = 0x40;
            // RTUA[2] carries the master address. The remaining header bytes are fixed and are the
            // same in LoginHost, QueryHost and QueryDeviceInfo.
            frame.RTUA[2] = this._MasterAddress;
            frame.RTUA[3] = 0x00;
            frame.MS[0] = 0x20;
            frame.MS[1] = 0x00;
            frame.HEAD2 = 0x68;
            frame.CMD = 0xA2;
            frame.END = 0x16;
            // No data field is sent, so LEN is zero.
            frame.LEN = 0x00; ;

            byte[] bArray = frame.ToArray();
            byte[] recv = null;
            if (this._PhyProvider.PH_DATA(bArray, out recv) <= 0) return false;
            if (recv == null || recv.Length == 0) return false;
            GD645Frame frameRecv = new GD645Frame();
            if (!frameRecv.ArrayToContructor(recv, 0, recv.Length)) return false;
            // A reply counts as success only if its CMD equals the sent command with bit 7
            // cleared: 0xA2 & 0x7F = 0x22.
            if ((frame.CMD & 0x7F) != frameRecv.CMD) return false;
            return true;
        }
        /// <summary>
        /// 登录主站 0xA1
        /// </summary>
        /// <returns></returns>
        public bool LoginHost()
        {
            GD645Frame frame = new GD645Frame();
            frame.HEAD1 = 0x68;
            frame.RTUA[0] = 0x82;
            frame.RTUA[1] = 0x40;
            frame.RTUA[2] = this._MasterAddress;
            frame.RTUA[3] = 0x00;
            frame.MS[0] = 0x20;
            frame.MS[1] = 0x00;
            frame.HEAD2 = 0x68;
            frame.CMD = 0xA1;
            frame.END = 0x16;
            // Short passwords get leading zeros, so "1234" becomes "001234", and the padded value
            // stays in _Password. More than six characters fails without sending anything.
            if (_Password.Length < 6)
                _Password = _Password.PadLeft(6, '0');
            else if (_Password.Length > 6)
                return false;
            // The six password characters are converted to the three bytes copied into DATA, which
            // matches LEN 3.
            Array.Copy(UsefulFunction.OctetStringToByteArray(_Password), frame.DATA, 3);
            frame.LEN = 0x03; ;
            byte[] bArray = frame.ToArray();
            byte[] recv = null;
            if (this._PhyProvider.PH_DATA(bArray, out recv) <= 0) return false;
            GD645Frame frameRecv = new GD645Frame();
            if (!frameRecv.ArrayToContructor(recv, 0, recv.Length)) return false;
            // Accepts the reply only if its CMD is 0xA1 & 0x7F = 0x21.
            if ((frame.CMD & 0x7F) != frameRecv.CMD) return false;
            return true;
        }
        /// <summary>
        /// 查询网络信息和路由状态信息 0x2C
        /// </summary>
        /// <param name="qtype"></param>
        /// <param name="recv"></param>
        /// <returns></returns>
        public bool QueryHost(FEPQueryType qtype, out byte[] recv)
        {
            // recv stays null when qtype matches none of the four cases, because the switch
            // returns before anything is sent.
            recv = null;
            GD645Frame frame = new GD645Frame();
            frame.HEAD1 = 0x68;
            frame.RTUA[0] = 0x82;
            frame.RTUA[1] = 0x40;
            frame.RTUA[2] = this._MasterAddress;
            frame.RTUA[3] = 0x00;
            frame.MS[0] = 0x20;
            frame.MS[1] = 0x00;

            frame.HEAD2 = 0x68;
            frame.CMD = 0x2C;
            frame.END = 0x16;
            frame.LEN = 0x02;
            byte[] byteDataField = new byte[2];
            // Each query type selects a different first data byte; the second byte is the same for
            // all four.
            switch (qtype)
            {
                case FEPQueryType.QueryHostNum:
                    byteDataField[0] = 0x23;
                    byteDataField[1] = 0x7A;
                    Array.Copy(byteDataField, frame.DATA, 2);
                    break;
                case FEPQueryType.QueryHostInfo:
                    byteDataField[0] = 0x24;
                    byteDataField[1] = 0x7A;
                    Array.Copy(byteDataField, frame.DATA, 2);
                    break;
                case FEPQueryType.QueryDeviceNum:
                    byteDataField[0] = 0x21;
                    byteDataField[1] = 0x7A;
                    Array.Copy(byteDataField, frame.DATA, 2);
                    break;
                case FEPQueryType.QueryDeviceInfo:
                    byteDataField[0] = 0x22;
                    byteDataField[1] = 0x7A;
                    Array.Copy(byteDataField, frame.DATA, 2);
                    break;
                default:
                    return false;
            }
            byte[] bArray = frame.ToArray();
            // recv receives the whole raw reply, not just its DATA. Only parsing is checked, not
            // the reply's CMD.
            if (this._PhyProvider.PH_DATA(bArray, out recv) <= 0) return false;
            GD645Frame frameRecv = new GD645Frame();
            if (!frameRecv.ArrayToContructor(recv, 0, recv.Length)) return false;
            return true;
        }

        /// <summary>
        /// 根据NB设备情况，分段接收返回的数据
        /// </summary>
        /// <param name="lstRecv"></param>
        /// <returns></returns>
        public bool QueryDeviceInfo(out List<byte[]> lstRecv)
        {
            lstRecv = new List<byte[]>();
            GD645Frame frame = new GD645Frame();
            frame.HEAD1 = 0x68;
            frame.RTUA[0] = 0x82;
            frame.RTUA[1] = 0x40;
            frame.RTUA[2] = this._MasterAddress;
            frame.RTUA[3] = 0x00;
            frame.MS[0] = 0x20;
            frame.MS[1] = 0x00;

            frame.HEAD2 = 0x68;
            frame.CMD = 0x2C;
            frame.END = 0x16;
            frame.LEN = 0x02;
            byte[] byteDataField = new byte[2];
            byteDataField[0] = 0x22;
            byteDataField[1] = 0x7A;
            Array.Copy(byteDataField, frame.DATA, 2);

            byte[] bArray = frame.ToArray();
            List<byte[]> recv = null;
            // PH_DATA_Repeatedly returns the reply as several chunks. They are joined as hex text
            // and split again on the frame header below.
            if (this._PhyProvider.PH_DATA_Repeatedly(bArray, out recv) <= 0) return false;
            string strRecv = string.Empty;

            foreach (var tmp in recv)
            {
                string strTmp = UsefulFunction.ByteArrayToOctetString(tmp);
                strRecv += strTmp;
            }
            // The first 18 hex characters are taken as a header that starts every frame. The
            // joined text must hold at least that many characters, because this Substring is
            // outside the try.
            string strHead = strRecv.Substring(0, 18);
            // Trace for text H+A+H+B: dropping 18 characters leaves A+H+B, and IndexOf finds H at
            // A's length, so H+A is parsed and H+B is kept. The next pass leaves B, IndexOf
            // returns -1, so H+B is parsed and the loop ends.
            while (true)
            {
                try
                {
                    string strRearfulNum = strHead;
                    strRecv = strRecv.Substring(18);
                    int nIndex = strRecv.IndexOf(strHead);
                    if (nIndex > 0)
                    {
                        strRearfulNum = strHead + strRecv.Substring(0, nIndex);
                        strRecv = strRecv.Substring(nIndex);
                    }
                    else
                        strRearfulNum = strHead + strRecv.Substring(0);
                    byte[] recvOne = UsefulFunction.OctetStringToByteArray(strRearfulNum);
                    GD645Frame frameOne = new GD645Frame();
                    // An unparsable piece is skipped. If it was the last piece, the loop runs
                    // again on the leftover text, and any exception from Substring ends it through
                    // the catch.
                    if (!frameOne.ArrayToContructor(recvOne, 0, recvOne.Length)) continue;
                    lstRecv.Add(frameOne.DATA);
                    // An nIndex of 0 or less means no further header was found, so this was the
                    // last frame.
                    if (nIndex <= 0) break;
                }
                catch
                {
                    break;
                }
            }
            // Returns true if at least one frame parsed; lstRecv then holds each parsed frame's
            // DATA in the order the frames appeared.
            if (lstRecv.Count > 0) return true;
            return false;
        }

        public bool SendAndRecv(byte[] send, out byte[] recv)
        {
            recv = null;
            if (send == null || send.Length == 0) return false;
            GD645Frame frame = new GD645Frame();
            frame.HEAD1 = 0x68;
            // Unlike the session commands, RTUA[0] and RTUA[1] are zero here and CMD is 0x2A.
            frame.RTUA[0] = 0x00;
            frame.RTUA[1] = 0x00;
            frame.RTUA[2] = this._MasterAddress;
            frame.RTUA[3] = 0x00;
            frame.MS[0] = 0x20;
            frame.MS[1] = 0x00;
            frame.HEAD2 = 0x68;
            frame.CMD = 0x2A;
            frame.END = 0x16;
            frame.LEN = 0x00;
            // Wrap header layout: 0x00 0x01, then source port, destination port and payload
            // length, each big-endian. A 300-byte payload gives bytes 6–7 = 0x01 0x2C.
            byte[] byteDataField = new byte[8];
            byte byteTemp = 0x00;
            byteDataField[0] = 0x00;
            byteDataField[1] = 0x01;
            byteTemp = (byte)((this._SrcPort >> 8) & 0xFF);
            byteDataField[2] = byteTemp;
            byteTemp = (byte)(this._SrcPort & 0xFF);
            byteDataField[3] = byteTemp;
            byteTemp = (byte)((this._DestPort >> 8) & 0xFF);
            byteDataField[4] = byteTemp;
            byteTemp = (byte)(this._DestPort & 0xFF);
            byteDataField[5] = byteTemp;
            ushort length = (ushort)send.Length;
            byteTemp = (byte)((length >> 8) & 0xFF);
            byteDataField[6] = byteTemp;
            byteTemp = (byte)(length & 0xFF);
            byteDataField[7] = byteTemp;
            // Scratch buffer of 8192 bytes. With the largest prefix (2 + 6 + 32 + 8 = 48 bytes), a
            // payload over 8144 bytes makes Array.Copy throw.
            byte[] byteSend = new byte[1024 * 8];
            byte[] lAddress = UsefulFunction.OctetStringToByteArray(_LogicalAddress);
            if (lAddress == null || lAddress.Length != 32) return false;
            int nIndex = 0;
            // With a device address the prefix is 0x42 0x7A, then four IP octets and a big-endian
            // port. Port 4059 formats as "0FDB" and becomes 0x0F 0xDB. Malformed text throws out
            // of this method, since it is not inside a try.
            if (!string.IsNullOrEmpty(this.DeviceAddress))
            {
                byteSend[nIndex++] = 0x42;
                byteSend[nIndex++] = 0x7A;
                var splitStr = this.DeviceAddress.Split(':');
                foreach (var str in splitStr[0].Split('.'))
                    byteSend[nIndex++] = Convert.ToByte(str);
                var strTemp = Convert.ToUInt16(splitStr[1]).ToString("X4");
                byteSend[nIndex++] = Convert.ToByte(strTemp.Substring(0, 2), 16);
                byteSend[nIndex++] = Convert.ToByte(strTemp.Substring(2), 16);
            }
            else
            {
                byteSend[nIndex++] = 0x40;
                byteSend[nIndex++] = 0x7A;
            }
            Array.Copy(lAddress, 0, byteSend, nIndex, 32);
            nIndex = nIndex + 32;
            Array.Copy(byteDataField, 0, byteSend, nIndex, 8);
            nIndex = nIndex + 8;
            Array.Copy(send, 0, byteSend, nIndex, send.Length);
            nIndex = nIndex + send.Length;
            Array.Copy(byteSend, frame.DATA, nIndex);
            // LEN is the total DATA length assembled above.
            frame.LEN = (ushort)(nIndex);
            byte[] bArray = frame.ToArray();
            byte[] br = null;
            if (this._PhyProvider.PH_DATA(bArray, out br) <= 0) return false;
            // The reply payload starts after 48 bytes (2 + 4 + 2 + 32 + 8), the size of the prefix
            // sent with a device address. The reply is parsed as ExtendGD645Frame.
            if (!string.IsNullOrEmpty(this.DeviceAddress))
            {
                ExtendGD645Frame frameRecv = new ExtendGD645Frame();
                if (!frameRecv.ArrayToContructor(br, 0, br.Length)) return false;
                try
                {
                    int nIndexRecv = 6 * 8;
                    if (frameRecv.DATA.Length <= nIndexRecv)
                        return false;
                    recv = new byte[frameRecv.DATA.Length - nIndexRecv];
                    Array.Copy(frameRecv.DATA, nIndexRecv, recv, 0, frameRecv.DATA.Length - nIndexRecv);
                }
                catch (Exception) { return false; }
            }
            else
            {
                // Without a device address, 42 bytes (2 + 32 + 8) are skipped and the reply is
                // parsed as a plain GD645Frame. A DATA of 42 bytes or fewer returns false.
                GD645Frame frameRecv = new GD645Frame();
                if (!frameRecv.ArrayToContructor(br, 0, br.Length)) return false;
                try
                {
                    if (frameRecv.DATA.Length <= 42)
                        return false;
                    recv = new byte[frameRecv.DATA.Length - 42];
                    Array.Copy(frameRecv.DATA, 42, recv, 0, frameRecv.DATA.Length - 42);
                }
                catch (Exception) { return false; }
            }
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS.Algorithm;
using Melsazo.DLMS.Layer.PhysicalLayer;
using System.Threading;

namespace Melsazo.DLMS.Layer.ProtocolLayer
{
    /// HDLC协议
    /// 帧头+地址域+控制域+HCS+信息域+FCS+帧尾
    /// 帧头：1B ，固定0x7E
    /// 地址域：目的地址+源地址.
    /// 控制域：表示帧类型,使用I、UI、RR、RNR、SNRM、UA、DISC等类型.
    /// HCS：头校验，对地址域和控制域的校验,长度2B
    /// 信息域：可选，
    /// 帧校验序列(FCS)：校验信息域+HCS的校验值，长度：2B
    /// 帧尾：1B，值是0x7E
    public class MelsazoHDLCProcotol : IProtocolProvider
    {
        // HDLC连接请求和响应中协商的默认值
        private const int defaultInfoFieldLength = 2030;
        private const int defaultWindowSize = 1;

        private int maxInfoFieldLengthTransmit = defaultInfoFieldLength;
        private int maxInfoFieldLengthReceive = defaultInfoFieldLength;
        private int windowSizeTransmit = defaultWindowSize;
        private int windowSizeReceive = defaultWindowSize;

        // 当主设备发起连接时localAddr是主站地址，remoteAddr是从站地址
        protected struct AAddress
        {
            public UInt16 Upper;
            public UInt16 Lower;
            public int Size;

            public byte[] ToPdu()
            {
                byte[] pdu = new byte[Size];
                switch (Size)
                {
                    case 1:
                        pdu[0] = (byte)((Upper << 1) | 1);
                        break;
                    case 2:
                        pdu[0] = (byte)(Upper << 1);
                        pdu[1] = (byte)((Lower << 1) | 1);
                        break;
                    case 4:
                        pdu[0] = (byte)((Upper >> 7) << 1);
                        pdu[1] = (byte)((Upper & 0x7f) << 1);
                        pdu[2] = (byte)((Lower >> 7) << 1);
                        pdu[3] = (byte)(((Lower & 0x7f) << 1) | 1);
                        break;
                    default:
                        pdu = new byte[0];
                        break;
                }
                return pdu;
            }

            public static AAddress FromPdu(byte[] pdu, ref int index)
            {
                AAddress result = new AAddress();
                result.Size = 1;
                int i = index;
                while (i < pdu.Length && (pdu[i++] & 1) == 0)
                {
                    result.Size++;
                }
                if (index + result.Size > pdu.Length)
                {
                    throw new ProtocolException("Illegal address");
                }
                switch (result.Size)
                {
                    case 1:
                        result.Upper = (ushort)(pdu[index] >> 1);
                        break;
                    case 2:
                        result.Upper = (ushort)(pdu[index] >> 1);
                        result.Lower = (ushort)(pdu[index + 1] >> 1);
                        break;
                    case 4:
                        result.Upper = (ushort)(((pdu[index] >> 1) << 7) | (pdu[index + 1] >> 1));
                        result.Lower = (ushort)(((pdu[index + 2] >> 1) << 7) | (pdu[index + 3] >> 1));
                        break;
                }
                index = index + result.Size;
                return result;
            }
        }

		private AAddress localAddr;
		private AAddress remoteAddr;

        // Current receiver and sender sequence numbers
        private int rsn;
        private int ssn;

        // Polling thread
        private Thread pollingThread;
        private int pollingInterval = 35000;   // pollingInterval心跳间隔35s，防止通信中断
        private AutoResetEvent pollingExit = new AutoResetEvent(false);
        private AutoResetEvent pollingFinish = new AutoResetEvent(false);
        public bool enHeartbeat = true;     //enable heart beat.

        protected enum FrameKind
        {
            FkI,
            FkUI,
            FkRNR,
            FkRR,
            FkSNRM,
            FkDISC,
            FkUA,
            FkDM,
            FkFRMR
        }

        // 当主设备发起连接时local是主站，remote是从站

        // HDLC帧
        protected struct AFrame
        {
            public FrameKind Kind;
            public AAddress Source;
            public AAddress Destination;
            public int RecvSequNum;
            public int SendSequNum;
            public bool PollFinal;
            public bool Segmented;
            public Byte[] Data;

            public byte[] ToPdu()
            {
                byte[] vSource = Source.ToPdu();
                byte[] vDestination = Destination.ToPdu();
                UInt16 vLength = 0xa000;
                if (Segmented)
                {
                    vLength |= 0x800;
                }
                if ((Data != null) && (Data.Length != 0))
                {
                    // TYPE(2) + DEST + SRC + CTRL + HCS(2) + DATA +FCS(2)
                    vLength |= (UInt16)((vSource.Length + vDestination.Length + Data.Length + 7) & 2047);
                }
                else
                {
                    // TYPE(2) + DEST + SRC + CTRL + HCS(2)
                    vLength |= (UInt16)((vSource.Length + vDestination.Length + 5) & 2047);
                }
                Byte vControl = 0;
                switch (Kind)
                {
                    case FrameKind.FkI:
                        vControl = (byte)((RecvSequNum << 5) + (SendSequNum << 1));
                        break;
                    case FrameKind.FkRR:
                        vControl = (byte)((RecvSequNum << 5) + 1);
                        break;
                    case FrameKind.FkRNR:
                        vControl = (byte)((RecvSequNum << 5) + 5);
                        break;
                    case FrameKind.FkSNRM:
                        vControl = 0x83;
                        break;
                    case FrameKind.FkDISC:
                        vControl = 0x43;
                        break;
                    case FrameKind.FkUA:
                        vControl = 0x63;
                        break;
                    case FrameKind.FkDM:
                        vControl = 0x0f;
                        break;
                    case FrameKind.FkFRMR:
                        vControl = (0x87);
                        break;
                    case FrameKind.FkUI:
                        vControl = (0x03);
                        break;
                }
                if (PollFinal)
                {
                    vControl |= 0x10;
                }

                List<byte> vPdu = new List<byte>();
                vPdu.Add((byte)(vLength >> 8));
                vPdu.Add((byte)(vLength & 0xff));
                vPdu.AddRange(vDestination);
                vPdu.AddRange(vSource);
                vPdu.Add(vControl);
                UInt16 vCheck = AlgCrc.GetCRC16(vPdu.ToArray(), 0, vPdu.Count);
                vPdu.Add((byte)(vCheck >> 8));
                vPdu.Add((byte)(vCheck & 0xff));
                if ((Data != null) && (Data.Length != 0))
                {
                    vPdu.AddRange(Data);
                    vCheck = AlgCrc.GetCRC16(vPdu.ToArray(), 0, vPdu.Count);
                    vPdu.Add((byte)(vCheck >> 8));
                    vPdu.Add((byte)(vCheck & 0xff));
                }
                // HDLC frame flag
                vPdu.Insert(0, 0x7E);
                vPdu.Add(0x7E);
                return vPdu.ToArray();
            }

            public static AFrame FromPdu(byte[] pdu)
            {
                if (pdu.Length < 3)
                {
                    throw new ProtocolException("Illegal length " + pdu.Length);
                }

                if (pdu[0] != 0x7e)
                {
                    throw new ProtocolException("Illegal opening flag");
                }

                if ((pdu[1] & 0xf0) != 0xa0)
                {
                    throw new ProtocolException("Illegal frame type");
                }

                AFrame result = new AFrame();
                result.Segmented = (pdu[1] & 8) == 8;
                int frameLen = (pdu[1] & 0x7) * 0x100 + pdu[2];
                if (frameLen != pdu.Length - 2)
                {
                    throw new ProtocolException("Illegal length " + frameLen);
                }
                int index = 3;
                result.Destination = new AAddress();
                result.Destination = AAddress.FromPdu(pdu, ref index);
                result.Source = new AAddress();
                result.Source = AAddress.FromPdu(pdu, ref index);
                // CTRL + HCS(2) + closing flag
                if (index + 4 > pdu.Length)
                {
                    throw new ProtocolException("Illegal length " + frameLen);
                }
                Byte vControl = pdu[index++];
                if ((vControl & 1) == 0)
                {
                    result.Kind = FrameKind.FkI;
                    result.SendSequNum = (vControl >> 1) & 7;
                    result.RecvSequNum = (vControl >> 5) & 7;
                }
                else
                {
                    int vFrameType = vControl & 0xf;
                    switch (vFrameType)
                    {
                        case 1:
                            result.Kind = FrameKind.FkRR;
                            result.RecvSequNum = (vControl >> 5) & 7;
                            break;
                        case 5:
                            result.Kind = FrameKind.FkRNR;
                            result.RecvSequNum = (vControl >> 5) & 7;
                            break;
                        default:
                            vFrameType = vControl & 0xef;
                            switch (vFrameType)
                            {
                                case 0x83:
                                    result.Kind = FrameKind.FkSNRM;
                                    break;
                                case 0x43:
                                    result.Kind = FrameKind.FkDISC;
                                    break;
                                case 0x63:
                                    result.Kind = FrameKind.FkUA;
                                    break;
                                case 0x0f:
                                    result.Kind = FrameKind.FkDM;
                                    break;
                                case 0x87:
                                    result.Kind = FrameKind.FkFRMR;
                                    break;
                                case 0x03:
                                    result.Kind = FrameKind.FkUI;
                                    break;
                                default:
                                    throw new ProtocolException("Illegal frame kind");
                            }
                            break;
                    }
                }
                result.PollFinal = (vControl & 0x10) != 0;
                UInt16 vHcsCalc = AlgCrc.GetCRC16(pdu, 1, index - 1);
                UInt16 vHcsRead = (UInt16)((pdu[index]) * 0x100 + pdu[index + 1]);
                if (vHcsCalc != vHcsRead)
                {
                    throw new ProtocolException("Illegal HCS");
                }
                index += 2;
                if (pdu.Length > (index + 2))
                {
                    int vInfoLength = pdu.Length - index - 3;
                    result.Data = new byte[vInfoLength];
                    Array.Copy(pdu, index, result.Data, 0, vInfoLength);
                    index += vInfoLength;
                    ushort vFcsCalc = AlgCrc.GetCRC16(pdu, 1, pdu.Length - 4);
                    ushort vFcsRead = (UInt16)((pdu[index]) * 0x100 + pdu[index + 1]);
                    if (vFcsCalc != vFcsRead)
                    {
                        throw new ProtocolException("Illegal FCS");
                    }
                    index += 2;
                }
                else
                {
                    result.Data = new byte[0];
                }
                if (pdu[index] != 0x7e)
                {
                    throw new ProtocolException("Illegal closing flag");
                }
                return result;
            }
        }
		public int ServerAddressSize = 2;
        /// <summary>
        /// 服务器码标
        /// </summary>
        public int ServerUpperMACAddressValue = 0x01;
        /// <summary>
        /// 二级表地址
        /// </summary>
        public int ServerLowerMACAddressValue;
        /// <summary>
        /// 客户端码标
        /// </summary>
		public int ClientMacAddress = 0x10;
        /// <summary>
        /// 出错重试次数
        /// </summary>
        public int ReTryTime = 2;

        public IPhyLayerProvider _PhyLayerObj;

        /// <summary>
        /// 初始化HDLC协议对象
        /// </summary>
        /// <param name="phyLayerObj">物理层通信对象</param>
        public MelsazoHDLCProcotol(IPhyLayerProvider phyLayerObj)
        {
            disposed = false;
            _PhyLayerObj = phyLayerObj;
		}
        public bool UseIEC = false;
        private void PhyWriteStr(string s)
        {
            if (_PhyLayerObj != null && !string.IsNullOrEmpty(s))
            {
                byte[] sendData = Encoding.Default.GetBytes(s);
                _PhyLayerObj.PH_WRITE(sendData, 0, sendData.Length);
            }
        }

        private string PhyReadStr()
        {
            if (_PhyLayerObj != null)
            {
                byte[] recvData = new byte[4096];
                int iLen = 0;
                iLen = _PhyLayerObj.PH_READ(out recvData, 0, 4096);
                string s = "";
                if (iLen > 0)
                {
                    s = Encoding.Default.GetString(recvData, 0, iLen);
                }
                return s;
            }
            return null;
        }

        private bool IecConnect()
        {
            try
            {
                System.Threading.Thread.Sleep(10);

                #region 握手
                string ss = ((char)0x2f).ToString() + ((char)0x3f).ToString() + ((char)0x21).ToString()+"\r\n";
                PhyWriteStr(ss);
                string ss1 = PhyReadStr();
                if (ss1.Length < 6 || ss1[0] != 0x2f || ss1[4] < 0x30 || ss1[4] > 0x39)//判断消息头
                {
                    Message = "Mode E illegal response";
                    throw new Exception(Message);
                }
                #endregion

                System.Threading.Thread.Sleep(50);
                string[] baudrate = new string[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };//10种波特率
                int baudindex = ss1[4] - 0x30;
                int baud; //波特率

                #region 通讯
                while (true)
                {
                    baud = Convert.ToInt32(baudrate[baudindex]);
                    if (baudindex == 0 || baud <= 9600)
                    {
                        break;
                    }
                    baudindex--;
                }

                string ss2 = string.Format(((char)0x06).ToString() + "2{0}2\r\n", '5');//需要协商的波特率
                PhyWriteStr(ss2);
                #endregion
                System.Threading.Thread.Sleep(2500);
                _PhyLayerObj.PH_CLEAR();
                return true;
            }
            finally
            {
                System.Threading.Thread.Sleep(10);
            }
        }
        
        #region DLMS

        #region 私有方法
        private void SetIntegerToBytes(List<byte> buffer, Int32 i, int byteCount)
        {
            buffer.Add((byte)byteCount);
            switch (byteCount)
            {
                case 1:
                    buffer.Add((byte)i);
                    break;
                case 2:
                    buffer.Add((byte)((i & 0xff00) >> 8));
                    buffer.Add((byte)(i & 0x00ff));
                    break;
                case 4:
                    buffer.Add((byte)((i & 0xff000000) >> 24));
                    buffer.Add((byte)((i & 0x00ff0000) >> 16));
                    buffer.Add((byte)((i & 0x0000ff00) >> 8));
                    buffer.Add((byte)(i & 0x000000ff));
                    break;
            }
        }

        private Int32 GetIntegerFromBytes(byte[] buffer, ref int curIndex)
        {
            Int32 result = 0;
            if (curIndex >= buffer.Length)
            {
                throw new ProtocolException("Illegal parameter length");
            }
            int intLength = buffer[curIndex++];
            if ((intLength == 1 || intLength == 2 || intLength == 4) && curIndex + intLength > buffer.Length)
            {
                throw new ProtocolException("Illegal parameter length");
            }
            switch (intLength)
            {
                case 1:
                    result = buffer[curIndex++];
                    break;
                case 2:
                    result = (buffer[curIndex++] << 8) + buffer[curIndex++];
                    break;
                case 4:
                    result = (buffer[curIndex++] << 24) + (buffer[curIndex++] << 16) + (buffer[curIndex++] << 8) + buffer[curIndex++];
                    break;
            }
            return result;
        }

        private byte[] GetProposedParams()
        {
            List<byte> result = new List<byte>();
            result.Add(Convert.ToByte(129));
            result.Add(Convert.ToByte(128));
            result.Add(0);
            result.Add(0x05);
            SetIntegerToBytes(result, defaultInfoFieldLength, 2);
            result.Add(0x06);	// 最大允许接收长度
            SetIntegerToBytes(result, defaultInfoFieldLength, 2);
			result.Add(0x07);	// 发送窗口大小
            SetIntegerToBytes(result, 1, 4);
            result.Add(0x08);	// 接收窗口大小
            SetIntegerToBytes(result, 1, 4);
            result[2] = (byte)(result.Count - 3);
            return result.ToArray();
        }
        #endregion

        #region 重载接口方法
        /// virtual 控制表依应用规程与具体系统环境(通道)建立数据链路层连接;
        /// 返回布尔值指示是否连接成功.
        public override bool DL_CONNECT()
        {
            // HDLC connection is a point-to-point operation
            if (_PhyLayerObj == null)
            {
                Message = "Communication object not created";
                throw new Exception(Message);
            }

            //设置HDLC Server,Client
            try
            {
                //如果需要IEC
                if (UseIEC && !IecConnect())
                {
                    Message = "IEC Connect Fail";
                    throw new Exception(Message);
                }

                localAddr.Size = 1;
                localAddr.Upper = Convert.ToUInt16(ClientMacAddress);
                remoteAddr.Size = ServerAddressSize;
                remoteAddr.Upper = Convert.ToUInt16(ServerUpperMACAddressValue);
                remoteAddr.Lower = Convert.ToUInt16(ServerLowerMACAddressValue);
            }
            catch (Exception exc)
            {
                throw new ProtocolException("The value of [HDLC] is error:" + exc.Message);
            }

            AFrame sendFrame = new AFrame();
            sendFrame.Kind = FrameKind.FkSNRM;
            sendFrame.Source = localAddr;
            sendFrame.Destination = remoteAddr;
            sendFrame.PollFinal = true;
            sendFrame.Segmented = false;
            sendFrame.Data = GetProposedParams();

            byte[] recvData = new byte[0];
            SendReceiveBytes(sendFrame.ToPdu(), out recvData);
            if ((recvData == null) || (recvData.Length == 0))
            {
                Message = "No response to SNRM";
                throw new Exception(Message);
            }
            AFrame resp;
            try
            {
                resp = AFrame.FromPdu(recvData);
            }
            catch (ProtocolException exc)
            {
                Message = exc.Message;
                throw new Exception(Message);
            }
            if (resp.Kind == FrameKind.FkUA)
            {
                maxInfoFieldLengthReceive = defaultInfoFieldLength;
                maxInfoFieldLengthTransmit = defaultInfoFieldLength;
                windowSizeReceive = defaultWindowSize;
                windowSizeTransmit = defaultWindowSize;
                if ((resp.Data != null) && (resp.Data.Length != 0))
                {
                    int j = 3;
                    while (j < resp.Data.Length)
                    {
                        byte field = resp.Data[j];
                        switch (field)
                        {
                            case 0x05:
                                j++;
                                maxInfoFieldLengthReceive = GetIntegerFromBytes(resp.Data, ref j);
                                break;
                            case 0x06:
                                j++;
                                maxInfoFieldLengthTransmit = GetIntegerFromBytes(resp.Data, ref j);
                                break;
                            case 0x07:
                                j++;
                                windowSizeReceive = GetIntegerFromBytes(resp.Data, ref j);
                                break;
                            case 0x08:
                                j++;
                                windowSizeTransmit = GetIntegerFromBytes(resp.Data, ref j);
                                break;
                            default:
                                j++;
                                if (j < resp.Data.Length)
                                {
                                    j += 1 + resp.Data[j];
                                }
                                break;
                        }
                    }
                }

                // Clear the tx and rx sequencce numbers
                rsn = 0;
                ssn = 0;

                // Connection established
                _Connected = true;
                // Start the polling thread
                pollingThread = new Thread(PollingExecute);
                //if needed, start heart beat.
                if (enHeartbeat)
                {
                    pollingThread.Start();
                }
                return true;
            }
            else
            {
                Message = "Unexpected response to SNRM frame";
                throw new Exception(Message);
            }
        }

        /// virtual DL_DATA接口用于允许应用层传送数据给通信设备;
        /// 本方法按HDLC协议规定封装将发送帧数据并按应答确认规定发 送信息给通信设备;
        /// 发送成功后，接着就发接收命令帧读取返回帧数据然后进行帧数据解包处理，并 传递解包后的数据给入口参数recvData
        public override bool DL_DATA(byte[] sentData, out byte[] recvData)
        {
            bool result = false;
            recvData = new byte[0];
            if ((sentData == null) || (sentData.Length == 0))
            {
                Message = "No data to send";
                throw new Exception(Message);
            }
            if (!_Connected)
            {
                Message = "HDLC not connected";
                throw new Exception(Message);
            }
            byte[] vSentData = new byte[sentData.Length + 3];
            vSentData[0] = 0xe6;
            vSentData[1] = 0xe6;
            vSentData[2] = 0;
            sentData.CopyTo(vSentData, 3);
            List<byte> dataAccumulator = new List<byte>();
            bool sendingError = false;
            int retryTimes = 0;
            bool needSendNotReceive = true;
            bool needSendI = false;
            int vCurrSpot = 0;
            String lastError = "";
            AFrame vSendI = new AFrame();
            AFrame vSendRR = new AFrame();
            do
            {
                // we can send frames?
                byte[] pdu = null;
                if (!needSendI)
                {
                    if (needSendNotReceive && (vCurrSpot < vSentData.Length))
                    {
                        // yes, we can send I frame
                        vSendI.Kind = FrameKind.FkI;
                        vSendI.Source = localAddr;
                        vSendI.Destination = remoteAddr;
                        vSendI.RecvSequNum = rsn;
                        vSendI.SendSequNum = ssn;
                        vSendI.PollFinal = true;
                        int infoLength = 0;
                        if (vSentData.Length - vCurrSpot > maxInfoFieldLengthTransmit)
                        {
                            infoLength = maxInfoFieldLengthTransmit;
                            vSendI.Segmented = true;
                        }
                        else
                        {
                            infoLength = vSentData.Length - vCurrSpot;
                            vSendI.Segmented = false;
                        }
                        vSendI.Data = new byte[infoLength];
                        Array.Copy(vSentData, vCurrSpot, vSendI.Data, 0, infoLength);
                        SendReceiveBytes(vSendI.ToPdu(), out pdu);
                        vCurrSpot += infoLength;
                        ssn = (ssn + 1) % 8;
                    }
                    else
                    {
                        // no, we need to send RR frame to receiver can send some RR acknowledge
                        vSendRR.Kind = FrameKind.FkRR;
                        vSendRR.Source = localAddr;
                        vSendRR.Destination = remoteAddr;
                        vSendRR.RecvSequNum = rsn;
                        vSendRR.SendSequNum = ssn;
                        vSendRR.Segmented = false;
                        vSendRR.PollFinal = true;
                        retryTimes++;
                        SendReceiveBytes(vSendRR.ToPdu(), out pdu);
                    }
                }
                else
                {
                    retryTimes++;
                    SendReceiveBytes(vSendI.ToPdu(), out pdu);
                }
                if (pdu == null || pdu.Length == 0)
                {
                    needSendNotReceive = false;
                    Message = "No response";
                    continue;
                }
                AFrame inFrame;
                try
                {
                    inFrame = AFrame.FromPdu(pdu);
                }
                catch (ProtocolException exc)
                {
                    needSendNotReceive = false;
                    lastError = exc.Message;
                    continue;
                }
                needSendI = false;
                switch (inFrame.Kind)
                {
                    case FrameKind.FkI:
                        if (vCurrSpot < vSentData.Length)
                        {
                            lastError = "Unexpected I frame";
                            sendingError = true;
                            dlRecData(lastError + "\n");
                            dlStateChange(StateType.Disconnected);
                            break;
                        }
                        // check sender and receiver sequenc numbers
                        if (inFrame.SendSequNum != rsn)
                        {
                            lastError = "IS synch lost";
                            sendingError = true;
                            dlRecData(lastError + " (inFrame.SendSequNum != rsn)\n");
                            dlStateChange(StateType.Disconnected);
                            break;
                        }
                        if (inFrame.RecvSequNum != ssn)
                        {
                            lastError = "IR synch lost";
                            sendingError = true;
                            dlRecData(lastError + " (inFrame.RecvSequNum != ssn)\n");
                            dlStateChange(StateType.Disconnected);
                            break;
                        }
                        rsn = (rsn + 1) % 8; // waits for another I frame
                        dataAccumulator.AddRange(inFrame.Data);
                        sendingError = !inFrame.Segmented;
                        result = sendingError;
                        retryTimes = 0;
                        break;
                    case FrameKind.FkRR:
                        // failed transmission occured?
                        if (inFrame.RecvSequNum != ssn)
                        {
                            if (inFrame.RecvSequNum != (ssn > 0 ? ssn - 1 : 7))  // 接收序号滞后一位时重发I帧
                            {
                                lastError = "RR synch lost";
                                sendingError = true;
                                dlRecData(lastError + "\n");
                            }
                            else
                            {
                                needSendI = true;
                            }
                        }
                        else
                        {
                            // It's ok to send I frame
                            needSendNotReceive = true;
                        }
                        break;
                    case FrameKind.FkRNR:
                        // failed transmission occured?
                        if (inFrame.RecvSequNum != ssn)
                        {
                            lastError = "RNR synch lost";
                            sendingError = true;
                            dlRecData(lastError + "\n");
                        }
                        else
                        {
                            // Client not ready, don't send I frames
                            needSendNotReceive = false;
                        }
                        break;
                    case FrameKind.FkFRMR:
                        lastError = "Received reject frame";
                        sendingError = true;
                        break;
                    default:
                        lastError = "Unexpected frame kind";
                        sendingError = true;
                        break;
                }
            } while (!((sendingError) | (retryTimes > ReTryTime)));
            if (retryTimes > ReTryTime)
            {
                Message = "HDLC Recv Error - Max retry times reach";
                dlRecData(Message + "\n");
                dlStateChange(StateType.Disconnected);
                return false;
            }
            if (!result)
            {
                Message = "HDLC Recv Error - " + lastError;
                dlRecData(Message + "\n");
                dlStateChange(StateType.Disconnected);
                return false;
            }
            #region convert DLMS data
            if (dataAccumulator.Count < 3 || dataAccumulator[0] != 0xE6 || dataAccumulator[1] != 0xE7 || dataAccumulator[2] != 0)
            {
                Message = "HDLC Recv Error - LLC prefix missing in response";
                dlRecData(Message + "\n");
                dlStateChange(StateType.Disconnected);
                return false;
            }
            dataAccumulator.RemoveRange(0, 3);

            recvData = dataAccumulator.ToArray();
            #endregion
            return true;
        }

        public bool DL_DATA_DiscoverMeter(byte[] sentData, out List<byte[]> lstRecvData, int DiscoverMeterResponseTimeout = 6000)
        {
            bool result = false;
            lstRecvData = new List<byte[]>();
            if ((sentData == null) || (sentData.Length == 0))
            {
                Message = "No data to send\n";
                dlRecData(Message);
                return result;
            }
            ////设置HDLC Server,Client
            localAddr.Size = 1;
            localAddr.Upper = Convert.ToUInt16(ClientMacAddress);
            remoteAddr.Size = ServerAddressSize;
            remoteAddr.Upper = Convert.ToUInt16(ServerUpperMACAddressValue);
            remoteAddr.Lower = Convert.ToUInt16(ServerLowerMACAddressValue);

            byte[] vSentData = new byte[sentData.Length + 3];
            vSentData[0] = 0xe6;
            vSentData[1] = 0xe6;
            vSentData[2] = 0;
            sentData.CopyTo(vSentData, 3);
            AFrame sendFrame = new AFrame();
            sendFrame.Kind = FrameKind.FkUI;
            sendFrame.Source = localAddr;
            sendFrame.Destination = remoteAddr;
            sendFrame.PollFinal = true;
            sendFrame.Segmented = false;
            sendFrame.Data = new byte[vSentData.Length];
            Array.Copy(vSentData, 0, sendFrame.Data, 0, vSentData.Length);
            byte[] pdu = sendFrame.ToPdu();
            _PhyLayerObj.PH_WRITE(pdu, 0, pdu.Length);

            DateTime tickTime = DateTime.Now;
            double timeSpan = 0;
            while (timeSpan < DiscoverMeterResponseTimeout)
            {
                byte[] buffer = new byte[4096];
                int i = _PhyLayerObj.PH_READ(out buffer, 0, 4096);
                if (i > 0)
                {
                    byte[] frameArray = new byte[i];
                    Array.Copy(buffer, frameArray, i);
                    if (frameArray == null || frameArray.Length == 0)
                    {
                        continue;
                    }
                    AFrame inFrame;
                    try
                    {
                        inFrame = AFrame.FromPdu(frameArray);
                        List<byte> dataAccumulator = new List<byte>();
                        dataAccumulator.AddRange(inFrame.Data);
                        #region convert DLMS data
                        if (dataAccumulator.Count < 6 || dataAccumulator[0] != 0xE6 || dataAccumulator[1] != 0xE7 || dataAccumulator[2] != 0)
                        {
                            Message = "HDLC Recv Error - LLC prefix missing in response";
                            dlRecData(Message + "\n");
                            dlStateChange(StateType.Disconnected);
                            continue;
                        }
                        if (dataAccumulator[3] != 0x1E)
                        {
                            Message = "discoverReport CI-PDU tag Error(Expect tag is 0x1E)";
                            dlRecData(Message + "\n");
                            dlStateChange(StateType.Disconnected);
                            continue;
                        }

                        dataAccumulator.RemoveRange(0, 5);
                        dataAccumulator.RemoveRange(dataAccumulator.Count - 1, 1);

                        lstRecvData.Add(dataAccumulator.ToArray());
                        #endregion
                    }
                    catch (ProtocolException exc)
                    {
                        dlRecData(exc.Message + "\n");
                        continue;
                    }
                }
                Thread.Sleep(10);
                timeSpan = (DateTime.Now.Subtract(tickTime).TotalMilliseconds);
            }
            if (lstRecvData.Count <= 0)
                return false;
            return true;
        }

        public bool DL_DATA_UnRegisterMeterByRepeater()
        {
            byte[] vSentData = new byte[] { 0x1B, 0x0 };

            ////设置HDLC Server,Client
            localAddr.Size = 1;
            localAddr.Upper = Convert.ToUInt16(ClientMacAddress);
            remoteAddr.Size = ServerAddressSize;
            remoteAddr.Upper = Convert.ToUInt16(ServerUpperMACAddressValue);
            remoteAddr.Lower = Convert.ToUInt16(ServerLowerMACAddressValue);

            byte[] hdlcReqFrame = new byte[vSentData.Length + 3];
            hdlcReqFrame[0] = 0xe6;
            hdlcReqFrame[1] = 0xe6;
            hdlcReqFrame[2] = 0;
            vSentData.CopyTo(hdlcReqFrame, 3);
            AFrame sendFrame = new AFrame();
            sendFrame.Kind = FrameKind.FkUI;
            sendFrame.Source = localAddr;
            sendFrame.Destination = remoteAddr;
            sendFrame.PollFinal = false;
            sendFrame.Segmented = false;
            sendFrame.Data = new byte[hdlcReqFrame.Length];
            Array.Copy(hdlcReqFrame, 0, sendFrame.Data, 0, hdlcReqFrame.Length);
            byte[] pdu = sendFrame.ToPdu();
            _PhyLayerObj.PH_WRITE(pdu, 0, pdu.Length);
            return true;
        }
        #endregion

        /// <summary>
        /// 不使用HDLC报文直接点对点通信
        /// </summary>
        /// <param name="sentData">发送数据单元</param>
        /// <param name="recvData">接收数据单元</param>
        /// <returns>是否发送成功</returns>
        public bool DL_DATA_UnProtocol(byte[] sentData, out byte[] recvData)
        {
            if (_PhyLayerObj.PH_DATA(sentData, out recvData) == 0)
            {
                return false;
            }
            return true;
        }

        public override void DL_ABORT()
        {
            if (_Connected)
            {
                if (pollingThread != null && pollingThread.IsAlive)
                {
                    pollingExit.Set();
                    if (!pollingFinish.WaitOne(5000))
                    {
                        try
                        {
                            pollingThread.Abort();
                        }
                        catch (ThreadAbortException) { }
                    }
                }
                AFrame sendFrame = new AFrame();
                sendFrame.Kind = FrameKind.FkDISC;
                sendFrame.Source = localAddr;
                sendFrame.Destination = remoteAddr;
                sendFrame.PollFinal = true;
                sendFrame.Segmented = false;
                byte[] pdu = new byte[0];
                SendReceiveBytes(sendFrame.ToPdu(), out pdu);
                _Connected = false;
                Thread.Sleep(10);
            }
        }

        #region private method
        private void PollingExecute()
        {
            bool sendingError = false;
            lastSendTick = DateTime.Now.Ticks;
            while (!pollingExit.WaitOne(100, false) || sendingError)
            {
                if (((DateTime.Now.Ticks) - lastSendTick) > pollingInterval * 10000)
                {
                    AFrame vSendFrame = new MelsazoHDLCProcotol.AFrame();
                    vSendFrame.Kind = FrameKind.FkRR;
                    vSendFrame.Source = localAddr;
                    vSendFrame.Destination = remoteAddr;
                    vSendFrame.RecvSequNum = rsn;
                    vSendFrame.SendSequNum = ssn;
                    vSendFrame.Segmented = false;
                    vSendFrame.PollFinal = true;
                    byte[] pdu;
                    if (PollingTrasmit(vSendFrame.ToPdu(), out pdu))
                    {
                        if ((pdu == null) || (pdu.Length == 0))
                        {
                            PollingFail("Polling failed,no response to RR");
                            sendingError = true;
                        }
                        else
                        {
                            AFrame curFrame;
                            try
                            {
                                curFrame = AFrame.FromPdu(pdu);
                            }
                            catch (ProtocolException exc)
                            {
                                PollingFail("Polling failed," + exc.Message);
                                sendingError = true;
                                continue;
                            }
                            switch (curFrame.Kind)
                            {
                                case FrameKind.FkRR:
                                    if (curFrame.RecvSequNum != vSendFrame.SendSequNum)
                                    {
                                        PollingFail("Polling failed,RR synch lost");
                                        sendingError = true;
                                    }
                                    break;
                                case FrameKind.FkRNR:
                                    if (curFrame.RecvSequNum != vSendFrame.SendSequNum)
                                    {
                                        PollingFail("Polling failed,RNR synch lost");
                                        sendingError = true;
                                    }
                                    break;
                                case FrameKind.FkFRMR:
                                    PollingFail("Polling failed,received reject frame");
                                    sendingError = true;
                                    break;
                                default:
                                    PollingFail("Polling failed,unexpected frame");
                                    sendingError = true;
                                    break;
                            }
                        }
                    }
                }
            }
            pollingFinish.Set();
        }

        private void SendReceiveBytes(byte[] send, out byte[] response)
        {
            if (_PhyLayerObj != null)
            {
                lock (_PhyLayerObj)
                {
                    lastSendTick = DateTime.Now.Ticks;
                    _PhyLayerObj.PH_DATA(send, out response);
                    Thread.Sleep(20);
                }
            }
            else
            {
                response = new byte[0];
            }
        }

        private bool PollingTrasmit(byte[] send, out byte[] response)
        {
            if (_PhyLayerObj != null)
            {
                lock (_PhyLayerObj)
                {
                    if ((DateTime.Now.Ticks - lastSendTick) > pollingInterval * 10000)
                    {
                        lastSendTick = DateTime.Now.Ticks;
                        // 清空接收缓冲区
                        _PhyLayerObj.PH_CLEAR();
                        _PhyLayerObj.PH_DATA(send, out response);
                        Thread.Sleep(20);
                    }
                    else
                    {
                        response = null;
                        return false;
                    }
                }
            }
            else
            {
                response = new byte[0];
            }
            return true;
        }

        private void PollingFail(string msg)
        {
            //do nothing.
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (_Connected)
                {
                    DL_ABORT();
                }
                disposed = true;
            }
        }
        #endregion
    }
}

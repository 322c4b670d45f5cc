/*
 * Drives a DriverBy radio link over a serial port and puts either an HDLC or a Wrap protocol layer
 * on top of it. Through it, callers connect, exchange DLMS data, flash module firmware, and search
 * for repeaters and meters. Connect builds a fresh DriverByRF physical layer from the serial and
 * DriverBy parameters, picks one protocol layer by DriverByConnType, and opens the layers bottom
 * up. Every later exchange goes through whichever protocol layer was built. The log and state
 * delegates are copied into the layers when they are built, and the search and discovery methods
 * reuse that physical layer, so all of them need Connect to have run first.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    /// <summary>
    /// DriverBy类
    /// </summary>
    public class DriverByClass
    {
        /// <summary>
        /// Log callbacks handed down to the layers at build time; reassigning them after Connect
        /// changes only these fields, not the layers already built.
        /// </summary>
        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        /// <summary>
        /// Caller's state callback; the physical layer gets it directly, while the HDLC layer
        /// reports to StateChange instead.
        /// </summary>
        protected DLMSStateChange dlStateChange;
        private PhysicalParameterSerialPort _PhysicalParameterSerialPort;
        private PhysicalParameterDriverBy _PhysicalParameterDriverBy;
        private ProtocolParameterWrap _ProtocolParameterWrap;
        private ProtocolParameterHDLC _ProtocolParameterHDLC;
        //连接DriverBy类型
        private EN_DriverByConnType driverByConnType = EN_DriverByConnType.ConnByHDLC;
        //连接模块模式
        private EN_DriverByConnObject driverByConnObject;

        /// <summary>
        /// Replaced on each Connect and null before the first one; the protocol layers and the
        /// search methods all work on this same instance.
        /// </summary>
        private Layer.PhysicalLayer.DriverByRF driverByRF;
        /// <summary>
        /// InitCosemProvider builds at most one of these two, matching driverByConnType; the
        /// repeater discovery methods can replace _HdlcProtocolLayer later.
        /// </summary>
        private Layer.ProtocolLayer.WrapProtocol _WrapProtocolLayer;
        private Layer.ProtocolLayer.MelsazoHDLCProcotol _HdlcProtocolLayer;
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
        /// DriverBy物理层参数
        /// </summary>
        public PhysicalParameterDriverBy PhysicalParameterDriverBy
        {
            get { return _PhysicalParameterDriverBy; }
            set { _PhysicalParameterDriverBy = value; }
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
        /// Wrap参数
        /// </summary>
        public ProtocolParameterWrap ProtocolParameterWrap
        {
            get { return _ProtocolParameterWrap; }
            set { _ProtocolParameterWrap = value; }
        }
        /// <summary>
        /// HDLC参数
        /// </summary>
        public ProtocolParameterHDLC ProtocolParameterHDLC
        {
            get { return _ProtocolParameterHDLC; }
            set { _ProtocolParameterHDLC = value; }
        }
        /// <summary>
        /// 连接类型HDLC
        /// </summary>
        public EN_DriverByConnType DriverByConnType 
        { 
            get { return driverByConnType; }
            set { driverByConnType = value; } 
        }
        /// <summary>
        /// 连接模式
        /// </summary>
        public EN_DriverByConnObject DriverByConnObject
        {
            get { return driverByConnObject; }
            set { driverByConnObject = value; }
        }
        /// <summary>
        /// 高速通讯单元连接已连接表计2018
        /// </summary>
        public bool DriverByDcuConnected
        {
            get
            {
                // False until Connect has built the physical layer; after that it reports the
                // layer's _IsDcuHighSpeed flag as it stands.
                if (driverByRF != null)
                    return driverByRF._IsDcuHighSpeed;
                else
                    return false;
            }
        }
        #endregion

        #region Constructor
        public DriverByClass()
        {
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Rebuilds the whole stack from the current parameter objects. Both physical parameter
        /// objects must be set, or the resulting exception ends Connect with false. A protocol
        /// layer is created only when its parameter object is set and driverByConnType selects it;
        /// otherwise neither exists, and SendRecvData later returns false.
        /// </summary>
        private void InitCosemProvider()
        {
            //物理层
            driverByRF = new Layer.PhysicalLayer.DriverByRF();
            driverByRF._SerialPort.PortName = _PhysicalParameterSerialPort.PortName;
            driverByRF._SerialPort.BaudRate = _PhysicalParameterSerialPort.BaudRate;
            driverByRF._SerialPort.DataBits = _PhysicalParameterSerialPort.DataBits;
            driverByRF._SerialPort.Parity = _PhysicalParameterSerialPort.Parity;
            driverByRF._SerialPort.StopBits = _PhysicalParameterSerialPort.StopBits;
            driverByRF._SerialPort.TimeOut = _PhysicalParameterSerialPort.TimeOut;
            driverByRF._SerialPort.ReadTimeout = _PhysicalParameterSerialPort.ReadTimeout;
            driverByRF.DcuAddress = _PhysicalParameterDriverBy.DcuAddress;
            driverByRF.EndAddress = _PhysicalParameterDriverBy.EndAddress;
            driverByRF.CommType = _PhysicalParameterDriverBy.CommType;
            driverByRF.CommandFirst = _PhysicalParameterDriverBy.CommandFisrt;
            driverByRF.IsDcu = _PhysicalParameterDriverBy.IsDcu;
            driverByRF.DriverTimeOut = _PhysicalParameterDriverBy.DriverByTimeOut;

            driverByRF.DefaltChannel = _PhysicalParameterDriverBy.DelfaltChannel;
            driverByRF.SF = _PhysicalParameterDriverBy.SF;
            driverByRF.BW = _PhysicalParameterDriverBy.BW;
            driverByRF.TH = _PhysicalParameterDriverBy.TH;
            driverByRF.TL = _PhysicalParameterDriverBy.TL;
            driverByRF.Frequency = _PhysicalParameterDriverBy.Frequency;

            //DRIVERBY协议层
            if (this._ProtocolParameterHDLC != null && this.driverByConnType == EN_DriverByConnType.ConnByHDLC)
            {
                // HDLC state changes go to StateChange, so a Disconnected report tears down the
                // whole stack and then reaches the caller through DisConnect.
                this._HdlcProtocolLayer = new Layer.ProtocolLayer.MelsazoHDLCProcotol(driverByRF);
                this._HdlcProtocolLayer.UseIEC = this._ProtocolParameterHDLC.UseIEC;
                this._HdlcProtocolLayer.ClientMacAddress = this._ProtocolParameterHDLC.ClientMacAddress;
                this._HdlcProtocolLayer.ServerAddressSize = this._ProtocolParameterHDLC.ServerAddressSize;
                this._HdlcProtocolLayer.ServerUpperMACAddressValue = this._ProtocolParameterHDLC.ServerUpperMACAddressValue;
                this._HdlcProtocolLayer.ServerLowerMACAddressValue = this._ProtocolParameterHDLC.ServerLowerMACAddressValue;
                this._HdlcProtocolLayer.ReTryTime = this._ProtocolParameterHDLC.ReTryTime;
                this._HdlcProtocolLayer.DlRecData = this.dlRecData;
                this._HdlcProtocolLayer.DlSentData = this.DlSentData;
                this._HdlcProtocolLayer.DlStateChange = new DLMSStateChange(this.StateChange);
            }
            else if (this._ProtocolParameterWrap != null && this.driverByConnType == EN_DriverByConnType.ConnByWrap)
            {
                // The Wrap layer gets only its two port addresses; none of the log or state
                // delegates are given to it here.
                this._WrapProtocolLayer = new Layer.ProtocolLayer.WrapProtocol(driverByRF);
                this._WrapProtocolLayer.DestPort = this._ProtocolParameterWrap.DestinedAddr;
                this._WrapProtocolLayer.SrcPort = this._ProtocolParameterWrap.SourceAddr;
            }
            // The physical layer is wired to the caller's delegates in every mode, even when no
            // protocol layer was built.
            driverByRF.DlRecData = this.dlRecData;
            driverByRF.DlSentData = this.DlSentData;
            driverByRF.DlStateChange = this.dlStateChange;
        }
        #endregion

        /// <summary>
        /// Returns true once the selected layers are open, and false on any failed step or
        /// exception. A failed PH_CONNECT returns without DisConnect, while failures after the
        /// physical link is up tear it down.
        /// </summary>
        public bool Connect()
        {
            try
            {
                this.InitCosemProvider();
                if (driverByRF.PH_CONNECT() == false)
                {
                    return false;
                }
                // Drivebyone mode sends one fixed two-byte command through SendRecvData_UnWrap
                // with its default CommandFirst and ends Connect there, without setting IsOpen or
                // raising Connected. A failed exchange, including the case where no protocol layer
                // was built, tears the stack down.
                if (this.driverByConnObject == EN_DriverByConnObject.Drivebyone)    //刷flash FE选项
                {
                    byte[] Onesendbuf = UsefulFunction.OctetStringToByteArray("0003");
                    byte[] closeOnebuf = null;
                    if (SendRecvData_UnWrap(Onesendbuf, out closeOnebuf))
                    {
                        return true;
                    }
                    else
                    {
                        DisConnect();
                        return false;
                    }
                }
                // DriverBy mode stops after the physical link, with no protocol handshake and no
                // Connected event.
                if (this.driverByConnObject == EN_DriverByConnObject.DriverBy) //DRIVERBY层不建立连接
                    return true;
                // IsOpen is set only on this full-connection path, before either protocol
                // handshake runs.
                driverByRF.IsOpen = true;
                // If the chosen protocol layer was not built, no handshake runs and Connect still
                // goes on to report success.
                if (this._HdlcProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByHDLC)
                {
                    if (this._HdlcProtocolLayer.DL_CONNECT() == false)
                    {
                        DisConnect();
                        return false;
                    }
                }
                else if (this._WrapProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByWrap)
                {
                    if (this._WrapProtocolLayer.DL_CONNECT() == false)
                    {
                        DisConnect();
                        return false;
                    }
                }
                // Copies the physical layer's channel back into the caller's DriverBy parameters,
                // so they hold the value in use after connecting.
                this._PhysicalParameterDriverBy.DelfaltChannel = driverByRF.DefaltChannel;

                if (this.dlStateChange != null)
                {
                    this.dlStateChange(StateType.Connected);
                }
                return true;
            }
            catch (Exception err)
            {
                UsefulFunction.SaveExceptionLog("DriverByClass-SendRecvData:" + err.ToString());
                return false;
            }
        }

        /// <summary>
        /// Aborts the protocol layer that matches driverByConnType, then the physical layer, and
        /// always raises Disconnected. Every layer is null-checked, so before Connect this only
        /// raises the event.
        /// </summary>
        public void DisConnect()
        {
            if (this._HdlcProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByHDLC)
            {
                this._HdlcProtocolLayer.DL_ABORT();
            }
            if (this._WrapProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByWrap)
            {
                this._WrapProtocolLayer.DL_ABORT();
            }
            if (driverByRF != null)
                driverByRF.PH_ABORT();
            if (dlStateChange != null)
            {
                dlStateChange(StateType.Disconnected);
            }
        }
        /// <summary>
        /// Receives HDLC layer state changes; only Disconnected is acted on, by tearing everything
        /// down.
        /// </summary>
        private void StateChange(StateType state)
        {
            if (state == StateType.Disconnected)
            {
                DisConnect();
            }
        }

        /// <summary>
        /// Hands a DLMS payload to the protocol layer chosen at Connect; with no matching layer it
        /// returns false and recvBuf stays null.
        /// </summary>
        public bool SendRecvData(byte[] sendBuf, out byte[] recvBuf)
        {
            bool ret = false;
            recvBuf = null;
            if (this._HdlcProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByHDLC)
            {
                ret = this._HdlcProtocolLayer.DL_DATA(sendBuf, out recvBuf);
            }
            else if (this._WrapProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByWrap)
            {
                ret = this._WrapProtocolLayer.DL_DATA(sendBuf, out recvBuf);
            }
            return ret;
        }

        /// <summary>
        /// Sends through the protocol layer's DL_DATA_UnProtocol path with CommandFirst applied to
        /// the physical layer for this one exchange. Addresses are reloaded from the parameters
        /// first, so edits made after Connect take effect. Afterwards CommandFirst goes back to
        /// 0x00, not to the value Connect configured.
        /// </summary>
        public bool SendRecvData_UnWrap(byte[] sendBuf, out byte[] recvBuf, byte CommandFirst = 0x0A)
        {
            driverByRF.DcuAddress = _PhysicalParameterDriverBy.DcuAddress;
            driverByRF.EndAddress = _PhysicalParameterDriverBy.EndAddress;
            driverByRF.CommandFirst = CommandFirst;
            bool ret = false;
            recvBuf = null;
            if (this._HdlcProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByHDLC)
            {
                ret = this._HdlcProtocolLayer.DL_DATA_UnProtocol(sendBuf, out recvBuf);
            }
            else if (this._WrapProtocolLayer != null && this.driverByConnType == EN_DriverByConnType.ConnByWrap)
            {
                ret = this._WrapProtocolLayer.DL_DATA_UnProtocol(sendBuf, out recvBuf);
            }
            driverByRF.CommandFirst = 0x00;
            return ret;
        }
        //下载
        public bool DriverByTransfer(byte[] fileBuffer, ref string VerBefore, ref string VerAfter, byte transferSize = 128)
        {
            // Flashes module firmware in four steps: read the version, send fileBuffer in numbered
            // blocks, wait, then read the version again. It succeeds only if the two version
            // strings differ. An empty buffer returns false before anything is sent.
            VerBefore = String.Empty;
            VerAfter = String.Empty;
            int blocksCount = 0;
            int illegalNumber = fileBuffer.Length;
            if (illegalNumber == 0) return false;
            int start = 0;
            int end = 0;

            byte[] recvBuf = null;
            //读取模块版本号
            byte[] sendBuf = new byte[2] { 1, 2 };
            dlRecData("Read DriverBy Version before transfer...\n");
            // Version reads use the code pair 0x22, 0x41 and block sends use 0x22, 0x45. Both go
            // straight to the physical layer, bypassing any protocol layer.
            if (this.driverByRF.DriverByTransfer(sendBuf, out recvBuf, 0x22, 0x41))
            {
                // The reply becomes hex text. When that text is longer than four characters, its
                // first two bytes are dropped and the rest goes through OctetStringToString; a
                // reply of two bytes or fewer stays as hex text.
                VerBefore = UsefulFunction.ByteArrayToOctetString(recvBuf);
                if (VerBefore.Length > 4)
                {
                    VerBefore = UsefulFunction.OctetStringToString(VerBefore.Substring(4));
                }
                dlRecData("Read DriverBy Version before transfer - Success. (" + VerBefore + ")\n");
            }
            else
            {
                dlRecData("Read DriverBy Version before transfer - Failed. \n");
                return false;
            }

            #region 下载DriverBy固件程序
            dlRecData("Block transfer Start...\n");
            while (true)
            {
                bool blocksEnd = false;
                // A block is the last one once the next boundary would reach or pass the end. For
                // 300 bytes at 128, blocks cover 0-128 and 128-256; then 384 is not below 300, so
                // the last block is 256-300. For exactly 256 bytes, the second block, 128-256, is
                // already the last.
                if ((blocksCount + 1) * transferSize < illegalNumber)
                {
                    start = blocksCount * transferSize;
                    end = (blocksCount + 1) * transferSize;
                    blocksEnd = false;
                }
                else
                {
                    start = blocksCount * transferSize;
                    end = illegalNumber;
                    blocksEnd = true;
                }

                // The header is eight hex digits of block index plus two of transferSize, five
                // bytes in all. For the last block the first digit becomes 8. Block 2 at size 128
                // gives 0000000280, or 8000000280 when it is the last. The size digits are always
                // transferSize, even for a shorter final block.
                string str = blocksCount.ToString("X8") + transferSize.ToString("X2");
                if (blocksEnd)
                {
                    str = "8" + str.Substring(1);
                }
                byte[] initHeadArray = UsefulFunction.OctetStringToByteArray(str);
                // The frame is the five-byte header followed by this block's bytes.
                byte[] SendBuf = new byte[5 + end - start];
                Array.Copy(initHeadArray, 0, SendBuf, 0, 5);
                Array.Copy(fileBuffer, start, SendBuf, 5, end - start);
                bool rslt = false;
                // Each block is tried up to three times, with a fresh recvBuf on every attempt.
                for (int i = 0; i < 3; i++)
                {
                    recvBuf = null;
                    if (driverByRF.DriverByTransfer(SendBuf, out recvBuf, 0x22, 0x45))
                    {
                        rslt = true;
                        break;
                    }
                }
                blocksCount = blocksCount + 1;
                // The final block ends the loop whether or not it was acknowledged, leaving the
                // version check to decide. Any earlier block that fails all three attempts aborts
                // the transfer with false.
                if (end == illegalNumber)
                {
                    break;
                }
                else
                {
                    if (rslt == false)
                    {
                        dlRecData("Block transfer Failed\n");
                        return false;
                    }
                }
            }
            #endregion

            // Waits 20 seconds before the second version read, blocking the calling thread for
            // that time.
            System.Threading.Thread.Sleep(20000);
            //读取模块版本号
            recvBuf = null;
            sendBuf = new byte[2] { 1, 2 };
            dlRecData("Read DriverBy Version after transfer...\n");
            if (this.driverByRF.DriverByTransfer(sendBuf, out recvBuf, 0x22, 0x41))
            {
                VerAfter = UsefulFunction.ByteArrayToOctetString(recvBuf);
                if (VerAfter.Length > 4)
                {
                    VerAfter = UsefulFunction.OctetStringToString(VerAfter.Substring(4));
                }
                dlRecData("Read DriverBy Version after transfer - Success. (" + VerAfter + ")\n");
            }
            else
            {
                dlRecData("Read DriverBy Version after transfer - Failed. \n");
                return false;
            }
            // Identical before-and-after strings count as a failed transfer, even when every block
            // went through.
            if (VerBefore == VerAfter)
            {
                dlRecData("Transfer Failed because DriverBy Version after transfer is the same as before transfer. \n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends sendBuffer unchanged to the physical layer with the version-read code pair. It
        /// returns the reply, or null when the exchange fails.
        /// </summary>
        public byte[] DriverBySendAndRecv(byte[] sendBuffer)
        {
            byte[] recvBufNull;
            recvBufNull = null;
            byte[] sendBuf;

            dlRecData("Read DriverBy Version before transfer...\n");
            sendBuf = sendBuffer;

            if (this.driverByRF.DriverByTransfer(sendBuf, out recvBufNull, 0x22, 0x41))
            {
                return recvBufNull;
            }

            return null;
        }

        /// <summary>
        /// Find Repeater 2017-03-30
        /// </summary>
        public bool SendRecvData_FindRepeater(out List<string> lstDevNo, int ResponseTime = 30 * 1000, int retryTimes = 3)
        {
            // Runs the physical layer's repeater search retryTimes times and merges the device
            // numbers found, dropping duplicates and keeping first-seen order. Addresses are
            // refreshed from the DriverBy parameters first. With retryTimes of zero it returns
            // false and an empty list.
            lstDevNo = new List<string>();
            driverByRF.DcuAddress = _PhysicalParameterDriverBy.DcuAddress;
            driverByRF.EndAddress = _PhysicalParameterDriverBy.EndAddress;
            bool ret = false;
            dlRecData(string.Format("Start Find Repeater(Response Timeout Per Times={0}, Retry Times={1})......\n", ResponseTime, retryTimes));
            for (int i = 0; i < retryTimes; i++)
            {
                dlRecData(string.Format("Find Repeater({0})...\n", i + 1));

                List<string> ilstDevNo = new List<string>();
                bool bret = driverByRF.FindRepeater(out ilstDevNo, ResponseTime) > 0;
                // ret latches, so a single round that finds at least one device makes the whole
                // call succeed.
                ret = bret || ret;
                if (bret && ilstDevNo.Count > 0)
                {
                    foreach (string devNo in ilstDevNo)
                    {
                        if (!lstDevNo.Contains(devNo))
                            lstDevNo.Add(devNo);
                    }
                }
            }
            dlRecData(string.Format("End of Find Repeater.\n"));
            return ret;
        }

        /// <summary>
        /// Forces HDLC mode and replaces _HdlcProtocolLayer with one built from proHdlc over the
        /// existing driverByRF, which Connect must already have created. Later SendRecvData calls
        /// then use these settings as well.
        /// </summary>
        private void InitCosemProvider_DiscoverMeterByRepeater(ProtocolParameterHDLC proHdlc)
        {
            this.driverByConnType = EN_DriverByConnType.ConnByHDLC;

            this._HdlcProtocolLayer = new Layer.ProtocolLayer.MelsazoHDLCProcotol(driverByRF);
            this._HdlcProtocolLayer.UseIEC = proHdlc.UseIEC;
            this._HdlcProtocolLayer.ClientMacAddress = proHdlc.ClientMacAddress;
            this._HdlcProtocolLayer.ServerAddressSize = proHdlc.ServerAddressSize;
            this._HdlcProtocolLayer.ServerUpperMACAddressValue = proHdlc.ServerUpperMACAddressValue;
            this._HdlcProtocolLayer.ServerLowerMACAddressValue = proHdlc.ServerLowerMACAddressValue;
            this._HdlcProtocolLayer.ReTryTime = proHdlc.ReTryTime;
            this._HdlcProtocolLayer.DlRecData = this.dlRecData;
            this._HdlcProtocolLayer.DlSentData = this.DlSentData;
            this._HdlcProtocolLayer.DlStateChange = new DLMSStateChange(this.StateChange);
        }

        /// <summary>
        /// Discover Meter By Repeater
        /// </summary>
        public bool SendRecvData_DiscoverMeterByRepeater(ProtocolParameterHDLC proHdlc, out List<string> lstDevNo,
            int ResponseTime = 6000, int retryTimes = 6, byte InPduOfResponseProbability = 100, UInt16 InPduOfAllowedTimeSlots = 20)
        {
            // Sends the discover request retryTimes times and merges the MAC addresses returned,
            // as hex strings without duplicates. It returns true if any round succeeded.
            lstDevNo = new List<string>();
            InitCosemProvider_DiscoverMeterByRepeater(proHdlc);
            bool ret = false;
            dlRecData(string.Format("Start Discover Meter(Response Timeout Per Times={0}, Retry Times={1})......\n", ResponseTime, retryTimes));
            for (int i = 0; i < retryTimes; i++)
            {
                dlRecData(string.Format("Discover Meter({0})...\n", i + 1));

                List<byte[]> lButMac = new List<byte[]>();
                byte[] lbtNextMac;

                // The six-byte request holds 0x1D, the response probability, the allowed time
                // slots as two big-endian bytes, and two zero bytes. For example, 20 slots give 00
                // 14 and 300 give 01 2C.
                lbtNextMac = new byte[6];
                lbtNextMac[0] = 0x1D;
                lbtNextMac[1] = InPduOfResponseProbability;
                lbtNextMac[2] = (byte)(InPduOfAllowedTimeSlots / 0x100);
                lbtNextMac[3] = (byte)(InPduOfAllowedTimeSlots % 0x100);
                lbtNextMac[4] = 0x00;
                lbtNextMac[5] = 0x00;

                bool bret = _HdlcProtocolLayer.DL_DATA_DiscoverMeter(lbtNextMac, out lButMac, ResponseTime);
                ret = bret || ret;
                if (bret && lButMac.Count > 0)
                {
                    foreach (byte[] lMac in lButMac)
                    {
                        string devNo = UsefulFunction.ByteArrayToOctetString(lMac);
                        if (!lstDevNo.Contains(devNo))
                            lstDevNo.Add(devNo);
                    }
                }
            }
            dlRecData(string.Format("End of Find Repeater.\n"));
            return ret;
        }

        /// <summary>
        /// UnRegister Meter By Repeater
        /// </summary>
        public bool SendRecvData_UnRegisterMeterByRepeater(ProtocolParameterHDLC proHdlc, int IntervalTime = 1000, int retryTimes = 3)
        {
            // Sends the unregister request retryTimes times and sleeps IntervalTime milliseconds
            // after each send, including the last. The outcome of each send is not read, and true
            // is always returned.
            InitCosemProvider_DiscoverMeterByRepeater(proHdlc);
            dlRecData(string.Format("UnRegister Meter-HDLC (Interval Time Per Times={0}, Retry Times={1})......\n", IntervalTime, retryTimes));
            for (int i = 0; i < retryTimes; i++)
            {
                dlRecData(string.Format("UnRegister Meter-HDLC ({0})...\n", i + 1));

                _HdlcProtocolLayer.DL_DATA_UnRegisterMeterByRepeater();
                System.Threading.Thread.Sleep(IntervalTime);
            }
            dlRecData(string.Format("End of UnRegister Meter-HDLC.\n"));
            return true;
        }

        //供上位机调用 DRIVERBY通讯
        public int SendRecvData(IntPtr outDlmsData, int outLength, ref IntPtr inDlmsData, ref int inDlmsLength)
        {
            // Bridge for unmanaged callers. It copies outLength bytes from outDlmsData and runs
            // the managed SendRecvData. On success it copies the reply into a new AllocHGlobal
            // block, which the caller owns and must release with Marshal.FreeHGlobal. It returns 0
            // whether or not the exchange succeeded, and -2 on any exception.
            try
            {
                //1.拷贝发送数据
                byte[] outbuf = new byte[outLength];
                System.Runtime.InteropServices.Marshal.Copy(outDlmsData, outbuf, 0, outLength);
                byte[] inbuf = null;
                inDlmsData = new IntPtr();
                inDlmsLength = 0;

                bool ret = this.SendRecvData(outbuf, out inbuf);
                // The length is set even when the exchange failed, so callers must test the
                // pointer, which stays IntPtr.Zero on failure. If no reply buffer came back at
                // all, reading its length throws and the method returns -2.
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
    }
}

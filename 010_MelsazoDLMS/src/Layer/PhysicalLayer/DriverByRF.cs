/*
 * Implements the physical layer over a serial RF link to either a concentrator (IsDcu true) or a
 * meter. Each payload is wrapped in a DrvFrame addressed with DcuAddress and EndAddress and sent
 * in a blocking write-then-read exchange. PH_CONNECT opens the port and then shakes hands: for a
 * concentrator it walks RF channels with SetMeterRF and HandDcu and then pushes SF, BW, TH and TL;
 * for a meter it queries channel use with HandMeter and selects a free channel. PH_DATA then
 * carries application data, with the CommType and Command1 bytes chosen by IsDcu and CommandFirst,
 * and PH_ABORT ends the link by closing the port.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
	/// <summary>
	/// 物理层串口射频集中器650/850表
	/// </summary>
	public class DriverByRF : IPhyLayerProvider
	{
		public KfSerialPort _SerialPort;//串口
		public string DcuAddress;//DCU逻辑地址
		public string EndAddress;//集抄终端逻辑地址
 		public byte CommType;//通信控制域
		/// <summary>
		/// Command byte for meter-mode PH_DATA frames; 0 selects the default 0x17.
		/// </summary>
		public byte CommandFirst;//应用层第一条命令
 		public bool IsDcu;//通讯对象
		/// <summary>
		/// Set true only after a successful concentrator connect; PH_ABORT clears it, and so do
		/// PH_DATA and FindRepeater when they get no reply.
		/// </summary>
		public bool _IsDcuHighSpeed;
        /// <summary>
        /// Milliseconds applied to the port's TimeOut only while PH_CONNECT runs its handshake.
        /// </summary>
        public int DriverTimeOut = 5000;//抄读命令超时时间
		/// <summary>
		/// SF, BW, TH and TL are sent in this order as the four-byte payload of SetDcuRFParam.
		/// </summary>
		public byte SF = 7;//扩频因子
		public byte BW = 7;//带宽系数
		public byte TH = 6;//传输速率提速阈值
		public byte TL = 3;//传输速率降速阈值

		/// <summary>
		/// SetMeterRF sends this as the bytes of its hex text: the default 433190000 is 0x19D1F470,
		/// giving 0x19, 0xD1, 0xF4, 0x70.
		/// </summary>
		public uint Frequency = 433190000;//抄读终端频点默认433190000


        #region
		/// <summary>
		/// 对象构造
		/// </summary>
		public DriverByRF()
            :base()
        {
            _SerialPort = new KfSerialPort();
        }
        #endregion

		#region
		/// <summary>
		/// 数据发送接收函数
		/// </summary>
		/// <param name="inData">传入数据</param>
		/// <param name="outData">收到数据</param>
		/// <returns>收到的数据长度</returns>
		private int SendAndRevc(byte[] inData, out byte[] outData)
		{
			// One exchange is a full write followed by a single Read of at most 4096 bytes, and
			// only what that one Read returns is used as the reply.
			OnSendData(inData, inData.Length);
			_SerialPort.Write(inData, 0, inData.Length);
 			byte[] bRevcBuffer = new byte[4096];
			int count = _SerialPort.Read(bRevcBuffer, 0, 4096);
			if (count > 0)
			{
 				outData = new byte[count];
				Array.Copy(bRevcBuffer, outData, count);
				OnRecvData(outData, count);
                //增加对RF信号强度解析
                if (count >= 30)
                {
                    if (outData[9] == 0x12 || outData[9] == 0x21)
                    {
                        int nPos = count - 9;
                        byte[] byRssi = new byte[4];
                        Array.Copy(outData, nPos, byRssi, 0, 4);
                        string strRssi = UsefulFunction.ByteArrayToOctetStringSpace(byRssi);
                        // RSSI is raw*2-130 and SNR is the byte read as signed, e.g. bytes 28 F6
                        // give RSSI 40*2-130 = -50 and SNR -10.
                        int nUpperRssi = byRssi[0] * 2 - 130;
                        int nUpperSnr = (sbyte)byRssi[1];
                        int nDownRssi = byRssi[2] * 2 - 130;
                        int nDownSnr = (sbyte)byRssi[3];
                        // The decoded values are only logged, and only when both SNRs lie in
                        // [-12,12]; otherwise just the raw bytes are logged.
                        if ((nUpperSnr >= -12) && (nUpperSnr <= 12) && (nDownSnr >= -12) && (nDownSnr <= 12))
                        {
                            dlRecData(string.Format("RF Signal Strength:[{4}] Upper RSSI = {0}, Upper SNR = {1}, Down RSSI = {2}, Down SNR = {3} \n", nUpperRssi, nUpperSnr, nDownRssi, nDownSnr, strRssi));
                        }
                        else
                        {
                            dlRecData(string.Format("RF Signal Strength:[{0}] SNR out of range [-12,12] \n",strRssi));
                        }
                    }
                }
                // The count is the raw byte length of the whole reply, not the frame payload
                // length.
                return count;
			}
 			outData = new byte[0];
			return 0;
		}
        //增加了超时参数
        private int SendAndRevc(byte[] inData, out System.Collections.Generic.List<byte[]> outData,int ResponseTime=30*1000)
        {
 
            // After one write, this overload keeps reading until ResponseTime milliseconds have
            // passed and keeps every non-empty Read as a separate chunk. It therefore always takes
            // at least ResponseTime, even when replies arrive early, and returns the number of
            // chunks rather than a byte count.
            OnSendData(inData, inData.Length);
            _SerialPort.Write(inData, 0, inData.Length);
 

            DateTime dtStart = DateTime.Now;//开始时间
            double nSpan = 0;
            outData = new System.Collections.Generic.List<byte[]>();
 

            while (nSpan < ResponseTime)
            {
                byte[] bRevcBuffer = new byte[4096];
                //固有超时码未修改,返回数据也是单个
                int count = _SerialPort.Read(bRevcBuffer, 0, 4096);
                if (count > 0)
                {
                    byte[] byTmp = new byte[count];
                    Array.Copy(bRevcBuffer, byTmp, count);
                    OnRecvData(byTmp, count);
                    outData.Add(byTmp);
                }
                // Each pass can also block for the port's own read timeout, so the total time can
                // exceed ResponseTime by up to one such timeout.
                System.Threading.Thread.Sleep(10);
                nSpan = DateTime.Now.Subtract(dtStart).TotalMilliseconds;
            }
 
            return outData.Count;
        }
		#endregion

		#region

		/// <summary>
		/// 命令交互失败，用于中断链路层
		/// </summary>
		public override void PH_ABORT()
		{
			// The finally block closes the port on every path that enters the try, including all
			// early returns.
			try
			{
				if (!_SerialPort.IsOpen())
				{
					return;
				}
				DrvFrame outFrame = new DrvFrame();
				DrvFrame inFrame = null;
				outFrame.DcuAddr = new DrvAddress(DcuAddress);
				outFrame.EndAddr = new DrvAddress(EndAddress);

				outFrame.Data = new byte[] { 0x5a};
				if (IsDcu)
				{
					// With an all-F end address a concentrator is sent nothing, but the port is
					// still closed.
					if (EndAddress.Equals("FFFFFFFFFFFFFFFF")) //零户不通知退出
					{
						return;
					}
					// The concentrator exit frame is payload 0x5A with Command1 0x1F and CommType
					// 0x21; the high-speed flag is cleared before any reply is known.
					outFrame.Command1 = 0x1F;
					outFrame.CommType = 0x21;
                    _IsDcuHighSpeed = false;
				}
				else
				{
					// Meter mode sets its codes but returns before sending, so for a meter
					// PH_ABORT only closes the port.
					outFrame.Command1 = 0x08;
					outFrame.CommType = 0x12;
 					return;
				}
 				string strText = "";
				byte[] byOut=outFrame.ToPdu();
				byte[] byIn=null;
				if (_SerialPort !=null&& SendAndRevc(byOut,out byIn) > 0)
				{
					inFrame = DrvFrame.FromPdu(byIn, ref strText);
					if (inFrame == null)
					{
						return ;
					}
					if(inFrame.CommType!=0x12|| inFrame.CommType != 0x21)
					{
						return ;
					}
					if (inFrame.Length == 1)
					{
 						byte byResult = inFrame.Data[0];
 					}
					return ;
				}
                return;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				SerialPortClose();
			}
		}

		/// <summary>
		/// 串口关闭
		/// </summary>
		private void SerialPortClose()
		{
			// Logs a timestamped hint only if the port was open, then always calls Close; any
			// exception from either step is swallowed.
			try
			{
                if (_SerialPort.IsOpen())
                {
                    dlRecData("Hint:" + DateTime.Now.ToString("HH:mm:ss.fff]")+ _SerialPort.PortName + " Port Closed\n");
                }
  				_SerialPort.Close();
 			}
			catch
			{ ;} 
		}
		/// <summary>
		/// 清理无响应终端数据
		/// </summary>
		public override void PH_CLEAR()
		{

		}

		/// <summary>
		/// 原样转发
		/// </summary>
		/// <param name="inData">传入数据</param>
		/// <param name="outData">收到数据</param>
		/// <param name="ControlWord1"></param>
		/// <param name="ControlWord2"></param>
		/// <returns></returns>
		public bool DriverByTransfer(byte[] inData, out byte[] outData,byte ControlWord1=0x22,byte ControlWord2=0x45)
		{
			// Wraps a copy of inData unchanged in one frame with the caller's CommType and
			// Command1 (defaults 0x22 and 0x45). It accepts only a reply with CommType 0x22, and
			// outData stays null on any failure.
			outData = null;
			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
  			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);
			int nLen = inData.Length;
 			byte[] byTmp = new byte[nLen];
			Array.Copy(inData, byTmp, nLen);
			outFrame.Data = byTmp;
			outFrame.CommType = ControlWord1;
			outFrame.Command1 = ControlWord2;
			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;

			if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			{
				string strHexIn = UsefulFunction.ByteArrayToOctetString(byOut);//测试专用
				string strHexOut = UsefulFunction.ByteArrayToOctetString(byIn);
				inFrame = DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
					return false;
				}
				if (inFrame.CommType != 0x22)
				{
					return false;
				}
				nLen = inFrame.Length;
				outData = new byte[nLen];
				Array.Copy(inFrame.Data, 0, outData, 0, nLen);
 				return true;
			}
 			return false;
		}
        /// <summary>
        /// 应用层数据交互函数
        /// </summary>
        /// <param name="inData">传入数据</param>
        /// <param name="outData">收到数据</param>
        /// <returns>收到数据长度</returns>
        public override int PH_DATA(byte[] inData, out byte[] outData)
		{
 			// outData stays null and 0 is returned whenever nothing usable comes back, so callers
 			// must check the return value before using outData.
 			outData = null;
 			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
			byte[] byTmp = null;
			int nLen = inData.Length;
 			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);

			byTmp = new byte[nLen];
			Array.Copy(inData, byTmp, nLen);
 			outFrame.Data = byTmp;

			// Concentrator data frames use Command1 0x1E with CommType 0x21; meter frames use
			// CommandFirst, or 0x17 when it is 0, with CommType 0x12.
			if (IsDcu)
			{
                outFrame.Command1 = 0x1E;
				outFrame.CommType = 0x21;
			}
			else
			{
                if (CommandFirst == 0)
                {
                    outFrame.Command1 = 0x17;
                }
				else
				{
					outFrame.Command1 = CommandFirst;
                }
				outFrame.CommType = 0x12;
			}
			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;
			if (_SerialPort != null)
			{
				if (SendAndRevc(byOut,out byIn) > 0)
				{
					string strHexIn=UsefulFunction.ByteArrayToOctetString(byOut);//测试专用
					string strHexOut = UsefulFunction.ByteArrayToOctetString(byIn);
					inFrame = DrvFrame.FromPdu(byIn, ref strText);
					if (inFrame == null)
					{
						return 0;
					}
                    // Either control value is accepted in the reply, whichever one was sent.
                    if (inFrame.CommType != 0x12 && inFrame.CommType != 0x21)
                    {
                        return 0;
                    }
                    nLen = inFrame.Length;
					outData = new byte[nLen];
					Array.Copy(inFrame.Data, 0, outData, 0, nLen);
 					return nLen;
				}
				else
				{
					// An empty reply in high-speed mode only clears the flag; nothing is retried
					// here.
					if (_IsDcuHighSpeed) //有可能是因为集中器提速掉线 导致收不到数据
					{
						_IsDcuHighSpeed = false;
 					}
				}
			}
            return 0;
             
		}
        /// <summary>
        /// 抄读射频信道上的所有中继集中器
        /// </summary>
        /// <param name="lstOutData">返回数据</param>
        /// <param name="ResponseTime">数据响应超时</param>
        /// <returns>集中器数量</returns>
        public int FindRepeater(out System.Collections.Generic.List<string> lstOutData,int ResponseTime=30000)
        {
 
            // Sends Command1 0x19 with CommType 0x12 and no payload, then gathers every reply for
            // ResponseTime milliseconds through the multi-read SendAndRevc.
            lstOutData = null;
            DrvFrame outFrame = new DrvFrame();
            DrvFrame inFrame = null;
            outFrame.DcuAddr = new DrvAddress(DcuAddress);
            outFrame.EndAddr = new DrvAddress(EndAddress);
            outFrame.Data = null;

  
            {
                outFrame.Command1 = 0x19;
                outFrame.CommType = 0x12;
            }
            string strText = "";
            byte[] byOut = outFrame.ToPdu();
            System.Collections.Generic.List<byte[]> lstIn = null;
            if (_SerialPort != null)
            {
                if (SendAndRevc(byOut, out lstIn,ResponseTime) > 0)
                {
                    lstOutData = new System.Collections.Generic.List<string>();
                    foreach (var byIn in lstIn)
                    {
                        inFrame = DrvFrame.FromPdu(byIn, ref strText);
                        if (inFrame != null)
                        {
                            if (inFrame.CommType == 0x12 || inFrame.CommType == 0x21)
                            {
                                int nLen = inFrame.Length;
                                byte[] byData = new byte[nLen];
                                Array.Copy(inFrame.Data, 0, byData, 0, nLen);
                                // A usable answer has more than 4 payload bytes and starts with
                                // 0x55. Substring(8) drops the first 8 hex characters and the rest
                                // is parsed as one hex number, stored in decimal; e.g. with two
                                // characters per byte, 55 00 00 00 00 00 01 02 gives "00000102"
                                // and then "258". More than 16 remaining hex digits make
                                // Convert.ToUInt64 throw OverflowException.
                                if ((nLen > 4) && (byData[0] == 0x55))//应答帧标志
                                {
                                    string strZone = Convert.ToUInt64(UsefulFunction.ByteArrayToOctetString(byData).Substring(8), 16).ToString();
                                    lstOutData.Add(strZone);
                                }
                            }
                        }
                    }
                    // This count can be 0 even when chunks arrived; lstOutData stays null only
                    // when nothing was received.
                    return lstOutData.Count;
                }
                else
                {
                    if (_IsDcuHighSpeed) //有可能是因为集中器提速掉线 导致收不到数据
                    {
                        _IsDcuHighSpeed = false;
                    }
                }
            }
            return 0;
        }
		#endregion
 		#region IPhyLayerProvider 成员
		public override int PH_READ(out byte[] data, int offset, int len)
		{
            // Waits 50 ms before a single Read, parses the bytes as one frame and returns only its
            // payload length, without checking CommType; data stays empty on failure.
            data = new byte[0];
            System.Threading.Thread.Sleep(50);
            byte[] bRevcBuffer = new byte[4096];
			// The read writes at offset into a fixed 4096-byte buffer, so offset + len must not
			// exceed 4096; the copy starts at that same offset.
			int count=_SerialPort.Read(bRevcBuffer, offset, len);
			if (count>0)
			{
 				byte[] revcData = new byte[count];
 				Array.Copy(bRevcBuffer, offset, revcData, 0, count);
				OnRecvData(revcData,count);

				string strText = "";
				DrvFrame inFrame = DrvFrame.FromPdu(revcData, ref strText);
				if (inFrame == null)
				{
					return 0;
				}
				int nLen = inFrame.Length;
 				data = new byte[nLen];
				Array.Copy(inFrame.Data, 0, data, 0, nLen);

 				return nLen;
 			}
 			return 0;
		}

		public override void PH_WRITE(byte[] data, int offset, int len)
		{
			// Sends len bytes from offset as a meter data frame (Command1 0x17, CommType 0x12); no
			// reply is read here, and nothing is sent when the port object is null.
			DrvFrame outFrame = new DrvFrame();
			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);
			outFrame.Data=new byte[len];
			Array.Copy(data, offset, outFrame.Data, 0, len);
			outFrame.Command1 = 0x17;
			outFrame.CommType = 0x12;
			byte[] byOut=outFrame.ToPdu();
			if (_SerialPort != null)
			{
 				OnSendData(byOut,byOut.Length);
				_SerialPort.Write(byOut, 0, byOut.Length);
			}
			else
			{
				return;
			}
 		}
		#endregion
 		#region
		protected override void Dispose(bool disposing)
		{
			// The serial port is disposed only on an explicit Dispose (disposing true); the
			// disposed flag makes repeated calls do nothing.
			if (!this.disposed)
			{   
                if (disposing)
                {
                    if (_SerialPort != null)
                    {
                        _SerialPort.Dispose();
                    }
                }     
				this.disposed = true;
			}
		}

		#endregion
 
        /// <summary>
        /// Static, so every instance shares it; HandDcu stores the channel on which any reply
        /// arrived.
        /// </summary>
        private static int LastChannel = 0;//上次抄表成功的信道
        /// <summary>
        /// Channel that PreHandDcu tries first; it advances only after a failed attempt, so after a
        /// successful connect it holds the working channel.
        /// </summary>
        public int DefaltChannel;//初始信道

        /// <summary>
        /// 先用默认信道发抄读645心跳命令，如通讯失败，遍历所有信道抄读
        /// </summary>
        /// <returns></returns>
		private bool PreHandDcu()
		{
			// Makes up to five attempts, each on the next channel, wrapping 0 to 4; e.g. starting
			// at 3 it tries 3, 4, 0, 1, 2. HandDcu runs only if SetMeterRF accepts the channel,
			// and it runs a second time only when the first try got a reply that was not the
			// success answer.
			Rf_Channel_Tpye rf_Channel=new Rf_Channel_Tpye(0x01,0x07);
			rf_Channel.FixFre = true;
			for (int i = 0; i < 5; i++)//有可能心跳失败
			{  
 				rf_Channel.UseNo =(byte) DefaltChannel;
				if (SetMeterRF(rf_Channel.ToPdu()))
				{
				    IsRightChannel = false;
				    int nCount = 0;
                    do
                    {
                        if (HandDcu())
                        {
                            return true;
                        }
                        nCount++;
                    } while (IsRightChannel && nCount < 2);
 				}
 
				if (DefaltChannel >= 4)
				{
					DefaltChannel = 0;
				}
				else
				{
					DefaltChannel++;
                }
 			}

			return false;
        }

        /// <summary>
        /// HandDcu sets this whenever any bytes come back, even when the frame is rejected;
        /// PreHandDcu clears it before each channel to decide whether a second handshake is tried.
        /// </summary>
        public bool IsRightChannel = false;
		// 电能表或集中器握手
		private bool HandDcu()
		{
			 // Sends payload 0x5A with Command1 0x1C and CommType 0x21; success needs a reply with
			 // CommType 0x12 and a single payload byte of 0.
			 DrvFrame outFrame = new DrvFrame();
  			 DrvFrame inFrame = null;
			 outFrame.DcuAddr = new DrvAddress(DcuAddress);
			 outFrame.EndAddr = new DrvAddress(EndAddress);

             outFrame.Data = new byte[] { 0x5a };

 
            {
                outFrame.Command1 = 0x1C;
                outFrame.CommType = 0x21;
            }

			 string strText = "";
			 byte[] byOut = outFrame.ToPdu();
			 byte[] byIn = null;
			 if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			 {
                LastChannel = DefaltChannel;//信道抄读正常
                IsRightChannel = true;
				inFrame =DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
 					return false;
				}
				if (inFrame.CommType != 0x12)
				{
					return false;
				}
				if (inFrame.Length==1 && inFrame.Data[0]==0)
				{
					return true;
				}
			 }
			 return false;
			 
		}

		// 集中器设置扩频、带宽提速降速阈值
		private bool SetDcuRFParam()
		{
			// Uses Command1 0x1D with CommType 0x21; any reply with CommType 0x12 and a four-byte
			// payload counts as success, without comparing it to the values sent.
			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);
			outFrame.Data = new byte[] {SF,BW,TH,TL};
			outFrame.Command1 = 0x1D;
			outFrame.CommType = 0x21;

			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;
			if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			{
				inFrame = DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
					return false;
				}
				if (inFrame.CommType != 0x12)
				{
					return false;
				}
				if (inFrame.Length == 4 )
				{
					return true;
				}
			}
			return false;
		}

        #region

		/// <summary>
		/// 以软件包方式连接集中器/表
		/// </summary>
		/// <returns></returns>
		public override bool PH_CONNECT()
		{
            // Only a failed open raises Disconnected; a handshake failure closes the port and
            // returns false without a state change.
            if (Open() == false)
            {
               if (this.dlStateChange != null)
				{
					this.dlStateChange(StateType.Disconnected);
				}
				return false;
            }
            // The handshake reads with DriverTimeOut, and the saved timeout is put back only on
            // the success path.
            int nTimeout = _SerialPort.TimeOut;
            _SerialPort.TimeOut = DriverTimeOut;
            if (IsDcu)
            {
                if(!PreHandDcu())
                {
                    SerialPortClose();//关闭串口
                    return false;
                }
                if (SetDcuRFParam() == false)
				{
					SerialPortClose();//关闭串口
					return false;
				}
				// Set only after both concentrator steps succeed.
				_IsDcuHighSpeed = true;
            }
            else
			{
				if (!HandMeter())//洗中继电表终端
				{
 		            SerialPortClose();//关闭串口
					return false;
				}
			}

            _SerialPort.TimeOut = nTimeout;
            if (this.dlStateChange != null)
			{
				this.dlStateChange(StateType.Connected);
			}
 
			return true;
		}

 
		/// <summary>
		/// 打开物理连接口
		/// </summary>
		/// <returns></returns>
		private bool Open()
		{
 			// Success is judged by IsOpen after Open; a successful open is logged with a time
 			// stamp and the port name.
 			_SerialPort.Open();
			if (_SerialPort.IsOpen() == false)
			{
 				return false;
			}       
			dlRecData("Hint:" + DateTime.Now.ToString("HH:mm:ss.fff]") + _SerialPort.PortName + " Port Opened\n");

			return true;
        }

		//修改电能表/集中器650无线频点为433.19Mhz
		private bool SetMeterRF(byte[] data)
		{
			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);

			// The payload is 01 07, then the four frequency bytes, then the first two bytes of
			// data, so data needs at least two bytes. Only a reply with CommType 0x22 and a single
			// payload byte of 0 counts as success.
			byte[] byTmp=UsefulFunction.OctetStringToByteArray(Frequency.ToString("X4"));
			outFrame.Data = new byte[] { 0x01, 0x07, byTmp[0],byTmp[1], byTmp[2], byTmp[3],data[0],data[1] };
			outFrame.Command1 = 0x42;//提前选择433信道功能
			outFrame.CommType = 0x22;

			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;
			if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			{
				inFrame = DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
					return false;
				}
				if (inFrame.CommType != 0x22)
				{
					return false;
				}
				if (inFrame.Length == 1 && inFrame.Data[0] == 0)
				{
					return true;
				}
			}
			return false;
		}

		//DCU在电力线中 设置英众或国网的信道频点
		private bool HandMeter1()
		{
			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);
			// Same request as SetMeterRF with fixed bytes: 19 D1 F4 70 equals the default
			// Frequency 433190000, followed by the fixed pair 08 20.
			outFrame.Data = new byte[] { 0x01, 0x07,0x19,0xD1,0xF4,0x70,0x08,0x20};
			outFrame.Command1 = 0x42;//提前选择433信道功能
			outFrame.CommType = 0x22;
			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;
			if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			{
				inFrame = DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
					return false;
				}
				if (inFrame.CommType != 0x22)
				{
					return false;
				}
				if (inFrame.Length == 1 && inFrame.Data[0] == 0)
				{
					return true;
				}
			}
			return false;
		}

		//抄读电能表/集中器中继BUS+1口650MHz状态
		private bool HandMeter()
		{
			DrvFrame outFrame = new DrvFrame();
			DrvFrame inFrame = null;
			outFrame.DcuAddr = new DrvAddress(DcuAddress);
			outFrame.EndAddr = new DrvAddress(EndAddress);
			// Queries with Command1 0x41 and payload 01 07; the reply must carry exactly six
			// payload bytes, and bytes 4 and 5 build an Rf_Channel_Tpye.
			outFrame.Data = new byte[]{0x01,0x07};
			outFrame.Command1 = 0x41; //查询650MHz信道连接状态
			outFrame.CommType = 0x22;

			string strText = "";
			byte[] byOut = outFrame.ToPdu();
			byte[] byIn = null;
			if (_SerialPort != null && SendAndRevc(byOut, out byIn) > 0)
			{
				inFrame = DrvFrame.FromPdu(byIn, ref strText);
				if (inFrame == null)
				{
					return false;
				}
				if (inFrame.CommType != 0x22)
				{
					return false;
				}
				if(inFrame.Length !=6)
				{
					return false;
				}
				byte SNR = inFrame.Data[4];
				byte UseFlag = inFrame.Data[5];
				Rf_Channel_Tpye rf_Channel=new Rf_Channel_Tpye(SNR,UseFlag);
				rf_Channel.FixFre = true;
				// Picks the lowest channel from 0 to 4 whose Use flag is false and sets it with
				// SetMeterRF; if all five flags are true the connect fails.
				if (!rf_Channel.Use0)
				{
					rf_Channel.UseNo = 0;
					return SetMeterRF(rf_Channel.ToPdu());//设置到频点
				}
				else if (!rf_Channel.Use1)
				{
					rf_Channel.UseNo = 1;
					return SetMeterRF(rf_Channel.ToPdu());
				}
				else if (!rf_Channel.Use2)
				{
					rf_Channel.UseNo = 2;
					return SetMeterRF(rf_Channel.ToPdu());
				}
				else if (!rf_Channel.Use3)
				{
					rf_Channel.UseNo = 3;
					return SetMeterRF(rf_Channel.ToPdu());
				}
				else if (!rf_Channel.Use4)
				{
					rf_Channel.UseNo = 4;
					return SetMeterRF(rf_Channel.ToPdu());
				}
				else
				{
					return false;
				}		
			}
			return false;
		}

		#endregion

    }
}

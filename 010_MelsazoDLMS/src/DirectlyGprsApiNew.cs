/*
 * Carries raw byte frames between this process and one remote endpoint over UDP or TCP. The
 * constructor picks the transport once, from the address family of the resolved remote address and
 * the two UDP flags: with the defaults, IPv6 uses UDP and IPv4 uses TCP. Callers construct the
 * object, call ConnectServer (which does nothing for UDP), then alternate SendData with one of the
 * receive methods, and end with DisConnectServer. Every receive goes through RecvData, which picks
 * UdpRecvData or TcpRecvData and then pauses for a delay read from config.ini. The RecvDataWrap
 * overloads join several reads into one frame, using the length in bytes 6 and 7. The TCP stream
 * also serves as a lock shared by sending and receiving, and a UDP receive overwrites the stored
 * remote endpoint.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Melsazo;
using System.Diagnostics;

namespace Melsazo.DLMS
{
    public class DirectlyGprsApiNew
    {
        /// <summary>
        /// Callback invoked with StateType.Disconnected whenever DisConnectServer runs, including
        /// when a failed TCP send or receive triggers it; it stays null unless a caller assigns
        /// DlStateChange, and each invocation checks for null first.
        /// </summary>
        protected DLMSStateChange dlStateChange;
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        /// <summary>
        /// Used only when the UDP transport is chosen; with a fixed local port, SendData may
        /// replace it with a newly bound instance when bActive is false.
        /// </summary>
        private UdpClientSelf udpClient;
        /// <summary>
        /// Used only for the TCP transport; InitTcpClient replaces it after a failed connect
        /// attempt.
        /// </summary>
        private TcpClient tcpClient;
        /// <summary>
        /// Set by ConnectServer on a successful TCP connect, and null before that and for UDP;
        /// SendData and TcpRecvData lock on it, so a send and a receive from different threads
        /// cannot interleave on the stream.
        /// </summary>
        public NetworkStream stream;
        /// <summary>
        /// Built in the constructor from the parsed or resolved address; UdpRecvData passes it by
        /// reference to Receive, which overwrites it with each datagram's sender, so later UDP
        /// sends go to whoever answered last.
        /// </summary>
        private IPEndPoint RemoteIpEndPoint;
        /// <summary>
        /// Wildcard address of the remote's family plus LocalPort; sockets are bound to it only
        /// when LocalPort is nonzero.
        /// </summary>
        private IPEndPoint LocalIpEndPoint;
        private bool isIPv4UDP = false;//IPV4时是否使用UDP
        private bool isIPv6UDP = true;
        /// <summary>
        /// Set from the resolved remote address; together with isIPv4UDP and isIPv6UDP it selects
        /// the transport through the same condition repeated in each method, so all copies of that
        /// condition must stay identical.
        /// </summary>
        private bool isIPv6;
        /// <summary>
        /// Zero lets the operating system pick the local port; any other value binds the sockets
        /// created here to that port.
        /// </summary>
        public int LocalPort = 0;


        /// <summary>
        ///  不用空构造函数,DirectlyGprsApi类必须调用带参构造函数
        ///  构造函数，采用IP设置远程服务器，采用UDP协议
        /// </summary>
        /// <param name="ipAddress"> 需要对端服务器IP，IPV4或IPV6格式，需要用户配置 </param>
        /// <param name="portNumber"> 需要对端服务器IP，端口号，需要用户配置 </param>
        /// <param name="type"> 协议类型，只允许0，其他值不支持 </param>
        public DirectlyGprsApiNew(string ipAddress, int portNumber, int type, int _localPort = 0, bool _isIPv4UDP = false, bool _isIPv6UDP = true)
        {
            // A nonzero type is rejected before any socket is created.
            if (type != 0)
                throw new NotSupportedException();
            try
            {
                LocalPort = _localPort;
                isIPv4UDP = _isIPv4UDP;
                isIPv6UDP = _isIPv6UDP;

                IPAddress remoteIp = null;
                try
                {//IPV6 OR IPV4
                    // A literal IPv4 or IPv6 address parses directly; anything else, such as a
                    // host name, throws and falls through to DNS resolution.
                    remoteIp = IPAddress.Parse(ipAddress);
                }
                catch
                {//domain
                    try
                    {
                        IPHostEntry curDomainHost = Dns.GetHostEntry(ipAddress);
                        // Only the first resolved address is used, and its family decides IPv4
                        // versus IPv6 for the whole object.
                        remoteIp = curDomainHost.AddressList[0];//IPV6 or IPV4
                    }
                    catch(Exception ex)
                    {
                        UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew:" + ex.ToString());
                        throw ex;
                    }
                }
                this.RemoteIpEndPoint = new IPEndPoint(remoteIp, portNumber);
                if (this.RemoteIpEndPoint.AddressFamily == AddressFamily.InterNetworkV6)
                    isIPv6 = true;
                else
                    isIPv6 = false;
                this.LocalIpEndPoint = new IPEndPoint(isIPv6 ? IPAddress.IPv6Any : IPAddress.Any, LocalPort);
                AddressFamily sockType = isIPv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork;

                // With the defaults an IPv6 remote gets UDP and an IPv4 remote gets TCP; passing
                // _isIPv4UDP as true moves IPv4 to UDP as well, and _isIPv6UDP as false moves IPv6
                // to TCP.
                if (isIPv6UDP == true && isIPv6 == true
                    || isIPv4UDP == true && isIPv6 == false
                    )
                {
                    if (udpClient != null)
                    {
                        udpClient.Close();
                    }
                    if (LocalPort == 0)
                        udpClient = new UdpClientSelf(sockType);
                    else
                        udpClient = new UdpClientSelf(LocalIpEndPoint);
                }
                else
                {
                    // TcpClient(AddressFamily) leaves the socket unbound until Connect, while
                    // TcpClient(IPEndPoint) binds to LocalIpEndPoint at once and fails if that
                    // port is already in use.
                    if (LocalPort == 0)
                        tcpClient = new TcpClient(sockType);
                    else
                        tcpClient = new TcpClient(LocalIpEndPoint);

                    // TcpRecvData sets the stream's ReadTimeout on every call, which replaces this
                    // 60000 ms value once reading starts.
                    tcpClient.ReceiveTimeout = 60000;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a resolution error already logged above, is logged again
                // here; any socket created so far is closed, and the exception is rethrown to the
                // caller.
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew:" + ex.ToString());

                if (udpClient != null)
                    udpClient.Close();
                if (tcpClient != null)
                    tcpClient.Close();

                throw ex;
            }
        }
        /// <summary>
        /// Rebuilds tcpClient with the same family and local binding rules as the constructor;
        /// ConnectServer calls it after closing a client whose connect failed, because a closed
        /// TcpClient cannot connect again. Errors here are logged and not rethrown.
        /// </summary>
        private void InitTcpClient()
        {
            try
            {
                this.LocalIpEndPoint = new IPEndPoint(isIPv6 ? IPAddress.IPv6Any : IPAddress.Any, LocalPort);
                if (LocalPort == 0)
                    tcpClient = new TcpClient(isIPv6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
                else
                    tcpClient = new TcpClient(LocalIpEndPoint);

                tcpClient.ReceiveTimeout = 60000;
            }
            catch (Exception ex)
            {
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-InitTcpClient:" + ex.ToString());
                if (tcpClient != null)
                    tcpClient.Close();
            }
        }
        /// <summary>
        /// GPRS或3G连接到服务器
        /// </summary>
        /// <returns></returns>
        public bool ConnectServer()
        {
            // UDP has no connection to set up, so success is reported without touching any socket.
            if (isIPv6UDP == true && isIPv6 == true//UDP绑定IPV6时不能用于连接
                || isIPv4UDP == true && isIPv6 == false
                )
                return true;

            bool result;
            try
            {
                if (LocalPort != 0)
                {
                    // With a fixed local port, two attempts are made: the first failure closes the
                    // stream and client, logs, and rebuilds the client on the same port; the
                    // second failure is rethrown to the outer catch.
                    for (int i = 0; i < 2; ++i)//重试几次
                    {
                        try
                        {
                            tcpClient.Connect(RemoteIpEndPoint);
                            if (tcpClient.Connected)
                            {
                                stream = tcpClient.GetStream();
                                result = true;
                            }
                            else
                                result = false;
                            return result;
                        }
                        catch (Exception ex)
                        {
                            if (i >= 1)
                                throw ex;
                            try
                            {
                                // The old client holds the fixed local port, so it is closed
                                // before InitTcpClient binds a new client to that same port.
                                if (stream != null)
                                    stream.Close();
                                if (tcpClient != null)
                                    tcpClient.Close();
                            }
                            catch { }
                            UsefulFunction.SaveExceptionLog("for (int i = 0; i < 2; i++) i=" + i.ToString() + "\n DirectlyGprsApiNew-ConnectServer:" + ex.ToString());
                            InitTcpClient();
                        }
                    }
                    return false;
                }
                else
                {
                    // Without a fixed port a single attempt is made, and any failure is wrapped
                    // below.
                    tcpClient.Connect(RemoteIpEndPoint);
                    if (tcpClient.Connected)
                    {
                        stream = tcpClient.GetStream();
                        result = true;
                    }
                    else
                        result = false;
                }
            }
            catch (Exception ex)
            {
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-ConnectServer:" + ex.ToString());
                // Callers receive a plain Exception whose message gives the remote address and
                // port, followed by the original message.
                throw new Exception("tcpClient.Connect(" + RemoteIpEndPoint.Address.ToString() + ":"
                    + RemoteIpEndPoint.Port.ToString() + "):" + ex.Message.ToString());
            }
            return result;
        }

        /// <summary>
        /// GPRS或3G断开服务器
        /// </summary>
        /// <returns>如果断开成功返回true,否则返回false</returns>
        public bool DisConnectServer()
        {
            try
            {
                // For UDP only the client is closed; for TCP the stream is closed before the
                // client, with a fixed 1000 ms pause between them, and then a further configured
                // delay follows.
                if (isIPv6UDP == true && isIPv6 == true//UDP绑定IPV6时不能用于连接
                    || isIPv4UDP == true && isIPv6 == false
                    )
                {
                    if (udpClient != null)
                        udpClient.Close();
                    
                }
                else
                {
                    if (stream != null)
                        stream.Close();
                    if (tcpClient != null)
                    {
                        Thread.Sleep(1000);
                        tcpClient.Close();
                    }
                    Melsazo.Inifile ini1 = new Melsazo.Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                    // Read from the [Other] section on every disconnect, defaulting to 1000 ms, so
                    // with the default a TCP disconnect takes at least 2000 ms in total.
                    int tcpDisconnectDelay = ini1.ReadInteger("Other", "TCPDisconnectDelay", 1000);
                    Thread.Sleep(tcpDisconnectDelay);
                }
                // The callback fires on both the success and failure paths, so listeners see
                // Disconnected even when closing threw.
                if (dlStateChange != null)
                    dlStateChange(StateType.Disconnected);
                return true;
            }
            catch (Exception ex)
            {
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-DisConnectServer:" + ex.ToString());
                // On failure both clients are closed whatever the transport, with a 10000 ms pause
                // before the TCP close, and false is returned instead of throwing.
                if (udpClient != null)
                    udpClient.Close();
                if (tcpClient != null)
                {
                    Thread.Sleep(10000);
                    tcpClient.Close();
                }
                if (dlStateChange != null)
                    dlStateChange(StateType.Disconnected);
                return false;
            }

        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="dataBuf">要发送的数据内容</param>
        /// <param name="bufLength">要发送的数据长度</param>
        /// <returns>如果发送成功，返回实际发送的数据长度</returns>
        public int SendData(byte[] dataBuf, int bufLength)
        {
            int sendCount = 0;
            try
            {
                if (isIPv6UDP == true && isIPv6 == true//UDP绑定IPV6时不能用于连接
                    || isIPv4UDP == true && isIPv6 == false
                    )
                {
                    try
                    {
                        // With a fixed local port the client is checked before sending: one whose
                        // bActive is false is closed, disposed and rebound to LocalIpEndPoint, and
                        // a null one is created and checked again on the next pass. Up to five
                        // passes run, 50 ms apart after a failure, and the fifth failure is
                        // rethrown and wrapped below.
                        if (LocalPort != 0)
                        {
                            for (int i = 0; i < 5; ++i)//重试几次
                            {
                                try
                                {

                                    if (udpClient != null)
                                    {
                                        if (udpClient.bActive)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            udpClient.Close();
                                            udpClient.DisposeSelf(true);
                                            udpClient = new UdpClientSelf(LocalIpEndPoint);
                                            break;
                                        }
                                    }
                                    else
                                    { udpClient = new UdpClientSelf(LocalIpEndPoint); }
                                }
                                catch (Exception ex)
                                {
                                    if (i >= 4)
                                        throw ex;
                                    UsefulFunction.SaveExceptionLog("for (int i = 0; i < 5; i++) i=" + i.ToString() + "\n DirectlyGprsApiNew-SendData:" + ex.ToString());
                                    Thread.Sleep(50);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    { throw new Exception("if (udpClient != null) udpClient.Close();\nudpClient = new UdpClient(LocalIpEndPoint);"
                        + "IPv6 Send Error(" + this.RemoteIpEndPoint.Address.ToString() + " : " + this.RemoteIpEndPoint.Port.ToString() + "):\n"+ ex.ToString()); }
                    try
                    {
                        // The count comes from the UDP send itself, and the datagram goes to
                        // RemoteIpEndPoint, which the last UDP receive may have changed.
                        sendCount = udpClient.Send(dataBuf, bufLength, this.RemoteIpEndPoint);
                    }
                    catch (Exception ex)
                    { throw new Exception("return udpClient.Send(dataBuf, bufLength, RemoteIpEndPoint);\nIPv6 Send Error(" + this.RemoteIpEndPoint.Address.ToString() + " : " + this.RemoteIpEndPoint.Port.ToString() + "):\n" + ex.Message.ToString()); }
                }
                else
                {
                    try
                    {
                        lock (stream)
                        {
                            try
                            {
                                // Bytes already waiting are read and discarded, so the next
                                // receive sees only data that arrives after this request; errors
                                // while draining are ignored.
                                while (stream.DataAvailable)
                                {
                                    byte[] byte_1 = new byte[1024];
                                    stream.Read(byte_1, 0, 1024);
                                }
                            }
                            catch (Exception)
                            { }
                            // Write either sends all bufLength bytes or throws, so bufLength is
                            // reported as the count.
                            stream.Write(dataBuf, 0, bufLength);
                            stream.Flush();
                            sendCount=bufLength;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A dropped connection triggers DisConnectServer, which fires the
                        // Disconnected callback, before the error is rethrown.
                        if (!tcpClient.Connected)
                        {
                            DisConnectServer();
                        }
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-SendData:" + ex.ToString());
                throw ex;
            }

            return sendCount;
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="dataBuf">接收数据的存储变量</param>
        /// <param name="bufLength">接收数据的长度</param>
        /// <param name="timeOut">接收命令的超时时间（单位：毫秒）</param>
        /// <returns>如果接收到数据，返回实际接收到数据的长度，没有收到数据返回0</returns>
        public int RecvData(byte[] dataBuf, int bufLength, int timeOut)
        {
            // config.ini is read on every call, so a change to ReceiveDelay under [EthernetParam]
            // applies without restarting; values of 1 or less, including the default, give a 1 ms
            // pause after each receive.
            Melsazo.Inifile ini = new Melsazo.Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
            int receiveDelay = ini.ReadInteger("EthernetParam", "ReceiveDelay", 1);
            if (receiveDelay <= 1)
                receiveDelay = 1;
            if (isIPv6UDP == true && isIPv6 == true//UDP绑定IPV6时不能用于连接
                || isIPv4UDP == true && isIPv6 == false
                )
            {
                // UdpRecvData throws on a timeout, so on this path the pause is skipped and the
                // exception reaches the caller, while TcpRecvData returns 0 instead.
                int result = UdpRecvData(dataBuf, bufLength, timeOut);
                Thread.Sleep(receiveDelay);
                return result;
            }
            else
            {
                int result = TcpRecvData(dataBuf, bufLength, timeOut);
                Thread.Sleep(receiveDelay);
                return result;
            }
        }

        /// <summary>
        /// 接收数据包装方法
        /// 主要用来进行帧重组,适用于远程抄表
        /// </summary>
        /// <param name="dataBuf">接收数据的存储变量</param>
        /// <param name="bufLength">接收数据的长度</param>
        /// <param name="timeOut">接收命令的超时时间（单位：毫秒）</param>
        /// <returns>如果接收到数据，返回实际接收到数据的长度，没有收到数据返回0</returns>
        public int RecvDataWrap(byte[] dataBuf, int bufLength, int timeOut)//原始接收方法
        {
            // A call with three arguments binds to this overload rather than the one with
            // ProtocalDeal, because C# prefers a candidate that needs no omitted optional
            // argument. Reads go into an 8192-byte scratch buffer, and copies into dataBuf are
            // capped by dataBuf.Length.
            try
            {
                byte[] temBuf = new byte[8192];
                int temLen = 8192;
                int len = RecvData(temBuf, temLen, timeOut);
                if (len > 8)
                {
                    // Bytes 6 and 7 form a big-endian length that excludes the 8-byte header.
                    // Example: 0x01 and 0x2C give 300, so reading stops once 308 bytes are copied;
                    // a first read of 200 bytes therefore leads to at least one more read.
                    int totLength = temBuf[6] * 256 + temBuf[7];
                    int totRecvLen = 0;
                    while (true)
                    {
                        int copyLen = Math.Min(len, dataBuf.Length - totRecvLen);
                        Array.Copy(temBuf, 0, dataBuf, totRecvLen, copyLen);
                        totRecvLen += copyLen;
                        // Reading also stops when dataBuf fills, or when a later read returns 0 or
                        // throws; whatever was copied so far is returned, even if it is shorter
                        // than the header announced.
                        if (copyLen < len || totRecvLen - 8 >= totLength)
                        {
                            break;
                        }
                        else
                        {
                            try
                            {
                                temBuf = new byte[8192];
                                len = RecvData(temBuf, temLen, timeOut);
                                if (len == 0)
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                    return totRecvLen;
                }
                else
                {
                    // Reads of 1 to 8 bytes are too short to hold the length field and are copied
                    // as they are.
                    if (len > 0)
                    {
                        Array.Copy(temBuf, dataBuf, len);
                        return len;
                    }
                    else
                    {
                        // An empty read pauses 10000 ms before returning 0.
                        Thread.Sleep(10000);
                        return len;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the first read are logged and turned into 0, the same value as no
                // data.
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-RecvDataWrap:" + ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Runs the same header-length reassembly on a worker thread while the caller polls for up
        /// to timeOut ms. When the wait ends, the worker is aborted if it is still alive, and the
        /// call returns however many bytes the worker has copied into dataBuf. Because timeOut is
        /// also passed to each read, a single blocking read can use the whole budget.
        /// </summary>
        public int RecvDataWrap(byte[] dataBuf, int bufLength, int timeOut, int ProtocalDeal=0)//ProtocolDeal=1 byte6 framecounter byte0~6 HeadCs
        {
            // Shared with the worker, which keeps adding to it across frames; the caller returns
            // whatever it holds when the wait ends.
            int totRecvLen = 0;
            bool isComplete = false;
            Stopwatch sw = new Stopwatch();
            Thread thd = new Thread(() =>
            {
                while (!isComplete)
                {
                    try
                    {
                        byte[] temBuf = new byte[8192];
                        int temLen = 8192;
                        int len = RecvData(temBuf, temLen, timeOut);
                        if (len > 8)
                        {
                            if (ProtocalDeal == 1)
                            {
                                Inifile ini1 = new Inifile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini");
                                byte framecounter = Convert.ToByte(ini1.ReadInteger("FrameCounter", "TesterLoraBatchUpgrade", 0));
                                // Example: an ini value of 5 requires byte 6 to be 4, and a value
                                // of 0 requires 255; a mismatched frame is logged and skipped. A
                                // value above 255 makes Convert.ToByte throw OverflowException,
                                // which the catch below logs before the loop reads again.
                                if (framecounter != 0)
                                {
                                    if (temBuf[6] != (framecounter - 1))
                                    {
                                        UsefulFunction.SaveExceptionLog("FrameCounter Fail,Recv" + temBuf[6] + " !=" + (framecounter - 1).ToString());
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (temBuf[6] != 255)
                                    {
                                        UsefulFunction.SaveExceptionLog("FrameCounter Fail,Recv" + temBuf[6] + " !=255");
                                        continue;

                                    }
                                }
                                // Example: a 100-byte read keeps 91 bytes, indexes 7 through 97,
                                // dropping the first seven bytes and the last two.
                                len = len - 9;
                                byte[] temp = new byte[len];

                                Array.Copy(temBuf, 7, temp, 0, len);
                                temBuf = new byte[len];
                                Array.Copy(temp, 0, temBuf, 0, len);
                                // isComplete is set once a frame that passed the counter check
                                // has been copied below. With ProtocalDeal 0, isComplete is never
                                // set here, and the call always waits the full timeOut.
                            }
                            // The length is read again from bytes 6 and 7 of the buffer. On the
                            // counter-checked path the 7 radio bytes have been stripped, so these
                            // are the length bytes of the wrap header.
                            int totLength = temBuf[6] * 256 + temBuf[7];
                            // Same loop as the other overload, except that totRecvLen carries over
                            // from earlier passes of the outer loop, so later frames are appended
                            // after those already copied.
                            while (true)
                            {
                                int copyLen = Math.Min(len, dataBuf.Length - totRecvLen);
                                Array.Copy(temBuf, 0, dataBuf, totRecvLen, copyLen);
                                totRecvLen += copyLen;
                                if (copyLen < len || totRecvLen - 8 >= totLength)
                                {
                                    break;
                                }
                                else
                                {
                                    try
                                    {
                                        temBuf = new byte[8192];
                                        len = RecvData(temBuf, temLen, timeOut);
                                        if (len == 0)
                                        {
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                        break;
                                    }
                                }
                            }
                            if (ProtocalDeal == 1)
                                Volatile.Write(ref isComplete, true);
                            // After each assembled frame the worker waits 3000 ms before reading
                            // again; the caller polls every 1 ms, so it normally sees a set flag
                            // long before this pause ends.
                            Thread.Sleep(3000);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and the loop reads again, so only a completed frame or
                        // the caller's deadline ends the worker.
                        UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-RecvDataWrap:" + ex.ToString());
                    }
                }
            });
            thd.Start();
            sw.Start();
            // Volatile.Read pairs with the worker's Volatile.Write, so the caller sees the flag
            // soon after it is set.
            while (sw.ElapsedMilliseconds < timeOut && !Volatile.Read(ref isComplete))
            {
                Thread.Sleep(1);
            }
            sw.Stop();

            // A worker still blocked in a read or a sleep is aborted so it stops reading once this
            // call returns.
            if (null != thd && thd.IsAlive)
            {
                thd.Abort();
            }
            return totRecvLen;
        }

        /// <summary>
        /// 采用UDP协议接收数据
        /// </summary>
        /// <param name="dataBuf">数据接收内存</param>
        /// <param name="bufLength">数据接收内存缓存空间大小</param>
        /// <param name="timeOut">接收超时设置</param>
        /// <returns>如果接收到数据，返回实际接收到数据的长度，没有收到数据返回0</returns>
        public int UdpRecvData(byte[] dataBuf, int bufLength, int timeOut)
        {
            try
            {
                int receiveNumBytes = 0;
                // ReceiveTimeout is in milliseconds, and 0 means wait forever; an expired timeout
                // throws a SocketException, which is logged and rethrown rather than returned as
                // 0.
                udpClient.Client.ReceiveTimeout = timeOut;
                byte[] result = udpClient.Receive(ref this.RemoteIpEndPoint);

                if (result != null)
                {
                    receiveNumBytes = result.Length;
                    // A datagram longer than bufLength is cut to its first bufLength bytes, and
                    // the rest is lost; for example, 300 bytes with a bufLength of 256 return 256.
                    if (receiveNumBytes > bufLength)
                    {
                        Array.Copy(result, dataBuf, bufLength);
                        return bufLength;
                    }
                    else
                    {
                        Array.Copy(result, dataBuf, receiveNumBytes);
                        return receiveNumBytes;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-UdpRecvData:" + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// 采用TCP协议接收数据
        /// </summary>
        /// <param name="dataBuf">数据接收内存</param>
        /// <param name="bufLength">数据接收内存缓存空间大小</param>
        /// <param name="timeOut">接收超时设置</param>
        /// <returns>如果接收到数据，返回实际接收到数据的长度，没有收到数据返回0</returns>
        public int TcpRecvData(byte[] dataBuf, int bufLength, int timeOut)
        {
            try
            {
                // A timeout surfaces as an IOException, caught below and returned as 0.
                stream.ReadTimeout = timeOut;
                lock (stream)
                {
                    // Blocking is switched on so Read waits up to ReadTimeout instead of failing
                    // at once when no data is queued.
                    tcpClient.Client.Blocking = true;
                    // Read returns up to bufLength bytes of whatever has arrived, possibly only
                    // part of a frame, and returns 0 when the peer has closed the connection.
                    int result = stream.Read(dataBuf, 0, bufLength);
                    stream.Flush();
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a timeout, ends in a return of 0; DisConnectServer,
                // which fires the Disconnected callback, is called only when the client reports it
                // is no longer connected.
                if (!tcpClient.Connected)
                {
                    DisConnectServer();
                }
                UsefulFunction.SaveExceptionLog("DirectlyGprsApiNew-TcpRecvData:" + ex.ToString());
            }
            return 0;
        }
        /// <summary>
        /// 设置GPRS状态改变事件，这个方法在 GPRS 模块中不起作用
        /// </summary>
        /// <param name="changeEvent"></param>
        public void SetStateChangeEvent(GprsStateChange changeEvent)
        {
        }
    }

}

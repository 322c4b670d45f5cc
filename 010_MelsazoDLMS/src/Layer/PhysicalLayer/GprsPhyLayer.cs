/*
 * Wraps a GPRS client object to provide a DLMS physical layer that connects to a server, exchanges
 * raw frame bytes and disconnects. PH_CONNECT builds a new client from GprsParameters and connects
 * it, so it must run before PH_DATA or PH_DATA_Repeatedly. Both send methods send one frame, wait
 * up to the configured Timeout for a reply, and pass the bytes as timestamped hex text to the
 * DlSentData and DlRecData callbacks. PH_ABORT, Dispose and the finalizer all close the link
 * through DestroyPhysicalLayer.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    public class GprsPhyLayer : IDisposable
    {
        /// <summary>
        /// Handed to the client through SetStateChangeEvent, and only after ConnectServer succeeds.
        /// </summary>
        protected GprsStateChange saveEvent;
        /// <summary>
        /// Created anew by each PH_CONNECT call and null before the first one, so calling a send
        /// method earlier throws inside its try block and returns -2.
        /// </summary>
        protected DirectlyGprsApiNew _DirGprs;
        protected CommunicationLog dlSentData = null;
        protected CommunicationLog dlRecData = null;
        protected DLMSStateChange dlStateChange = null;
        /// <summary>
        /// Read again on every connect (address, ports, UDP flags) and on every receive (Timeout),
        /// so a replacement set through GprsParams affects later calls.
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
        /// Starts true, becomes false after a successful connect, and afterwards takes the result
        /// returned by DisConnectServer.
        /// </summary>
        protected bool physicalDisconnected = true;

        public GprsPhyLayer(GprsParameters _GprsParams)
        {
            gprsParams = _GprsParams;
        }

        /// <summary>
        /// If the layer never connected, _DirGprs is null, and DestroyPhysicalLayer swallows the
        /// resulting exception.
        /// </summary>
        ~GprsPhyLayer()
        {
            DestroyPhysicalLayer();
        }

        /// <summary>
        /// The disposing flag is not read, so both paths only disconnect.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            DestroyPhysicalLayer();
        }

        /// <summary>
        /// 打开物理连接
        /// </summary>
        /// <returns>true 表示连接成功，false 表示失败</returns>
        public bool PH_CONNECT()
        {
            // A port string that is not numeric or is out of range makes Convert.ToInt32 throw
            // here, so PH_CONNECT throws instead of returning false.
            int serverIpPort = Convert.ToInt32(gprsParams.ServerIpPort);
            // This replaces any earlier client reference, and only DestroyPhysicalLayer
            // disconnects a client.
            _DirGprs = new DirectlyGprsApiNew(gprsParams.ServerIpAddress, serverIpPort, 0, gprsParams.LocalPort, gprsParams.isIPv4UDP, gprsParams.isIPv6UDP);
            if (_DirGprs.ConnectServer())
            {
                _DirGprs.SetStateChangeEvent(saveEvent);
                physicalDisconnected = false;
                if (dlStateChange != null)
                    dlStateChange(StateType.Connected);
                return true;
            }
            return false;
        }
        /// <summary>
        /// The whole array is formatted regardless of iSize. For example, bytes 7E A0 sent at
        /// 10:15:30.250 give "Send:10:15:30.250]7E A0 " followed by CRLF.
        /// </summary>
        private void OnSendData(byte[] pData, int iSize)
        {
            if (dlSentData != null && pData != null)
            {
                byte[] theBytes = pData;
                DateTime time = DateTime.Now;
                StringBuilder builder = new StringBuilder();



                builder.Append("Send:" + time.ToString("HH:mm:ss.fff]"));
                foreach (byte Bytes in theBytes)
                {
                    builder.Append(Bytes.ToString("X2"));
                    builder.Append(" ");

                }
                builder.Append("\r\n");
                dlSentData(builder.ToString());
            }
        }
        /// <summary>
        /// Copies iSize bytes out of unmanaged memory before formatting, so pData must point to at
        /// least that many readable bytes.
        /// </summary>
        private void OnSendData(IntPtr pData, int iSize)
        {
            if (dlSentData != null)
            {
                byte[] theBytes = new byte[iSize];
                Marshal.Copy(pData, theBytes, 0, iSize);

                DateTime time = DateTime.Now;
                StringBuilder builder = new StringBuilder();

                builder.Append("Send:" + time.ToString("HH:mm:ss.fff]"));
                foreach (byte Bytes in theBytes)
                {
                    builder.Append(Bytes.ToString("X2"));
                    builder.Append(" ");

                }
                builder.Append("\r\n");
                dlSentData(builder.ToString());
            }
        }

        // 将DLMS的frame数据写入日志文件中
        /// <summary>
        /// 将DLMS的frame数据写入日志文件中
        /// </summary>
        /// <param name="pData">数据</param>
        /// <param name="iSize">数据长度</param>
        /// <param name="isSend">true 发送报文 false 接收报文</param>
        private void SaveLog_SendRecvPDU(byte[] pData, int iSize, bool isSend = false)
        {
            // A static switch: when it is off, nothing is written and no file is touched.
            if (!UsefulFunction.bWriteLog)
            {
                return;
            }
            try
            {
                StringBuilder builder = new StringBuilder();

                if (pData != null)
                {
                    foreach (byte theBytes in pData)
                    {
                        builder.Append(theBytes.ToString("X2"));
                        builder.Append(" ");
                    }
                }
                // Produces lines such as "2024-01-02 10:15:30.250 Send :  7E A0 ", where the
                // direction label comes from isSend.
                string str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + (isSend ? " Send :  " : " Recv :  ") + builder;
                // Writes one file per calendar day under a logs folder in the application base
                // directory, and the folder name is taken by cutting the path at its last
                // backslash.
                string filePath = System.AppDomain.CurrentDomain.BaseDirectory + @"logs\PduLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                string directoryName = filePath.Substring(0, filePath.LastIndexOf(@"\"));
                if (!Directory.Exists(directoryName))
                {

                    Directory.CreateDirectory(directoryName);
                }
                FileInfo file = new FileInfo(filePath);
                StreamWriter sw = null;
                // A missing daily file is created, and an existing one has the line appended to
                // it.
                if (!file.Exists)
                {
                    sw = file.CreateText();
                }
                else
                {
                    sw = file.AppendText();
                }
                sw.WriteLine(str);
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Same format as the send overload, with a "Recv:" prefix and the dlRecData callback.
        /// </summary>
        private void OnRecvData(byte[] pData, int iSize)
        {
            if (dlRecData != null && pData != null)
            {
                byte[] theBytes = pData;
                DateTime time = DateTime.Now;
                StringBuilder builder = new StringBuilder();

                builder.Append("Recv:" + time.ToString("HH:mm:ss.fff]"));
                foreach (byte Bytes in theBytes)
                {
                    builder.Append(Bytes.ToString("X2"));
                    builder.Append(" ");

                }
                builder.Append("\r\n");
                dlRecData(builder.ToString());
            }
        }
        private void OnRecvData(IntPtr pData, int iSize)
        {
            if (dlRecData != null)
            {
                byte[] theBytes = new byte[iSize];
                Marshal.Copy(pData, theBytes, 0, iSize);

                DateTime time = DateTime.Now;
                StringBuilder builder = new StringBuilder();

                builder.Append("Recv:" + time.ToString("HH:mm:ss.fff]"));
                foreach (byte Bytes in theBytes)
                {
                    builder.Append(Bytes.ToString("X2"));
                    builder.Append(" ");

                }
                builder.Append("\r\n");
                dlRecData(builder.ToString());
            }
        }

        /// <summary>
        /// Only state code 3 raises Disconnected, and every other code is ignored.
        /// </summary>
        private void OnGprsStateChange(uint stateCode)
        {
            if (stateCode == 3)
            {
                if (dlStateChange != null)
                    dlStateChange(StateType.Disconnected);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="inData">发送帧字节流</param>
        /// <param name="outData">接收帧字节流（包含校验字节）</param>
        /// <returns>接收的字节数，正数表示成功，非正为失败</returns>
        public int PH_DATA(byte[] inData, out byte[] outData)
        {
            // A single reply is capped at 8192 bytes, the same size passed to RecvData.
            byte[] _outData = new byte[8192];
            outData = null;

            try
            {
                //发送
                OnSendData(inData, inData.Length);

                // A partial send returns 0 without trying to receive, leaving outData null.
                if (_DirGprs.SendData(inData, inData.Length) != inData.Length)
                {
                    return 0;
                }

                // 接收
                int iDataLen = 0;
                iDataLen = _DirGprs.RecvData(_outData, 8192, gprsParams.Timeout);

                // Only a positive length counts as a reply, and it is copied into an exactly sized
                // array. Zero or a negative result returns 0.
                if (iDataLen > 0)
                {
                    outData = new byte[iDataLen];
                    Array.Copy(_outData, 0, outData, 0, iDataLen);
                    OnRecvData(outData, iDataLen);
                    return iDataLen;
                }
                return 0;
            }
            catch
            {
                // Any exception, including a null inData or a missing client, gives -2 with
                // outData null.
                return -2;
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="inData">发送帧字节流</param>
        /// <param name="lstoutData">接收帧字节流列表</param>
        /// <returns>接收的数据包个数，正数表示成功，非正为失败</returns>
        public int PH_DATA_Repeatedly(byte[] inData, out List<byte[]> lstoutData)
        {
            // lstoutData is set before the try, so callers get a non-null list even on failure.
            byte[] _outData = new byte[8192];
            lstoutData = new List<byte[]>();

            try
            {
                //发送
                OnSendData(inData, inData.Length);

                if (_DirGprs.SendData(inData, inData.Length) != inData.Length)
                {
                    return 0;
                }
                // A packet of 2500 bytes or more is taken to mean more data may follow, so reading
                // continues; a shorter packet ends the loop. For example, receiving 3000 bytes
                // then 400 bytes gives two list entries and a return of 2.
                while (true)
                {
                    int iDataLen = 0;
                    try{
                    // 接收
                    iDataLen = _DirGprs.RecvData(_outData, 8192, gprsParams.Timeout);
                    byte[] data = null;
                    if (iDataLen > 0)
                    {
                        data = new byte[iDataLen];
                        Array.Copy(_outData, 0, data, 0, iDataLen);
                        OnRecvData(data, iDataLen);
                        lstoutData.Add(data);
                        if (iDataLen < 2500)
                        {
                            break;
                        }
                    }
                    else break;
                    }
                    catch
                    {
                        // A receive error ends the loop but keeps the packets already collected,
                        // so the method still returns their count rather than -2.
                        break;
                    }
                }
                // Returns 0 when the send succeeded but nothing arrived before the timeout.
                return lstoutData.Count;
                
            }
            catch
            {
                // Reached only for failures outside the receive loop, such as a null inData or an
                // exception thrown by SendData.
                return -2;
            }
        }

        /// <summary>
        /// 终止当前应用服务
        /// </summary>
        public void PH_ABORT()
        {
            // Disconnected is raised even when the disconnect failed or no connection was ever
            // made.
            DestroyPhysicalLayer();
            if (dlStateChange != null)
                dlStateChange(StateType.Disconnected);
        }

        protected virtual void DestroyPhysicalLayer()
        {
            try
            {
                // Exceptions are swallowed and physicalDisconnected then keeps its previous value.
                physicalDisconnected = _DirGprs.DisConnectServer();
            }
            catch
            {
            }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from running DestroyPhysicalLayer a second time after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

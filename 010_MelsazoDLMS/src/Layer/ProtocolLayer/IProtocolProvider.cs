/*
 * Abstract base for a data-link protocol provider: subclasses supply connect, data exchange, abort
 * and resource release, and set the connection flag that Connected exposes. Subclasses call
 * OnSendData and OnRecvData around each transfer. Both first append a timestamped hex line to a
 * daily PDU log file when UsefulFunction.bWriteLog is on, then pass a shorter hex line to the
 * matching delegate if one is assigned. Callers release the provider through Dispose, which hands
 * cleanup to the subclass's Dispose(bool).
 */
using System;
using System.Linq;
using System.Text;

namespace Melsazo.DLMS.Layer.ProtocolLayer
{
    /// <summary>
    /// 与抽象ACSE类绑定的协议提供者
    /// </summary>
    public abstract class IProtocolProvider : IDisposable
    {
        #region 变量声明

        protected CommunicationLog dlSentData; //发送数据
        protected CommunicationLog dlRecData; //接收数据
        protected DLMSStateChange dlStateChange; //状态改变
        protected bool disposed = false;
        protected string Message;

        /// <summary>
        /// Only subclasses can change this; Connected is read-only to callers.
        /// </summary>
        protected bool _Connected = false;
        protected long lastSendTick = 0; //上次发送报文后的tick

        #endregion

        #region 属性

        /// <summary>
        /// 发送数据
        /// </summary>
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }

        /// <summary>
        /// 状态改变
        /// </summary>
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        /// <summary>
        /// 连接状态
        /// </summary>
        public bool Connected
        {
            get { return _Connected; }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 会话级的连接请求
        /// </summary>
        /// <returns></returns>
        public abstract bool DL_CONNECT();

        /// <summary>
        /// 请求发送数据
        /// </summary>
        /// <param name="sentData">发送的数据</param>
        /// <param name="recvData">接收到的数据</param>
        public abstract bool DL_DATA(byte[] sentData, out byte[] recvData);

        /// <summary>
        /// 中断连接
        /// </summary>
        public abstract void DL_ABORT();


        #endregion
        #region IDisposable 成员


        /// <summary>
        /// 释放资源类
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run through Dispose(true), so the runtime is told not to
            // finalize this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Receives true when called from the public Dispose; subclasses release their resources
        /// here.
        /// </summary>
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// 触发发送数据事件
        /// </summary>
        /// <param name="pData">数据缓冲区</param>
        /// <param name="iSize">数据长度</param>
        protected void OnSendData(byte[] pData, int iSize)
        {
            // The file log is written whether or not a delegate is subscribed.
            SaveLog_SendRecvPDU(pData, iSize, true);
            // The delegate is called only when it is assigned and pData is non-null.
            if (dlSentData != null && pData != null)
            {
                DateTime dt = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                // The literal "]" in the format ends the time, so sending {0x7E, 0xA0} gives
                // "Send:HH:mm:ss.fff]7E A0 " followed by CRLF.
                sb.Append("Send:" + dt.ToString("HH:mm:ss.fff]"));

                foreach (byte b in pData)
                {
                    sb.Append(b.ToString("X2"));
                    sb.Append(" ");
                }
                sb.Append("\r\n");


                dlSentData(sb.ToString());
            }
        }
        private void SaveLog_SendRecvPDU(byte[] pData, int iSize, bool isSend = false)
        {
            // Returns at once when PDU logging is switched off, so no file is touched.
            if (!UsefulFunction.bWriteLog)
                return;
            try
            {
                System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                if (pData != null)
                {
                    // The whole array is written, whatever iSize holds; null data logs an empty
                    // hex part.
                    foreach (byte item in pData)
                    {
                        strBuilder.Append(item.ToString("X2"));
                        strBuilder.Append(" ");
                    }
                }
                string strLogLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + (isSend ? " Send :  " : " Recv :  ") + strBuilder;
                // Because the file name carries the current yyyyMMdd, each day's traffic goes to
                // its own file under logs beneath the application base directory.
                string strFullPath = AppDomain.CurrentDomain.BaseDirectory + "logs\\PduLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                // The folder is taken from the path up to the last backslash, which is the logs
                // folder.
                string strDIR = strFullPath.Substring(0, strFullPath.LastIndexOf("\\"));
                if (!System.IO.Directory.Exists(strDIR))
                {
                    System.IO.Directory.CreateDirectory(strDIR);
                }
                System.IO.FileInfo file = new System.IO.FileInfo(strFullPath);
                System.IO.StreamWriter sw = null;
                // Creates the day's file on its first write and appends after that.
                if (!file.Exists)
                {
                    sw = file.CreateText();
                }
                else
                {
                    sw = file.AppendText();
                }
                sw.WriteLine(strLogLine);
                sw.Flush();
                // The writer is closed after every line so the file is not held open between PDUs.
                sw.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 触发接收数据事件
        /// </summary>
        /// <param name="pData">数据缓冲区</param>
        /// <param name="iSize">数据长度</param>
        protected void OnRecvData(byte[] pData, int iSize)
        {
            // Mirrors OnSendData for received PDUs, using the "Recv" prefix in both the file and
            // the delegate output.
            SaveLog_SendRecvPDU(pData, iSize, false);
            if (dlRecData != null && pData != null)
            {
                DateTime dt = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                sb.Append("Recv:" + dt.ToString("HH:mm:ss.fff]"));

                foreach (byte b in pData)
                {
                    sb.Append(b.ToString("X2"));
                    sb.Append(" ");
                }
                sb.Append("\r\n");


                dlRecData(sb.ToString());
            }
        }
        #endregion
    }
}

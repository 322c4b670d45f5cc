/*
 * Implements IDlmsPhysicalChannel without any port or socket, answering every request with one
 * fixed byte sequence. Sent and received bytes are passed as hex text to the optional log
 * delegates: the send log first, then the receive log after the reply is built.
 */
using Melsazo.DLMS.Interface;
using Melsazo.DLMS;
using System;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Text;
namespace Melsazo.DLMS
{
    /// <summary>
    /// 一个DLMS通过某协议与服务器进行通信的全部过程
    /// </summary>
    public class DlmsPlcChannel : IDlmsPhysicalChannel
    {
        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;

        public DlmsPlcChannel()
        {

        }

        /// <summary>
        /// SendBuf only reaches the send log. The reply comes from a fixed spaced hex string with
        /// the spaces removed, and the call always returns true.
        /// </summary>
        public bool SendRecvPDU(byte[] SendBuf, out byte[] RecvBuf)
        {
            this.OnSendData(SendBuf);
            RecvBuf = UsefulFunction.OctetStringToByteArray("C4 01 C1 00 06 00 00 00 00".Replace(" ",""));
            this.OnRecvData(RecvBuf);
            
            return true;
       
        }

        /// <summary>
        /// 获取或设置通信日志
        /// </summary>
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }

        /// <summary>
        /// 获取或设置接收数据日志
        /// </summary>
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }

        /// <summary>
        /// 获取或设置通信状态变化日志
        /// </summary>
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        /// <summary>
        /// Formats "Send:", then the local time as hours, minutes, seconds and milliseconds
        /// followed by a literal ']', then each byte as two uppercase hex digits and a space,
        /// ending in CRLF. For example, bytes 0x0A and 0xFF end as "0A FF \r\n". Nothing is logged
        /// when there is no delegate or no data.
        /// </summary>
        protected void OnSendData(byte[] pData)
        {
            if (dlSentData != null && pData != null)
            {
                byte[] tmp = pData;
                DateTime now = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                sb.Append("Send:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in tmp)
                {
                    sb.Append(b.ToString("X2"));
                    sb.Append(" ");
                }
                sb.Append("\r\n");
                dlSentData(sb.ToString());
            }
        }

        /// <summary>
        /// Same format as OnSendData with a "Recv:" prefix, sent to the receive log delegate.
        /// </summary>
        protected void OnRecvData(byte[] pData)
        {
            if (dlRecData != null && pData != null)
            {
                byte[] tmp = pData;
                DateTime now = DateTime.Now;
                StringBuilder sb = new StringBuilder();
                sb.Append("Recv:" + now.ToString("HH:mm:ss.fff]"));
                foreach (byte b in tmp)
                {
                    sb.Append(b.ToString("X2"));
                    sb.Append(" ");
                }
                sb.Append("\r\n");
                dlRecData(sb.ToString());
            }
        }
    }
}

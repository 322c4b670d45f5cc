using System;
using System.Text;
using System.IO.Ports;
using Melsazo;
using System.IO;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>
    /// Summary description for IPhyLayerProvider.
    /// </summary>
    public abstract class IPhyLayerProvider : IDisposable
    {
        /// <summary>
        /// Delegates called with one formatted hex line per frame. A null value means there is no
        /// subscriber, and the line is not built.
        /// </summary>
        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;

        protected bool disposed;

        /// <summary>
        /// DisposePoint for upper layer Object, Dispose will calling this method, then calling GC.SuppressFinalize.
        /// </summary>
        /// <param name="disposing">
        /// Flag for exectutes dispose for a managed object,.
        /// True indicates managed and unmanaged objects are releaed.
        /// False indicates unmanaged object is released.
        /// </param>
        protected abstract void Dispose(bool disposing);

        public bool IsOpen;

        /// <summary>
        /// Connect a physical device.
        /// </summary>
        /// <returns>
        /// True if connection can be made.
        /// False if connection cannot be made
        /// </returns>
        public abstract bool PH_CONNECT();

        /// <summary>
        /// Send data and then receive data. PH_DATA will return after an entire frame is received.
        /// </summary>
        /// <param name="inData">
        /// Data to be sent directly to remote physical device.
        /// </param>
        /// <param name="outData">
        /// Data to be received.
        /// </param>
        /// <returns>
        /// Number of bytes received.
        /// </returns>
        public abstract int PH_DATA(byte[] inData, out byte[] outData);

        /// <summary>
        /// Close connection.
        /// </summary>
        public abstract void PH_ABORT();

        /// <summary>
        /// Send data to remote physical device.
        /// </summary>
        /// <param name="data">
        /// Data to be sent directly to remote physical device.
        /// </param>
        /// <param name="offset">
        /// offset of data to be sent,
        /// </param>
        /// <param name="len">
        /// length of data to be sent
        /// </param>
        public abstract void PH_WRITE(byte[] data, int offset, int len);

        /// <summary>
        /// Receives data from remote physcial device.
        /// </summary>
        /// <param name="data">
        /// Data to be received.
        /// </param>
        /// <param name="offset">
        /// offset of data
        /// </param>
        /// <param name="len">
        /// length of data
        /// </param>
        /// <returns>
        /// Number of bytes received.
        /// </returns>
        public abstract int PH_READ(out byte[] data, int offset, int len);

        /// <summary>
        /// Clean serial buffers.
        /// </summary>
        public abstract void PH_CLEAR();

        /// <summary>
        /// Client hooks onto this event to get send PDU data.
        /// </summary>
        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }

        /// <summary>
        /// Client hooks onto this event to get receive PDU data.
        /// </summary>
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }

        /// <summary>
        /// Client hooks onto this event to get state change notification.
        /// </summary>
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        /// <summary>
        /// Passes true so that the serial port object is released. GC.SuppressFinalize then stops
        /// the finalizer from running Dispose(false) later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The frame is written to the daily log first, when logging is enabled. If a subscriber
        /// exists, it then gets one line with the prefix, a timestamp, each byte as two hex digits
        /// with a trailing space, and CRLF. For example, bytes 7E A0 give "Send:HH:mm:ss.fff]7E A0
        /// \r\n".
        /// </summary>
        protected void OnSendData(byte[] pData, int iSize)
        {
            SaveLog_SendRecvPDU(pData, iSize, true);
            if (this.dlSentData != null && pData != null)
            {
                DateTime d = System.DateTime.Now;
                StringBuilder s = new StringBuilder();
                // ']' is not a format specifier, so it is copied literally after the milliseconds.
                s.Append("Send:" + d.ToString("HH:mm:ss.fff]"));
                foreach (byte b in pData)
                {
                    s.Append(b.ToString("X2"));
                    s.Append(" ");
                }
                s.Append("\r\n");
                this.dlSentData(s.ToString());
            }
        }


        /// <summary>
        /// Appends one line per frame to logs\PduLogyyyyMMdd.log under the application base
        /// directory. The file name follows the local date, so each day starts a new file. Nothing
        /// is written unless UsefulFunction.bWriteLog is set. Any exception while writing is caught
        /// and dropped, so it never reaches the send or receive caller.
        /// </summary>
        private void SaveLog_SendRecvPDU(byte[] pData, int iSize, bool isSend = false)
        {
            if(!UsefulFunction.bWriteLog)
            {
               return;
            }

            try
            {
                StringBuilder s = new StringBuilder();

                // A null frame still produces a line, with an empty hex part.
                if (pData != null)
                {
                    foreach (byte b in pData)
                    {
                        s.Append(b.ToString("X2"));
                        s.Append(" ");
                    }
                }


                // The whole array is written whatever iSize holds. isSend only chooses between the
                // "Send" and "Recv" labels.
                String msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + (isSend ? " Send :  " : " Recv :  ") + s;
                String _path = AppDomain.CurrentDomain.BaseDirectory + "logs\\PduLog" + System.DateTime.Now.ToString("yyyyMMdd") + ".log";
                // Cuts at the last backslash, which leaves the "<base>logs" folder.
                String _dir = _path.Substring(0, _path.LastIndexOf("\\"));
                if (!Directory.Exists(_dir))
                {
                    Directory.CreateDirectory(_dir);
                }
                FileInfo info = new FileInfo(_path);
                StreamWriter writer = null;
                if (!info.Exists)
                {
                    writer = info.CreateText();
                }
                else
                {
                    writer = info.AppendText();
                }
                writer.WriteLine(msg);
                writer.Flush();
                // The file is closed after every line, so it is not held open between frames.
                writer.Close();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Leaves isSend at its default of false, so the log line is labelled "Recv".
        /// </summary>
        protected void OnRecvData(byte[] pData, int iSize)
        {
            SaveLog_SendRecvPDU(pData, iSize);
            if (this.dlRecData != null && pData != null)
            {
                DateTime d = System.DateTime.Now;
                StringBuilder s = new StringBuilder();
                s.Append("Recv:" + d.ToString("HH:mm:ss.fff]"));
                foreach (byte b in pData)
                {
                    s.Append(b.ToString("X2"));
                    s.Append(" ");
                }
                s.Append("\r\n");
                this.dlRecData(s.ToString());
            }
        }
    }
}

using System;
using System.IO.Ports;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>
    /// Summary description for SerialPortPhyLayer.
    /// </summary>
    public class SerialPortPhyLayer : IPhyLayerProvider
    {

        /// <summary>
        /// Every port setting below reads and writes this object directly; nothing is cached here.
        /// </summary>
        private KfSerialPort _SerialPort;
        #region PortProperty
        public string PortName
        {
            get { return _SerialPort.PortName; }
            set { _SerialPort.PortName = value; }
        }
        public int BaudRate
        {
            get { return _SerialPort.BaudRate; }
            set { _SerialPort.BaudRate = value; }
        }

        public System.IO.Ports.Parity Parity
        {
            get { return _SerialPort.Parity; }
            set { _SerialPort.Parity = value; }
        }
        public System.IO.Ports.StopBits StopBits
        {
            get { return _SerialPort.StopBits; }
            set { _SerialPort.StopBits = value; }
        }
        public int DataBits
        {
            get { return _SerialPort.DataBits; }
            set { _SerialPort.DataBits = value; }
        }
        public int TimeOut
        {
            get { return _SerialPort.TimeOut; }
            set { _SerialPort.TimeOut = value; }
        }
        public int ReadTimeout
        {
            get { return _SerialPort.ReadTimeout; }
            set { _SerialPort.ReadTimeout = value; }
        }
        #endregion PortProperty

        public bool IsOpen()
        {
            return _SerialPort.IsOpen();
        }

        public SerialPortPhyLayer()
        {
            this.disposed = false;
            this._SerialPort = new KfSerialPort();
        }

        /// <summary>
        /// Passes false, so the port object is not disposed from the finalizer. Only Dispose()
        /// releases it.
        /// </summary>
        ~SerialPortPhyLayer()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }
        #region Set Serial Port RTS
        public void SetControl(bool ctrl)
        {
            _SerialPort.SetControl(ctrl);
        }
        #endregion Set Serial Port RTS

        #region Override By Parent
        /* Close serial port.
         */
        public override void PH_ABORT()
        {
            _SerialPort.Close();
        }

        /// <summary>
        /// Reports the port state right after Open. Any exception from Open is rethrown to the
        /// caller.
        /// </summary>
        public override bool PH_CONNECT()
        {
            try
            {
                _SerialPort.Open();
                return _SerialPort.IsOpen();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void PH_WRITE(byte[] data, int offset, int len)
        {
            _SerialPort.Write(data, offset, len);
        }

        /// <summary>
        /// A new buffer of len bytes is allocated on every call.
        /// </summary>
        public override int PH_READ(out byte[] data, int offset, int len)
        {
            data = new byte[len];
            return _SerialPort.Read(data, offset, len);
        }

        /// <summary>
        /// Send data to Meter and then read data from meter. PH_DATA will return after an entire frame is receive
        /// This method was sent data to meter frequently.
        /// AARQ was sent and AARE was received.
        /// And then I-frame was sent and I-frame was received, and so on
        /// </summary>
        public override int PH_DATA(byte[] inData, out byte[] outData)
        {
            // This path does not raise OnSendData or OnRecvData, so subscribers and the daily log
            // do not see these frames.
            SavePduLog("Send:  " + UsefulFunction.OctetStringToSpaceOctetString(UsefulFunction.ByteArrayToOctetString(inData)));
            _SerialPort.Write(inData, 0, inData.Length);

            // At most 4096 bytes are taken from a single Read call.
            byte[] tData = new byte[4096];
            int iLength = _SerialPort.Read(tData, 0, 4096);
            // A zero or negative count gives an empty array and 0, so outData is never null on
            // return.
            if (iLength > 0)
            {
                outData = new byte[iLength];
                Array.Copy(tData, outData, iLength);
                SavePduLog("Recv:  " + UsefulFunction.OctetStringToSpaceOctetString(UsefulFunction.ByteArrayToOctetString(outData)));
                return iLength;
            }
            else
            {
                outData = new byte[0];
                return 0;
            }
        }

        private void SavePduLog(String msg)
        {
        }

        public override void PH_CLEAR()
        {
            _SerialPort.PurgeComm();
        }

        /// <summary>
        /// Release allocated resources.
        /// </summary>
        /// <param name="disposing">
        /// Flag for exectutes dispose for a managed object,.
        /// True indicates managed and unmanaged objects are releaed.
        /// False indicates unmanaged object is released.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes any later Dispose call do nothing.
            if (false == disposed)
            {
                // The port is released only on the Dispose() path, never from the finalizer.
                if (disposing && _SerialPort != null)
                {
                    _SerialPort.Dispose();
                }

                disposed = true;
            }
        }

        #endregion Override By Parent
    }


}

using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>
    /// Serial port for the physical layers. Read waits up to TimeOut ms for the first byte, then
    /// keeps reading until the line stays quiet for ReadTimeout ms or len bytes have come.
    /// </summary>
    public class KfSerialPort : IPort, IDisposable
    {
        private readonly SerialPort port = new SerialPort();

        public string PortName { get { return port.PortName; } set { port.PortName = value; } }
        public int BaudRate { get { return port.BaudRate; } set { port.BaudRate = value; } }
        public int DataBits { get { return port.DataBits; } set { port.DataBits = value; } }
        public Parity Parity { get { return port.Parity; } set { port.Parity = value; } }
        public StopBits StopBits { get { return port.StopBits; } set { port.StopBits = value; } }
        public int TimeOut = 3000;
        public int ReadTimeout = 100;

        public void Open()
        {
            if (!port.IsOpen)
                port.Open();
        }

        public void Close()
        {
            if (port.IsOpen)
                port.Close();
        }

        public bool IsOpen()
        {
            return port.IsOpen;
        }

        /// <summary>Drives RTS (and DTR) of the port, which some adaptors use as send/receive switch.</summary>
        public void SetControl(bool ctrl)
        {
            port.RtsEnable = ctrl;
            port.DtrEnable = ctrl;
        }

        public void Write(byte[] data, int offset, int len)
        {
            port.Write(data, offset, len);
        }

        public int Read(byte[] data, int offset, int len)
        {
            int count = 0;
            Stopwatch watch = Stopwatch.StartNew();
            long lastByte = -1;
            while (count < len)
            {
                int available = port.IsOpen ? port.BytesToRead : 0;
                if (available > 0)
                {
                    count += port.Read(data, offset + count, Math.Min(available, len - count));
                    lastByte = watch.ElapsedMilliseconds;
                    continue;
                }
                if (lastByte < 0 ? watch.ElapsedMilliseconds >= TimeOut : watch.ElapsedMilliseconds - lastByte >= ReadTimeout)
                    break;
                Thread.Sleep(5);
            }
            return count;
        }

        public void PurgeComm()
        {
            if (port.IsOpen)
            {
                port.DiscardInBuffer();
                port.DiscardOutBuffer();
            }
        }

        public void Dispose()
        {
            port.Dispose();
        }
    }
}

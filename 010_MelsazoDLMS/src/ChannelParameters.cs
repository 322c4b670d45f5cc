using System.IO.Ports;

namespace Melsazo.DLMS
{
    /// <summary>Serial port settings of a physical link.</summary>
    public class PhysicalParameterSerialPort
    {
        public string PortName = "COM1";
        public int BaudRate = 9600;
        public int DataBits = 8;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.One;
        public int TimeOut = 3000;
        public int ReadTimeout = 100;
    }

    /// <summary>Radio (drive-by) link settings, handed to DriverByRF.</summary>
    public class PhysicalParameterDriverBy
    {
        public string DcuAddress = "";
        public string EndAddress = "";
        public byte CommType;
        public byte CommandFisrt;
        public bool IsDcu;
        public bool IsNeedDlmsConn;
        public int DriverByTimeOut = 5000;
        public byte SF = 7;
        public byte BW = 7;
        public byte TH = 6;
        public byte TL = 3;
        public uint Frequency = 433190000;
        public int DelfaltChannel;
    }

    /// <summary>HDLC addressing of a link.</summary>
    public class ProtocolParameterHDLC
    {
        public bool UseIEC;
        public int ClientMacAddress = 0x10;
        public int ServerAddressSize = 2;
        public int ServerUpperMACAddressValue = 0x01;
        public int ServerLowerMACAddressValue;
        public int ReTryTime = 2;
        public string DongleEsn = "";
    }

    /// <summary>Wrapper port numbers of a link.</summary>
    public class ProtocolParameterWrap
    {
        public ushort SourceAddr = 1;
        public ushort DestinedAddr = 1;
    }

    public enum EN_DriverByConnType
    {
        ConnByHDLC = 0,
        ConnByWrap = 1,
    }

    public enum EN_DriverByConnObject
    {
        DriverBy = 0,
        Drivebyone = 1,
        // The program's connect objects: each opens the HDLC or Wrap data link after the radio link.
        Object_Dcu = 2,
        Object_Meter = 3,
        Object_OnlyWrap = 4,
    }

    /// <summary>Baud rates as the COSEM port setup objects enumerate them.</summary>
    public enum BaudrateEnum
    {
        Baud300 = 0,
        Baud600 = 1,
        Baud1200 = 2,
        Baud2400 = 3,
        Baud4800 = 4,
        Baud9600 = 5,
        Baud19200 = 6,
        Baud38400 = 7,
        Baud57600 = 8,
        Baud115200 = 9,
    }
}

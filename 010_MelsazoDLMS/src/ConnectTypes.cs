using System;
using System.Text;

namespace Melsazo.DLMS
{
    /// <summary>Hands one formatted line of link traffic to the listener.</summary>
    public delegate void CommunicationLog(string commData);

    /// <summary>Tells the listener the link state has changed.</summary>
    public delegate void DLMSStateChange(StateType state);

    /// <summary>State code reported by a GPRS/TCP connection.</summary>
    public delegate void GprsStateChange(uint stateCode);

    /// <summary>Identification of the meter after the association (answers whether it passed).</summary>
    public delegate bool Identification();

    /// <summary>
    /// Outcome of a connect request, and the connection state the program keeps for a meter. A state
    /// nobody has set (0, the default) is NotConnected; Unknown (-1) is a state not yet found out.
    /// </summary>
    public enum ConnectResult
    {
        Unknown = -1,
        NotConnected = 0,
        ConnectOk = 1,
        LicError,
        ConnectInvalid,
        CommportError,
        HdlcError,
        GprsError,
        DlmsConnectFail,
        /// <summary>The program's own mark for a connect that failed or a link that was lost.</summary>
        ConnectFailed,
    }

    /// <summary>
    /// One device that the front-end server reports online: a 50-byte record of a 32-byte
    /// address (NUL padded), 4-byte IP, 2-byte port and two 6-byte times.
    /// </summary>
    public class ConInfo
    {
        public string ConAddress;

        public static ConInfo Parse(byte[] record)
        {
            ConInfo info = new ConInfo();
            info.ConAddress = Encoding.ASCII.GetString(record, 0, Math.Min(32, record.Length));
            return info;
        }
    }

    /// <summary>A client session of the front-end server.</summary>
    public class ClientInfo
    {
    }

    /// <summary>
    /// Result codes of a GPRS/TCP exchange, as the send/receive methods return them: 0 is success,
    /// -1 and -2 as the HDLC layer's, ERR_nn is 0xFFnn (ERR_12, 65298, an incomplete send) and the
    /// front-end server's ERR_FRONT_nn is 0xFEnn.
    /// </summary>
    public enum CommunicationResultCode
    {
        ERR_OK = 0,
        ERR_INVLAID = -1,
        ERR_DATALINK = -2,
        ERR_01 = 0xFF01, ERR_02 = 0xFF02, ERR_03 = 0xFF03, ERR_04 = 0xFF04, ERR_05 = 0xFF05, ERR_06 = 0xFF06,
        ERR_08 = 0xFF08, ERR_09 = 0xFF09, ERR_10 = 0xFF10, ERR_11 = 0xFF11, ERR_12 = 0xFF12, ERR_13 = 0xFF13,
        ERR_FRONT_01 = 0xFE01, ERR_FRONT_02 = 0xFE02, ERR_FRONT_03 = 0xFE03, ERR_FRONT_04 = 0xFE04, ERR_FRONT_05 = 0xFE05,
        ERR_FRONT_11 = 0xFE11, ERR_FRONT_12 = 0xFE12, ERR_FRONT_13 = 0xFE13,
        ERR_FRONT_A0 = 0xFEA0, ERR_FRONT_A1 = 0xFEA1,
    }

    /// <summary>Authentication level of the application association.</summary>
    public enum ApplicationConnectType
    {
        LowestSecurity = 0,
        LowSecurity = 1,
        HighSecurity = 2,
    }

    /// <summary>Mechanism used for high-level security (HLS) authentication.</summary>
    public enum AlgorithmTypeInHighSecurity
    {
        AT_Default = 0,
        AT_MD5 = 3,
        AT_SHA1 = 4,
        AT_GMAC = 5,
        AT_SHA256 = 6,
        AT_ECDSA = 7,
        KAP = 8,
    }

    /// <summary>How APDUs are ciphered.</summary>
    public enum GeneralProtection
    {
        General_None = 0,
        Service_Specific_Ciphering,
        General_Glo_Ciphering,
        General_Ded_Ciphering,
        General_Ciphering,
    }

    public enum GeneralCiphering
    {
        C0e2s = 0,
    }

    /// <summary>Whether the invocation counter is stepped when a frame is sent or when one is received.</summary>
    public enum Enum_FrameCounterPlusTime
    {
        PlusInSend = 0,
        PlusInRecv = 1,
    }

    public enum EncryptType
    {
        AES = 0,
    }

    public enum GBTType
    {
        Normal = 0,
    }
}

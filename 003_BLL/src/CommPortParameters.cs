/*
 * Holds the serial port settings (echoing flag and port number). Each property setter also copies
 * its value into DLMS._classDLMS.CommunicationParam.CommPortParam.
 */
namespace BLL
{
    /// <summary>
    /// 通信口通讯参数
    /// </summary>
    public class CommPortParameters : ParamsBase
    {
        private bool _echoing;
        private int _portNumber;

        public bool Echoing
        {
            get { return _echoing; }
            set
            {
                _echoing = value;
                DLMS._classDLMS.CommunicationParam.CommPortParam.Echoing =
                    _echoing;
            }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        public int PortNumber
        {
            get { return _portNumber; }
            set
            {
                _portNumber = value;
                DLMS._classDLMS.CommunicationParam.CommPortParam.PortNumber
                    = _portNumber;
            }
        }
        /// <summary>
        /// The defaults go into the fields directly, so the DLMS object receives them only when a
        /// property is set.
        /// </summary>
        public CommPortParameters(ClassDLMS dlms)
            : base(dlms)

        {
            _echoing = false;
            _portNumber = 1;
        }
    }

}

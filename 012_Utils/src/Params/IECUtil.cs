using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.Params
{
    /// <summary>
    /// Class IECUtil.
    /// </summary>
    public class IECUtil
    {
        /// <summary>
        /// OpeningBaud and MaxBaud are independent fields; nothing here checks that the opening
        /// rate is at most the maximum.
        /// </summary>
        private int _openingBaud;		//openingBaud = baudrate
        private int _maxBaud;				//max baudrate used for operation (not setting)
        /// <summary>
        /// Starts null; no length or character check is made on assignment.
        /// </summary>
        private string _modeEDeviceAddress;//Manufacturer’s ID code
        /// <summary>
        /// Stored as a bare int with no unit attached, so callers must agree on the unit used.
        /// </summary>
        private int _swapBaudDelay;			//delay after changing modes

        /// <summary>
        /// openingBaud = baudrate
        /// </summary>
        public int OpeningBaud
        {
            get { return _openingBaud; }
            set { _openingBaud = value; }
        }
        /// <summary>
        /// max baudrate used for operation (not setting)
        /// </summary>
        public int MaxBaud
        {
            get { return _maxBaud; }
            set { _maxBaud = value; }
        }
        /// <summary>
        /// Manufacturer’s ID code
        /// </summary>
        public string ModeEDeviceAddress
        {
            get { return _modeEDeviceAddress; }
            set { _modeEDeviceAddress = value; }
        }
        /// <summary>
        /// delay after changing modes
        /// </summary>
        public int SwapBaudDelay
        {
            get { return _swapBaudDelay; }
            set { _swapBaudDelay = value; }
        }
    }
}

using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.Params
{
    /// <summary>
    /// Class ComPortUtil.
    /// </summary>
    public class ComPortUtil
    {
        /// <summary>
        /// The 0 to 4 range is not checked; any int is stored, and the default of 0 means no port.
        /// </summary>
        private int _comPortNumber;		// Com Port number, 1 - 4, 0 = None
        /// <summary>
        /// Although the comment speaks of 0 and 1, the field is a bool and defaults to false.
        /// </summary>
        private bool _echoing;			//0, 1 = HDLC Operation, no IEC

        /// <summary>
        /// Com Port number, 1 - 4, 0 = None
        /// </summary>
        public int ComPortNumber
        {
            get { return _comPortNumber; }
            set { _comPortNumber = value; }
        }
        /// <summary>
        /// 0, 1 = HDLC Operation, no IEC
        /// </summary>
        public bool Echoing
        {
            get { return _echoing; }
            set { _echoing = value; }
        }
    }
}

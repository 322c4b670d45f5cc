using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.DBUtility
{
    /// <summary>
    /// Class ObjectClassUtil.
    /// </summary>
    public class ObjectClassUtil
    {
        /// <summary>
        /// No field has an initializer, so a fresh instance holds ClassID 0 and a null
        /// ClassDiscription until something assigns them.
        /// </summary>
        private int _clsid;
        private string _clsname;

        /// <summary>
        /// Class ID.
        /// </summary>
        public int ClassID
        {
            get { return _clsid; }
            set { _clsid = value; }
        }
        /// <summary>
        /// Class Discription.
        /// </summary>
        public string ClassDiscription
        {
            get { return _clsname; }
            set { _clsname = value; }
        }
    }
}

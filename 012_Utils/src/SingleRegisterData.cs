/*
 * Holds the outcome of one operation on a single object: its class ID, OBIS code, a result string,
 * a class name and a description. Every property reads and writes its field directly, with no
 * checks.
 */
using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils
{
    /// <summary>
    /// Class SingleRegisterData.
    /// </summary>
    public class SingleRegisterData
    {
        /// <summary>
        /// The class ID defaults to 0 and the class name to null. The two are not kept in step, so
        /// ClassName does not change when ClassID is reassigned.
        /// </summary>
        private int _classid;
        private string _obis;
        /// <summary>
        /// The result is free text, null until it is set, and no fixed set of values is enforced.
        /// </summary>
        private string _result;
        private string _classname;
        private string _description;

        /// <summary>
        /// ClassID
        /// </summary>
        public int ClassID
        {
            get { return _classid; }
            set { _classid = value; }
        }
        /// <summary>
        /// OBIS code
        /// </summary>
        public string OBISCode
        {
            get { return _obis; }
            set { _obis = value; }
        }
        /// <summary>
        /// Operation result
        /// </summary>
        public string Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Class Name
        /// </summary>
        public string ClassName
        {
            get { return _classname; }
            set { _classname = value; }
        }
        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}

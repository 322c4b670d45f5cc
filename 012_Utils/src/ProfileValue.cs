using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils
{
    /// <summary>
    /// Class ProfileValue.
    /// </summary>
    public class ProfileValue
    {
        /// <summary>
        /// Built in the constructor so Values is never null on a fresh instance, but the setter
        /// accepts null and later reads may then fail.
        /// </summary>
        private System.Collections.Generic.List<string> _valueLists;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ProfileValue()
        {
            _valueLists = new System.Collections.Generic.List<string>();
        }
        /// <summary>
        /// Value of Load Profile
        /// </summary>
        public System.Collections.Generic.List<string> Values
        {
            get { return _valueLists; }
            // Assigning replaces the list reference itself rather than copying its items, so the
            // caller's list is shared.
            set { _valueLists = value; }
        }
    }
}

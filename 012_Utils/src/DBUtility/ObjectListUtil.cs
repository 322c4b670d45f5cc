using System;
using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.DBUtility
{
    /// <summary>
    /// Class ObjectListUtil.
    /// </summary>
    public class ObjectListUtil
    {
        /// <summary>
        /// ShortName is the only string with a non-null default, the empty string; OBISCodeNumber
        /// starts null.
        /// </summary>
        private int _serialNumber;
        private int _classid;
        private int _classversion;
        private string _obiscodenumber;
        private string _shortname = "";
        /// <summary>
        /// Stored as an int rather than a bool, so any value other than the expected flags is
        /// accepted as is.
        /// </summary>
        private int _isattribute;
        private int _attributeid;
        /// <summary>
        /// Access rights are kept as a raw int; no decoding of the mode is done here.
        /// </summary>
        private int _accessmode;
        private int _obj_set_ver;

        /// <summary>
        /// Serial Number
        /// </summary>
        public int SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        /// <summary>
        /// Class Id
        /// </summary>
        public int ClassID
        {
            get { return _classid; }
            set { _classid = value; }
        }
        /// <summary>
        /// Class Version
        /// </summary>
        public int ClassVersion
        {
            get { return _classversion; }
            set { _classversion = value; }
        }
        /// <summary>
        /// OBIS Code
        /// </summary>
        public string OBISCodeNumber
        {
            get { return _obiscodenumber; }
            set { _obiscodenumber = value; }
        }
        /// <summary>
        /// Short Name
        /// </summary>
        public string ShortName
        {
            get { return _shortname; }
            set { _shortname = value; }
        }
        /// <summary>
        /// Flag of Attribute
        /// </summary>
        public int IsAttribute
        {
            get { return _isattribute; }
            set { _isattribute = value; }
        }
        /// <summary>
        /// Attribute ID
        /// </summary>
        public int AttributeID
        {
            get { return _attributeid; }
            set { _attributeid = value; }
        }
        /// <summary>
        /// Access Rights
        /// </summary>
        public int AccessModeRights
        {
            get { return _accessmode; }
            set { _accessmode = value; }
        }
        /// <summary>
        /// Version of Changed Object
        /// </summary>
        public int Obj_Set_Ver
        {
            get { return _obj_set_ver; }
            set { _obj_set_ver = value; }
        }
    }
}

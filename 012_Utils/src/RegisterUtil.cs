/*
 * Carries one register reading: its OBIS code, name, attribute ID, value and unit as strings, plus
 * an integer class ID. Nothing is parsed, checked or converted; each property just stores and
 * returns its field.
 */
using System;
using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils
{
    /// <summary>
    /// Class RegisterUtil.
    /// </summary>
    public class RegisterUtil
    {
        private string _obis;
        private int _classid;
        private string _name;
        /// <summary>
        /// The attribute ID is held as a string here, while ObjectListUtil.AttributeID is an int,
        /// so callers must convert between the two.
        /// </summary>
        private string _attrid;
        private string _value;
        private string _unit;

        /// <summary>
        /// OBIS code
        /// </summary>
        public string OBISCode
        {
            get { return _obis; }
            set { _obis = value; }
        }
        /// <summary>
        /// Class ID
        /// </summary>
        public int ClassID
        {
            get { return _classid; }
            set { _classid = value; }
        }
        /// <summary>
        /// Attribute Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Attribute ID
        /// </summary>
        public string AttributeID
        {
            get { return _attrid; }
            set { _attrid = value; }
        }
        /// <summary>
        /// Value
        /// </summary>
        public string Value
        {
            // Value and unit are separate strings, and both stay null until they are set; nothing
            // here formats or combines them.
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Unit
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
    }
}

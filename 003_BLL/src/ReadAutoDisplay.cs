/*
 * Reads one object attribute through the classData member of the ClassDLMS passed in, and formats
 * it as a single "OBIS;value" auto-display entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melsazo.DLMS;

namespace BLL
{
    public class ReadAutoDisplay
    {
        public ReadAutoDisplay(ClassDLMS dlms)
        {
            _dlms = dlms;
        }

        private ClassDLMS _dlms;
        private StringBuilder sb = new StringBuilder();

        private static object obj = new object();

        /// <summary>
        /// Sets OBISCode and AttributeID on classData, so a concurrent caller would overwrite them.
        /// Returns an empty string when Get fails. On success it returns the OBIS code as classData
        /// holds it after Get, a semicolon, then the value; a null value gives an empty part after
        /// the semicolon.
        /// </summary>
        internal String AutoDisplayList(String obis, Byte attrid)
        {
            if (sb.Length > 0)
            {
                sb.Remove(0, sb.Length);
            }
            _dlms.classData.OBISCode = obis;
            _dlms.classData.AttributeID = attrid;
            if (_dlms.classData.Get())
            {
                sb.Append(_dlms.classData.OBISCode);
                sb.Append(";");
                sb.Append(Convert.ToString(_dlms.classData.Value));
            }
            return sb.ToString();
        }
    }
}

/*
 * Reads one object attribute through the classData member of the ClassDLMS passed in, and formats
 * it as an "OBIS;value" push-button display entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melsazo.DLMS;

namespace BLL
{
    public class ReadPushButtonDisplay
    {
        public ReadPushButtonDisplay(ClassDLMS dlms)
        {
            _dlms = dlms;
        }

        private ClassDLMS _dlms;
        private StringBuilder sb = new StringBuilder();
        private static object obj = new object();

        /// <summary>
        /// The per-instance builder is emptied first, so no text from an earlier entry leaks into
        /// the result. A failed Get yields an empty string. Success yields the OBIS code read back
        /// from classData, a semicolon, and the value converted with Convert.ToString.
        /// </summary>
        internal String ReadPushButtonList(String obis, Byte attrid)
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

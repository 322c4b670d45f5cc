/*
 * Holds descriptions of DLMS capture objects and loads the objects nested inside one. Detail
 * entries map raw values to readable text, and the combo-box subclasses add index, OBIS and time
 * strings. The wrapper fills its nested list through a load profile object built for the main
 * object's OBIS.
 */
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Opal    
{
    public class CaptureObjDetail
    {
        public string ClassId;
        public string Obis;
        public string AttributeId;
        public string Description;
        public StrFormat strFormat = StrFormat.sf_None;
        public Dictionary<string, string> ValueDescriptions = new Dictionary<string, string>();
        /// <summary>
        /// Returns empty text when no map exists, but null for a missing key, since TryGetValue
        /// then sets s to null.
        /// </summary>
        internal string GetValueDescription(string sValue)
        {
            string s = "";
            if (ValueDescriptions != null)
            {
                ValueDescriptions.TryGetValue(sValue, out s);
            }
            return s;
        }
    }

    public class CaptureObjsInCaptureObj
    {
        public CaptureObject mainObj;
        public List<CaptureObject> lstDetailObj;
        public CaptureObjsInCaptureObj()
        {
        }
        public CaptureObjsInCaptureObj(CaptureObject _mainObj)
        {
            mainObj = _mainObj;
        }
        /// <summary>
        /// Needs mainObj set first; lstDetailObj changes only when filling succeeds, so after a
        /// failure it keeps its earlier value.
        /// </summary>
        public bool GetCaptureObjsByCaptureObj(BLL.DLMSOperator dlmsoper)
        {
            LoadProfileClass lpc = new LoadProfileClass();
            lpc.oBis = mainObj.OBIS;
            bool bRet = lpc.FillCaptureObject(dlmsoper, mainObj.OBIS);
            if (bRet)
            {
                lstDetailObj = lpc.CaptureObjects;
            }
            return bRet;
        }
    }

    public class CaptureObjDetailOfDefineCombox:CaptureObjDetail
    {
        public string DataIndex;
        public string ObisCode;
    }
    public class CaptureObjDetailOfDefineComboxTime : CaptureObjDetailOfDefineCombox
    {
        public string display_date_time;
    }

}

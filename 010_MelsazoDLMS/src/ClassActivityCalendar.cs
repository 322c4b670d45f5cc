/*
 * Reads and writes the attributes of an activity calendar object over DLMS. Each request is built
 * as XML from an attribute number, exchanged through ClDLMS.ProtocolManager, and the reply is
 * mapped back onto fields. The caller sets AttributeID and OBISCode first, then calls GetRequest
 * or SetRequest. Both dispatch on that number to the same fields, so a get fills the field that a
 * later set would send. Active and passive tables share the same set helpers, and the three
 * data-type fields decide how start times and the activation time are encoded. Day tables can be
 * written one profile per request or all in one request.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Holds one local copy of every calendar attribute. A get overwrites only the field for the
    /// attribute just read, and a set sends whichever field matches AttributeID, so fields for
    /// other attributes keep their earlier values.
    /// </summary>
    public class ClassActivityCalendar : ClassBase
    {
        #region Variable
        /// <summary>
        /// Encoding type passed when season profile start times are built into XML. It starts as
        /// OctetString and can be changed through SeasonProfileStartTimeDataType before a set.
        /// </summary>
        private int seasonProfileStartTimeDataType       = (int)RegisterTypeEx.OctetString; //9
        /// <summary>
        /// Same role for day profile start times, used by every day-table write path and by
        /// GetXML_SetWithList.
        /// </summary>
        private int dayProfileStartTimeDataType          = (int)RegisterTypeEx.OctetString; //9
        /// <summary>
        /// Encoding type for the attribute 10 activation time, used both by SetDateTimeRequest and
        /// by the set-with-list XML.
        /// </summary>
        private int dateTimeDataType                     = (int)RegisterTypeEx.OctetString; //9
        private string activeCalendarName                = null;
        private List<SeasonProfile> activeSeasonProfileTable = null;
        private List<WeekProfile> activeWeekProfileTable     = null;
        private List<DayProfile> activeDayProfileTable       = null;
        private string passiveCalendarName                = null;
        private List<SeasonProfile> passiveSeasonProfileTable = null;
        private List<WeekProfile> passiveWeekProfileTable     = null;
        private List<DayProfile> passiveDayProfileTable       = null;
        /// <summary>
        /// Filled by a get of attribute 10 and sent as it stands, together with dateTimeDataType,
        /// by a set of attribute 10.
        /// </summary>
        private CustomDateTime activePassiveCalendarTime;
        /// <summary>
        /// for setting DayProfileList, records the result of each day profile set separately.
        /// </summary>
        private List<bool> dayProfileSucess = new List<bool>();
        #region PublicProperty

        public string ActiveCalendarName
        {
            get { return activeCalendarName; }
            set { activeCalendarName = value; }
        }
        public List<SeasonProfile> ActiveSeasonProfileTable
        {
            get { return activeSeasonProfileTable; }
            set { activeSeasonProfileTable = value; }
        }
        public List<WeekProfile> ActiveWeekProfileTable
        {
            get { return activeWeekProfileTable; }
            set { activeWeekProfileTable = value; }
        }
        public List<DayProfile> ActiveDayProfileTable
        {
            get { return activeDayProfileTable; }
            set { activeDayProfileTable = value; }
        }
        public string PassiveCalendarName
        {
            get { return passiveCalendarName; }
            set { passiveCalendarName = value; }
        }
        public List<SeasonProfile> PassiveSeasonProfileTable
        {
            get { return passiveSeasonProfileTable; }
            set { passiveSeasonProfileTable = value; }
        }
        public List<WeekProfile> PassiveWeekProfileTable
        {
            get { return passiveWeekProfileTable; }
            set { passiveWeekProfileTable = value; }
        }
        public List<DayProfile> PassiveDayProfileTable
        {
            get { return passiveDayProfileTable; }
            set { passiveDayProfileTable = value; }
        }
        public int SeasonProfileStartTimeDataType
        {
            get { return seasonProfileStartTimeDataType; }
            set { seasonProfileStartTimeDataType = value; }
        }
        public int DayProfileStartTimeDataType
        {
            get { return dayProfileStartTimeDataType; }
            set { dayProfileStartTimeDataType = value; }
        }
        public int DateTimeDataType
        {
            get { return dateTimeDataType; }
            set { dateTimeDataType = value; }
        }
        public CustomDateTime ActivePassiveCalendarTime
        {
            get { return activePassiveCalendarTime; }
            set { activePassiveCalendarTime = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Sets the class id and starts all six tables as empty lists, so SetDayProfileTable can
        /// iterate a table that was never read.
        /// </summary>
        public ClassActivityCalendar(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = (ushort)CosemClassId.ActivityCalendar;

            activeSeasonProfileTable = new List<SeasonProfile>();
            activeWeekProfileTable   = new List<WeekProfile>();
            activeDayProfileTable    = new List<DayProfile>();

            passiveSeasonProfileTable = new List<SeasonProfile>();
            passiveWeekProfileTable   = new List<WeekProfile>();
            passiveDayProfileTable    = new List<DayProfile>();
        }
        /// <summary>
        /// Leaves classId unset and every table null; tables must be assigned before a set that
        /// iterates them.
        /// </summary>
        public ClassActivityCalendar()
        { }

        /// <summary>
        /// Attribute 0 is rejected with a message. Every other number goes to the single-attribute
        /// get, including numbers this class has no field for.
        /// </summary>
        public override bool GetRequest()
        {
            if (AttributeID == 0)
            {
                ClassDLMS.resMessage = "Service Not Supported!";
                return false;
            }
            return GetRequestNormal();
        }

        /// <summary>
        /// Builds a get for one attribute, sends it, and writes the decoded value into the matching
        /// field. It returns false on transport failure, null data, a missing Data1 entry or a
        /// DataAccessError. Numbers above 10 return true without storing anything.
        /// </summary>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> lstobIns = new List<ObjectInstance>();
            ObjectInstance obIns          = new ObjectInstance();
            obIns.CLSID                   = classId;
            obIns.OBISCode                = OBISCode;
            obIns.AttrID                  = AttributeID;
            lstobIns.Add(obIns);

            byte invokeId;
            // 0xC1 is used when the association asked for confirmed service, 0x81 otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string strRequest = ParseXML.BuildGetRequestNormal(invokeId, obIns);

            string resXml = "";
            bool res      = ClDLMS.ProtocolManager.SendRecvXml(strRequest, ref resXml);
            if (!res)
            {
                return false;
            }
            Hashtable htDataResult = new Hashtable();
            Hashtable htData       = new Hashtable();
            // When ParseXmlToData returns true, the parsed table is passed through GetBlockData
            // with the instance list; otherwise the parsed table is used directly.
            if (ParseXML.ParseXmlToData(ref resXml, lstobIns, ref htDataResult))
            {
                htData = ClDLMS.ProtocolManager.GetBlockData(htDataResult, lstobIns, false);
            }
            else
            {
                htData = htDataResult;
            }

            if (htData == null)
            {
                return false;
            }
            string errString;
            string errDataAccess = "DataAccessError";
            if (htData.ContainsKey("Data1"))
            {
                if (htData["Data1"] == null)
                {
                    return false;
                }
                errString = htData["Data1"].ToString();
                // This is a case-insensitive match on the first 15 characters, so a value such as
                // "dataaccesserror-ReadWriteDenied" counts as an error and is stored in
                // resMessage.
                if (String.Compare(errDataAccess, 0, errString, 0, errDataAccess.Length, true) == 0)
                {
                    ClassDLMS.resMessage = errString;
                    return false;
                }

                
                if (obIns.AttrID == (byte)AttributeType.AttrType1)
                {
                    // Values are cast straight from the hashtable. The parser must hand back the
                    // exact type each branch expects (string, a List of profiles, or
                    // CustomDateTime), or the cast throws.
                    LogicalName = (string)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType2)
                {
                    // Names arrive as octet-string text and are turned back into plain strings;
                    // SetPassiveCalendarName does the reverse on write.
                    activeCalendarName=UsefulFunction.OctetStringToString((string)htData["Data1"]);
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType3)
                {
                    activeSeasonProfileTable = (List<SeasonProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType4)
                {
                    activeWeekProfileTable = (List<WeekProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType5)
                {
                    activeDayProfileTable = (List<DayProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType6)
                {
                    passiveCalendarName=UsefulFunction.OctetStringToString((string)htData["Data1"]);
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType7)
                {
                    passiveSeasonProfileTable = (List<SeasonProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType8)
                {
                    passiveWeekProfileTable = (List<WeekProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType9)
                {
                    passiveDayProfileTable = (List<DayProfile>)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType10)
                {
                    activePassiveCalendarTime = (CustomDateTime)htData["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        public override bool SetRequest()
        {
            return SetRequestNormalPlus();
        }

        /// <summary>
        /// Routes each writable attribute to its sender. Attributes 2 and 6 both go through
        /// SetPassiveCalendarName, taking activeCalendarName and passiveCalendarName respectively,
        /// while 3/7, 4/8 and 5/9 share the season, week and day helpers. Attribute 1 and anything
        /// above 10 fail with a message.
        /// </summary>
        private bool SetRequestNormalPlus()
        {
            if (AttributeID == (byte)AttributeType.AttrType2)
            {
                return SetPassiveCalendarName(activeCalendarName);

            }
            else if (AttributeID == (byte)AttributeType.AttrType3)
            {
                return SetSeasonProfileTable(activeSeasonProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType4)
            {
                return SetWeekProfileTable(activeWeekProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType5)
            {
                // Day tables go out one profile per request here; SetDayProfileTableInOne is the
                // single-request alternative.
                return SetDayProfileTable(activeDayProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType6)
            {
                return SetPassiveCalendarName(passiveCalendarName);
            }
            else if (AttributeID == (byte)AttributeType.AttrType7)
            {
                return SetSeasonProfileTable(passiveSeasonProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType8)
            {
                return SetWeekProfileTable(passiveWeekProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType9)
            {
                return SetDayProfileTable(passiveDayProfileTable);
            }
            else if (AttributeID == (byte)AttributeType.AttrType10)
            {
                return SetDateTimeRequest(activePassiveCalendarTime, dateTimeDataType);
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }
        /// <summary>
        /// Produces only the data element for the current attribute, for a caller that assembles a
        /// set-with-list request itself; nothing is sent. Names are converted to octet-string text
        /// first, and the type arguments match those used by the direct set helpers. Unsupported
        /// attributes return null with a message.
        /// </summary>
        public XmlElement GetXML_SetWithList(XmlDocument xmldoc)
        {
            if (AttributeID == (byte)AttributeType.AttrType2)
            {
                string activeCalString = UsefulFunction.StringToOctetString(activeCalendarName);
                return BuildXmlTextFromData(activeCalString, xmldoc);

            }
            else if (AttributeID == (byte)AttributeType.AttrType3)
            {
                return BuildXmlTextFromData(activeSeasonProfileTable, xmldoc, seasonProfileStartTimeDataType);
            }
            else if (AttributeID == (byte)AttributeType.AttrType4)
            {
                return BuildXmlTextFromData(activeWeekProfileTable, xmldoc);
            }
            else if (AttributeID == (byte)AttributeType.AttrType5)
            {
                return BuildXmlTextFromData(activeDayProfileTable, xmldoc, dayProfileStartTimeDataType);
            }
            else if (AttributeID == (byte)AttributeType.AttrType6)
            {
                string strPassiv = UsefulFunction.StringToOctetString(passiveCalendarName);
                return BuildXmlTextFromData(strPassiv, xmldoc);
            }
            else if (AttributeID == (byte)AttributeType.AttrType7)
            {
                return BuildXmlTextFromData(passiveSeasonProfileTable, xmldoc, seasonProfileStartTimeDataType);
            }
            else if (AttributeID == (byte)AttributeType.AttrType8)
            {
                return BuildXmlTextFromData(passiveWeekProfileTable, xmldoc);
            }
            else if (AttributeID == (byte)AttributeType.AttrType9)
            {
                return BuildXmlTextFromData(passiveDayProfileTable, xmldoc, dayProfileStartTimeDataType);
            }
            else if (AttributeID == (byte)AttributeType.AttrType10)
            {
                return BuildXmlTextFromData(activePassiveCalendarTime, xmldoc, dateTimeDataType);
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return null;
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so this writes whatever name the caller
        /// passes. An empty reply counts as success; otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetPassiveCalendarName(string passiveCalendarName)
        {
            string txtSetInit = "";
            string txtRes = "";
            string pCalendarName = UsefulFunction.StringToOctetString(passiveCalendarName);
            //build set request
            if (BuildXmlTextFromObjectType(pCalendarName, ref txtSetInit, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (txtRes.Length > 0)
            {
                return ParseXML.ParseSetResponse(txtRes);
            }
            return true;
        }
        /// <summary>
        /// This is the send-and-check pattern shared by the set helpers. It returns false if the
        /// request cannot be built or the exchange fails, true on an empty reply, and otherwise the
        /// parsed set result.
        /// </summary>
        private bool SetSeasonProfileTable(List<SeasonProfile> data)
        {
            string txtSetInit = "";
            string txtRes = "";
            //build set request
            if (BuildXmlTextFromObjectType(data, ref txtSetInit, XmlType.SetRequestNormal, seasonProfileStartTimeDataType))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (txtRes != "")
            {
                return ParseXML.ParseSetResponse(txtRes);
            }
            return true;
        }
        private bool SetWeekProfileTable(List<WeekProfile> data)
        {
            string txtSetInit = "";
            string txtRes = "";
            //build set request
            if (BuildXmlTextFromObjectType(data, ref txtSetInit, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (txtRes != "")
            {
                return ParseXML.ParseSetResponse(txtRes);
            }
            return true;
        }

        /// <summary>
        /// Writes the whole day table of attribute 5 or 9 in a single request. Any other
        /// AttributeID, or a null table, returns false without a message.
        /// </summary>
        public bool SetDayProfileTableInOne()
        {
            List<DayProfile> data = null;
            //in one
            if (AttributeID == (byte)AttributeType.AttrType5)
            {
                data = activeDayProfileTable;
            }
            else if (AttributeID == (byte)AttributeType.AttrType9)
            {
                data = passiveDayProfileTable;
            }

            if (data != null)
            {
                string txtSetInit = "";
                string txtRes = "";

                //build set request
                if (BuildXmlTextFromObjectType(data, ref txtSetInit, XmlType.SetRequestNormal, dayProfileStartTimeDataType))
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                if (txtRes != "")
                {
                    return ParseXML.ParseSetResponse(txtRes);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends each day profile as its own one-element table and records every reply in
        /// dayProfileSucess. A build or transport failure returns false at once, leaving the
        /// results gathered so far in the list. An empty table returns true.
        /// </summary>
        private bool SetDayProfileTable(List<DayProfile> data)
        {
            // Results from an earlier call are cleared so the final AND covers only this call's
            // profiles.
            if (dayProfileSucess.Count > 0) 
            {
                dayProfileSucess.Clear();
            }
            foreach (DayProfile dayProfile in data)
            {
                string txtSetInit = "";
                string txtRes = "";

                List<DayProfile> dayProfileList = new List<DayProfile>();
                dayProfileList.Add(dayProfile);
                //build set request
                if (BuildXmlTextFromObjectType(dayProfileList, 
                    ref txtSetInit, XmlType.SetRequestNormal, dayProfileStartTimeDataType))
                {
                    if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                if (txtRes != "")
                {
                    dayProfileSucess.Add(ParseXML.ParseSetResponse(txtRes));
                }
                else 
                {
                    dayProfileSucess.Add(true);
                }
            }

            // True only if every recorded reply succeeded; for example, results true, false, true
            // give false.
            bool sucessToSet = true;
            foreach (bool sucess in dayProfileSucess)
            {
                sucessToSet &= sucess;
            }

            return sucessToSet;
        }


        /// <summary>
        /// Invokes method 1 through the base helper ActionDataWithInteger0 and returns its result.
        /// </summary>
        public bool ActivatePassiveCalendar()
        {
            return ActionDataWithInteger0(1);
        }
    }
}

/*
 * Wraps the Activity Calendar interface class: each instance keeps its own active and passive
 * calendar names, season, week and day profile tables and activation time, and moves one attribute
 * at a time to or from the device. The transfer goes through the shared object reached by
 * DLMS._classDLMS.ClassActivityCalendar. Get, Set, GetXML_SetWithList and ActivatePassiveCalendar
 * all write the OBIS code and an attribute or method id into that object before calling it, so it
 * holds whatever the last call left there. Failures return false (or null) and put a message into
 * the static ClassDLMS._errMessage, which callers read after the call.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using System.Xml;
using Utils;

namespace BLL
{
    public class ClassActivityCalendar : ClassBase
    {
        string activeCalendarName;
        public string ActiveCalendarName
        {
            get { return activeCalendarName; }
            set { activeCalendarName = value; }
        }

        List<Melsazo.DLMS.SeasonProfile> activeSeasonProfileTable;
        public List<Melsazo.DLMS.SeasonProfile> ActiveSeasonProfileTable
        {
            get { return activeSeasonProfileTable; }
            set { activeSeasonProfileTable = value; }
        }

        List<Melsazo.DLMS.WeekProfile> activeWeekProfileTable;
        public List<Melsazo.DLMS.WeekProfile> ActiveWeekProfileTable
        {
            get { return activeWeekProfileTable; }
            set { activeWeekProfileTable = value; }
        }

        List<Melsazo.DLMS.DayProfile> activeDayProfileTable;
        public List<Melsazo.DLMS.DayProfile> ActiveDayProfileTable
        {
            get { return activeDayProfileTable; }
            set { activeDayProfileTable = value; }
        }
        string passiveCalendarName;
        public string PassiveCalendarName
        {
            get { return passiveCalendarName; }
            set { passiveCalendarName = value; }
        }

        List<Melsazo.DLMS.SeasonProfile> passiveSeasonProfileTable;
        public List<Melsazo.DLMS.SeasonProfile> PassiveSeasonProfileTable
        {
            get { return passiveSeasonProfileTable; }
            set { passiveSeasonProfileTable = value; }
        }

        List<Melsazo.DLMS.WeekProfile> passiveWeekProfileTable;
        public List<Melsazo.DLMS.WeekProfile> PassiveWeekProfileTable
        {
            get { return passiveWeekProfileTable; }
            set { passiveWeekProfileTable = value; }
        }

        List<Melsazo.DLMS.DayProfile> passiveDayProfileTable;
        public List<Melsazo.DLMS.DayProfile> PassiveDayProfileTable
        {
            get { return passiveDayProfileTable; }
            set { passiveDayProfileTable = value; }
        }

        CustomDateTime activePassiveCalendarTime;
        public CustomDateTime ActivePassiveCalendarTime
        {
            get { return activePassiveCalendarTime; }
            set { activePassiveCalendarTime = value; }
        }

        /// <summary>
        /// These data type codes all default to 9 and are forwarded unchanged to the shared object
        /// before a general Set. Only the day profile one is also used by the combined day-profile
        /// write.
        /// </summary>
        int seasonProfileStartTimeDataType = 9;
        public int SeasonProfileStartTimeDataType { get { return this.seasonProfileStartTimeDataType; } set { this.seasonProfileStartTimeDataType = value; } }

        int dayProfileStartTimeDataType = 9;
        public int DayProfileStartTimeDataType { get { return dayProfileStartTimeDataType; } set { this.dayProfileStartTimeDataType = value; } }

        int dateTimeDataType = 9;
        public int DateTimeDataType { get { return this.dateTimeDataType; } set { this.dateTimeDataType = value; } }

        /// <summary>
        /// Selects the write path in Set: values 2, 3, 8 and 10 send day profile tables through
        /// SetDayProfileTableInOne instead of SetRequest. The field starts at 0, which takes the
        /// general path.
        /// </summary>
        int projectType;
        public int ProjectType { get { return this.projectType; } set { this.projectType = value; } }

        /// <summary>
        /// All six tables start as empty lists, so the table properties do not return null until a
        /// caller or a Get assigns something else.
        /// </summary>
        public ClassActivityCalendar(ClassDLMS dlms)
            : base(dlms)
        {
            this.classId = (int)CosemClassId.ActivityCalendar;
            activeSeasonProfileTable = new List<Melsazo.DLMS.SeasonProfile>();
            activeWeekProfileTable = new List<Melsazo.DLMS.WeekProfile>();
            activeDayProfileTable = new List<Melsazo.DLMS.DayProfile>();
            passiveSeasonProfileTable = new List<Melsazo.DLMS.SeasonProfile>();
            passiveWeekProfileTable = new List<Melsazo.DLMS.WeekProfile>();
            passiveDayProfileTable = new List<Melsazo.DLMS.DayProfile>();
        }

        /// <summary>
        /// Reads the single attribute named by AttributeID and copies only that one into this
        /// object; every other field keeps its previous value. It needs a live connection or a
        /// pre-established association, otherwise it fails with the disconnect message.
        /// </summary>
        public override bool Get()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Attribute 0 is rejected before any request is sent.
                if (AttributeID == 0)
                {
                    ClassDLMS._errMessage = "Service Not Supported!";
                    return false;
                }

                // GetRequest takes no arguments, so the OBIS code and attribute id are handed over
                // through the shared object first.
                DLMS._classDLMS.ClassActivityCalendar.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassActivityCalendar.AttributeID = this.AttributeID;

                if (DLMS._classDLMS.ClassActivityCalendar.GetRequest())
                {
                    // Attribute 1 goes to the inherited LogicName. Ids 2 to 10 map in order onto
                    // the active name, the active season, week and day tables, the passive name,
                    // the passive season, week and day tables, and the activation time. For
                    // example, AttributeID 7 fills PassiveSeasonProfileTable.
                    if (AttributeID == 1) LogicName = DLMS._classDLMS.ClassActivityCalendar.LogicalName;
                    else if (AttributeID == 2) activeCalendarName = DLMS._classDLMS.ClassActivityCalendar.ActiveCalendarName;
                    else if (AttributeID == 3) activeSeasonProfileTable = DLMS._classDLMS.ClassActivityCalendar.ActiveSeasonProfileTable;
                    else if (AttributeID == 4) activeWeekProfileTable = DLMS._classDLMS.ClassActivityCalendar.ActiveWeekProfileTable;
                    else if (AttributeID == 5) activeDayProfileTable = DLMS._classDLMS.ClassActivityCalendar.ActiveDayProfileTable;
                    else if (AttributeID == 6) passiveCalendarName = DLMS._classDLMS.ClassActivityCalendar.PassiveCalendarName;
                    else if (AttributeID == 7) passiveSeasonProfileTable = DLMS._classDLMS.ClassActivityCalendar.PassiveSeasonProfileTable;
                    else if (AttributeID == 8) passiveWeekProfileTable = DLMS._classDLMS.ClassActivityCalendar.PassiveWeekProfileTable;
                    else if (AttributeID == 9) passiveDayProfileTable = DLMS._classDLMS.ClassActivityCalendar.PassiveDayProfileTable;
                    else if (AttributeID == 10) activePassiveCalendarTime = DLMS._classDLMS.ClassActivityCalendar.ActivePassiveCalendarTime;

                    return true;
                }
                else
                {
                    // The shared object's ResultMessage explains the failure and becomes the
                    // static error text that callers check.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else
            {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }

        /// <summary>
        /// Writes the one attribute named by AttributeID from this object's field, with the same
        /// connection requirement as Get. Attribute 1, and any id outside 2 to 10, is refused with
        /// an error before anything is sent.
        /// </summary>
        public override bool Set()
        {
            if (DLMS._classDLMS.DeviceConnected || DLMS.bPreEstablished)
            {
                // Combined day-profile write: for project type 2, 3, 8 or 10 with attribute 5 or
                // 9, the chosen day table goes out through SetDayProfileTableInOne, and only the
                // day profile data type is forwarded. For example, ProjectType 8 with AttributeID
                // 9 sends PassiveDayProfileTable this way. ProjectType 8 with AttributeID 4 falls
                // through to the general path below.
                if ((projectType == 2 || projectType == 3 || projectType == 8 || projectType == 10)&& (AttributeID == 5 || AttributeID == 9))
                {
                    if (AttributeID == 5) DLMS._classDLMS.ClassActivityCalendar.ActiveDayProfileTable = activeDayProfileTable;
                    else if (AttributeID == 9) DLMS._classDLMS.ClassActivityCalendar.PassiveDayProfileTable = passiveDayProfileTable;
                    DLMS._classDLMS.ClassActivityCalendar.OBISCode = this.OBISCode;
                    DLMS._classDLMS.ClassActivityCalendar.AttributeID = this.AttributeID;
                    DLMS._classDLMS.ClassActivityCalendar.DayProfileStartTimeDataType = dayProfileStartTimeDataType;
                    if (DLMS._classDLMS.ClassActivityCalendar.SetDayProfileTableInOne())
                        return true;
                    else
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }

                // General path: the value is staged first, and the final else returns before any
                // id or data type reaches the shared object.
                if (AttributeID == 2) DLMS._classDLMS.ClassActivityCalendar.ActiveCalendarName = activeCalendarName;
                else if (AttributeID == 3) DLMS._classDLMS.ClassActivityCalendar.ActiveSeasonProfileTable = activeSeasonProfileTable;
                else if (AttributeID == 4) DLMS._classDLMS.ClassActivityCalendar.ActiveWeekProfileTable = activeWeekProfileTable;
                else if (AttributeID == 5) DLMS._classDLMS.ClassActivityCalendar.ActiveDayProfileTable = activeDayProfileTable;
                else if (AttributeID == 6) DLMS._classDLMS.ClassActivityCalendar.PassiveCalendarName = passiveCalendarName;
                else if (AttributeID == 7) DLMS._classDLMS.ClassActivityCalendar.PassiveSeasonProfileTable = passiveSeasonProfileTable;
                else if (AttributeID == 8) DLMS._classDLMS.ClassActivityCalendar.PassiveWeekProfileTable = passiveWeekProfileTable;
                else if (AttributeID == 9) DLMS._classDLMS.ClassActivityCalendar.PassiveDayProfileTable = passiveDayProfileTable;
                else if (AttributeID == 10) DLMS._classDLMS.ClassActivityCalendar.ActivePassiveCalendarTime = activePassiveCalendarTime;
                else
                {
                    ClassDLMS._errMessage = "Service not supported!!!";
                    return false;
                }

                DLMS._classDLMS.ClassActivityCalendar.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassActivityCalendar.AttributeID = this.AttributeID;
                // All three data type codes are forwarded on every general write, whatever the
                // attribute, so SetRequest never sees codes left over from an earlier Set.
                DLMS._classDLMS.ClassActivityCalendar.SeasonProfileStartTimeDataType = seasonProfileStartTimeDataType;
                DLMS._classDLMS.ClassActivityCalendar.DayProfileStartTimeDataType = dayProfileStartTimeDataType;
                DLMS._classDLMS.ClassActivityCalendar.DateTimeDataType = dateTimeDataType;
                if (DLMS._classDLMS.ClassActivityCalendar.SetRequest())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            else
            {
                ClassDLMS._errMessage = "It was disconnect by the hdlcLayer!";
                return false;
            }
        }

        /// <summary>
        /// Builds, rather than sends, the XML element for setting the current attribute; the shared
        /// object creates it in the given document. The value is staged as in Set, but there is no
        /// connection check, no combined day-profile path and no forwarding of data type codes. For
        /// attribute 1 or any id outside 2 to 10, it returns null and sets an error message.
        /// </summary>
        public XmlElement GetXML_SetWithList(XmlDocument xmldoc)
        {
            if (AttributeID == 2) DLMS._classDLMS.ClassActivityCalendar.ActiveCalendarName = activeCalendarName;
            else if (AttributeID == 3) DLMS._classDLMS.ClassActivityCalendar.ActiveSeasonProfileTable = activeSeasonProfileTable;
            else if (AttributeID == 4) DLMS._classDLMS.ClassActivityCalendar.ActiveWeekProfileTable = activeWeekProfileTable;
            else if (AttributeID == 5) DLMS._classDLMS.ClassActivityCalendar.ActiveDayProfileTable = activeDayProfileTable;
            else if (AttributeID == 6) DLMS._classDLMS.ClassActivityCalendar.PassiveCalendarName = passiveCalendarName;
            else if (AttributeID == 7) DLMS._classDLMS.ClassActivityCalendar.PassiveSeasonProfileTable = passiveSeasonProfileTable;
            else if (AttributeID == 8) DLMS._classDLMS.ClassActivityCalendar.PassiveWeekProfileTable = passiveWeekProfileTable;
            else if (AttributeID == 9) DLMS._classDLMS.ClassActivityCalendar.PassiveDayProfileTable = passiveDayProfileTable;
            else if (AttributeID == 10) DLMS._classDLMS.ClassActivityCalendar.ActivePassiveCalendarTime = activePassiveCalendarTime;
            else
            {
                ClassDLMS._errMessage = "Service not supported!!!";
                return null;
            }

            DLMS._classDLMS.ClassActivityCalendar.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassActivityCalendar.AttributeID = this.AttributeID;
            return DLMS._classDLMS.ClassActivityCalendar.GetXML_SetWithList(xmldoc);
        }
        
        /// <summary>
        /// Invokes method 1 at this OBIS code through the shared object, with no connection check.
        /// An exception is swallowed and returns false without touching _errMessage, so the message
        /// seen afterwards may come from an earlier call.
        /// </summary>
        public bool ActivatePassiveCalendar()
        {
            try
            {
                DLMS._classDLMS.ClassActivityCalendar.OBISCode = OBISCode;
                DLMS._classDLMS.ClassActivityCalendar.MethodID = 1;
                if (DLMS._classDLMS.ClassActivityCalendar.ActivatePassiveCalendar())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reading from a hand-held unit is not available here, and any call throws.
        /// </summary>
        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}

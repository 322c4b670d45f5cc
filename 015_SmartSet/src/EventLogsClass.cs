using System.Collections.Generic;
using PublicClass;
using SmartSet.Forms;

namespace SmartSet
{
    /// <summary>
    /// The meter's event logs: one EventLogProfile per event type, keyed by the type's OBIS (hex),
    /// with the type names read from the XML configuration.
    /// </summary>
    public class EventLogsClass
    {
        protected MeterClass meter;
        protected XMLConfig xmlconfig;
        protected Dictionary<string, string> eventtypes = new Dictionary<string, string>();
        protected Dictionary<string, EventLogProfile> eventloglist = new Dictionary<string, EventLogProfile>();

        public EventLogsClass() { }

        public EventLogsClass(MeterClass _meter, XMLConfig _xmlconfig)
        {
            meter = _meter;
            xmlconfig = _xmlconfig;
            InitEventLog();
        }

        public MeterClass Meter { get { return meter; } }

        public Dictionary<string, string> EventTypes { get { return eventtypes; } }

        public Dictionary<string, EventLogProfile> EventLogList { get { return eventloglist; } }

        public int calendar { get { return meter != null ? meter.calendar : Global.calendar; } }

        protected virtual void LoadEventType()
        {
            Global.LoadEventType(xmlconfig, eventtypes);
        }

        public void LoadEventType(string nodename)
        {
            Global.LoadEventType(xmlconfig, eventtypes, nodename);
        }

        /// <summary>
        /// Loads the event types and builds the log list, unless a list is already held (then the
        /// logs already read stay).
        /// </summary>
        public void InitEventLog()
        {
            if (eventloglist.Count == 0)
            {
                LoadEventType();
                InitLogList();
            }
        }

        /// <summary>
        /// One profile per event type; a type already held keeps its profile and what was read.
        /// </summary>
        public void InitLogList()
        {
            Dictionary<string, EventLogProfile> list = new Dictionary<string, EventLogProfile>();
            foreach (string obis in eventtypes.Keys)
            {
                EventLogProfile profile;
                if (!eventloglist.TryGetValue(obis, out profile))
                {
                    profile = new EventLogProfile(obis, meter);
                }
                list[obis] = profile;
            }
            eventloglist = list;
        }

        /// <summary>
        /// Reads each event log that the list names, by time or (India) by entry.
        /// </summary>
        public bool ReadProfile(BLL.DLMSOperator dlmsoper, byte attr, List<ReadProfileStruct> obislist)
        {
            foreach (EventLogProfile profile in eventloglist.Values)
            {
                int index = Global.GetOBISIndex(profile.OBIS, obislist);
                if (index < 0)
                    continue;
                ReadProfileStruct profileStruct = obislist[index];
                bool ok;
                if (!profileStruct.IsIndia)
                {
                    Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
                    ok = profile.GetProfileList(dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, attr);
                }
                else
                {
                    ok = profile.GetProfileList(dlmsoper, profileStruct.EntryDescrip);
                }
                if (!ok)
                    return false;
            }
            return true;
        }

        public void CopyToHHU(List<MeterDataProfile> list)
        {
            foreach (EventLogProfile profile in eventloglist.Values)
            {
                profile.CopyToHHU(list);
            }
        }

        public void CopyFromHHU(MeterDataProfile meterdataprofile)
        {
            if (meterdataprofile == null || meterdataprofile.OBISCode == null)
                return;
            foreach (EventLogProfile profile in eventloglist.Values)
            {
                if (string.Compare(profile.OBIS, meterdataprofile.OBISCode, true) == 0)
                {
                    profile.CopyFromHHU(meterdataprofile);
                }
            }
        }
    }
}

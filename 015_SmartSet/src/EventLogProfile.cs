using System.Collections.Generic;
using PublicClass;
using SmartSet.Forms;

namespace SmartSet
{
    public class EventLogProfile : BaseClass
    {
        MeterClass meter;
        string obis;
        LoadProfileClass logprofile;

        public string OBIS { get { return obis; } }

        public LoadProfileClass LogProfile { get { return logprofile; } }

        public EventLogProfile(string _obis, MeterClass _meter)
        {
            obis = _obis;
            meter = _meter;
            logprofile = new LoadProfileClass(meter);
            logprofile.OBIS = obis;
        }

        public void CopyFromHHU(MeterDataProfile meterdataprofile)
        {
            if (meterdataprofile != null && logprofile != null)
            {
                logprofile.CopyFromHHU(meterdataprofile);
            }
        }

        public bool GetProfileList(BLL.DLMSOperator dlmsoper, Melsazo.DLMS.CustomDateTime dtfrom, Melsazo.DLMS.CustomDateTime dtto, string obis, byte attr)
        {
            if (logprofile != null)
            {
                return logprofile.GetProfileList(dlmsoper, dtfrom, dtto, obis, attr, false);

            }
            else return false;
        }

        public bool GetProfileList(BLL.DLMSOperator dlmsoper)
        {
            if (logprofile != null)
            {
                return logprofile.GetProfileList(dlmsoper);
            }
            else return false;
        }

        public void CopyToHHU(List<MeterDataProfile> list)
        {
            if (list != null && logprofile != null)
            {
                MeterDataProfile newprofile = logprofile.CopyToHHU(this.OBIS);
                if (newprofile != null)
                    list.Add(newprofile);
            }
        }

        public bool GetProfileList(BLL.DLMSOperator _dlmsoper
            , Melsazo.DLMS.CustomDateTime dtfrom
            , Melsazo.DLMS.CustomDateTime dtto
            , byte attr)
        {
            if (logprofile != null)
            {
                return logprofile.GetProfileList( _dlmsoper, dtfrom, dtto, obis, attr, false);
            }
            return false;
        }

        public bool GetProfileList(BLL.DLMSOperator _dlmsoper, Melsazo.DLMS.EntryDescriptor entry)
        {
            if (logprofile != null)
            {
                return logprofile.GetProfileList(_dlmsoper, entry);
            }
            return false;
        }

        internal void Copy(EventLogProfile eventLogProfile)
        {
            if (logprofile != null && eventLogProfile != null)
            {
                logprofile.Copy
                    (eventLogProfile.logprofile);
            }
        }
    }
}

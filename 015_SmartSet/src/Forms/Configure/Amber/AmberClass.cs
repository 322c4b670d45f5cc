/*
 * Adapts a generic device to the Amber meter through factory overrides: the meter creates an
 * AmberActiveCalendar, which creates an AmberTariffClass, and the meter builds its load profile
 * from a fixed hex identifier string. The tariff class overrides only reading and writing the
 * calendar name, reporting each outcome to the status display.
 */
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure.Amber
{
    public class AmberMeterClass : DeviceClass
    {
        public AmberMeterClass(XMLConfig xmlConfig)
            : base(xmlConfig)
        {
        }

        protected override ActiveCalendar CreateActiveCalendarClass()
        {
            return new AmberActiveCalendar(this);
        }

        protected override void CreateLoadProfileClass(XMLConfig xmlConfig)
        {
            // The hex string is passed unchanged to LoadProfileExtend, along with this meter and
            // the XML configuration.
            loadprofile = new LoadProfileExtend(this, "0100630100FF", xmlConfig);
        }
    }

    public class AmberActiveCalendar : ActiveCalendar
    {
        public AmberActiveCalendar()
        {

        }
        public AmberActiveCalendar(MeterClass _meter)
            : base(_meter)
        {
        }

        protected override TariffClass CreateTariffClass()
        {
            // Passes the inherited meter field, so the tariff works on the same meter as this
            // calendar.
            return new AmberTariffClass(meter);
        }
    }

    public class AmberTariffClass : TariffClass
    {
        public AmberTariffClass()
        {
 
        }
        public AmberTariffClass(MeterClass _meter)
            : base(_meter)
        {

        }

        protected override bool ReadCalendarName(DLMSOperator dlmsoper)
        {
            if (GetCalendarName(dlmsoper))
            {
                ShowStateText(Const.S_Read + "Calendar name " + Const.S_Succ, en_state.en_normal);
                return true;
            }
            else
            {
                // On failure, the status text appends the DLMS layer's error message, and false is
                // returned to the caller.
                ShowStateText(Const.S_Read + "Calendar name " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        protected override bool WriteCalendarName(DLMSOperator dlmsoper)
        {
            if (SetCalendarName(dlmsoper, false))
            {
                ShowStateText(Const.S_Set + "Calendar name " + Const.S_Succ, en_state.en_normal);
                return true;
            }
            else
            {
                ShowStateText(Const.S_Set + "Calendar name " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The activity calendar editor (class 20): calendar name, season, week and day profiles.
    /// </summary>
    public class SingleTariffForm : LayOutForm
    {
        public SingleTariffForm()
        {
        }

        public SingleTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(ConfigItems.Of(activecalendar, "Activity calendar", 20, 2, 3, 4, 5), dlmsoper)
        {
            // the active season, week and day profiles are the meter's to change: Set writes the calendar name
            foreach (DataItem di in dataItemList)
                if (di.Attribute != 2) di.showType = EN_ShowType.ST_Read;
        }
    }
}

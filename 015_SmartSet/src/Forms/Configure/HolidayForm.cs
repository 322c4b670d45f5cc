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
    /// The special days table editor (class 11, attribute 2: the special day entries). bCheckHolidayHasExist tells whether the table is checked against the meter's entries.
    /// </summary>
    public class HolidayForm : LayOutForm
    {
        protected DLMSOperator dlmsOperator;
        protected Holiday holiday;
        protected bool bCheckHolidayHasExist;

        public HolidayForm()
        {
        }

        public HolidayForm(DLMSOperator dlmsoper, Holiday holidayclass, bool _bCheckHolidayHasExist)
            : base(ConfigItems.Of(holidayclass, "Special days", 11, 2), dlmsoper)
        {
            dlmsOperator = dlmsoper;
            holiday = holidayclass;
            bCheckHolidayHasExist = _bCheckHolidayHasExist;
        }

        /// <summary>The plain special days table has no activation time: nothing to read or write.</summary>
        protected virtual bool ReadActivePassiveTariffTime()
        {
            return true;
        }

        protected virtual bool SetActivePassiveTariffTime()
        {
            return true;
        }
    }
}

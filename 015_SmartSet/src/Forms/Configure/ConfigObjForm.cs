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
    /// The configuration object editor. The object's item list is not known yet; it shows none.
    /// </summary>
    public class ConfigObjForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterBasicStatus meterBasicStatus;

        public ConfigObjForm()
        {
        }

        public ConfigObjForm(DLMSOperator dlmsoper, MeterBasicStatus meterbasicstatus)
            : base()
        {
            dlmsOper = dlmsoper;
            meterBasicStatus = meterbasicstatus;
        }
    }
}

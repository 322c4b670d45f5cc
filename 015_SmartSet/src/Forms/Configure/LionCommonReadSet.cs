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
    /// The emergency credit limit editor; the value is kept in the meter record (MeterClass.EmergeLimit).
    /// </summary>
    public class LionCommonReadSet : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meter;

        public LionCommonReadSet()
        {
        }

        public LionCommonReadSet(DLMSOperator dlmsoper, MeterClass _meter)
            : base()
        {
            dlmsOper = dlmsoper;
            meter = _meter;
        }
    }
}

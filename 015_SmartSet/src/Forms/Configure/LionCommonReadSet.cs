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
    /// The emergency credit limit editor: one row, read and set through the meter record (MeterClass.ReadEmergeLimit,
    /// SetEmergeLimit, the value kept in MeterClass.EmergeLimit).
    /// </summary>
    public class LionCommonReadSet : LayOutForm
    {
        protected MeterClass meter;

        public LionCommonReadSet()
        {
        }

        public LionCommonReadSet(DLMSOperator dlmsoper, MeterClass _meter)
            : base(ConfigItems.Items(new DataItem(Const.S_EmergeLimit.Trim(), "1.0.94.98.79.255", 1, 2, RegisterType.VisibleString, "--")), dlmsoper)
        {
            meter = _meter;
        }

        protected override CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
        {
            return new EmergeLimitPanel(this, DataItem, dlmsOper);
        }

        private class EmergeLimitPanel : CommonSetPanel
        {
            private readonly LionCommonReadSet form;

            public EmergeLimitPanel(LionCommonReadSet owner, DataItem dataitem, DLMSOperator dlmsoper)
                : base(dataitem, dlmsoper, 58)
            {
                form = owner;
            }

            protected override bool ReadItem(bool isReadScaleUnit)
            {
                if (!form.meter.ReadEmergeLimit(dlmsOper))
                    return false;
                dataItemClass.Result = dataItemClass.ResultNoUnit = form.meter.EmergeLimit;
                return true;
            }

            protected override bool SetItem(object value, bool isDoSaveToBinFile)
            {
                form.meter.EmergeLimit = Convert.ToString(value);
                return form.meter.SetEmergeLimit(dlmsOper);
            }
        }
    }
}

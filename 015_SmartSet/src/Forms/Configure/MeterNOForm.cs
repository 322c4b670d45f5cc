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
    /// The meter number editor (device ID 1, 0.0.96.1.0.255); after a read ShowMeterNo keeps the number in the meter record. onlyread hides Set.
    /// </summary>
    public class MeterNOForm : LayOutForm
    {
        protected MeterClass meter;

        public MeterNOForm()
        {
        }

        public MeterNOForm(DLMSOperator dlmsoper, MeterClass _meter)
            : base(ConfigItems.Items(new DataItem("Meter number", "0.0.96.1.0.255", 1, 2, RegisterType.Undefined, "--")), dlmsoper)
        {
            meter = _meter;
        }

        public MeterNOForm(DLMSOperator dlmsoper, MeterClass _meter, bool onlyread)
            : this(dlmsoper, _meter)
        {
            if (onlyread)
                showType = EN_ShowType.ST_Read;
        }

        public override void ReadDataItemList()
        {
            base.ReadDataItemList();
            ShowMeterNo();
        }

        protected virtual void ShowMeterNo()
        {
            if (meter != null && dataItemList.Count > 0 && dataItemList[0].ResultNoUnit != "--")
                meter.SerialInMeter = dataItemList[0].ResultNoUnit;
        }
    }
}

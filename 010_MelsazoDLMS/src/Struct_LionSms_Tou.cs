/*
 * Time-of-use tariff: a name and a list of periods, each holding rate, price and a minute value.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct Struct_LionSms_Tou_data
    {
        public sbyte rate;
        public short price;
        public UInt16 minute;
    }

    public struct Struct_LionSms_Tou
    {
        public string name;
        public List<Struct_LionSms_Tou_data> tou_period;
    }
}

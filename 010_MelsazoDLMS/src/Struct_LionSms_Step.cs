/*
 * Step tariff: a name and a list of steps, each holding rate, price and a 32-bit energy threshold.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct Struct_LionSms_Step_data
    {
        public sbyte rate;
        public short price;
        public UInt32 energy_threshold;
    }

    public struct Struct_LionSms_Step
    {
        public string name;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<Struct_LionSms_Step_data> step_period;
    }
}

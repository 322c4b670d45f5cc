using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The eight-field tariff parameter structure of the Abele tariff object (attribute 2 active,
    /// attribute 4 passive), in the order the meter sends it.
    /// </summary>
    [Serializable]
    public struct struct_tariff_parameter_active
    {
        public byte Charges_mode;
        public UInt32 Fixed_charges_total;
        public CustomTime Fixed_charges_total_Deduction;
        public Int32 Mains_free_total;
        public Int32 DG_free_total;
        public List<struct_Penalty_profile> Penalty;
        public List<struct_Unit_charges_profile> Mains_unit_charges;
        public List<struct_Unit_charges_profile> DG_unit_charges;
    }

    /// <summary>
    /// One penalty step: the day count and the negative-balance threshold.
    /// </summary>
    [Serializable]
    public struct struct_Penalty_profile
    {
        public UInt16 Days_count;
        public Int16 Negative_balance;
    }

    /// <summary>
    /// One unit-charge step: the range and its price.
    /// </summary>
    [Serializable]
    public struct struct_Unit_charges_profile
    {
        public UInt16 Range;
        public Int16 Price;
    }
}

/*
 * Plain data holders describing a tariff scheme: slab price lists for main and DG supply, penalty
 * tiers, fixed and other charges, and their start and create dates. All three lists start empty
 * rather than null. The slab lists get this from field initializers, the penalty list from the
 * constructor. The only computed member is ForValidateTariffActiveDate, which yields today's date
 * with the time removed.
 */
using System;
using System.Collections.Generic;

namespace SmartSet.Forms.ClassTemplate
{
    public class KPTariffInterfaceModel
    {
        /// <summary>
        /// These are public fields rather than properties, so callers can replace either list,
        /// including with null.
        /// </summary>
        public List<KPTariffSlabPriceModel> SlabTariffMainList = new List<KPTariffSlabPriceModel>();
        public List<KPTariffSlabPriceModel> SlabTariffDGList = new List<KPTariffSlabPriceModel>();
        public KPTariffInterfaceModel()
        {
            // PENALTY_List has a public setter, so this empty list only guarantees a non-null
            // value until something assigns over it.
            PENALTY_List = new List<KPPenaltyTariff>();
        }
        public int TARIFF_SCHEME_ID { get; set; }
        public int? AREA_ID { get; set; }

        public string Meter_NO { get; set; }
        public bool IsUsed { get; set; }

        public string SCHEME_NAME { get; set; }

        public DateTime? START_DATE { get; set; }

        public DateTime? CREATE_DATE { get; set; }

        public string SCHEME_DESC { get; set; }

        public decimal? MAINTAINCE_CHRG { get; set; }

        public List<KPPenaltyTariff> PENALTY_List { get; set; }

        public decimal? MAIN_FC_1 { get; set; }

        public decimal? MAIN_FC_2 { get; set; }

        public decimal? MAIN_FC_3 { get; set; }

        public decimal? DG_FC_1 { get; set; }

        public decimal? DG_FC_2 { get; set; }

        public decimal? DG_FC_3 { get; set; }
        public decimal? VENDING_CHRG { get; set; }
        public decimal? SERVICE_TAX { get; set; }

        public DateTime? FIX_TRF_START_DATE { get; set; }

        public DateTime? FIX_TRF_CREATE_DATE { get; set; }
        public DateTime? SLAB_TRF_START_DATE_MAIN { get; set; }
        public DateTime? SLAB_TRF_START_DATE_DG { get; set; }
        public DateTime? FREE_START_DATE_MAIN { get; set; }
        public DateTime? FREE_START_DATE_DG { get; set; }
        public DateTime? SLAB_TRF_CREATE_DATE { get; set; }

        /// <summary>
        /// Nothing here ties the full deduct time to its separate hour and minute strings; each is
        /// set independently.
        /// </summary>
        public string FIX_TRF_DEDUCT_TIME { get; set; }

        public string FIX_TRF_DEDUCT_TIME_HOUR { get; set; }

        public string FIX_TRF_DEDUCT_TIME_MINUTE { get; set; }
        public int? EX_METER_TYPE { get; set; }
        public int? CHARGE_MODE { get; set; }

        public DateTime? ForValidateTariffActiveDate
        {
            get
            {
                // Formats the current local time and parses it back, dropping the time part, so a
                // read at 14:35 returns that day at 00:00. It never returns null and is recomputed
                // on every read.
                return DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd"));
            }
        }

        public DateTime? Tariff_Active_Date { get; set; }

        public decimal? FIXED_CHARGE_MAINS { get; set; }
        public decimal? FIXED_CHARGE_DG { get; set; }
        public decimal? Water_Charge { get; set; }
        public decimal? Sewage_charge { get; set; }
        public decimal? Other_charge_1 { get; set; }
        public decimal? Other_charge_2 { get; set; }

        /// <summary>
        /// These totals are double while the charges are nullable decimal, so combining them needs
        /// an explicit conversion.
        /// </summary>
        public double Fixed_charges_total { get; set; }

        public double Mains_free_total { get; set; }

        public double DG_free_total { get; set; }
        public DateTime? Fixed_charges_total_Deduction { get; set; }
    }

    /// <summary>
    /// SLAB_NUM_SHOW is a string kept beside the numeric SLAB_NUM; neither is derived from the
    /// other.
    /// </summary>
    public class KPTariffSlabPriceModel
    {
        public int TARIFF_SCHEME_ID { get; set; }
        public int SLAB_TARIFF_ID { get; set; }
        public decimal? SLAB_TARIFF { get; set; }
        public int? SLAB_NUM { get; set; }

        public int? TYPE_FLAG { get; set; }
        public string SLAB_NUM_SHOW { get; set; }
    }

    public class KPPenaltyTariff
    {
        public decimal? PENALTY { get; set; }

        public int Days_Count { get; set; }
    }

    public class KPTariffNameModel
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }
}

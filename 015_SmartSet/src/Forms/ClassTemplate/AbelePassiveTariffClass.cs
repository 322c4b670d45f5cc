/*
 * Holds one meter's pending tariff set: its name, its charge parameters and the date and time at
 * which it takes effect. One constructor turns a tariff model fetched over the network into the
 * meter-side structures, and stamps the meter number and the fetch time. Another takes values that
 * are already built. The empty one leaves every field at its default. The Serializable attribute
 * marks instances for runtime serialization.
 */
using System;
using System.Collections.Generic;
using Melsazo;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// 被动整套数据
    /// </summary>
    [Serializable]
    public class AbelePassiveTariffClass
    {
        /// <summary>
        /// Only the network-model constructor sets MeterNo and Time_GetKPay; the three-argument
        /// constructor leaves them null and DateTime.MinValue.
        /// </summary>
        public string MeterNo;
        public struct_tariff_parameter_active tariff_parameter_passive;
        public string tariff_name_passive;
        public Melsazo.DLMS.CustomDateTime activate_passive_value_time;
        public DateTime Time_GetKPay;

        public AbelePassiveTariffClass()
        {

        }
        
        /// <summary>
        /// 构造函数（KP网络获取）
        /// </summary>
        public AbelePassiveTariffClass(KPTariffInterfaceModel kPTariffInterfaceModel,string meterno)
        {
            MeterNo = meterno;
            Time_GetKPay = System.DateTime.Now;
            tariff_name_passive = kPTariffInterfaceModel.SCHEME_NAME;
            // START_DATE must hold a DateTime, or the cast throws. The day-of-week code from
            // Global.GetDayOfWeekByDlms is written as two uppercase hex digits, so a result of 5
            // gives "05".
            string ss = Global.GetDayOfWeekByDlms(((DateTime)kPTariffInterfaceModel.START_DATE).DayOfWeek).ToString("X2");
            // The other date parts go in as unpadded decimal strings, so March 7 at 09:05:00
            // passes "3", "7", "9", "5" and "0".
            activate_passive_value_time = new CustomDateTime(((DateTime)kPTariffInterfaceModel.START_DATE).Year.ToString(), ((DateTime)kPTariffInterfaceModel.START_DATE).Month.ToString(), ((DateTime)kPTariffInterfaceModel.START_DATE).Day.ToString(), ss, ((DateTime)kPTariffInterfaceModel.START_DATE).Hour.ToString(), ((DateTime)kPTariffInterfaceModel.START_DATE).Minute.ToString(), ((DateTime)kPTariffInterfaceModel.START_DATE).Second.ToString());
            activate_passive_value_time.ClockStatus = "00";
            // Each Convert call throws OverflowException when the value is out of range for its
            // target type, for example a CHARGE_MODE of 300 for a byte.
            tariff_parameter_passive.Charges_mode = Convert.ToByte(kPTariffInterfaceModel.CHARGE_MODE);
            tariff_parameter_passive.Fixed_charges_total = Convert.ToUInt32(kPTariffInterfaceModel.Fixed_charges_total);
            // Only the time of day is kept from this value and its date is dropped, so
            // 23:30:00.000 becomes "23", "30", "0", "0".
            tariff_parameter_passive.Fixed_charges_total_Deduction = new CustomTime (((DateTime)kPTariffInterfaceModel.Fixed_charges_total_Deduction).Hour.ToString() ,((DateTime)kPTariffInterfaceModel.Fixed_charges_total_Deduction).Minute.ToString(),((DateTime)kPTariffInterfaceModel.Fixed_charges_total_Deduction).Second.ToString(),((DateTime)kPTariffInterfaceModel.Fixed_charges_total_Deduction).Millisecond.ToString());
            tariff_parameter_passive.Mains_free_total = Convert.ToInt32(kPTariffInterfaceModel.Mains_free_total);
            tariff_parameter_passive.DG_free_total = Convert.ToInt32(kPTariffInterfaceModel.DG_free_total);
            tariff_parameter_passive.Penalty = new List<struct_Penalty_profile>();
            // Entries keep the order of the source list, and a null list throws here. Days_Count
            // must fit 0 to 65535 and PENALTY must fit -32768 to 32767.
            foreach (KPPenaltyTariff SSS in kPTariffInterfaceModel.PENALTY_List)
            {
                struct_Penalty_profile TemoStr = new struct_Penalty_profile();
                TemoStr.Days_count = Convert.ToUInt16(SSS.Days_Count);
                TemoStr.Negative_balance = Convert.ToInt16(SSS.PENALTY);
                tariff_parameter_passive.Penalty.Add(TemoStr);
            }
            tariff_parameter_passive.Mains_unit_charges = new List<struct_Unit_charges_profile>();
            // Slab number becomes Range and slab tariff becomes Price, with the same range limits
            // as the penalty entries. The DG slabs below are built the same way from their own
            // list.
            foreach (KPTariffSlabPriceModel TariSlabMain in kPTariffInterfaceModel.SlabTariffMainList)
            {
                struct_Unit_charges_profile TemoStr = new struct_Unit_charges_profile();
                TemoStr.Range = Convert.ToUInt16(TariSlabMain.SLAB_NUM);
                TemoStr.Price = Convert.ToInt16(TariSlabMain.SLAB_TARIFF);
                tariff_parameter_passive.Mains_unit_charges.Add(TemoStr);
            }
            tariff_parameter_passive.DG_unit_charges = new List<struct_Unit_charges_profile>();
            foreach (KPTariffSlabPriceModel TariSlabDG in kPTariffInterfaceModel.SlabTariffDGList)
            {
                struct_Unit_charges_profile TemoStr = new struct_Unit_charges_profile();
                TemoStr.Range = Convert.ToUInt16(TariSlabDG.SLAB_NUM);
                TemoStr.Price = Convert.ToInt16(TariSlabDG.SLAB_TARIFF);
                tariff_parameter_passive.DG_unit_charges.Add(TemoStr);
            }          
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AbelePassiveTariffClass(struct_tariff_parameter_active _tariff_parameter_passive, string _tariff_name_passive, CustomDateTime _activate_passive_value_time)
        {
            this.tariff_name_passive = _tariff_name_passive;
            this.tariff_parameter_passive = _tariff_parameter_passive;
            this.activate_passive_value_time = _activate_passive_value_time;
        }
    }
}

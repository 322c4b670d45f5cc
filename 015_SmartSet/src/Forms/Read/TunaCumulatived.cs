/*
 * Reuses the full demand table and both read paths of DemandReadPositiveP and changes only how
 * scaled values become text. Each attribute-2 value and its ScalerUnit are handed to
 * Global.ParseValueTwoDecKUnit instead of being multiplied by 10^scaler and given a unit name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;

using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Read
{
    /// <summary>
    ///  只读取总电量
    /// </summary>
    public class TunaCumulatived : DemandReadPositiveP
    {
        public TunaCumulatived(BLL.DLMSOperator dlms):base(dlms)
        {
            
        }

        protected override void ParseScaleUnit(List<DemandEntityScalerUnit> demandScalerList)
        {
            if (demandScalerList != null)
            {
                foreach (DemandEntityScalerUnit demandScaler in demandScalerList)
                {
                    // Same skip rules as the base class: an entry with no scaler result, or with a
                    // value marked S_ReadNullValue, is left unchanged.
                    if ((demandScaler.Value != null) && (demandScaler.demandEntity != null) && (demandScaler.demandEntity.Value != Const.S_ReadNullValue))
                    {
                        ScalerUnit scalerUnitValue = (ScalerUnit)demandScaler.Value;
                        demandScaler.demandEntity.Value = Global.ParseValueTwoDecKUnit(demandScaler.demandEntity.Value, scalerUnitValue);
                    }
                }
            }
        }

    }
}

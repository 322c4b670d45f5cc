using System.Collections.Generic;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Concentrator communication test over items picked from the function list: each selected
    /// meter is read item by item and every attempt is reported.
    /// </summary>
    public class ConcentratorTestThread_SelfConfig : ConcentratorTestThreadBase
    {
        public delegate void DSetResultInfo(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc, bool bClr);
        public DSetResultInfo SetResultInfo;
        public List<DataItem> obis_item = new List<DataItem>();
        public int ProfileTotalEntry;

        protected override bool TestMeter(ConcentratorInfo meter, string seg)
        {
            bool all = true;
            foreach (DataItem item in obis_item)
            {
                SetResultInfo(meter.spid, item.OBIS, seg, "", false, true);
                bool rlt = item.Read(_dlmsOper);
                SetResultInfo(meter.spid, item.OBIS, seg, item.Result, rlt, false);
                all &= rlt;
            }
            return all;
        }
    }
}

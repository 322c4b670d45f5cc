using System.Collections.Generic;
using SmartSet.Common;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Concentrator communication test over OBIS codes: each selected meter is read item by item
    /// and every attempt is reported (first a clear of the row, then the value and whether it was
    /// read).
    /// </summary>
    public class ConcentratorThread : ConcentratorTestThreadBase
    {
        public delegate void DSetResultInfo(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc, bool bClr);
        public DSetResultInfo SetResultInfo;
        public List<OBIS_ITEM> obis_item = new List<OBIS_ITEM>();
        public int ProfileTotalEntry;

        protected override bool TestMeter(ConcentratorInfo meter, string seg)
        {
            bool all = true;
            foreach (OBIS_ITEM item in obis_item)
            {
                SetResultInfo(meter.spid, item._obis, seg, "", false, true);
                bool rlt = false;
                // Energy registers (D = 8) are class 3, the other items class 1 data objects.
                string classId = item._obis.Split('.').Length > 3 && item._obis.Split('.')[3] == "8" ? "3" : "1";
                string value = Global.GetOBISValue(_dlmsOper, item._obis, classId, 2, ref rlt);
                SetResultInfo(meter.spid, item._obis, seg, value, rlt, false);
                all &= rlt;
            }
            return all;
        }
    }
}

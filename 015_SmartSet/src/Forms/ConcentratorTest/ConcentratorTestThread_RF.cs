using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// RF communication test: the concentrator is asked for each RF identifier of each selected
    /// node (named by its meter number), and every attempt is reported.
    /// </summary>
    public class ConcentratorTestThread_RF : ConcentratorTestThreadBase
    {
        public delegate void DSetResultInfo(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc, bool bClr);
        public DSetResultInfo SetResultInfo;
        public List<RF_ITEM> rf_item = new List<RF_ITEM>();

        protected override bool ConnectsMeters { get { return false; } }

        protected override bool TestMeter(ConcentratorInfo meter, string seg)
        {
            if (_conCentrator.connected != Melsazo.DLMS.ConnectResult.ConnectOk && !Global.ConnectDCU_InCommunicationTest(_conCentrator, _dlmsOper))
                return false;
            bool all = true;
            foreach (RF_ITEM item in rf_item)
            {
                SetResultInfo(meter.spid, item._id, seg, "", false, true);
                string value = "";
                _dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                _dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                bool rlt = _dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RF_meter_pm", meter.meterno, item._id, ref value);
                SetResultInfo(meter.spid, item._id, seg, value, rlt, false);
                all &= rlt;
            }
            return all;
        }
    }
}

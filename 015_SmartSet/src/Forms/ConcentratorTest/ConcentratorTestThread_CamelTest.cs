using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Concentrator test of the Zircon page. Start reads the picked items of each selected meter
    /// and reports its serial number, clock and four quadrant energies; StartClear runs the meter's
    /// global reset script; StartExecute connects (isconnect) or disconnects its relay;
    /// StartMeterPower reads its active power. fromtime and totime are the profile hours picked on
    /// the page.
    /// </summary>
    public class ConcentratorTestThread_CamelTest : ConcentratorTestThreadBase
    {
        public delegate void DSetResultInfo(string strSapid, string successrate, string serialNo, string nowclock, string dcClock, string datetime, string activeQIQIV, string activeQIIQIII, string reactiveQIQII, string reactiveQIIIQIV, string tip);
        public DSetResultInfo SetResultInfo;
        public List<DataItem> obis_item = new List<DataItem>();
        public CustomTime fromtime;
        public CustomTime totime;
        public bool isconnect = true;

        protected override bool TestMeter(ConcentratorInfo meter, string seg)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            int ok = 0;
            foreach (DataItem item in obis_item)
            {
                if (item.Read(_dlmsOper))
                {
                    ok++;
                    values[item.OBIS] = item.Result;
                }
            }
            Func<string, string> v = obis => values.ContainsKey(obis) ? values[obis] : "--";
            string now = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            SetResultInfo(meter.spid, ok + "/" + obis_item.Count, v("0.0.96.1.0.255"), now, v("0.0.1.0.0.255"), now,
                v("1.0.1.8.0.255"), v("1.0.2.8.0.255"), v("1.0.3.8.0.255"), v("1.0.4.8.0.255"), ok == obis_item.Count ? "" : "Read fail");
            return ok == obis_item.Count;
        }

        public void StartClear()
        {
            Run((meter, seg) =>
            {
                // Script 1 of the global meter reset script table 0.0.10.0.0.255.
                _dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A0000FF";
                return Report(meter, "Clear", _dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(1));
            });
        }

        public void StartExecute()
        {
            Run((meter, seg) => Report(meter, isconnect ? "Connect" : "Disconnect",
                isconnect ? _dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect() : _dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(0)));
        }

        public void StartMeterPower()
        {
            Run((meter, seg) =>
            {
                bool rlt = false;
                string power = Global.GetOBISValue(_dlmsOper, "1.0.1.7.0.255", "3", 2, ref rlt);
                return Report(meter, "Active power=" + power, rlt);
            });
        }

        private bool Report(ConcentratorInfo meter, string action, bool ok)
        {
            string now = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            SetResultInfo(meter.spid, ok ? "1/1" : "0/1", meter.meterno, now, "--", now, "--", "--", "--", "--", action + " " + (ok ? Const.S_Succ : Const.S_Fail));
            return ok;
        }
    }
}

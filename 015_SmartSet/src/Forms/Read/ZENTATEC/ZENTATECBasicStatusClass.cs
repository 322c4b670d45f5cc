/*
 * Reads a meter's instantaneous values over DLMS into the fields inherited from MeterBasicStatus,
 * and reports progress through ShowStatusText before each group. Read requests each OBIS code in
 * turn through Global.GetOBISValue and stores the result straight into a field. Tamper and billing
 * counters are added only for India meters. It returns true once every read finishes, and false
 * for a null operator or an HDLC error.
 */
using BLL;
using SmartSet.Common;
using AccessRight;

namespace SmartSet.Forms.Read.ZENTATEC
{
    public class ZENTATECBasicStatusClass : MeterBasicStatus
    {
        public ZENTATECBasicStatusClass(MeterClass _meter)
            : base(_meter)
        {
        }

        public override bool Read(DLMSOperator dlmsoper)
        {
            if (dlmsoper == null)
                return false;

            try
            {
                ShowStatusText("Reading frequency...");
                // Class "3" attribute 2 is the register value. The A, B and C phase codes differ
                // only in the third field, for example 32, 52 and 72 for voltage.
                _Freq = Global.GetOBISValue(dlmsoper, "1.0.14.7.0.255", "3", 2);

                ShowStatusText("Reading voltage...");
                VA = Global.GetOBISValue(dlmsoper, "1.0.32.7.0.255", "3", 2);
                VB = Global.GetOBISValue(dlmsoper, "1.0.52.7.0.255", "3", 2);
                VC = Global.GetOBISValue(dlmsoper, "1.0.72.7.0.255", "3", 2);

                ShowStatusText("Reading current...");
                IA = Global.GetOBISValue(dlmsoper, "1.0.31.7.0.255", "3", 2);
                IB = Global.GetOBISValue(dlmsoper, "1.0.51.7.0.255", "3", 2);
                IC = Global.GetOBISValue(dlmsoper, "1.0.71.7.0.255", "3", 2);

                #region 解析功率因数
                ShowStatusText("Reading PF...");
                Pf_A = Global.GetOBISValue(dlmsoper, "1.0.33.7.0.255", "3", 2);
                Pf_B = Global.GetOBISValue(dlmsoper, "1.0.53.7.0.255", "3", 2);
                Pf_C = Global.GetOBISValue(dlmsoper, "1.0.73.7.0.255", "3", 2);
                Pf_T = Global.GetOBISValue(dlmsoper, "1.0.13.7.0.255", "3", 2);


                #region 解析tampercount和billingpresentcount和nextbillingdate
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    ShowStatusText("Reading tamper count...");
                    // These counters are read from class 1 data objects rather than registers. The
                    // billing date string passes through Global.ParseIllegalDate before it is
                    // stored.
                    tprcnt = Global.GetOBISValue(dlmsoper, "0.0.94.91.0.255", "1", 2);
                    ShowStatusText("Reading billing count...");
                    billcnt = Global.GetOBISValue(dlmsoper, "0.0.0.1.0.255", "1", 2);
                    ShowStatusText("Reading billing date...");
                    billdate = Global.ParseIllegalDate(Global.GetOBISValue(dlmsoper, " 0.0.0.1.2.255", "3", 2));
                }
                #endregion
                #endregion
                ShowStatusText("Reading active energy...");
                kwh = Global.GetOBISValue(dlmsoper, "1.0.1.8.0.255", "3", 2);

                ShowStatusText("Reading signed active power...");
                P_FT = Global.GetOBISValue(dlmsoper, "1.0.1.7.0.255", "3", 2);
            }
            catch (Melsazo.DLMS.HDLCException hdlc_except)
            {
                // Only HDLC errors are caught here. Fields read before the failure keep their new
                // values, later fields keep their old ones, and any other exception propagates to
                // the caller.
                ShowStatusText(hdlc_except.Message);
                return false;
            }

            return true;
        }
    }
}

using System;
using System.Data;
using System.Threading;
using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Worker of the concentrator communication tests: in each selected hour of the day (segTime
    /// holds the hour indexes 0..23; null means any hour) it connects each selected meter through
    /// the concentrator, lets the test read it, closes the link and waits intervalCmdTime seconds;
    /// after a round it waits intervalGroupTime seconds and starts again, until Stop, or after one
    /// round when runOneTime is set.
    /// </summary>
    public abstract class ConcentratorTestThreadBase
    {
        public delegate void DShowStatusTextA(string message, en_state state);
        public delegate void DFillListViewByDataSet(DataSet ds);
        public delegate void DClearViewValueData();
        public delegate void DSetButtonState(bool bEnable);
        public delegate void DEnableUI(bool bEnable);

        public DShowStatusTextA ShowStatusTextAA;
        public DFillListViewByDataSet FillData;
        public DClearViewValueData ClearViewData;
        public DSetButtonState SetStartButtonState;
        public DSetButtonState SetStopButtonState;
        public DEnableUI EnableDCUI;

        public DataSet ds_key;
        public SmartSet.Forms.Configure.DeviceClass _conCentrator;
        public BLL.DLMSOperator _dlmsOper;
        public bool IsClearOldData;
        public int intervalCmdTime;
        public int intervalGroupTime;
        public ConcentratorInfo[] spid;
        public bool stopWhenError;
        public int[] segTime;
        public bool runOneTime;

        private readonly AutoResetEvent stopEvent = new AutoResetEvent(false);
        private volatile bool bStop;

        public void Start()
        {
            Run(TestMeter);
        }

        public void Stop()
        {
            bStop = true;
            stopEvent.Set();
        }

        /// <summary>
        /// Runs the rounds on a background thread, test being what is done with each connected
        /// meter; it returns false when the meter failed.
        /// </summary>
        protected void Run(Func<ConcentratorInfo, string, bool> test)
        {
            bStop = false;
            Call(EnableDCUI, false);
            Call(SetStartButtonState, false);
            Call(SetStopButtonState, true);
            Thread thread = new Thread(() => DoWork(test)) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// Reads one meter once it is connected; seg names the hour slot ("08:00:00-08:59:59").
        /// </summary>
        protected abstract bool TestMeter(ConcentratorInfo meter, string seg);

        /// <summary>
        /// Whether the test talks to each meter itself (through the concentrator), or only to the
        /// concentrator.
        /// </summary>
        protected virtual bool ConnectsMeters { get { return true; } }

        private void DoWork(Func<ConcentratorInfo, string, bool> test)
        {
            try
            {
                if (IsClearOldData && ClearViewData != null)
                    ClearViewData();
                while (!bStop)
                {
                    int hour = DateTime.Now.Hour;
                    if (segTime != null && Array.IndexOf(segTime, hour) < 0)
                    {
                        if (!SleepWithEvent(10000)) break;
                        continue;
                    }
                    string seg = string.Format("{0:D2}:00:00-{0:D2}:59:59", hour);
                    bool failed = false;
                    foreach (ConcentratorInfo meter in spid ?? new ConcentratorInfo[0])
                    {
                        if (bStop) break;
                        bool ok = (!ConnectsMeters || ConnectMeter(meter)) && test(meter, seg);
                        if (ConnectsMeters)
                            Disconnect();
                        if (!ok && stopWhenError) { failed = true; break; }
                        if (!SleepWithEvent(intervalCmdTime * 1000)) break;
                    }
                    if (runOneTime || failed || !SleepWithEvent(intervalGroupTime * 1000))
                        break;
                }
                ShowStatus("Finish", en_state.en_normal);
            }
            catch (Exception ex)
            {
                ShowStatus(ex.Message, en_state.en_error);
            }
            finally
            {
                Call(EnableDCUI, true);
                Call(SetStartButtonState, true);
                Call(SetStopButtonState, false);
            }
        }

        /// <summary>
        /// False as soon as Stop is called, else true after ms milliseconds.
        /// </summary>
        private bool SleepWithEvent(int ms)
        {
            return !bStop && !stopEvent.WaitOne(Math.Max(ms, 0));
        }

        protected void ShowStatus(string message, en_state state)
        {
            if (ShowStatusTextAA != null)
                ShowStatusTextAA(message, state);
        }

        private static void Call(Delegate d, bool value)
        {
            if (d != null)
                d.DynamicInvoke(value);
        }

        /// <summary>
        /// Connects the front end and the concentrator, then the meter with the given sap id
        /// behind it, each with its own keys.
        /// </summary>
        protected bool ConnectMeter(ConcentratorInfo meter)
        {
            try
            {
                ShowStatus("Connecting meter sapid:" + meter.spid + " in Concentrator " + _conCentrator.DeviceNo, en_state.en_normal);
                if (!Global.AutoConnectFEP(_dlmsOper))
                    return false;
                Global.MainForm_PopulateMeterKeys(_conCentrator.DeviceNo, _dlmsOper, true);
                if (!Global.ConnectDCU_InCommunicationTest(_conCentrator, _dlmsOper))
                    return false;
                Global.PopulateMacAddrToBLLLayer(_dlmsOper, EN_DeviceType.dt_Meter);
                Global.MainForm_PopulateMeterKeys(meter.meterno, _dlmsOper, true);
                _conCentrator.connectEx(_dlmsOper, Global.commType, Convert.ToInt32(meter.spid), _conCentrator.DeviceNo, EN_ConnectType.ct_Meter);
            }
            catch (Exception e)
            {
                ShowStatus(e.Message, en_state.en_error);
                return false;
            }
            bool ok = _conCentrator.connected == ConnectResult.ConnectOk;
            ShowStatus(ok ? Const.S_ConnSucc : Const.S_ConnFail, ok ? en_state.en_normal : en_state.en_error);
            return ok;
        }

        private void Disconnect()
        {
            if (_conCentrator.connected == ConnectResult.ConnectOk)
                _conCentrator.DisConnect(_dlmsOper);
        }
    }
}

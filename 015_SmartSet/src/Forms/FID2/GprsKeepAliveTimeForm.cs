using BLL;

namespace SmartSet.Forms.FID2
{
    public class GprsKeepAliveTimeForm : FID2StructForm
    {
        private readonly GprsKeepAliveTimeClass keepAlive;

        public GprsKeepAliveTimeForm(GprsKeepAliveTimeClass keepAliveClass, DLMSOperator dlmsOper)
            : base("GPRS Keep Alive Time Interval", new[] { "Switch", "ideal_time", "delay_retry_interval_value" },
                  () => keepAliveClass.ReadAliveTime(dlmsOper), () => keepAliveClass.SetAliveTime(dlmsOper))
        {
            keepAlive = keepAliveClass;
        }

        protected override void ShowValues()
        {
            boxes[0].Text = keepAlive.alivetime.Switch.ToString();
            boxes[1].Text = keepAlive.alivetime.IdealTime.ToString();
            boxes[2].Text = keepAlive.alivetime.DelayRetryIntervalValue.ToString();
        }

        protected override bool TakeValues()
        {
            return Take(0, out keepAlive.alivetime.Switch) && Take(1, out keepAlive.alivetime.IdealTime)
                && Take(2, out keepAlive.alivetime.DelayRetryIntervalValue);
        }
    }
}

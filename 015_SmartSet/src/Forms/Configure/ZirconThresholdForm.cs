using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The limiter thresholds of a LimiterClass1 object: active, normal and emergency threshold and
    /// the minimum over/under threshold durations, read and set through its class.
    /// </summary>
    public class ZirconThresholdForm : ReadSetFieldsForm
    {
        public ZirconThresholdForm(DLMSOperator dlmsoper, LimiterClass1 limiter)
            : base(dlmsoper, limiter,
                  oper => limiter.ReadThresholdActive(oper) && limiter.ReadThresholdNormal(oper) && limiter.ReadThresholdEmergency(oper)
                      && limiter.ReadMinOverThresholdDuration(oper) && limiter.ReadMinUnderThresholdDuration(oper),
                  oper => limiter.SetThresholdNormal(oper) && limiter.SetThresholdEmergency(oper)
                      && limiter.SetMinOverThresholdDuration(oper) && limiter.SetMinUnderThresholdDuration(oper))
        {
        }
    }
}

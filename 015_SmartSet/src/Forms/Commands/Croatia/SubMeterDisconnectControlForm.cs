using BLL;

namespace SmartSet.Forms.Commands.Croatia
{
    /// <summary>
    /// Disconnect control of the meter's sub-meters: the four M-Bus channel disconnectors.
    /// </summary>
    public class SubMeterDisconnectControlForm : AmberMBusDisconnectForm
    {
        public SubMeterDisconnectControlForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter.AmberMBusDisconnectClass_Ch1, meter.AmberMBusDisconnectClass_Ch2,
                  meter.AmberMBusDisconnectClass_Ch3, meter.AmberMBusDisconnectClass_Ch4)
        {
        }
    }
}

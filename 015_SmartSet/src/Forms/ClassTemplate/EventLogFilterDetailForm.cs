using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The event log filter editor: one checkbox per filter bit, read from and written to the meter.
    /// </summary>
    public class EventLogFilterDetailForm : EventLogFilterDetailFID2Form
    {
        public EventLogFilterDetailForm(DLMSOperator _dlmsoper, EventLogFilterDetailClass _eventLogFilterDetailClass)
            : base(_dlmsoper, _eventLogFilterDetailClass)
        {
        }
    }
}

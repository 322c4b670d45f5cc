namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The Tuna meter's tamper event logs: the event types come from the "TunaTamperEventType"
    /// section of the XML configuration (the standard logs use "TunaStandardEventType").
    /// </summary>
    public class TunaTamperEventLogClass : EventLogsClass
    {
        public TunaTamperEventLogClass() : base() { }

        public TunaTamperEventLogClass(MeterClass _meter, XMLConfig _xmlconfig) : base(_meter, _xmlconfig) { }

        protected override void LoadEventType()
        {
            Global.LoadEventType(xmlconfig, eventtypes, "TunaTamperEventType");
        }
    }
}

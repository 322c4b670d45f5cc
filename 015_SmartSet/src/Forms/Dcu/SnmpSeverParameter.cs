using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// SNMP server the concentrator reports to.
    /// </summary>
    public class SnmpSeverParameter : DcuParamsTabForm
    {
        public SnmpSeverParameter() { }

        public SnmpSeverParameter(DLMSOperator dlms)
            : base(dlms, true, "snmp_server")
        {
        }
    }
}

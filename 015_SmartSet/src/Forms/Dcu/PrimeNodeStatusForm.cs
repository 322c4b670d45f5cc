using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Status of each meter node the concentrator serves over PRIME.
    /// </summary>
    public class PrimeNodeStatusForm : DcuListTabForm<PrimeNodeStatus>
    {
        public PrimeNodeStatusForm() { }

        public PrimeNodeStatusForm(DLMSOperator dlms)
            : base(dlms, "prime_node_status", PrimeNodeStatus.ListLoadFromXml)
        {
        }
    }
}

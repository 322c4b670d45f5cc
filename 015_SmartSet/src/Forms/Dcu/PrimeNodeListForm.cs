using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Nodes of the concentrator's PRIME network.
    /// </summary>
    public class PrimeNodeListForm : DcuListTabForm<PrimeNodeType>
    {
        public PrimeNodeListForm() { }

        public PrimeNodeListForm(DLMSOperator dlms)
            : base(dlms, "prime_node_list", PrimeNodeType.ListLoadFromXml)
        {
        }
    }
}

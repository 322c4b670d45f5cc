using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Topology of the concentrator's G3-PLC network: each node with the repeaters on its route.
    /// </summary>
    public class G3TopologyInfoForm : DcuListTabForm<G3NodeType>
    {
        public G3TopologyInfoForm() { }

        public G3TopologyInfoForm(DLMSOperator dlms)
            : base(dlms, "g3_topology", G3NodeType.ListLoadFromXml)
        {
        }
    }
}

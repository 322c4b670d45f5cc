using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Nodes registered in the concentrator's G3-PLC network.
    /// </summary>
    public class G3NodeListForm : DcuListTabForm<G3NodeType>
    {
        public G3NodeListForm() { }

        public G3NodeListForm(DLMSOperator dlms)
            : base(dlms, "g3_node_list", G3NodeType.ListLoadFromXml)
        {
        }
    }
}

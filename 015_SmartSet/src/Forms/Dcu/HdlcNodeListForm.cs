using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Nodes registered on the concentrator's HDLC serial link.
    /// </summary>
    public class HdlcNodeListForm : DcuListTabForm<HdlcNodeType>
    {
        public HdlcNodeListForm() { }

        public HdlcNodeListForm(DLMSOperator dlms)
            : base(dlms, "hdlc_node_list", HdlcNodeType.ListLoadFromXml)
        {
        }
    }
}

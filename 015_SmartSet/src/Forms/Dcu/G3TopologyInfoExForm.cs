using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Extended topology of the G3-PLC network: each repeater on a route with its value.
    /// </summary>
    public class G3TopologyInfoExForm : DcuListTabForm<G3TopologyExType>
    {
        public G3TopologyInfoExForm() { }

        public G3TopologyInfoExForm(DLMSOperator dlms)
            : base(dlms, "g3_topology_ex", G3TopologyExType.ListLoadFromXml)
        {
        }
    }
}

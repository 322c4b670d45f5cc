/*
 * One neighbour entry holding a neighbour node's link parameters. tone_map and tx_coeff are kept
 * as strings, so their bit length is not checked here. tx_gain and phase_differential are signed
 * bytes in the range -128 to 127; the other byte fields run from 0 to 255.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02_neighbour_table
    {
        public ushort short_address;///<邻居节点短地址
        public bool payload_modulation_scheme;///<邻居节点payload_modulation_scheme
        public string tone_map;///<邻居节点tone_map,除了CM2使用360位长的tone_map外，其余情况使用85位长的tone_map
        public byte modulation;///<邻居节点modulation
        public sbyte tx_gain;///<邻居节点tx_gain
        public byte tx_res;///<邻居节点tx_res
        public string tx_coeff;///<邻居节点tx_coeff
        public byte reverse_lqi;///<邻居节点reverse_lqi
        public sbyte phase_differential;///<邻居节点phase_differential
        public byte TMR_valid_time;///<邻居节点TMR_valid_time
        public byte neighbour_valid_time;///<生效时间
    }
}

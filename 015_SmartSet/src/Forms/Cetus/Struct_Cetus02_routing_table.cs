/*
 * One route entry; route_cost and valid_time are 16-bit, up to 65535, while hop_count and
 * weak_link_count are bytes, up to 255.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02_routing_table
    {
        public ushort destination_address;//目的地址
        public ushort next_hop_address;//下一跳地址
        public ushort route_cost;//剩余路径成本
        public byte hop_count;//剩余路径跳数
        public byte weak_link_count;//剩余输出“弱链”数量
        public ushort valid_time;//有效时间
    }
}

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// Pairs the routing table entry with the neighbour table entry for one PAN connection.
    /// </summary>
    public struct Struct_Cetus02_PAN_connection_status
    {
        //见于cetus白皮书表36PAN_connection_status
        public Struct_Cetus02_routing_table routing_table_entry;///<见于cetus白皮书表18“Binding Table (used for routing)
        public Struct_Cetus02_neighbour_table neighbour_table_entry;///<见于cetus白皮书表13 “Neighbour Table”
    }
}

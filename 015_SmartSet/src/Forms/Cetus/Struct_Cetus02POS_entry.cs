/*
 * One entry: a 16-bit short address plus foward_lqi and POS_valid_time bytes.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02POS_entry
    {
        public ushort Short_address;
        public byte foward_lqi;
        public byte POS_valid_time;
    }
}

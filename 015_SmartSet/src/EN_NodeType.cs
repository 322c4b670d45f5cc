/*
 * Three node levels; nt_Root is zero, then nt_Area, then nt_Concentrator.
 */
namespace SmartSet
{
    public enum EN_NodeType
    {
        nt_Root,
        nt_Area,
        nt_Concentrator
    }
}

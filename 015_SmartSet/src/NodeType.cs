/*
 * Three node kinds; nt_Undefine is zero, the default for unset fields.
 */
namespace SmartSet
{
    public enum NodeType
    {
        nt_Undefine,
        nt_Node,
        nt_Function
    }
}

/*
 * The members carry explicit values 0x22 and 0x21, so a default-initialized field holds 0, which
 * matches neither member.
 */
namespace SmartSet
{
    public enum EN_DcuType
    {
        en_3P4W = 0x22,
        en_3P3W = 0x21
    }
}

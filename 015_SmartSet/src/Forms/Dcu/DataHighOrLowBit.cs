/*
 * Three choices; Normal is zero, so unset fields use Normal.
 */
namespace SmartSet.Forms.Dcu
{
    public enum DataHighOrLowBit
    {
        Normal,
        High,
        Low
    }
}

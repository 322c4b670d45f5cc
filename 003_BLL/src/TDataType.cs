/*
 * Value kinds: clock time, real number or bit string.
 */
namespace BLL
{
    public enum TDataType
    {
        TimeClock = 0,
        RealValue = 1,
        BitString = 2
    };
}

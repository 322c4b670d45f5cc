/*
 * Three demand kinds; None is zero, the default of an unset field.
 */
namespace SmartSet
{
    public enum Demand_Type
    {
        None,
        Demand,
        Maximum
    }
}

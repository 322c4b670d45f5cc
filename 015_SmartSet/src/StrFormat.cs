/*
 * Nine string formats numbered 0 to 8; sf_VisibleString is zero and the default, and sf_None is
 * last.
 */
namespace SmartSet
{
    public enum StrFormat
    {
        sf_VisibleString,
        sf_BcdString,
        sf_DateTime,
        sf_Bool,
        sf_Date,
        sf_Time,
        sf_Hex,
        sf_ddMMyyyyWWHHmmss,
        sf_None
    }
}

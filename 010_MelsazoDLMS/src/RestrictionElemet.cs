/*
 * Values line up with restriction_element_type (0 none, 1 by date, 2 by entry), so a cast keeps
 * the meaning.
 */
namespace Melsazo.DLMS
{
    public enum RestrictionElemet
    {
        None = 0,
        RestrictionByDate = 1,
        RestrictionByEntry = 2,
    }
}

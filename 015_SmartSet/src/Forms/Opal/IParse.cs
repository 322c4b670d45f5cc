/*
 * Two-way converter: Encode and Decode each map one object to another object.
 */
namespace SmartSet.Forms.Opal
{
    public interface IParse
    {
        object Encode(object value);
        object Decode(object value);
    }
}

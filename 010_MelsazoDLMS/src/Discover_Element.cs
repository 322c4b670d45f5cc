/*
 * Holds a name and a one-byte connection type as plain public fields.
 */
namespace Melsazo.DLMS
{
    public class Discover_Element
    {
        public string Name;
        public byte ConnType;
    }
}

/*
 * Modes combine as bits, ReadOnly 1 plus WriteOnly 2 giving ReadAndWrite 3; _AccessRight holds
 * attribute and method arrays.
 */
namespace Melsazo.DLMS
{
    public enum _AccessMode
    {
        NoAccess = 0,
        ReadOnly = 1,
        WriteOnly = 2,
        ReadAndWrite = 3
    }
    public struct _AccessRight
    {
        public AttributeAccessItem[] AttributeAccess;
        public MethodAccessItem[] MethodAccess;

    }
}

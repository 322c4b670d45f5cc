/*
 * Query kinds: device or host, count or details, numbered zero to three.
 */
namespace Melsazo.DLMS.Layer.WrapLayer
{
    public enum FEPQueryType
    {
        QueryDeviceNum = 0,
        QueryDeviceInfo = 1,
        QueryHostNum = 2,
        QueryHostInfo = 3
    }
}

/*
 * Holds an LSapSelector byte and a LengthOfWaitingLSdu byte.
 */
namespace Melsazo.DLMS
{
    public struct ReplyStatus
    {
        public byte LSapSelector;
        public byte LengthOfWaitingLSdu;
    }
}

/*
 * Pairs a default and a requested QosElement, five bytes each.
 */
namespace Melsazo.DLMS
{
    public struct QualityOfService
    {
        public QosElement DefaultQos;
        public QosElement RequestedQos;
    }
}

/*
 * A channel count with the excluded channels given as one string.
 */
namespace Melsazo.DLMS
{
    public struct RegChannelExclusions
    {
        public ushort NumChannels;
        public string ExcludedChannels;
    }
}

/*
 * A named season with its start time and the week profile name used.
 */
namespace Melsazo.DLMS
{
    public struct SeasonProfile
    {
        public string Name;
        public CustomDateTime StartTime;
        public string WeekProfileName;
    }
}

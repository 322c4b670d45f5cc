/*
 * A time window given by start and end CustomDateTime values.
 */
namespace Melsazo.DLMS
{
    public struct WindowElement
    {
        public CustomDateTime StartTime;
        public CustomDateTime EndTime;
    }
}

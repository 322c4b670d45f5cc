/*
 * A named week with one byte per weekday from Monday to Sunday; all default to zero.
 */
using System;

namespace Melsazo.DLMS
{
    public struct WeekProfile
    {
        public string Name;
        public Byte Monday;
        public Byte Tuesday;
        public Byte Wednesday;
        public Byte Thursday;
        public Byte Friday;
        public Byte Saturday;
        public Byte Sunday;
    }
}

/*
 * Two integer temperature readings: sensor and mcu.
 */
namespace Melsazo.DLMS
{
    public struct temperature_parameter
    {
        public int sensor;
        public int mcu;
    }
}

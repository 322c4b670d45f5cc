/*
 * Describes one capture object by name, OBIS string, type number and class id.
 */
namespace SmartSet
{
    public struct CaptureObjectEx
    {
        public string name;
        public string obis;
        public int type;
        public ushort classId;
    }
}

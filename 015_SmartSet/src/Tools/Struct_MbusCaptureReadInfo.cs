/*
 * One capture check row: capture and value OBIS codes, CompareValue, description, and total and
 * failed counts.
 */
namespace SmartSet.Tools
{
    public struct Struct_MbusCaptureReadInfo
    {
        public string CaptureObis;
        public string ReadValueObis;
        public string CompareValue;
        public string Description;
        public int TotalCount;
        public int FailedCount;
    }
}

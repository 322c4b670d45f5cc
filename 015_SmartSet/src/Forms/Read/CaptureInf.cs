/*
 * One capture entry: a position index, a name and an OBIS code string.
 */
namespace SmartSet.Forms.Read
{
    public struct CaptureInf
    {
        public int index;
        public string name;
        public string obis;
    }
}

/*
 * Plain record holding one object's class id, OBIS code, attribute index, data index and
 * description.
 */
namespace BLL
{
    public struct CaptureObjectDefined
    {
        public ushort ClassId;
        public string OBIS;
        public sbyte AttributeIndex;
        public ushort DataIndex;
        public string Description;
    }
}

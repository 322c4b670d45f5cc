/*
 * A MessageID byte with E_SP, E_LP, E_TimeOut and ControlWord bytes.
 */
namespace Melsazo.DLMS
{
    public struct Struct_Cervantes_DispNaviItem
    {
        public byte MessageID;
        public byte E_SP;
        public byte E_LP;
        public byte E_TimeOut;
        public byte ControlWord;
    }
}

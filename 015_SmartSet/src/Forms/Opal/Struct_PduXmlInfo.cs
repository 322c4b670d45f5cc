/*
 * Pairs a content string with a bPdu boolean flag.
 */
namespace SmartSet.Forms.Opal
{
    public struct Struct_PduXmlInfo
    {
        public bool bPdu;
        public string strContent;
    }
}

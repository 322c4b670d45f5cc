/*
 * Pairs a DateTime with a content string.
 */
using System;

namespace SmartSet.Forms.Opal
{
    public struct Struct_TimePduXmlInfo
    {
        public DateTime dtime;
        public string strContent;
    }
}

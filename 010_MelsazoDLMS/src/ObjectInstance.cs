/*
 * Groups a 16-bit class id, an OBIS code string and byte attribute and method ids.
 */
using System;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 关联属性对象
    /// </summary>
    class ObjectInstance
    {
        internal UInt16 CLSID;
        internal string OBISCode;
        internal byte AttrID;
        internal byte MethodID;
    }
}

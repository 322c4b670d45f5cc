/*
 * One right: attribute or method, its id, an EN_ShowType level and a Special string.
 */
using System;

namespace SmartSet
{
    public struct RightInfo
    {
        public en_AttrMethod Type;
        public int Id;
        public EN_ShowType Right;
        public string Special;
    }
}

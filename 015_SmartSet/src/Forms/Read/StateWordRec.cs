/*
 * One status-word bit: bit number, reserved flag, name and char value; it is marked Serializable.
 */
using System;

namespace SmartSet.Forms.Read
{
    [Serializable]
    public struct StateWordRec
    {
        public byte Bit;
        public bool IsReserved;
        public string Name;
        public char Value;
    }
}

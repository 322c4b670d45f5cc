/*
 * One meter record: id, serial number, copy time, a MemoryStream and an XML path. Copying the
 * struct shares the same MemoryStream.
 */
using System;

namespace SmartSet
{
    public struct MeterInf
    {
        public int ID;
        public string Serialno;
        public DateTime copydatetime;
        public System.IO.MemoryStream ms;
        public string xmlPath;
    }
}

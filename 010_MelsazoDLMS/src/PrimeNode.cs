/*
 * Identifies one node by Eui48 text and serial number, with its Sid, Lnid, Level, Lsid and Addr432
 * numbers.
 */
using System;

namespace Melsazo.DLMS
{
    public struct PrimeNode
    {
        public string Eui48;
        public ushort Sid;
        public ushort Lnid;
        public UInt16 Level;
        public UInt16 Lsid;
        public ushort Addr432;
        public string SerialNumber;

    }
}

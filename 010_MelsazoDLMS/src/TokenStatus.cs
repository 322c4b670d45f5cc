/*
 * A status code byte with its data value as text.
 */
using System;

namespace Melsazo.DLMS
{
    public struct TokenStatus
    {
        public Byte StatusCode;
        public string DataValue;
    }
}

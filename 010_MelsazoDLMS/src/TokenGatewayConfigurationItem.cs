/*
 * A credit reference with the byte-sized token proportion assigned to it.
 */
using System;

namespace Melsazo.DLMS
{
    public struct TokenGatewayConfigurationItem
    {
        public string CreditReference;
        public Byte TokenProportion;
    }
}

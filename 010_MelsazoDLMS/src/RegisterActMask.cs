/*
 * A named mask with a list of byte indexes; the list starts null.
 */
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct RegisterActMask
    {
        public string MaskName;
        public List<byte> IndexList;
    }
}

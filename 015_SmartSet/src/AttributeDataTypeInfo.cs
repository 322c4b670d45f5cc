/*
 * Groups an attribute number, its RegisterType and an IParse object whose Encode and Decode
 * convert that attribute's values.
 */
using Melsazo.DLMS;
using SmartSet.Forms.Opal;

namespace SmartSet
{
    public struct AttributeDataTypeInfo
    {
        public int AttrId;
        public RegisterType DataType;
        public IParse ParseClass;
    }
}

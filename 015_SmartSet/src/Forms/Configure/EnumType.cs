/*
 * Three kinds; DataClassUInt16 is zero and so the default value.
 */
namespace SmartSet.Forms.Configure
{
    public enum EnumType
    {
        DataClassUInt16,
        DataClassOctString,
        RegisterClassUInt16
    }
}

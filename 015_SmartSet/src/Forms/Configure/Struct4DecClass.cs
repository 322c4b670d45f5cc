using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>An item whose structure holds 4 numbers, shown in decimal; registerType, when not Structure, is their type.</summary>
    public class Struct4DecClass : StructItemClass
    {
        public RegisterType registerType;

        public Struct4DecClass() { }

        public Struct4DecClass(string obis, RegisterType registertype, string name, ushort classid, byte attribute)
            : base(obis, name, classid, attribute)
        {
            registerType = registertype;
        }

        protected override string MemberType
        {
            get { return registerType == RegisterType.Structure || registerType == RegisterType.Undefined ? null : registerType.ToString(); }
        }
    }
}

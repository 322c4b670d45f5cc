namespace SmartSet.Forms.Configure
{
    /// <summary>An item whose structure holds two strings of dataType; hint1 and hint2 name them.</summary>
    public class Struct2StringClass : StructItemClass
    {
        public string dataType;
        public string hint1;
        public string hint2;

        public Struct2StringClass() { }

        public Struct2StringClass(string obis, string datatype, string name, string _hint1, string _hint2, ushort classid, byte attribute)
            : base(obis, name, classid, attribute)
        {
            dataType = datatype;
            hint1 = _hint1;
            hint2 = _hint2;
        }

        protected override string MemberType
        {
            get { return string.IsNullOrEmpty(dataType) ? null : dataType.Split('%')[0]; }
        }
    }
}

/*
 * Builds an ObjectData whose methods never touch the DLMS session. Both Get overloads return an
 * empty string, and the flag form also reports false. The plain Set reports true and the typed Set
 * reports false.
 */
using System.Text;
using Melsazo.DLMS;

namespace BLL.Factory
{
    class SAPClass : ObjectData
    {
        private static object obj = new object();
        private ClassDLMS _dlms;
        private StringBuilder sb;
        public SAPClass(ClassDLMS dlms)
        {
            this._dlms = dlms;
            sb = new StringBuilder();
        }

        public override string Get(string obis, byte attrid)
        {
            return "";
        }

        public override string Get(string obis, byte attrid, ref bool rlt)
        {
            rlt = false;
            return "";
        }

        public override bool Set(string obis, object value, byte attrid)
        {
            return true;
        }

        public override bool Set(string obis, object value, byte attrid, RegisterType dataType)
        {
            return false;
        }
    }
    class SAPFactory : ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        {
            return new SAPClass(dlms);
        }
    }
}

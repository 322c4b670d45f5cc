/*
 * Factory pair: each ObjectFactory subclass builds the ObjectData wrapper for one COSEM class,
 * whose Get overloads return text and Set overloads report success.
 */
namespace BLL.Factory
{
    public abstract class ObjectFactory
    {
        public abstract ObjectData ObjectCreate(ClassDLMS dlms);
    }
    public abstract class ObjectData
    {
        public abstract string Get(string obis, byte attrid);
        public abstract string Get(string obis, byte attrid,ref bool rlt);

        public abstract bool Set(string obis, object value, byte attrid);
        public abstract bool Set(string obis, object value, byte attrid, Melsazo.DLMS.RegisterType dataType);
    }
}

/*
 * Reads security setup attributes through the session's lower-level ReadValueNormal call. Each Get
 * builds a DlmsObjectInstantce from the SecuritySetup class id, the OBIS code and the attribute,
 * then returns its Value as text. Both Set overloads throw NotSupportedException, and
 * SecuritySetupFactory creates the wrapper.
 */
using System;

namespace BLL.Factory
{
    class SecuritySetupClass : ObjectData
    {
        private ClassDLMS _dlms;
        public SecuritySetupClass(ClassDLMS dlms)
        {
            _dlms = dlms;
        }
        public override string Get(string obis, byte attrid)
        {
            Melsazo.DLMS.DlmsObjectInstantce obj = new Melsazo.DLMS.DlmsObjectInstantce((ushort)Melsazo.DLMS.CosemClassId.SecuritySetup,obis,attrid);
            // A result of 0 counts as success; any other result returns null.
            if (_dlms._classDLMS.ReadValueNormal(obj) == 0)
                return obj.Value.ToString();
            else
                return null;
        }

        public override string Get(string obis, byte attrid, ref bool rlt)
        {
            // rlt becomes true only on a zero result.
            rlt = false;
            Melsazo.DLMS.DlmsObjectInstantce obj = new Melsazo.DLMS.DlmsObjectInstantce((ushort)Melsazo.DLMS.CosemClassId.SecuritySetup,obis,attrid);
            if (_dlms._classDLMS.ReadValueNormal(obj) == 0)
            {
                rlt = true;
                return obj.Value.ToString();
            }
            else
                return null;
        }

        public override bool Set(string obis, object value, byte attrid)
        {
            throw new NotSupportedException();
        }

        public override bool Set(string obis, object value, byte attrid, Melsazo.DLMS.RegisterType dataType)
        {
            throw new NotSupportedException();
        }
    }
    public class SecuritySetupFactory: ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        {
            return new SecuritySetupClass(dlms);
        }
    }
}

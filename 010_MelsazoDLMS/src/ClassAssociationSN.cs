/*
 * Short-name association object that only passes the DLMS connection to ClassBase. GetRequest and
 * SetRequest throw an Exception on every call.
 */
using System;

namespace Melsazo.DLMS
{
    public class ClassAssociationSN : ClassBase
    {
        public ClassAssociationSN(ClassDLMS DLMS)
            : base(DLMS)
        {
        }

        public override bool GetRequest()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool SetRequest()
        {
            throw new Exception("The method or operation is not implemented.");
        }

    }
}

/*
 * A ClassBase subclass built from a ClassDLMS. Its constructor sets no classId. Get, Set and
 * ReadFromHHU each throw a plain Exception on every call, so callers get no bool result and must
 * catch it.
 */
using System;

namespace BLL
{
    public class ClassIECOpticalSetup : ClassBase
    {
        public ClassIECOpticalSetup(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Set()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}

/*
 * Short-name association wrapper whose Get, Set and ReadFromHHU each throw, so it holds only the
 * addressing state inherited from ClassBase.
 */
using System;
using Utils;
using Utils.DBUtility;

namespace BLL
{
    public class ClassAssociationSN:ClassBase
    {
        public ClassAssociationSN(ClassDLMS dlms)
            : base(dlms)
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

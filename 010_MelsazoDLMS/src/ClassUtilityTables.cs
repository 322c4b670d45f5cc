/*
 * Wraps a COSEM object bound to a ClassDLMS through the base constructor, without assigning a
 * class id. Both request overrides throw System.Exception whenever they are called.
 */
using System;
namespace Melsazo.DLMS
{
    public class ClassUtilityTables : ClassBase
    {
        #region normal get set
        public ClassUtilityTables(ClassDLMS DLMS)
            : base(DLMS)
        {

        }

        public override bool GetRequest()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public override bool SetRequest()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }
        #endregion
    }
}

/*
 * Wraps a utility tables object but supports no operation. The constructor only passes the session
 * to the base class, and Get, Set and ReadFromHHU each throw.
 */
using System;
using Melsazo.DLMS;

namespace BLL {
    public class ClassUtilityTables : ClassBase {
        public ClassUtilityTables(ClassDLMS dlms)
            : base(dlms) {
        }

        public override bool Get() {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool Set() {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool ReadFromHHU(object classobj) {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}

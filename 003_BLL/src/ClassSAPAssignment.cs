/*
 * Reads a SAP assignment object. Get copies OBISCode and AttributeID onto the protocol-level
 * ClassSAPAssignment, sends the request, and keeps either the logical name or the assignment list.
 * The list is exposed read-only through SAPAssignmentList, so only a successful attribute-2 Get
 * changes it.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassSAPAssignment : ClassBase
    {
        /// <summary>
        /// Starts empty, so reading SAPAssignmentList before any Get gives an empty list rather
        /// than null.
        /// </summary>
        private List<AssList> _sapAssignmentList = new List<AssList>();
        public List<AssList> SAPAssignmentList
        {
            get { return this._sapAssignmentList; }
        }

        public ClassSAPAssignment(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassSAPAssignment.OBISCode = OBISCode;
            DLMS._classDLMS.ClassSAPAssignment.AttributeID = AttributeID;

            if (DLMS._classDLMS.ClassSAPAssignment.GetRequest())
            {
                if (AttributeID == 1)
                {
                    LogicName = DLMS._classDLMS.ClassSAPAssignment.LogicalName;
                }
                // Other attribute IDs return true without changing local state, and exceptions
                // from GetRequest propagate.
                if (AttributeID == 2)
                {
                    _sapAssignmentList = DLMS._classDLMS.ClassSAPAssignment.SAPAssignmentList;
                }
                return true;
            } 
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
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

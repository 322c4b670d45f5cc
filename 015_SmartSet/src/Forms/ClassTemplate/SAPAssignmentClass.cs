using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One SAP assignment object (class 17) on the meter, selected by its OBIS code: attribute 2,
    /// the list of SAPs and their logical device names. Read returns false when the operator is
    /// null or the transfer fails.
    /// </summary>
    public class SAPAssignmentClass : BaseClass
    {
        private MeterClass meterClass;
        public List<AssList> SAPAssignmentList = new List<AssList>();

        public SAPAssignmentClass()
        {
        }

        public SAPAssignmentClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        internal bool ReadSAPAssignmentList(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassSAPAssignment sap = dlmsOper.GetClassDLMS._classDLMS.ClassSAPAssignment;
            sap.OBISCode = this.oBis;
            sap.AttributeID = 2;
            if (!sap.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            SAPAssignmentList = sap.SAPAssignmentList;
            return true;
        }
    }
}

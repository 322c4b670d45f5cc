using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One register activation object (class 6) on the meter, selected by its OBIS code: attribute
    /// 2 register assignment, 3 mask list, 4 active mask. Read and Set return false when the
    /// operator is null or the transfer fails.
    /// </summary>
    public class RegisterActivationClass : BaseClass
    {
        private MeterClass meterClass;
        public List<ObjectDefinition> RegisterAssignment = new List<ObjectDefinition>();
        public List<RegisterActMask> MaskList = new List<RegisterActMask>();
        public string ActiveMask;

        public RegisterActivationClass()
        {
        }

        public RegisterActivationClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassRegisterActivation ra = dlmsOper.GetClassDLMS.classRegisterActivation;
            ra.OBISCode = this.oBis;
            ra.AttributeID = attrId;
            if (!ra.Get())
                return false;
            switch (attrId)
            {
                case 2: RegisterAssignment = ra.RegisterAssignment; break;
                case 3: MaskList = ra.MaskList; break;
                case 4: ActiveMask = ra.ActiveMask; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassRegisterActivation ra = dlmsOper.GetClassDLMS.classRegisterActivation;
            ra.OBISCode = this.oBis;
            ra.AttributeID = attrId;
            ra.RegisterAssignment = RegisterAssignment;
            ra.MaskList = MaskList;
            ra.ActiveMask = ActiveMask;
            return SmartSet.Forms.Configure.SetRequestHelper.Send(dlmsOper, ra.Set, IsDoSaveToBinFile);
        }

        internal bool ReadRegisterAssignment(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadMaskList(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadActiveMask(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }

        internal bool SetRegisterAssignment(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetMaskList(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetActiveMask(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
    }
}

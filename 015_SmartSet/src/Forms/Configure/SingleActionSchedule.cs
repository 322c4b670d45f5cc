using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One single action schedule object (class 22) on the meter, selected by its OBIS code:
    /// attribute 2 executed script, 3 type, 4 execution times. Read and Set return false when the
    /// operator is null or the transfer fails; a Set with IsDoSaveToBinFile only stores the encoded
    /// request.
    /// </summary>
    [Serializable]
    public partial class SingleActionSchedule : BaseClass
    {
        private MeterClass meterClass;
        public ScriptType ScriptType;
        public byte ExecutedType;
        public List<ExecutionDateTime> scheduletime = new List<ExecutionDateTime>();

        public SingleActionSchedule()
        {
        }

        public SingleActionSchedule(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        /// <summary>
        /// The OBIS code in hex, as the constructor got it.
        /// </summary>
        public string OBIS
        {
            get { return oBis; }
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassSingleActionSchedule sas = dlmsOper.GetClassDLMS._classDLMS.ClassSingleActionSchedule;
            sas.OBISCode = this.oBis;
            sas.AttributeID = attrId;
            if (!sas.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: ScriptType = sas.ExecutedScript; break;
                case 3: ExecutedType = sas.ExecutedType; break;
                case 4: scheduletime = sas.ExecuteDateTimes; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassSingleActionSchedule sas = dlmsOper.GetClassDLMS._classDLMS.ClassSingleActionSchedule;
            sas.OBISCode = this.oBis;
            sas.AttributeID = attrId;
            sas.ExecutedScript = ScriptType;
            sas.ExecutedType = ExecutedType;
            sas.ExecuteDateTimes = scheduletime;
            return SetRequestHelper.Send(dlmsOper, sas.SetRequest, IsDoSaveToBinFile);
        }

        internal bool ReadScript(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadType(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool GetScheduleTime(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }

        internal bool SetScript(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetType(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetScheduleTime(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
    }
}

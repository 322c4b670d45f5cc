using System;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// A frame counter object that the meter answers through a challenge action (method 1): the
    /// counter is taken only when the meter's answer authenticates.
    /// </summary>
    public class ActionFrameCounterClass : BaseClass
    {
        private MeterClass meterClass;
        private ushort classId;
        private byte attributeIndex;
        public uint FrameCounter;

        public ActionFrameCounterClass(MeterClass meterclass, String obis, ushort classid, byte attrindex)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
            this.classId = classid;
            this.attributeIndex = attrindex;
        }

        internal bool ReadFrameCounter(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassActionFrameCounter action = new BLL.ClassActionFrameCounter(dlmsOper.GetClassDLMS);
            action.OBISCode = this.oBis;
            if (!action.ExcuteAction())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            FrameCounter = action.FrameCounter;
            return true;
        }
    }
}

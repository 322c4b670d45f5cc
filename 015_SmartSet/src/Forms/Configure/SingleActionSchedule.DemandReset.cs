using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The demand channels of the maximum demand object (Const.DiBmaxdemand).
    /// </summary>
    [Serializable]
    public class MaxDemandClass
    {
        public List<DemandParams> ChannelList = new List<DemandParams>();
    }

    /// <summary>
    /// The parts of the billing (demand reset) schedule kept beside it on DiB meters: the reset lock
    /// time (Const.DiBresetlocktime), whether it is enabled (Const.DiBenableresetlocktime) and the
    /// maximum demand channels (Const.DiBmaxdemand), each a data object's value (class 1, attribute
    /// 2). Read and Set return false when the operator is null or the transfer fails; Compare gives
    /// 0 when equal, 1 when not.
    /// </summary>
    public partial class SingleActionSchedule
    {
        public string ResetLockTime;
        public bool EnableResetLockTime;
        public MaxDemandClass Maxdemand = new MaxDemandClass();

        private string ReadValue(DLMSOperator dlmsOper, string obis)
        {
            if (dlmsOper == null)
                return null;
            bool rlt = false;
            Utils.SingleRegisterData data = dlmsOper.GetDLMSService.Read(obis, "1", 2, ref rlt);
            return data == null ? null : data.Result;
        }

        internal bool GetResetLockTime(DLMSOperator dlmsOper)
        {
            string value = ReadValue(dlmsOper, Const.DiBresetlocktime);
            if (value == null)
                return false;
            ResetLockTime = value;
            return true;
        }

        internal bool ReadEnableResetLockTime(DLMSOperator dlmsOper)
        {
            string value = ReadValue(dlmsOper, Const.DiBenableresetlocktime);
            if (value == null)
                return false;
            EnableResetLockTime = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
            return true;
        }

        internal bool GetMaxDemandChannels(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            DlmsObjectInstantce inst = new DlmsObjectInstantce(1, Const.DiBmaxdemand, 2);
            if (dlmsOper.GetDLMSService.ReadValueNormal(inst) != 0 || !(inst.Value is List<DemandParams>))
                return false;
            Maxdemand.ChannelList = (List<DemandParams>)inst.Value;
            return true;
        }

        internal bool SetResetLockTime(DLMSOperator dlmsOper)
        {
            return dlmsOper != null && dlmsOper.GetDLMSService.Set("1", Const.DiBresetlocktime, 2, Convert.ToUInt16(ResetLockTime), RegisterType.LongUnsigned);
        }

        internal bool SetEnableResetLockTime(DLMSOperator dlmsOper)
        {
            return dlmsOper != null && dlmsOper.GetDLMSService.Set("1", Const.DiBenableresetlocktime, 2, EnableResetLockTime, RegisterType.Bool);
        }

        internal bool SetMaxDemandChannels(DLMSOperator dlmsOper)
        {
            return dlmsOper != null && dlmsOper.GetDLMSService.Set("1", Const.DiBmaxdemand, 2, Maxdemand.ChannelList, RegisterType.DemandParams);
        }

        /// <summary>The billing management: the schedule times and the reset lock.</summary>
        internal void CopyBillingManagement(SingleActionSchedule src)
        {
            scheduletime = new List<ExecutionDateTime>(src.scheduletime);
            ResetLockTime = src.ResetLockTime;
            EnableResetLockTime = src.EnableResetLockTime;
        }

        /// <summary>The demand management: the maximum demand channels.</summary>
        internal void CopyDemandManagement(SingleActionSchedule src)
        {
            Maxdemand.ChannelList = new List<DemandParams>(src.Maxdemand.ChannelList);
        }

        internal int CompareScheduleTime(SingleActionSchedule other)
        {
            if (other == null || other.scheduletime.Count != scheduletime.Count)
                return 1;
            for (int i = 0; i < scheduletime.Count; i++)
                if (!scheduletime[i].Equals(other.scheduletime[i]))
                    return 1;
            return 0;
        }

        internal int CompareResetLockTime(SingleActionSchedule other)
        {
            return other != null && other.ResetLockTime == ResetLockTime ? 0 : 1;
        }

        internal int CompareEnableResetLockTime(SingleActionSchedule other)
        {
            return other != null && other.EnableResetLockTime == EnableResetLockTime ? 0 : 1;
        }

        internal int CompareMaxDemandChannels(SingleActionSchedule other)
        {
            if (other == null || other.Maxdemand.ChannelList.Count != Maxdemand.ChannelList.Count)
                return 1;
            for (int i = 0; i < Maxdemand.ChannelList.Count; i++)
                if (!Maxdemand.ChannelList[i].Equals(other.Maxdemand.ChannelList[i]))
                    return 1;
            return 0;
        }
    }
}

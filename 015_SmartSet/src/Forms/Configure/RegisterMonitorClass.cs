/*
 * Reads and writes three attributes of a DLMS register monitor object on a meter, selected by this
 * object's OBIS code, through the classRegisterMonitor instance reached from the operator passed
 * to each call. Each Read or Set method first points that instance at the OBIS code and an
 * attribute number (2 thresholds, 3 monitored value, 4 actions), then calls Get or Set and copies
 * data between it and the public fields. For the unsigned register types, thresholds are held here
 * as decimal text and exchanged with the meter as fixed-width hex text, converted in each
 * direction. XML import, XML export and comparison throw NotSupportedException.
 */
using System.Collections.Generic;

using System;
using Melsazo.DLMS;
using BLL;


namespace SmartSet.Forms.Configure
{
    public class RegisterMonitorClass : BaseClass
    {
        private MeterClass meterClass;

        public ValueObject MonitoredValue;
        /// <summary>
        /// Chooses how thresholds are converted in both directions, so it must be set before
        /// ReadThreshold or SetThreshold; types other than the three unsigned ones pass strings
        /// through unchanged.
        /// </summary>
        public RegisterType ThresholdType;
        public List<Melsazo.DLMS.ActionSet> Actions = new List<ActionSet>();
        /// <summary>
        /// After a successful ReadThreshold, entries are decimal strings when ThresholdType is one
        /// of the unsigned types.
        /// </summary>
        public List<string> Thresholds = new List<string>();        

        /// <summary>
        /// Does not assign oBis, so every Read and Set method returns false while oBis is null or
        /// empty.
        /// </summary>
        public RegisterMonitorClass()
        {

        }

        public RegisterMonitorClass(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }
        /// <summary>
        /// Returns false without touching Actions when the operator is null, the OBIS code is empty
        /// or Get fails; on success Actions is replaced by the list held on the shared instance.
        /// </summary>
        internal bool ReadActions(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x04;
                // 执行Smaet操作返回true为成功，其余失败
                if (dlmsOper.GetClassDLMS.classRegisterMonitor.Get())
                {
                    // 获取数据
                    Actions = dlmsOper.GetClassDLMS.classRegisterMonitor.Actions;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Sends the current Actions list as attribute 4; the result is the Set call's own success
        /// flag.
        /// </summary>
        internal bool SetActions(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x04;
                dlmsOper.GetClassDLMS.classRegisterMonitor.Actions = Actions;

                // 执行Smaet操作返回true为成功，其余失败
                return dlmsOper.GetClassDLMS.classRegisterMonitor.Set();
            }
            return false;
        }
        /// <summary>
        /// Replaces Thresholds only on success, then turns the meter's hex strings into decimal
        /// according to ThresholdType.
        /// </summary>
        internal bool ReadThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x02;
                // 执行Smaet操作返回true为成功，其余失败
                if (dlmsOper.GetClassDLMS.classRegisterMonitor.Get())
                {
                    // 获取数据
                    Thresholds = dlmsOper.GetClassDLMS.classRegisterMonitor.Thresholds;
                    Thresholds = this.ConvertedOutputResult(Thresholds);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Rewrites the given list in place and returns that same list; each entry is parsed as
        /// base 16 into a UInt32, so "00FF" becomes "255". Text that is not hex throws
        /// FormatException, and more than eight significant hex digits throw OverflowException. A
        /// null list is returned as null.
        /// </summary>
        private List<string> ConvertedOutputResult(List<string> thresholds)
        {
            if (thresholds != null)
            {
                switch (this.ThresholdType)
                {
                    case RegisterType.Unsigned:
                    case RegisterType.LongUnsigned:
                    case RegisterType.DoubleLongUnsigned:
                        for (int i = 0; i < thresholds.Count; i++)
                        {
                            thresholds[i] = Convert.ToUInt32(thresholds[i], 16).ToString();
                        }
                        break;
                    default:
                        break;
                }
            }
            return thresholds;
        }
        /// <summary>
        /// On success MonitoredValue takes the object held on the shared instance; on any failure
        /// it keeps its previous value.
        /// </summary>
        internal bool ReadMonitorValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x03;
                // 执行Smaet操作返回true为成功，其余失败
                if (dlmsOper.GetClassDLMS.classRegisterMonitor.Get())
                {
                    // 获取数据
                    MonitoredValue = dlmsOper.GetClassDLMS.classRegisterMonitor.MonitoredValue;
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes the MonitoredValue field as attribute 3, even when it is null.
        /// </summary>
        internal bool SetMonitorValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x03;
                dlmsOper.GetClassDLMS.classRegisterMonitor.MonitoredValue = MonitoredValue;
                // 执行Smaet操作返回true为成功，其余失败
                if (dlmsOper.GetClassDLMS.classRegisterMonitor.Set())
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts a copy of Thresholds so the field keeps its decimal text for later display. A
        /// conversion exception propagates before Set runs, after OBISCode, AttributeID and
        /// ThresholdType have already been written to the shared instance.
        /// </summary>
        internal bool SetThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && !string.IsNullOrEmpty(oBis))
            {
                // 设置OBIS和要操作的属性字段
                dlmsOper.GetClassDLMS.classRegisterMonitor.OBISCode = this.oBis;
                dlmsOper.GetClassDLMS.classRegisterMonitor.AttributeID = 0x02;

                // 设置阈值类型
                dlmsOper.GetClassDLMS.classRegisterMonitor.ThresholdType = this.ThresholdType;
                // 根据阈值类型转换目标值
                List<string> converted = ConvertInputSource(this.Thresholds == null ? null : new List<string>(this.Thresholds));
                // 设置阈值
                dlmsOper.GetClassDLMS.classRegisterMonitor.Thresholds = converted;

                // 执行Smaet操作返回true为成功，其余失败
                return dlmsOper.GetClassDLMS.classRegisterMonitor.Set();
            }
            return false;
        }

        /// <summary>
        /// Parses each entry as decimal and pads the hex result to the type's width: "255" gives
        /// "FF" for Unsigned, "00FF" for LongUnsigned and "000000FF" for DoubleLongUnsigned.
        /// Out-of-range input such as "256" for Unsigned throws OverflowException. The list is
        /// modified in place.
        /// </summary>
        private List<string> ConvertInputSource(List<string> thresholds)
        {
            if (thresholds != null)
            {
                switch (this.ThresholdType)
                {
                    case RegisterType.Unsigned:
                        for (int i = 0; i < thresholds.Count; i++)
                        {
                            thresholds[i] = Convert.ToByte(thresholds[i]).ToString("X2");
                        }
                        break;
                    case RegisterType.LongUnsigned:
                        for (int i = 0; i < thresholds.Count; i++)
                        {
                            thresholds[i] = Convert.ToUInt16(thresholds[i]).ToString("X4");
                        }
                        break;
                    case RegisterType.DoubleLongUnsigned:
                        for (int i = 0; i < thresholds.Count; i++)
                        {
                            thresholds[i] = Convert.ToUInt32(thresholds[i]).ToString("X8");
                        }
                        break;
                    default:
                        break;
                }
            }
            return thresholds;
        }
    }
}

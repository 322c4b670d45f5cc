/*
 * Holds a single configuration item, built by the factory from a fixed OBIS key. It exposes that
 * item's value through LogFile and passes reads, writes, copies and comparisons through to the
 * item over a DLMSOperator. Only the meter constructor creates the item; otherwise LogFile gives
 * null and read and write return false.
 */
using System;
using BLL;
using Utils;

namespace SmartSet.Forms.Configure
{
    [Serializable]
    public class ConfigLogFileClass : BaseClass
    {
        private MeterClass meterClass;
        private ConfigureClass logFileClass;

        public ConfigureClass LogFileClass
        {
            get { return logFileClass; }
            set { logFileClass = value; }
        }

        private SimpleFactory simpleFactory = SimpleFactory.GetInstance();

        public bool IsSp
        {
            get
            {
                // With no meter attached, as after the parameterless constructor, this reports
                // true; otherwise it follows the meter's issp flag.
                return meterClass == null || meterClass.issp;
            }
        }
        
        /// <summary>
        /// 配置日志文件OBIS码
        /// </summary>
        public object LogFile
        {
            get
            {
                if (logFileClass != null)
                {
                    return logFileClass.objValue;
                }
                return null;
            }
            set
            {
                if (logFileClass != null)
                {
                    logFileClass.objValue = value;
                }
            }
        }

        public ConfigLogFileClass()
        {
        }

        public ConfigLogFileClass(MeterClass meter)
        {
            meterClass = meter;
            logFileClass = simpleFactory.CreateInstance("01005E6226FF");//OBIS码日志文件
        }

        internal bool ReadConfigLogFile(BLL.DLMSOperator dlmsOper)
        {
            if (logFileClass != null)
            {
                // Only whether ReadItem returned something non-null is reported; the returned
                // object itself is dropped here.
                object ret = logFileClass.ReadItem(dlmsOper);
                if (ret != null)
                {
                    return true;
                }
            }
            return false;
        }
        internal bool SetConfigLogFile(BLL.DLMSOperator dlmsOper)
        {
            // SetItem's result is returned unchanged.
            if (logFileClass != null) { return logFileClass.SetItem(dlmsOper); }
            return false;
        }

        internal void Copy(ConfigLogFileClass configLogFileClass)
        {
            if (configLogFileClass != null)
            {
                // Copies from the other instance's item into this one; a null argument leaves this
                // instance unchanged.
                logFileClass.Copy(configLogFileClass.LogFileClass);
            }
        }

        public override int CompareTo(object obj)
        {
            // A null or foreign object gives 1, so this instance is ordered after it.
            if (obj != null && obj is ConfigLogFileClass)
            {
                ConfigLogFileClass c = (ConfigLogFileClass)obj;
                if (c != null)
                {
                    return logFileClass.CompareTo(c.LogFileClass);
                }
                return -1;
            }
            return 1;
        }
    }
}

/*
 * Groups four load-control settings of a meter and moves their values between a form and the
 * meter. Each setting is a ConfigureClass made by the shared SimpleFactory from an identifier, but
 * only when the constructor is given a MeterClass. The object properties read and write each
 * item's objValue. The Read and Set methods pull that value from the meter or push it back through
 * a DLMSOperator. Copy and the Compare methods match items against another instance setting by
 * setting. With the parameterless constructor every item stays null, so each Read or Set returns
 * false, each value getter returns null and each value setter does nothing.
 */
using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    [Serializable]
    public class LoadControlClass : BaseClass
    {
        #region 属性集合
        /// <summary>
        /// Stays null when built with the parameterless constructor, which makes IsSp true and
        /// Calendar 0.
        /// </summary>
        private MeterClass meterClass; 
        private SimpleFactory simpleFactory = SimpleFactory.GetInstance();

        private ConfigureClass loadControlConfigClass;
        private ConfigureClass emergencyTimeClass;
        private ConfigureClass permanentlyOpenClass;
        private ConfigureClass buttonConnectClass;

        /// <summary>
        /// True when no meter is attached; otherwise the meter's issp flag decides.
        /// </summary>
        public bool IsSp
        {
            get { return meterClass == null || meterClass.issp; }
        }
        
        public ConfigureClass LoadControlConfigClass
        {
            set { loadControlConfigClass = value; }
            get { return loadControlConfigClass; }
        }

        public ConfigureClass EmergencyTimeClass
        {
            set { emergencyTimeClass = value; }
            get { return emergencyTimeClass; }
        }

        public ConfigureClass PermanentlyOpenClass
        {
            set { permanentlyOpenClass = value; }
            get { return permanentlyOpenClass; }
        }
        public ConfigureClass ButtonConnectClass
        {
            set { buttonConnectClass = value; }
            get { return buttonConnectClass; }
        }

        public int Calendar
        {
            // Falls back to 0 when no meter is attached.
            get { return meterClass != null ? meterClass.calendar : 0; }
        }

        public object LoadControlConfig
        {
            // A value assigned while the item is null is discarded without error, so reading it
            // back returns null.
            set 
            {
                if (loadControlConfigClass != null)
                    loadControlConfigClass.objValue = value;
            }
            
            get 
            {
                return  loadControlConfigClass != null?loadControlConfigClass.objValue:null ;
            }
        }

        public object EmergencyTime
        {
            set 
            {
                if (emergencyTimeClass != null)
                    emergencyTimeClass.objValue = value;
            }
            get 
            {
                return emergencyTimeClass != null?emergencyTimeClass.objValue:null ;
            }
        }
        public object PermanentlyOpen
        {
            set
            {
                if (permanentlyOpenClass != null)
                    permanentlyOpenClass.objValue = value.ToString();
            }
            get
            {
                return permanentlyOpenClass != null?permanentlyOpenClass.objValue:null;
            }
        }
        public object ButtonConnect
        {
            set
            {
                if (buttonConnectClass != null)
                    buttonConnectClass.objValue = value;
            }
            get
            {
                return buttonConnectClass != null ? buttonConnectClass.objValue : null;
            }
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Leaves all four items null, so the instance can hold no values and cannot talk to a
        /// meter.
        /// </summary>
        public LoadControlClass():base()
        {
        }

        public LoadControlClass(MeterClass meter):base()
        {
            meterClass = meter;

            // The "as" casts give null if the factory returns something that is not a
            // ConfigureClass, and that item then behaves as missing.
            loadControlConfigClass = simpleFactory.CreateInstance(Const.DiBLoadControl) as ConfigureClass;
            emergencyTimeClass = simpleFactory.CreateInstance("01005E6224FF") as ConfigureClass;
            permanentlyOpenClass = simpleFactory.CreateInstance("01005E6225FF") as ConfigureClass;
            buttonConnectClass = simpleFactory.CreateInstance("01001F2300FF") as ConfigureClass;
        }
        #endregion

        #region 读取与设置表计参数
        /// <summary>
        /// False covers two cases, a missing item and a ReadItem that returned null; callers cannot
        /// tell them apart.
        /// </summary>
        internal bool ReadLoadControlConfig(DLMSOperator dlmsOper)
        {
            return loadControlConfigClass != null && loadControlConfigClass.ReadItem(dlmsOper) != null;
        }
        internal bool SetLoadControlConfig(DLMSOperator dlmsOper)
        {
            return loadControlConfigClass != null && loadControlConfigClass.SetItem(dlmsOper);
        }
        internal bool ReadEmergencyTime(DLMSOperator dlmsOper)
        {
            return emergencyTimeClass != null && emergencyTimeClass.ReadItem(dlmsOper) != null;
        }
        internal bool SetEmergencyTime(DLMSOperator dlmsOper)
        {
            return emergencyTimeClass != null && emergencyTimeClass.SetItem(dlmsOper);
        }
        internal bool ReadPermanentlyOpen(DLMSOperator dlmsOper)
        {
            if (permanentlyOpenClass != null)
                if (permanentlyOpenClass.ReadItem(dlmsOper) != null)
                {
                    // Turns the value just read into text for the form, so a true read from the
                    // meter is kept as "1" and false as "0".
                    permanentlyOpenClass.objValue = (Convert.ToBoolean(permanentlyOpenClass.objValue) == true ? 1 : 0).ToString();
                    return true;
                }
            return false;
        }
        /// <summary>
        /// 允许跳闸合闸
        /// </summary>
		internal bool ReadButtonConnect(DLMSOperator dlmsOper)
        {
            return buttonConnectClass != null && buttonConnectClass.ReadItem(dlmsOper) != null;
        }

        /// <summary>
        /// Sends whatever objValue holds, so after ReadPermanentlyOpen or the property setter this
        /// is the "1"/"0" string.
        /// </summary>
        internal bool SetPermanentlyOpen(DLMSOperator dlmsOper)
        {
            return permanentlyOpenClass != null && permanentlyOpenClass.SetItem(dlmsOper);
        }
        /// <summary>
        /// 允许跳闸合闸
        /// </summary>
        internal bool SetButtonConnect(DLMSOperator dlmsOper)
        {
            return buttonConnectClass != null && buttonConnectClass.SetItem(dlmsOper);
        }
        #endregion
        #region 复制、对比
        /// <summary>
        /// Copies into each item this instance has from the matching item of the source; a null
        /// source changes nothing, and items missing here are skipped.
        /// </summary>
        internal void Copy(LoadControlClass loadControlClass)
        {
            if (loadControlClass != null)
            {
                if (loadControlConfigClass != null)
                    loadControlConfigClass.Copy(loadControlClass.LoadControlConfigClass);
                if (emergencyTimeClass != null)
                    emergencyTimeClass.Copy(loadControlClass.EmergencyTimeClass);
                if (permanentlyOpenClass != null)
                    permanentlyOpenClass.Copy(loadControlClass.PermanentlyOpenClass);
                if (buttonConnectClass != null)
                    buttonConnectClass.Copy(loadControlClass.ButtonConnectClass);
            }
        }

        /// <summary>
        /// Checks the other instance first, so a null argument yields 1 even when this item is also
        /// null; a missing item here yields -1; otherwise the item's CompareTo result is returned.
        /// </summary>
        internal int CompareLoadControlConfig(LoadControlClass loadControlClass)
        {
            if (loadControlClass != null)
            {

                if (loadControlConfigClass != null)
                    return loadControlConfigClass.CompareTo(loadControlClass.LoadControlConfigClass);
                else
                    return -1;
            }
            else
                return 1;
        }
        /// <summary>
        /// Uses the same null order as CompareLoadControlConfig: 1 for a null argument, -1 for a
        /// missing item here.
        /// </summary>
        internal int CompareEmergencyTime(LoadControlClass loadControlClass)
        {
            if (loadControlClass != null)
            {
                if (emergencyTimeClass != null)
                    return emergencyTimeClass.CompareTo(loadControlClass.EmergencyTimeClass);
                else
                    return -1;
            }
            else
                return 1;
        }

        /// <summary>
        /// Compares the stored text, which after a read or a property set is "1" or "0".
        /// </summary>
        internal int ComparePermanentlyOpen(LoadControlClass loadControlClass)
        {
            if (loadControlClass != null)
            {
                if (permanentlyOpenClass != null)
                    return permanentlyOpenClass.CompareTo(loadControlClass.PermanentlyOpenClass);
                else
                    return -1;
            }
            else
                return 1;
        }
        /// <summary>
        /// 允许跳闸合闸
        /// </summary>
		internal int CompareButtonConnect(LoadControlClass loadControlClass)
        {
            if (loadControlClass != null)
            {
                if (buttonConnectClass != null)
                    return buttonConnectClass.CompareTo(loadControlClass.ButtonConnectClass);
                else
                    return -1;
            }
            else
                return 1;
        }
        #endregion
    }
}

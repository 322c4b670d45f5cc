using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter's display settings, one manufacturer object each: the scroll, standard and
    /// second display lists, the display parameters and the power-off display mode. Each item is
    /// a ConfigureClass made by SimpleFactory; Read/Set return false when the meter refuses.
    /// </summary>
    [Serializable]
    public class DisplayListClass : BaseClass
    {
        private MeterClass meterClass;
        public ConfigureClass ScrollDisplayListClass;
        public ConfigureClass StandardDisplayListClass;
        public ConfigureClass SecondDisplayListClass;
        public ConfigureClass DisplayParameterClass;
        public ConfigureClass PowerOffModeClass;

        public DisplayListClass()
        {
        }

        public DisplayListClass(MeterClass meter)
        {
            meterClass = meter;
            SimpleFactory sf = SimpleFactory.GetInstance();
            ScrollDisplayListClass = sf.CreateInstance("01005E621FFF");
            StandardDisplayListClass = sf.CreateInstance("01005E6220FF");
            SecondDisplayListClass = sf.CreateInstance("01005E6221FF");
            DisplayParameterClass = sf.CreateInstance(Const.DiBDisplayParameter);
            PowerOffModeClass = sf.CreateInstance(Const.DiBPowerOffMode);
        }

        public object ScrollDisplayList
        {
            get { return ScrollDisplayListClass != null ? ScrollDisplayListClass.objValue : null; }
            set { if (ScrollDisplayListClass != null) ScrollDisplayListClass.objValue = value; }
        }

        public bool ReadScrollDisplayList(DLMSOperator dlmsOper)
        {
            return ScrollDisplayListClass != null && ScrollDisplayListClass.ReadItem(dlmsOper) != null;
        }

        public bool SetScrollDisplayList(DLMSOperator dlmsOper)
        {
            return ScrollDisplayListClass != null && ScrollDisplayListClass.SetItem(dlmsOper);
        }

        public int CompareScrollDisplayList(DisplayListClass other)
        {
            if (other == null) return 1;
            return ScrollDisplayListClass != null ? ScrollDisplayListClass.CompareTo(other.ScrollDisplayListClass) : -1;
        }

        public object StandardDisplayList
        {
            get { return StandardDisplayListClass != null ? StandardDisplayListClass.objValue : null; }
            set { if (StandardDisplayListClass != null) StandardDisplayListClass.objValue = value; }
        }

        public bool ReadStandardDisplayList(DLMSOperator dlmsOper)
        {
            return StandardDisplayListClass != null && StandardDisplayListClass.ReadItem(dlmsOper) != null;
        }

        public bool SetStandardDisplayList(DLMSOperator dlmsOper)
        {
            return StandardDisplayListClass != null && StandardDisplayListClass.SetItem(dlmsOper);
        }

        public int CompareStandardDisplayList(DisplayListClass other)
        {
            if (other == null) return 1;
            return StandardDisplayListClass != null ? StandardDisplayListClass.CompareTo(other.StandardDisplayListClass) : -1;
        }

        public object SecondDisplayList
        {
            get { return SecondDisplayListClass != null ? SecondDisplayListClass.objValue : null; }
            set { if (SecondDisplayListClass != null) SecondDisplayListClass.objValue = value; }
        }

        public bool ReadSecondDisplayList(DLMSOperator dlmsOper)
        {
            return SecondDisplayListClass != null && SecondDisplayListClass.ReadItem(dlmsOper) != null;
        }

        public bool SetSecondDisplayList(DLMSOperator dlmsOper)
        {
            return SecondDisplayListClass != null && SecondDisplayListClass.SetItem(dlmsOper);
        }

        public int CompareSecondDisplayList(DisplayListClass other)
        {
            if (other == null) return 1;
            return SecondDisplayListClass != null ? SecondDisplayListClass.CompareTo(other.SecondDisplayListClass) : -1;
        }

        public object DisplayParameter
        {
            get { return DisplayParameterClass != null ? DisplayParameterClass.objValue : null; }
            set { if (DisplayParameterClass != null) DisplayParameterClass.objValue = value; }
        }

        public bool ReadDisplayParameter(DLMSOperator dlmsOper)
        {
            return DisplayParameterClass != null && DisplayParameterClass.ReadItem(dlmsOper) != null;
        }

        public bool SetDisplayParamter(DLMSOperator dlmsOper)
        {
            return DisplayParameterClass != null && DisplayParameterClass.SetItem(dlmsOper);
        }

        public int CompareDisplayParameter(DisplayListClass other)
        {
            if (other == null) return 1;
            return DisplayParameterClass != null ? DisplayParameterClass.CompareTo(other.DisplayParameterClass) : -1;
        }

        public object PowerOffMode
        {
            get { return PowerOffModeClass != null ? PowerOffModeClass.objValue : null; }
            set { if (PowerOffModeClass != null) PowerOffModeClass.objValue = value; }
        }

        public bool ReadPowerOffMode(DLMSOperator dlmsOper)
        {
            return PowerOffModeClass != null && PowerOffModeClass.ReadItem(dlmsOper) != null;
        }

        public bool SetPowerOffMode(DLMSOperator dlmsOper)
        {
            return PowerOffModeClass != null && PowerOffModeClass.SetItem(dlmsOper);
        }

        public int ComparePowerOffMode(DisplayListClass other)
        {
            if (other == null) return 1;
            return PowerOffModeClass != null ? PowerOffModeClass.CompareTo(other.PowerOffModeClass) : -1;
        }

        public void Copy(DisplayListClass other)
        {
            if (other == null) return;
            if (ScrollDisplayListClass != null) ScrollDisplayListClass.Copy(other.ScrollDisplayListClass);
            if (StandardDisplayListClass != null) StandardDisplayListClass.Copy(other.StandardDisplayListClass);
            if (SecondDisplayListClass != null) SecondDisplayListClass.Copy(other.SecondDisplayListClass);
            if (DisplayParameterClass != null) DisplayParameterClass.Copy(other.DisplayParameterClass);
            if (PowerOffModeClass != null) PowerOffModeClass.Copy(other.PowerOffModeClass);
        }

        public override int CompareTo(object obj)
        {
            DisplayListClass other = obj as DisplayListClass;
            int i = CompareStandardDisplayList(other);
            if (i == 0) i = CompareScrollDisplayList(other);
            if (i == 0) i = CompareSecondDisplayList(other);
            if (i == 0) i = CompareDisplayParameter(other);
            if (i == 0) i = ComparePowerOffMode(other);
            return i;
        }
    }
}

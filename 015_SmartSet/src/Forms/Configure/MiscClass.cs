using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter's other settings: the data parameter version (a manufacturer data object, made
    /// by SimpleFactory). ReadVersion returns false when the meter refuses.
    /// </summary>
    [Serializable]
    public class MiscClass : BaseClass
    {
        private MeterClass meterClass;
        public ConfigureClass VersionClass;

        public MiscClass()
        {
        }

        public MiscClass(MeterClass meter)
        {
            meterClass = meter;
            VersionClass = SimpleFactory.GetInstance().CreateInstance("01005E6228FF");
        }

        public object Version
        {
            get { return VersionClass != null ? VersionClass.objValue : null; }
        }

        public bool ReadVersion(DLMSOperator dlmsOper)
        {
            return VersionClass != null && VersionClass.ReadItem(dlmsOper) != null;
        }

        public override int CompareTo(object obj)
        {
            MiscClass other = obj as MiscClass;
            return other == null || VersionClass == null ? 1 : VersionClass.CompareTo(other.VersionClass);
        }
    }
}

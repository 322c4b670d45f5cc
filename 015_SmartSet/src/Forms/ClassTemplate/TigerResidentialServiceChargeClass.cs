namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The residential service charge object of a meter (OBIS, class id and attribute).
    /// </summary>
    public class TigerResidentialServiceChargeClass : BaseClass
    {
        public MeterClass meterClass;
        public ushort ClassId;
        public byte AttrIndex;

        public TigerResidentialServiceChargeClass() { }

        public TigerResidentialServiceChargeClass(MeterClass meterclass, string obis, ushort classid, byte attrindex)
        {
            meterClass = meterclass;
            oBis = obis;
            ClassId = classid;
            AttrIndex = attrindex;
        }
    }
}

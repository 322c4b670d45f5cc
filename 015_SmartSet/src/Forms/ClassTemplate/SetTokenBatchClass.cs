namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The token object that a batch of tokens is set to, as the function list describes it
    /// (OBIS, class id and attribute).
    /// </summary>
    public class SetTokenBatchClass : BaseClass
    {
        public MeterClass meterClass;
        public ushort ClassId;
        public byte AttrIndex;

        public SetTokenBatchClass() { }

        public SetTokenBatchClass(MeterClass meterclass, string obis, ushort classid, byte attrindex)
        {
            meterClass = meterclass;
            oBis = obis;
            ClassId = classid;
            AttrIndex = attrindex;
        }
    }
}

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// The scaler and unit read for a demand entity's register; Value holds the ScalerUnit read.
    /// </summary>
    public class DemandEntityScalerUnit
    {
        public DemandEntity demandEntity;
        public object Value;

        public DemandEntityScalerUnit(DemandEntity _demandEntity)
        {
            demandEntity = _demandEntity;
        }
    }
}

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Base for demand reads: the subclass builds its entries, reads them and reports each one
    /// through onDelegateDemandValue.
    /// </summary>
    public abstract class DemandAccmulation
    {
        protected BLL.DLMSOperator dlmsoper;

        public DelegateDemandValues onDelegateDemandValue;

        public DemandAccmulation(BLL.DLMSOperator dlms)
        {
            dlmsoper = dlms;
        }

        public abstract void IniDemandItems();

        public abstract void ReadDemandValues();

        public abstract bool ReadDemandList();

        public abstract void ShowDemandList();
    }
}

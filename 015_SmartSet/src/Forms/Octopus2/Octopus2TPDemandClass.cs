namespace SmartSet.Forms.Octopus2
{
    /// <summary>
    /// Demand reading list for the three-phase model: the single-phase list, then the import
    /// active maximum demand of L1, L2 and L3 (third OBIS group 21, 41, 61) in rows 12 to 17,
    /// each a value row (attribute 2) followed by its capture time row (attribute 5).
    /// </summary>
    public class Octopus2TPDemandClass : Octopus2SPDemandClass
    {
        public Octopus2TPDemandClass(BLL.DLMSOperator dlms) : base(dlms)
        {
        }

        public override void IniDemandItems()
        {
            base.IniDemandItems();
            int[] phases = { 21, 41, 61 };
            for (int i = 0; i < phases.Length; i++)
            {
                for (int j = 0; j < ColumnNum; j++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                        deEntity.ColumnIndex = j + 1;
                        deEntity.Value = "";
                        deEntity.RowIndex = (6 + i) * 2 + k;
                        deEntity.AttributeID = (byte)(k == 0 ? 2 : 5);
                        deEntity.ClassID = 4;
                        deEntity.ReadItem = "1.0." + phases[i] + ".6." + j + ".255";
                        aLists.Add(deEntity);
                    }
                }
            }
        }
    }
}

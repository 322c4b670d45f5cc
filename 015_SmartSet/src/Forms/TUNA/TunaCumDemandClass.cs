using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    public class TunaCumDemandClass: TunaCumulatived 
    {
        /// <summary>
        /// 累计投抄类
        /// </summary>
        /// <param name="dlms">dlms对象</param>
        public TunaCumDemandClass(BLL.DLMSOperator dlms)
            : base(dlms)
        { 
            
        }
        public override void IniDemandItems()
        { 
            // Row 0 is added in full for every column before row 1 starts, so the list holds all
            // of row 0 first.
            for (int j = 0; j < ColumnNum; j++)
            {
                DemandEntity demand = new DemandEntity();
                // Columns are numbered from 1, while the OBIS field built from j starts at 0.
                demand.ColumnIndex = j + 1;
                demand.Value = "";
                demand.RowIndex = 0;
                demand.AttributeID = 2;
                demand.ClassID = 3;
                // With j = 0 this gives ColumnIndex 1 and ReadItem "1.0.15.2.0.255"; with j = 2 it
                // gives ColumnIndex 3 and "1.0.15.2.2.255".
                demand.ReadItem = "1.0.15.2." + j.ToString() + ".255";
                this.aLists.Add(demand);
            }
            for (int j = 0; j < ColumnNum; j++)
            {
                DemandEntity demand = new DemandEntity();
                demand.ColumnIndex = j + 1;
                demand.Value = "";
                demand.RowIndex = 1;
                demand.AttributeID = 2;
                demand.ClassID = 3;
                // Same column numbers as row 0; only the OBIS group and RowIndex change, so j = 0
                // yields "1.0.9.2.0.255" in row 1, column 1.
                demand.ReadItem = "1.0.9.2." + j.ToString() + ".255";
                this.aLists.Add(demand);
            }
        }
    }
}

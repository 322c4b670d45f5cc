using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    public class TunaMaxDemandClass: TunaCumulatived 
    {
        /// <summary>
        /// 最大需量投抄读
        /// </summary>
        /// <param name="dlms">dlms对象</param>
        public TunaMaxDemandClass(BLL.DLMSOperator dlms)
            : base(dlms)
        { 
            
        }
        /// <summary>
        /// 初始化最大需量OBIS项
        /// </summary>
        public override void IniDemandItems()
        { 
            // The loop index chooses the OBIS group and the row pair: i = 0 gives rows 0 and 1, i
            // = 1 gives rows 2 and 3.
            for(int i=0;i<2;i++)
                switch (i)
                {
                    case 0:
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demand = new DemandEntity();
                            demand.ColumnIndex = j+1;
                            demand.Value = "";
                            // i is 0 in this case, so the value lands in row 0 and the capture
                            // time in row 1.
                            demand.RowIndex = i*2;
                            demand.AttributeID = 2;
                            demand.ClassID = 4;
                            demand.ReadItem = "1.0.15.6." + j.ToString() + ".255";
                            this.aLists.Add(demand);

                            // A new object is required here; reusing the one just added would
                            // overwrite an entry that is already in the list.
                            demand = new DemandEntity();
                            demand.ColumnIndex = j + 1;
                            demand.Value = "";
                            demand.RowIndex = i * 2 + 1;
                            // Attribute 5 of class 4 is the capture time, so this row shows when
                            // the maximum in the row above was recorded.
                            demand.AttributeID = 5;
                            demand.ClassID = 4;
                            demand.ReadItem = "1.0.15.6." + j.ToString() + ".255";
                            this.aLists.Add(demand);
                        }
                        break;
                    case 1:
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            DemandEntity demand = new DemandEntity();
                            demand.ColumnIndex = j + 1;
                            demand.Value = "";
                            // With i = 1 and j = 0, this adds ColumnIndex 1, RowIndex 2, ReadItem
                            // "1.0.9.6.0.255", and the next entry goes to RowIndex 3 for the same
                            // code.
                            demand.RowIndex = i * 2;
                            demand.AttributeID = 2;
                            demand.ClassID = 4;
                            demand.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                            this.aLists.Add(demand);

                            demand = new DemandEntity();
                            demand.ColumnIndex = j + 1;
                            demand.Value = "";
                            demand.RowIndex = i * 2 + 1;
                            demand.AttributeID = 5;
                            demand.ClassID = 4;
                            demand.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                            this.aLists.Add(demand);
                        }
                        break;
                    // The loop stops at i = 1, so execution never reaches this branch.
                    default:
                        break;
                }
        }
    }
}

/*
 * Builds the list of meter demand cells that a demand grid reads over DLMS. The base class
 * supplies the DLMS operator, the aLists collection and the ColumnNum count. This subclass only
 * overrides IniDemandItems to say which register, attribute and grid cell each entry maps to. Each
 * entry pairs a logical-name string with a grid row and column, so later reading code can place
 * each result in the grid.
 */
namespace SmartSet.Forms.Octopus2
{
    public class Octopus2SPDemandClass : SmartSet.Forms.Read.TunaCumulatived
    {
        /// <summary>
        /// Passes the DLMS operator straight to the base class and adds no state of its own.
        /// </summary>
        public Octopus2SPDemandClass(BLL.DLMSOperator dlms) : base(dlms)
        {
        }

        /// <summary>
        /// Appends 12 × ColumnNum entries to the inherited aLists: six register groups, ColumnNum
        /// registers per group, and two attributes per register. It only appends and never clears,
        /// so each call adds a full new set. If ColumnNum is zero or negative, every inner loop is
        /// skipped and nothing is added.
        /// </summary>
        public override void IniDemandItems()
        {
            // Each pass of i selects one register group and uses two grid rows, 2i and 2i+1, so
            // the six groups fill rows 0 to 11 in order.
            for (int i = 0; i < 6; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            // The loop index j becomes the fifth field of the logical name and
                            // also sets the column. Columns run from 1 to ColumnNum, so grid
                            // column 0 is never assigned here.
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                // The column is shifted by one from j, so register j lands in
                                // column j + 1.
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                // The first entry of each pair takes the even row of the group.
                                // For i = 0 that is row 0, and the time entry below takes row 1.
                                deEntity.RowIndex = i * 2;
                                // In DLMS/COSEM, class 4 is the extended register, whose attribute
                                // 2 is the value and attribute 5 is the capture time. Each
                                // register is therefore read twice, once per attribute.
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                // The name is built by concatenation. For j = 3 it gives
                                // "1.0.1.6.3.255", and the string carries no zero padding.
                                deEntity.ReadItem = "1.0.1.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                // The second entry keeps the same name and column but reads
                                // attribute 5 into the odd row below the value.
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.1.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                    // Apart from the third field of the logical name, this case repeats case 0
                    // exactly, and so do the cases after it. Row placement comes from i, not from
                    // the case label.
                    case 1:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2;
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.2.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.2.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                    case 2:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2;
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.3.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.3.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                    // Group 3 fills rows 6 and 7 with names whose third field is 4.
                    case 3:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2;
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.4.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.4.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                    // Here the third field jumps from 4 to 9, so group 4 lands in rows 8 and 9
                    // with the 9-series names.
                    case 4:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2;
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                // Worked example: with i = 4 and j = 2 this gives "1.0.9.6.2.255"
                                // at row 8 and column 3. The capture-time entry goes to row 9 in
                                // the same column.
                                deEntity.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.9.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                    // The last group fills rows 10 and 11 with the 10-series names. After it,
                    // aLists holds every value entry followed by its time entry, ordered by group
                    // and then by column.
                    case 5:
                        {
                            for (int j = 0; j < ColumnNum; j++)
                            {
                                SmartSet.Forms.Read.DemandEntity deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2;
                                deEntity.AttributeID = 2;
                                deEntity.ClassID = 4;
                                // A two-digit third field makes this name one character longer
                                // than the others, for example "1.0.10.6.0.255".
                                deEntity.ReadItem = "1.0.10.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                                deEntity = new SmartSet.Forms.Read.DemandEntity();
                                deEntity.ColumnIndex = j + 1;
                                deEntity.Value = "";
                                deEntity.RowIndex = i * 2 + 1;
                                deEntity.AttributeID = 5;
                                deEntity.ClassID = 4;
                                deEntity.ReadItem = "1.0.10.6." + j.ToString() + ".255";
                                aLists.Add(deEntity);
                            }
                        }

                        break;
                }
            }
        }
    }
}

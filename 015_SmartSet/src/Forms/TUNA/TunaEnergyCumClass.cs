/*
 * Builds the read list for a cumulative-register grid: six rows, each tied to one OBIS code
 * pattern whose fifth field steps from 0 to ColumnNum-1 across the columns. Every cell becomes a
 * DemandEntity with class 3, attribute 2, an empty value, its row and a one-based column index,
 * appended to the inherited aLists. Only the third OBIS field changes from row to row.
 */
using BLL;
using SmartSet.Common;
using SmartSet.Forms.Read;
using System.Windows.Forms;

namespace SmartSet.Forms.TUNA
{
    public class TunaEnergyCumClass : TunaCumulatived
    {
        /// <summary>
        /// Passes the DLMS operator straight to TunaCumulatived and adds no state of its own.
        /// </summary>
        public TunaEnergyCumClass(DLMSOperator dlms)
            : base(dlms)
        {

        }

        /// <summary>
        /// Appends entries to aLists without clearing it, so each call adds another full set of 6 ×
        /// ColumnNum items. ColumnNum and aLists both come from the base class.
        /// </summary>
        public override void IniDemandItems()
        {
            int row = 0;
            int column = 0;
            // Each row number from 0 to 5 has its own case, so the default branch is never reached
            // here.
            for (row = 0; row < 6; row++)
            {
                switch (row)
                {
                    case 0:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            // Example: row 0, column 2 gives ReadItem "1.0.15.8.2.255" with
                            // RowIndex 0 and ColumnIndex 3, because the column index is stored one
                            // higher than the loop counter.
                            de.ReadItem = "1.0.15.8." + column.ToString() + ".255";
                            // Value starts as an empty string for every cell.
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            // Every entry in this method uses ClassID 3 and AttributeID 2. Only
                            // ReadItem and the indices differ.
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    case 1:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            // Row 1 uses third field 1. Rows 2, 3 and 4 follow the same pattern
                            // with 2, 3 and 4.
                            de.ReadItem = "1.0.1.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    case 2:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            de.ReadItem = "1.0.2.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    case 3:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            de.ReadItem = "1.0.3.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    case 4:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            de.ReadItem = "1.0.4.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            // These two assignments are in the opposite order from the other
                            // cases. The resulting entry is the same.
                            de.AttributeID = 2;
                            de.ClassID = 3;
                            aLists.Add(de);
                        }
                        break;
                    case 5:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            // Row 5 skips from the sequence 1 to 4 and uses third field 9.
                            de.ReadItem = "1.0.9.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}

/*
 * Same six-row read list as the other cumulative class, but only rows 0 to 2 produce entries, with
 * OBIS third fields 15, 1 and 2. Each cell is a DemandEntity with class 3, attribute 2, an empty
 * value and a one-based column index, appended to the inherited aLists.
 */
using BLL;
using SmartSet.Common;
using SmartSet.Forms.Read;
using System.Windows.Forms;

namespace SmartSet.Forms.TUNA
{
    public class TunaSPEnergyCumClass : TunaCumulatived
    {
        /// <summary>
        /// Hands the DLMS operator to TunaCumulatived and keeps no state of its own.
        /// </summary>
        public TunaSPEnergyCumClass(DLMSOperator dlms)
            : base(dlms)
        {

        }
        /// <summary>
        /// Appends without clearing aLists, so a second call duplicates the 3 × ColumnNum entries.
        /// </summary>
        public override void IniDemandItems()
        {
            int row = 0;
            int column = 0;
            // The loop still visits rows 3 to 5. They reach the default branch and add nothing.
            for (row = 0; row < 6; row++)
            {
                switch (row)
                {
                    case 0:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
                            // Example: column 0 gives "1.0.15.8.0.255" at RowIndex 0 and
                            // ColumnIndex 1.
                            de.ReadItem = "1.0.15.8." + column.ToString() + ".255";
                            de.Value = "";
                            de.RowIndex = row;
                            de.ColumnIndex = column + 1;
                            // All entries share ClassID 3 and AttributeID 2.
                            de.ClassID = 3;
                            de.AttributeID = 2;
                            aLists.Add(de);
                        }
                        break;
                    case 1:
                        for (column = 0; column < ColumnNum; column++)
                        {
                            DemandEntity de = new DemandEntity();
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
                    default:
                        break;
                }
            }
        }
    }
}

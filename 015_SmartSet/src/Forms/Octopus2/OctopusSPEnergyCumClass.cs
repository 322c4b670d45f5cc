/*
 * Builds the list of read requests for a grid of register values, with one request per
 * row-and-column cell. Each row fixes the third group of a dotted six-part identifier, and each
 * column fixes the fifth group. The constructor passes the DLMSOperator to the base class, and
 * IniDemandItems appends entities to the inherited aLists, sizing each row by the inherited
 * ColumnNum. With ColumnNum at 4, one call adds 44 entities: 4 for each of the 11 rows.
 */
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Octopus2
{
    /// <summary>
    /// aLists and ColumnNum are not declared here, so they come from TunaSPEnergyCumClass or its
    /// ancestors. The shown code adds only a constructor and an override of IniDemandItems.
    /// </summary>
    public class OctopusSPEnergyCumClass : SmartSet.Forms.TUNA.TunaSPEnergyCumClass
    {
        /// <summary>
        /// Adds no fields of its own; dlms goes unchanged to the base constructor.
        /// </summary>
        public OctopusSPEnergyCumClass(DLMSOperator dlms)
            : base(dlms)
        {

        }

        /// <summary>
        /// Appends to aLists without clearing it first, so calling this twice leaves two copies of
        /// every entity. ColumnNum must be set before the call, and a ColumnNum of zero or less
        /// adds nothing.
        /// </summary>
        public override void IniDemandItems()
        {
            // Rows 0 to 10 map one-to-one onto the switch cases, so adding a row means raising
            // this bound and adding a matching case.
            for (int i = 0; i < 11; i++)
            {
                switch (i)
                {
                    // Row 0 uses 15 in the third group, while rows 1 to 10 use the row number
                    // itself, so the top row does not follow the i-to-group rule of the others.
                    case 0://1.0.15.8.x
                        // The column index j becomes the fifth group of the identifier; for
                        // ColumnNum 3 this row gets 1.0.15.8.0.255, 1.0.15.8.1.255 and
                        // 1.0.15.8.2.255.
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.15.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            // ColumnIndex is shifted by one, so the entity for j = 0 lands in
                            // column 1 and column 0 of the row receives no entity.
                            aEntity.ColumnIndex = (j + 1);
                            // Every entity in every row uses class 3 and attribute 2; only
                            // ReadItem, RowIndex and ColumnIndex vary across the grid.
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    // Rows 1 to 10 repeat the row 0 block with the third group equal to i; for i =
                    // 1 and j = 2 the item is 1.0.1.8.2.255 at row 1, column 3.
                    case 1://1.0.1.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.1.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 2://1.0.2.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.2.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 3://1.0.3.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.3.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 4://1.0.4.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.4.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 5://1.0.5.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.5.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 6://1.0.6.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.6.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 7://1.0.7.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.7.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 8://1.0.8.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.8.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    case 9://1.0.9.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.9.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    // Last row; with i = 10 the item for j = 0 is 1.0.10.8.0.255, so the third
                    // group has two digits here and ReadItem strings differ in length across rows.
                    case 10://1.0.10.8.x
                        for (int j = 0; j < ColumnNum; j++)
                        {
                            Read.DemandEntity aEntity = new Read.DemandEntity();
                            aEntity.ReadItem = "1.0.10.8." + j.ToString() + ".255";
                            aEntity.Value = "";
                            aEntity.RowIndex = i;
                            aEntity.ColumnIndex = (j + 1);
                            aEntity.ClassID = 3;
                            aEntity.AttributeID = 2;
                            aLists.Add(aEntity);
                        }
                        break;
                    // Never taken, since the loop bound of 11 keeps i between 0 and 10 and each of
                    // those values has its own case.
                    default:
                        break;

                }
            }
        }
    }
}

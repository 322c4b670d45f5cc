/*
 * Plain data holder pairing an OBIS-style read item string with its value text and its row and
 * column position in an energy table.
 */
namespace SmartSet.Forms.Read
{
    public class EnergyUtility
    {
        public string ReadItem;
        public string Value;
        public int RowIndex;
        public int ColumnIndex;

        public EnergyUtility()
        {
        }

        public EnergyUtility(string readItem, string value, int row, int column)
        {
            ReadItem = readItem;
            Value = value;
            RowIndex = row;
            ColumnIndex = column;
        }
    }
}

using System.Windows.Forms;
using Melsazo.DLMS;
using System.Data.Odbc;
using System.Data.OleDb;
namespace SmartSet
{
    /// <summary>
    /// OBIS集合管理
    /// </summary>
    public struct OBISFilterStruct
    {
        /// <summary>
        /// OBIS
        /// </summary>
        public string OBIS;
        /// <summary>
        /// FromDateTime
        /// </summary>
        public CustomDateTime FromDateTime;
        /// <summary>
        /// ToDateTime
        /// </summary>
        public CustomDateTime ToDateTime;
        /// <summary>
        /// FromEntry
        /// </summary>
        public string FromEntry;
        /// <summary>
        /// ToEntry
        /// </summary>
        public string ToEntry;
        /// <summary>
        /// 是否执行过滤
        /// </summary>
        public bool IsFilter;
        /// <summary>
        /// 状态
        /// </summary>
        public bool IsChecked;
        /// <summary>
        /// 备注
        /// </summary>
        public string Description;
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="isfilter">是否启用定义时间段过滤</param>
        public OBISFilterStruct(bool isfilter)
        {
            // A struct constructor must assign every field; the parameterless default would leave
            // the strings null.
            this.OBIS = "";
            // Entries are kept as strings; "0" to "0" is the initial entry range.
            this.FromEntry = "0";
            this.ToEntry = "0";
            this.IsFilter = isfilter;
            this.IsChecked = false;
            // FFFF and FF fill the year, month, day and fourth field; the time is set to 0:0:0, so
            // the range starts at the beginning of a day.
            this.FromDateTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
            // Paired with FromDateTime, this ends the range at 23:59:59, covering a whole day.
            this.ToDateTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
            this.Description = "";
        }
    }
}

/*
 * Turns XML text into a new DataListClass whose dataList comes from Global.ParseDataClassXml; both
 * overloads do exactly the same work.
 */
namespace SmartSet.Forms.Factory
{
    public class DataClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue)
        {
            SmartSet.Forms.ClassTemplate.DataListClass dateClass = new SmartSet.Forms.ClassTemplate.DataListClass();
            dateClass.dataList = Global.ParseDataClassXml(xmlValue);
            return dateClass;
        }

        /// <summary>
        /// The meter argument is ignored here, so for the same text this overload gives the same
        /// result as the XML-only one.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            SmartSet.Forms.ClassTemplate.DataListClass dateClass = new SmartSet.Forms.ClassTemplate.DataListClass();
            dateClass.dataList = Global.ParseDataClassXml(xmlValue);
            return dateClass;
        }

        #endregion
    }
}

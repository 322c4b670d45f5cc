/*
 * Both overloads return the object Global.ParseOneDataClassXml builds from the XML text, so they
 * give the same result for the same input.
 */
namespace SmartSet.Forms.Factory
{
    public class OneDataClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue)
        {
            ClassTemplate.DataClass dateClass = new ClassTemplate.DataClass();
            return Global.ParseOneDataClassXml(xmlValue);
        }

        /// <summary>
        /// The meter argument is not passed on, so it has no effect on the returned object.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            ClassTemplate.DataClass dateClass = new ClassTemplate.DataClass();
            return Global.ParseOneDataClassXml(xmlValue);
        }

        #endregion
    }
}

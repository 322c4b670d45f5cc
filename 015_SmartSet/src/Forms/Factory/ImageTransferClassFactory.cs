/*
 * Both overloads return whatever Global.ParseXml_ImageTransferClass yields for the XML text and
 * the meter.
 */
namespace SmartSet.Forms.Factory
{
    public class ImageTransferClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        /// <summary>
        /// With no meter given, null is passed in its place to the same parser.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_ImageTransferClass(xmlValue, null);
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_ImageTransferClass(xmlValue, meterclass);
        }

        #endregion
    }
}

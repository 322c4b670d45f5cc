/*
 * Builds a CamelDisplayListClass2 object by handing the display-list XML to
 * Global.ParseCamelDisplayListClass2Xml.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class CamelDisplayListClass2Factory : ClassFactory
    {
        /// <summary>
        /// 创建CamelDisplayListClass2对象，不带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The result is the parser's return value, and no further fields are set here.
            return Global.ParseCamelDisplayListClass2Xml(xmlValue);
        }

        /// <summary>
        /// 创建CamelDisplayListClass2对象，带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // This overload calls the same parser as the XML-only overload and gives the same
            // result for the same XML.
            return Global.ParseCamelDisplayListClass2Xml(xmlValue);
        }
    }
}

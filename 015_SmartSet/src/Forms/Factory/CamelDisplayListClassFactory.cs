/*
 * Builds a CamelDisplayListClass object by passing the display-list XML to
 * Global.ParseCamelDisplayListClassXml.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class CamelDisplayListClassFactory : ClassFactory
    {
        /// <summary>
        /// 创建CamelDisplayListClass对象，不带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The Beryl06 display-list factory calls this same parser and copies fields from its
            // output.
            return Global.ParseCamelDisplayListClassXml(xmlValue);
        }

        /// <summary>
        /// 创建CamelDisplayListClass对象，带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // This overload calls the same parser as the XML-only overload and does not pass the
            // meter class to it.
            return Global.ParseCamelDisplayListClassXml(xmlValue);
        }
    }
}

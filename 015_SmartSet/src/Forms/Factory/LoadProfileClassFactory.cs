/*
 * Builds a load-profile object by passing the XML to Global.ParseLoadProfileXml; both overloads
 * return that parser's result.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class LoadProfileClassFactory : ClassFactory
    {
        /// <summary>
        /// 创建LoadProfileClass对象，不带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // No further fields are set on the parsed result.
            return Global.ParseLoadProfileXml(xmlValue);
        }

        /// <summary>
        /// 创建LoadProfileClass对象，带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // This overload calls the same parser, and the meter class is not passed to it.
            return Global.ParseLoadProfileXml(xmlValue);
        }
    }
}

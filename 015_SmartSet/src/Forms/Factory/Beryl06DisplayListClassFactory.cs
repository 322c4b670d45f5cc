/*
 * Parses display-list XML with the Camel display-list parser, then moves its DictionaryList and
 * oBis into a new Beryl06DisplayListClass. Both overloads return a Beryl06 object built from the
 * Camel parse.
 */
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class Beryl06DisplayListClassFactory : ClassFactory
    {
        /// <summary>
        /// 创建Beryl06DisplayListClass对象，不带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The Camel parser is reused because the two display lists share the same XML shape.
            CamelDisplayListClass cc = Global.ParseCamelDisplayListClassXml(xmlValue);
            // Only DictionaryList and oBis are assigned to the new object; nothing else set on cc
            // is transferred.
            return new Beryl06DisplayListClass() { DictionaryList = cc.DictionaryList, oBis = cc.oBis };
        }

        /// <summary>
        /// 创建Beryl06DisplayListClass对象，带表具类型
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            CamelDisplayListClass cc = Global.ParseCamelDisplayListClassXml(xmlValue);
            return new Beryl06DisplayListClass() { DictionaryList = cc.DictionaryList, oBis = cc.oBis };
        }
    }
}

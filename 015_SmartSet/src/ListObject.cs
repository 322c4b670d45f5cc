/*
 * Pairs an XmlNode with a MeterClass instance.
 */
using System.Xml;

namespace SmartSet
{
    public struct ListObject
    {
        public XmlNode node;
        public MeterClass meter;
    }
}

/*
 * Pairs an XmlNode with a DeviceClass instance.
 */
using System.Xml;

namespace SmartSet
{
    public struct Struct_TreeNodeTag
    {
        public XmlNode xmlnode;
        public Forms.Configure.DeviceClass device;
    }
}

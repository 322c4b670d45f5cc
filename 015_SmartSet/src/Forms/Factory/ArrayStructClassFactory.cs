/*
 * Builds an ArrayStruct object from configuration XML through Global.ParseXml_ArrayStructClass;
 * both overloads return what that parser gives back.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Rose;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class ArrayStructClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_ArrayStructClass(xmlValue);
        }

        /// <summary>
        /// This overload calls the same parser as the XML-only overload and does not pass the meter
        /// class to it.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_ArrayStructClass(xmlValue);
        }
    }
}

/*
 * Turns one XML register description into a DataItem. Global.ParseXml fills the OBIS text, class
 * ID, attribute, register type, name and access-rights list through ref parameters, and the values
 * are then set on a fresh DataItem. Both overloads run the same steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SmartSet.Common;
using Melsazo.DLMS;

using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Rose;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Camel;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
    public class CommonClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            DataItem dataItem = new DataItem();

            // These starting values remain for any field the parser does not assign: empty OBIS
            // text, class ID 0, attribute 0, empty name and a null rights list.
            string oBis = "";
            ushort classID = 0;
            byte attribute = 0;
            // Starts at the RegisterType whose underlying value is -1, which is what remains if
            // the parser leaves it untouched.
            RegisterType registerType = (RegisterType)(-1);
            string name = "";
            List<RightInfo> lstRight = null;
            Global.ParseXml(xmlValue, ref oBis, ref classID, ref attribute, ref registerType, ref name, ref lstRight);
            // The OBIS text is stored as it is and also converted by Hex2OBISCode into the OBIS
            // property, so both forms come from the same string.
            dataItem.oBis = oBis;
            ((DataItem)dataItem).Attribute = attribute;
            ((DataItem)dataItem).OBIS = (SmartSet.Common.Common.Hex2OBISCode(oBis));
            ((DataItem)dataItem).ClassID = classID;
            ((DataItem)dataItem).RegisterType = registerType;
            ((DataItem)dataItem).Name = name;
            dataItem.lstRight = lstRight;

            return dataItem;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // This overload repeats the XML-only overload step for step; the meter class plays no
            // part in building the item.
            DataItem dataItem = new DataItem();

            string oBis = "";
            ushort classID = 0;
            byte attribute = 0;
            RegisterType registerType = (RegisterType)(-1);
            string name = "";
            List<RightInfo> lstRight = null;
            Global.ParseXml(xmlValue, ref oBis, ref classID, ref attribute, ref registerType, ref name, ref lstRight);
            dataItem.oBis = oBis;
            ((DataItem)dataItem).Attribute = attribute;
            ((DataItem)dataItem).OBIS = (SmartSet.Common.Common.Hex2OBISCode(oBis));
            ((DataItem)dataItem).ClassID = classID;
            ((DataItem)dataItem).RegisterType = registerType;
            ((DataItem)dataItem).Name = name;
            dataItem.lstRight = lstRight;

            return dataItem;
        }
    }
}

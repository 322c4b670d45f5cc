/*
 * Builds a StatusWordsClassEx for a GPRS modem state word. Global.ParseXml reads the register
 * address fields and a list of StateWordRec entries from the XML. The address fields go onto a new
 * DataItem, which is passed with the meter class to the StatusWordsClassEx constructor, and the
 * state-word list is then set on that object.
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
    public class GPRSModemStateWordClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass dataItem = new DataItem();

            string oBis = "";
            ushort classID = 0;
            byte attribute = 0;
            // Starts at the RegisterType whose underlying value is -1; it keeps that value if the
            // parser does not assign it.
            RegisterType registerType = (RegisterType)(-1);
            // Begins as an empty list rather than null, so the object holds an empty list if the
            // parser leaves it as it is.
            List<StateWordRec> stateWordList = new List<StateWordRec>();
            Global.ParseXml(xmlValue, ref oBis, ref classID, ref attribute, ref registerType, ref stateWordList);
            ((dataItem as DataItem)).oBis = (oBis);
            ((DataItem)(dataItem as DataItem)).Attribute = (attribute);
            ((DataItem)(dataItem as DataItem)).OBIS = (SmartSet.Common.Common.Hex2OBISCode(oBis));
            ((DataItem)(dataItem as DataItem)).ClassID = (classID);
            ((DataItem)(dataItem as DataItem)).RegisterType = (registerType);

            // The DataItem is filled before this constructor runs, so the wrapper receives a fully
            // set address.
            StatusWordsClassEx csc = new StatusWordsClassEx(meterclass, dataItem as DataItem);
            (csc as StatusWordsClassEx).stateWordList = (stateWordList);

            return csc;
        }
    }
}

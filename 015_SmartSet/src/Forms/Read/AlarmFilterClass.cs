/*
 * Reads and writes a meter's alarm filter as a 32-bit unsigned status word, identified by the OBIS
 * code given to the constructor. InitStatusWord loads the per-bit layout from the XML
 * configuration's AlarmRegister elements into alarmFilterBitList. Reads and writes both use that
 * list: ReadAlarmRegisterFilter decodes the meter value into it, and SetAlarmRegisterFilter
 * encodes it back into a value and writes it.
 */
using System;
using System.Collections.Generic;
using BLL;
using Utils;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    public class AlarmFilterClass : AmberStatusWordClass
    {
        private DataItem dataItem;
        public List<StateWordRec> alarmFilterBitList = new List<StateWordRec>();            //bit information fill in InitStatusWord function from configuration file

        public AlarmFilterClass(MeterClass _meter, XMLConfig _xmlconfig, string obis)
            : base(_meter, _xmlconfig)
        {
            this.oBis = obis;
            // The "--" passed here is the same text that ReadAlarmRegisterFilter treats as no
            // result.
            dataItem = new DataItem("", obis, 1, 2, RegisterType.DoubleLongUnsigned, "--");
        }

        protected override void  InitStatusWord()
        {
            try
            {
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    foreach (System.Xml.XmlNode childNode in xmlconfig.RootElement.ChildNodes)
                    {
                        string childName = childNode.Name;
                        // Every child named AlarmRegister is handed the same list, and all other
                        // children are ignored.
                        if (childName == "AlarmRegister")
                        {
                            FillStatusList(childNode, this.alarmFilterBitList);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Errors are logged and swallowed, so the bit list may be left empty or only
                // partly filled.
                LoggingService.Error(x.Message);
            }
        }

        internal bool ReadAlarmRegisterFilter(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && dataItem != null)                       //Using class member to do
            {
                dataItem.Read(dlmsOper, true);
                // Past this check the result must be numeric, because text that Convert.ToUInt32
                // cannot parse throws to the caller and nothing here catches it.
                if (dataItem.Result.CompareTo("--") != 0 && dataItem.Result.CompareTo(Const.S_ReadNullValue) != 0)
                {
                    uint statusValue = Convert.ToUInt32(dataItem.Result);                // result from read, get status value and parse it
                    ParseStatusWord(this.alarmFilterBitList, statusValue);
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        internal bool SetAlarmRegisterFilter(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null && dataItem != null)                         // using class member to do
            {
                int statusValue=0;
                // The bits are encoded into an int and then cast to uint for the write.
                EncodeStatusValue(this.alarmFilterBitList, ref statusValue);
                return dataItem.Set(dlmsOper, (uint)statusValue, false);
            }
            else
                return false;

        }
    }//end class
}

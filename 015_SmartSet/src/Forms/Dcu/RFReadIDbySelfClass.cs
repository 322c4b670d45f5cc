/*
 * Loads a table of RF event codes and their descriptions from the XML configuration, reads an RF
 * module's ID, and decodes fields of RF hex replies. The constructor fills lstEventCodeDesc from
 * every "RFEventCodeDesc" node, and GetRFEventCodeDescription later searches that list. Read picks
 * a repeater or a DCU path from the device type. GetRFDateTime consumes a timestamp from the front
 * of a hex string that the caller passes by reference, so several fields can be peeled off the
 * same reply in turn.
 */
namespace SmartSet.Forms.Dcu
{
    #region 引用名字空间

    using BLL;
    using Common = SmartSet.Common.Common;
    using XMLConfig = SmartSet.Forms.XMLConfig;
    using Common;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using Utils;

    #endregion

    public class RFReadIDbySelfClass
    {
        #region Dictionary of Description
        /// <summary>
        /// Pairs of event code and description, in XML order; it stays null when the config has no
        /// "RFEventCodeDesc" node.
        /// </summary>
        public  List<KeyValuePair<int, string>> lstEventCodeDesc;
        #endregion

        protected XMLConfig xmlconfig;

        public RFReadIDbySelfClass(MeterClass meterclass, XMLConfig _xmlconfig)
        {
            xmlconfig = _xmlconfig;
            FillListEventCodeDesc();
        }

        /// <summary>
        /// Any exception while walking or parsing the config is logged, not thrown, so entries
        /// added before the failure stay in the list.
        /// </summary>
        private void FillListEventCodeDesc()
        {
            try
            {
                if (xmlconfig != null
                    && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode childNode in xmlconfig.RootElement.ChildNodes)
                    {
                        string name = childNode.Name;
                        if (name == "RFEventCodeDesc")
                        {
                            FillListEventCodeDesc(childNode);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        private void FillListEventCodeDesc(XmlNode node)
        {
            // A new list is made on each call, so if the config holds several "RFEventCodeDesc"
            // nodes only the last one's entries remain.
            lstEventCodeDesc = new List<KeyValuePair<int, string>>();

            if (lstEventCodeDesc != null
                && node != null)
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // Comment nodes have no attributes, so they are skipped before Attributes is
                    // indexed.
                    if (childNode.NodeType == XmlNodeType.Comment)
                    {
                        continue;
                    }
                    XmlAttribute attribute_key = childNode.Attributes["name"];
                    if (attribute_key != null)
                    {
                        XmlAttribute attribute_val = childNode.Attributes["value"];
                        if (attribute_val != null)
                        {
                            // The "value" attribute is parsed as a decimal integer and becomes the
                            // key; the "name" attribute is the description text.
                            KeyValuePair<int, string> kv = new KeyValuePair<int, string>(Convert.ToInt32(attribute_val.Value), attribute_key.Value);
                            lstEventCodeDesc.Add(kv);
                        }
                    }
                }
            }
        }


        #region 读 WTTM1 RF模块ID
        /// <summary>
        /// 读 RF模块ID
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="ID"></param>
        /// <param name="ReadResult"></param>
        /// <returns></returns>
        internal bool Read(DLMSOperator dlmsOper, EN_DeviceType DeviceType, string ID, ref string ReadResult, string NodeDeviceName = "")
        {
            string sResult = "";
            bool ret = false;

            if (dlmsOper != null)
            {
                // Repeaters are read by ID alone; other devices go through the manufacturer object
                // below.
                if (DeviceType == EN_DeviceType.dt_Repeater)
                {
                    ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadRepeaterManufacture(ID,ref sResult);
                }
                else
                {
                    // The OBIS code and attribute ID are set on the shared ClassData before
                    // ReadDcuManufacture, so they must be in place before that call.
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                    ret=dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("RF_meter_pm", NodeDeviceName, ID, ref sResult);
                }
            }
            // ReadResult is always assigned; when dlmsOper is null it becomes empty and the method
            // returns false.
            ReadResult = sResult;
            return ret;
        }
        #endregion

        #region 获取日期时间
        internal string GetRFDateTime(ref string src)
        {
            // Six bytes are needed, that is twelve hex characters; on shorter input an empty
            // string is returned and src is left as it was.
            if (src.Length < 2 * 6)
            {
                return "";
            }
            // Each byte's hex value is turned into a number and then printed in decimal, so "0C"
            // gives 12 and "1F" gives 31.
            int yy = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            int MM = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            int dd = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            int hh = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            int mm = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            int ss = Convert.ToInt32(src.Substring(0, 2), 16);
            src = src.Substring(2);

            // The year byte only supplies the last two digits, after a fixed "20" prefix, and
            // every field is padded to two digits.
            return string.Format("20{0}-{1}-{2} {3}:{4}:{5}", yy.ToString("D2"), MM.ToString("D2"), dd.ToString("D2"), hh.ToString("D2"), mm.ToString("D2"), ss.ToString("D2"));
        }
        #endregion

        #region 获取事件描述
        internal string GetRFEventCodeDescription(string strEventCode)
        {
            if (lstEventCodeDesc == null || lstEventCodeDesc.Count == 0)
            {
                return "";
            }

            // The code text is parsed as hex, while the keys were read from the config in decimal,
            // so "1A" matches an entry whose value is 26.
            int EventCode = Convert.ToInt32(strEventCode, 16);
            foreach(KeyValuePair<int,string> kv in lstEventCodeDesc)
            {
                // The first matching entry wins when a code appears more than once; an unknown
                // code gives an empty string.
                if (kv.Key == EventCode)
                {
                    return kv.Value;
                }
            }
            return "";
        }

        #endregion
    }
}

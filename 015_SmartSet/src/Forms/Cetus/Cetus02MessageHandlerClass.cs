/*
 * Reads and writes three attributes of one meter object under interface class 0x2000. Attribute 2
 * is a listening window with start and end date-times, attribute 3 is a message content string,
 * and attribute 4 is a list of senders, each paired with a script to execute. Each ReadN method
 * sends a get for its attribute and decodes the reply XML by child position into the public
 * fields. Each SetN method rebuilds the same XML shape from those fields and sends it. Any Set can
 * instead run in PDU-only mode, where the captured set PDU goes to the Cetus02 P2P bin file and
 * the operator flag is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02MessageHandlerClass : BaseClass
    {
        private MeterClass meterClass;
        /// <summary>
        /// Class id shared by all three attributes; the attribute numbers 2, 3 and 4 are passed as
        /// literals in each method.
        /// </summary>
        private ushort Classid = 0x2000;

        #region 成員變數
        /// <summary>
        /// Start and end of the window; Read2 fills both and Set2 sends both, start first.
        /// </summary>
        public CustomDateTime Listening_window_start_time;
        public CustomDateTime Listening_window_end_time;
        public string Message_content;
        /// <summary>
        /// Must be assigned, by Read4 or by the caller, before Set4, which reads its Count first.
        /// </summary>
        public List<Struct_Cetus02_senders_and_actions> list_of_senders_and_actions;

        #endregion

        #region 建構函數
        /// <summary>
        /// Only this constructor sets oBis, the object name that every read and set targets.
        /// </summary>
        public Cetus02MessageHandlerClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            Classid = 0x2000;
        }
        public Cetus02MessageHandlerClass()
        { }

        #endregion 建構函數

        #region 讀寫單一屬性
        /// <summary>
        /// 讀Listening_window
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read2_Listening_window(DLMSOperator dlmsOper)
        {
            // Read methods return true or throw; a reply of the wrong shape surfaces as an
            // exception, never as false.
            bool result = true;
            try
            {
                XmlNode xn = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, 2)[0];

                // The window is a two-member structure; Qty "0002" parses in base 16 to 2, and any
                // other count throws.
                if (Convert.ToUInt32(xn.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode xns = xn.FirstChild;
                    // Each member is an octet string decoded into a CustomDateTime; Set2 encodes
                    // them back with CustomDateTimeToXmlString.
                    Listening_window_start_time = Global.OctStringToCustomDateTime(xns.Attributes["Value"].Value);

                    xns = xns.NextSibling;
                    Listening_window_end_time = Global.OctStringToCustomDateTime(xns.Attributes["Value"].Value);

                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 設定Listening_window
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set2_Listening_window(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            bool result = false;
            try
            {
                // Set2 encodes the two times from the fields as they stand, so both must be
                // assigned first.
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlDeviceNameAndIDs = xmlDoc.CreateElement("Structure");
                xmlDeviceNameAndIDs.SetAttribute("Qty", "0002");

                XmlElement xmlDeviceInfo_Date_ASCIIstring = xmlDoc.CreateElement("OctetString");
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.CustomDateTimeToXmlString(Listening_window_start_time));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);
                xmlDeviceInfo_Date_ASCIIstring = xmlDoc.CreateElement("OctetString");
                xmlDeviceInfo_Date_ASCIIstring.SetAttribute("Value", Global.CustomDateTimeToXmlString(Listening_window_end_time));
                xmlDeviceNameAndIDs.AppendChild(xmlDeviceInfo_Date_ASCIIstring);

                // PDU-only mode here depends only on the argument, not on IsShowSaveToBinFile as
                // in the other Cetus02 classes.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                // Attribute 2 is sent as Structure{start, end}, the same order Read2 expects.
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, 2, xmlDeviceNameAndIDs) == true)
                {
                    if (IsDoSaveToBinFile)
                    {
                        //導入BIN檔
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        // The flag is cleared here and, when the set call returns false, after
                        // this block.
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    // True means the set call succeeded; in PDU-only mode the bin file has already
                    // been refreshed by this point.
                    return true;
                }
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// 讀Message_content
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read3_Message_content(DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                // Attribute 3 arrives as a single octet string, so no Qty check is made before its
                // Value is read.
                XmlNode xn = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, 3)[0];
                // OctetStringToString turns the octet string into text; Set3 uses
                // StringToOctetString for the reverse.
                Message_content = Global.OctetStringToString(xn.Attributes["Value"].Value);
            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 設定Message_content
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set3_Message_content(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            // Returns false only when the set call reports failure; exceptions are rethrown to the
            // caller.
            bool result = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The root element here is the octet string itself rather than a structure,
                // matching what Read3 reads.
                XmlElement xmlDeviceNameAndIDs = xmlDoc.CreateElement("OctetString");
                xmlDeviceNameAndIDs.SetAttribute("Value", Global.StringToOctetString(Message_content));
                
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, 3, xmlDeviceNameAndIDs) == true)
                {
                    if (IsDoSaveToBinFile)
                    {
                        //導入BIN檔
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    return true;
                }
                // Clearing on failure too keeps the shared operator from carrying PDU-only mode
                // into its next call.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        /// <summary>
        /// 讀list_of_senders_and_actions
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read4_list_of_senders_and_actions(DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                XmlNode xn = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, 4)[0];
                // An empty array leaves the list empty, so Set4 can write it back as an empty
                // array after such a read.
                if (Convert.ToUInt32(xn.Attributes["Qty"].Value, 16) == 0)
                {
                    list_of_senders_and_actions = new List<Struct_Cetus02_senders_and_actions>();
                }
                else
                {
                    // A fresh list replaces any earlier contents, and entries are built from every
                    // child node rather than from the Qty count.
                    list_of_senders_and_actions = new List<Struct_Cetus02_senders_and_actions>();
                    foreach (XmlNode xnva in xn.ChildNodes)
                    {
                        Struct_Cetus02_senders_and_actions Struct_Cetus02_senders_and_actionsVar;
                        Struct_Cetus02_senders_and_actionsVar = new Struct_Cetus02_senders_and_actions();
                        // Each entry is Structure{caller_id, Structure{Structure{class_id,
                        // logical_name, attribute_id, index}, script_selector}}, walked with
                        // FirstChild and NextSibling.
                        XmlNode xns = xnva.FirstChild;
                        // caller_id is the first member and is decoded from its octet string to
                        // text.
                        Struct_Cetus02_senders_and_actionsVar.caller_id = Global.OctetStringToString(xns.Attributes["Value"].Value);
                        xns = xns.NextSibling;
                        XmlNode xnss = xns.FirstChild;
                        Struct_Cetus02_senders_and_actions_script_object Struct_Cetus02_senders_and_actions_script_objectVar;
                        Struct_Cetus02_senders_and_actions_script_objectVar = new Struct_Cetus02_senders_and_actions_script_object();
                        XmlNode xnsss = xnss.FirstChild;
                        // Unsigned members are hex text parsed into bytes, so "0A" gives 10 and a
                        // value above FF throws an OverflowException.
                        Struct_Cetus02_senders_and_actions_script_objectVar.class_id = Convert.ToByte(xnsss.Attributes["Value"].Value, 16);
                        xnsss = xnsss.NextSibling;
                        // The logical name in hex is converted to OBIS form by Hex2OBISCode; Set4
                        // reverses this with OBISCode2Hex.
                        Struct_Cetus02_senders_and_actions_script_objectVar.logical_name = Common.Common.Hex2OBISCode(xnsss.Attributes["Value"].Value);
                        xnsss = xnsss.NextSibling;
                        Struct_Cetus02_senders_and_actions_script_objectVar.attribute_id = Convert.ToByte(xnsss.Attributes["Value"].Value, 16);
                        xnsss = xnsss.NextSibling;
                        Struct_Cetus02_senders_and_actions_script_objectVar.index = Convert.ToByte(xnsss.Attributes["Value"].Value, 16);

                        // The script object is then wrapped with its selector, the second member
                        // of the inner structure.
                        Struct_Cetus02_senders_and_actions_script Struct_Cetus02_senders_and_actions_scriptVar;
                        Struct_Cetus02_senders_and_actions_scriptVar = new Struct_Cetus02_senders_and_actions_script();
                        Struct_Cetus02_senders_and_actions_scriptVar.script_logical_name = Struct_Cetus02_senders_and_actions_script_objectVar;
                        xnss = xnss.NextSibling;
                        // script_selector is a LongUnsigned, parsed from hex as a 16-bit value.
                        Struct_Cetus02_senders_and_actions_scriptVar.script_selector = Convert.ToUInt16(xnss.Attributes["Value"].Value, 16);
                        Struct_Cetus02_senders_and_actionsVar.executed_script = Struct_Cetus02_senders_and_actions_scriptVar;
                        list_of_senders_and_actions.Add(Struct_Cetus02_senders_and_actionsVar);
                    }
                }

            }
            catch (Exception ex)
            {
                // If an entry fails to parse, the field already holds the new list with only the
                // entries read before the failure, because it is assigned before the loop.
                result = false;
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 設定list_of_senders_and_actions
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set4_list_of_senders_and_actions(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            // Set4 serialises the whole list each time, so adding or removing an entry means
            // editing the list and sending all of it again.
            bool result = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlArray = xmlDoc.CreateElement("Array");
                // The array count is written as four hex digits, so a list of 3 entries gives Qty
                // "0003" and an empty list sends an empty array.
                xmlArray.SetAttribute("Qty", list_of_senders_and_actions.Count.ToString("X4"));
                foreach (Struct_Cetus02_senders_and_actions Struct_Cetus02_senders_and_actionsVar in list_of_senders_and_actions)
                {
                    Struct_Cetus02_senders_and_actions item;
                    item = Struct_Cetus02_senders_and_actionsVar;
                    XmlElement xmlStructure = xmlDoc.CreateElement("Structure");
                    // The outer pair holds the caller_id octet string, then the executed-script
                    // structure; this nesting must mirror what Read4 walks.
                    xmlStructure.SetAttribute("Qty", "0002");
                    XmlElement xmlOctetString = xmlDoc.CreateElement("OctetString");
                    xmlOctetString.SetAttribute("Value", Global.StringToOctetString(item.caller_id));
                    xmlStructure.AppendChild(xmlOctetString);

                    XmlElement xmlStruct = xmlDoc.CreateElement("Structure");
                    xmlStruct.SetAttribute("Qty", "0002");
                    XmlElement xmlStructure2 = xmlDoc.CreateElement("Structure");
                    // Four members in Read4's order: class_id, logical_name, attribute_id, index;
                    // each byte is written as two hex digits, e.g. 9 as "09".
                    xmlStructure2.SetAttribute("Qty", "0004");
                    XmlElement xmlUnsigned = xmlDoc.CreateElement("Unsigned");
                    xmlUnsigned.SetAttribute("Value", item.executed_script.script_logical_name.class_id.ToString("X2"));
                    xmlStructure2.AppendChild(xmlUnsigned);

                    XmlElement xmlOCT = xmlDoc.CreateElement("OctetString");
                    xmlOCT.SetAttribute("Value", Common.Common.OBISCode2Hex(item.executed_script.script_logical_name.logical_name));
                    xmlStructure2.AppendChild(xmlOCT);

                    XmlElement xmlUnsigned2 = xmlDoc.CreateElement("Unsigned");
                    xmlUnsigned2.SetAttribute("Value", item.executed_script.script_logical_name.attribute_id.ToString("X2"));
                    xmlStructure2.AppendChild(xmlUnsigned2);

                    XmlElement xmlUnsigned3 = xmlDoc.CreateElement("Unsigned");
                    xmlUnsigned3.SetAttribute("Value", item.executed_script.script_logical_name.index.ToString("X2"));
                    xmlStructure2.AppendChild(xmlUnsigned3);

                    xmlStruct.AppendChild(xmlStructure2);

                    XmlElement xmlLongUnsigned = xmlDoc.CreateElement("LongUnsigned");
                    // The selector goes out as four hex digits, e.g. 1 as "0001", after the
                    // four-member structure.
                    xmlLongUnsigned.SetAttribute("Value", item.executed_script.script_selector.ToString("X4"));
                    xmlStruct.AppendChild(xmlLongUnsigned);

                    xmlStructure.AppendChild(xmlStruct);

                    // Entries are appended in list order, so the meter receives them in the same
                    // order Read4 produced.
                    xmlArray.AppendChild(xmlStructure);
                }
                // PDU-only mode follows the argument alone, as in Set2 and Set3.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, 4, xmlArray) == true)
                {
                    if (IsDoSaveToBinFile)
                    {
                        //導入BIN檔
                        BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    return true;
                }
                // Reset on the failure path as well, so the flag does not outlive this call when
                // the set returns false.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }
        #endregion 讀寫單一屬性


        #region abstract方法
        /// <summary>
        /// 導入xml
        /// </summary>
        /// <param name="filename"></param>
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 導出xml
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// 排序顯示
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}

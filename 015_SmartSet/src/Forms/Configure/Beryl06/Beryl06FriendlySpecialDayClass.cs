/*
 * Reads and writes a meter setting made of one flag and a list of special-day dates over DLMS. It
 * converts between the in-memory fields and an XML Structure holding a Bool and an Array of
 * OctetStrings. Read parses the response node into bFlag and lstSpecialDay. Set builds the same
 * shape from those fields and sends it. AddHoliday appends to the list that Set serialises, so
 * callers fill the fields first and then call Set.
 */
using System;
using System.Collections.Generic;
using BLL;
using System.Xml;

namespace SmartSet.Forms.Configure.Beryl06
{
    public class Beryl06FriendlySpecialDayClass : BaseClass
    {
        private MeterClass meterClass;

        public bool bFlag;
        public List<Melsazo.DLMS.CustomDate> lstSpecialDay;
        
        /// <summary>
        /// Classid and AttrIndex default to 1 and 2 and are passed with oBis on every read and
        /// write; the parameterless constructor leaves oBis and meterClass unassigned.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public Beryl06FriendlySpecialDayClass()
        {
        }

        public Beryl06FriendlySpecialDayClass(MeterClass meter, string obis, ushort classid = 1,
                                              byte attrindex = 2)
        {
            meterClass = meter;
            oBis = obis;
            Classid = classid;
            AttrIndex = attrindex;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            bool bReturn = true;
            try
            {
                XmlNode nodedata = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];

                // The response must be a two-element structure; Qty is parsed as hex, so "0002"
                // gives 2, and any other count raises the data error.
                if (Convert.ToUInt32(nodedata.Attributes["Qty"].Value, 16) == 0x02)
                {
                    XmlNode workNode = nodedata.FirstChild;
                    // The first child is the flag, read as a hex byte: "01" becomes true and "00"
                    // becomes false.
                    bFlag = Convert.ToBoolean(Convert.ToByte(workNode.Attributes["Value"].Value, 16));

                    workNode = workNode.NextSibling;
                    UInt16 qty = Convert.ToUInt16(workNode.Attributes["Qty"].Value, 16);
                    // The list is replaced on every read that reaches this point, so dates added
                    // earlier with AddHoliday are discarded.
                    lstSpecialDay = new List<Melsazo.DLMS.CustomDate>();
                    if (qty > 0)
                    {
                        foreach (XmlNode node in workNode.ChildNodes)
                        {
                            Melsazo.DLMS.CustomDate specday = Global.OctStringToCustomDate(node.Attributes["Value"].Value);
                            lstSpecialDay.Add(specday);
                        }
                    }
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception e)
            {
                bReturn = false;
                // Errors are rethrown after bReturn is set, so the method either returns true or
                // throws.
                throw e;
            }
            return bReturn;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            bool bReturn = false;

            try
            {
                XmlDocument workDoc = new XmlDocument();
                XmlElement element = workDoc.CreateElement("Structure");
                element.SetAttribute("Qty", "0002");

                XmlElement workElement = workDoc.CreateElement("Bool");
                workElement.SetAttribute("Value", bFlag ? "01" : "00");
                element.AppendChild(workElement);

                workElement = workDoc.CreateElement("Array");
                if (lstSpecialDay == null || lstSpecialDay.Count == 0)
                {
                    // A null or empty list is written as an empty array with Qty "0000".
                    workElement.SetAttribute("Qty", (0).ToString("X4"));
                }
                else
                {
                    // The count is written as four hex digits; for example, 12 dates give "000C".
                    workElement.SetAttribute("Qty", lstSpecialDay.Count.ToString("X4"));

                    foreach (Melsazo.DLMS.CustomDate specday in lstSpecialDay)
                    {
                        XmlElement workElement2 = workDoc.CreateElement("OctetString");
                        // Each date's ToString text becomes the octet-string value.
                        workElement2.SetAttribute("Value", specday.ToString());
                        workElement.AppendChild(workElement2);
                    }
                }

                element.AppendChild(workElement);

                // True is returned only when the send reports success; otherwise control falls
                // through to return false.
                if (Global.Set_DirectlySendAndRecvXml(workDoc, dlmsOper, oBis, Classid, AttrIndex, element))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return bReturn;
        }

        public void AddHoliday(Melsazo.DLMS.CustomDate _specday)
        {
            // The list is created on demand, so AddHoliday works before any Read.
            if (lstSpecialDay == null)
            {
                lstSpecialDay = new List<Melsazo.DLMS.CustomDate>();
            }
            if (lstSpecialDay != null)
            {
                lstSpecialDay.Add(_specday);
            }
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}

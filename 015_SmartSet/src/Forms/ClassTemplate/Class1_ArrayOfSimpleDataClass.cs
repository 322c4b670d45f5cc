/*
 * Reads one meter attribute that holds an array of simple values, and writes such an array back,
 * through a DLMSOperator using XML in both directions. Read takes the first node returned, turns
 * each child's Value attribute into display text and stores the results in lstRlt. Set turns
 * lstRlt back into wire text, wraps it in an Array element and sends it. The form fills lstRlt
 * between the two calls, so the list is the shared state, and each Read replaces it. In both
 * directions dataItem's ParseClass, if set, chooses the conversion; otherwise its RegisterType
 * does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Melsazo.DLMS;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public class Class1_ArrayOfSimpleDataClass : BaseClass
    {
        private MeterClass meterClass;
        /// <summary>
        /// Supplies the OBIS code, class id, attribute, register type and optional parse class that
        /// Read and Set use; only the two-argument constructor sets it, so Read and Set need that
        /// constructor.
        /// </summary>
        public SmartSet.Forms.Read.DataItem dataItem;

        /// <summary>
        /// Holds the values as display text: Read fills it, and the form sets it before Set, which
        /// sends the values in list order.
        /// </summary>
        public List<string> lstRlt;

        public Class1_ArrayOfSimpleDataClass()
        {
        }

        public Class1_ArrayOfSimpleDataClass(MeterClass meter, SmartSet.Forms.Read.DataItem item)
        {
            meterClass = meter;
            dataItem = item;
        }

        /// <summary>
        /// Returns true whenever it returns; any failure, such as a missing Value attribute or bad
        /// hex, reaches the caller as an exception.
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            bool bRet = true;
            try
            {
               XmlNode nodeResult = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, dataItem.oBis, Convert.ToUInt16(dataItem.ClassID), Convert.ToByte(dataItem.Attribute))[0];
               // The list is replaced before parsing, so an exception partway through leaves only
               // the values parsed so far.
               lstRlt = new List<string>();
               foreach (XmlNode nodeItem in nodeResult.ChildNodes)
               {
                   string sValue = nodeItem.Attributes["Value"].Value;
                   if (dataItem.ParseClass != null)
                   {
                       // A parse class takes precedence over the register type and receives the
                       // raw hex text.
                       sValue = (string)dataItem.ParseClass.Encode(sValue);
                   }
                   else
                       switch (dataItem.RegisterType)
                       {
                           case RegisterType.Integer:
                           case RegisterType.Long64:
                           case RegisterType.Long:
                           case RegisterType.DoubleLong:
                               // Signed types are read as two's complement at the width of their
                               // hex, so "FF" becomes -1 and "00FF" 255.
                               int shift = 64 - 4 * sValue.Length;
                               // For example "FFFE" gives a shift of 48, and shifting 0xFFFE left
                               // and then arithmetically right by 48 yields -2.
                               sValue = (Convert.ToInt64(sValue, 16) << shift >> shift).ToString();
                               sValue = Global.LoadProfile_ParseValue(dataItem.oBis, dataItem.ClassID.ToString(), dataItem.Attribute.ToString(), sValue, "DataItem");
                               break;
                           case RegisterType.Unsigned:
                           case RegisterType.Long64Unsigned:
                           case RegisterType.LongUnsigned:
                           case RegisterType.DoubleLongUnsigned:
                               // Unsigned hex is taken as is, so "FFFF" becomes 65535.
                               sValue = Convert.ToUInt64(sValue, 16).ToString();
                               sValue = Global.LoadProfile_ParseValue(dataItem.oBis, dataItem.ClassID.ToString(), dataItem.Attribute.ToString(), sValue, "DataItem");
                               break;
                       }
                   lstRlt.Add(sValue);
               }
            }
            catch (Exception ex)
            {
                bRet = false;
                throw ex;
            }
            return bRet;
        }

        /// <summary>
        /// Returns true only when Global.Set_DirectlySendAndRecvXml returns true; an empty or null
        /// lstRlt still sends an array with no elements.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            bool bRet = false;
            try
            {
                List<string> values = new List<string>();
                if (lstRlt != null && lstRlt.Count > 0)
                {
                    foreach (string stritem in lstRlt)
                    {
                        // Any register type not matched below, with no parse class, is sent as
                        // the hex text that Read left unchanged.
                        object obj = new object();
                        if (dataItem.ParseClass != null)
                        {
                            obj = dataItem.ParseClass.Decode(stritem);
                        }
                        else
                            switch (dataItem.RegisterType)
                            {
                                case RegisterType.Integer:
                                case RegisterType.Long64:
                                case RegisterType.Long:
                                case RegisterType.DoubleLong:
                                    // Decimal text from Read is parsed back to a number; text that
                                    // is not a decimal integer throws, and Set rethrows it.
                                    obj = Convert.ToInt64(stritem);
                                    break;
                                case RegisterType.Unsigned:
                                case RegisterType.Long64Unsigned:
                                case RegisterType.LongUnsigned:
                                case RegisterType.DoubleLongUnsigned:
                                    obj = Convert.ToUInt64(stritem);
                                    break;
                                default:
                                    values.Add(stritem);
                                    continue;
                            }
                        string sValue = UsefulFunction.GetObjValueString(obj, dataItem.RegisterType);
                        values.Add(sValue);
                    }
                }

                XmlDocument xmlDoc = new XmlDocument();
                XmlElement xmlElement = xmlDoc.CreateElement("Array");
                // The count is written as four hex digits, so 12 values give Qty "000C".
                xmlElement.SetAttribute("Qty", (values == null || values.Count == 0 ? 0 : values.Count).ToString("X4"));
                if (values != null && values.Count > 0)
                {
                    XmlElement xmlE_Data = null;
                    foreach (string value in values)
                    {
                        // Each element is named after the RegisterType enum name and carries its
                        // text in Value, the same attribute Read takes values from.
                        xmlE_Data = xmlDoc.CreateElement(dataItem.RegisterType.ToString());
                        xmlE_Data.SetAttribute("Value", value);
                        xmlElement.AppendChild(xmlE_Data);
                    }
                }

                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, dataItem.oBis, Convert.ToUInt16(dataItem.ClassID), Convert.ToByte(dataItem.Attribute), xmlElement))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return bRet;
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

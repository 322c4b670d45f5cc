/*
 * Turns XML text into descriptor objects for meter data items, maps data-type format codes to
 * string parsers, and renders bytes, numbers and load-profile values as display strings. Each XML
 * parser loads the whole string, walks the root's child elements and reads their child tags
 * case-insensitively. ParseXmlToDataItem chains GetDateType, GetStrFormat and GetParseClass to
 * choose how a value is decoded. The load-profile helpers share one key scheme for sections of
 * LoadProfile_ParseOBIS.ini: OBIS-class-attribute, optionally followed by a main OBIS.
 * IsExistsAmberStatusFromParseObisIni decides whether LoadProfile_ParseValue takes the SMR5 status
 * path, and GetFormatValuebyDigits does its rounding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;
using System.Xml;
using SmartSet.Forms.Read;
using SmartSet.Forms.Opal;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using BLL;


namespace SmartSet
{
    public partial class Global
    {
        /// <summary>
        /// 解析的类型
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns></returns>
        internal static AnyStructClass ParseXml_AnyStructClass(string xmlValue)
        {
            // Returned unchanged when the root has no child elements. Otherwise it is rebuilt for
            // every child, so only the last child's values reach the caller.
            AnyStructClass tempStruct = new AnyStructClass();

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed text. Nothing here catches it, so it
            // reaches the caller.
            doc.LoadXml(xmlValue);
            XmlNode root = doc.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                // Defaults of class 1 and attribute 2 apply when an item has no CLASSID or
                // ATTRIBUTEID tag.
                ushort classId = 1;
                byte attr = 2;
                string structInfo = "";
                foreach (XmlNode child in node.ChildNodes)
                {
                    // Upper-casing the tag name makes matching case-insensitive, so "Obis" and
                    // "OBIS" both match. Tags with any other name are ignored.
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            // Convert.ToUInt16 throws on non-numeric text or on values above
                            // 65535, and the exception is not caught here.
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            // Only 0–255 fits in a byte. For example, "256" raises
                            // OverflowException.
                            attr = Convert.ToByte(child.InnerText);
                            break;
                        case "NAME":

                            name = child.InnerText;
                            break;
                        case "STRUCTINFO":
                            // InnerXml keeps the nested markup as raw text, so the structure
                            // layout reaches AnyStructClass unparsed.
                            structInfo = child.InnerXml;
                            break;
                        case "RIGHTS":
                            ParseXmlOfRights(child);
                            break;
                    }
                }
                tempStruct = new AnyStructClass(strOBIS, name, structInfo, classId, attr);
                // The right attribute is read from the root element, not the item. "R" selects
                // read, "W" selects set, and any other value selects all. When the attribute is
                // absent, the constructor's ShowType stays in place.
                if (root.Attributes["right"] != null)
                {
                    switch (root.Attributes["right"].Value)
                    {
                        case "R":
                            tempStruct.ShowType = EN_ShowType.ST_Read;
                            break;
                        case "W":
                            tempStruct.ShowType = EN_ShowType.ST_Set;
                            break;
                        default:
                            tempStruct.ShowType = EN_ShowType.ST_All;
                            break;
                    }
                }
            }

            return tempStruct;
        }


        /// <summary>
        /// 解析的类型
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns></returns>
        internal static ArrayStructClass ParseXml_ArrayStructClass(string xmlValue)
        {
            // As in ParseXml_AnyStructClass, each root child replaces this object, so the last
            // item wins and an empty root yields the default instance.
            ArrayStructClass tempArrayStruct = new ArrayStructClass();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            XmlNode root = doc.DocumentElement;
            foreach (XmlNode node in root.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                ushort classId = 1;
                byte attr = 2;
                // A new dictionary for each item keeps one item's field list from leaking into the
                // next.
                Dictionary<string, string> lstStructInfo = new Dictionary<string, string>();
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attr = Convert.ToByte(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                        case "STRUCTINFO":
                            foreach (XmlNode grandChild in child.ChildNodes)
                            {
                                // Each grandchild must carry both name and type attributes; if one
                                // is missing, the indexer yields null and the call throws. A
                                // repeated name makes Dictionary.Add throw ArgumentException. A
                                // text or comment node has null Attributes and also throws.
                                lstStructInfo.Add(grandChild.Attributes["name"].Value, grandChild.Attributes["type"].Value);
                            }
                            break;
                        case "RIGHTS":
                            ParseXmlOfRights(child);
                            break;
                    }
                }
                tempArrayStruct = new ArrayStructClass(strOBIS, name, lstStructInfo, classId, attr);
                // Same root-level right mapping as in the AnyStruct parser: R maps to read, W to
                // set, and anything else to all.
                if (root.Attributes["right"] != null)
                {
                    switch (root.Attributes["right"].Value)
                    {
                        case "R":
                            tempArrayStruct.ShowType = EN_ShowType.ST_Read;
                            break;
                        case "W":
                            tempArrayStruct.ShowType = EN_ShowType.ST_Set;
                            break;
                        default:
                            tempArrayStruct.ShowType = EN_ShowType.ST_All;
                            break;
                    }
                }
            }

            return tempArrayStruct;
        }

        /// <summary>
        /// 解析Struct2Dec
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<Struct2DecClass> ParseXml_Struct2DecClass(string XmlValue)
        {
            // Produces one entry per root child, in document order; an empty root gives an empty
            // list.
            List<Struct2DecClass> tempList = new List<Struct2DecClass>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                // Here the default class is 3, not 1 as in the struct parsers, and the type is
                // Structure until a DATATYPE tag overrides it.
                ushort classId = 3;
                byte attr = 2;
                RegisterType registerType = RegisterType.Structure;
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attr = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            // The DATATYPE text is turned into a RegisterType by GetDateType
                            // before it is stored.
                            registerType = GetDateType(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }

                Struct2DecClass Tempstruct2Dec = new Struct2DecClass(strOBIS, registerType, name, classId, attr);
                tempList.Add(Tempstruct2Dec);
            }
            return tempList;
        }

        /// <summary>
        /// 解析Struct2String 
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<Struct2StringClass> ParseXml_Struct2StringClass(string XmlValue)
        {
            // Unlike Struct2Dec, the data type stays a raw string, and the two hint fields default
            // to empty when their tags are absent.
            List<Struct2StringClass> tempList = new List<Struct2StringClass>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                string hint1 = "";
                string hint2 = "";
                ushort classId = 1;
                byte attr = 2;
                string dataType = "";
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attr = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            dataType = child.InnerText;
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                        case "HINT1":
                            hint1 = child.InnerText;
                            break;
                        case "HINT2":
                            hint2 = child.InnerText;
                            break;
                    }
                }

                // Argument order differs from Struct2DecClass: data type comes before name, and
                // the hints come before class and attribute.
                Struct2StringClass Tempstruct2String = new Struct2StringClass(strOBIS, dataType, name, hint1, hint2, classId, attr);
                tempList.Add(Tempstruct2String);
            }
            return tempList;
        }


        /// <summary>
        /// 解析Struct4Dec
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<Struct4DecClass> ParseXml_Struct4DecClass(string XmlValue)
        {
            // Same reading rules as ParseXml_Struct2DecClass, including class 3 and Structure as
            // defaults.
            List<Struct4DecClass> tempList = new List<Struct4DecClass>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                ushort classId = 3;
                byte attr = 2;
                RegisterType dataType = RegisterType.Structure;

                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attr = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            dataType = GetDateType(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }

                Struct4DecClass tempStruct4Dec = new Struct4DecClass(strOBIS, dataType, name, classId, attr);
                tempList.Add(tempStruct4Dec);
            }
            return tempList;
        }

        /// <summary>
        /// 解析XML或单个DataItem
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <returns></returns>
        internal static DataItem ParseXmlToDataItem(string xmlValue)
        {
            // Only the first child of the root is read; later items are ignored. If the root is
            // empty, FirstChild is null and the foreach throws NullReferenceException.
            DataItem dataItem = new DataItem();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlValue);
            foreach (XmlNode node in doc.DocumentElement.FirstChild)
            {
                switch (node.Name.ToUpper())
                {
                    case "OBIS":
                        // Two forms are kept: the hex conversion in oBis and the original text in
                        // OBIS.
                        dataItem.oBis = Common.Common.OBISCode2Hex(node.InnerText);
                        dataItem.OBIS = node.InnerText;
                        break;
                    case "CLASSID":
                        dataItem.ClassID = Convert.ToUInt16(node.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        dataItem.Attribute = Convert.ToByte(node.InnerText);
                        break;
                    case "DATATYPE":
                        // The full DATATYPE text, including any '%' format suffix, is stored so
                        // that the suffix can be read again later.
                        dataItem.fullRegisterType = node.InnerText;
                        RegisterType tempType = GetDateType(node.InnerText);
                        dataItem.RegisterType = tempType;
                        StrFormat strformat = StrFormat.sf_None;
                        // Bool types are forced to sf_Bool whatever suffix they carry. For any
                        // other type the letter after '%' decides; for example, a suffix "%t"
                        // gives sf_DateTime and therefore an OctetStringToDateTimeClass. An
                        // unknown suffix gives sf_None, which leaves ParseClass null.
                        if (tempType == RegisterType.Bool)
                        {
                            strformat = StrFormat.sf_Bool;
                        }
                        else
                        {
                            strformat = GetStrFormat(node.InnerText);
                        }
                        dataItem.ParseClass = GetParseClass(strformat);
                        break;
                    case "NAME":
                        dataItem.Name = node.InnerText;
                        break;
                }
            }
            return dataItem;
        }

        /// <summary>
        /// 解析主键XML
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<DataItem> ParseChangeKeyXml(string XmlValue)
        {
            List<DataItem> tempList = new List<DataItem>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string strOBIS = "";
                string name = "";
                // Class defaults to 0 here when the CLASSID tag is absent.
                ushort classId = 0;
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            strOBIS = child.InnerText;
                            break;
                        case "CLASSID":
                            classId = Convert.ToUInt16(child.InnerText);
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }
                // Only name, OBIS and class come from the XML. Attribute 0, VisibleString and the
                // "--" argument are the same for every item.
                DataItem tempDataItem = new DataItem(name, strOBIS, classId, 0, RegisterType.VisibleString, "--");
                tempList.Add(tempDataItem);
            }
            return tempList;
        }
        #region ExtendedRegisterClass


        /// <summary>
        /// 解析Extended
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<ExtendedRegisterClass> ParseExtendedRegisterXml(string XmlValue)
        {
            // Each root child produces one entry that holds only name, OBIS text, converted OBIS
            // and rights.
            List<ExtendedRegisterClass> tempList = new List<ExtendedRegisterClass>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string obis = "";
                string name = "";
                RegisterType registerType = (RegisterType)(-1);
                List<RightInfo> lstRight = null;
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            registerType = GetDateType(child.InnerText);
                            if (registerType != RegisterType.Bool)
                            {
                                StrFormat tempFormat = GetStrFormat(child.InnerText);
                            }
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                        case "RIGHTS":
                            // lstRight stays null for an item without a RIGHTS tag.
                            lstRight = ParseXmlOfRights(child);
                            break;
                    }
                }
                ExtendedRegisterClass tempExtendClass = new ExtendedRegisterClass();
                tempExtendClass.Name = name;
                tempExtendClass.OBIS = obis;
                // The check is case-insensitive: any OBIS text containing "VZ" is kept only as
                // text and its oBis is not set. All other OBIS text is converted to hex.
                if (!obis.ToUpper().Contains("VZ"))
                    tempExtendClass.oBis = Common.Common.OBISCode2Hex(obis);
                tempExtendClass.lstRight = lstRight;
                tempList.Add(tempExtendClass);
            }
            return tempList;
        }

        #endregion

        #region  DataClass
        /// <summary>
        /// 解析Data
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static List<DataClass> ParseDataClassXml(string XmlValue)
        {
            // One DataClass per root child, in document order.
            List<DataClass> tempList = new List<DataClass>();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string obis = "";
                string name = "";
                Byte attributeID = 0;
                // A cast of -1 marks a missing DATATYPE. It is stored as DataType below, so
                // callers see -1 for items without that tag.
                RegisterType registerType = (RegisterType)(-1);
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attributeID = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            registerType = GetDateType(child.InnerText);
                            if (registerType != RegisterType.Bool)
                            {
                                StrFormat tempFormat = GetStrFormat(child.InnerText);
                            }
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }
                DataClass tempDataClass = new DataClass();
                tempDataClass.Name = name;
                // Unlike ParseExtendedRegisterXml, this always converts the OBIS and has no "VZ"
                // exemption.
                tempDataClass.oBis = Common.Common.OBISCode2Hex(obis);
                tempDataClass.AttributeId = attributeID;
                tempDataClass.DataType = registerType;
                tempList.Add(tempDataClass);
            }
            return tempList;
        }

        /// <summary>
        /// 解析单个Data
        /// </summary>
        /// <param name="XmlValue"></param>
        /// <returns></returns>
        internal static DataClass ParseOneDataClassXml(string XmlValue)
        {
            // One object is filled again for each root child, so the last item's fields win. An
            // empty root returns a default DataClass.
            DataClass tempDataClass = new DataClass();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(XmlValue);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                string obis = "";
                string name = "";
                Byte attributeID = 0;
                RegisterType registerType = (RegisterType)(-1);
                foreach (XmlNode child in node.ChildNodes)
                {
                    switch (child.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = child.InnerText;
                            break;
                        case "CLASSID":
                            Convert.ToUInt16(child.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            attributeID = Convert.ToByte(child.InnerText);
                            break;
                        case "DATATYPE":
                            registerType = GetDateType(child.InnerText);
                            if (registerType != RegisterType.Bool)
                            {
                                StrFormat tempFormat = GetStrFormat(child.InnerText);
                            }
                            break;
                        case "NAME":
                            name = child.InnerText;
                            break;
                    }
                }
                // These assignments run inside the loop, so each item fully overwrites the
                // previous one's name, OBIS, attribute and type.
                tempDataClass.Name = name;
                tempDataClass.oBis = Common.Common.OBISCode2Hex(obis);
                tempDataClass.AttributeId = attributeID;
                tempDataClass.DataType = registerType;
            }
            return tempDataClass;
        }
        #endregion

        /// <summary>
        /// 获取解析类型
        /// </summary>
        /// <param name="StrFormat"></param>
        /// <returns></returns>
        public static IParse GetParseClass(StrFormat StrFormat)
        {
            // Each call creates a new parser instance. sf_None and any format not listed return
            // null, so callers must check for null before use.
            switch (StrFormat)
            {
                case SmartSet.StrFormat.sf_VisibleString:
                    return new OctetStringToStringClass();
                case SmartSet.StrFormat.sf_BcdString:
                    return new OctetStringToBcdStringClass();
                case SmartSet.StrFormat.sf_DateTime:
                    return new OctetStringToDateTimeClass();
                case SmartSet.StrFormat.sf_Bool:
                    return new BoolParseClass();
                case SmartSet.StrFormat.sf_Date:
                    return new OctetStringToDateClass();
                case SmartSet.StrFormat.sf_Time:
                    return new OctetStringToTimeClass();
                case SmartSet.StrFormat.sf_Hex:
                    return new DecToHexClass();
                case SmartSet.StrFormat.sf_ddMMyyyyWWHHmmss:
                    return new OctetStringToDateTime_ddMMyyyyWWHHmmss_Class();
                default:
                    return null;
            }
        }

        /// <summary>
        /// 获取 parse格式
        /// </summary>
        /// <param name="DataType"></param>
        /// <returns></returns>
        public static StrFormat GetStrFormat(string DataType)
        {
            // Only the text after the first '%' is used; without a '%', the whole string is used.
            // For example, "abc%T" becomes "T", then "t", then sf_DateTime. A bare "x" gives
            // sf_Hex.
            int start = DataType.IndexOf('%');
            if (start > -1)
            {
                DataType = DataType.Substring(start + 1);
            }
            // Trimming and lower-casing make the codes case-insensitive. Any unlisted code,
            // including an empty string, maps to sf_None.
            switch (DataType.Trim().ToLower())
            {
                case "s":
                    return StrFormat.sf_VisibleString;
                case "d":
                    return StrFormat.sf_BcdString;
                case "t":
                    return StrFormat.sf_DateTime;
                case "y":
                    return StrFormat.sf_Date;
                case "h":
                    return StrFormat.sf_Time;
                case "x":
                    return StrFormat.sf_Hex;
                case "r":
                    return StrFormat.sf_ddMMyyyyWWHHmmss;
                default:
                    return StrFormat.sf_None;
            }
        }

        /// <summary>
        /// 整理数据数组显示到字符串控件上
        /// </summary>
        /// <param name="pduData"></param>
        /// <returns></returns>
        public static string GetPduDataString(byte[] pduData)
        {
            // Each byte becomes two upper-case hex digits followed by a space, including after the
            // last byte. For example, {0x0A, 0xFF} gives "0A FF ". An empty array gives "".
            StringBuilder sb = new StringBuilder();
            foreach (byte item in pduData)
            {
                sb.Append(item.ToString("X2"));
                sb.Append(" ");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same hex digits as GetPduDataString but with no separators: {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string ByteArrayToOctetString(byte[] bArray)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte i in bArray)
            {
                sb.Append(i.ToString("X2"));
            }
            return sb.ToString();
        }

        #region 上一次抄读停顿

        /// <summary>
        /// 比较两个日期时间的大小
        /// </summary>
        /// <param name="customDateTime1"></param>
        /// <param name="customDateTime2"></param>
        /// <returns></returns>
        internal static int CompareCustomDateTime(CustomDateTime customDateTime1, CustomDateTime customDateTime2)
        {
            //year month dom dow hour minute second
            //结果返回 [负一] 表示第一个日期小，[0]两数相等，[正一]表示第二个日期小
            int tempYear = customDateTime1.Year.ToUpper().CompareTo(customDateTime2.Year.ToUpper());
            // Year is compared without padding, so years of different lengths compare as text
            // rather than as numbers. The value returned is whatever CompareTo gives: negative,
            // zero or positive.
            if (tempYear != 0)
            {
                return tempYear;
            }
            // Padding to two characters lets single-digit fields order correctly as text. For
            // example, month "9" becomes "09", which sorts before "10". Upper-casing makes any
            // letters compare case-insensitively.
            int tempMonth = customDateTime1.Month.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Month.PadLeft(2, '0').ToUpper());
            if (tempMonth != 0)
            {
                return tempMonth;
            }
            int tempDom = customDateTime1.Dayofmonth.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Dayofmonth.PadLeft(2, '0').ToUpper());
            if (tempDom != 0)
            {
                return tempDom;
            }
            // Day of week is checked after day of month, so it only decides between values whose
            // date parts are equal.
            int tempDow = customDateTime1.Dayofweek.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Dayofweek.PadLeft(2, '0').ToUpper());
            if (tempDow != 0)
            {
                return tempDow;
            }
            int tempHour = customDateTime1.Hour.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Hour.PadLeft(2, '0').ToUpper());
            if (tempHour != 0)
            {
                return tempHour;
            }
            int tempMinute = customDateTime1.Minute.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Minute.PadLeft(2, '0').ToUpper());
            if (tempMinute != 0)
            {
                return tempMinute;

            }
            int tempSecond = customDateTime1.Seconds.PadLeft(2, '0').ToUpper().CompareTo(customDateTime2.Seconds.PadLeft(2, '0').ToUpper());
            // Seconds are the last field; their comparison result is returned directly, and zero
            // means every field matched.
            return tempSecond;
        }
        #endregion

        //格式化currentStr 保留3个小数的方法
        public static string Beryl06GetFormatValue(string value, int numDigits)
        {
            double tempDouble = Convert.ToDouble(value);
            if (numDigits == 3)
            {
                return tempDouble.ToString("0.000");
            }
            else
            {
                // For any count other than 3, the value is rounded to three decimals and the last
                // digit is cut off. For example, 1.2367 becomes "1.237" and then "1.23", so the
                // second decimal is not re-rounded.
                string result = tempDouble.ToString("0.000");
                result = result.Substring(0, result.Length - 1);
                return result;
            }

        }

        /// <summary>
        /// 保留几位小数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public static string GetFormatValuebyDigits(string value, int numDigits)
        {
            // The value is rounded to four decimals and then characters are cut from the end. With
            // 2 digits, 3.14159 becomes "3.1416" and then "3.14". A count above 4 makes Substring
            // throw ArgumentOutOfRangeException.
            double tempDouble = Convert.ToDouble(value);
            string result = tempDouble.ToString("0.0000");
            //根据小数点保留几位 进行截取
            if (numDigits == 0)
            {
                // For zero digits, the decimal separator is removed as well. For example, 2.6
                // becomes "2.6000" and then "2", which is truncation of the four-decimal text.
                result = result.Substring(0, result.Length - (4 - numDigits) - 1);
            }
            else
            {
                result = result.Substring(0, result.Length - (4 - numDigits));
            }
            return result;
        }

        /// <summary>
        /// 保留几位小数
        /// </summary>
        /// <param name="value"></param>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public static string GetFormatValuebyDigits(double value, int numDigits)
        {
            // Same cutting rule as the string overload, without the culture-dependent parse step.
            string result = value.ToString("0.0000");
            //根据小数点保留几位 进行截取
            if (numDigits == 0)
            {
                result = result.Substring(0, result.Length - (4 - numDigits) - 1);
            }
            else
            {
                result = result.Substring(0, result.Length - (4 - numDigits));
            }
            return result;
        }

        #region 解析事件日志

        /// <summary>
        /// 是否存在指定的解析项 只有不存在的的解析项才进行SMR5的过滤
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static bool IsExistsAmberStatusFromParseObisIni(string obis, string classId, string attrId, string value, string MainObis = "")
        {
            // A new IniFile is created on every call, reading LoadProfile_ParseOBIS.ini from the
            // application's base directory.
            IniFile rw = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");

            try
            {
                string tempStr = string.Empty;
                // Text with a '.' after its first character is taken as dotted OBIS text. Anything
                // else is treated as hex and converted. The section key looks like
                // "A.B.C.D.E.F-3-2".
                if (obis.IndexOf(".") > 0)
                {
                    tempStr = obis + "-" + classId + "-" + attrId;
                }
                else
                {
                    // This conversion is not guarded locally; if it fails, the outer catch returns
                    // false.
                    tempStr = Common.Common.Hex2OBISCode(obis) + "-" + classId + "-" + attrId;
                }
                // A main OBIS, when given, is appended as a fourth key part. If its hex conversion
                // fails, its raw text is used instead of failing.
                if (!string.IsNullOrEmpty(MainObis))
                {
                    string tempMainObis = MainObis;
                    if (MainObis.IndexOf(".") > 0)
                    {
                        tempMainObis = MainObis;
                    }
                    else
                    {
                        try
                        {
                            tempMainObis = Common.Common.Hex2OBISCode(MainObis);
                        }
                        catch
                        {
                            tempMainObis = MainObis;
                        }
                    }

                    tempStr = tempStr + "-" + tempMainObis;
                }
                // Returns true only when the section exists and has a non-empty AmberStatus entry.
                // A missing section or key gives the empty default and so false.
                string AmberStatus = rw.ReadString(tempStr, "AmberStatus", "");
                if (string.IsNullOrEmpty(AmberStatus))
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                rw = null;

            }

        }

        /// <summary>
        /// 系列格式化值为string类型
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrId"></param>
        /// <param name="value"></param>
        /// <param name="MainObis"></param>
        /// <returns></returns>
        internal static string LoadProfile_ParseValue(string obis, string classId, string attrId, string value, string MainObis = "")
        {
            // SMR5 status values are decoded by ParseStatus and returned at once, skipping the ini
            // formatting, unless the ini already defines AmberStatus for this key.
            // IsExistsAmberStatusFromParseObisIni uses the same key scheme as below, so both look
            // at the same section.
            if (IsSMR5Version && IsParseSMR5Status(obis) && !IsExistsAmberStatusFromParseObisIni(obis, classId, attrId, value, MainObis))
            {
                return ParseStatus(value, obis);
            }
            else if (IsUseLanguage && LanguageType == "Russian" && value.Contains("[ClockStatus") && value.Contains("Deviation"))
            {
                //比如 2000-01-01 00:07:37[ClockStatus:8/ClockAdjusted] Deviation: ...
                //日期转换为 dd-MM-yyyy 格式，并翻译 ClockStatus 和 Deviation
                string[] vTempString = value.Split(' ');
                // Convert.ToDateTime depends on the current culture. If it fails, the catch slices
                // the first token as yyyy-MM-dd text, for example "2000-01-01" becomes
                // "01-01-2000". A first token shorter than 10 characters makes the fallback throw,
                // and that exception leaves this method.
                try
                {
                    // The tokens after the date are kept as they are, with the ClockStatus and
                    // Deviation labels in them translated.
                    value = Convert.ToDateTime(vTempString[0]).ToString("dd-MM-yyyy") + " " + string.Join(" ", vTempString, 1, vTempString.Length - 1).Replace("ClockStatus", Lang.Get("ClockStatus")).Replace("Deviation", Lang.Get("Deviation"));
                }
                catch
                {
                    value = vTempString[0].Substring(8, 2) + "-" + vTempString[0].Substring(5, 2) + "-" + vTempString[0].Substring(0, 4) + " " + string.Join(" ", vTempString, 1, vTempString.Length - 1).Replace("ClockStatus", Lang.Get("ClockStatus")).Replace("Deviation", Lang.Get("Deviation"));


                }
            }
            // tempValue starts as the possibly rewritten input, so an early return or a caught
            // exception yields the value without any ini formatting.
            string tempValue = value;
            int tempScaler = 0;
            string visibleUnit = string.Empty;
            string tempStrFormat = string.Empty;
            string scarerunitvalue = string.Empty;
            // 255 means numDigits is not configured; the scaler branch replaces it with a real
            // digit count.
            int tempNumDigits = 255;
            string amberStatus = "";
            string AmberStatusByBitString = "";
            string eventCodeDetail = "";
            IniFile rw = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
            try
            {
                string tempStr = string.Empty;
                // Key building here must stay identical to IsExistsAmberStatusFromParseObisIni and
                // LoadProfile_GetScaler, or they would read different sections for the same item.
                if (obis.IndexOf(".") > 0)
                {
                    tempStr = obis + "-" + classId + "-" + attrId;
                }
                else
                {
                    tempStr = Common.Common.Hex2OBISCode(obis) + "-" + classId + "-" + attrId;
                }
                if (!string.IsNullOrEmpty(MainObis))
                {
                    string tempMainObis = MainObis;
                    if (MainObis.IndexOf(".") > 0)
                    {
                        tempMainObis = MainObis;
                    }
                    else
                    {
                        try
                        {
                            tempMainObis = Common.Common.Hex2OBISCode(MainObis);
                        }
                        catch
                        {
                            tempMainObis = MainObis;
                        }
                    }

                    tempStr = tempStr + "-" + tempMainObis;
                }
                // If the ini has no section for this key, the value is returned as it stands and
                // no unit is added.
                if (!rw.IsExistsSection(tempStr))
                {
                    return tempValue;
                }
                tempScaler = rw.ReadInteger(tempStr, "scaler", 0);
                tempStrFormat = rw.ReadString(tempStr, "dataType", "");
                visibleUnit = rw.ReadString(tempStr, "Unit", "");
                tempNumDigits = rw.ReadInteger(tempStr, "numDigits", 255);
                amberStatus = rw.ReadString(tempStr, "AmberStatus", "");
                AmberStatusByBitString = rw.ReadString(tempStr, "AmberStatusByBitString", "");
                eventCodeDetail = rw.ReadString(tempStr, "EventCodeDetail", "");
                // If BitStringCount is absent, the bit-string decoder is given 8 bits.
                int tempNumOfBit = rw.ReadInteger(tempStr, "BitStringCount", 8);
                // In the Camel project, CT and WC meters replace AmberStatusByBitString with their
                // own _CT or _WC entry only when that entry is non-empty. Any other meter type
                // clears it, which skips the bit-string branch.
                if (ProjectVersion == "Camel")
                {
                    if (CamelMeterType == EN_CamelMeterType.CT)
                    {
                        string tempAmberStatusByBitString = rw.ReadString(tempStr, "AmberStatusByBitString_CT", "");
                        if (!string.IsNullOrEmpty(tempAmberStatusByBitString))
                        {
                            AmberStatusByBitString = tempAmberStatusByBitString;
                        }
                    }
                    else if (CamelMeterType == EN_CamelMeterType.WC)
                    {
                        string tempAmberStatusByBitString = rw.ReadString(tempStr, "AmberStatusByBitString_WC", "");
                        if (!string.IsNullOrEmpty(tempAmberStatusByBitString))
                        {
                            AmberStatusByBitString = tempAmberStatusByBitString;
                        }
                    }
                    else
                    {
                        AmberStatusByBitString = "";
                    }
                }

                // Only one branch applies, in this order: scaler, AmberStatus, bit string, event
                // code detail, then data-type format. A section with both a scaler and AmberStatus
                // uses only the scaler.
                if (tempScaler != 0)
                {
                    // The value is multiplied by 10 to the power of the scaler. For example,
                    // "12345" with scaler -2 gives 123.45. With no numDigits set, two digits are
                    // shown, giving "123.45". A positive scaler with no numDigits shows 0 digits.
                    // Non-numeric input throws here, and the catch returns the raw value.
                    tempValue = Convert.ToString(Convert.ToDouble(value) * Math.Pow(10, tempScaler));
                    if (tempNumDigits == 255 && tempScaler < 0)
                    {
                        tempNumDigits = Math.Abs(tempScaler);
                    }
                    if (tempNumDigits == 255)
                    {
                        tempNumDigits = 0;
                    }
                    tempValue = GetFormatValuebyDigits(tempValue, tempNumDigits);
                }
                else if (!string.IsNullOrEmpty(amberStatus))
                {
                    // The raw value in brackets is followed by the text that
                    // ParseAmberStatusFromParseObisIni derives from the AmberStatus entry.
                    tempValue = "[" + value + "]" + ParseAmberStatusFromParseObisIni(value, amberStatus);
                }
                else if (!string.IsNullOrEmpty(AmberStatusByBitString))
                {
                    string tempMainOBIS = "";
                    // For this one hex OBIS with class 1 and attribute 2, a special-case flag
                    // builds a tag that is passed to the bit-string decoder. If both flags are
                    // set, the first one wins and the PrisaVex suffix is not added.
                    if (isCamelLoadProfileSpecial && obis == "0000600500FF" && classId == "1" && attrId == "2")
                    {
                        tempMainOBIS = obis + "_" + classId + "_" + attrId;
                    }
                    else if (isCamelPrisaVexLoadProfileSpecial && obis == "0000600500FF" && classId == "1" && attrId == "2")
                    {
                        tempMainOBIS = obis + "_" + classId + "_" + attrId + "_PrisaVex";
                    }
                    // Camel results carry no bracketed raw value, and only Camel passes the
                    // special tag. Other projects prefix "[value]" and pass an empty tag.
                    if (ProjectVersion == "Camel")
                    {
                        tempValue = ParseAmberStatusByBitStringFromParseObisIni(value, AmberStatusByBitString, tempNumOfBit, tempMainOBIS);
                    }
                    else
                    {
                        tempValue = "[" + value + "]" + ParseAmberStatusByBitStringFromParseObisIni(value, AmberStatusByBitString, tempNumOfBit, "");
                    }
                }
                else if (!string.IsNullOrEmpty(eventCodeDetail))
                {
                    //E460:Scaling_factor_is_equal_to_zero--

                    string[] strarry = eventCodeDetail.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (ProjectVersion == "Camel")
                    {
                        tempValue = "";
                    }
                    else
                    {
                        tempValue = "[" + value + "]";
                    }
                    foreach (string str in strarry)
                    {
                        string[] valuearry = str.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (valuearry[0] == value)
                        {
                            tempValue += valuearry[1];
                            break;
                        }
                    }
                }
                else
                {
                    // This uses the same '%' convention as GetStrFormat, but it is a separate
                    // switch with extra codes "st" and "octtoint8". Any unknown code leaves the
                    // value as it is, so a code added in one place is not seen by the other.
                    int start = tempStrFormat.IndexOf('%');
                    if (start > -1)
                    {
                        tempStrFormat = tempStrFormat.Substring(start + 1);
                    }
                    switch (tempStrFormat.Trim().ToLower())
                    {
                        case "s":
                            //ASCII默认编码
                            tempValue = OctetStringToString(value.ToString());//这里要按照字节转换成英文显示OctetStringToString 返回的是按照字节转换后的英文
                            break;
                        case "d":
                            tempValue = OctetStringToBcdString(value.ToString());
                            break;
                        case "t":
                            CustomDateTime tempDatetime = OctStringToCustomDateTime(value.ToString());
                            tempValue = CustomDateTimeToDateTimeFormatString(tempDatetime);
                            break;
                        case "y":
                            CustomDate tempDate = OctStringToCustomDate(value.ToString());
                            // "y" shows year-month-day followed by the two-digit day of week. For
                            // Russian, the order becomes day-month-year.
                            tempValue = tempDate.Year + "-" + tempDate.Month.PadLeft(2, '0') + "-" + tempDate.DayofMonth.PadLeft(2, '0') + " " + tempDate.DayofWeek.PadLeft(2, '0');
                            if (IsUseLanguage && LanguageType == "Russian")
                            {
                                tempValue = tempDate.DayofMonth.PadLeft(2, '0') + "-" + tempDate.Month.PadLeft(2, '0') + "-" + tempDate.Year + " " + tempDate.DayofWeek.PadLeft(2, '0');
                            }
                            break;
                        case "h":
                            CustomTime tempTime = OctStringToCustomTime(value.ToString());
                            tempValue = tempTime.Hour.PadLeft(2, '0') + ":" + tempTime.Minute.PadLeft(2, '0') + ":" + tempTime.Second.PadLeft(2, '0');
                            break;
                        case "x":
                            // The value is read as a decimal integer and shown as upper-case hex
                            // without padding. For example, "255" gives "FF". Negative or
                            // non-numeric text throws, and the raw value is returned.
                            tempValue = Convert.ToUInt64(value).ToString("X");
                            break;
                        case "st":
                            // The value is read as a count of seconds and turned into a date and
                            // time by ConvertSecondToDateTime. The raw seconds are kept in
                            // parentheses after the formatted time.
                            tempValue = ConvertSecondToDateTime(Convert.ToUInt32(value)).ToString("yyyy-MM-dd HH:mm:ss") + "(" + value + ")";
                            break;
                        case "octtoint8":
                            // The value is read as hex and stored as a signed byte, so "FF" gives
                            // -1 and "7F" gives 127. Values above FF throw, and the raw value is
                            // returned.
                            tempValue = Convert.ToSByte(value, 16).ToString();
                            break;
                        default:
                            tempValue = value;
                            break;
                    }
                    // A format containing "encoding" falls to the default case above, so tempValue
                    // is still the raw value. It is treated as a hex octet string, and the text
                    // left after removing "encoding" must be an integer code page. For example,
                    // "encoding 65001" decodes the bytes as UTF-8.
                    if (tempStrFormat.ToLower().Contains("encoding"))
                    {
                        int encodingIndex = tempStrFormat.ToLower().IndexOf("encoding");
                        tempStrFormat = tempStrFormat.Remove(encodingIndex, 8).Trim();
                        System.Text.Encoding tempEncoding = System.Text.Encoding.GetEncoding(Convert.ToInt32(tempStrFormat));
                        byte[] te = OctetStringToByteArray(tempValue);
                        tempValue = tempEncoding.GetString(te);
                    }
                }

                //加单位
                if (!string.IsNullOrEmpty(visibleUnit))
                {
                    // The configured unit is translated by Lang.Get and appended with no
                    // separator. This happens on every path that reaches this line, but not on the
                    // no-section return or after an exception.
                    tempValue += Lang.Get(visibleUnit);
                }
                return tempValue;
            }
            catch
            {
                // Any failure returns tempValue as it stood at that moment. That may be partly
                // built, such as the "[value]" prefix in the event-code branch, and it never has
                // the unit.
                return tempValue;
            }
            finally
            {
                rw = null;
            }
        }

        /// <summary>
        /// 获取当前是否有比例因子 用来排序的
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrId"></param>
        /// <returns></returns>
        internal static int LoadProfile_GetScaler(string obis, string classId, string attrId, string MainTag = "")
        {
            // Builds the same section key as LoadProfile_ParseValue, with MainTag as the optional
            // fourth part, and opens a new IniFile on each call.
            IniFile rw = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "LoadProfile_ParseOBIS.ini");
            try
            {
                string tempStr = string.Empty;
                if (obis.IndexOf(".") > 0)
                {
                    tempStr = obis + "-" + classId + "-" + attrId;
                }
                else
                {
                    // If obis is neither dotted text nor valid hex, the conversion throws and the
                    // catch below returns 0.
                    tempStr = Common.Common.Hex2OBISCode(obis) + "-" + classId + "-" + attrId;
                }
                if (!string.IsNullOrEmpty(MainTag))
                {
                    string tempMainObis = MainTag;
                    if (MainTag.IndexOf(".") > 0)
                    {
                        tempMainObis = MainTag;
                    }
                    else
                    {
                        try
                        {
                            tempMainObis = Common.Common.Hex2OBISCode(MainTag);
                        }
                        catch
                        {
                            tempMainObis = MainTag;
                        }
                    }

                    tempStr = tempStr + "-" + tempMainObis;
                }
                // A section or key that is absent yields the default of 0, the same result as when
                // no scaler is configured.
                int tempScaler = rw.ReadInteger(tempStr, "scaler", 0);
                return tempScaler;
            }
            catch
            {
                return 0;
            }
            finally
            {
                rw = null;
            }
        }
        #endregion
    }
}

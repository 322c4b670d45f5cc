/*
 * Builds DLMS GET and SET requests as XML strings, for a profile buffer range, a parameters table
 * and named device settings. Each static method makes its own XmlDocument and appends a GetRequest
 * or SetRequest root. It then nests elements by reassigning an XmlNode cursor to the node
 * AppendChild returns, so the cursor always names the current parent. Numbers are written as
 * zero-padded uppercase hex in Value attributes, and most names pass through
 * UsefulFunction.StringToOctetString first. No state is shared between calls, and each method
 * returns the finished document's InnerXml.
 */
using System;
using System.Linq;
using System.Xml;

 

namespace Melsazo.DLMS
{
    #region Parse xml functions
    internal partial class ParseXML
    {
        /// <summary>
        /// Requests a selective range of a profile buffer. The descriptor names the object, then
        /// AccessSelection carries the fixed selector "02" with a four-member Structure. The
        /// members are from-entry and to-entry as DoubleLongUnsigned, then from-value and to-value
        /// as LongUnsigned, all read from entry. Only CLSID, OBISCode and AttrID are read from
        /// ObjInst.
        /// </summary>
        internal static string BuildGetProfileBufferRequest(byte iIAP, EntryDescriptor entry, ObjectInstance ObjInst)
        {
            // A fresh document per call means repeated calls never share nodes. InnerXml at the
            // end serializes it without an XML declaration, because none is added.
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            // AppendChild returns the appended node, so GR becomes the new parent. The document
            // accepts only one root element, so GetRequest must stay the only child appended to
            // xmlDoc.
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            // GR now points at GetRequestNormal. InvokeIdAndPriority, AttributeDescriptor and
            // AccessSelection are all appended to it, which makes them siblings in that order.
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            // Invoke_Attr and GetRequest are scratch variables reused for every element. Each new
            // attribute is created before it is set, so no attribute object is shared between two
            // elements.
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            // A byte formatted with X2 always gives exactly two uppercase hex digits, e.g. 65
            // gives "41" and 5 gives "05".
            Invoke_Attr.Value = iIAP.ToString("X2");
            // SetAttributeNode attaches the attribute to the element only. The element joins the
            // tree through the AppendChild that follows, so dropping that call would lose the
            // element.
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            // GR2 is a second cursor for the descriptor's children. This leaves GR on
            // GetRequestNormal for the AccessSelection sibling added later.
            XmlNode GR2 = GR.AppendChild(GetRequest);

            // X4 zero-pads to four uppercase hex digits, e.g. a class id of 7 gives "0007" and 21
            // gives "0015".
            String str = ObjInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="obiscode"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // The OBIS code string is written unchanged, with no formatting or checking. The
            // caller supplies it in the exact hex text form the request carries.
            Invoke_Attr.Value = ObjInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = ObjInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            // GR2 is reassigned from GR (GetRequestNormal), not from the descriptor. This places
            // AccessSelection beside AttributeDescriptor rather than inside it.
            GR2 = GR.AppendChild(GetRequest);

            //<AccessSelector Value="02"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // The selector here is a fixed literal. The overload with a select parameter formats
            // the caller's byte instead.
            Invoke_Attr.Value = "02";
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            // From here GR2 descends: AccessParameters goes inside AccessSelection, and then the
            // Structure goes inside AccessParameters.
            GR2 = GR2.AppendChild(GetRequest);

            //<Structure Qty="0004"> //4 elements
            GetRequest = xmlDoc.CreateElement("Structure");
            Invoke_Attr = xmlDoc.CreateAttribute("Qty");
            // Qty is a fixed count that must equal the children appended below, two
            // DoubleLongUnsigned and two LongUnsigned. Adding or removing a member means changing
            // this value as well.
            Invoke_Attr.Value = "0004";
            GetRequest.SetAttributeNode(Invoke_Attr);

            //<DoubleLongUnsigned Value="00000000" />             //from entry value
            GR2 = GR2.AppendChild(GetRequest);

            GetRequest = xmlDoc.CreateElement("DoubleLongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // Convert.ToUInt32 makes From_entry a uint; a negative or too-large value of a wider
            // or signed type throws OverflowException. X8 then pads to eight digits, e.g. 1 gives
            // "00000001" and 300 gives "0000012C".
            Invoke_Attr.Value = Convert.ToUInt32(entry.From_entry).ToString("X8");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<DoubleLongUnsigned Value="00000000" />             //to entry value
            GetRequest = xmlDoc.CreateElement("DoubleLongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = Convert.ToUInt32(entry.To_entry).ToString("X8");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<LongUnsigned Value="0001" />        
            GetRequest = xmlDoc.CreateElement("LongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // Convert.ToUInt16 limits the selected value to 0..65535, and a value outside that
            // range throws instead of being cut. X4 pads it, e.g. 1 gives "0001".
            Invoke_Attr.Value = Convert.ToUInt16(entry.From_select_value).ToString("X4");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<LongUnsigned Value="0001" />        
            GetRequest = xmlDoc.CreateElement("LongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = Convert.ToUInt16(entry.To_select_value).ToString("X4");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            // InnerXml returns the whole tree as one string. The XmlDocument is not kept after the
            // call.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildGetNewMeterParametersTable
        /// </summary>
        /// <param name="iIAP">iInvokeIDAndPriority</param>
        /// <param name="startSid">SelectEntries</param>
        /// <param name="elementCount"> 要读取的个数 </param>
        /// <param name="ObjInst">ObjInst.CLSID = 7，ObjInst.OBISCode="0000630100FF" ObjInst.AttrID=02</param>
        /// <returns></returns>
        internal static string BuildGetNewMeterParametersTable(byte iIAP, uint startSid, uint elementCount, ObjectInstance ObjInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GetRequestNode = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GetRequestNode = GetRequestNode.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GetRequestNode2 = GetRequestNode.AppendChild(GetRequest);

            String str = ObjInst.CLSID.ToString("X4");                          //Class id:7

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode2.AppendChild(GetRequest);

            //<InstanceId Value="0000630100FF"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = ObjInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode2.AppendChild(GetRequest);

            str = ObjInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            // As in the profile request, AccessSelection goes under GetRequestNormal, beside
            // AttributeDescriptor.
            GetRequestNode2 = GetRequestNode.AppendChild(GetRequest);

            //<AccessSelector Value="01"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = "01";
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            GetRequestNode2 = GetRequestNode2.AppendChild(GetRequest);

            //<Structure Qty="0002">
            GetRequest = xmlDoc.CreateElement("Structure");
            Invoke_Attr = xmlDoc.CreateAttribute("Qty");
            Invoke_Attr.Value = "0002";
            GetRequest.SetAttributeNode(Invoke_Attr);
            // GetRequestNode3 holds the Structure as parent, so both following values become its
            // members. Qty "0002" matches those two children.
            XmlNode GetRequestNode3 = GetRequestNode2.AppendChild(GetRequest);

            // <LongUnsigned Value=" " />  
            GetRequest = xmlDoc.CreateElement("LongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // startSid is a uint, and X4 pads but does not cut. 5 gives "0005", while 70000 gives
            // "11170", which is five digits. A four-digit field only holds values up to 0xFFFF.
            Invoke_Attr.Value = startSid.ToString("X4");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode3.AppendChild(GetRequest);

            //<Unsigned Value=" " />
            GetRequest = xmlDoc.CreateElement("Unsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // Likewise, elementCount 10 gives "0A" but 300 gives "12C". X2 yields two digits only
            // for values up to 0xFF.
            Invoke_Attr.Value = elementCount.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GetRequestNode3.AppendChild(GetRequest);

            return xmlDoc.InnerXml;
        }

        #region 获取设备4510数据
        /// <summary>
        /// BuildGetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="select"></param>
        /// <param name="objInst">f.e.obj_Switch => {15 0000F00880FF 02} 为空</param>
        /// <returns></returns>
        internal static string BuildGetDcuManufacture(byte iIAP, byte select, ObjectInstance objInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GR2 = GR.AppendChild(GetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="00006201xxxx"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            GR2 = GR.AppendChild(GetRequest);

            //<AccessSelector Value="select"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // Here the selector comes from the caller. Any byte gives exactly two digits, e.g. 1
            // gives "01" and 3 gives "03".
            Invoke_Attr.Value = select.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            GR2 = GR2.AppendChild(GetRequest);

            //<OctetString Value="discover_element"/>
            GetRequest = xmlDoc.CreateElement("OctetString");           //数据名字
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // The parameter text is a literal, converted through StringToOctetString like the
            // caller-supplied names in the other overloads. Asking for a different item means
            // changing this literal.
            Invoke_Attr.Value = UsefulFunction.StringToOctetString("discover_element");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildGetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="objInst"></param>
        /// <returns></returns>
        internal static string BuildGetDcuManufacture(byte iIAP, ObjectInstance objInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GR2 = GR.AppendChild(GetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="00006201xxxx"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            // Returning straight after the descriptor is what sets this overload apart:
            // GetRequestNormal holds just two children.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildGetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">需获取的参数 f.e."reset_time"</param>
        /// <param name="objInst"> f.e.objResetTime =>{ 0007 0000F00880FF 02} </param>
        /// <returns></returns>
        internal static string BuildGetDcuManufacture(byte iIAP, string dataName, ObjectInstance objInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GR2 = GR.AppendChild(GetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="00006201xxxx"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            GR2 = GR.AppendChild(GetRequest);

            //<AccessSelector Value="01"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = "01";
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            GR2 = GR2.AppendChild(GetRequest);

            //<OctetString Value="dataName"/>
            GetRequest = xmlDoc.CreateElement("OctetString");           //数据名字
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // dataName goes through StringToOctetString rather than being stored raw, so callers
            // pass plain text names.
            Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildGetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">需获取的参数 f.e."frequency"</param>
        /// <param name="entryName1">需获取的参数名 f.e."phase_a"</param>
        /// <param name="entryName2">需获取的参数名 f.e."0"</param>
        /// <param name="objInst">f.e. objVolt => {0007 0100200007FF 02}</param>
        /// <returns></returns>
        internal static string BuildGetDcuManufacture(byte iIAP, string dataName, string entryName1, ushort entryName2, ObjectInstance objInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GR2 = GR.AppendChild(GetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="00006201xxxx"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            GR2 = GR.AppendChild(GetRequest);

            //<AccessSelector Value="03"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = "03";
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            GR2 = GR2.AppendChild(GetRequest);

            //<Structure Qty="0002">
            GetRequest = xmlDoc.CreateElement("Structure");
            Invoke_Attr = xmlDoc.CreateAttribute("Qty");
            Invoke_Attr.Value = "0002";
            GetRequest.SetAttributeNode(Invoke_Attr);
            // GR3 keeps the outer Structure, so both the name and the inner Structure attach to
            // it. Its Qty "0002" counts exactly these two.
            XmlNode GR3 = GR2.AppendChild(GetRequest);

            //<OctetString Value="084E616D654F6644617461" />            //数据名字 f.e."frequency"
            GetRequest = xmlDoc.CreateElement("OctetString");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // dataName and entryName1 below are both converted by StringToOctetString. Only
            // entryName2 is written as a number.
            Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR3.AppendChild(GetRequest);

            //<Structure Qty="0002"> 2参数
            GetRequest = xmlDoc.CreateElement("Structure");
            Invoke_Attr = xmlDoc.CreateAttribute("Qty");
            Invoke_Attr.Value = "0002";
            GetRequest.SetAttributeNode(Invoke_Attr);
            // GR4 is the inner Structure, appended inside GR3, which gives a structure within a
            // structure. Its two members follow.
            XmlNode GR4 = GR3.AppendChild(GetRequest);

            //<OctetString Value="0A456E747279466972737431" />  数据自己的名字 f.e."phase_a"
            GetRequest = xmlDoc.CreateElement("OctetString");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = UsefulFunction.StringToOctetString(entryName1);
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR4.AppendChild(GetRequest);

            //<LongUnsigned Value="0001" /> 数据自己写入的值
            GetRequest = xmlDoc.CreateElement("LongUnsigned");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            // entryName2 is a ushort, so X4 always gives exactly four digits, e.g. 0 gives "0000"
            // and 255 gives "00FF".
            Invoke_Attr.Value = entryName2.ToString("X4");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR4.AppendChild(GetRequest);

            // Returns once the inner structure has both members. Nothing is appended after GR4.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildGetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">数据名字</param>
        /// <param name="entryName">数据自己的名字</param>
        /// <param name="entryDataType">数据类型。需确认自己的数据类型</param>
        /// <param name="objInst">objInst.CLSID=0007,objInst.OBISCode=0100010007FF,objInst.AttrID=02</param>
        /// <returns></returns>
        internal static string BuildGetDcuManufacture(byte iIAP, string dataName, object entryName, RegisterType entryDataType, ObjectInstance objInst)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // <GetRequest>
            XmlElement GetRequest = xmlDoc.CreateElement("GetRequest");
            XmlNode GR = xmlDoc.AppendChild(GetRequest);

            //<GetRequestNormal>
            GetRequest = xmlDoc.CreateElement("GetRequestNormal");
            GR = GR.AppendChild(GetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            GetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR.AppendChild(GetRequest);

            //<AttributeDescriptor>
            GetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode GR2 = GR.AppendChild(GetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0007"/>
            GetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<InstanceId Value="00006201xxxx"/> 
            GetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            GetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessSelection>
            GetRequest = xmlDoc.CreateElement("AccessSelection");
            GR2 = GR.AppendChild(GetRequest);

            //<AccessSelector Value="02"/> 
            GetRequest = xmlDoc.CreateElement("AccessSelector");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = "02";
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR2.AppendChild(GetRequest);

            //<AccessParameters>
            GetRequest = xmlDoc.CreateElement("AccessParameters");
            GR2 = GR2.AppendChild(GetRequest);

            //<Structure Qty="0002">
            GetRequest = xmlDoc.CreateElement("Structure");
            Invoke_Attr = xmlDoc.CreateAttribute("Qty");
            Invoke_Attr.Value = "0002";
            GetRequest.SetAttributeNode(Invoke_Attr);
            // Qty "0002" holds for every switch branch, because each branch appends exactly one
            // element to GR3.
            XmlNode GR3 = GR2.AppendChild(GetRequest);

            //<OctetString Value="08466C61674461617366" />            //数据名字 f.e."flagData1"
            GetRequest = xmlDoc.CreateElement("OctetString");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
            GetRequest.SetAttributeNode(Invoke_Attr);
            GR3.AppendChild(GetRequest);

            //根据类型写入数据
            switch (entryDataType)
            {
                // The cast (ushort)entryName unboxes, so entryName must be a boxed ushort. A boxed
                // int 5 throws InvalidCastException even though 5 fits, while a ushort 5 gives
                // "0005".
                case RegisterType.LongUnsigned:                                  //<LongUnsigned Value="0000" />          
                    GetRequest = xmlDoc.CreateElement("LongUnsigned");
                    Invoke_Attr = xmlDoc.CreateAttribute("Value");
                    Invoke_Attr.Value = Convert.ToUInt16((ushort)entryName).ToString("X4");
                    GetRequest.SetAttributeNode(Invoke_Attr);
                    GR3.AppendChild(GetRequest);
                    break;

                // The (uint) unbox needs a boxed uint exactly: 300u gives "0000012C", while a
                // boxed int or ushort throws InvalidCastException.
                case RegisterType.DoubleLongUnsigned:                            //<DoubleLongUnsigned Value="00000000" /> 
                    GetRequest = xmlDoc.CreateElement("DoubleLongUnsigned");
                    Invoke_Attr = xmlDoc.CreateAttribute("Value");
                    Invoke_Attr.Value = Convert.ToUInt32((uint)entryName).ToString("X8");
                    GetRequest.SetAttributeNode(Invoke_Attr);
                    GR3.AppendChild(GetRequest);
                    break;

                // Any other type writes entryName.ToString() as it is, without
                // StringToOctetString, so the caller supplies the final Value text. A null
                // entryName throws NullReferenceException here.
                default:                                            //<OctetString Value="0000"/>
                    GetRequest = xmlDoc.CreateElement("OctetString");
                    Invoke_Attr = xmlDoc.CreateAttribute("Value");
                    Invoke_Attr.Value = entryName.ToString();
                    GetRequest.SetAttributeNode(Invoke_Attr);
                    GR3.AppendChild(GetRequest);
                    break;
            }

            return xmlDoc.InnerXml;
        }
        #endregion

        #region 设置设备4510参数
        /// <summary>
        /// BuildSetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">如：f.e."HRFSK_mode_"  需设置的参数</param>
        /// <param name="objInst">f.e. objMulti4 => {0015 000074B080FF 02} </param>
        /// <param name="rt">RegisterType 实际类型对应数据：f.e. Enum => 01 ||UnKnown => 00 || Integer =>0F|| Unsigned => 11</param>
        /// <param name="dataValue">需设置的参数值 超长20 如：Enum选择 0 1 2 3 ；FSK中心频点 选0</param>
        /// <returns></returns>
        internal static string BuildSetDcuManufacture(byte iIAP, string dataName, ObjectInstance objInst, RegisterType rt, string dataValue)
        {
            XmlDocument xmlDoc = new XmlDocument();

            //<SetRequest>
            XmlElement SetRequest = xmlDoc.CreateElement("SetRequest");
            XmlNode SR1 = xmlDoc.AppendChild(SetRequest);

            //<SetRequestNormal>
            SetRequest = xmlDoc.CreateElement("SetRequestNormal");
            // SR1 to SR5 are separate cursors for each depth, so earlier levels stay reachable.
            // SR2 later receives both AttributeDescriptor and Value.
            XmlNode SR2 = SR1.AppendChild(SetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            SetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR2.AppendChild(SetRequest);

            //<AttributeDescriptor>
            SetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode SR3 = SR2.AppendChild(SetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0015"/>
            SetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<InstanceId Value="00007101xxxx"/> 
            SetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            SetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<Value>
            SetRequest = xmlDoc.CreateElement("Value");
            // Value is appended to SR2, which makes it a sibling of AttributeDescriptor inside
            // SetRequestNormal.
            XmlNode SR4 = SR2.AppendChild(SetRequest);

            // An empty dataName counts as null and takes the bare-value branch below.
            if (!string.IsNullOrEmpty(dataName))
            {
                //<Structure Qty="0002"> /*** 写1个参数的结构体 ***/
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                Invoke_Attr.Value = "0002";
                SetRequest.SetAttributeNode(Invoke_Attr);
                // Qty "0002" counts the name OctetString plus the single value element that either
                // rt branch adds.
                XmlNode SR5 = SR4.AppendChild(SetRequest);

                //<OctetString Value="10486F6C64696E674576656E5F74696D65" />  //需设置的名
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR5.AppendChild(SetRequest);
                //根据类型写入数据
                if (rt == RegisterType.Complex)                                               //数据类型为复杂类型
                {
                    // A separate document parses dataValue before anything from it enters xmlDoc.
                    // dataValue must hold exactly one root element, e.g. <Structure
                    // Qty="0001"><Unsigned Value="01" /></Structure>.
                    XmlDocument subxml = new XmlDocument();
                    // With XmlResolver set to null, LoadXml does not fetch external DTDs or
                    // entities that dataValue refers to.
                    subxml.XmlResolver = null;
                    // LoadXml throws XmlException when dataValue is not well-formed. The exception
                    // leaves the method, so no string is returned.
                    subxml.LoadXml(dataValue);                                              //存入数据需要是一个xml文件
                    // A node owned by subxml cannot be appended to xmlDoc directly. ImportNode
                    // with deep set to true copies the root and all its descendants into xmlDoc,
                    // and that copy is what gets appended.
                    SR5.AppendChild(xmlDoc.ImportNode(subxml.DocumentElement, true));       //将刚生成的dataValue的xml文件组装到父文件xmlDoc中
                }
                else
                {
                    // The element name is the enum member's name, e.g. RegisterType.Enum gives
                    // <Enum Value="..."/>. dataValue is stored verbatim, so it must already be in
                    // its final text form.
                    SetRequest = xmlDoc.CreateElement(rt.ToString());                       //根据需要设置的数据类型指定不同类型的节点值写入：RegistType.ToString
                    Invoke_Attr = xmlDoc.CreateAttribute("Value");
                    Invoke_Attr.Value = dataValue;
                    SetRequest.SetAttributeNode(Invoke_Attr);
                    SR5.AppendChild(SetRequest);
                }
            }
            else
            {
                //写id为0的参数，写入数据类型需是Complex。
                //未知RegistType informatin 及 特殊的结构体类型。这样才知道类型从而知道需写入数据类型是Complex类型还是OctetString类型
                if (rt == RegisterType.Complex)
                {
                    XmlDocument subxml = new XmlDocument();
                    subxml.XmlResolver = null;
                    subxml.LoadXml(dataValue);                                              //存入数据需要是一个xml文件
                    // Here the imported fragment becomes a direct child of Value, with no name
                    // wrapper.
                    SR4.AppendChild(xmlDoc.ImportNode(subxml.DocumentElement, true));       //将刚生成的dataValue的xml文件组装到父文件xmlDoc中
                }
                else
                {
                    // The element is named the same way as above, but it sits directly under
                    // Value.
                    SetRequest = xmlDoc.CreateElement(rt.ToString());                       //根据需要设置的数据类型指定不同类型的节点值写入：RegistType.ToString
                    Invoke_Attr = xmlDoc.CreateAttribute("Value");
                    Invoke_Attr.Value = dataValue;
                    SetRequest.SetAttributeNode(Invoke_Attr);
                    SR4.AppendChild(SetRequest);
                }
            }

            // Either branch leaves exactly one child under Value before the string is returned.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildSetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">需设置的参数名 f.e."meter_var_path"</param>
        /// <param name="objInst">f.e. objMetPath => {0015 00003E0000FF 02} </param>
        /// <param name="rt">RegisterType 实际类型对应数据：f.e. Enum => 01 ||UnKnown => 00 || Integer =>0F|| Unsigned => 11</param>
        /// <param name="g3">需设置的路由参数</param> 
        /// <returns></returns>
        internal static string BuildSetDcuManufacture(byte iIAP, string dataName, ObjectInstance objInst, RegisterType rt, G3Route g3)
        {
            XmlDocument xmlDoc = new XmlDocument();

            //<SetRequest>
            XmlElement SetRequest = xmlDoc.CreateElement("SetRequest");
            XmlNode SR1 = xmlDoc.AppendChild(SetRequest);

            //<SetRequestNormal>
            SetRequest = xmlDoc.CreateElement("SetRequestNormal");
            XmlNode SR2 = SR1.AppendChild(SetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            SetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR2.AppendChild(SetRequest);

            //<AttributeDescriptor>
            SetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode SR3 = SR2.AppendChild(SetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0015"/>
            SetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<InstanceId Value="00007101xxxx"/> 
            SetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            SetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<Value>
            SetRequest = xmlDoc.CreateElement("Value");
            XmlNode SR4 = SR2.AppendChild(SetRequest);

            //判断如果是回路设置，写入值为Strcuture;若是删除回路，写入为NULL类型
            if (rt == RegisterType.Complex)
            {
                //<Structure Qty="0002"> /*** 写1个参数的结构体 ***/
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                Invoke_Attr.Value = "0002";
                SetRequest.SetAttributeNode(Invoke_Attr);
                XmlNode SR5 = SR4.AppendChild(SetRequest);

                //<OctetString Value="0C4D657465725661725061746830" />  //需设置的参数名 如 meter_var_path
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR5.AppendChild(SetRequest);

                // qty starts at 2, for the fixed LongUnsigned and Unsigned members of the path
                // structure. It grows by one per path device name, so three names give 5 and Qty
                // "0005".
                int qty = 2;           //设置这个4030[]的结构体个数，有多少表数就不是2个

                // f.e.<Structure Qty="0002">   /*** 目标设备 structure ***/
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                // The target-device structure's Qty stays "0002": the device name and the path
                // structure.
                Invoke_Attr.Value = "0002";
                SetRequest.SetAttributeNode(Invoke_Attr);
                XmlNode SR6 = SR5.AppendChild(SetRequest);

                //<OctetString Value="..." />  //目标设备名
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // The target device name is written as supplied, without StringToOctetString,
                // while the path names below are converted. The caller provides this one in its
                // final form.
                Invoke_Attr.Value = g3.meter_device_name;
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR6.AppendChild(SetRequest);

                // f.e.<Structure Qty="0004">      /*** 余下路径 structure ***/
                if (g3.meter_path.meter_device_name != null)
                {
                    // A null meter_device_name leaves qty at 2 and also skips the loop below. This
                    // keeps the declared count in line with the appended children.
                    qty = qty + g3.meter_path.meter_device_name.Length;
                }
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                // The summed count is formatted here, e.g. 2 plus 14 names gives 16, written as
                // "0010".
                Invoke_Attr.Value = qty.ToString("X4");
                SetRequest.SetAttributeNode(Invoke_Attr);
                XmlNode SR7 = SR6.AppendChild(SetRequest);

                //f.e.<LongUnsigned Value="0004" />  /*** validtimeinmin 断电上限时间 ***/
                SetRequest = xmlDoc.CreateElement("LongUnsigned");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // validtimeinmin is formatted to at least four hex digits, e.g. 4 gives "0004".
                Invoke_Attr.Value = g3.meter_path.validtimeinmin.ToString("X4");
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR7.AppendChild(SetRequest);

                //f.e.<Unsigned Value="01" />        /*** lockmodu 1代表 5分钟无数据，退出；0代表 锁定在一个频率代表，直到断电 ***/
                SetRequest = xmlDoc.CreateElement("Unsigned");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // lockmodu is formatted to at least two hex digits, e.g. 1 gives "01".
                Invoke_Attr.Value = g3.meter_path.lockmodu.ToString("X2");
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR7.AppendChild(SetRequest);

                //<OctetString Value="0BB1ED570000E120AC0000" />     /*** 循环写入meter_device_name装置量 以OctetString 格式***/
                if (g3.meter_path.meter_device_name != null)
                {
                    // Names are appended in array order after validtimeinmin and lockmodu, so
                    // their position in the structure follows the array.
                    foreach (string devname in g3.meter_path.meter_device_name)
                    {
                        SetRequest = xmlDoc.CreateElement("OctetString");
                        Invoke_Attr = xmlDoc.CreateAttribute("Value");
                        // Each path name is converted through StringToOctetString, unlike the
                        // target device name above.
                        Invoke_Attr.Value = UsefulFunction.StringToOctetString(devname);
                        SetRequest.SetAttributeNode(Invoke_Attr);
                        SR7.AppendChild(SetRequest);
                    }
                }
            }
            else
            {
                //<NullData /> f.e.Unknown清除路径参数
                SetRequest = xmlDoc.CreateElement(rt.ToString());
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                Invoke_Attr.Value = "";
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR4.AppendChild(SetRequest);
            }

            // The Value element holds one child in either branch when the string is returned.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// BuildSetDcuManufacture
        /// </summary>
        /// <param name="iIAP"></param>
        /// <param name="dataName">需设置的参数名  描述属性的， 如：f.e.frequency/"FSW_colorContinue"</param>
        /// <param name="entryName1">需设置的参数名     如：f.e.phase_a/"Mode"</param>
        /// <param name="entryName2">需设置的参数值     如：f.e..0/"Manual"    </param>
        /// <param name="objInst">f.e. 0007 0100200007FF 02</param>
        /// <param name="rt">f.e.LongUnsined/Enum</param>
        /// <param name="dataValue">写入值</param>
        /// <returns></returns>
        internal static string BuildSetDcuManufacture(byte iIAP, string dataName, string entryName1, ushort entryName2, ObjectInstance objInst, RegisterType rt, string dataValue)
        {
            XmlDocument xmlDoc = new XmlDocument();

            //<SetRequest>
            XmlElement SetRequest = xmlDoc.CreateElement("SetRequest");
            XmlNode SR1 = xmlDoc.AppendChild(SetRequest);

            //<SetRequestNormal>
            SetRequest = xmlDoc.CreateElement("SetRequestNormal");
            XmlNode SR2 = SR1.AppendChild(SetRequest);

            //<InvokeIdAndPriority Value="iIAP" />
            SetRequest = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute Invoke_Attr = xmlDoc.CreateAttribute("Value");         //Value of iIAP
            Invoke_Attr.Value = iIAP.ToString("X2");
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR2.AppendChild(SetRequest);

            //<AttributeDescriptor>
            SetRequest = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode SR3 = SR2.AppendChild(SetRequest);

            String str = objInst.CLSID.ToString("X4");

            //<ClassId Value="0015"/>
            SetRequest = xmlDoc.CreateElement("ClassId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<InstanceId Value="00007101xxxx"/> 
            SetRequest = xmlDoc.CreateElement("InstanceId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = objInst.OBISCode;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            str = objInst.AttrID.ToString("X2");

            //<AttributeId Value="02"/>
            SetRequest = xmlDoc.CreateElement("AttributeId");
            Invoke_Attr = xmlDoc.CreateAttribute("Value");
            Invoke_Attr.Value = str;
            SetRequest.SetAttributeNode(Invoke_Attr);
            SR3.AppendChild(SetRequest);

            //<Value>
            SetRequest = xmlDoc.CreateElement("Value");
            XmlNode SR4 = SR2.AppendChild(SetRequest);

            //判断查看填的注册器是属于发送复杂结构体OctetString的 还是 发送(是固定的格式)一个特殊结构体类型普通值的
            if (rt == RegisterType.Complex)
            {
                //<Structure Qty="0002"> /*** 写1个参数的结构体 ***/
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                Invoke_Attr.Value = "0002";
                SetRequest.SetAttributeNode(Invoke_Attr);
                XmlNode SR5 = SR4.AppendChild(SetRequest);

                //<OctetString Value="08466C61674461617366" />  //需设置的参数名  描述属性的， 如：f.e.frequency/"FSW_colorContinue"
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                Invoke_Attr.Value = UsefulFunction.StringToOctetString(dataName);
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR5.AppendChild(SetRequest);

                // f.e.<Structure Qty="0003">   /*** 参数名 structure ***/
                SetRequest = xmlDoc.CreateElement("Structure");
                Invoke_Attr = xmlDoc.CreateAttribute("Qty");
                // Qty "0003" matches the three members appended below: entry name, entry number
                // and value.
                Invoke_Attr.Value = "0003";
                SetRequest.SetAttributeNode(Invoke_Attr);
                XmlNode SR6 = SR5.AppendChild(SetRequest);

                //<OctetString Value="0A456E747279466972737431" />  //需设置的参数名  如" phase_a"/"Mode"
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // entryName1 is converted like dataName above. The entry number and the value that
                // follow are not.
                Invoke_Attr.Value = UsefulFunction.StringToOctetString(entryName1);
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR6.AppendChild(SetRequest);

                //<LongUnsigned Value="0000" />    /*** 参数写入值 用16进制 如"Manual":0 ***/
                SetRequest = xmlDoc.CreateElement("LongUnsigned");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // entryName2 is a ushort, so this always gives four digits, e.g. 0 gives "0000"
                // and 10 gives "000A".
                Invoke_Attr.Value = entryName2.ToString("X4");
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR6.AppendChild(SetRequest);

                //<OctetString Value="383331333030303030" />     /*** dataValue写入值  f.e.(8313000000)其实是根据参数名phase_a写入的具体值***/
                SetRequest = xmlDoc.CreateElement("OctetString");
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                // dataValue is stored verbatim, not through StringToOctetString, unlike dataName
                // and entryName1. The caller passes it already as octet-string text.
                Invoke_Attr.Value = dataValue;
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR6.AppendChild(SetRequest);
            }
            else
            {
                //<Enum Value="0F" />///写入一个特殊结构体类型普通值 如Enum的“设置4510的0x15007402(frequency。上电选择)属性值为Enum”
                SetRequest = xmlDoc.CreateElement(rt.ToString());
                Invoke_Attr = xmlDoc.CreateAttribute("Value");
                Invoke_Attr.Value = dataValue;
                SetRequest.SetAttributeNode(Invoke_Attr);
                SR4.AppendChild(SetRequest);
            }
            // Both branches end with Value holding one child, so the returned request always
            // carries a value element.
            return xmlDoc.InnerXml;
        }
        #endregion
    }
    #endregion
}

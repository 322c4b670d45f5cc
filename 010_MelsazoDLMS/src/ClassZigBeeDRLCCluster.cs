/*
 * Drives a demand-response and load-control object over DLMS by exchanging XML request text.
 * GetRequest fetches attribute 2 or 3 into the two list fields, and SetRequest writes one of those
 * lists back. Each list write is built as a nested Array of Structure XML elements by an overload
 * of BuildXmlTextFromObjectType, chosen by argument type. The action methods send one event,
 * cancel one event, or clear cache entries. The event-specific actions read the caller-set
 * MethodID, while the "all" variants pass fixed numbers to a base helper. Each request uses the
 * current OBISCode, picks its tag from ConfirmService, and goes through
 * ProtocolManager.SendRecvXml.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// The two public list fields are both the target of GetRequest and the source of SetRequest
    /// for attributes 2 and 3.
    /// </summary>
    public class ClassZigBeeDRLCCluster : ClassBase
    {
        /// <summary>
        /// Sets classId, which goes into the CLSID of every request this instance builds.
        /// </summary>
        public ClassZigBeeDRLCCluster(ClassDLMS cDlms)
            : base(cDlms)
        {
            this.classId = 9200;
        }

        /// <summary>
        /// Does not assign classId.
        /// </summary>
        public ClassZigBeeDRLCCluster()
        {
        }

        /// <summary>
        /// Set by GetRequest for attribute 2 and sent by SetRequest for attribute 2. These fields
        /// stay null until read or assigned, and a null list makes the set path throw when it reads
        /// Count.
        /// </summary>
        public List<LoadControlEvent> LoadControlEventsSent;
        public List<LoadControlEventResponse> LoadControlEventResponses;

        /// <summary>
        /// Same get sequence as the other DLMS classes here. Only attributes 1 to 3 are stored, and
        /// any other attribute number still returns true when data is present.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            objInstanceList.Add(objInstance);

            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            string reqText = ParseXML.BuildGetRequestNormal(tag, objInstance);
            string outText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(reqText, ref outText))
                return false;

            Hashtable parseXmlToData = new Hashtable();
            Hashtable retResult = new Hashtable();
            if (ParseXML.ParseXmlToData(ref outText, objInstanceList, ref parseXmlToData))
                retResult = ClDLMS.ProtocolManager.GetBlockData(parseXmlToData, objInstanceList, false);
            else
                retResult = parseXmlToData;

            if (retResult == null)
                return false;

            string resStr;
            string dataError = "DataAccessError";
            // A missing "Data1" key sets resMessage to "No Data Response!". A present but null
            // value returns false without setting any message.
            if (retResult.ContainsKey("Data1"))
            {
                if (retResult["Data1"] == null)
                    return false;
                resStr = retResult["Data1"].ToString();
                if (string.Compare(dataError, 0, resStr, 0, dataError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resStr;
                    return false;
                }

                // The list casts succeed only if the parser produced exactly
                // List<LoadControlEvent> or List<LoadControlEventResponse>; any other object type
                // throws InvalidCastException.
                if (objInstance.AttrID == 1)
                    this.LogicalName = (string)retResult["Data1"];
                else if (objInstance.AttrID == 2)
                    this.LoadControlEventsSent = (List<LoadControlEvent>)retResult["Data1"];
                else if (objInstance.AttrID == 3)
                    this.LoadControlEventResponses = (List<LoadControlEventResponse>)retResult["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attribute 1 and every other attribute number return false without sending. The list
        /// passed to each setter is chosen by overload resolution, which selects which
        /// BuildXmlTextFromObjectType builds the XML.
        /// </summary>
        public override bool SetRequest()
        {
            if(this.AttributeID == 0x02)//attr_LoadControlEventsSent
                return this.SetLoadControlEvents(this.LoadControlEventsSent);
            if(this.AttributeID == 0x03)//attr_LoadControlEventResponses
                return this.SetLoadControlEventResponses(this.LoadControlEventResponses);
            return false;
        }

        /// <summary>
        /// Builds, sends and then checks the set response. A failed send returns false. An empty
        /// response string counts as success without being parsed, which is what happens when the
        /// exchange returns no text.
        /// </summary>
        private bool SetLoadControlEventResponses(List<LoadControlEventResponse> eventResponse)
        {
            string reqXmlStr = "";
            string resXmlStr = "";
            if (this.BuildXmlTextFromObjectType(eventResponse, ref reqXmlStr, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(reqXmlStr, ref resXmlStr))
                    return false;
            }
            else
                return false;
            // A non-empty reply is judged only by ParseSetResponse.
            if (resXmlStr.Length > 0)
                return ParseXML.ParseSetResponse(resXmlStr);
            return true;
        }

        /// <summary>
        /// Encodes each response entry as a two-field Structure: the event id, then an Array of
        /// eleven-field Structures, one per LoadControlResponse. The xmlType argument is not read,
        /// so the result is always a set request. The method returns true in every case that does
        /// not throw.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<LoadControlEventResponse> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlElement xmlele = xmldoc.CreateElement("Array");
            
            XmlAttribute xmlattr = xmldoc.CreateAttribute("Qty");
            // Qty is the element count in at least four hex digits, for example 3 entries give
            // "0003" and 12 give "000C". An empty list gives "0000" and an Array with no children.
            xmlattr.Value = data.Count.ToString("X4");
            xmlele.SetAttributeNode(xmlattr);
            foreach (LoadControlEventResponse lcer in data)
            {
                XmlElement subEle = null, SubSubEle;
                // "0002" matches the two children appended below: the DoubleLongUnsigned event id
                // and the nested Array.
                subEle = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                xmlattr.Value = "0002";
                subEle.SetAttributeNode(xmlattr);

                SubSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // The hex width follows the DLMS type size: 8 digits for the four-byte
                // DoubleLongUnsigned, 4 for LongUnsigned and Long, and 2 for Unsigned and Integer.
                // For example, event id 300 becomes "0000012C".
                xmlattr.Value = lcer.EventId.ToString("X8");
                SubSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(SubSubEle);
                
                SubSubEle = xmldoc.CreateElement("Array");
                xmlattr = xmldoc.CreateAttribute("Qty");
                xmlattr.Value = lcer.LoadControlResponses.Count.ToString("X4");
                SubSubEle.SetAttributeNode(xmlattr);
                // AppendChild returns the node it added. Keeping it lets later responses be
                // appended into this inner Array after SubSubEle is reused for other elements.
                XmlNode subSubArr = subEle.AppendChild(SubSubEle);

                foreach (LoadControlResponse loadControlResponse in lcer.LoadControlResponses)
                {
                    // "000B" is eleven, the number of fields appended below for each response,
                    // from EventStatus through Signature. Adding or removing a field means
                    // changing this count.
                    SubSubEle = xmldoc.CreateElement("Structure");
                    xmlattr = xmldoc.CreateAttribute("Qty");
                    xmlattr.Value = "000B";
                    SubSubEle.SetAttributeNode(xmlattr);
                    // subSubS keeps this Structure so the eleven fields land inside it and not in
                    // the Array.
                    XmlNode subSubS = subSubArr.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("Unsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.EventStatus.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.EventStatusTimeFromDevice.ToString("X8");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.EventStatusTimeFromEsp.ToString("X8");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("Unsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.CriticalityLevelApplied.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("LongUnsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.CoolingTempApplied.ToString("X4");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("LongUnsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.HeatingTempApplied.ToString("X4");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);
                    
                    SubSubEle = xmldoc.CreateElement("Integer");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.AvgLoadAdjPercApplied.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("Unsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.DutyCycleApplied.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("Unsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.EventControl.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    SubSubEle = xmldoc.CreateElement("Unsigned");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.SignatureType.ToString("X2");
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);

                    // Signature goes into the attribute as it is, without hex formatting, unlike
                    // the numeric fields.
                    SubSubEle = xmldoc.CreateElement("OctetString");
                    xmlattr = xmldoc.CreateAttribute("Value");
                    xmlattr.Value = loadControlResponse.Signature;
                    SubSubEle.SetAttributeNode(xmlattr);
                    subSubS.AppendChild(SubSubEle);
                }
                // The finished Structure is attached to the outer Array only after its inner Array
                // is complete.
                xmlele.AppendChild(subEle);
            }

            // A set request is addressed by AttributeID, so the caller must set AttributeID and
            // OBISCode before calling SetRequest.
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            // The XmlDocument and the root Array are passed together; the root element was created
            // by this document but is not appended to it here.
            outXmlText = ParseXML.BuildSetRequestNormal(tag, objInstance, xmldoc, xmlele);

            return true;
        }

        /// <summary>
        /// Works the same way as SetLoadControlEventResponses: a failed build or send returns
        /// false, and an empty reply counts as success.
        /// </summary>
        private bool SetLoadControlEvents(List<LoadControlEvent> events)
        {
            string reqXmlStr = "";
            string resXmlStr = "";
            if (this.BuildXmlTextFromObjectType(events, ref reqXmlStr, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(reqXmlStr, ref resXmlStr))
                    return false;
            }
            else
                return false;
            if (resXmlStr.Length > 0)
                return ParseXML.ParseSetResponse(resXmlStr);
            return true;
        }

        /// <summary>
        /// Encodes each event as a thirteen-field Structure inside one Array. Like the response
        /// overload, it does not read xmlType and always produces a set request.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<LoadControlEvent> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlElement xmlele = xmldoc.CreateElement("Array");

            XmlAttribute xmlattr = xmldoc.CreateAttribute("Qty");
            xmlattr.Value = data.Count.ToString("X4");
            xmlele.SetAttributeNode(xmlattr);
            foreach (LoadControlEvent lce in data)
            {
                XmlElement subEle, subSubEle;
                subEle = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // "000D" is thirteen, the number of fields appended below from EventId through
                // EventControl. The same count and field order are repeated in the single-event
                // overload.
                xmlattr.Value = "000D";
                subEle.SetAttributeNode(xmlattr);
                
                subSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.EventId.ToString("X8");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.DeviceClass.ToString("X4");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.EnrolmentGroup.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.StartTime.ToString("X8");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.DurationMinutes.ToString("X4");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.CriticalityLevel.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.CoolingTempOffset.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.HeatingTempOffset.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                // CoolingTempSet and HeatingTempSet are the only fields typed Long, while the
                // offsets before them are Unsigned.
                subSubEle = xmldoc.CreateElement("Long");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.CoolingTempSet.ToString("X4");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Long");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.HeatingTempSet.ToString("X4");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                // AvgLoadAdjPerc is the only Integer field in the event structure.
                subSubEle = xmldoc.CreateElement("Integer");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.AvgLoadAdjPerc.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.DutyCycle.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);

                subSubEle = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = lce.EventControl.ToString("X2");
                subSubEle.SetAttributeNode(xmlattr);
                subEle.AppendChild(subSubEle);
                
                xmlele.AppendChild(subEle);
            }

            // The tag is chosen after the payload is built; order does not matter here because it
            // depends only on ConfirmService.
            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;

            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.AttrID = this.AttributeID;
            outXmlText = ParseXML.BuildSetRequestNormal(tag, objInstance, xmldoc, xmlele);
            return true;
        }

        /// <summary>
        /// Sends a single event as an action addressed by MethodID, which the caller must set
        /// first. Unlike the set paths, the reply is parsed even when it is empty.
        /// </summary>
        public bool SendLoadControlEvent(LoadControlEvent loadControlEvent)
        {
            string reqXmlStr = "";
            string resXmlStr = "";
            if (this.BuildXmlTextFromObjectType(loadControlEvent, ref reqXmlStr, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(reqXmlStr, ref resXmlStr))
                    return false;
            }
            else
                return false;
            // Success depends on ParseActionResponseNoData accepting the reply.
            return ParseXML.ParseActionResponseNoData(resXmlStr);
        }

        /// <summary>
        /// Builds the same thirteen fields as one entry of the list overload, but as a top-level
        /// Structure. buildType chooses between a set request addressed by AttributeID and an
        /// action request addressed by MethodID.
        /// </summary>
        private bool BuildXmlTextFromObjectType(LoadControlEvent lce, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlElement xmlele = xmldoc.CreateElement("Structure");

            XmlAttribute xmlattr = xmldoc.CreateAttribute("Qty");
            // Must stay equal to the thirteen fields appended below.
            xmlattr.Value = "000D";
            xmlele.SetAttributeNode(xmlattr);

            XmlElement subSubEle;
            subSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.EventId.ToString("X8");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("LongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.DeviceClass.ToString("X4");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.EnrolmentGroup.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.StartTime.ToString("X8");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("LongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.DurationMinutes.ToString("X4");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.CriticalityLevel.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.CoolingTempOffset.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.HeatingTempOffset.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Long");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.CoolingTempSet.ToString("X4");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Long");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.HeatingTempSet.ToString("X4");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Integer");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.AvgLoadAdjPerc.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.DutyCycle.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            subSubEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = lce.EventControl.ToString("X2");
            subSubEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subSubEle);

            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;

            // Any buildType other than these two leaves xmlText as passed in and still returns
            // true. SendLoadControlEvent passes ActionRequestNormal.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.AttrID = this.AttributeID;
                xmlText = ParseXML.BuildSetRequestNormal(tag, objInstance, xmldoc, xmlele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                // An action request carries MethodID and no AttrID, so the attribute number plays
                // no part in this request.
                objInstance.MethodID = this.MethodID;
                xmlText = ParseXML.BuildActionRequestNormal(tag, objInstance, xmldoc, xmlele);
            }
            // True here means only that no exception was thrown during the build; it says nothing
            // about the values encoded.
            return true;
        }

        /// <summary>
        /// Sends a three-field Structure holding the event id, a one-byte cancel control and a
        /// four-byte effective time as an action addressed by the caller-set MethodID. It returns
        /// false if the send fails; otherwise it returns the result of parsing the action reply.
        /// </summary>
        public bool CancelLoadControlEvent(uint eventId, byte cancelControl, uint effectiveTime)
        {
            XmlDocument xmldoc = new XmlDocument();
            XmlElement xmlele = xmldoc.CreateElement("Structure");
            XmlElement subEle;

            XmlAttribute xmlattr = xmldoc.CreateAttribute("Qty");
            // "0003" matches the three fields appended below.
            xmlattr.Value = "0003";
            xmlele.SetAttributeNode(xmlattr);

            subEle = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = eventId.ToString("X8");
            subEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subEle);

            subEle = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = cancelControl.ToString("X2");
            subEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subEle);

            subEle = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = effectiveTime.ToString("X8");
            subEle.SetAttributeNode(xmlattr);
            xmlele.AppendChild(subEle);

            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            // The method number comes from the instance, so it must be set for this action before
            // the call.
            objInstance.MethodID = this.MethodID;
            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            string reqText = ParseXML.BuildActionRequestNormal(tag, objInstance, xmldoc, xmlele);

            string outText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(reqText, ref outText))
                return false;
            // The reply is parsed even when it is empty.
            return ParseXML.ParseActionResponseNoData(outText);
        }

        /// <summary>
        /// Passes the fixed value 3 to the base helper and does not use the instance's MethodID.
        /// </summary>
        public bool CancelAllLoadControlEvents()
        {
            return this.ActionDataWithInteger0(3);
        }

        /// <summary>
        /// Sends a bare DoubleLongUnsigned holding the event id, with no enclosing Structure, as an
        /// action addressed by MethodID. For example, id 42 is sent as "0000002A".
        /// </summary>
        public bool CleanCacheByEventId(uint eventId)
        {
            XmlDocument xmldoc = new XmlDocument();
            // The single value is the root element passed to the request builder.
            XmlElement xmlele = xmldoc.CreateElement("DoubleLongUnsigned");

            XmlAttribute xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = eventId.ToString("X8");
            xmlele.SetAttributeNode(xmlattr);

            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = this.classId;
            objInstance.OBISCode = this.OBISCode;
            objInstance.MethodID = this.MethodID;
            byte tag;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                tag = 0xC1;
            else
                tag = 0x81;
            string reqText = ParseXML.BuildActionRequestNormal(tag, objInstance, xmldoc, xmlele);

            string outText = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(reqText, ref outText))
                return false;
            return ParseXML.ParseActionResponseNoData(outText);
        }

        /// <summary>
        /// Passes the fixed value 5 to the base helper.
        /// </summary>
        public bool CleanEntireCache()
        {
            return this.ActionDataWithInteger0(5);
        }
    }
}

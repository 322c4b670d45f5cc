/*
 * Builds GetRequest, SetRequest and ActionRequest XML with XmlDocument, sends it through the given
 * DLMSOperator and judges the reply. Each request carries the class id as four hex digits, the
 * OBIS text as given, and the attribute or method index as two hex digits. The Set and Action
 * senders copy value content out of another XML string into their own request by plain string
 * search. They then pass the reply to getSetResponseResult or getActionResponseResult. Both
 * checkers walk down the reply until they reach a Result node, and they return true only when its
 * first attribute reads Success.
 */
using System;
using System.Xml;
using System.IO.Ports;
using BLL;

namespace SmartSet.Common
{
    public static class SendParseXmlClass
    {
        /// <summary>
        /// 发送Get Request，返回结果中含有Data节点则成功
        /// </summary>
		public static bool GetRequest(DLMSOperator dlmsOper,string obis, ushort classid, byte attrindex, ref string SendXML, ref string RecvXML)
        {
            // Cleared first, so the caller never sees an earlier reply if building or sending
            // throws.
            RecvXML = "";

            XmlDocument doc = new XmlDocument();

            //get-Request
            XmlElement root = doc.CreateElement("GetRequest");

            //normal
            XmlElement normal = doc.CreateElement("GetRequestNormal");
            root.AppendChild(normal);

            //invokeid
            XmlElement invokeid = doc.CreateElement("InvokeIdAndPriority");
            // The invoke id and priority is fixed at C1 here and in the Set builders.
            invokeid.SetAttribute("Value", "C1");
            normal.AppendChild(invokeid);

            //attribute descriptor
            XmlElement desc = doc.CreateElement("AttributeDescriptor");
            {
                //classid
                XmlElement classIdX = doc.CreateElement("ClassId");
                // The class id is written as four hex digits: 3 gives "0003" and 8 gives "0008".
                classIdX.SetAttribute("Value", classid.ToString("X4"));
                desc.AppendChild(classIdX);

                XmlElement obisX = doc.CreateElement("InstanceId");
                // The OBIS text goes in exactly as passed, with no conversion here.
                obisX.SetAttribute("Value", obis);
                desc.AppendChild(obisX);

                XmlElement attrX = doc.CreateElement("AttributeId");
                // AttributeId is written as two hex digits: 2 gives "02" and 12 gives "0C".
                attrX.SetAttribute("Value", attrindex.ToString("X2"));
                desc.AppendChild(attrX);
            }
            normal.AppendChild(desc);

            // SendXML is filled before the send call, so it holds the request even if sending
            // throws.
            SendXML = root.OuterXml;
            RecvXML = dlmsOper.DirectlySendAndRecvXml(root.OuterXml);

            // Success is a plain text match on "<Data>". A reply that carries its data any other
            // way, such as an empty <Data />, counts as failure.
            if (RecvXML.Contains("<Data>"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据返回X结果结果，来判断是否设置成功
        /// </summary>
        /// <param name="strSetResponse"></param>
        /// <returns></returns>
        public static bool getSetResponseResult(string strSetResponse)
        {
            bool bResult = true;

            // A null or empty reply is a failure without any parsing.
            if (string.IsNullOrEmpty(strSetResponse))
            {
                bResult = false;
                return bResult;
            }
            else
            {
                try
                {
                    XmlDocument xDoc = new XmlDocument();
                    // Any parse error, missing node or missing attribute below ends in the catch
                    // and gives false.
                    xDoc.LoadXml(strSetResponse);

                    XmlNodeList childNodeList = xDoc.DocumentElement.ChildNodes;
                    XmlNode currentNode = null;

                    // Walks down one level per pass. In the current child list, the first node
                    // named SetResponse, SetResponseNormal or Result, or whose name contains
                    // setresponsefor in any case, is taken, and its children become the next list.
                    // The root element's own name is never tested. Trace for
                    // <SetResponse><SetResponseNormal><InvokeIdAndPriority/><Result
                    // Value="Success"/></SetResponseNormal></SetResponse>: pass one takes
                    // SetResponseNormal, and pass two skips InvokeIdAndPriority and stops at
                    // Result.
                    while (true)
                    {
                        bool matched = false;
                        foreach (XmlNode item in childNodeList)
                        {
                            currentNode = item;
                            if (item.Name.Equals("SetResponse") ||
                                item.Name.Equals("SetResponseNormal") ||
                                item.Name.ToLower().Contains("setresponsefor") ||
                                item.Name.Equals("Result"))
                            {
                                childNodeList = item.ChildNodes;
                                matched = true;
                                break;
                            }
                        }

                        // With an empty child list, currentNode keeps its value from the previous
                        // pass. On the first pass it stays null, and the null access lands in the
                        // catch and gives false.
                        if (currentNode.Name.Equals("Result"))
                        {
                            break;
                        }

                        if (!matched)
                        {
                            return false;
                        }
                    }

                    // Only the first attribute of Result is read. Any value other than Success,
                    // compared without case, is thrown and then caught below, giving false.
                    if (currentNode.Attributes[0].Value.Equals("Success", StringComparison.OrdinalIgnoreCase))
                    {
                        bResult = true;
                    }
                    else
                    {
                        throw new Exception(currentNode.Attributes[0].Value);
                    }
                }
                catch (Exception)
                {
                    bResult = false;
                }
            }

            return bResult;
        }

		/// <summary>
		/// 规约Set Request XML数据
		/// 【步骤】
		///     1-使用 ClassId,obis,attrid 构造 Set Request XML
		///     2-提取 Get Response XML 中 Data 字段内容
		///     3-把 Data 内容插入到 Set Request XML 的 Value 节点中并发送
		/// </summary>
		public static bool SetRequest_byGetResponseXml(DLMSOperator dlmsOper,
													string obis,
													ushort classid,
													byte attrindex,
                                                    string strGetResponseXml,
													ref string SendXml,
													ref string RecvXml)
		{
			try
			{
				RecvXml = "";
				System.Xml.XmlDocument Set_Request_XML_DOC = new System.Xml.XmlDocument();
				System.Xml.XmlElement XmlElemrnt_SET_REQUEST = Set_Request_XML_DOC.CreateElement("SetRequest");
				System.Xml.XmlElement XmlElemrnt_SET_REQUEST_NORMAL = Set_Request_XML_DOC.CreateElement("SetRequestNormal");

				//【1】<SetRequest> 节点加入
				XmlElemrnt_SET_REQUEST.AppendChild(XmlElemrnt_SET_REQUEST_NORMAL);

				//【1 - 1】添加 invokeIdAndPriority 值
				System.Xml.XmlElement invokeIdAndPriority = Set_Request_XML_DOC.CreateElement("InvokeIdAndPriority");
				invokeIdAndPriority.SetAttribute("Value", "C1");
				XmlElemrnt_SET_REQUEST_NORMAL.AppendChild(invokeIdAndPriority);

				//【1 - 2】添加 AttributeDescriptor 值
				System.Xml.XmlElement desc = Set_Request_XML_DOC.CreateElement("AttributeDescriptor");
				{
					//<ClassId>节点
					System.Xml.XmlElement classIdX = Set_Request_XML_DOC.CreateElement("ClassId");
					classIdX.SetAttribute("Value", classid.ToString("X4"));
					desc.AppendChild(classIdX);

					//<InstanceId> 节点
					System.Xml.XmlElement obisX = Set_Request_XML_DOC.CreateElement("InstanceId");
					obisX.SetAttribute("Value", obis);
					desc.AppendChild(obisX);

					//<AttributeId>节点
					System.Xml.XmlElement attrX = Set_Request_XML_DOC.CreateElement("AttributeId");
					attrX.SetAttribute("Value", attrindex.ToString("X2"));
					desc.AppendChild(attrX);
				}
				XmlElemrnt_SET_REQUEST_NORMAL.AppendChild(desc);
				//【1 - 3】添加 <Value 值
				XmlNode value_XML_Node = Set_Request_XML_DOC.CreateElement("Value");
				// The Value element is left empty here and filled later by string splicing.
				XmlElemrnt_SET_REQUEST_NORMAL.AppendChild(value_XML_Node);

				//【2】取出 Get Response XML 中 <Data> 节点内的内容
				int indexOfDataBegin = strGetResponseXml.IndexOf("<Data>") + "<Data>".Length;
				int indexOfDataEnd = strGetResponseXml.IndexOf("</Data>");
				string getResponse_new__Outterless_XML = strGetResponseXml.Substring(indexOfDataBegin, indexOfDataEnd - indexOfDataBegin);

				//【3】新XML 的空 <Value /> 节点展开
				string setRequest_newXML = XmlElemrnt_SET_REQUEST.OuterXml;
				// OuterXml writes the empty element as <Value />, which has no separate open and
				// close tags to splice between, so it is expanded first. The placeholder space is
				// then dropped by the splice.
				if (setRequest_newXML.Contains("<Value />"))
				{
					setRequest_newXML = setRequest_newXML.Replace("<Value />", "<Value> </Value>");
				}

				//【4】把 Data 内容插入到 <Value></Value> 之间
				if (setRequest_newXML.Contains("<Value>"))
				{
					// Keeps everything up to and including <Value>, inserts the copied data, then
					// resumes at </Value>. The result is …<Value><UInt8 Value="05"
					// /></Value></SetRequestNormal></SetRequest>.
					SendXml = setRequest_newXML.Substring(0, setRequest_newXML.IndexOf("<Value>") + "<Value>".Length) + getResponse_new__Outterless_XML + setRequest_newXML.Substring(setRequest_newXML.IndexOf("</Value>"));
				}
				// The ref overload reports a transport failure through its return value. Only a
				// delivered reply is judged by getSetResponseResult.
				if (!dlmsOper.DirectlySendAndRecvXml(SendXml, ref RecvXml))
				{
					return false;
				}
				return getSetResponseResult(RecvXml);
			}
			catch (Exception ex)
			{
				// Every exception from building, splicing or sending reaches the caller instead of
				// a false result.
				throw ex;
			}
		}


        /// <summary>
        /// 复合功能专用，合成一个Set Request Xml
        /// </summary>
        public static bool SetRequest_bySetRequestXml(DLMSOperator dlmsOper,
                                                    string obis,
                                                    ushort classid,
                                                    byte attrindex,
                                                    string SetRequestXml,
                                                    ref string SendXml,
                                                    ref string RecvXml)
        {
            try
            {
                RecvXml = "";
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                //SETREQUEST 节点加入
                System.Xml.XmlElement setRequestNode = xmlDoc.CreateElement("SetRequest");

                //SETREQUESTNORMAL节点加入
                System.Xml.XmlElement setRequestNormalNode = xmlDoc.CreateElement("SetRequestNormal");
                setRequestNode.AppendChild(setRequestNormalNode);

                //InvokeIdAndPriority 节点加入
                System.Xml.XmlElement invokeIdAndPriorityNode = xmlDoc.CreateElement("InvokeIdAndPriority");
                invokeIdAndPriorityNode.SetAttribute("Value", "C1");
                setRequestNormalNode.AppendChild(invokeIdAndPriorityNode);
                //AttributeDescriptor 节点加入
                System.Xml.XmlElement attributeDescriptorNode = xmlDoc.CreateElement("AttributeDescriptor");
                //classid
                System.Xml.XmlElement classIdNode = xmlDoc.CreateElement("ClassId");
                classIdNode.SetAttribute("Value", classid.ToString("X4"));
                attributeDescriptorNode.AppendChild(classIdNode);

                //obis
                System.Xml.XmlElement obisNode = xmlDoc.CreateElement("InstanceId");
                obisNode.SetAttribute("Value", obis);
                attributeDescriptorNode.AppendChild(obisNode);

                //attrindex
                System.Xml.XmlElement attrNode = xmlDoc.CreateElement("AttributeId");
                attrNode.SetAttribute("Value", attrindex.ToString("X2"));
                attributeDescriptorNode.AppendChild(attrNode);

                setRequestNormalNode.AppendChild(attributeDescriptorNode);

                //Value 节点加入
                System.Xml.XmlElement valueNode = xmlDoc.CreateElement("Value");
                setRequestNormalNode.AppendChild(valueNode);
                // Only the inner text of the first <Value>…</Value> in SetRequestXml is reused, so
                // it must contain that literal tag pair. Its descriptor is ignored and replaced by
                // obis, classid and attrindex.
                int indexOfDataBegin = SetRequestXml.IndexOf("<Value>") + "<Value>".Length;
                int indexOfDataEnd = SetRequestXml.IndexOf("</Value>");
                string valueXMLDoc = SetRequestXml.Substring(indexOfDataBegin, indexOfDataEnd - indexOfDataBegin);

                string requestXml = setRequestNode.OuterXml;
                // The same expansion of <Value /> as in SetRequest_byGetResponseXml, so the splice
                // below finds both tags.
                if (requestXml.Contains("<Value />"))
                {
                    requestXml = requestXml.Replace("<Value />", "<Value> </Value>");
                }

                if (requestXml.Contains("<Value>"))
                {
                    int indexOfBegin = requestXml.IndexOf("<Value>") + "<Value>".Length;
                    SendXml = requestXml.Substring(0, indexOfBegin) + valueXMLDoc + requestXml.Substring(requestXml.IndexOf("</Value>"));
                }

                // False means the transport failed. Otherwise the reply goes through the same
                // Result walk as a normal Set.
                if (!dlmsOper.DirectlySendAndRecvXml(SendXml, ref RecvXml))
                {
                    return false;
                }

                return getSetResponseResult(RecvXml);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetXML_SetRequest_Attr1
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <param name="attrindex"></param>
        /// <returns></returns>
        public static string GetXML_SetRequest_Attr1(string obis,
                                                    ushort classid,
                                                    byte attrindex)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

                //SETREQUEST 节点加入
                System.Xml.XmlElement setRequestNode = xmlDoc.CreateElement("SetRequest");

                //SETREQUESTNORMAL节点加入
                System.Xml.XmlElement setRequestNormalNode = xmlDoc.CreateElement("SetRequestNormal");
                setRequestNode.AppendChild(setRequestNormalNode);

                //InvokeIdAndPriority 节点加入
                System.Xml.XmlElement invokeIdAndPriorityNode = xmlDoc.CreateElement("InvokeIdAndPriority");
                invokeIdAndPriorityNode.SetAttribute("Value", "C1");
                setRequestNormalNode.AppendChild(invokeIdAndPriorityNode);
                //AttributeDescriptor 节点加入
                System.Xml.XmlElement attributeDescriptorNode = xmlDoc.CreateElement("AttributeDescriptor");
                //classid
                System.Xml.XmlElement classIdNode = xmlDoc.CreateElement("ClassId");
                classIdNode.SetAttribute("Value", classid.ToString("X4"));
                attributeDescriptorNode.AppendChild(classIdNode);

                //obis
                System.Xml.XmlElement obisNode = xmlDoc.CreateElement("InstanceId");
                obisNode.SetAttribute("Value", obis);
                attributeDescriptorNode.AppendChild(obisNode);

                //attrindex
                System.Xml.XmlElement attrNode = xmlDoc.CreateElement("AttributeId");
                attrNode.SetAttribute("Value", attrindex.ToString("X2"));
                attributeDescriptorNode.AppendChild(attrNode);

                setRequestNormalNode.AppendChild(attributeDescriptorNode);
                //valueNode节点加入valueNode内容设置
                System.Xml.XmlElement valueNode = xmlDoc.CreateElement("Value");
                // The value is an OctetString whose Value attribute is the same obis text that
                // fills InstanceId.
                System.Xml.XmlElement valueNode1 = xmlDoc.CreateElement("OctetString");
                valueNode1.SetAttribute("Value", obis);
                valueNode.AppendChild(valueNode1);
                setRequestNormalNode.AppendChild(valueNode);
                // Only the text is returned and nothing is sent. Its <Value> content has the
                // literal tag pair that SetRequest_bySetRequestXml searches for.
                return setRequestNode.OuterXml;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// 执行Action request
		/// 【1】构造Action命令XML；
		/// 【2】插入RequestXml中MethodInvocationParameters节点内的内容；
		/// 【3】执行XML命令并判断返回结果。
		/// </summary>
		public static bool ActionRequest_byXml(DLMSOperator dlmsOper,
													 string obis,
													 ushort classid,
													 byte attrindex,
													 string RequestXml,
													 ref string SendXml,
													 ref string RecvXml)
		{
			try
			{
				RecvXml = "";
				System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();

				//ActionRequest
				System.Xml.XmlElement root = xmlDoc.CreateElement("ActionRequest");

				//ActionRequestNormal
				System.Xml.XmlElement normal = xmlDoc.CreateElement("ActionRequestNormal");
				root.AppendChild(normal);

				//invokeid节点对应InvokeIdAndPriority
				System.Xml.XmlElement invokeid = xmlDoc.CreateElement("InvokeIdAndPriority");
				// Unlike the Get and Set builders, the invoke id comes from
				// Global.InvokeIdAndPriority rather than a fixed C1.
				invokeid.SetAttribute("Value", Global.InvokeIdAndPriority);
				normal.AppendChild(invokeid);

				//attribute descriptor对应MethodDescriptor
				System.Xml.XmlElement desc = xmlDoc.CreateElement("MethodDescriptor");
				{
					//ClassId节点
					System.Xml.XmlElement classIdX = xmlDoc.CreateElement("ClassId");
					classIdX.SetAttribute("Value", classid.ToString("X4"));
					desc.AppendChild(classIdX);

					//InstanceId节点
					System.Xml.XmlElement obisX = xmlDoc.CreateElement("InstanceId");
					obisX.SetAttribute("Value", obis);
					desc.AppendChild(obisX);

					//attrindex用来对应MethodId节点
					System.Xml.XmlElement attrX = xmlDoc.CreateElement("MethodId");
					// attrindex is used as the method id, in the same hex format.
					attrX.SetAttribute("Value", attrindex.ToString("X2"));
					desc.AppendChild(attrX);
				}
				normal.AppendChild(desc);

				//Value 节点加入
				System.Xml.XmlElement valueNode = xmlDoc.CreateElement("MethodInvocationParameters");
				// Left empty here and filled by the splice below.
				normal.AppendChild(valueNode);

				//【3】RequestXml -> 取出MethodInvocationParameters节点内的内容
				int indexOfDataBegin = RequestXml.IndexOf("<MethodInvocationParameters>") + "<MethodInvocationParameters>".Length;
				int indexOfDataEnd = RequestXml.IndexOf("</MethodInvocationParameters>");
				string valueXMLDoc = RequestXml.Substring(indexOfDataBegin, indexOfDataEnd - indexOfDataBegin);

				string rootXml = root.OuterXml;
				if (rootXml.Contains("<MethodInvocationParameters />"))
				{
					// Expanded so both tags exist for the splice, as with <Value /> in the Set
					// requests.
					rootXml = rootXml.Replace("<MethodInvocationParameters />", "<MethodInvocationParameters> </MethodInvocationParameters>");
				}

				if (rootXml.Contains("<MethodInvocationParameters>"))
				{
					//中间插入以后的XML内容
					int indexOfBegin = rootXml.IndexOf("<MethodInvocationParameters>") + "<MethodInvocationParameters>".Length;
					SendXml = rootXml.Substring(0, indexOfBegin) + valueXMLDoc + rootXml.Substring(rootXml.IndexOf("</MethodInvocationParameters>"));
				}

				// False means the transport failed. A delivered reply is judged by
				// getActionResponseResult.
				if (false == dlmsOper.DirectlySendAndRecvXml(SendXml, ref RecvXml))
				{
					return false;
				}

				return getActionResponseResult(RecvXml);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Same walk and Success test as getSetResponseResult, but it matches ActionResponse,
		/// ActionResponseNormal, Result, and any name containing actionresponsefor or
		/// actionresponsewith in any case. A null, empty or unparsable reply, a missing Result, or
		/// a Result whose first attribute is not Success all give false.
		/// </summary>
		public static bool getActionResponseResult(string strResponse)
		{
			bool bResult = true;

			if (string.IsNullOrEmpty(strResponse))
			{
				bResult = false;
				return bResult;
			}
			else
			{
				try
				{
					XmlDocument xDoc = new XmlDocument();
					xDoc.LoadXml(strResponse);

					XmlNodeList childNodeList = xDoc.DocumentElement.ChildNodes;
					XmlNode currentNode = null;

					// For <ActionResponse><ActionResponseNormal><InvokeIdAndPriority/><Result
					// Value="Success"/></ActionResponseNormal></ActionResponse>, the walk takes
					// ActionResponseNormal, then Result, and returns true.
					while (true)
					{
						bool matched = false;
						foreach (XmlNode item in childNodeList)
						{
							currentNode = item;
							if (item.Name.Equals("ActionResponse") ||
								item.Name.Equals("ActionResponseNormal") ||
                                item.Name.ToLower().Contains("actionresponsefor") || 
                                item.Name.ToLower().Contains("actionresponsewith") ||
								item.Name.Equals("Result"))
							{
								childNodeList = item.ChildNodes;
								matched = true;
								break;
							}
						}

						if (currentNode.Name.Equals("Result"))
						{
							break;
						}

						if (!matched)
						{
							return false;
						}
					}

					if (currentNode.Attributes[0].Value.Equals("Success", StringComparison.OrdinalIgnoreCase))
					{
						bResult = true;
					}
					else
					{
						// The thrown value is caught just below and becomes false, so callers
						// never receive it.
						throw new Exception(currentNode.Attributes[0].Value);
					}
				}
				catch (Exception)
				{
					bResult = false;
				}
			}

			return bResult;
		}
    }
}

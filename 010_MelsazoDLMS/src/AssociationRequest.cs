/*
 * Builds the XML text of an association request from the AARQParameters held in _aarqParams,
 * writing into the XmlDocument inherited from XmlProcessor. CreateXml clears that document and
 * rebuilds it from the top. It first adds header elements under the AssociationRequest root,
 * chosen by the security mechanism and flags, then an InitiateRequest child holding the key,
 * version, conformance bits and PDU size. It keeps the InitiateRequest node in
 * initiateRequestNode, which GetUserInfoText and UpdateUserInfoToCipher use afterwards. Callers
 * must therefore set AarqParams and call CreateXml before reading or replacing that part; before
 * that, both methods return an empty string.
 */
namespace Melsazo.DLMS
{
    using System.Xml;

    internal class AssociationRequest : XmlProcessor
    {
        public AARQParameters AarqParams
        {
            get { return _aarqParams; }
            set { _aarqParams = value; }
        }

        /// <summary>
        /// Rebuilds the whole document from _aarqParams and returns it as one XML string. The flag
        /// only adds a CallingAPTitle element: under LOW_SECURITY alongside the mechanism fields,
        /// and under NO_SECURITY on its own. ApplicationContextName must be non-null whenever the
        /// mechanism is not NO_SECURITY, because it is upper-cased there.
        /// </summary>
        public override string CreateXml(bool bLLSwithCallingAPTitle = false)
        {
            // Clearing first lets CreateXml be called repeatedly; XmlDocument accepts only one
            // document element, so appending a second AssociationRequest root without this would
            // throw.
            this._xmlDoc.RemoveAll();
            XmlElement xmlElement = this._xmlDoc.CreateElement("AssociationRequest");
            // xmlNode is the root; header elements are appended to it in the order written below,
            // so reordering these blocks changes the output order.
            XmlNode xmlNode = this._xmlDoc.AppendChild(xmlElement);

            xmlElement = this._xmlDoc.CreateElement("ApplicationContextName");
            XmlAttribute attr = this._xmlDoc.CreateAttribute("Value");
            attr.Value = _aarqParams.ApplicationContextName;
            xmlElement.SetAttributeNode(attr);
            xmlNode.AppendChild(xmlElement);

            // Written only when the flag is true, always with the fixed value 1; a false flag
            // omits the element rather than writing 0.
            if (_aarqParams.SenderACSERequirements)
            {
                xmlElement = this._xmlDoc.CreateElement("SenderACSERequirements");
                attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = "1";
                xmlElement.SetAttributeNode(attr);
                xmlNode.AppendChild(xmlElement);
            }
            // Depends on UserIdCheck alone, not on the mechanism; X2 gives upper-case hex of at
            // least two digits, so an id of 10 becomes 0A.
            if (_aarqParams.UserIdCheck)
            {
                xmlElement = this._xmlDoc.CreateElement("CallingAEInvocationId");
                attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = _aarqParams.CallingAeInvocationId.ToString("X2");
                xmlElement.SetAttributeNode(attr);
                xmlNode.AppendChild(xmlElement);
            }
            // The qualifier is added only for the SHA256 and ECDSA mechanisms, and even then it is
            // skipped when null or empty.
            if(_aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_SHA256 || _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_ECDSA)
            {
                if (!string.IsNullOrEmpty(_aarqParams.CallingAeQualifier))
                {
                    xmlElement = this._xmlDoc.CreateElement("CallingAEQualifier");
                    attr = this._xmlDoc.CreateAttribute("Value");
                    attr.Value = _aarqParams.CallingAeQualifier;
                    xmlElement.SetAttributeNode(attr);
                    xmlNode.AppendChild(xmlElement);
                }

            }
            if (_aarqParams.MechanismName4Internal != MechanismType.NO_SECURITY)
            {//PASSWORD,
                // CallingAPTitle is written if the context name is LNC in any letter case, if
                // LOW_SECURITY is paired with the flag, or for GMAC, SHA256 and ECDSA. For
                // example, LOW_SECURITY with the flag false and a context name other than LNC gets
                // no CallingAPTitle, but still gets MechanismName and CallingAuthenticationValue.
                if (_aarqParams.ApplicationContextName.ToUpper() == "LNC" ||
                    (_aarqParams.MechanismName4Internal == MechanismType.LOW_SECURITY && bLLSwithCallingAPTitle) ||
                    _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_GMAC ||
                    _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_SHA256 ||
                    _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_ECDSA)
                {//CallingAPTitle只对LOW_SECURITY有效,HIGH_SECURITY_GMAC没有意义，但为了兼容之前的版本
                    //弃用暂，因为GMAC中CallingAPTitle值要设定为00 00 00 00,保留，因为SHA-256暂时保留这一项
                    xmlElement = this._xmlDoc.CreateElement("CallingAPTitle");
                    attr = this._xmlDoc.CreateAttribute("Value");
                    attr.Value = _aarqParams.CallingApTitle;
                    xmlElement.SetAttributeNode(attr);
                    xmlNode.AppendChild(xmlElement);
                }

                xmlElement = this._xmlDoc.CreateElement("MechanismName");
                attr = this._xmlDoc.CreateAttribute("Value");
                // The enum member name is written, e.g. LOW_SECURITY, not a numeric code.
                attr.Value = _aarqParams.MechanismName4Internal.ToString();
                xmlElement.SetAttributeNode(attr);
                xmlNode.AppendChild(xmlElement);

                xmlElement = this._xmlDoc.CreateElement("CallingAuthenticationValue");
                attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = _aarqParams.CallingAuthenticationValue;
                xmlElement.SetAttributeNode(attr);
                xmlNode.AppendChild(xmlElement);
            }
            else
            {
                // Under NO_SECURITY the flag alone decides CallingAPTitle; no MechanismName or
                // CallingAuthenticationValue is written.
                if (bLLSwithCallingAPTitle)
                {
                    xmlElement = this._xmlDoc.CreateElement("CallingAPTitle");
                    attr = this._xmlDoc.CreateAttribute("Value");
                    attr.Value = _aarqParams.CallingApTitle;
                    xmlElement.SetAttributeNode(attr);
                    xmlNode.AppendChild(xmlElement);
                }
            }

            // The new InitiateRequest element is the last child of the root, and the field keeps
            // pointing at it for GetUserInfoText and UpdateUserInfoToCipher.
            initiateRequestNode = null; //记录以后方便更新用户信息为加密状态
            xmlElement = this._xmlDoc.CreateElement("InitiateRequest");
            initiateRequestNode = xmlNode.AppendChild(xmlElement);

            // Both conditions are needed: the dedicated key is omitted when usage is off, and also
            // when usage is on but the key is null or empty.
            if (_aarqParams.UsageDedicatedKey && !string.IsNullOrEmpty(_aarqParams.DedicatedKey))
            {
                xmlElement = this._xmlDoc.CreateElement("DedicatedKey");
                attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = _aarqParams.DedicatedKey;
                xmlElement.SetAttributeNode(attr);
                initiateRequestNode.AppendChild(xmlElement);
            }

            if (_aarqParams.ResponseAllowed)
            {
                xmlElement = this._xmlDoc.CreateElement("ResponseAllowed");
                attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = "01";
                xmlElement.SetAttributeNode(attr);
                initiateRequestNode.AppendChild(xmlElement);
            }

            xmlElement = this._xmlDoc.CreateElement("ProposedDlmsVersionNumber");
            attr = this._xmlDoc.CreateAttribute("Value");
            // The proposed version is always 06, whatever the parameters hold.
            attr.Value = "06";
            xmlElement.SetAttributeNode(attr);
            initiateRequestNode.AppendChild(xmlElement);

            xmlElement = this._xmlDoc.CreateElement("ProposedConformance");
            // xn is the ProposedConformance container. Each true flag in DlmsConformance adds one
            // ConformanceBit child, in the order of the checks below; with every flag false the
            // container is still written, but empty.
            XmlNode xn = initiateRequestNode.AppendChild(xmlElement);

            #region 一致性数据块
            if (_aarqParams.DlmsConformance.GeneralProtection)
            {
                xn.AppendChild(ConformanceBitProcess("GeneralProtection"));
            }
            if (_aarqParams.DlmsConformance.GeneralBlockTransfer)
            {
                xn.AppendChild(ConformanceBitProcess("GeneralBlockTransfer"));
            }
            if (_aarqParams.DlmsConformance.DataNotification)
            {
                xn.AppendChild(ConformanceBitProcess("DataNotification"));
            }
            if (_aarqParams.DlmsConformance.Access)
            {
                xn.AppendChild(ConformanceBitProcess("Access"));
            }
            if (_aarqParams.DlmsConformance.Action)
            {
                xn.AppendChild(ConformanceBitProcess("Action"));
            }
            if (_aarqParams.DlmsConformance.Attribute0SupportedWithGet)
            {
                xn.AppendChild(ConformanceBitProcess("Attribute0SupportedWithGet"));
            }
            if (_aarqParams.DlmsConformance.Attribute0SupportedWithSet)
            {
                xn.AppendChild(ConformanceBitProcess("Attribute0SupportedWithSet"));
            }
            if (_aarqParams.DlmsConformance.BlockTransferWithAction)
            {
                xn.AppendChild(ConformanceBitProcess("BlockTransferWithAction"));
            }
            if (_aarqParams.DlmsConformance.BlockTransferWithGet)
            {
                xn.AppendChild(ConformanceBitProcess("BlockTransferWithGet"));
            }
            if (_aarqParams.DlmsConformance.BlockTransferWithSet)
            {
                xn.AppendChild(ConformanceBitProcess("BlockTransferWithSet"));
            }
            if (_aarqParams.DlmsConformance.EventNotification)
            {
                xn.AppendChild(ConformanceBitProcess("EventNotification"));
            }
            if (_aarqParams.DlmsConformance.Get)
            {
                xn.AppendChild(ConformanceBitProcess("Get"));
            }
            if (_aarqParams.DlmsConformance.InformationReport)
            {
                xn.AppendChild(ConformanceBitProcess("InformationReport"));
            }
            if (_aarqParams.DlmsConformance.MultipleReferences)
            {
                xn.AppendChild(ConformanceBitProcess("MultipleReferences"));
            }
            if (_aarqParams.DlmsConformance.ParameterizedAccess)
            {
                xn.AppendChild(ConformanceBitProcess("ParameterizedAccess"));
            }
            if (_aarqParams.DlmsConformance.PriorityMgmtSupported)
            {
                xn.AppendChild(ConformanceBitProcess("PriorityMgmtSupported"));
            }
            if (_aarqParams.DlmsConformance.Read)
            {
                xn.AppendChild(ConformanceBitProcess("Read"));
            }
            if (_aarqParams.DlmsConformance.SelectiveAccess)
            {
                xn.AppendChild(ConformanceBitProcess("SelectiveAccess"));
            }
            if (_aarqParams.DlmsConformance.Set)
            {
                xn.AppendChild(ConformanceBitProcess("Set"));
            }
            if (_aarqParams.DlmsConformance.UnconfirmedWrite)
            {
                xn.AppendChild(ConformanceBitProcess("UnconfirmedWrite"));
            }
            if (_aarqParams.DlmsConformance.Write)
            {
                xn.AppendChild(ConformanceBitProcess("Write"));
            }
            #endregion
            xmlElement = this._xmlDoc.CreateElement("ProposedMaxPduSize");
            attr = this._xmlDoc.CreateAttribute("Value");
            // X4 pads to at least four upper-case hex digits, so 1024 becomes 0400 and 65535
            // becomes FFFF; written last, after ProposedConformance, inside InitiateRequest.
            attr.Value = _aarqParams.ClientMaxReceivePDUSize.ToString("X4");
            xmlElement.SetAttributeNode(attr);
            initiateRequestNode.AppendChild(xmlElement);

            return this._xmlDoc.InnerXml;
        }

        /// <summary>
        /// 获得InitiateRequest部分文本用于加密
        /// </summary>
        /// <returns></returns>
        public string GetUserInfoText()
        {
            // OuterXml includes the InitiateRequest tag itself and all its children. After
            // UpdateUserInfoToCipher the field refers to the CipheredInitiateRequest element, so
            // this then returns that element instead.
            if (initiateRequestNode != null)
                return initiateRequestNode.OuterXml;
            else return "";
        }
        /// <summary>
        /// 用文本数据InitiateRequest的加密数据体替换AARQ中InitiateRequest
        /// </summary>
        /// <param name="cipherUserInfo"></param>
        public string UpdateUserInfoToCipher(string cipherUserInfo)
        {
            // Without a prior CreateXml this returns an empty string and leaves the document
            // untouched. The node is removed from the root element, where CreateXml appended it.
            if (initiateRequestNode != null)
            {
                XmlNode xmlNodeThis = this._xmlDoc.DocumentElement;
                xmlNodeThis.RemoveChild(initiateRequestNode); //这一步不能用XmlDocument，必须用XmlNode,否则所有操作错乱

                XmlElement xmlElement = this._xmlDoc.CreateElement("CipheredInitiateRequest");
                XmlAttribute attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = cipherUserInfo;
                xmlElement.SetAttributeNode(attr);
                // Because InitiateRequest was the root's last child, appending puts the ciphered
                // element in the same place. The field now points at the new element, so a second
                // call removes it and appends a fresh one.
                initiateRequestNode = xmlNodeThis.AppendChild(xmlElement);
                return this._xmlDoc.InnerXml;
            }
            else return "";
        }


        #region private method

        /// <summary>
        /// Returns a detached ConformanceBit element with a Name attribute, created in _xmlDoc; the
        /// caller must append it, e.g. to ProposedConformance.
        /// </summary>
        protected XmlElement ConformanceBitProcess(string name)
        {
            XmlElement xmlElement = this._xmlDoc.CreateElement("ConformanceBit");
            XmlAttribute attr = this._xmlDoc.CreateAttribute("Name");
            attr.Value = name;
            xmlElement.SetAttributeNode(attr);
            return xmlElement;
        }

        #endregion


        #region protected variable

        /// <summary>
        /// Has no default value; set it through AarqParams before CreateXml, which dereferences it
        /// from its first step on.
        /// </summary>
        protected AARQParameters _aarqParams;
        #endregion


        #region private variable
        private EncryptAlgorithm encryptObj = new EncryptAlgorithm();
        /// <summary>
        /// Null until CreateXml runs; afterwards it refers to a node inside the current _xmlDoc and
        /// is replaced by each CreateXml or UpdateUserInfoToCipher call.
        /// </summary>
        protected XmlNode initiateRequestNode;
        #endregion
    }
}

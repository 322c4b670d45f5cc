/*
 * Builds an alternative association request XML with the same document, root and InitiateRequest
 * handling as AssociationRequest, overriding only CreateXml. Compared with the base version, it
 * writes no CallingAEInvocationId, CallingAEQualifier or ResponseAllowed. It adds CallingAPTitle
 * only when a mechanism other than NO_SECURITY is set, and it decides DedicatedKey by the context
 * name instead of the dedicated-key flags. Because it still records initiateRequestNode, the
 * inherited GetUserInfoText and UpdateUserInfoToCipher work on its output in the same way.
 */
namespace Melsazo.DLMS
{
    using System.Xml;

    internal class AssociationRequestCGI : AssociationRequest
	{
		/// <summary>
		/// Rebuilds the document from _aarqParams and returns it as XML. ApplicationContextName
		/// must be non-null, since it is upper-cased for the DedicatedKey check even under
		/// NO_SECURITY.
		/// </summary>
		public override string CreateXml(bool bLLSwithCallingAPTitle=false)
		{
			// Clearing allows repeated calls; without it, a second document element would be
			// rejected by XmlDocument.
			this._xmlDoc.RemoveAll();
			XmlElement xmlElement = this._xmlDoc.CreateElement("AssociationRequest");
			XmlNode xmlNode = this._xmlDoc.AppendChild(xmlElement);

			xmlElement = this._xmlDoc.CreateElement("ApplicationContextName");
			XmlAttribute attr = this._xmlDoc.CreateAttribute("Value");
            attr.Value = _aarqParams.ApplicationContextName;
			xmlElement.SetAttributeNode(attr);
			xmlNode.AppendChild(xmlElement);

			if(_aarqParams.SenderACSERequirements)
			{
				xmlElement = this._xmlDoc.CreateElement("SenderACSERequirements");
				attr = this._xmlDoc.CreateAttribute("Value");
				attr.Value = "1";
				xmlElement.SetAttributeNode(attr);
				xmlNode.AppendChild(xmlElement);
			}

            // With NO_SECURITY none of the three authentication elements appear, and the flag has
            // no effect at all.
            if(_aarqParams.MechanismName4Internal != MechanismType.NO_SECURITY)
            {//PASSWORD,
				// Same CallingAPTitle rule as the base class: an LNC context in any letter case,
				// LOW_SECURITY with the flag, or GMAC, SHA256 or ECDSA.
				if(_aarqParams.ApplicationContextName.ToUpper() == "LNC" ||
                    (_aarqParams.MechanismName4Internal == MechanismType.LOW_SECURITY&&bLLSwithCallingAPTitle) ||
					_aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_GMAC ||
                    _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_SHA256 ||
                    _aarqParams.MechanismName4Internal == MechanismType.HIGH_SECURITY_ECDSA
					)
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
                attr.Value = _aarqParams.MechanismName4Internal.ToString();
				xmlElement.SetAttributeNode(attr);
				xmlNode.AppendChild(xmlElement);

				xmlElement = this._xmlDoc.CreateElement("CallingAuthenticationValue");
				attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = _aarqParams.CallingAuthenticationValue;
				xmlElement.SetAttributeNode(attr);
				xmlNode.AppendChild(xmlElement);
			}
			

			// initiateRequestNode must be set here, as the last child of the root, for the
			// inherited cipher replacement to work on this output.
			initiateRequestNode = null; //记录以后方便更新用户信息为加密状态
			xmlElement = this._xmlDoc.CreateElement("InitiateRequest");
			initiateRequestNode = xmlNode.AppendChild(xmlElement);

			// DedicatedKey is tied only to an LNC context name; UsageDedicatedKey is ignored and
			// the key is not checked for emptiness. For example, context lnc with an empty key
			// still gives the element, with an empty Value.
			if(_aarqParams.ApplicationContextName.ToUpper() == "LNC")
			{
				xmlElement = this._xmlDoc.CreateElement("DedicatedKey");
				attr = this._xmlDoc.CreateAttribute("Value");
                attr.Value = _aarqParams.DedicatedKey;
				xmlElement.SetAttributeNode(attr);
				initiateRequestNode.AppendChild(xmlElement);
			}

			xmlElement = this._xmlDoc.CreateElement("ProposedDlmsVersionNumber");
			attr = this._xmlDoc.CreateAttribute("Value");
			// The version is fixed at 06, and unlike the base class no ResponseAllowed element
			// precedes it.
			attr.Value = "06";
			xmlElement.SetAttributeNode(attr);
			initiateRequestNode.AppendChild(xmlElement);

			xmlElement = this._xmlDoc.CreateElement("ProposedConformance");
			// Conformance bits are added in the same order as in the base class, one
			// ConformanceBit child per true flag.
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
            // Padded to at least four upper-case hex digits, e.g. 512 becomes 0200.
            attr.Value = _aarqParams.ClientMaxReceivePDUSize.ToString("X4");
			xmlElement.SetAttributeNode(attr);
			initiateRequestNode.AppendChild(xmlElement);

			return this._xmlDoc.InnerXml;
		}
	}
}

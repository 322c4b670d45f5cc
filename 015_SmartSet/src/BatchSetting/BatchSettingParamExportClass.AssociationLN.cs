/*
 * Builds the tree nodes for AssociationLNClass and NormaStatusWordClass objects, saves them to XML
 * and loads them back, reads their values and exports them; it also reads the certificate status
 * held by a DataClass. For AssociationLNClass, each attribute gets a child node whose Tag is the
 * shared object and whose Text starts with the attribute name. The refresh and reset methods find
 * the attribute to act on by searching that text, so these names tie tree building, XML saving and
 * reading together. Saved XML has the layout Function → Item (check flags) → serialized object,
 * and loading reads that same layout back. Reads go through a DLMSOperator, and the read type
 * decides whether results go to node text, to export rows written through SaveExportResult, or to
 * both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common;
using Melsazo.DLMS;
using System.Xml;
using SmartSet.Forms;
using System.Xml.Serialization;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.BatchSetting
{
    /// <summary>
    ///  Read/Set Parameter Export
    /// </summary>
    public partial class BatchSettingParamExportClass
    {
        #region AssociationLNClass
        /// <summary>
        /// Adds one child node per AssociationLNClass attribute, checking Global.CheckRight against
        /// baseClass.lstRight with the index paired with that name (2 for object_list up to 9 for
        /// security_setup_reference). Each child's Tag is the same baseClass instance, so reading
        /// any one attribute later updates the one shared object. Children carry only the bare
        /// attribute name, which RefreshTreeNode_AssociationLNClass and
        /// InitRefreshTreeNode_AssociationLNClass later match on. The treeNodeType argument is not
        /// read here.
        /// </summary>
        public void CreateTreeNode_AssociationLNClass(TreeNode treenode, NodeClass nodeclass, Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet)
        {
            BaseClass baseClass = nodeclass.baseClass;

            treenode.Text = GetTreeNodeText(nodeclass);

            // This first TreeNode is added only if right 2 passes; each later block creates its
            // own node, so a skipped object_list leaves this instance unused.
            TreeNode subNode = new TreeNode();
            if (Global.CheckRight(baseClass.lstRight, 2))
            {
                subNode.Text = "object_list";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 3))
            {
                subNode = new TreeNode();
                subNode.Text = "associated_partners_id";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 4))
            {
                subNode = new TreeNode();
                subNode.Text = "application_context_name";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 5))
            {
                subNode = new TreeNode();
                subNode.Text = "xDLMS_context_info";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 6))
            {
                subNode = new TreeNode();
                subNode.Text = "authentication_mechanism_name";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 7))
            {
                subNode = new TreeNode();
                subNode.Text = "secret";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }

            if (Global.CheckRight(baseClass.lstRight, 8))
            {
                subNode = new TreeNode();
                subNode.Text = "association_status";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }
            if (Global.CheckRight(baseClass.lstRight, 9))
            {
                subNode = new TreeNode();
                subNode.Text = "security_setup_reference";
                subNode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(subNode);
            }
        }

        /// <summary>
        /// Rebuilds a saved AssociationLNClass node from the Function element that
        /// CreateXmlElement_AssociationLNClass writes. It reads the per-attribute check flags from
        /// the Item child and deserializes the object stored inside Item. It then recreates the
        /// same children as CreateTreeNode_AssociationLNClass, with the same right indexes. A
        /// checked attribute gets its saved value in its text, so the tree shows what was read
        /// before saving. Returns true on success; any failure is rethrown as a plain Exception
        /// whose message is prefixed with this method's name.
        /// </summary>
        public bool LoadXmlCreateTreeNode_AssociationLNClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute throws here, and the catch block turns that into the
                // prefixed exception.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                // The first child is the Item element, which carries IsChecked plus one flag per
                // attribute, keyed by the names that CreateXmlElement_AssociationLNClass writes.
                XmlNode item = xmlnode.FirstChild;
                // item中获取各个属性
                GetIsChecked_ByXml(item, "");
                bool objectList_IsChecked = GetIsChecked_ByXml(item, "object_list");
                bool associatedPartnersId_IsChecked = GetIsChecked_ByXml(item, "associated_partners_id");
                bool applicationContextName_IsChecked = GetIsChecked_ByXml(item, "application_context_name");
                bool xdlmsContextInfo_IsChecked = GetIsChecked_ByXml(item, "xDLMS_context_info");
                bool authenticationMechanismName_IsChecked = GetIsChecked_ByXml(item, "authentication_mechanism_name");
                bool secret_IsChecked = GetIsChecked_ByXml(item, "secret");
                bool associationStatus_IsChecked = GetIsChecked_ByXml(item, "association_status");
                bool securitySetupReference_IsChecked = GetIsChecked_ByXml(item, "security_setup_reference");

                // Item's first child is the serialized AssociationLNClass. It is absent when the
                // saved node had no children, because CreateXmlElement_AssociationLNClass writes
                // Item only when child nodes exist.
                XmlNode itemNode = item.FirstChild;

                // When no serialized object exists, this default instance is used for the right
                // checks and values, and nodeclass.baseClass keeps its earlier object, so the
                // children's Tags point to that earlier object.
                AssociationLNClass associationLNClass = new AssociationLNClass();
                if (itemNode != null)
                {
                    // The node's OuterXml is loaded into a standalone XmlDocument and saved to a
                    // stream so XmlSerializer can read it as a complete document from position 0.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(itemNode.OuterXml);
                        XmlSerializer xmldes = new XmlSerializer(typeof(AssociationLNClass));
                        xmldoc.Save(ms);
                        ms.Position = 0;
                        associationLNClass = (AssociationLNClass)xmldes.Deserialize(ms);
                        nodeclass.baseClass = associationLNClass;
                    }
                }
                // The parent's Tag is the NodeClass, while each child's Tag is the
                // AssociationLNClass itself; RefreshTreeNode_AssociationLNClass and
                // CreateXmlElement_AssociationLNClass rely on this split.
                treenode.Tag = nodeclass;

                TreeNode node = new TreeNode();

                if (Global.CheckRight(associationLNClass.lstRight, 2))
                {
                    if (objectList_IsChecked)
                    {
                        // The count prefix is the same one RefreshTreeNode_AssociationLNClass
                        // writes, so a loaded node looks like one that was just read. For example,
                        // 12 saved elements give "object_list:    Count:12".
                        node.Text = "object_list:    Count:" + associationLNClass.ObjectList.Length.ToString() ;
                        node.ToolTipText = GetToolTipText_AssociationLNClass_ObjectList(node.Text,associationLNClass.ObjectList);
                    }
                    else
                    {
                        node.Text = "object_list";
                    }
                    node.Checked = objectList_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 3))
                {
                    node = new TreeNode();
                    if (associatedPartnersId_IsChecked)
                    {
                        // The text is the attribute name plus the formatted ClientSAP/ServerSAP
                        // pair, matching what a live read shows.
                        node.Text = "associated_partners_id : " + GetToolTipText_AssociationLNClass_AssociatedPartnersId(associationLNClass.AssociatedPartnersId);

                    }
                    else
                    {
                        node.Text = "associated_partners_id";
                    }
                    node.Checked = associatedPartnersId_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 4))
                {
                    node = new TreeNode();
                    if (applicationContextName_IsChecked)
                    {
                        node.Text = "application_context_name: " + associationLNClass.ApplicationContextName.ToString();

                    }
                    else
                    {
                        node.Text = "application_context_name";
                    }
                    node.Checked = applicationContextName_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 5))
                {
                    node = new TreeNode();
                    if (xdlmsContextInfo_IsChecked)
                    {
                        node.Text = "xDLMS_context_info : " + GetToolTipText_AssociationLNClass_XDLMSContextInfo(associationLNClass.XDLMSContextInfo);
                    }
                    else
                    {
                        node.Text = "xDLMS_context_info";
                    }
                    node.Checked = xdlmsContextInfo_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 6))
                {
                    node = new TreeNode();
                    if (authenticationMechanismName_IsChecked)
                    {
                        node.Text = "authentication_mechanism_name: " + associationLNClass.MechanismName.ToString();

                    }
                    else
                    {
                        node.Text = "authentication_mechanism_name";
                    }
                    node.Checked = authenticationMechanismName_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 7))
                {
                    node = new TreeNode();
                    if (secret_IsChecked)
                    {
                        // Shows the saved LlsKey value exactly as
                        // RefreshTreeNode_AssociationLNClass does after a read.
                        node.Text = "secret: " + associationLNClass.LlsKey.ToString();

                    }
                    else
                    {
                        node.Text = "secret";
                    }
                    node.Checked = secret_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }

                if (Global.CheckRight(associationLNClass.lstRight, 8))
                {
                    node = new TreeNode();
                    if (associationStatus_IsChecked)
                    {
                        node.Text = "association_status: " + associationLNClass.AssociationStatus.ToString();

                    }
                    else
                    {
                        node.Text = "association_status";
                    }
                    node.Checked = associationStatus_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }
                if (Global.CheckRight(associationLNClass.lstRight, 9))
                {
                    node = new TreeNode();
                    if (securitySetupReference_IsChecked)
                    {
                        node.Text = "security_setup_reference: " + associationLNClass.Security_setup_reference.ToString();

                    }
                    else
                    {
                        node.Text = "security_setup_reference";
                    }
                    node.Checked = securitySetupReference_IsChecked;
                    node.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(node);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_AssociationLNClass:" + ex.Message);
            }
        }

        /// <summary>
        /// Reads from the meter the single attribute that the node text names, and returns whether
        /// that read succeeded. The node text is searched with Contains, so it matches both a bare
        /// name and a name followed by a value. The branches are tried in order, and the first name
        /// found wins. If no name matches, nothing is read and false is returned.
        /// </summary>
        public bool RefreshTreeNode_AssociationLNClass(DLMSOperator dlmsOper, TreeNode treenode, AssociationLNClass associationLNClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // readType picks the outputs. ReadType_onlyShow updates only the Tag and the text,
            // ReadType_onlyExport writes only export rows, and any other value does both. On a
            // failed read, neither the text nor the export is changed.
            bool res = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // The Tag is replaced with the passed object except in export-only mode, so later
                // saving and setting see the object that was just read.
                treenode.Tag = associationLNClass;
            }

            if (treenode.Text.Contains("object_list"))
            {
                res = associationLNClass.ReadObjectList(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "object_list:    Count:" + associationLNClass.ObjectList.Length.ToString();
                        treenode.ToolTipText = GetToolTipText_AssociationLNClass_ObjectList(treenode.Text, associationLNClass.ObjectList);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Writes a summary row with the element count, then one row per element
                        // through Export_AssociationLNClass_ObjectList.
                        SaveExportResult(new string[] { "Capture Objects:", "Count:" + associationLNClass.ObjectList.Length.ToString() });
                        Export_AssociationLNClass_ObjectList(associationLNClass.ObjectList);
                    }
                }
            }
            else if (treenode.Text.Contains("associated_partners_id"))
            {
                res = associationLNClass.ReadAssociatedPartnersId(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "associated_partners_id : " +
                         GetToolTipText_AssociationLNClass_AssociatedPartnersId(associationLNClass.AssociatedPartnersId);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "associated_partners_id :", GetToolTipText_AssociationLNClass_AssociatedPartnersId(associationLNClass.AssociatedPartnersId) });
                    }
                }

            }
            else if (treenode.Text.Contains("application_context_name"))
            {
                res = associationLNClass.ReadApplicationContextName(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "application_context_name: " +
                       associationLNClass.ApplicationContextName.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "application_context_name :", associationLNClass.ApplicationContextName.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("xDLMS_context_info"))
            {
                res = associationLNClass.ReadXDLMSContextInfo(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "xDLMS_context_info : " +
                       GetToolTipText_AssociationLNClass_XDLMSContextInfo(associationLNClass.XDLMSContextInfo);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "xDLMS_context_info", GetToolTipText_AssociationLNClass_XDLMSContextInfo(associationLNClass.XDLMSContextInfo) });
                    }
                }
            }
            else if (treenode.Text.Contains("authentication_mechanism_name"))
            {
                res = associationLNClass.ReadAuthenticationMechanismName(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "authentication_mechanism_name: " + associationLNClass.MechanismName.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "authentication_mechanism_name : ", associationLNClass.MechanismName.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("secret"))
            {
                // The earlier branches come first, so text that has already matched an earlier
                // attribute name never reaches this one.
                res = associationLNClass.ReadSecret(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "secret: " + associationLNClass.LlsKey.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "secret : ", associationLNClass.LlsKey.ToString() });
                    }
                }
            }
            else if (treenode.Text.Contains("association_status"))
            {
                res = associationLNClass.ReadAssociationStatus(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "association_status: " + associationLNClass.AssociationStatus.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "association_status : ", associationLNClass.AssociationStatus.ToString() });
                    }
                }
            }

            else if (treenode.Text.Contains("security_setup_reference"))
            {
                res = associationLNClass.Read_security_setup_reference(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "security_setup_reference: " + associationLNClass.Security_setup_reference.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "security_setup_reference : ", associationLNClass.Security_setup_reference.ToString() });
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Strips any read value from an attribute node's text, going back to the bare name that
        /// CreateTreeNode_AssociationLNClass gave it. It uses the same Contains matching and branch
        /// order as RefreshTreeNode_AssociationLNClass. Only object_list gets a tooltip during a
        /// refresh, so it is the only branch that clears one.
        /// </summary>
        public void InitRefreshTreeNode_AssociationLNClass(TreeNode treenode)
        {
            if (treenode.Text.Contains("object_list"))
            {
                treenode.Text = "object_list";
                treenode.ToolTipText = "";
            }

            else if (treenode.Text.Contains("associated_partners_id"))
            {
                treenode.Text = "associated_partners_id";
            }

            else if (treenode.Text.Contains("application_context_name"))
            {
                treenode.Text = "application_context_name";
            }

            else if (treenode.Text.Contains("xDLMS_context_info"))
            {
                treenode.Text = "xDLMS_context_info";
            }

            else if (treenode.Text.Contains("authentication_mechanism_name"))
            {
                treenode.Text = "authentication_mechanism_name";
            }

            else if (treenode.Text.Contains("secret"))
            {
                treenode.Text = "secret";
            }

            else if (treenode.Text.Contains("association_status"))
            {
                treenode.Text = "association_status";
            }

            else if (treenode.Text.Contains("security_setup_reference"))
            {
                treenode.Text = "security_setup_reference";
            }
        }

        /// <summary>
        /// Builds the object_list tooltip: the given title, a heading line, then one line per
        /// element with class id, version, logical name as OBIS text, and attribute and method
        /// access strings. A null or empty list gives an empty tooltip.
        /// </summary>
        private string GetToolTipText_AssociationLNClass_ObjectList(string title, ObjectListElement[] objectList)
        {
            if (objectList == null || objectList.Length == 0)
            {
                return "";
            }

            string str = title + "\nObject List details:\n";

            foreach (ObjectListElement info in objectList)
            {
                string tmp = string.Format("ClassId:{0}; Version:{1}; LogicalName:{2}; AttributeAccess:{3}; MethodAccess:{4}",
                   info.ClassId.ToString(), info.Version.ToString(),
                   Common.Common.Hex2OBISCode(info.LogicalName),
                    GetAttributeAccessString(info.AccessRight.AttributeAccess),
                    GetMethodAccessString(info.AccessRight.MethodAccess));
                str = str + tmp + "\n";
            }

            return str;
        }

        /// <summary>
        /// Export  Object List value
        /// </summary>
        /// <param name="objectList"></param>
        private void Export_AssociationLNClass_ObjectList(ObjectListElement[] objectList)
        {
            if (objectList == null || objectList.Length == 0)
            {
                // An empty or null list still produces one call, passing null, in place of the
                // table.
                SaveExportResult(null);
                return;
            }

            SaveExportResult(new string[] { "Object List:" });
            string[] tmp = new string[] { "", "No.", "ClassId", "Version", "LogicalName", "AttributeAccess", "MethodAccess" };
            SaveExportResult(tmp);

            int i = 1;
            foreach (ObjectListElement info in objectList)
            {
                tmp = new string[] {
                    "",
                    (i++).ToString(),
                    info.ClassId.ToString(),
                     info.Version.ToString(),
                     Common.Common.Hex2OBISCode(info.LogicalName),
                     GetAttributeAccessString(info.AccessRight.AttributeAccess),
                   GetMethodAccessString(info.AccessRight.MethodAccess)};
                SaveExportResult(tmp);
            }
        }


        /// <summary>
        /// Formats the associated partners as " ClientSAP:x; ServerSAP:y". The leading space
        /// follows the "associated_partners_id : " prefix that callers add.
        /// </summary>
        private string GetToolTipText_AssociationLNClass_AssociatedPartnersId(AssociatedPartnersType AssociatedPartnersId)
        {
            return string.Format(" ClientSAP:{0}; ServerSAP:{1}",
                AssociatedPartnersId.ClientSAP.ToString(), AssociatedPartnersId.ServerSAP.ToString());
        }

        /// <summary>
        /// Joins the six xDLMS context fields into one semicolon-separated line. CypheringInfo is
        /// passed as an object and formatted by string.Format, not by an explicit ToString.
        /// </summary>
        private string GetToolTipText_AssociationLNClass_XDLMSContextInfo(XDLMSContextType xDLMSContextInfo)
        {
            return string.Format("Conformance:{0}; MaxReceivePduSize:{1}; MaxSendPduSize:{2}; DLMSVersionNumber:{3}; QualityOfSevice:{4}; CypheringInfo:{5}",
                xDLMSContextInfo.Conformance.ToString(),
                  xDLMSContextInfo.MaxReceivePduSize.ToString(),
            xDLMSContextInfo.MaxSendPduSize.ToString(),
            xDLMSContextInfo.DLMSVersionNumber.ToString(),
            xDLMSContextInfo.QualityOfSevice.ToString(),
            xDLMSContextInfo.CypheringInfo);
        }

        /// <summary>
        /// Joins the method rights as "id{mode}" entries separated by commas, using AccessMode's
        /// own ToString. The trailing comma is cut off, and an empty array gives "".
        /// </summary>
        protected string GetMethodAccessString(MethodAccessItem[] methodAccessItems)
        {
            string tmp = "";

            foreach (MethodAccessItem item in methodAccessItems)
            {
                tmp = tmp + item.MethodId.ToString()
                    + "{" + item.AccessMode.ToString() + "},";
            }

            if (!string.IsNullOrEmpty(tmp))
            {
                tmp = tmp.Substring(0, tmp.Length - 1);
            }

            return tmp;
        }

        /// <summary>
        /// Joins the attribute rights as "id{mode}" entries, or "id{mode,[selectors]}" when
        /// selective access is present. The access mode is cast to int, so it appears as a number.
        /// For example, attribute 2 with mode 3 and selectors 1 and 2, followed by attribute 3 with
        /// mode 1 and no selectors, gives "2{3,[1,2]},3{1}".
        /// </summary>
        protected string GetAttributeAccessString(AttributeAccessItem[] attributeAccessItems)
        {
            string tmp = "";

            foreach (AttributeAccessItem item in attributeAccessItems)
            {
                string selectAccess = GetSelectiveAccessString(item.AccessSelectors);

                tmp = tmp + item.AttributeId.ToString()
                    + "{" + ((int)item.AccessMode).ToString() + (string.IsNullOrEmpty(selectAccess) ? "" : ",[" + selectAccess + "]") + "},";
            }

            if (!string.IsNullOrEmpty(tmp))
            {
                // Drops the comma left after the last entry; the check keeps Substring from
                // running on an empty string.
                tmp = tmp.Substring(0, tmp.Length - 1);
            }

            return tmp;
        }

        /// <summary>
        /// Joins the selector numbers with commas, for example [1,2] gives "1,2". A null or empty
        /// array gives "", and the caller then leaves out the bracket part.
        /// </summary>
        private string GetSelectiveAccessString(int[] selectiveAccesses)
        {
            string tmp = "";

            if (selectiveAccesses != null)
            {
                foreach (int info in selectiveAccesses)
                {
                    tmp = tmp + info.ToString() + ",";
                }
            }

            if (!string.IsNullOrEmpty(tmp))
            {
                tmp = tmp.Substring(0, tmp.Length - 1);
            }
            return tmp;
        }

        /// <summary>
        /// Saves an AssociationLNClass node as a Function element. The element carries the node's
        /// name, title, type and check state, and, when the node has children, an Item child. Item
        /// holds one check flag per attribute that passes the same right test used when building
        /// the tree, followed by the XML-serialized object.
        /// LoadXmlCreateTreeNode_AssociationLNClass reads back exactly this layout.
        /// </summary>
        public XmlElement CreateXmlElement_AssociationLNClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement ss = xmldoc.CreateElement("Function");
            SetAttributeNode(ss, treenode.Text, nodeclass.tItle, "AssociationLNClass", treenode.Checked);

            // nodeclass.baseClass must be an AssociationLNClass; any other type throws
            // InvalidCastException here.
            AssociationLNClass associationLNClass = (AssociationLNClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement item = xmldoc.CreateElement("Item");
                // Flags are written as "1" or "0".
                item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.CheckRight(associationLNClass.lstRight, 2))
                {
                    item.SetAttribute("object_list_IsChecked", GetIsCheckedTreeNodeParent(treenode, "object_list", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 3))
                {
                    item.SetAttribute("associated_partners_id_IsChecked", GetIsCheckedTreeNodeParent(treenode, "associated_partners_id", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 4))
                {
                    item.SetAttribute("application_context_name_IsChecked", GetIsCheckedTreeNodeParent(treenode, "application_context_name", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 5))
                {
                    item.SetAttribute("xDLMS_context_info_IsChecked", GetIsCheckedTreeNodeParent(treenode, "xDLMS_context_info", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 6))
                {
                    item.SetAttribute("authentication_mechanism_name_IsChecked", GetIsCheckedTreeNodeParent(treenode, "authentication_mechanism_name", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 7))
                {
                    item.SetAttribute("secret_IsChecked", GetIsCheckedTreeNodeParent(treenode, "secret", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 8))
                {
                    item.SetAttribute("association_status_IsChecked", GetIsCheckedTreeNodeParent(treenode, "association_status", ""));
                }
                if (Global.CheckRight(associationLNClass.lstRight, 9))
                {
                    item.SetAttribute("security_setup_reference_IsChecked", GetIsCheckedTreeNodeParent(treenode, "security_setup_reference", ""));
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xmlsers = new XmlSerializer(typeof(AssociationLNClass));
                    xmlsers.Serialize(ms, associationLNClass);
                    // The serialized bytes are decoded as UTF-8 and parsed into xmldoc. This
                    // replaces xmldoc's content, but the new root belongs to xmldoc, so it can be
                    // appended to item, which xmldoc also created.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    item.AppendChild(xmldoc.DocumentElement);
                }
                ss.AppendChild(item);
            }
            return ss;
        }
        #endregion
        #region NormaStatusWordClass 
        /// <summary>
        /// 读取状态字并输出
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="normaStatusWordClass"></param>
        /// <returns></returns>
        public bool ReadStatusWord(DLMSOperator dlmsOper, NormaStatusWordClass normaStatusWordClass)
        {
            if (normaStatusWordClass != null)
            {
                if (normaStatusWordClass.ReadStatusWord(dlmsOper))
                {
                    for (int i = 0; i < normaStatusWordClass.lstStatusWordsList.Count; i++)
                    {
                        SaveExportResult(new string[] {
                        "",
                        normaStatusWordClass.lstStatusWordsList[i].Name,
                        "bitNo",
                        "True|False",
                        "Description"});
                        int n = 0;
                        foreach (StateWordRec rec in normaStatusWordClass.lstStatusWordsList[i].listStateWordRec)
                        {
                            SaveExportResult(new string[] {
                            "",
                            "",
                            "bit"+rec.Bit.ToString(),
                            (rec.Value=='1'?"True":"False"),
                            rec.Name });
                            n++;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// TreeNode 插入子节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        public void CreateTreeNode_NormaStatusWordClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode subNode = new TreeNode();
            subNode.Text = nodeclass.tItle;
            subNode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(subNode);
        }

        /// <summary>
        /// Rebuilds a status-word node from the Function → Item → serialized object layout that
        /// CreateXmlElement_NormaStatusWordClass writes. If Item has no child, a default
        /// NormaStatusWordClass is created but not stored, so nodeclass.baseClass keeps its earlier
        /// object. The single child node is built by AddTreeNode_LoadXmlCreateTreeNode from Item,
        /// using the title and the current baseClass.
        /// </summary>
        public bool LoadXmlCreateTreeNode_NormaStatusWordClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");

                XmlNode item = xmlnode.FirstChild;
                XmlNode itemNode = item.FirstChild;
                NormaStatusWordClass myClass = new NormaStatusWordClass();
                if (itemNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(itemNode.OuterXml);
                        XmlSerializer xmldes = new XmlSerializer(typeof(NormaStatusWordClass));
                        xmldoc.Save(ms);
                        ms.Position = 0;
                        myClass = (NormaStatusWordClass)xmldes.Deserialize(ms);
                        nodeclass.baseClass = myClass;
                    }
                }
                treenode.Tag = nodeclass;
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode(nodeclass.tItle, "", item, nodeclass.baseClass));
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the status words from the meter into myClass, using the same readType rules as
        /// RefreshTreeNode_AssociationLNClass. On success, the result appears in the child's
        /// tooltip, in export rows, or in both. The export rows match those written by
        /// ReadStatusWord. The node text is never changed, and on failure nothing is shown or
        /// exported.
        /// </summary>
        public bool RefreshTreeNode_NormaStatusWordClass(DLMSOperator dlmsOper, TreeNode child, NormaStatusWordClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool res = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            res = myClass.ReadStatusWord(dlmsOper);
            if (res)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    child.ToolTipText = GetToolTipText_NormaStatusWordClass(myClass);
                }

                if (readType != Enum_ReadType.ReadType_onlyShow)
                {
                    for (int i = 0; i < myClass.lstStatusWordsList.Count; i++)
                    {
                        SaveExportResult(new string[] {
                        "",
                        myClass.lstStatusWordsList[i].Name,
                        "bitNo",
                        "True|False",
                        "Description"});
                        int n = 0;
                        foreach (StateWordRec rec in myClass.lstStatusWordsList[i].listStateWordRec)
                        {
                            SaveExportResult(new string[] {
                            "",
                            "",
                            "bit"+rec.Bit.ToString(),
                            (rec.Value=='1'?"True":"False"),
                            rec.Name });
                            n++;
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Formats every status word as a small fixed-width table: the word name, then a column
        /// header, then one line per bit. Columns are padded to widths 4, 8 and 12. For example,
        /// bit 5 with Value '1' and name N gives 4 spaces, "bit5" plus 7 spaces, "True" plus 8
        /// spaces, then "N".
        /// </summary>
        private string GetToolTipText_NormaStatusWordClass(NormaStatusWordClass myClass)
        {
            string str = "";
            for (int i = 0; i < myClass.lstStatusWordsList.Count; i++)
            {
                str = str + myClass.lstStatusWordsList[i].Name + "\n";
                str = str + "".PadRight(4) + "bitNo".PadRight(8) + "True|False".PadRight(12) + "Description" + "\n";
                int n = 0;
                foreach (StateWordRec rec in myClass.lstStatusWordsList[i].listStateWordRec)
                {
                    str = str + "".PadRight(4) + "bit" + rec.Bit.ToString().PadRight(8)
                        + (rec.Value == '1' ? "True" : "False").PadRight(12)
                    + rec.Name + "\n";
                    n++;
                }
            }
            return str;
        }

        /// <summary>
        /// Writes the status words held in child.Tag to the meter. An unchecked child counts as
        /// success and returns true without any write, leaving msg empty. Otherwise msg reports OK
        /// or Failed, followed by the values that were sent. A null Tag gives false with an error
        /// message. Any exception, including a Tag of the wrong type, is caught and reported in msg
        /// with a false result.
        /// </summary>
        public bool Set_NormaStatusWordClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool res = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                NormaStatusWordClass eventSignatureClass = (NormaStatusWordClass)child.Tag;
                if (eventSignatureClass != null)
                {
                    res = eventSignatureClass.SetStatusWord(dlmsOper);
                    msg = "Set " + child.Text + " " + (res ? "OK" : "Failed") + "\n  " + GetToolTipText_NormaStatusWordClass(eventSignatureClass);
                }
                else
                {
                    res = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Only the tooltip carries read values for status words, so clearing it resets the node.
        /// </summary>
        public void InitRefreshTreeNode_NormaStatusWordClass(TreeNode child)
        {
            child.ToolTipText = "";
        }

        /// <summary>
        /// Saves a status-word node as a Function element. When the node has children, it adds an
        /// Item element holding the check flags and the XML-serialized NormaStatusWordClass, in the
        /// same layout as the association node.
        /// </summary>
        public XmlElement CreateXmlElement_NormaStatusWordClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement ss = xmldoc.CreateElement("Function");
            SetAttributeNode(ss, treenode.Text, nodeclass.tItle, "NormaStatusWordClass", treenode.Checked);

            NormaStatusWordClass normaStatusWordClass = (NormaStatusWordClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement item = xmldoc.CreateElement("Item");
                item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(item, treenode, treenode.Text, "");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xmlsers = new XmlSerializer(typeof(NormaStatusWordClass));
                    xmlsers.Serialize(ms, normaStatusWordClass);
                    // As in the association save, parsing into xmldoc makes the serialized root
                    // belong to xmldoc so it can be appended to item.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    item.AppendChild(xmldoc.DocumentElement);
                }
                ss.AppendChild(item);
            }
            return ss;
        }
        #endregion

        #region CetusStatusForm
        /// <summary>
        /// Reads the certificate status for a checked node. An unchecked node counts as success:
        /// its text is reset to the default unless the mode is export-only, and the method returns
        /// true. On a successful read, the node shows the status on one line, with the tooltip's
        /// newlines removed and the full text kept in the tooltip, and it is exported unless the
        /// mode is show-only. A failed read returns false and puts the DLMS error message in msg. A
        /// null baseClass returns false with msg empty.
        /// </summary>
        public bool RefreshTreeNode_CetusStatusForm(DLMSOperator dlmsOper, TreeNode treenode, NodeClass nodeclass, ref string msg, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            treenode.ToolTipText = "";
            msg = string.Empty;
            if (!treenode.Checked)
            {
                if (readType != Enum_ReadType.ReadType_onlyExport)
                {
                    treenode.Text = GetTreeNodeText(nodeclass);
                }
                return true;
            }

            // nodeclass.baseClass must be a DataClass or null; any other type throws here, and
            // this method does not catch the exception.
            DataClass eventSignatureClass = (DataClass)nodeclass.baseClass;
            if (eventSignatureClass != null)
            {
                if (eventSignatureClass.GetCertificateType(dlmsOper))
                {
                    msg = "Read Certification Status Success";
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = GetToolTipText_CetusStatusForm(nodeclass).Replace("\n", "");
                        treenode.ToolTipText = GetToolTipText_CetusStatusForm(nodeclass);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        Export_CetusStatusForm(eventSignatureClass);
                    }
                    return true;
                }
                else
                {
                    // The DLMS error text is appended directly after "failed" with no separator.
                    msg = "Read Certification Status failed" + dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
        #endregion
    }
}

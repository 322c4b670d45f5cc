/*
 * Shows four device object classes as WinForms tree nodes and converts them to and from a saved
 * XML layout: a Function element holding an Item element, which holds the object in XmlSerializer
 * form. LoadXml methods rebuild a parent node and its children from that layout, and
 * CreateTreeNode methods build the same children with bare labels. RefreshTreeNode methods read
 * one attribute through a DLMSOperator into the label, an export row or both, and
 * InitRefreshTreeNode methods strip the values off again. CreateXmlElement methods write the
 * layout that LoadXml reads, and child label text is the key every step matches on.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.Opal;
using System.Xml.Serialization;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region Cetus02ConfigurationEventIdClass
        /// <summary>
        /// Load节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_Cetus02ConfigurationEventIdClass(TreeNode treenode,
            XmlNode xmlnode,
            NodeClass nodeclass)
        {
            // Expects xmlnode to be a Function element whose first child is the Item element, and
            // the Item's first child to be the serialized Cetus02ConfigurationEventIdClass; this
            // is the shape CreateXmlElement_Cetus02ConfigurationEventIdClass writes. If the Name
            // attribute or the Item element is absent, the null dereference throws and the catch
            // passes the exception on, so the method returns true only on success.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                // The empty label asks GetIsChecked_ByXml about the Function element's own state,
                // while the child below is asked by its label on the Item element.
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode items = xmlnode.FirstChild;

                // Only the first child node of Item is read as the object. If Item is empty, the
                // freshly constructed default object is used for the label text, but
                // nodeclass.baseClass is not replaced, so the child Tag below receives whatever
                // baseClass already held.
                XmlNode cetus02ConfigurationEventIdClassNode = items.FirstChild;
                Cetus02ConfigurationEventIdClass cetus02ConfigurationEventIdClass = new Cetus02ConfigurationEventIdClass();
                if (cetus02ConfigurationEventIdClassNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xml = new XmlDocument();

                        XmlSerializer xs = new XmlSerializer(typeof(Cetus02ConfigurationEventIdClass));

                        // The node is re-parsed from its OuterXml into a standalone document so
                        // that its element becomes the root, which is the form
                        // XmlSerializer.Deserialize expects from a stream.
                        xml.LoadXml(cetus02ConfigurationEventIdClassNode.OuterXml);
                        xml.Save(ms);

                        // XmlDocument.Save leaves the stream positioned at its end; without
                        // rewinding, Deserialize would find no root element and throw
                        // InvalidOperationException.
                        ms.Position = 0;
                        cetus02ConfigurationEventIdClass = (Cetus02ConfigurationEventIdClass)xs.Deserialize(ms);
                        // The deserialized object replaces nodeclass.baseClass, so the parent Tag
                        // (the NodeClass) and the child Tag below refer to the same instance that
                        // RefreshTreeNode later reads into.
                        nodeclass.baseClass = cetus02ConfigurationEventIdClass;
                    }
                }

                // The parent carries the NodeClass wrapper while the child carries the bare
                // object, and CreateXmlElement_Cetus02ConfigurationEventIdClass later reads
                // nodeclass.baseClass back out of the wrapper to serialize it.
                treenode.Tag = nodeclass;

                TreeNode myTreenode = new TreeNode();

                myTreenode.Text = "Configuration Event ID";
                // The child is looked up under its bare label. Only when it reports checked does
                // the label gain the stored values and a tooltip; an unchecked child keeps the
                // bare label and no tooltip.
                bool isChecked = GetIsChecked_ByXml(items, myTreenode.Text);
                if (isChecked)
                {
                    // For a stored object with service_id 1, class_id 7 and index 2, the label
                    // becomes "Configuration Event ID:service_id:1, class_id:7, logical_name:"
                    // followed by the logical_name text, then ", index:2".
                    myTreenode.Text = "Configuration Event ID:" + GetCetus02ConfigurationEventIdClassInfo(cetus02ConfigurationEventIdClass);
                    myTreenode.ToolTipText = GetToolTipText_Cetus02ConfigurationEventIdClass(cetus02ConfigurationEventIdClass);
                }

                myTreenode.Checked = isChecked;
                // This single child stands for all four fields at once, so reading or exporting it
                // always handles the whole object rather than one attribute.
                myTreenode.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(myTreenode);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取Cetus02ConfigurationEventIdClass对象信息
        /// </summary>
        /// <param name="myClass"></param>
        /// <returns></returns>
        private string GetCetus02ConfigurationEventIdClassInfo(Cetus02ConfigurationEventIdClass myClass)
        {
            // Produces one line with the four fields in a fixed order, each written as name, colon
            // and ToString value, joined by ", "; the same text is used both in the tree label and
            // in the export row, so the two stay identical.
            return "service_id:" + myClass.service_id.ToString() +
                ", class_id:" + myClass.class_id.ToString() +
                ", logical_name:" + myClass.logical_name.ToString() +
                ", index:" + myClass.index.ToString();
        }
        /// <summary>
        /// 获取ToolTipText
        /// </summary>
        /// <param name="myClass"></param>
        /// <returns></returns>
        private String GetToolTipText_Cetus02ConfigurationEventIdClass(Cetus02ConfigurationEventIdClass myClass)
        {
            // Same four fields as the one-line form, but one per line, after a leading newline, a
            // heading line and a blank line; there is no newline after the index line.
            string info = "\n";
            info += "Configuration Event ID:\n";
            info += "\n";
            info += "service_id:" + myClass.service_id.ToString() + "\n";
            info += "class_id:" + myClass.class_id.ToString() + "\n";
            info += "logical_name:" + myClass.logical_name.ToString() + "\n";
            info += "index:" + myClass.index.ToString();
            return info;
        }
        /// <summary>
        /// Read节点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="myClass"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_Cetus02ConfigurationEventIdClass(DLMSOperator dlmsOper,
            TreeNode child,
            Cetus02ConfigurationEventIdClass myClass,
            Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // readType picks where the value goes: ReadType_onlyShow (the default) updates Tag and
            // label but skips the export; ReadType_onlyExport leaves the node untouched and only
            // exports; any other value does both. The return value is the device read result, or
            // false when the label matches nothing.
            bool result = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            // Contains matches both the bare label and a label that already carries values, so a
            // node can be refreshed again without first calling
            // InitRefreshTreeNode_Cetus02ConfigurationEventIdClass.
            if (child.Text.Contains("Configuration Event ID"))
            {
                // On a false result neither the label nor the export is touched, so the node keeps
                // its previous text.
                result = myClass.Read(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Configuration Event ID:" + GetCetus02ConfigurationEventIdClassInfo(myClass);
                        child.ToolTipText = GetToolTipText_Cetus02ConfigurationEventIdClass(myClass);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row is three strings: an empty first entry, the label with
                        // its colon, and the value text formatted exactly as it appears in the
                        // tree label.
                        string[] exportInfo = new string[3]{ "", "Configuration Event ID:",
                                                                GetCetus02ConfigurationEventIdClassInfo(myClass)};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 初始化infonode文本
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_Cetus02ConfigurationEventIdClass(TreeNode child)
        {
            // Restores the bare label that LoadXml and the XML lookups use, dropping any values a
            // refresh or load appended; nodes whose text lacks the label are left as they are.
            if (child.Text.Contains("Configuration Event ID"))
            {
                child.Text = "Configuration Event ID";
            }
        }
        /// <summary>
        /// 将Cetus02ConfigurationEventIdClass对象生成XmlElement对象
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_Cetus02ConfigurationEventIdClass(TreeNode treenode, NodeClass nodeclass,
            XmlDocument xmldoc)
        {
            // Builds the Function element that
            // LoadXmlCreateTreeNode_Cetus02ConfigurationEventIdClass reads back; the type name
            // string passed to SetAttributeNode is written alongside the node text, title and
            // check state.
            XmlElement xmlclassitem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlclassitem, treenode.Text, nodeclass.tItle, "Cetus02ConfigurationEventIdClass", treenode.Checked);
            // The cast throws InvalidCastException if baseClass holds a different type, before any
            // Item element is built.
            Cetus02ConfigurationEventIdClass myClass = (Cetus02ConfigurationEventIdClass)nodeclass.baseClass;
            // The Item element and the serialized object are written only when the parent has
            // children; a childless parent yields a Function element with attributes only.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlclasitems = xmldoc.CreateElement("Item");
                // The Item element's IsChecked copies the parent's check state as "1" or "0",
                // while the child's own state is recorded by the SetAttribute call under its
                // label.
                xmlclasitems.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(xmlclasitems, treenode, "Configuration Event ID");
                
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xs = new XmlSerializer(typeof(Cetus02ConfigurationEventIdClass));
                    xs.Serialize(ms, myClass);
                    // LoadXml makes the serialized object the root of xmldoc; because xmlclasitems
                    // was created by the same xmldoc, AppendChild can move that root under Item
                    // without ImportNode, detaching it from the document.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlclasitems.AppendChild(xmldoc.DocumentElement);
                }
               
                // Nesting the object under Item and Item under Function gives exactly the
                // Function, Item, object order that the LoadXml method walks with FirstChild.
                xmlclassitem.AppendChild(xmlclasitems);

            }

            return xmlclassitem;
        }
        #endregion

        #region PrimePlcCl432SetupClass
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="treenode"></param>
        public void CreateTreeNode_PrimePlcCl432SetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Builds a fresh parent with bare child labels and no values, each child tagged with
            // nodeclass.baseClass; the logical_name child is added first, and only when
            // Global.IsAllClassAttribute is set.
            treenode.Text = GetTreeNodeText(nodeclass);

            if (Global.IsAllClassAttribute)
            {
                TreeNode myTreenode = new TreeNode();

                myTreenode.Text = "logical_name";
                myTreenode.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(myTreenode);
            }

            // The service_node_address label is filled from the DeviceAddress property in the load
            // and refresh methods below, not from a property of the same name.
            TreeNode tn_service_node_address = new TreeNode();
            tn_service_node_address.Text = "service_node_address";
            tn_service_node_address.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_service_node_address);

            TreeNode tn_base_node_address = new TreeNode();
            tn_base_node_address.Text = "base_node_address";
            tn_base_node_address.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_base_node_address);

        }
        /// <summary>
        ///  Load节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_PrimePlcCl432SetupClass(TreeNode treenode,
            XmlNode xmlnode,
            NodeClass nodeclass)
        {
            // Same Function, Item, object layout and failure behaviour as the Cetus02 loader
            // above; an empty Item leaves nodeclass.baseClass unchanged while the labels use a
            // default object.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode items = xmlnode.FirstChild;

                XmlNode primePlcCl432SetupClassNode = items.FirstChild;
                PrimePlcCl432SetupClass primePlcCl432SetupClass = new PrimePlcCl432SetupClass();
                if (primePlcCl432SetupClassNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xml = new XmlDocument();

                        XmlSerializer xs = new XmlSerializer(typeof(PrimePlcCl432SetupClass));

                        xml.LoadXml(primePlcCl432SetupClassNode.OuterXml);
                        xml.Save(ms);

                        ms.Position = 0;
                        // Rewinding the stream before this call is required, since Save left it at
                        // the end.
                        primePlcCl432SetupClass = (PrimePlcCl432SetupClass)xs.Deserialize(ms);

                        nodeclass.baseClass = primePlcCl432SetupClass;
                    }
                }

                treenode.Tag = nodeclass;

                // Whether the logical_name child appears depends on the flag at load time, not on
                // whether the saved XML recorded it, so the child list can differ from the one
                // that was saved.
                if (Global.IsAllClassAttribute)
                {
                    TreeNode myTreenode = new TreeNode();

                    myTreenode.Text = "logical_name";
                    bool isChecked = GetIsChecked_ByXml(items, myTreenode.Text);
                    if (isChecked)
                    {
                        myTreenode.Text = "logical_name:" + primePlcCl432SetupClass.LogicalName;
                    }

                    myTreenode.Checked = isChecked;
                    myTreenode.Tag = nodeclass.baseClass;

                    treenode.Nodes.Add(myTreenode);
                }

                // Children are added in the same order as CreateTreeNode_PrimePlcCl432SetupClass,
                // so a loaded tree and a freshly created one line up child for child.
                TreeNode tn_service_node_address = new TreeNode();
                tn_service_node_address.Text = "service_node_address";
                bool isChecked_service_node_address = GetIsChecked_ByXml(items, tn_service_node_address.Text);
                if (isChecked_service_node_address)
                {
                    // Checked children show the saved DeviceAddress after the colon; unchecked
                    // ones keep the bare label that the refresh and reset methods also match.
                    tn_service_node_address.Text = "service_node_address:" + primePlcCl432SetupClass.DeviceAddress;
                }

                tn_service_node_address.Checked = isChecked_service_node_address;
                tn_service_node_address.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tn_service_node_address);

                TreeNode tn_base_node_address = new TreeNode();
                tn_base_node_address.Text = "base_node_address";
                bool isChecked_base_node_address = GetIsChecked_ByXml(items, tn_base_node_address.Text);
                if (isChecked_base_node_address)
                {
                    // base_node_address is filled from BaseNodeAddress, which the refresh method
                    // reads with ReadBaseNodeAddress.
                    tn_base_node_address.Text = "base_node_address:" + primePlcCl432SetupClass.BaseNodeAddress;
                }

                tn_base_node_address.Checked = isChecked_base_node_address;
                tn_base_node_address.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tn_base_node_address);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Read节点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="primePlcCl432SetupClass"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_PrimePlcCl432SetupClass(DLMSOperator dlmsOper,
            TreeNode child,
            PrimePlcCl432SetupClass primePlcCl432SetupClass,
            Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // One call reads at most one attribute: the else-if chain picks the first branch whose
            // label text the child contains. readType works as in the Cetus02 refresh: onlyShow
            // skips the export, onlyExport skips Tag and label, other values do both.
            bool result = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = primePlcCl432SetupClass;
            }

            // With Global.IsAllClassAttribute off, a logical_name child matches none of the
            // branches, so nothing is read and false is returned.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                result = primePlcCl432SetupClass.ReadLogicalName(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "logical_name:" + primePlcCl432SetupClass.LogicalName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "logical_name:",
                                                                primePlcCl432SetupClass.LogicalName};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("service_node_address"))
            {
                // service_node_address is read into DeviceAddress, and that same property is shown
                // and exported.
                result = primePlcCl432SetupClass.ReadDeviceAddress(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "service_node_address:" + primePlcCl432SetupClass.DeviceAddress.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "service_node_address:",
                                                                primePlcCl432SetupClass.DeviceAddress.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("base_node_address"))
            {
                // The two address labels do not contain each other, so the order of these branches
                // does not change which one a child matches.
                result = primePlcCl432SetupClass.ReadBaseNodeAddress(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "base_node_address:" + primePlcCl432SetupClass.BaseNodeAddress.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "base_node_address:",
                                                                primePlcCl432SetupClass.BaseNodeAddress.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 初始化InfoNode文本
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_PrimePlcCl432SetupClass(TreeNode child)
        { 
            // Resets are checked in a different order from the refresh chain, but the labels do
            // not contain one another, so each bare label still maps to one branch. With the flag
            // off, a logical_name child keeps its text.
            if (child.Text.Contains("service_node_address"))
            {
                child.Text = "service_node_address";
            }
            else if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
            }
            else if (child.Text.Contains("base_node_address"))
            {
                child.Text = "base_node_address";
            }
        }
        /// <summary>
        /// 创建XmlElement节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_PrimePlcCl432SetupClass(TreeNode treenode, NodeClass nodeclass,
            XmlDocument xmldoc)
        {

            // Writes the Function, Item, object layout for this class; the SetAttribute calls use
            // the same labels, and the same flag condition for logical_name, as the tree children,
            // so every child's state is saved under the label the loader looks up.
            XmlElement xmlclassitem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlclassitem, treenode.Text, nodeclass.tItle, "PrimePlcCl432SetupClass", treenode.Checked);
            PrimePlcCl432SetupClass primePlcCl432SetupClass = (PrimePlcCl432SetupClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlclasitems = xmldoc.CreateElement("Item");
                xmlclasitems.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                {
                    SetAttribute(xmlclasitems, treenode, "logical_name");
                }
                // Both address labels are recorded regardless of the flag, matching the two
                // children that CreateTreeNode and LoadXml always add.
                SetAttribute(xmlclasitems, treenode, "service_node_address");
                SetAttribute(xmlclasitems, treenode, "base_node_address");

                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xs = new XmlSerializer(typeof(PrimePlcCl432SetupClass));
                    xs.Serialize(ms, primePlcCl432SetupClass);
                    // This reloads the caller's xmldoc and discards what it held.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlclasitems.AppendChild(xmldoc.DocumentElement);
                }
                // Attaching Item under Function completes the nesting the loader walks with
                // FirstChild.
                xmlclassitem.AppendChild(xmlclasitems);
            }

            return xmlclassitem;
        }
        #endregion

        #region PrimePlcPhysicalLayerCountersClass
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="treenode"></param>
        public void CreateTreeNode_PrimePlcPhysicalLayerCountersClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Same pattern as the PLC setup class: an optional logical_name child, then four
            // counter children in a fixed order, each with a bare label and baseClass as Tag.
            treenode.Text = GetTreeNodeText(nodeclass);

            if (Global.IsAllClassAttribute)
            {
                TreeNode myTreenode = new TreeNode();

                myTreenode.Text = "logical_name";
                myTreenode.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(myTreenode);
            }

            // The four counter labels differ enough that none contains another, which the
            // Contains-based refresh and reset chains rely on.
            TreeNode e_phy_stats_crc_incorrect_count = new TreeNode();
            e_phy_stats_crc_incorrect_count.Text = "phy_stats_crc_incorrect_count";
            e_phy_stats_crc_incorrect_count.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(e_phy_stats_crc_incorrect_count);

            TreeNode e_phy_stats_crc_fail_count = new TreeNode();
            e_phy_stats_crc_fail_count.Text = "phy_stats_crc_fail_count";
            e_phy_stats_crc_fail_count.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(e_phy_stats_crc_fail_count);

            TreeNode primePlc_phy_stats_tx_drop_count = new TreeNode();
            primePlc_phy_stats_tx_drop_count.Text = "phy_stats_tx_drop_count";
            primePlc_phy_stats_tx_drop_count.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(primePlc_phy_stats_tx_drop_count);

            TreeNode primePlc_phy_stats_rx_drop_count = new TreeNode();
            primePlc_phy_stats_rx_drop_count.Text = "phy_stats_rx_drop_count";
            primePlc_phy_stats_rx_drop_count.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(primePlc_phy_stats_rx_drop_count);
        }
        /// <summary>
        /// Load XML节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_PrimePlcPhysicalLayerCountersClass(TreeNode treenode,
            XmlNode xmlnode,
            NodeClass nodeclass)
        {
            // Rebuilds the counters parent from the saved layout in the same way as the other
            // loaders; on a missing Name attribute or Item element the exception is passed on to
            // the caller.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode items = xmlnode.FirstChild;

                // An empty Item leaves the default-constructed object for labels, while baseClass
                // and therefore the child Tags keep their previous value.
                XmlNode primePlcPhysicalLayerCountersClassNode = items.FirstChild;
                PrimePlcPhysicalLayerCountersClass primePlcPhysicalLayerCountersClass = new PrimePlcPhysicalLayerCountersClass();
                if (primePlcPhysicalLayerCountersClassNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xml = new XmlDocument();

                        XmlSerializer xs = new XmlSerializer(typeof(PrimePlcPhysicalLayerCountersClass));

                        xml.LoadXml(primePlcPhysicalLayerCountersClassNode.OuterXml);
                        xml.Save(ms);

                        ms.Position = 0;
                        primePlcPhysicalLayerCountersClass = (PrimePlcPhysicalLayerCountersClass)xs.Deserialize(ms);
                        nodeclass.baseClass = primePlcPhysicalLayerCountersClass;
                    }
                }

                treenode.Tag = nodeclass;

                // The logical_name child is included only while the flag is set at load time.
                if (Global.IsAllClassAttribute)
                {
                    TreeNode myTreenode = new TreeNode();

                    myTreenode.Text = "logical_name";
                    bool isChecked = GetIsChecked_ByXml(items, myTreenode.Text);
                    if (isChecked)
                    {
                        myTreenode.Text = "logical_name:" + primePlcPhysicalLayerCountersClass.LogicalName;
                    }

                    myTreenode.Checked = isChecked;
                    myTreenode.Tag = nodeclass.baseClass;

                    treenode.Nodes.Add(myTreenode);
                }

                // Each counter child pairs a label with one property: crc_incorrect with
                // PhyStatsCrcIncorrectCount, crc_fail with PhyStatsCrcFailCount, tx_drop with
                // PhyStatsTxDropCount and rx_drop with PhyStatsRxDropCount.
                TreeNode e_phy_stats_crc_incorrect_count = new TreeNode();
                e_phy_stats_crc_incorrect_count.Text = "phy_stats_crc_incorrect_count";
                bool isChecked_phy_stats_crc_incorrect_count = GetIsChecked_ByXml(items, e_phy_stats_crc_incorrect_count.Text);
                if (isChecked_phy_stats_crc_incorrect_count)
                {
                    // The saved counter value is shown only for checked children; an unchecked
                    // child keeps the bare label.
                    e_phy_stats_crc_incorrect_count.Text = "phy_stats_crc_incorrect_count:" + primePlcPhysicalLayerCountersClass.PhyStatsCrcIncorrectCount;
                }

                e_phy_stats_crc_incorrect_count.Checked = isChecked_phy_stats_crc_incorrect_count;
                e_phy_stats_crc_incorrect_count.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(e_phy_stats_crc_incorrect_count);

                TreeNode e_phy_stats_crc_fail_count = new TreeNode();
                e_phy_stats_crc_fail_count.Text = "phy_stats_crc_fail_count";
                bool isChecked_phy_stats_crc_fail_count = GetIsChecked_ByXml(items, e_phy_stats_crc_fail_count.Text);
                if (isChecked_phy_stats_crc_fail_count)
                {
                    e_phy_stats_crc_fail_count.Text = "phy_stats_crc_fail_count:" + primePlcPhysicalLayerCountersClass.PhyStatsCrcFailCount;
                }

                e_phy_stats_crc_fail_count.Checked = isChecked_phy_stats_crc_fail_count;
                e_phy_stats_crc_fail_count.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(e_phy_stats_crc_fail_count);

                TreeNode primePlc_phy_stats_tx_drop_count = new TreeNode();
                primePlc_phy_stats_tx_drop_count.Text = "phy_stats_tx_drop_count";
                bool isChecked_primePlc_phy_stats_tx_drop_count = GetIsChecked_ByXml(items, primePlc_phy_stats_tx_drop_count.Text);
                if (isChecked_primePlc_phy_stats_tx_drop_count)
                {
                    primePlc_phy_stats_tx_drop_count.Text = "phy_stats_tx_drop_count:" + primePlcPhysicalLayerCountersClass.PhyStatsTxDropCount;
                }

                primePlc_phy_stats_tx_drop_count.Checked = isChecked_primePlc_phy_stats_tx_drop_count;
                primePlc_phy_stats_tx_drop_count.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(primePlc_phy_stats_tx_drop_count);


                TreeNode primePlc_phy_stats_rx_drop_count = new TreeNode();
                primePlc_phy_stats_rx_drop_count.Text = "phy_stats_rx_drop_count";
                bool isChecked_primePlc_phy_stats_rx_drop_count = GetIsChecked_ByXml(items, primePlc_phy_stats_rx_drop_count.Text);
                if (isChecked_primePlc_phy_stats_rx_drop_count)
                {
                    primePlc_phy_stats_rx_drop_count.Text = "phy_stats_rx_drop_count:" + primePlcPhysicalLayerCountersClass.PhyStatsRxDropCount;
                }

                primePlc_phy_stats_rx_drop_count.Checked = isChecked_primePlc_phy_stats_rx_drop_count;
                primePlc_phy_stats_rx_drop_count.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(primePlc_phy_stats_rx_drop_count);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///  Read节点
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="child"></param>
        /// <param name="primePlcPhysicalLayerCountersClass"></param>
        /// <returns></returns>
        public bool RefreshTreeNode_PrimePlcPhysicalLayerCountersClass(DLMSOperator dlmsOper,
            TreeNode child,
            PrimePlcPhysicalLayerCountersClass primePlcPhysicalLayerCountersClass,
            Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Reads one counter or the logical name, chosen by the first label the child text
            // contains; readType decides as in the other refresh methods whether the label, the
            // export row or both receive the value.
            bool result = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = primePlcPhysicalLayerCountersClass;
            }

            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                // The logical name is read here with ReadLogicName, the read method this class
                // offers for it.
                result = primePlcPhysicalLayerCountersClass.ReadLogicName(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "logical_name:" + primePlcPhysicalLayerCountersClass.LogicalName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "logical_name:",
                                                                primePlcPhysicalLayerCountersClass.LogicalName};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("phy_stats_crc_incorrect_count"))
            {
                // A failed read leaves the label and export untouched and returns false, so the
                // caller can tell which attribute the device did not deliver.
                result = primePlcPhysicalLayerCountersClass.ReadPhyStatsCrcIncorrectCount(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "phy_stats_crc_incorrect_count:" + primePlcPhysicalLayerCountersClass.PhyStatsCrcIncorrectCount;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "phy_stats_crc_incorrect_count:",
                                                                primePlcPhysicalLayerCountersClass.PhyStatsCrcIncorrectCount.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("phy_stats_crc_fail_count"))
            {
                // Exports use ToString on the counter, while the label relies on string
                // concatenation; both give the same text for the value.
                result = primePlcPhysicalLayerCountersClass.ReadPhyStatsCrcFailCount(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "phy_stats_crc_fail_count:" + primePlcPhysicalLayerCountersClass.PhyStatsCrcFailCount;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "phy_stats_crc_fail_count:",
                                                                primePlcPhysicalLayerCountersClass.PhyStatsCrcFailCount.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("phy_stats_tx_drop_count"))
            {
                // Same structure as the branches above, for the transmit drop counter.
                result = primePlcPhysicalLayerCountersClass.ReadPhyStatsTxDropCount(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "phy_stats_tx_drop_count:" + primePlcPhysicalLayerCountersClass.PhyStatsTxDropCount;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "phy_stats_tx_drop_count:",
                                                                primePlcPhysicalLayerCountersClass.PhyStatsTxDropCount.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }
            else if (child.Text.Contains("phy_stats_rx_drop_count"))
            {
                // Last branch; a child whose text matches none of the labels falls through with
                // result still false.
                result = primePlcPhysicalLayerCountersClass.ReadPhyStatsRxDropCount(dlmsOper);
                if (result)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "phy_stats_rx_drop_count:" + primePlcPhysicalLayerCountersClass.PhyStatsRxDropCount;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] exportInfo = new string[3]{ "", "phy_stats_rx_drop_count:",
                                                                primePlcPhysicalLayerCountersClass.PhyStatsRxDropCount.ToString()};
                        SaveExportResult(exportInfo);
                    }
                }
            }

            return result;
        }
        /// <summary>
        ///  初始化InfoNode文本
        /// </summary>
        /// <param name="child"></param>
        public void InitRefreshTreeNode_PrimePlcPhysicalLayerCountersClass(TreeNode child)
        {
            // Strips values so each child shows only its label again; with the flag off, a
            // logical_name child is left unchanged.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
            }
            else if (child.Text.Contains("phy_stats_crc_incorrect_count"))
            {
                child.Text = "phy_stats_crc_incorrect_count";
            }
            else if (child.Text.Contains("phy_stats_crc_fail_count"))
            {
                child.Text = "phy_stats_crc_fail_count";
            }
            else if (child.Text.Contains("phy_stats_tx_drop_count"))
            {
                child.Text = "phy_stats_tx_drop_count";
            }
            else if (child.Text.Contains("phy_stats_rx_drop_count"))
            {
                child.Text = "phy_stats_rx_drop_count";
            }
        }
        /// <summary>
        /// 将PrimePlcPhysicalLayerCountersClass转为XmlElement
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="nodeclass"></param>
        /// <param name="xmldoc"></param>
        /// <returns></returns>
        public XmlElement CreateXmlElement_PrimePlcPhysicalLayerCountersClass(TreeNode treenode, NodeClass nodeclass,
            XmlDocument xmldoc)
        {

            // Writes the counters object in the Function, Item, object layout, using the class
            // name string that is stored with the node.
            XmlElement xmlclassitem = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlclassitem, treenode.Text, nodeclass.tItle, "PrimePlcPhysicalLayerCountersClass", treenode.Checked);
            PrimePlcPhysicalLayerCountersClass primePlcPhysicalLayerCountersClass = (PrimePlcPhysicalLayerCountersClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlclasitems = xmldoc.CreateElement("Item");
                xmlclasitems.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                {
                    SetAttribute(xmlclasitems, treenode, "logical_name");
                }
                // One SetAttribute call per counter child, using the same labels the loader passes
                // to GetIsChecked_ByXml.
                SetAttribute(xmlclasitems, treenode, "phy_stats_crc_incorrect_count");
                SetAttribute(xmlclasitems, treenode, "phy_stats_crc_fail_count");
                SetAttribute(xmlclasitems, treenode, "phy_stats_tx_drop_count");
                SetAttribute(xmlclasitems, treenode, "phy_stats_rx_drop_count");

                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer xs = new XmlSerializer(typeof(PrimePlcPhysicalLayerCountersClass));
                    xs.Serialize(ms, primePlcPhysicalLayerCountersClass);
                    // This reloads the shared xmldoc, replacing its content.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    xmlclasitems.AppendChild(xmldoc.DocumentElement);
                }
                // The Item element, holding the serialized counters, completes the layout the
                // loader expects.
                xmlclassitem.AppendChild(xmlclasitems);

            }

            return xmlclassitem;
        }
        #endregion

        #region PrimePlcMacSetupClass
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="treenode"></param>
        public void CreateTreeNode_PrimePlcMacSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            // Builds the MAC setup parent: an optional logical_name child, then seven MAC
            // parameter children with bare labels, each tagged with baseClass.
            treenode.Text = GetTreeNodeText(nodeclass);

            if (Global.IsAllClassAttribute)
            {
                TreeNode myTreenode = new TreeNode();

                myTreenode.Text = "logical_name";
                myTreenode.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(myTreenode);
            }

            // The MAC labels do not contain one another, so any Contains-based matching on them
            // picks a single child.
            TreeNode tn_mac_min_switch_search_time = new TreeNode();
            tn_mac_min_switch_search_time.Text = "mac_min_switch_search_time";
            tn_mac_min_switch_search_time.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_min_switch_search_time);

            TreeNode tn_mac_max_promotion_pdu = new TreeNode();
            tn_mac_max_promotion_pdu.Text = "mac_max_promotion_pdu";
            tn_mac_max_promotion_pdu.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_max_promotion_pdu);

            TreeNode tn_mac_promotion_pdu_tx_period = new TreeNode();
            tn_mac_promotion_pdu_tx_period.Text = "mac_promotion_pdu_tx_period";
            tn_mac_promotion_pdu_tx_period.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_promotion_pdu_tx_period);

            TreeNode tn_mac_beacons_per_frame = new TreeNode();
            tn_mac_beacons_per_frame.Text = "mac_beacons_per_frame";
            tn_mac_beacons_per_frame.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_beacons_per_frame);

            TreeNode tn_mac_scp_max_tx_attempts = new TreeNode();
            tn_mac_scp_max_tx_attempts.Text = "mac_scp_max_tx_attempts";
            tn_mac_scp_max_tx_attempts.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_scp_max_tx_attempts);

            TreeNode tn_mac_ctl_re_tx_timer = new TreeNode();
            tn_mac_ctl_re_tx_timer.Text = "mac_ctl_re_tx_timer";
            tn_mac_ctl_re_tx_timer.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_ctl_re_tx_timer);

            TreeNode tn_mac_max_ctl_re_tx = new TreeNode();
            tn_mac_max_ctl_re_tx.Text = "mac_max_ctl_re_tx";
            tn_mac_max_ctl_re_tx.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tn_mac_max_ctl_re_tx);
        }
        /// <summary>
        ///  Load节点
        /// </summary>
        /// <param name="treenode"></param>
        /// <param name="xmlnode"></param>
        /// <param name="nodeclass"></param>
        /// <returns></returns>
        public bool LoadXmlCreateTreeNode_PrimePlcMacSetupClass(TreeNode treenode,
            XmlNode xmlnode,
            NodeClass nodeclass)
        {
            // Rebuilds the MAC setup parent from saved XML with the same layout and failure
            // behaviour as the other loaders.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode items = xmlnode.FirstChild;

                // An empty Item leaves the default-constructed object for labels, while
                // nodeclass.baseClass and the child Tags keep their previous value.
                XmlNode primePlcMacSetupClassNode = items.FirstChild;
                PrimePlcMacSetupClass primePlcMacSetupClass = new PrimePlcMacSetupClass();
                if (primePlcMacSetupClassNode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument xml = new XmlDocument();

                        XmlSerializer xs = new XmlSerializer(typeof(PrimePlcMacSetupClass));

                        xml.LoadXml(primePlcMacSetupClassNode.OuterXml);
                        xml.Save(ms);

                        // Rewind needed because Save left the stream at its end.
                        ms.Position = 0;
                        primePlcMacSetupClass = (PrimePlcMacSetupClass)xs.Deserialize(ms);
                        nodeclass.baseClass = primePlcMacSetupClass;
                    }
                }

                treenode.Tag = nodeclass;

                // The logical_name child depends only on the flag at load time.
                if (Global.IsAllClassAttribute)
                {
                    TreeNode myTreenode = new TreeNode();

                    myTreenode.Text = "logical_name";
                    bool isChecked = GetIsChecked_ByXml(items, myTreenode.Text);
                    if (isChecked)
                    {
                        myTreenode.Text = "logical_name:" + primePlcMacSetupClass.LogicalName;
                    }

                    myTreenode.Checked = isChecked;
                    myTreenode.Tag = nodeclass.baseClass;

                    treenode.Nodes.Add(myTreenode);
                }

                // Children follow the same order as CreateTreeNode_PrimePlcMacSetupClass, so
                // positions match a freshly created tree.
                TreeNode tn_mac_min_switch_search_time = new TreeNode();
                tn_mac_min_switch_search_time.Text = "mac_min_switch_search_time";
                bool isChecked_mac_min_switch_search_time = GetIsChecked_ByXml(items, tn_mac_min_switch_search_time.Text);
                if (isChecked_mac_min_switch_search_time)
                {
                    // Label-to-property pairs here: min_switch_search_time with
                    // MacMinSwitchSearchTime, max_promotion_pdu with MacMaxPromotionPdu,
                    // promotion_pdu_tx_period with MacPromotionPduTxPeriod, beacons_per_frame with
                    // MacBeaconsPerFrame.
                    tn_mac_min_switch_search_time.Text = "mac_min_switch_search_time:" + primePlcMacSetupClass.MacMinSwitchSearchTime;
                }

                tn_mac_min_switch_search_time.Checked = isChecked_mac_min_switch_search_time;
                tn_mac_min_switch_search_time.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_min_switch_search_time);

                TreeNode tn_mac_max_promotion_pdu = new TreeNode();
                tn_mac_max_promotion_pdu.Text = "mac_max_promotion_pdu";
                bool isChecked_mac_max_promotion_pdu = GetIsChecked_ByXml(items, tn_mac_max_promotion_pdu.Text);
                if (isChecked_mac_max_promotion_pdu)
                {
                    tn_mac_max_promotion_pdu.Text = "mac_max_promotion_pdu:" + primePlcMacSetupClass.MacMaxPromotionPdu;
                }

                tn_mac_max_promotion_pdu.Checked = isChecked_mac_max_promotion_pdu;
                tn_mac_max_promotion_pdu.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_max_promotion_pdu);

                TreeNode tn_mac_promotion_pdu_tx_period = new TreeNode();
                tn_mac_promotion_pdu_tx_period.Text = "mac_promotion_pdu_tx_period";
                bool isChecked_mac_promotion_pdu_tx_period = GetIsChecked_ByXml(items, tn_mac_promotion_pdu_tx_period.Text);
                if (isChecked_mac_promotion_pdu_tx_period)
                {
                    tn_mac_promotion_pdu_tx_period.Text = "mac_promotion_pdu_tx_period:" + primePlcMacSetupClass.MacPromotionPduTxPeriod;
                }

                tn_mac_promotion_pdu_tx_period.Checked = isChecked_mac_promotion_pdu_tx_period;
                tn_mac_promotion_pdu_tx_period.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_promotion_pdu_tx_period);

                TreeNode tn_mac_beacons_per_frame = new TreeNode();
                tn_mac_beacons_per_frame.Text = "mac_beacons_per_frame";
                bool isChecked_mac_beacons_per_frame = GetIsChecked_ByXml(items, tn_mac_beacons_per_frame.Text);
                if (isChecked_mac_beacons_per_frame)
                {
                    tn_mac_beacons_per_frame.Text = "mac_beacons_per_frame:" + primePlcMacSetupClass.MacBeaconsPerFrame;
                }

                tn_mac_beacons_per_frame.Checked = isChecked_mac_beacons_per_frame;
                tn_mac_beacons_per_frame.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_beacons_per_frame);

                TreeNode tn_mac_scp_max_tx_attempts = new TreeNode();
                tn_mac_scp_max_tx_attempts.Text = "mac_scp_max_tx_attempts";
                bool isChecked_mac_scp_max_tx_attempts = GetIsChecked_ByXml(items, tn_mac_scp_max_tx_attempts.Text);
                if (isChecked_mac_scp_max_tx_attempts)
                {
                    // mac_scp_max_tx_attempts is shown from MacScpMaxTxAttempts when checked.
                    tn_mac_scp_max_tx_attempts.Text = "mac_scp_max_tx_attempts:" + primePlcMacSetupClass.MacScpMaxTxAttempts;
                }

                tn_mac_scp_max_tx_attempts.Checked = isChecked_mac_scp_max_tx_attempts;
                tn_mac_scp_max_tx_attempts.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_scp_max_tx_attempts);

                TreeNode tn_mac_ctl_re_tx_timer = new TreeNode();
                tn_mac_ctl_re_tx_timer.Text = "mac_ctl_re_tx_timer";
                bool isChecked_mac_ctl_re_tx_timer = GetIsChecked_ByXml(items, tn_mac_ctl_re_tx_timer.Text);
                if (isChecked_mac_ctl_re_tx_timer)
                {
                    // The two control retransmission children map to MacCtlReTxTimer and
                    // MacMaxCtlReTx; their labels do not contain each other.
                    tn_mac_ctl_re_tx_timer.Text = "mac_ctl_re_tx_timer:" + primePlcMacSetupClass.MacCtlReTxTimer;
                }

                tn_mac_ctl_re_tx_timer.Checked = isChecked_mac_ctl_re_tx_timer;
                tn_mac_ctl_re_tx_timer.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_ctl_re_tx_timer);

                TreeNode tn_mac_max_ctl_re_tx = new TreeNode();
                tn_mac_max_ctl_re_tx.Text = "mac_max_ctl_re_tx";
                bool isChecked_mac_max_ctl_re_tx = GetIsChecked_ByXml(items, tn_mac_max_ctl_re_tx.Text);
                if (isChecked_mac_max_ctl_re_tx)
                {
                    tn_mac_max_ctl_re_tx.Text = "mac_max_ctl_re_tx:" + primePlcMacSetupClass.MacMaxCtlReTx;
                }

                tn_mac_max_ctl_re_tx.Checked = isChecked_mac_max_ctl_re_tx;
                tn_mac_max_ctl_re_tx.Tag = nodeclass.baseClass;

                treenode.Nodes.Add(tn_mac_max_ctl_re_tx);

                // Reached only when every child was built; any exception along the way is rethrown
                // instead of returning false.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}

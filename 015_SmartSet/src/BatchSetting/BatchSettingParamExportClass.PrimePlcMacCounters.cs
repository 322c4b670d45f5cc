/*
 * Builds, restores, reads and saves batch-setting tree entries for three classes:
 * PrimePlcMacCountersClass, PrimePlcMacNetworkAdministrationDataClass and
 * PrimePlcApplicationIdentificationClass. Each class's tree node gets one child per attribute,
 * plus logical_name only while Global.IsAllClassAttribute is set. In the create and load steps,
 * every child's Tag points at the one instance held in NodeClass.baseClass. Saving writes a
 * Function element with an Item child that carries entries from SetAttribute, followed by the
 * XmlSerializer form of that instance; loading deserializes Item's first child and checks children
 * from the stored entries. Refresh methods pick an attribute by matching the child's label, read
 * it through the DLMSOperator, and show or export the value according to Enum_ReadType. The Init
 * methods strip the value back off the label, and the application identification class has only
 * the create and load steps.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Opal;
using BLL;
using System.Xml;
using System.IO;
using System.Xml.Serialization;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        /// <summary>
        /// Fills a fresh tree node with bare attribute labels: six children, or seven with
        /// logical_name. No child is checked and the parent's Tag is left as it is. These exact
        /// label strings are what the refresh, init and save methods look for, so a renamed label
        /// here must be renamed in all of them.
        /// </summary>
        public void CreateTreeNode_PrimePlcMacCountersClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            //添加节点
            TreeNode child;
            // The same flag also gates logical_name in load, refresh, init and save. If the flag
            // is off when a tree is built, that child is simply never created.
            if (Global.IsAllClassAttribute)
            {
                child = new TreeNode();
                child.Text = "logical_name";
                // Every child gets the same object reference. A value read into that object
                // through one child is therefore visible from all its siblings.
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            child = new TreeNode();
            child.Text = "mac_tx_data_pkt_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_rx_data_pkt_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_tx_ctrl_pkt_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_rx_ctrl_pkt_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_csma_fail_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_csma_ch_busy_count";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Rebuilds the node from a saved Function element shaped as Function (with a Name
        /// attribute) → Item → serialized object. The method returns true when it finishes and
        /// otherwise throws; it never returns false.
        /// </summary>
        public bool LoadXmlCreateTreeNode_PrimePlcMacCountersClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // When the Name attribute is absent, the indexer yields null and reading Value
                // throws. That exception reaches the caller through the catch below.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                // The Item element is taken to be the Function element's first child. If xmlnode
                // has no child nodes, ItemsNode is null and the next line throws.
                XmlNode ItemsNode = xmlnode.FirstChild;
                // The serialized object is read as Item's first child. CreateXmlElement appends it
                // to Item after the per-attribute SetAttribute calls.
                XmlNode seclectnode = ItemsNode.FirstChild;

                //实例化一个PrimePlcMacCountersClass类	
                PrimePlcMacCountersClass primePlcMacCountersClass = new PrimePlcMacCountersClass();
                // With no serialized child, nodeclass.baseClass keeps whatever it already held,
                // and the child Tags below use that. The labels, however, take their values from
                // the freshly constructed default instance.
                if (seclectnode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        // Copying the fragment into its own XmlDocument lets it be saved to the
                        // stream as a complete document, which is the form XmlSerializer reads.
                        doc.LoadXml(seclectnode.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(PrimePlcMacCountersClass));
                        doc.Save(ms);
                        // Saving leaves the stream positioned at its end. Rewinding to 0 lets
                        // Deserialize read the document from the start.
                        ms.Position = 0;
                        primePlcMacCountersClass = (PrimePlcMacCountersClass)serializer.Deserialize(ms);
                        // The restored instance replaces baseClass, so the children created below
                        // refer to the saved values.
                        nodeclass.baseClass = primePlcMacCountersClass;
                    }
                }

                // The parent holds the NodeClass wrapper, whose tItle and baseClass the save
                // method uses. Each child holds only the class instance.
                treenode.Tag = nodeclass;

                //添加节点
                TreeNode child;
                bool ischecked;
                if (Global.IsAllClassAttribute)
                {
                    child = new TreeNode();
                    child.Text = "logical_name";
                    // The checked lookup must use the bare name, so it runs before any ":value"
                    // suffix is added to the label.
                    ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                    if (ischecked)
                    {
                        // Only checked children show a value. Unchecked ones keep the bare label
                        // and have Checked set to false.
                        child.Text = "logical_name:" + primePlcMacCountersClass.LogicalName.ToString();
                    }
                    child.Checked = ischecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                child = new TreeNode();
                child.Text = "mac_tx_data_pkt_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    // A checked child whose MacTxDataPktCount is 42 gets the label
                    // "mac_tx_data_pkt_count:42".
                    child.Text = "mac_tx_data_pkt_count:" + primePlcMacCountersClass.MacTxDataPktCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_rx_data_pkt_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_rx_data_pkt_count:" + primePlcMacCountersClass.MacRxDataPktCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_tx_ctrl_pkt_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_tx_ctrl_pkt_count:" + primePlcMacCountersClass.MacTxCtrlPktCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_rx_ctrl_pkt_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_rx_ctrl_pkt_count:" + primePlcMacCountersClass.MacRxCtrlPktCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_csma_fail_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_csma_fail_count:" + primePlcMacCountersClass.MacCsmaFailCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_csma_ch_busy_count";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_csma_ch_busy_count:" + primePlcMacCountersClass.MacCsmaChBusyCount.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                // Reached only when every step above completed without an exception.
                return true;
            }
            catch (Exception e)
            {
                // Rethrows the caught exception object, so callers handle load failures
                // themselves.
                throw e;
            }
        }
        /// <summary>
        /// Reads the single attribute that the child's label names, then routes the result by
        /// readType. ReadType_onlyShow updates only the label, ReadType_onlyExport only calls
        /// SaveExportResult, and any other value does both. Returns the read's success flag.
        /// </summary>
        public bool RefreshTreeNode_PrimePlcMacCountersClass(DLMSOperator dlmsOper, TreeNode child, PrimePlcMacCountersClass primePlcMacCountersClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Stays false when no branch matches, for example a logical_name child while
            // Global.IsAllClassAttribute is off, or when the chosen read fails.
            bool isexute = false;
            // Outside export-only mode, the child is pointed at the instance being read, so the
            // label and the Tag describe the same object. Export-only mode leaves the tree
            // untouched.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = primePlcMacCountersClass;
            }
            // Matching uses Contains on the whole label, so it works on both a bare
            // "mac_csma_fail_count" and a refreshed "mac_csma_fail_count:3". The first branch that
            // matches is the only one that runs.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                // The read result gates both outputs. On failure the old label stays in place and
                // no export row is written.
                isexute = primePlcMacCountersClass.ReadLogicName(dlmsOper);
                if (isexute)
                {
                    // This test and the one below split the modes: onlyShow passes only this one,
                    // onlyExport passes only the next one, and any other mode passes both.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "logical_name:" + primePlcMacCountersClass.LogicalName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row has three cells: an empty first cell, the label with its
                        // colon, and the value text.
                        SaveExportResult(new string[] { "", "logical_name:", primePlcMacCountersClass.LogicalName.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_tx_data_pkt_count"))
            {
                // The counter branches below follow the same pattern as logical_name, each with
                // its own Read method and property.
                isexute = primePlcMacCountersClass.ReadMacTxDataPktCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_tx_data_pkt_count:" + primePlcMacCountersClass.MacTxDataPktCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_tx_data_pkt_count:", primePlcMacCountersClass.MacTxDataPktCount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_rx_data_pkt_count"))
            {
                isexute = primePlcMacCountersClass.ReadMacRxDataPktCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_rx_data_pkt_count:" + primePlcMacCountersClass.MacRxDataPktCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_rx_data_pkt_count:", primePlcMacCountersClass.MacRxDataPktCount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_tx_ctrl_pkt_count"))
            {
                isexute = primePlcMacCountersClass.ReadMacTxCtrlPktCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_tx_ctrl_pkt_count:" + primePlcMacCountersClass.MacTxCtrlPktCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_tx_ctrl_pkt_count:", primePlcMacCountersClass.MacTxCtrlPktCount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_rx_ctrl_pkt_count"))
            {
                isexute = primePlcMacCountersClass.ReadMacRxCtrlPktCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_rx_ctrl_pkt_count:" + primePlcMacCountersClass.MacRxCtrlPktCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_rx_ctrl_pkt_count:", primePlcMacCountersClass.MacRxCtrlPktCount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_csma_fail_count"))
            {
                isexute = primePlcMacCountersClass.ReadMacCsmaFailCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_csma_fail_count:" + primePlcMacCountersClass.MacCsmaFailCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_csma_fail_count:", primePlcMacCountersClass.MacCsmaFailCount.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_csma_ch_busy_count"))
            {
                // This is the last branch; a label that matches none of the names falls through
                // with isexute still false.
                isexute = primePlcMacCountersClass.ReadMacCsmaChBusyCount(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_csma_ch_busy_count:" + primePlcMacCountersClass.MacCsmaChBusyCount.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_csma_ch_busy_count:", primePlcMacCountersClass.MacCsmaChBusyCount.ToString() });
                    }
                }
            }
            // True only when a branch matched and its read succeeded.
            return isexute;
        }
        /// <summary>
        /// Puts a child's label back to its bare attribute name before a new read, for example
        /// "mac_rx_ctrl_pkt_count:7" becomes "mac_rx_ctrl_pkt_count". It uses the same branch order
        /// and flag gate as the refresh method. A label matching no name is left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_PrimePlcMacCountersClass(TreeNode child)
        {
            // A logical_name label is reset only while the flag is set, mirroring the refresh
            // method's gate.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
                return;
            }
            else if (child.Text.Contains("mac_tx_data_pkt_count"))
            {
                child.Text = "mac_tx_data_pkt_count";
                return;
            }
            else if (child.Text.Contains("mac_rx_data_pkt_count"))
            {
                child.Text = "mac_rx_data_pkt_count";
                return;
            }
            else if (child.Text.Contains("mac_tx_ctrl_pkt_count"))
            {
                child.Text = "mac_tx_ctrl_pkt_count";
                return;
            }
            else if (child.Text.Contains("mac_rx_ctrl_pkt_count"))
            {
                child.Text = "mac_rx_ctrl_pkt_count";
                return;
            }
            else if (child.Text.Contains("mac_csma_fail_count"))
            {
                child.Text = "mac_csma_fail_count";
                return;
            }
            else if (child.Text.Contains("mac_csma_ch_busy_count"))
            {
                child.Text = "mac_csma_ch_busy_count";
                return;
            }
        }
        /// <summary>
        /// Serializes the tree node into a Function element whose layout the load method reads
        /// back: node attributes on Function, then an Item child that carries attribute entries and
        /// the serialized baseClass instance.
        /// </summary>
        public XmlElement CreateXmlElement_PrimePlcMacCountersClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement rootnode = xmldoc.CreateElement("Function");
            // Writes the node's label, the NodeClass title, the literal class name and the node's
            // checked state through SetAttributeNode.
            SetAttributeNode(rootnode, treenode.Text, nodeclass.tItle, "PrimePlcMacCountersClass", treenode.Checked);
            // The cast throws InvalidCastException when baseClass holds an instance of some other
            // class.
            PrimePlcMacCountersClass primePlcMacCountersClass = (PrimePlcMacCountersClass)nodeclass.baseClass;
            // A node with no children produces a bare Function element with no Item child.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement itemnode = xmldoc.CreateElement("Item");
                // Item records the parent's own checked state as "1" or "0".
                itemnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                {
                    // The names and the flag gate match the tree-building methods, so the loader's
                    // GetIsChecked_ByXml(ItemsNode, name) calls look up the same names.
                    SetAttribute(itemnode, treenode, "logical_name");
                }
                SetAttribute(itemnode, treenode, "mac_tx_data_pkt_count");
                SetAttribute(itemnode, treenode, "mac_rx_data_pkt_count");
                SetAttribute(itemnode, treenode, "mac_tx_ctrl_pkt_count");
                SetAttribute(itemnode, treenode, "mac_rx_ctrl_pkt_count");
                SetAttribute(itemnode, treenode, "mac_csma_fail_count");
                SetAttribute(itemnode, treenode, "mac_csma_ch_busy_count");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PrimePlcMacCountersClass));
                    // Serializes the instance's current values, including any written into it by
                    // earlier refresh reads.
                    serializer.Serialize(ms, primePlcMacCountersClass);
                    // The bytes are decoded as UTF-8. Loading into xmldoc replaces that document's
                    // root, and the new root is then moved under the Item node.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    // Appended after the SetAttribute calls, this element is the child the loader
                    // reads as Item's FirstChild, provided those calls add only attributes.
                    itemnode.AppendChild(xmldoc.DocumentElement);
                }
                // Item goes under Function only once it holds both the attribute entries and the
                // serialized object.
                rootnode.AppendChild(itemnode);
            }
            // The returned element is not attached to any parent. The caller decides where it goes
            // in xmldoc.
            return rootnode;
        }
        /// <summary>
        /// Same tree-building steps as for the counters class, with five list attributes instead of
        /// six counters. Again logical_name is added only under the flag, and every child shares
        /// baseClass.
        /// </summary>
        public void CreateTreeNode_PrimePlcMacNetworkAdministrationDataClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            //添加节点
            TreeNode child;
            if (Global.IsAllClassAttribute)
            {
                child = new TreeNode();
                child.Text = "logical_name";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            child = new TreeNode();
            child.Text = "mac_list_multicast_entries";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_list_switch_table";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_list_direct_table";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_list_available_switches";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "mac_list_phy_comm";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Restores the network administration node from the Function → Item → serialized-object
        /// layout. Like the counters loader, it returns true or throws.
        /// </summary>
        public bool LoadXmlCreateTreeNode_PrimePlcMacNetworkAdministrationDataClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // A missing Name attribute throws here, and the exception propagates out of the
                // method.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode ItemsNode = xmlnode.FirstChild;
                XmlNode seclectnode = ItemsNode.FirstChild;

                //实例化一个PrimePlcMacNetworkAdministrationDataClass类	
                PrimePlcMacNetworkAdministrationDataClass primePlcMacNetworkAdministrationDataClass = new PrimePlcMacNetworkAdministrationDataClass();
                // When Item has no child, baseClass is not replaced and the labels read from a
                // default instance.
                if (seclectnode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(seclectnode.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(PrimePlcMacNetworkAdministrationDataClass));
                        doc.Save(ms);
                        // Rewinding is required here as well, because Save leaves the stream at
                        // its end.
                        ms.Position = 0;
                        primePlcMacNetworkAdministrationDataClass = (PrimePlcMacNetworkAdministrationDataClass)serializer.Deserialize(ms);
                        // The deserialized instance becomes the object every child below refers
                        // to.
                        nodeclass.baseClass = primePlcMacNetworkAdministrationDataClass;
                    }
                }

                treenode.Tag = nodeclass;

                //添加节点
                TreeNode child;
                bool ischecked;
                if (Global.IsAllClassAttribute)
                {
                    child = new TreeNode();
                    child.Text = "logical_name";
                    // The bare name is looked up before the label gains its value suffix.
                    ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                    if (ischecked)
                    {
                        child.Text = "logical_name:" + primePlcMacNetworkAdministrationDataClass.LogicalName.ToString();
                    }
                    child.Checked = ischecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                child = new TreeNode();
                child.Text = "mac_list_multicast_entries";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    // Checked children show "name:" followed by the list property's ToString()
                    // text. Unchecked children keep the bare name.
                    child.Text = "mac_list_multicast_entries:" + primePlcMacNetworkAdministrationDataClass.MacListMulticastEntries.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_list_switch_table";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_list_switch_table:" + primePlcMacNetworkAdministrationDataClass.MacListSwitchTable.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_list_direct_table";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_list_direct_table:" + primePlcMacNetworkAdministrationDataClass.MacListDirectTable.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_list_available_switches";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_list_available_switches:" + primePlcMacNetworkAdministrationDataClass.MacListAvailableSwitches.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "mac_list_phy_comm";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "mac_list_phy_comm:" + primePlcMacNetworkAdministrationDataClass.MacListPhyComm.ToString();
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                // Reached only when no step threw.
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Reads one network administration attribute chosen by the child's label and routes the
        /// result by readType in the same way as the counters refresh: label only, export only, or
        /// both. Returns false on a failed read or an unmatched label.
        /// </summary>
        public bool RefreshTreeNode_PrimePlcMacNetworkAdministrationDataClass(DLMSOperator dlmsOper, TreeNode child, PrimePlcMacNetworkAdministrationDataClass primePlcMacNetworkAdministrationDataClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool isexute = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = primePlcMacNetworkAdministrationDataClass;
            }
            // Branches are tried in order and matched with Contains, so the first name found
            // anywhere in the label wins.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                isexute = primePlcMacNetworkAdministrationDataClass.ReadLogicName(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "logical_name:" + primePlcMacNetworkAdministrationDataClass.LogicalName;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "logical_name:", primePlcMacNetworkAdministrationDataClass.LogicalName.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_list_multicast_entries"))
            {
                // A failed read leaves the label as it was and writes no export row.
                isexute = primePlcMacNetworkAdministrationDataClass.ReadMacListMulticastEntries(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_list_multicast_entries:" + primePlcMacNetworkAdministrationDataClass.MacListMulticastEntries.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_list_multicast_entries:", primePlcMacNetworkAdministrationDataClass.MacListMulticastEntries.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_list_switch_table"))
            {
                isexute = primePlcMacNetworkAdministrationDataClass.ReadMacListSwitchTable(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_list_switch_table:" + primePlcMacNetworkAdministrationDataClass.MacListSwitchTable.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_list_switch_table:", primePlcMacNetworkAdministrationDataClass.MacListSwitchTable.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_list_direct_table"))
            {
                isexute = primePlcMacNetworkAdministrationDataClass.ReadMacListDirectTable(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_list_direct_table:" + primePlcMacNetworkAdministrationDataClass.MacListDirectTable.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_list_direct_table:", primePlcMacNetworkAdministrationDataClass.MacListDirectTable.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_list_available_switches"))
            {
                isexute = primePlcMacNetworkAdministrationDataClass.ReadMacListAvailableSwitches(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_list_available_switches:" + primePlcMacNetworkAdministrationDataClass.MacListAvailableSwitches.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_list_available_switches:", primePlcMacNetworkAdministrationDataClass.MacListAvailableSwitches.ToString() });
                    }
                }
            }
            else if (child.Text.Contains("mac_list_phy_comm"))
            {
                isexute = primePlcMacNetworkAdministrationDataClass.ReadMacListPhyComm(dlmsOper);
                if (isexute)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "mac_list_phy_comm:" + primePlcMacNetworkAdministrationDataClass.MacListPhyComm.ToString();
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "mac_list_phy_comm:", primePlcMacNetworkAdministrationDataClass.MacListPhyComm.ToString() });
                    }
                }
            }
            // Returns the success flag of the branch that ran, or false when none ran.
            return isexute;
        }
        /// <summary>
        /// Strips the ":value" suffix from a network administration child's label, using the same
        /// branch order and flag gate as its refresh method.
        /// </summary>
        public void InitRefreshTreeNode_PrimePlcMacNetworkAdministrationDataClass(TreeNode child)
        {
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
                return;
            }
            else if (child.Text.Contains("mac_list_multicast_entries"))
            {
                child.Text = "mac_list_multicast_entries";
                return;
            }
            else if (child.Text.Contains("mac_list_switch_table"))
            {
                child.Text = "mac_list_switch_table";
                return;
            }
            else if (child.Text.Contains("mac_list_direct_table"))
            {
                child.Text = "mac_list_direct_table";
                return;
            }
            else if (child.Text.Contains("mac_list_available_switches"))
            {
                child.Text = "mac_list_available_switches";
                return;
            }
            else if (child.Text.Contains("mac_list_phy_comm"))
            {
                child.Text = "mac_list_phy_comm";
                return;
            }
        }
        /// <summary>
        /// Builds the same Function → Item → serialized-object layout as the counters save, here
        /// for the network administration class, so the matching loader can read it back.
        /// </summary>
        public XmlElement CreateXmlElement_PrimePlcMacNetworkAdministrationDataClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement rootnode = xmldoc.CreateElement("Function");
            SetAttributeNode(rootnode, treenode.Text, nodeclass.tItle, "PrimePlcMacNetworkAdministrationDataClass", treenode.Checked);
            // Throws InvalidCastException when baseClass holds a different class.
            PrimePlcMacNetworkAdministrationDataClass primePlcMacNetworkAdministrationDataClass = (PrimePlcMacNetworkAdministrationDataClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement itemnode = xmldoc.CreateElement("Item");
                itemnode.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                {
                    SetAttribute(itemnode, treenode, "logical_name");
                }
                // Attribute entries are written in tree order, with logical_name first when the
                // flag is set.
                SetAttribute(itemnode, treenode, "mac_list_multicast_entries");
                SetAttribute(itemnode, treenode, "mac_list_switch_table");
                SetAttribute(itemnode, treenode, "mac_list_direct_table");
                SetAttribute(itemnode, treenode, "mac_list_available_switches");
                SetAttribute(itemnode, treenode, "mac_list_phy_comm");
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PrimePlcMacNetworkAdministrationDataClass));
                    serializer.Serialize(ms, primePlcMacNetworkAdministrationDataClass);
                    // UTF-8 decoding is also used here. The root of xmldoc is replaced and then
                    // moved under Item, in the same way as for the counters class.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(ms.ToArray()));
                    // Placed after the attribute entries so that it ends up as Item's first child,
                    // the node the loader deserializes.
                    itemnode.AppendChild(xmldoc.DocumentElement);
                }
                rootnode.AppendChild(itemnode);
            }
            // The element is returned detached; the caller places it in the document.
            return rootnode;
        }
        /// <summary>
        /// Builds the identification node with firmware_version, vendor_Id and product_Id, plus
        /// logical_name under the flag. Every child shares baseClass, as in the other create
        /// methods.
        /// </summary>
        public void CreateTreeNode_PrimePlcApplicationIdentificationClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            //添加节点
            TreeNode child;
            // This flag gate matches the one in the loader below, which is the other step shown
            // for this class.
            if (Global.IsAllClassAttribute)
            {
                child = new TreeNode();
                child.Text = "logical_name";
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
            }
            child = new TreeNode();
            child.Text = "firmware_version";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "vendor_Id";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "product_Id";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Restores the identification node from its saved Function element. It follows the same
        /// steps as the two loaders above and returns true or throws.
        /// </summary>
        public bool LoadXmlCreateTreeNodePrimePlcApplicationIdentificationClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode ItemsNode = xmlnode.FirstChild;
                XmlNode seclectnode = ItemsNode.FirstChild;

                //实例化一个PrimePlcApplicationIdentificationClass类	
                PrimePlcApplicationIdentificationClass primePlcApplicationIdentificationClass = new PrimePlcApplicationIdentificationClass();
                // Without a serialized child, baseClass keeps its earlier value and the labels use
                // the defaults of the new instance.
                if (seclectnode != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(seclectnode.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(PrimePlcApplicationIdentificationClass));
                        doc.Save(ms);
                        ms.Position = 0;
                        // XmlSerializer rebuilds the instance from the rewound stream.
                        primePlcApplicationIdentificationClass = (PrimePlcApplicationIdentificationClass)serializer.Deserialize(ms);
                        // Replacing baseClass makes the saved identification values the object the
                        // children point to.
                        nodeclass.baseClass = primePlcApplicationIdentificationClass;
                    }
                }

                treenode.Tag = nodeclass;

                //添加节点
                TreeNode child;
                bool ischecked;
                if (Global.IsAllClassAttribute)
                {
                    child = new TreeNode();
                    child.Text = "logical_name";
                    // The lookup uses the bare name before any value is appended.
                    ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                    if (ischecked)
                    {
                        // These labels concatenate the properties directly. In C#, concatenating a
                        // null reference adds nothing, so a null value gives a label such as
                        // "logical_name:".
                        child.Text = "logical_name:" + primePlcApplicationIdentificationClass.LogicalName;
                    }
                    child.Checked = ischecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }
                child = new TreeNode();
                child.Text = "firmware_version";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    // The firmware_version, vendor_Id and product_Id labels below follow the same
                    // checked-only "name:value" pattern.
                    child.Text = "firmware_version:" + primePlcApplicationIdentificationClass.FirmwareVersion;
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "vendor_Id";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "vendor_Id:" + primePlcApplicationIdentificationClass.VendorId;
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                child = new TreeNode();
                child.Text = "product_Id";
                ischecked = GetIsChecked_ByXml(ItemsNode, child.Text);
                if (ischecked)
                {
                    child.Text = "product_Id:" + primePlcApplicationIdentificationClass.ProductId;
                }
                child.Checked = ischecked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                // True is returned only after every child has been added.
                return true;
            }
            catch (Exception e)
            {
                // The caught exception is rethrown to the caller unchanged.
                throw e;
            }
        }
    }
}

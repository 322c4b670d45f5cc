/*
 * Links two attribute-holding objects to a TreeView. Each object gets a parent node with one child
 * per attribute, each child tagged with the object, and a logical_name child exists only while
 * Global.IsAllClassAttribute is set. A refresh method reads the single attribute named by a
 * child's text through the DLMSOperator. Depending on the read mode, it writes "name:value" into
 * the child text, an export row through SaveExportResult, or both, and the matching init method
 * strips the value back to the bare name. CreateXmlElement_ methods save a node as a Function
 * element holding an Item with per-attribute entries and the XmlSerializer form of the object, and
 * LoadXmlCreateTreeNode_ rebuilds the children and the object from that layout. The attribute name
 * strings act as keys shared by every step, so they must be spelled identically in all of them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BLL;
using System.Xml.Schema;
using System.Xml.Serialization;
using SmartSet.Forms;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region  PrimePlcMacSetupClass
        /// <summary>
        /// Reads one attribute, chosen by which name the child's text contains. Returns true only
        /// if a branch matched and its read succeeded; text that matches no branch returns false
        /// without any call on dlmsOper.
        /// </summary>
        public bool RefreshTreeNode_PrimePlcMacSetupClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.Opal.PrimePlcMacSetupClass primePlcMacSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Stays false when no branch matches, so the caller sees an unknown child the same way
            // as a failed read.
            bool retz = false;
            // In onlyExport mode the tree is left untouched, Tag included. Otherwise the child is
            // rebound to the object passed in, so its Tag points at the instance whose property is
            // about to be filled by the read.
            if(readType != Enum_ReadType.ReadType_onlyExport)
            child.Tag = primePlcMacSetupClass;
            // Contains is used rather than equality so that a child already showing "name:value"
            // from an earlier refresh still matches its branch. Only the first matching branch
            // runs. When IsAllClassAttribute is false, a logical_name child falls through every
            // test and the method returns false.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                // The bool from the Read call decides success, and the shown value is taken from
                // the LogicalName property afterwards, so that property must have been filled by
                // the read.
                retz = primePlcMacSetupClass.ReadLogicName(dlmsOper);
                // On a failed read the child keeps its previous text, including any old value, and
                // no export row is written.
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "logical_name:" + primePlcMacSetupClass.LogicalName.ToString();
                    // onlyExport and ShowAndExport write an export row. Only onlyShow skips it.
                    // Each row is an empty first cell, the name with its colon, and the value
                    // text.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "logical_name:", primePlcMacSetupClass.LogicalName.ToString() });
                }
            }
            else if (child.Text.Contains("mac_min_switch_search_time"))
            {
                // Each branch below follows the same read, show, export sequence; only the
                // attribute name, the read method and the property differ.
                retz = primePlcMacSetupClass.ReadMacMinSwitchSearchTime(dlmsOper);
                if (retz)
                {
                    // Example: a read value of 30 gives the text "mac_min_switch_search_time:30".
                    // InitRefreshTreeNode_ later clears the value by resetting the whole text to
                    // the bare name.
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_min_switch_search_time:" + primePlcMacSetupClass.MacMinSwitchSearchTime.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_min_switch_search_time:", primePlcMacSetupClass.MacMinSwitchSearchTime.ToString() });
                }
            }
            else if (child.Text.Contains("mac_max_promotion_pdu"))
            {
                // "mac_max_promotion_pdu" is not part of "mac_promotion_pdu_tx_period", nor the
                // reverse, so neither branch can take the other's node. A new name that contains
                // an earlier-tested name would have to be tested before it.
                retz = primePlcMacSetupClass.ReadMacMaxPromotionPdu(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_max_promotion_pdu:" + primePlcMacSetupClass.MacMaxPromotionPdu.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_max_promotion_pdu:", primePlcMacSetupClass.MacMaxPromotionPdu.ToString() });
                }
            }
            else if (child.Text.Contains("mac_promotion_pdu_tx_period"))
            {
                // Each refresh touches exactly one attribute, so refreshing a whole node takes one
                // call per child.
                retz = primePlcMacSetupClass.ReadMacPromotionPduTxPeriod(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_promotion_pdu_tx_period:" + primePlcMacSetupClass.MacPromotionPduTxPeriod.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_promotion_pdu_tx_period:", primePlcMacSetupClass.MacPromotionPduTxPeriod.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacons_per_frame"))
            {
                retz = primePlcMacSetupClass.ReadMacBeaconsPerFrame(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacons_per_frame:" + primePlcMacSetupClass.MacBeaconsPerFrame.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacons_per_frame:", primePlcMacSetupClass.MacBeaconsPerFrame.ToString() });
                }
            }
            else if (child.Text.Contains("mac_scp_max_tx_attempts"))
            {
                retz = primePlcMacSetupClass.ReadMacScpMaxTxAttempts(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_scp_max_tx_attempts:" + primePlcMacSetupClass.MacScpMaxTxAttempts.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_scp_max_tx_attempts:", primePlcMacSetupClass.MacScpMaxTxAttempts.ToString() });
                }
            }
            else if (child.Text.Contains("mac_ctl_re_tx_timer"))
            {
                // "mac_ctl_re_tx_timer" and "mac_max_ctl_re_tx" share the text ctl_re_tx, but
                // neither full name contains the other, so the order of these two branches does
                // not change which one runs.
                retz = primePlcMacSetupClass.ReadMacCtlReTxTimer(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_ctl_re_tx_timer:" + primePlcMacSetupClass.MacCtlReTxTimer.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_ctl_re_tx_timer:", primePlcMacSetupClass.MacCtlReTxTimer.ToString() });
                }
            }
            else if (child.Text.Contains("mac_max_ctl_re_tx"))
            {
                // Last branch for this class. Text that gets past it, such as a child name from
                // another class, leaves retz false with only the Tag possibly changed.
                retz = primePlcMacSetupClass.ReadMacMaxCtlReTx(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_max_ctl_re_tx:" + primePlcMacSetupClass.MacMaxCtlReTx.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_max_ctl_re_tx:", primePlcMacSetupClass.MacMaxCtlReTx.ToString() });
                }
            }
            // There is no exception handling here, so an exception thrown by a read method
            // propagates to the caller instead of becoming false.
            return retz;
        }

        /// <summary>
        /// Puts a child back to its bare attribute name, dropping any ":value" left by a refresh;
        /// for example "mac_beacons_per_frame:4" becomes "mac_beacons_per_frame". Tag and Checked
        /// are not changed, and text that matches no name is left as it is.
        /// </summary>
        public void InitRefreshTreeNode_PrimePlcMacSetupClass(TreeNode child)
        {
            // The logical_name test carries the same flag condition as the refresh, so with
            // IsAllClassAttribute off such a child keeps its text.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
                return;
            }
            // Each test returns after the first match, mirroring the else-if order of the refresh
            // method.
            if (child.Text.Contains("mac_min_switch_search_time"))
            {
                child.Text = "mac_min_switch_search_time";
                return;
            }
            if (child.Text.Contains("mac_max_promotion_pdu"))
            {
                child.Text = "mac_max_promotion_pdu";
                return;
            }
            if (child.Text.Contains("mac_promotion_pdu_tx_period"))
            {
                child.Text = "mac_promotion_pdu_tx_period";
                return;
            }
            if (child.Text.Contains("mac_beacons_per_frame"))
            {
                child.Text = "mac_beacons_per_frame";
                return;
            }
            if (child.Text.Contains("mac_scp_max_tx_attempts"))
            {
                child.Text = "mac_scp_max_tx_attempts";
                return;
            }
            if (child.Text.Contains("mac_ctl_re_tx_timer"))
            {
                child.Text = "mac_ctl_re_tx_timer";
                return;
            }
            if (child.Text.Contains("mac_max_ctl_re_tx"))
            {
                child.Text = "mac_max_ctl_re_tx";
                return;
            }


        }

        /// <summary>
        /// Serializes one tree node into a new Function element. The returned element is created by
        /// xmldoc but is not attached to any parent here, so the caller must place it.
        /// </summary>
        public XmlElement CreateXmlElement_PrimePlcMacSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement newfunction = xmldoc.CreateElement("Function");
            // The string "PrimePlcMacSetupClass" is fixed in this method, so every element it
            // produces carries this class's key whatever the node text says.
            SetAttributeNode(newfunction, treenode.Text, nodeclass.tItle, "PrimePlcMacSetupClass", treenode.Checked);
            // The direct cast throws InvalidCastException if baseClass holds another type, so a
            // node handled here must keep NodeClass.baseClass set to a PrimePlcMacSetupClass.
            SmartSet.Forms.Opal.PrimePlcMacSetupClass primePlcMacSetupClass = (SmartSet.Forms.Opal.PrimePlcMacSetupClass)nodeclass.baseClass;
            // A node with no children gets only the bare Function element, with no Item and no
            // serialized object.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                // Item is created by xmldoc before the LoadXml below, so it is owned by that same
                // document and can take the loaded root as a child.
                XmlElement newitem = xmldoc.CreateElement("Item");
                // IsChecked is "1" or "0" and reflects the parent node; the per-attribute entries
                // that follow are keyed by the attribute names.
                newitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // logical_name is written only under the same flag that decides whether its child
                // node exists, which keeps the written names in step with the tree.
                if (Global.IsAllClassAttribute)
                    SetAttribute(newitem, treenode, "logical_name");
                // These names are matched by text, so their spelling must agree with the child
                // texts and with the names used when the element is read back.
                SetAttribute(newitem, treenode, "mac_min_switch_search_time");
                SetAttribute(newitem, treenode, "mac_max_promotion_pdu");
                SetAttribute(newitem, treenode, "mac_promotion_pdu_tx_period");
                SetAttribute(newitem, treenode, "mac_beacons_per_frame");
                SetAttribute(newitem, treenode, "mac_scp_max_tx_attempts");
                SetAttribute(newitem, treenode, "mac_ctl_re_tx_timer");
                SetAttribute(newitem, treenode, "mac_max_ctl_re_tx");
                // The stream is used only for this conversion; its bytes are turned into a string
                // and loaded before it is disposed.
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // A new XmlSerializer is built on each call and writes the object's public
                    // serializable members into the stream as one XML document.
                    XmlSerializer xmlser = new XmlSerializer(typeof(SmartSet.Forms.Opal.PrimePlcMacSetupClass));
                    xmlser.Serialize(ms, primePlcMacSetupClass);
                    // LoadXml replaces everything xmldoc held with the serialized object, so the
                    // "Function" and "Item" elements must already exist before this line. The new
                    // root is then appended under "Item". LoadXmlCreateTreeNode_ reads that root
                    // back as the Item's first child. The bytes are decoded as UTF-8, the
                    // encoding the serializer wrote.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    newitem.AppendChild(xmldoc.DocumentElement);
                }
                // Function ends up with Item as its first child, which is the position
                // LoadXmlCreateTreeNode_ reads through xmlnode.FirstChild.
                newfunction.AppendChild(newitem);
            }
            return newfunction;
        }
        #endregion

        #region  PrimePlcMacFunctionalParametersClass
        /// <summary>
        /// Builds the default child list for a fresh node: one child per attribute, text set to the
        /// bare name, and Tag set to the NodeClass's baseClass. That is 13 children, or 14 with
        /// logical_name first when IsAllClassAttribute is set. Existing children are not cleared,
        /// so calling it twice on one node adds a second set.
        /// </summary>
        public void CreateTreeNode_PrimePlcMacFunctionalParametersClass(TreeNode treenode, NodeClass nodeclass)
        {
            // The parent text comes from GetTreeNodeText; only the children carry attribute names.
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode childnode;
            // Every other method here applies the same flag to logical_name. If the flag changes
            // between building and refreshing, the logical_name child is no longer matched.
            if (Global.IsAllClassAttribute)
            {
                childnode = new TreeNode();
                childnode.Text = "logical_name";
                // All children share one object reference, so a read through any child fills the
                // same instance.
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);
            }
            childnode = new TreeNode();
            childnode.Text = "mac_LNID";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_LSID";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_SID";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_SNA";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_state";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_scp_length";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_node_hierarchy_level";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_beacon_slot_count";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_beacon_rx_slot";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_beacon_tx_slot";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_beacon_rx_frequency";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_beacon_tx_frequency";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "mac_capabilities";
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

        }

        /// <summary>
        /// Rebuilds a node and its 13 or 14 children from a Function element laid out as
        /// CreateXmlElement_ writes it: Name and check state on the element, an Item as its first
        /// child, and the serialized object as the Item's first child. Returns true on success;
        /// every failure surfaces as an exception.
        /// </summary>
        public bool LoadXmlCreateTreeNode_PrimePlcMacFunctionalParametersClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                // If the Name attribute is missing, the indexer returns null and the .Value access
                // throws NullReferenceException, which the catch below passes on.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);
                // A Function element with no children leaves itemXmlnode null, and the next line
                // then throws.
                XmlNode itemXmlnode = xmlnode.FirstChild;
                XmlNode classattributenode = itemXmlnode.FirstChild;
                // Starts as a default instance so the display code below has an object even when
                // the Item carries no serialized data. In that case nodeclass.baseClass is not
                // replaced, and the children are tagged with whatever it held before.
                SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass primePlcMacFunctionalParametersClass = new SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass();
                if (classattributenode != null)
                {
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        XmlDocument doc = new XmlDocument();
                        // The fragment is copied into its own document so it can be saved as a
                        // standalone stream for the serializer.
                        doc.LoadXml(classattributenode.OuterXml);
                        XmlSerializer xmlser = new XmlSerializer(typeof(SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass));
                        doc.Save(ms);
                        // Save leaves the stream position at the end. Without rewinding to 0,
                        // Deserialize would find no data and fail.
                        ms.Position = 0;
                        // Deserialize expects the root element that XmlSerializer writes for this
                        // type, which holds when the fragment came from
                        // CreateXmlElement_PrimePlcMacFunctionalParametersClass.
                        primePlcMacFunctionalParametersClass = (SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass)xmlser.Deserialize(ms);
                        // The restored object replaces baseClass before any child is created, so
                        // every child Tag below points at it.
                        nodeclass.baseClass = primePlcMacFunctionalParametersClass;
                    }
                }
                // The parent's Tag is the NodeClass itself, while each child's Tag is the
                // attribute object, so code reading Tag must expect a different kind at each
                // level.
                treenode.Tag = nodeclass;
                TreeNode childnode;
                bool self;
                if (Global.IsAllClassAttribute)
                {
                    childnode = new TreeNode();
                    // The check flag is looked up in the Item element by the child's bare text,
                    // before any value is appended to it.
                    childnode.Text = "logical_name"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                    // Only the if governs the text change; Checked = self is a separate statement
                    // and runs every time.
                    if (self) childnode.Text = "logical_name:" + primePlcMacFunctionalParametersClass.LogicalName.ToString(); childnode.Checked = self;
                    childnode.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(childnode);
                }
                // Children are added in the same order as in CreateTreeNode_, so a loaded tree and
                // a freshly built one line up.
                childnode = new TreeNode();
                childnode.Text = "mac_LNID"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_LNID:" + primePlcMacFunctionalParametersClass.MacLnid.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_LSID"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_LSID:" + primePlcMacFunctionalParametersClass.MacLsid.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_SID"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_SID:" + primePlcMacFunctionalParametersClass.MacSid.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_SNA"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_SNA:" + primePlcMacFunctionalParametersClass.MacSna.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_state"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                // Example: a checked mac_state with a stored value of 2 shows "mac_state:2" and is
                // checked, while an unchecked one shows "mac_state" and is unchecked whatever the
                // stored value.
                if (self) childnode.Text = "mac_state:" + primePlcMacFunctionalParametersClass.MacState.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_scp_length"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_scp_length:" + primePlcMacFunctionalParametersClass.MacScpLength.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_node_hierarchy_level"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_node_hierarchy_level:" + primePlcMacFunctionalParametersClass.MacNodeHierarchyLevel.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_beacon_slot_count"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_beacon_slot_count:" + primePlcMacFunctionalParametersClass.MacBeaconSlotCount.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_beacon_rx_slot"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_beacon_rx_slot:" + primePlcMacFunctionalParametersClass.MacBeaconRxSlot.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_beacon_tx_slot"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_beacon_tx_slot:" + primePlcMacFunctionalParametersClass.MacBeaconTxSlot.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_beacon_rx_frequency"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_beacon_rx_frequency:" + primePlcMacFunctionalParametersClass.MacBeaconRxFrequency.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_beacon_tx_frequency"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_beacon_tx_frequency:" + primePlcMacFunctionalParametersClass.MacBeaconTxFrequency.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "mac_capabilities"; self = GetIsChecked_ByXml(itemXmlnode, childnode.Text);
                if (self) childnode.Text = "mac_capabilities:" + primePlcMacFunctionalParametersClass.MacCapabilities.ToString(); childnode.Checked = self;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                // Reached only when every step above ran without throwing; there is no path that
                // returns false.
                return true;
            }
            catch (Exception e)
            {
                // Any exception is rethrown to the caller. Changes already made to treenode, such
                // as its Text, Checked or added children, are not rolled back.
                throw e;
            }
        }


        /// <summary>
        /// Same pattern as the MAC setup refresh: one attribute is read per call, chosen by
        /// substring match on the child text. The tree is updated unless the mode is onlyExport,
        /// and an export row is written unless the mode is onlyShow.
        /// </summary>
        public bool RefreshTreeNode_PrimePlcMacFunctionalParametersClass(BLL.DLMSOperator dlmsOper, TreeNode child, SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass primePlcMacFunctionalParametersClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // Stays false when the text matches none of the 13 names, or when it is logical_name
            // with the flag off, as well as on a failed read.
            bool retz = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
                child.Tag = primePlcMacFunctionalParametersClass;
            // Branch order matters only where one name contains another. "mac_SID" is not
            // contained in "mac_LSID", because that text has an L after "mac_", so those two never
            // collide.
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadLogicName(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "logical_name:" + primePlcMacFunctionalParametersClass.LogicalName.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "logical_name:", primePlcMacFunctionalParametersClass.LogicalName.ToString() });
                }
            }
            else if (child.Text.Contains("mac_LNID"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacLnid(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_LNID:" + primePlcMacFunctionalParametersClass.MacLnid.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_LNID:", primePlcMacFunctionalParametersClass.MacLnid.ToString() });
                }
            }
            else if (child.Text.Contains("mac_LSID"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacLsid(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_LSID:" + primePlcMacFunctionalParametersClass.MacLsid.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_LSID:", primePlcMacFunctionalParametersClass.MacLsid.ToString() });
                }
            }
            else if (child.Text.Contains("mac_SID"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacSid(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_SID:" + primePlcMacFunctionalParametersClass.MacSid.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_SID:", primePlcMacFunctionalParametersClass.MacSid.ToString() });
                }
            }
            else if (child.Text.Contains("mac_SNA"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacSna(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_SNA:" + primePlcMacFunctionalParametersClass.MacSna.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_SNA:", primePlcMacFunctionalParametersClass.MacSna.ToString() });
                }
            }
            else if (child.Text.Contains("mac_state"))
            {
                // Example: in onlyShow mode, a successful read of 3 turns the child into
                // "mac_state:3" and writes no export row. In onlyExport mode the text is left as
                // it was and only the row is saved.
                retz = primePlcMacFunctionalParametersClass.ReadMacState(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_state:" + primePlcMacFunctionalParametersClass.MacState.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_state:", primePlcMacFunctionalParametersClass.MacState.ToString() });
                }
            }
            else if (child.Text.Contains("mac_scp_length"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacScpLength(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_scp_length:" + primePlcMacFunctionalParametersClass.MacScpLength.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_scp_length:", primePlcMacFunctionalParametersClass.MacScpLength.ToString() });
                }
            }
            else if (child.Text.Contains("mac_node_hierarchy_level"))
            {
                // The value is shown through plain ToString with no formatting, so the text is
                // whatever the property type prints by default.
                retz = primePlcMacFunctionalParametersClass.ReadMacNodeHierarchyLevel(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_node_hierarchy_level:" + primePlcMacFunctionalParametersClass.MacNodeHierarchyLevel.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_node_hierarchy_level:", primePlcMacFunctionalParametersClass.MacNodeHierarchyLevel.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacon_slot_count"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacBeaconSlotCount(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacon_slot_count:" + primePlcMacFunctionalParametersClass.MacBeaconSlotCount.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacon_slot_count:", primePlcMacFunctionalParametersClass.MacBeaconSlotCount.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacon_rx_slot"))
            {
                // "mac_beacon_rx_slot" and "mac_beacon_tx_slot" differ in one letter and neither
                // contains the other, so each child reaches only its own branch.
                retz = primePlcMacFunctionalParametersClass.ReadMacBeaconRxSlot(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacon_rx_slot:" + primePlcMacFunctionalParametersClass.MacBeaconRxSlot.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacon_rx_slot:", primePlcMacFunctionalParametersClass.MacBeaconRxSlot.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacon_tx_slot"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacBeaconTxSlot(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacon_tx_slot:" + primePlcMacFunctionalParametersClass.MacBeaconTxSlot.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacon_tx_slot:", primePlcMacFunctionalParametersClass.MacBeaconTxSlot.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacon_rx_frequency"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacBeaconRxFrequency(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacon_rx_frequency:" + primePlcMacFunctionalParametersClass.MacBeaconRxFrequency.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacon_rx_frequency:", primePlcMacFunctionalParametersClass.MacBeaconRxFrequency.ToString() });
                }
            }
            else if (child.Text.Contains("mac_beacon_tx_frequency"))
            {
                retz = primePlcMacFunctionalParametersClass.ReadMacBeaconTxFrequency(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_beacon_tx_frequency:" + primePlcMacFunctionalParametersClass.MacBeaconTxFrequency.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_beacon_tx_frequency:", primePlcMacFunctionalParametersClass.MacBeaconTxFrequency.ToString() });
                }
            }
            else if (child.Text.Contains("mac_capabilities"))
            {
                // Last branch. Any text not matched by now leaves retz false, with nothing changed
                // except possibly the Tag.
                retz = primePlcMacFunctionalParametersClass.ReadMacCapabilities(dlmsOper);
                if (retz)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                        child.Text = "mac_capabilities:" + primePlcMacFunctionalParametersClass.MacCapabilities.ToString();
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                        SaveExportResult(new string[] { "", "mac_capabilities:", primePlcMacFunctionalParametersClass.MacCapabilities.ToString() });
                }
            }
            return retz;
        }

        /// <summary>
        /// Resets a child of this class to its bare name so it no longer shows a value, using the
        /// same names and flag condition as the refresh dispatch. A child whose text matches no
        /// name is left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_PrimePlcMacFunctionalParametersClass(TreeNode child)
        {
            if (Global.IsAllClassAttribute && child.Text.Contains("logical_name"))
            {
                child.Text = "logical_name";
                return;
            }
            if (child.Text.Contains("mac_LNID"))
            {
                child.Text = "mac_LNID";
                return;
            }
            if (child.Text.Contains("mac_LSID"))
            {
                child.Text = "mac_LSID";
                return;
            }
            if (child.Text.Contains("mac_SID"))
            {
                child.Text = "mac_SID";
                return;
            }
            if (child.Text.Contains("mac_SNA"))
            {
                child.Text = "mac_SNA";
                return;
            }
            if (child.Text.Contains("mac_state"))
            {
                child.Text = "mac_state";
                return;
            }
            if (child.Text.Contains("mac_scp_length"))
            {
                child.Text = "mac_scp_length";
                return;
            }
            if (child.Text.Contains("mac_node_hierarchy_level"))
            {
                child.Text = "mac_node_hierarchy_level";
                return;
            }
            if (child.Text.Contains("mac_beacon_slot_count"))
            {
                child.Text = "mac_beacon_slot_count";
                return;
            }
            if (child.Text.Contains("mac_beacon_rx_slot"))
            {
                child.Text = "mac_beacon_rx_slot";
                return;
            }
            if (child.Text.Contains("mac_beacon_tx_slot"))
            {
                child.Text = "mac_beacon_tx_slot";
                return;
            }
            if (child.Text.Contains("mac_beacon_rx_frequency"))
            {
                child.Text = "mac_beacon_rx_frequency";
                return;
            }
            if (child.Text.Contains("mac_beacon_tx_frequency"))
            {
                child.Text = "mac_beacon_tx_frequency";
                return;
            }
            if (child.Text.Contains("mac_capabilities"))
            {
                child.Text = "mac_capabilities";
                return;
            }


        }

        /// <summary>
        /// Produces the same layout as the setup-class export: Function, then Item with the check
        /// entries, then the serialized object. The returned element is not attached anywhere, so
        /// the caller must insert it.
        /// </summary>
        public XmlElement CreateXmlElement_PrimePlcMacFunctionalParametersClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement newfunction = xmldoc.CreateElement("Function");
            SetAttributeNode(newfunction, treenode.Text, nodeclass.tItle, "PrimePlcMacFunctionalParametersClass", treenode.Checked);
            // Throws InvalidCastException if baseClass holds another type, so nodes of this class
            // must keep it set to a PrimePlcMacFunctionalParametersClass.
            SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass primePlcMacFunctionalParametersClass = (SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement newitem = xmldoc.CreateElement("Item");
                newitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                if (Global.IsAllClassAttribute)
                    SetAttribute(newitem, treenode, "logical_name");
                // These 13 names, plus logical_name under the flag, must match character for
                // character the strings GetIsChecked_ByXml is given in
                // LoadXmlCreateTreeNode_PrimePlcMacFunctionalParametersClass.
                SetAttribute(newitem, treenode, "mac_LNID");
                SetAttribute(newitem, treenode, "mac_LSID");
                SetAttribute(newitem, treenode, "mac_SID");
                SetAttribute(newitem, treenode, "mac_SNA");
                SetAttribute(newitem, treenode, "mac_state");
                SetAttribute(newitem, treenode, "mac_scp_length");
                SetAttribute(newitem, treenode, "mac_node_hierarchy_level");
                SetAttribute(newitem, treenode, "mac_beacon_slot_count");
                SetAttribute(newitem, treenode, "mac_beacon_rx_slot");
                SetAttribute(newitem, treenode, "mac_beacon_tx_slot");
                SetAttribute(newitem, treenode, "mac_beacon_rx_frequency");
                SetAttribute(newitem, treenode, "mac_beacon_tx_frequency");
                SetAttribute(newitem, treenode, "mac_capabilities");
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                {
                    // The serializer type must be the one LoadXmlCreateTreeNode_ deserializes
                    // with, since the root element written here is what that reader expects.
                    XmlSerializer xmlser = new XmlSerializer(typeof(SmartSet.Forms.Opal.PrimePlcMacFunctionalParametersClass));
                    xmlser.Serialize(ms, primePlcMacFunctionalParametersClass);
                    // As in the MAC setup export, this replaces the contents of the shared xmldoc.
                    xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
                    // Appending moves xmldoc's root into newitem, so after this call xmldoc no
                    // longer has a DocumentElement of its own.
                    newitem.AppendChild(xmldoc.DocumentElement);
                }
                newfunction.AppendChild(newitem);
            }
            return newfunction;
        }
        #endregion


    }
}

/*
 * Reads, shows, exports and writes the PPP setup and IPv4 setup items of a batch-setting tree, and
 * saves them to XML and loads them back. Each item is a parent tree node whose children are
 * labelled with attribute names and all tagged with one shared setup object. Every refresh and set
 * routine chooses the attribute by matching text in the child's label, so the bare name must stay
 * at the front of each label. Saved XML nests the serialized setup object under an Item element
 * inside a Function element, and the loaders rebuild both the object and the checked state of each
 * child from it.
 */
using BLL;
using Melsazo;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Utils;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region 8 PPPSetup

        /// <summary>
        /// Writes the IPCP option list to the export output as a title row, a column-header row,
        /// then one row per option. Each row has a blank first cell, so the option rows line up
        /// under the header row.
        /// </summary>
        private void Export_IPCP_options(PPPSetupClass pPPSetupClass)
        {
            // A missing or empty list writes a single null row and no title or header rows, so
            // nothing is exported for an empty table.
            if ((pPPSetupClass.IPCP_options == null) || (pPPSetupClass.IPCP_options.Count == 0))
            {
                SaveExportResult(null);
                return;
            }
            SaveExportResult(new string[] { "IPCP_options:" });
            SaveExportResult(new string[] { " ", "ID", "IPCP_Option_Type", "IPCP_Option_Length", "IPCP_Option_Data" });
            if ((pPPSetupClass.IPCP_options != null) && (pPPSetupClass.IPCP_options.Count > 0))
            {
                // Row numbers start at 1 and count up for each option, so three options are
                // exported with IDs 1, 2 and 3.
                int rowId = 1;
                foreach (IPCP_options_type_element type_element in pPPSetupClass.IPCP_options)
                {
                    string str = string.Empty;
                    string str2 = string.Empty;
                    // The setup object fills str with the option type text and str2 with the
                    // option data text through the two ref arguments. The length column is taken
                    // straight from the element.
                    pPPSetupClass.GetIPCP_Option_Data_TypeAndData(type_element, ref str, ref str2);
                    SaveExportResult(new string[] { " ", (rowId++).ToString(), str, type_element.IPCP_Option_Length.ToString(), str2 });
                }
            }
        }

        /// <summary>
        /// Rebuilds a PPP setup parent node and its children from an XML element written by
        /// CreateXmlElement_PPPSetupClass. The parent label comes from the Name attribute, and each
        /// child's check state comes from GetIsChecked_ByXml looked up by the child's bare label.
        /// Any exception is rethrown to the caller.
        /// </summary>
        public bool LoadXmlCreateTreeNode_PPPSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = this.GetIsChecked_ByXml(xmlnode, "");
                // node is the Item element, and node2 is the serialized PPPSetupClass nested
                // inside it.
                XmlNode node = xmlnode.FirstChild;
                XmlNode node2 = node.FirstChild;
                // With no serialized child, this default object is used for the rights checks and
                // labels, and nodeclass.baseClass keeps whatever it held before.
                PPPSetupClass pPPSetupClass = new PPPSetupClass();
                if (node2 != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument document = new XmlDocument();
                        document.LoadXml(node2.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(PPPSetupClass));
                        // The element is saved to a memory stream because XmlSerializer
                        // deserializes from a stream. The position must go back to 0 after saving,
                        // or Deserialize would start reading at the end of the stream.
                        document.Save(stream);
                        stream.Position = 0L;
                        pPPSetupClass = (PPPSetupClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = pPPSetupClass;
                    }
                }
                // The parent's tag is the NodeClass wrapper, while each child below is tagged with
                // the setup object itself. Set_PPPSetupClass relies on that when it casts a
                // child's tag to PPPSetupClass.
                treenode.Tag = nodeclass;

                bool isChecked = false;

                TreeNode child = new TreeNode();
                // A child is created only when Global.CheckRight accepts its number in lstRight.
                // The numbers 2 to 5 are the same ones CreateXmlElement_PPPSetupClass uses, so
                // only the children that were saved are rebuilt.
                if (Global.CheckRight(pPPSetupClass.lstRight, 2))
                {
                    child.Text = "PHY reference";
                    // The check state is stored per child under the bare label, so the lookup must
                    // run before the value is appended to the text.
                    isChecked = this.GetIsChecked_ByXml(node, child.Text);
                    if (isChecked)
                    {
                        // A checked child shows its saved value after the bare label. The label
                        // must keep its prefix, because the refresh and set routines find the
                        // attribute by searching for it.
                        child.Text = "PHY reference: " + pPPSetupClass.PhyReference;
                    }
                    child.Checked = isChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }

                if (Global.CheckRight(pPPSetupClass.lstRight, 3))
                {
                    child = new TreeNode();
                    child.Text = "LCP_options";
                    isChecked = this.GetIsChecked_ByXml(node, child.Text);
                    if (isChecked)
                    {
                        string valueText = this.GetToolTipText_LCP_options(pPPSetupClass);
                        // The label drops the line breaks so it shows on a single line, while the
                        // tooltip keeps the multi-line text.
                        child.Text = "LCP_options: " + valueText.Replace("\n", "");
                        child.ToolTipText = valueText;
                    }
                    child.Checked = isChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }

                if (Global.CheckRight(pPPSetupClass.lstRight, 4))
                {
                    child = new TreeNode();
                    child.Text = "IPCP_options";
                    isChecked = this.GetIsChecked_ByXml(node, child.Text);
                    if (isChecked)
                    {
                        string valueText = this.GetToolTipText_IPCP_options(pPPSetupClass);
                        child.Text = "IPCP_options: " + valueText.Replace("\n", "");
                        child.ToolTipText = valueText;
                    }
                    child.Checked = isChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }

                if (Global.CheckRight(pPPSetupClass.lstRight, 5))
                {
                    child = new TreeNode();
                    child.Text = "PPP authentication";
                    isChecked = this.GetIsChecked_ByXml(node, child.Text);
                    if (isChecked)
                    {
                        string str2 = string.Empty;
                        // Only PAP and CHAP produce a description. Any other authentication type
                        // leaves the label as "PPP authentication: " with nothing after it.
                        if (pPPSetupClass.AuthenticationType == PppAuthenticationType.PapLogin)
                        {
                            str2 = "PAP login - User name:" + pPPSetupClass.UserName + ", Password:" + pPPSetupClass.PapPassword;
                        }
                        else if (pPPSetupClass.AuthenticationType == PppAuthenticationType.ChapAlgorithm)
                        {
                            str2 = "CHAP algorithm - User name:" + pPPSetupClass.UserName + ", AlgorithmId:" + pPPSetupClass.AlgorithmId;
                        }
                        child.Text = "PPP authentication: " + str2;
                    }
                    child.Checked = isChecked;
                    child.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child);
                }

                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads one PPP setup attribute, chosen by the child's label, from the device into
        /// pPPSetupClass. It then shows the value, exports it, or both, depending on readType, and
        /// when asked it writes the value back with the save-to-file flag. It returns false if the
        /// read fails, if the save fails, or if the label matches no attribute.
        /// </summary>
        public bool RefreshTreeNode_PPPSetupClass(DLMSOperator dlmsOper, TreeNode child, PPPSetupClass pPPSetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            bool ret = false;

            // In export-only mode the tree node is left untouched: neither its tag nor its label
            // is changed.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = pPPSetupClass;
            }

            // Labels may already hold a value from a previous refresh, so the match uses Contains
            // on the bare name and not equality. "IPCP_options" does not contain "LCP_options", so
            // those two branches cannot catch each other's nodes.
            if (child.Text.Contains("PHY reference"))
            {
                ret = pPPSetupClass.ReadPhyReference(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "PHY reference: " + pPPSetupClass.PhyReference.ToString();
                    }
                    // An export row is written for every read type except the one whose value is
                    // zero.
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "PHY reference: ", pPPSetupClass.PhyReference.ToString() });
                    }
                    // After a successful read, the value is written back with the save-to-file
                    // flag. The result of that write replaces the read result, so ret reports the
                    // whole read-and-save.
                    if (issavetobin)//save file
                    {
                        ret = pPPSetupClass.SetPhyReference(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("LCP_options"))
            {
                ret = pPPSetupClass.ReadLCP_options(dlmsOper);
                if (ret)
                {
                    string valueText = string.Empty;
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        valueText = this.GetToolTipText_LCP_options(pPPSetupClass);
                        child.Text = "LCP_options: " + valueText.Replace("\n", "");
                        child.ToolTipText = valueText;
                    }
                    if (readType != 0)
                    {
                        // LCP options are exported by Export_LCP_options, which writes its own
                        // rows in place of the single row used for scalar values.
                        this.Export_LCP_options(pPPSetupClass);
                    }
                    if (issavetobin)//save file
                    {
                        ret = pPPSetupClass.SetLCP_options(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("IPCP_options"))
            {
                ret = pPPSetupClass.ReadIPCP_options(dlmsOper);
                if (ret)
                {
                    string valueText = string.Empty;
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        valueText = this.GetToolTipText_IPCP_options(pPPSetupClass);
                        child.Text = "IPCP_options: " + valueText.Replace("\n", "");
                        child.ToolTipText = valueText;
                    }
                    if (readType != 0)
                    {
                        // Export_IPCP_options writes a title, a header and one row per option.
                        // When the list read back is empty, it writes only a null row.
                        this.Export_IPCP_options(pPPSetupClass);
                    }
                    if (issavetobin)//save file
                    {
                        ret = pPPSetupClass.SetIPCP_options(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("PPP authentication"))
            {
                ret = pPPSetupClass.ReadPPPauthentication(dlmsOper);
                if (ret)
                {
                    // The authentication text is built once and reused for both the label and the
                    // export row. As in the loader, only PAP and CHAP produce any text.
                    string valueText = string.Empty;
                    if (pPPSetupClass.AuthenticationType == PppAuthenticationType.PapLogin)
                    {
                        valueText = "PAP login - User name:" + pPPSetupClass.UserName + ", Password:" + pPPSetupClass.PapPassword;
                    }
                    else if (pPPSetupClass.AuthenticationType == PppAuthenticationType.ChapAlgorithm)
                    {
                        valueText = "CHAP algorithm - User name:" + pPPSetupClass.UserName + ", AlgorithmId:" + pPPSetupClass.AlgorithmId;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "PPP authentication: " + valueText;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "PPP authentication: ", valueText });
                    }
                    if (issavetobin)//save file
                    {
                        ret = pPPSetupClass.SetPPPauthentication(dlmsOper, true);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes one checked PPP setup attribute from the child's tagged object to the device,
        /// with the save-to-file flag cleared. msg is filled with the outcome and the value that
        /// was sent. Unchecked children return true with an empty msg, so a batch counts them as
        /// succeeded. A label that matches no attribute returns false with an empty msg.
        /// </summary>
        public bool Set_PPPSetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }

            try
            {
                // A tag that is not a PPPSetupClass makes the cast throw. That is caught below and
                // reported as "Set failed" with the exception message.
                PPPSetupClass tag = (PPPSetupClass)child.Tag;
                if (tag != null)
                {
                    string valueText = string.Empty;
                    if (child.Text.Contains("PHY reference"))
                    {
                        ret = tag.SetPhyReference(dlmsOper, false);
                        // For example, a successful write with PhyReference 5 gives "Set PHY
                        // reference OK", a line break, two spaces, then "PHY reference: 5".
                        msg = "Set PHY reference " + (ret ? "OK" : "Failed") + "\n  PHY reference: " + tag.PhyReference.ToString();
                    }
                    else if (child.Text.Contains("LCP_options"))
                    {
                        ret = tag.SetLCP_options(dlmsOper, false);
                        // The message shows the tooltip text of the options as they are held in
                        // the object after the write, line breaks included.
                        valueText = this.GetToolTipText_LCP_options(tag);
                        msg = "Set LCP_options " + (ret ? "OK" : "Failed") + "\n  " + valueText;
                    }
                    else if (child.Text.Contains("IPCP_options"))
                    {
                        ret = tag.SetIPCP_options(dlmsOper, false);
                        valueText = this.GetToolTipText_IPCP_options(tag);
                        msg = "Set IPCP_options " + (ret ? "OK" : "Failed") + "\n  " + valueText;
                    }
                    else if (child.Text.Contains("PPP authentication"))
                    {
                        ret = tag.SetPPPauthentication(dlmsOper, false);
                        valueText = string.Empty;
                        // This repeats the authentication text rules of the refresh routine, so
                        // the message describes the PAP user and password or the CHAP user and
                        // algorithm id.
                        if (tag.AuthenticationType == PppAuthenticationType.PapLogin)
                        {
                            valueText = "PAP login - User name:" + tag.UserName + ", Password:" + tag.PapPassword;
                        }
                        else if (tag.AuthenticationType == PppAuthenticationType.ChapAlgorithm)
                        {
                            valueText = "CHAP algorithm - User name:" + tag.UserName + ", AlgorithmId:" + tag.AlgorithmId;
                        }
                        msg = "Set PPP authentication " + (ret ? "OK" : "Failed") + "\n  PPP authentication: " + valueText;
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception exception)
            {
                // Exceptions from the cast or the device call end up here. msg then carries the
                // exception text and the method reports failure without throwing.
                msg = " Set failed: " + exception.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Strips any value shown after a PPP child's bare label, so the tree can be refreshed
        /// again from the bare names. The tooltip is not changed here.
        /// </summary>
        public void InitRefreshTreeNode_PPPSetupClass(TreeNode child)
        {
            if (child.Text.Contains("PHY reference"))
            {
                child.Text = "PHY reference";
            }
            else if (child.Text.Contains("LCP_options"))
            {
                child.Text = "LCP_options";
            }
            else if (child.Text.Contains("IPCP_options"))
            {
                child.Text = "IPCP_options";
            }
            else if (child.Text.Contains("PPP authentication"))
            {
                child.Text = "PPP authentication";
            }
        }

        /// <summary>
        /// Builds the Function element for a PPP setup node. Its attributes come from the node and
        /// its NodeClass, and when the node has children it also gets an Item element holding each
        /// child's check state and the serialized setup object, which is the layout
        /// LoadXmlCreateTreeNode_PPPSetupClass reads back.
        /// </summary>
        public XmlElement CreateXmlElement_PPPSetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement node = xmldoc.CreateElement("Function");
            SetAttributeNode(node, treenode.Text, nodeclass.tItle, "PPPSetupClass", treenode.Checked);//设置属性

            PPPSetupClass baseClass = (PPPSetupClass)nodeclass.baseClass;

            // A node without children gets no Item element, so only the Function attributes are
            // saved.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement element2 = xmldoc.CreateElement("Item");
                // The Item element records the parent's check state as "1" or "0".
                element2.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // Child states are written under their bare names, using the same CheckRight
                // numbers as the loader, so each saved name matches a child the loader will
                // create.
                if (Global.CheckRight(baseClass.lstRight, 2))
                {
                    SetAttribute(element2, treenode, "PHY reference", "");
                }
                if (Global.CheckRight(baseClass.lstRight, 3))
                {
                    SetAttribute(element2, treenode, "LCP_options", "");
                }
                if (Global.CheckRight(baseClass.lstRight, 4))
                {
                    SetAttribute(element2, treenode, "IPCP_options", "");
                }
                if (Global.CheckRight(baseClass.lstRight, 5))
                {
                    SetAttribute(element2, treenode, "PPP authentication", "");
                }

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(PPPSetupClass));
                    serializer.Serialize(stream, baseClass);
                    // LoadXml replaces everything the passed document held with the serialized
                    // object. Callers must not expect xmldoc to keep its earlier content after
                    // this call.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    // The serialized root is moved under Item, so the object becomes Item's
                    // content alongside the attributes set above.
                    element2.AppendChild(xmldoc.DocumentElement);
                }

                node.AppendChild(element2);
            }

            return node;
        }

        #endregion

        #region 9 IPv4Setup
        /// <summary>
        /// Builds the nine IPv4 setup children with bare, unchecked labels, all tagged with the
        /// same setup object. Unlike the PPP loader, no rights check filters the children here.
        /// </summary>
        public void CreateTreeNode_IPv4SetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode child = new TreeNode();

            // The order in which the children are added sets their order in the tree, and the XML
            // loader below adds them in the same order.
            child.Text = "DL reference";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);

            child = new TreeNode();
            child.Text = "IP address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Subnet mask";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Gateway IP address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Use DHCP flag";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Primary DNS address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Secondary DNS address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
            child = new TreeNode();
            child.Text = "Multicast IP address";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
           
            child = new TreeNode();
            child.Text = "IP options";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
           
        }

        //加载xml生成树结点
        public bool LoadXmlCreateTreeNode_IPv4SetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Rebuilds an IPv4 setup parent node and its nine children from saved XML, using the
            // same Function, Item and serialized-object layout and the same stream round trip as
            // the PPP loader. A checked child shows its value after a colon with no space, which
            // is the format the refresh routine also writes.
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // child is the Item element that holds the per-child check states, and soncild is
                // the serialized IPv4SetupClass inside it.
                XmlNode child = xmlnode.FirstChild;
                XmlNode soncild = child.FirstChild;

                // When no serialized object is present, labels are filled from this default
                // object, and nodeclass.baseClass stays as it was for the tags.
                IPv4SetupClass pPPSetupClass = new IPv4SetupClass();

                if (soncild != null)
                {
                    using (MemoryStream sr = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(soncild.OuterXml);
                        XmlSerializer xm = new XmlSerializer(typeof(IPv4SetupClass));
                        xmldoc.Save(sr);
                        // Rewinding the stream is required. Without it, Deserialize would read
                        // from the end of what Save just wrote.
                        sr.Position = 0;

                        pPPSetupClass = (IPv4SetupClass)xm.Deserialize(sr);
                        nodeclass.baseClass = pPPSetupClass;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode treenode_child = new TreeNode();
                treenode_child.Text = "DL reference";
                bool childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "DL reference:" + pPPSetupClass.DlReference; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);


                treenode_child = new TreeNode();
                treenode_child.Text = "IP address";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "IP address:" + pPPSetupClass.IpAddress; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);

                treenode_child = new TreeNode();
                treenode_child.Text = "Subnet mask";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "Subnet mask:" + pPPSetupClass.SubnetMask; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);
                
                treenode_child = new TreeNode();
                treenode_child.Text = "Gateway IP address";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "Gateway IP address:" + pPPSetupClass.GatewayIpAddress; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);
               
                treenode_child = new TreeNode();
                treenode_child.Text = "Use DHCP flag";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                // The boolean is shown as "True" or "False", the same text the refresh and set
                // routines produce.
                if (childrenFlag) { treenode_child.Text = "Use DHCP flag:" + (pPPSetupClass.UseDhcpFlag ? "True" : "False"); }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);

                treenode_child = new TreeNode();
                treenode_child.Text = "Primary DNS address";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "Primary DNS address:" + pPPSetupClass.PrimaryDnsAddress; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);
                
                treenode_child = new TreeNode();
                treenode_child.Text = "Secondary DNS address";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { treenode_child.Text = "Secondary DNS address:" + pPPSetupClass.SecondaryDnsAddress; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);
               
                treenode_child = new TreeNode();
                treenode_child.Text = "Multicast IP address";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag) { 
                    string str1 = string.Empty;
                    // Each address is followed by a comma, so ["a", "b"] shows as "a,b," and an
                    // empty list shows nothing after the colon.
                    foreach (string str in pPPSetupClass.MulticastIPAddress)
                    {
                        str1 += str + ",";
                    }
                    treenode_child.Text = "Multicast IP address:" + str1; }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);

                treenode_child = new TreeNode();
                treenode_child.Text = "IP options";
                childrenFlag = GetIsChecked_ByXml(child, treenode_child.Text);
                if (childrenFlag)
                {
                    // The label shows only the option count, padded with spaces after the name.
                    // The full option list goes into the tooltip, which is built from this label
                    // text and the object.
                    treenode_child.Text = "IP options    Count:" + pPPSetupClass.IpOptions.Count.ToString(); 
                    treenode_child.ToolTipText = GetToolTipText_IPv4SetupClass_IpOptions(treenode_child.Text, pPPSetupClass);
                }
                treenode_child.Checked = childrenFlag;
                treenode_child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(treenode_child);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //刷新属性值
        public bool RefreshTreeNode_IPv4SetupClass(DLMSOperator dlmsOper, TreeNode child, IPv4SetupClass iPv4SetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow, bool issavetobin = false)
        {
            // Reads one IPv4 setup attribute, chosen by the child's label, from the device. It
            // shows the value, exports it, or both according to readType, and when issavetobin is
            // set it writes the value back with the save-to-file flag. It returns the read result,
            // or the save result when a save was made, and false when no branch matches.
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = iPv4SetupClass;
            }

            // The order of these tests matters. "IP address" is tested with StartsWith because
            // "Gateway IP address" and "Multicast IP address" also contain it, and a Contains test
            // would send those nodes to the plain IP address branch.
            if (child.Text.Contains("DL reference"))
            {
                ret = iPv4SetupClass.ReadDLReference(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "DL reference:" + iPv4SetupClass.DlReference;
                    }
                    // As in the PPP routine, every read type except the zero-valued one writes a
                    // row, with a blank first cell, then the label, then the value.
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "DL reference:", iPv4SetupClass.DlReference });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetDLReference(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.StartsWith("IP address"))
            {
                ret = iPv4SetupClass.ReadIPAddress(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "IP address:" + iPv4SetupClass.IpAddress;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "IP address:", iPv4SetupClass.IpAddress });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetIPAddress(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Subnet mask"))
            {
                ret = iPv4SetupClass.ReadSubnetMask(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Subnet mask:" + iPv4SetupClass.SubnetMask;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Subnet mask:", iPv4SetupClass.SubnetMask });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetSubnetMask(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Gateway IP address"))
            {
                ret = iPv4SetupClass.ReadGatewayIPAddress(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Gateway IP address:" + iPv4SetupClass.GatewayIpAddress;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Gateway IP address:", iPv4SetupClass.GatewayIpAddress });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetGatewayIPAddress(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Use DHCP flag"))
            {
                ret = iPv4SetupClass.ReadUseDHCPFlag(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Use DHCP flag:" + (iPv4SetupClass.UseDhcpFlag ? "True" : "False");
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Use DHCP flag:", (iPv4SetupClass.UseDhcpFlag ? "True" : "False") });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetUseDHCPFlag(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Primary DNS address"))
            {
                ret = iPv4SetupClass.ReadPrimaryDNSAddress(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Primary DNS address:" + iPv4SetupClass.PrimaryDnsAddress;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Primary DNS address:", iPv4SetupClass.PrimaryDnsAddress });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetPrimaryDNSAddress(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Secondary DNS address"))
            {
                ret = iPv4SetupClass.ReadSecondaryDNSAddress(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Secondary DNS address:" + iPv4SetupClass.SecondaryDnsAddress;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Secondary DNS address:", iPv4SetupClass.SecondaryDnsAddress });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetSecondaryDNSAddress(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("Multicast IP address"))
            {
                ret = iPv4SetupClass.ReadMulticastIPAddress(dlmsOper);
                if (ret)
                {
                    
                    // The comma-joined text is built once and used for both the label and the
                    // export row. It has the same trailing comma as the loader's text.
                    string str1 = string.Empty;
                    foreach (string str in iPv4SetupClass.MulticastIPAddress)
                    {
                        str1 += str + ",";
                    }

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Multicast IP address:" + str1;
                    }
                    if (readType != 0)
                    {
                        SaveExportResult(new string[] { "", "Multicast IP address:", str1 });
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetMulticastIPAddress(dlmsOper, true);
                    }
                }
            }
            else if (child.Text.Contains("IP options"))
            {
                ret = iPv4SetupClass.ReadIPOptions(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        // The label keeps only the count, for example "IP options    Count:2", and
                        // the tooltip is rebuilt from that label and the freshly read options.
                        child.Text = "IP options    Count:" + iPv4SetupClass.IpOptions.Count.ToString();
                        child.ToolTipText = GetToolTipText_IPv4SetupClass_IpOptions(child.Text, iPv4SetupClass);
                    }
                    if (readType != 0)
                    {
                        // The export gets a count row first, then the detailed option rows from
                        // Export_IPv4SetupClass_IpOptions, which is given the label text as well.
                        SaveExportResult(new string[] { "", "IP options    Count:", iPv4SetupClass.IpOptions.Count.ToString() });
                        this.Export_IPv4SetupClass_IpOptions(child.Text, iPv4SetupClass);
                    }
                    if (issavetobin)//save file
                    {
                        ret = iPv4SetupClass.SetIPOptions(dlmsOper, true);
                    }
                }

            }



            return ret;
        }

        //批量设置参数
        public bool Set_IPv4SetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            // Writes one checked IPv4 setup attribute to the device with the save-to-file flag
            // cleared, and fills msg with the result and the value sent. It returns true for
            // unchecked children, false with "Error:Class is null" for a null tag, and false with
            // the exception text for any exception thrown on the way.
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }

            try
            {
                // Children are tagged with the IPv4SetupClass by the create, load and refresh
                // routines. A tag of another type makes the cast throw, and the catch below
                // handles it.
                IPv4SetupClass tag = (IPv4SetupClass)child.Tag;
                if (tag != null)
                {
                    

                    if (child.Text.Contains("DL reference"))
                    {
                        ret = tag.SetDLReference(dlmsOper, false);
                        msg = "Set DL reference " + (ret ? "OK" : "Failed") + "\n  DL reference:" + tag.DlReference;
                    }
                    else if (child.Text.StartsWith("IP address"))
                    {
                        // StartsWith keeps Gateway and Multicast nodes out of this branch, as in
                        // the refresh routine.
                        ret = tag.SetIPAddress(dlmsOper, false);
                        msg = "Set IP address " + (ret ? "OK" : "Failed") + "\n  IP address:" + tag.IpAddress;
                    }
                    else if (child.Text.Contains("Subnet mask"))
                    {
                        ret = tag.SetSubnetMask(dlmsOper, false);
                        msg = "Set Subnet mask " + (ret ? "OK" : "Failed") + "\n  Subnet mask:" + tag.SubnetMask;
                    }
                    else if (child.Text.Contains("Gateway IP address"))
                    {
                        ret = tag.SetGatewayIPAddress(dlmsOper, false);
                        msg = "Set Gateway IP address " + (ret ? "OK" : "Failed") + "\n  Gateway IP address:" + tag.GatewayIpAddress;
                    }
                    else if (child.Text.Contains("Use DHCP flag"))
                    {
                        ret = tag.SetUseDHCPFlag(dlmsOper, false);
                        msg = "Set Use DHCP flag " + (ret ? "OK" : "Failed") + "\n  Use DHCP flag:" + (tag.UseDhcpFlag ? "True" : "False");
                    }
                    else if (child.Text.Contains("Primary DNS address"))
                    {
                        ret = tag.SetPrimaryDNSAddress(dlmsOper, false);
                        msg = "Set Primary DNS address " + (ret ? "OK" : "Failed") + "\n  Primary DNS address:" + tag.PrimaryDnsAddress;
                    }
                    else if (child.Text.Contains("Secondary DNS address"))
                    {
                        ret = tag.SetSecondaryDNSAddress(dlmsOper, false);
                        msg = "Set Secondary DNS address " + (ret ? "OK" : "Failed") + "\n  Secondary DNS address:" + tag.SecondaryDnsAddress;
                    }
                    else if (child.Text.Contains("Multicast IP address"))
                    {
                        ret = tag.SetMulticastIPAddress(dlmsOper, false);
                        // The message lists the multicast addresses from the object with a
                        // trailing comma, in the same format as the tree label.
                        string str1 = string.Empty;
                        foreach (string str in tag.MulticastIPAddress)
                        {
                            str1 += str + ",";
                        }
                        msg = "Set Multicast IP address " + (ret ? "OK" : "Failed") + "\n  Multicast IP address:" + (str1);
                    }
                    else if (child.Text.Contains("IP options"))
                    {
                        ret = tag.SetIPOptions(dlmsOper, false);
                        // The message reuses the options tooltip text, which is built from the
                        // current label and the object.
                        msg = "Set IP options " + (ret ? "OK" : "Failed") + "\n  " + this.GetToolTipText_IPv4SetupClass_IpOptions(child.Text, tag);
                    }
                }
                else
                {
                    ret = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }

        ///初始化刷新结点
        public void InitRefreshTreeNode_IPv4SetupClass(TreeNode child)
        {
            // Clears the tooltip and strips any shown value, so each IPv4 child goes back to the
            // bare label its refresh dispatch matches on.
            child.ToolTipText = "";
            if (child.Text.Contains("DL reference"))
            {
                child.Text = "DL reference";
            }
            else if (child.Text.StartsWith("IP address"))
            {
                child.Text = "IP address";
            }
            else if (child.Text.Contains("Subnet mask"))
            {
                child.Text = "Subnet mask";
            }
            else if (child.Text.Contains("IP options"))
            {
                child.Text = "IP options";
            }
            else if (child.Text.Contains("Gateway IP address"))
            {
                child.Text = "Gateway IP address";
            }
            else if (child.Text.Contains("Use DHCP flag"))
            {
                child.Text = "Use DHCP flag";
            }
            else if (child.Text.Contains("Primary DNS address"))
            {
                child.Text = "Primary DNS address";
            }
            else if (child.Text.Contains("Secondary DNS address"))
            {
                child.Text = "Secondary DNS address";
            }
            else if (child.Text.Contains("Multicast IP address"))
            {
                child.Text = "Multicast IP address";
            }
        }
        #endregion

    }
}

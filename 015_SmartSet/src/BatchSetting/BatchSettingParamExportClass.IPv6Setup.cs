/*
 * Builds, stores and drives the batch-setting tree entries for the IPv6 and TCP-UDP setup objects,
 * and gives IPv4 setup an XML writer plus text helpers for its IP options. Each setup object sits
 * in a parent tree node whose NodeClass holds it, with one child per attribute whose Tag holds the
 * object itself. Every method here recognises a child by the fixed label at the start of its
 * caption, matched by substring, so the same literal labels must stay identical across tree
 * creation, XML save, XML load, refresh, set and reset. Saving writes a Function element holding
 * an Item element with per-label check state and the object serialized by XmlSerializer, and
 * loading reverses that to rebuild the children. Refreshing reads one attribute through
 * DLMSOperator and shows it, exports it, or both, while setting writes one checked attribute back
 * and reports the outcome in a message string.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Melsazo.DLMS;
using System.Xml.Serialization;
using System.IO;
using System.IO.Compression;
using System.Data;
using BLL;
using System.Xml;
using SmartSet.Forms.Configure;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {

        #region    IPv4SetupClass

        /// <summary>
        /// Returns a Function element for an IPv4 node, with its attributes set by
        /// SetAttributeNode. When the node has children, an Item element is added that holds the
        /// node's check state as 1 or 0, one SetAttribute call per child label, and the whole
        /// IPv4SetupClass serialized with XmlSerializer. The element is owned by xmldoc but not
        /// inserted into it, so the caller must place it. A node with no children gives a Function
        /// element with no Item and no object data.
        /// </summary>
        public XmlElement CreateXmlElement_IPv4SetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlelem_class = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlelem_class, treenode.Text, nodeclass.tItle, "IPv4SetupClass", treenode.Checked);
            // The cast runs before the child check, so it throws InvalidCastException for a node
            // holding another type even when nothing would be serialized.
            IPv4SetupClass iPv4SetupClass = (IPv4SetupClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlelem_item = xmldoc.CreateElement("Item");
                // The parent's check state is written on the Item as well, as the string 1 or 0.
                xmlelem_item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // One call per attribute label, covering the nine IPv4 attributes; the label
                // strings act as keys for per-child state inside the Item.
                SetAttribute(xmlelem_item, treenode, "DL reference", "");
                SetAttribute(xmlelem_item, treenode, "IP address", "");
                SetAttribute(xmlelem_item, treenode, "Subnet mask", "");
                SetAttribute(xmlelem_item, treenode, "Gateway IP address", "");
                SetAttribute(xmlelem_item, treenode, "Use DHCP flag", "");
                SetAttribute(xmlelem_item, treenode, "Primary DNS address", "");
                SetAttribute(xmlelem_item, treenode, "Secondary DNS address", "");

                SetAttribute(xmlelem_item, treenode, "Multicast IP address", "");
                SetAttribute(xmlelem_item, treenode, "IP options", "");

                // The object is serialized to bytes and decoded as UTF-8, the encoding the
                // serializer wrote.
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(IPv4SetupClass));
                    xmlSerializer.Serialize(stream, iPv4SetupClass);

                    // LoadXml replaces everything xmldoc contained. The Function and Item elements
                    // are unaffected because CreateElement only makes xmldoc their owner without
                    // putting them in its tree.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));
                    // The freshly loaded root already belongs to xmldoc, so AppendChild can take
                    // it without ImportNode and moves it out of the document and under the Item.
                    xmlelem_item.AppendChild(xmldoc.DocumentElement);
                }
                xmlelem_class.AppendChild(xmlelem_item);
            }
            return xmlelem_class;
        }
        /// <summary>
        /// Builds a tooltip made of the title, a Details line, and one line per IP option giving
        /// its type, length and data, each ending in a newline. A null object yields only the first
        /// two lines. Example: title "IP options" with a single option of type 1 and length 4
        /// yields "IP options\nDetails:\nIP option type:1, IP option length:4, IP option data:"
        /// followed by that option's Data text and a newline.
        /// </summary>
        private string GetToolTipText_IPv4SetupClass_IpOptions(string title, IPv4SetupClass iPv4SetupClass)
        {
            string strToolTipText = title + "\nDetails:\n";
            if (iPv4SetupClass != null)
            {
                foreach (IpOptionElement ipools in iPv4SetupClass.IpOptions)
                {
                    strToolTipText += string.Format("IP option type:{0}, IP option length:{1}, IP option data:{2}\n", ipools.Type, ipools.Length, ipools.Data);
                }
            }
            return strToolTipText;
        }
        /// <summary>
        /// Writes one export row per IP option, with the first two columns empty and the third
        /// holding the same text as the tooltip line minus its newline. A null object writes
        /// nothing.
        /// </summary>
        private void Export_IPv4SetupClass_IpOptions(string title, IPv4SetupClass iPv4SetupClass)
        {
            if (iPv4SetupClass != null)
            {
                foreach (IpOptionElement ipools in iPv4SetupClass.IpOptions)
                {
                    string[] values = new string[3];
                    values[0] = "";
                    values[1] = "";
                    values[2] = string.Format("IP option type:{0}, IP option length:{1}, IP option data:{2}", ipools.Type, ipools.Length, ipools.Data);
                    SaveExportResult(values);
                }
            }
        }

        #endregion

        #region   IPv6SetupClass

        /// <summary>
        /// Sets the parent caption from GetTreeNodeText, then adds nine children, one per IPv6
        /// attribute. Each child is captioned with its bare label and tagged with the same IPv6
        /// object, which refresh and set later cast back out of the Tag. Unlike the TCP-UDP version
        /// no rights are checked, so all nine attributes always appear. The child order set here is
        /// the order the tree shows.
        /// </summary>
        public void CreateTreeNode_IPv6SetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode tempTreenode = new TreeNode();
            tempTreenode.Text = "DL reference";
            // Every child shares one object reference, so a value read through one child is
            // visible through its siblings.
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);


            tempTreenode = new TreeNode();
            tempTreenode.Text = "Address config mode";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Primary DNS address";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Secondary DNS address";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Traffic class";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Unicast IPv6 Address";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Multicast IPv6 Address";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Gateway IPv6 Address";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

            tempTreenode = new TreeNode();
            tempTreenode.Text = "Neighbor Discovery Setup";
            tempTreenode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(tempTreenode);

        }
        /// <summary>
        /// Rebuilds an IPv6 parent node from a saved Function element. The Name attribute becomes
        /// the caption and the element's check flag becomes the parent's check state. The element's
        /// first child is taken as the Item, and the Item's first child as the serialized
        /// IPv6SetupClass. Each child gets its check state from the Item by label, and only checked
        /// children show their stored value after the label. Returns true on completion; failures
        /// such as a missing Name attribute or Item are thrown to the caller rather than returned
        /// as false.
        /// </summary>
        public bool LoadXmlCreateTreeNode_IPv6SetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);
                // The loader depends on the layout written by CreateXmlElement_IPv6SetupClass:
                // Item first under Function, object data first under Item.
                XmlNode item = xmlnode.FirstChild;
                XmlNode xml = item.FirstChild;
                // With no object data this stays a default instance, so the captions show default
                // values while nodeclass.baseClass keeps the object it already held, and the
                // children are tagged with that one.
                IPv6SetupClass iPv6SetupClass = new IPv6SetupClass();
                if (xml != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xml.OuterXml);
                        XmlSerializer formatter = new XmlSerializer(typeof(IPv6SetupClass));
                        // The fragment is copied into its own document and saved into the stream
                        // so XmlSerializer can read it. The position is reset to 0 because Save
                        // leaves it at the end, where Deserialize would find no content.
                        xmldoc.Save(stream);
                        stream.Position = 0;
                        iPv6SetupClass = formatter.Deserialize(stream) as IPv6SetupClass;
                        // Replacing baseClass makes the deserialized object the one each child
                        // below is tagged with, so a later set writes the loaded values.
                        nodeclass.baseClass = iPv6SetupClass;
                    }
                }
                // The parent is tagged with the NodeClass, while each child is tagged with the
                // setup object itself.
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();
                child.Text = "DL reference";
                // The lookup uses the bare label, before any value is appended, so it must equal
                // the label CreateXmlElement_IPv6SetupClass passes to SetAttribute.
                bool is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    child.Text = "DL reference:" + iPv6SetupClass.DlReference;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Address config mode";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    child.Text = "Address config mode:" + iPv6SetupClass.AddressConfigMode;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Primary DNS address";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    child.Text = "Primary DNS address:" + iPv6SetupClass.PrimaryDnsAddress;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Secondary DNS address";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    child.Text = "Secondary DNS address:" + iPv6SetupClass.SecondaryDnsAddress;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Traffic class";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    child.Text = "Traffic class:" + iPv6SetupClass.TrafficClass;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Unicast IPv6 Address";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    string temptext = string.Empty;
                    // List values are joined after a full-width colon prefix, each followed by a
                    // comma. For example, addresses fe80::1 and fe80::2 give "Unicast IPv6 Address
                    // ：  fe80::1,fe80::2,". A null or empty list leaves the bare label as the
                    // caption.
                    if (iPv6SetupClass.UnicastIpv6Address != null && iPv6SetupClass.UnicastIpv6Address.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.UnicastIpv6Address)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    child.Text = "Unicast IPv6 Address" + temptext;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                child = new TreeNode();
                child.Text = "Multicast IPv6 Address";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    string temptext = string.Empty;
                    if (iPv6SetupClass.MulticastIpv6Addresses != null && iPv6SetupClass.MulticastIpv6Addresses.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.MulticastIpv6Addresses)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    child.Text = "Multicast IPv6 Address" + temptext;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);


                child = new TreeNode();
                child.Text = "Gateway IPv6 Address";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    string temptext = string.Empty;
                    if (iPv6SetupClass.GatewayIpv6Addresses != null && iPv6SetupClass.GatewayIpv6Addresses.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.GatewayIpv6Addresses)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    child.Text = "Gateway IPv6 Address" + temptext;
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);





                child = new TreeNode();
                child.Text = "Neighbor Discovery Setup";
                is_checked = GetIsChecked_ByXml(item, child.Text);
                if (is_checked)
                {
                    // Shows the entry count in the caption and the entries in the tooltip. A null
                    // or empty list shows Count:0 and sets no tooltip, so the tooltip builder only
                    // ever sees a non-empty list.
                    if (iPv6SetupClass.NeighborDiscoverySetup != null && iPv6SetupClass.NeighborDiscoverySetup.Count > 0)
                    {
                        child.Text = "Neighbor Discovery Setup   Count:" + iPv6SetupClass.NeighborDiscoverySetup.Count.ToString();
                        child.ToolTipText = GetToolTipText_NeighborDiscoverySetupItem(child.Text, iPv6SetupClass);
                    }
                    else
                    {
                        child.Text = "Neighbor Discovery Setup   Count:0";
                    }
                }
                child.Checked = is_checked;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);
                // Only reached when every step succeeded; this method never returns false.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads from the device the single attribute named by the child's caption, into
        /// iPv6SetupClass, then reports it according to readType. ReadType_onlyShow updates only
        /// the caption, ReadType_onlyExport only writes export rows, and any other value does both.
        /// Captions are matched by substring, so a bare label and a label with a value appended
        /// both work, and the first matching branch wins. Returns the read result: a caption
        /// matching no label returns false without reading, and a failed read leaves the caption
        /// and export untouched.
        /// </summary>
        public bool RefreshTreeNode_IPv6SetupClass(DLMSOperator dlmsOper, TreeNode child, IPv6SetupClass iPv6SetupClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool res = false;
            // In export-only mode the tree node is left entirely unchanged, Tag included. In every
            // other mode the child is retagged with the object being read, so a later set sends
            // these values.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = iPv6SetupClass;
            }
            if (child.Text.Contains("DL reference"))
            {
                res = iPv6SetupClass.ReadDLReference(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "DL reference:" + iPv6SetupClass.DlReference;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Export rows have three columns: the first is left empty, the label goes
                        // in the second and the value in the third.
                        SaveExportResult("", "DL reference:", iPv6SetupClass.DlReference);
                    }
                }
            }
            else if (child.Text.Contains("Address config mode"))
            {
                res = iPv6SetupClass.ReadAddressConfigMode(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Address config mode:" + iPv6SetupClass.AddressConfigMode;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Address config mode:", iPv6SetupClass.AddressConfigMode.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Primary DNS address"))
            {
                res = iPv6SetupClass.ReadPrimaryDNSAddress(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Primary DNS address:" + iPv6SetupClass.PrimaryDnsAddress;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Primary DNS address:", iPv6SetupClass.PrimaryDnsAddress);
                    }
                }
            }
            else if (child.Text.Contains("Secondary DNS address"))
            {
                res = iPv6SetupClass.ReadSecondaryDNSAddress(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Secondary DNS address:" + iPv6SetupClass.SecondaryDnsAddress;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Secondary DNS address:", iPv6SetupClass.SecondaryDnsAddress);
                    }
                }
            }
            else if (child.Text.Contains("Traffic class"))
            {
                res = iPv6SetupClass.ReadTrafficClass(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Traffic class:" + iPv6SetupClass.TrafficClass;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Traffic class:", iPv6SetupClass.TrafficClass.ToString());
                    }
                }
            }
            else if (child.Text.Contains("Unicast IPv6 Address"))
            {
                res = iPv6SetupClass.ReadUnicastIPv6Addresses(dlmsOper);
                if (res)
                {
                    // The joined text is built once and used for both the caption and the export
                    // row. For example, a read returning only 2001:db8::1 produces " ：
                    // 2001:db8::1," after the label, and an empty list produces an empty third
                    // column.
                    string temptext = string.Empty;
                    if (iPv6SetupClass.UnicastIpv6Address != null && iPv6SetupClass.UnicastIpv6Address.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.UnicastIpv6Address)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Unicast IPv6 Address" + temptext;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Unicast IPv6 Address", temptext);
                    }
                }
            }
            else if (child.Text.Contains("Multicast IPv6 Address"))
            {
                res = iPv6SetupClass.ReadMulticastIPv6Addresses(dlmsOper);
                if (res)
                {
                    string temptext = string.Empty;
                    if (iPv6SetupClass.MulticastIpv6Addresses != null && iPv6SetupClass.MulticastIpv6Addresses.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.MulticastIpv6Addresses)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Multicast IPv6 Address" + temptext;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Multicast IPv6 Address", temptext);
                    }
                }
            }
            else if (child.Text.Contains("Gateway IPv6 Address"))
            {
                res = iPv6SetupClass.ReadGatewayIPv6Addresses(dlmsOper);
                if (res)
                {
                    string temptext = string.Empty;
                    if (iPv6SetupClass.GatewayIpv6Addresses != null && iPv6SetupClass.GatewayIpv6Addresses.Count > 0)
                    {
                        temptext = " ：  ";
                        foreach (string code in iPv6SetupClass.GatewayIpv6Addresses)
                        {
                            temptext = temptext + code + ",";
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Gateway IPv6 Address" + temptext;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult("", "Gateway IPv6 Address", temptext);
                    }
                }
            }
            else if (child.Text.Contains("Neighbor Discovery Setup"))
            {
                // Neighbor discovery entries appear as a count in the caption with the details in
                // the tooltip, instead of being joined into the caption as the address lists are.
                res = iPv6SetupClass.ReadNeighborDiscoverySetup(dlmsOper);
                if (res)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        if (iPv6SetupClass.NeighborDiscoverySetup != null && iPv6SetupClass.NeighborDiscoverySetup.Count > 0)
                        {
                            child.Text = "Neighbor Discovery Setup   Count:" + iPv6SetupClass.NeighborDiscoverySetup.Count.ToString();
                            child.ToolTipText = GetToolTipText_NeighborDiscoverySetupItem(child.Text, iPv6SetupClass);
                        }
                        else
                        {
                            child.Text = "Neighbor Discovery Setup   Count:0";
                        }
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Export writes one count row, then one detail row per entry through
                        // Export_NeighborDiscoverySetupItem. A null or empty list writes a single
                        // Count:0 row instead.
                        if (iPv6SetupClass.NeighborDiscoverySetup != null && iPv6SetupClass.NeighborDiscoverySetup.Count > 0)
                        {
                            SaveExportResult("", "Neighbor Discovery Setup   Count:", iPv6SetupClass.NeighborDiscoverySetup.Count.ToString());
                            Export_NeighborDiscoverySetupItem(child.Text, iPv6SetupClass);
                        }
                        else
                        {
                            SaveExportResult("", "Neighbor Discovery Setup : ", " Count:0");
                        }
                    }
                }
            }

            return res;

        }
        /// <summary>
        /// Sends the single attribute named by the child's caption from the object in its Tag to
        /// the device. msg is filled with a fixed prefix, then OK or Failed, then the value sent. A
        /// null Tag returns false with an error message. An exception, including a failed cast when
        /// the Tag holds another type, is caught and turned into false with its message. A caption
        /// matching no label returns false and leaves msg empty.
        /// </summary>
        public bool Set_IPv6SetupClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool res = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                // An unchecked attribute sends nothing and counts as success, with msg left empty.
                return true;
            }
            try
            {
                // The Tag was set to the setup object by tree creation, XML load or a non-export
                // refresh, so the values sent are whatever that object last held.
                IPv6SetupClass iPv6SetupClass = (IPv6SetupClass)child.Tag;
                if (iPv6SetupClass != null)
                {
                    if (child.Text.Contains("DL reference"))
                    {
                        res = iPv6SetupClass.SetDLReference(dlmsOper);
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  DL reference:" + iPv6SetupClass.DlReference;
                    }
                    else if (child.Text.Contains("Address config mode"))
                    {
                        res = iPv6SetupClass.SetAddressConfigMode(dlmsOper);
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Address config mode:" + iPv6SetupClass.AddressConfigMode;
                    }
                    else if (child.Text.Contains("Primary DNS address"))
                    {
                        res = iPv6SetupClass.SetPrimaryDNSAddress(dlmsOper);
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Primary DNS address:" + iPv6SetupClass.PrimaryDnsAddress;
                    }
                    else if (child.Text.Contains("Secondary DNS address"))
                    {
                        res = iPv6SetupClass.SetSecondaryDNSAddress(dlmsOper);
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Secondary DNS address:" + iPv6SetupClass.SecondaryDnsAddress;
                    }
                    else if (child.Text.Contains("Traffic class"))
                    {
                        res = iPv6SetupClass.SetTrafficClass(dlmsOper);
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Traffic class:" + iPv6SetupClass.TrafficClass;
                    }
                    else if (child.Text.Contains("Unicast IPv6 Address"))
                    {
                        res = iPv6SetupClass.SetUnicastIPv6Addresses(dlmsOper);
                        // The message lists the object's addresses in the same joined format as
                        // the tree caption, e.g. " ：  fe80::1,".
                        string temptext = string.Empty;
                        if (iPv6SetupClass.UnicastIpv6Address != null && iPv6SetupClass.UnicastIpv6Address.Count > 0)
                        {
                            temptext = " ：  ";
                            foreach (string code in iPv6SetupClass.UnicastIpv6Address)
                            {
                                temptext = temptext + code + ",";
                            }
                        }

                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Unicast IPv6 Address" + temptext;
                    }
                    else if (child.Text.Contains("Multicast IPv6 Address"))
                    {
                        res = iPv6SetupClass.SetMulticastIPAddresses(dlmsOper);
                        string temptext = string.Empty;
                        if (iPv6SetupClass.MulticastIpv6Addresses != null && iPv6SetupClass.MulticastIpv6Addresses.Count > 0)
                        {
                            temptext = " ：  ";
                            foreach (string code in iPv6SetupClass.MulticastIpv6Addresses)
                            {
                                temptext = temptext + code + ",";
                            }
                        }
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Multicast IPv6 Address" + temptext;
                    }
                    else if (child.Text.Contains("Gateway IPv6 Address"))
                    {
                        res = iPv6SetupClass.SetGatewayIPv6Address(dlmsOper);
                        string temptext = string.Empty;
                        if (iPv6SetupClass.GatewayIpv6Addresses != null && iPv6SetupClass.GatewayIpv6Addresses.Count > 0)
                        {
                            temptext = " ：  ";
                            foreach (string code in iPv6SetupClass.GatewayIpv6Addresses)
                            {
                                temptext = temptext + code + ",";
                            }
                        }
                        msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Gateway IPv6 Address" + temptext;
                    }
                    else if (child.Text.Contains("Neighbor Discovery Setup"))
                    {
                        res = iPv6SetupClass.SetNeighborDiscoverySetup(dlmsOper);
                        if (iPv6SetupClass.NeighborDiscoverySetup != null && iPv6SetupClass.NeighborDiscoverySetup.Count > 0)
                        {
                            // The detail text begins with the child's current caption, which may
                            // be the bare label or the count caption, and is followed by one line
                            // per entry.
                            msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  " + GetToolTipText_NeighborDiscoverySetupItem(child.Text, iPv6SetupClass);
                        }
                        else
                        {
                            msg = "Set Thresholds " + (res ? "OK" : "Failed") + "\n  Neighbor Discovery Setup   Count:0";
                        }
                    }

                }
                else
                {
                    res = false;
                    msg = "Error:Class is null";
                }
            }
            catch (Exception ex)
            {
                // The exception is reported through msg and not rethrown, so the caller sees only
                // false and this text.
                msg = " Set failed: " + ex.Message;
                res = false;
            }
            return res;
        }
        /// <summary>
        /// Clears the tooltip and cuts the caption back to its bare label, dropping any value or
        /// count shown, so the node looks unread before a new refresh. Matching uses the same
        /// substring order as refresh. A caption matching no label keeps its text and only loses
        /// the tooltip.
        /// </summary>
        public void InitRefreshTreeNode_IPv6SetupClass(TreeNode child)
        {
            child.ToolTipText = "";
            if (child.Text.Contains("DL reference"))
            {
                child.Text = "DL reference";
            }
            else if (child.Text.Contains("Address config mode"))
            {
                child.Text = "Address config mode";
            }
            else if (child.Text.Contains("Primary DNS address"))
            {
                child.Text = "Primary DNS address";
            }
            else if (child.Text.Contains("Secondary DNS address"))
            {
                child.Text = "Secondary DNS address";
            }
            else if (child.Text.Contains("Traffic class"))
            {
                child.Text = "Traffic class";
            }
            else if (child.Text.Contains("Unicast IPv6 Address"))
            {
                child.Text = "Unicast IPv6 Address";
            }
            else if (child.Text.Contains("Multicast IPv6 Address"))
            {
                child.Text = "Multicast IPv6 Address";
            }
            else if (child.Text.Contains("Gateway IPv6 Address"))
            {
                child.Text = "Gateway IPv6 Address";
            }
            else if (child.Text.Contains("Neighbor Discovery Setup"))
            {
                child.Text = "Neighbor Discovery Setup";
            }
        }
        /// <summary>
        /// Produces the same layout as the IPv4 version: a Function element whose Item holds the
        /// parent's check state, one attribute per child label, and the serialized IPv6SetupClass.
        /// These nine labels are the ones LoadXmlCreateTreeNode_IPv6SetupClass reads back with
        /// GetIsChecked_ByXml, so a label renamed here must be renamed there too.
        /// </summary>
        public XmlElement CreateXmlElement_IPv6SetupClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlelem_class = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlelem_class, treenode.Text, nodeclass.tItle, "IPv6SetupClass", treenode.Checked);
            IPv6SetupClass iPv6SetupClass = (IPv6SetupClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlelem_item = xmldoc.CreateElement("Item");
                xmlelem_item.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                SetAttribute(xmlelem_item, treenode, "DL reference", "");
                SetAttribute(xmlelem_item, treenode, "Address config mode", "");
                SetAttribute(xmlelem_item, treenode, "Primary DNS address", "");
                SetAttribute(xmlelem_item, treenode, "Secondary DNS address", "");
                SetAttribute(xmlelem_item, treenode, "Traffic class", "");
                SetAttribute(xmlelem_item, treenode, "Unicast IPv6 Address", "");
                SetAttribute(xmlelem_item, treenode, "Multicast IPv6 Address", "");
                SetAttribute(xmlelem_item, treenode, "Gateway IPv6 Address", "");
                SetAttribute(xmlelem_item, treenode, "Neighbor Discovery Setup", "");
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(IPv6SetupClass));
                    xmlSerializer.Serialize(stream, iPv6SetupClass);

                    // As in the IPv4 version, this overwrites xmldoc's content.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));
                    // The root loaded into xmldoc is moved under the Item, where the loader takes
                    // the Item's first child as the object data.
                    xmlelem_item.AppendChild(xmldoc.DocumentElement);
                }
                xmlelem_class.AppendChild(xmlelem_item);
            }
            return xmlelem_class;
        }
        /// <summary>
        /// Builds the title, a Details line, and one line per entry giving RsMaxRetry,
        /// RsRetryWaitTime and RaSendPeriod. Callers here only call it when the list is non-null
        /// and non-empty. Example: a single entry with values 3, 10 and 60 adds the line
        /// "RsMaxRetry:3, RsRetryWaitTime:10, RaSendPeriod:60".
        /// </summary>
        private string GetToolTipText_NeighborDiscoverySetupItem(string title, IPv6SetupClass iPv6SetupClass)
        {
            string strToolTipText = title + "\nDetails:\n";
            foreach (NeighborDiscoverySetupItem item in iPv6SetupClass.NeighborDiscoverySetup)
            {
                strToolTipText += string.Format("RsMaxRetry:{0}, RsRetryWaitTime:{1}, RaSendPeriod:{2}\n",
                       item.RsMaxRetry, item.RsRetryWaitTime, item.RaSendPeriod);
            }
            return strToolTipText;
        }
        /// <summary>
        /// Writes one export row per entry, with the first two columns empty and the entry's three
        /// values in the third. The callers here only reach it with a non-empty list.
        /// </summary>
        private void Export_NeighborDiscoverySetupItem(string title, IPv6SetupClass iPv6SetupClass)
        {
            foreach (NeighborDiscoverySetupItem item in iPv6SetupClass.NeighborDiscoverySetup)
            {
                string[] values = new string[3];
                values[0] = "";
                values[1] = "";
                values[2] = string.Format("RsMaxRetry:{0}, RsRetryWaitTime:{1}, RaSendPeriod:{2}\n",
                       item.RsMaxRetry, item.RsRetryWaitTime, item.RaSendPeriod);
                SaveExportResult(values);
            }
        }

        #endregion

        #region   TcpUdpSetupClass

        /// <summary>
        /// Adds up to five children for the TCP-UDP object, each one only when Global.CheckRight
        /// accepts its number, 2 to 6, against the object's lstRight. The set of children therefore
        /// depends on the object's rights. Every child added carries the same object as its Tag.
        /// </summary>
        public void CreateTreeNode_TcpUdpSetupClass(TreeNode treenode, NodeClass nodeclass)
        {
            BaseClass baseClass = nodeclass.baseClass;
            treenode.Text = GetTreeNodeText(nodeclass);

            // This first node is created before its rights check. If right 2 is refused it is
            // simply never added, and each later node is created inside its own check.
            TreeNode tempTreenode = new TreeNode();
            if (Global.CheckRight(baseClass.lstRight, 2))
            {
                tempTreenode.Text = "TCP-UDP port";
                tempTreenode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tempTreenode);
            }

            if (Global.CheckRight(baseClass.lstRight, 3))
            {
                tempTreenode = new TreeNode();
                tempTreenode.Text = "IP reference";
                tempTreenode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tempTreenode);
            }

            if (Global.CheckRight(baseClass.lstRight, 4))
            {
                tempTreenode = new TreeNode();
                tempTreenode.Text = "MSS";
                tempTreenode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tempTreenode);
            }
            if (Global.CheckRight(baseClass.lstRight, 5))
            {
                tempTreenode = new TreeNode();
                tempTreenode.Text = "Nb of sim conn"; 
                tempTreenode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tempTreenode);
            }

            if (Global.CheckRight(baseClass.lstRight, 6))
            {
                tempTreenode = new TreeNode();
                tempTreenode.Text = "Inactivity time out";
                tempTreenode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(tempTreenode);
            }
        }
        /// <summary>
        /// Rebuilds a TCP-UDP parent from a saved Function element in the same way as the IPv6
        /// loader, but adds each child only when its right passes, using the same numbers as
        /// CreateTreeNode_TcpUdpSetupClass. Returns true on completion, and any failure is thrown
        /// to the caller.
        /// </summary>
        public bool LoadXmlCreateTreeNode_TcpUdpSetupClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);
                XmlNode item = xmlnode.FirstChild;
                XmlNode xml = item.FirstChild;
                TcpUdpSetupClass tcpUdpSetupClass = new TcpUdpSetupClass();
                if (xml != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.LoadXml(xml.OuterXml);
                        XmlSerializer formatter = new XmlSerializer(typeof(TcpUdpSetupClass));
                        xmldoc.Save(stream);
                        stream.Position = 0;
                        tcpUdpSetupClass = formatter.Deserialize(stream) as TcpUdpSetupClass;
                        nodeclass.baseClass = tcpUdpSetupClass;
                    }
                }
                treenode.Tag = nodeclass;

                // Rights are read from nodeclass.baseClass after the possible replacement above.
                // With object data present they come from the deserialized object; without it they
                // come from the object the NodeClass already held, while the shown values come
                // from a default TcpUdpSetupClass.
                BaseClass baseClass = nodeclass.baseClass;

                TreeNode child2 = new TreeNode();
                bool is_checked = false;

                #region 2
                // A child whose right is refused is left out completely, even if the file marks it
                // as checked, so a loaded tree can have fewer children than were saved.
                if (Global.CheckRight(baseClass.lstRight, 2))
                {
                    child2.Text = "TCP-UDP port";
                    is_checked = GetIsChecked_ByXml(item, child2.Text);
                    // Only checked children show the stored value; unchecked ones keep the bare
                    // label that refresh and set match on.
                    if (is_checked)
                    {
                        child2.Text = "TCP-UDP port:" + tcpUdpSetupClass.PortTcpUdp;
                    }
                    child2.Checked = is_checked;
                    child2.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child2);
                }
                #endregion
                #region 3

                if (Global.CheckRight(baseClass.lstRight, 3))
                {
                    child2 = new TreeNode();
                    child2.Text = "IP reference";
                    is_checked = GetIsChecked_ByXml(item, child2.Text);
                    if (is_checked)
                    {
                        child2.Text = "IP reference:" + tcpUdpSetupClass.IpReference;
                    }
                    child2.Checked = is_checked;
                    child2.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child2);
                }
                #endregion
                #region 4

                if (Global.CheckRight(baseClass.lstRight, 4))
                {
                    child2 = new TreeNode();
                    child2.Text = "MSS";
                    is_checked = GetIsChecked_ByXml(item, child2.Text);
                    if (is_checked)
                    {
                        child2.Text = "MSS:" + tcpUdpSetupClass.Mss;
                    }
                    child2.Checked = is_checked;
                    child2.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child2);
                }
                #endregion

                #region 5
                if (Global.CheckRight(baseClass.lstRight, 5))
                {
                    child2 = new TreeNode();
                    child2.Text ="Nb of sim conn";
                    is_checked = GetIsChecked_ByXml(item, child2.Text);
                    if (is_checked)
                    {
                        child2.Text = "Nb of sim conn:" + tcpUdpSetupClass.NbOfSimConn;
                    }
                    child2.Checked = is_checked;
                    child2.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child2);
                }
                #endregion

                #region 6
                if (Global.CheckRight(baseClass.lstRight, 6))
                {
                    child2 = new TreeNode();
                    child2.Text = "Inactivity time out";
                    is_checked = GetIsChecked_ByXml(item, child2.Text);
                    if (is_checked)
                    {
                        child2.Text = "Inactivity time out:" + tcpUdpSetupClass.InactivityTimeOut;
                    }
                    child2.Checked = is_checked;
                    child2.Tag = nodeclass.baseClass;
                    treenode.Nodes.Add(child2);
                }
                #endregion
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

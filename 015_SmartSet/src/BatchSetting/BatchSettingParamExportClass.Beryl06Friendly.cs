/*
 * Keeps a TreeView of meter parameter objects in step with the device and with a saved XML batch
 * file. For most object types a node is created with one labelled child that holds the object in
 * its Tag. The node can also be rebuilt from a saved "Function" element by XML-deserializing the
 * object. Reading through a DLMSOperator rewrites the child label and/or records an export row,
 * and writing sends a checked child's object back to the device. The bare child label is the key:
 * reads and writes act only when the child's text contains it, and the InitRefreshTreeNode_
 * methods cut the label back to that key between rounds. Saving wraps the serialized object in an
 * "Item" element under the "Function" element.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Beryl06;
using System;
using System.Collections.Generic;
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
        #region RegisterActivationClass
        /// <summary>
        /// Cuts a child label back to whichever of three sub-item names it contains, dropping any
        /// values appended after the name. The checks run in order and the first match wins. A
        /// label containing none of the three names is left unchanged.
        /// </summary>
        public void InitRefreshTreeNode_RegisterActivationClass(TreeNode child)
        {
            if (child.Text.Contains("Register_assignment"))
            {
                child.Text = "Register_assignment";
            }
            else if (child.Text.Contains("Mask_list"))
            {
                child.Text = "Mask_list";
            }
            else if (child.Text.Contains("Active_mask"))
            {
                child.Text = "Active_mask";
            }
        }
        /// <summary>
        /// Builds the "Function" element for saving. SetAttributeNode receives the node text, the
        /// title, the literal type name "RegisterActivationClass" and the checked state.
        /// </summary>
        public XmlElement CreateXmlElement_RegisterActivationClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "RegisterActivationClass", treenode.Checked);

            // This direct cast throws InvalidCastException when baseClass holds another type, even
            // if the node has no children and nothing would be serialized. A null baseClass passes
            // the cast.
            RegisterActivationClass myclass = (RegisterActivationClass)nodeclass.baseClass;
            // Only a node with children gets an "Item" element and the serialized object. Without
            // children, the returned element carries attributes only.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlitem = xmldoc.CreateElement("Item");
                // The checked state is written as the text "1" or "0" on the Item itself,
                // separately from what SetAttributeNode puts on the Function element.
                xmlitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                // One call per sub-item, using the same three labels that
                // InitRefreshTreeNode_RegisterActivationClass recognises, each with an empty value
                // argument.
                SetAttribute(xmlitem, treenode, "Register_assignment", "");
                SetAttribute(xmlitem, treenode, "Mask_list", "");
                SetAttribute(xmlitem, treenode, "Active_mask", "");

                using (MemoryStream stream = new MemoryStream())
                {
                    // A new XmlSerializer is built for the concrete type on every call, so the XML
                    // layout follows that type's public members.
                    XmlSerializer serializer = new XmlSerializer(typeof(RegisterActivationClass));
                    serializer.Serialize(stream, myclass);
                    // LoadXml replaces the whole content of xmldoc, and only its DocumentElement
                    // is taken. The bytes are decoded as UTF-8, the same way the serializer wrote
                    // them.
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    // The object is parsed into xmldoc itself rather than into a separate document
                    // because AppendChild only accepts nodes owned by the same XmlDocument, and
                    // xmlitem was created by xmldoc.
                    xmlitem.AppendChild(xmldoc.DocumentElement);
                }

                xmlElement.AppendChild(xmlitem);
            }
            return xmlElement;
        }
        #endregion

        #region Beryl06FriendlyPeriodClass
        /// <summary>
        /// Names the parent with GetTreeNodeText and adds a single child labelled "Friendly
        /// Period". The child's Tag holds the same baseClass object as the NodeClass. That label is
        /// the text the refresh and set methods later look for with Contains.
        /// </summary>
        public void CreateTreeNode_Beryl06FriendlyPeriodClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Friendly Period";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Rebuilds the node from a saved Function element. The "Name" attribute becomes the text,
        /// so a missing attribute ends in a NullReferenceException that is rethrown. The first
        /// child of the element's first child is read as the serialized object, matching the Item
        /// layout that CreateXmlElement_Beryl06FriendlyPeriodClass writes.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Beryl06FriendlyPeriodClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode nodestart = xmlnode.FirstChild;
                XmlNode node = nodestart.FirstChild;
                Beryl06FriendlyPeriodClass result = new Beryl06FriendlyPeriodClass();
                // When there is no serialized element, result stays a default instance and
                // nodeclass.baseClass keeps whatever it held before. The child label is still
                // built from that default result.
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // The element is copied into its own document, saved to the stream and
                        // rewound. Save leaves the position at the end, so without the reset
                        // Deserialize would find no root element and throw.
                        xmlDoc.LoadXml(node.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlyPeriodClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        result = (Beryl06FriendlyPeriodClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = result;
                    }
                }
                // After loading, the parent's Tag holds the whole NodeClass while the child's Tag
                // holds only the deserialized object, which is what the Set_ methods cast.
                treenode.Tag = nodeclass;

                // Example: bFlag true with startTime and endTime printing as 8 and 18 gives
                // "Invalid Flag:1-Invalid, Start Time(Hour):8, End Time(Hour):18".
                string nodeText = string.Format("Invalid Flag:{0}, Start Time(Hour):{1}, End Time(Hour):{2}",
                                    result.bFlag == true ? "1-Invalid" : "0-Valid",
                                    result.startTime.ToString(),
                                    result.endTime.ToString());
                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Friendly Period", nodeText, nodestart, nodeclass.baseClass));

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// readType decides the side effects. ReadType_onlyShow updates the Tag and label but
        /// records no export row. ReadType_onlyExport records a row but leaves Tag and label alone.
        /// Any other value does both.
        /// </summary>
        public bool RefreshTreeNode_Beryl06FriendlyPeriodClass(DLMSOperator dlmsOper, TreeNode child, Beryl06FriendlyPeriodClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            // A child whose label lacks the key returns false without any device traffic.
            if (child.Text.Contains("Friendly Period"))
            {
                // A failed Read changes neither the label nor the export, and its false result is
                // returned as is.
                ret = myClass.Read(dlmsOper);
                if (ret)
                {
                    string nodeText = string.Format("Invalid Flag:{0}, Start Time(Hour):{1}, End Time(Hour):{2}",
                                    myClass.bFlag == true ? "1-Invalid" : "0-Valid",
                                    myClass.startTime.ToString(),
                                    myClass.endTime.ToString());

                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Friendly Period:" + nodeText;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // An export row has three parts: an empty first column, the sub-item label
                        // and the value text.
                        string[] strValue = { "", "Friendly Period:", nodeText };
                        SaveExportResult(strValue);
                    }

                }
            }
            return ret;
        }
        /// <summary>
        /// An unchecked child counts as success and nothing is sent, so a caller cannot tell a
        /// skipped child from a written one by the return value.
        /// </summary>
        public bool Set_Beryl06FriendlyPeriodClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                // A Tag of another type throws InvalidCastException, which is caught below and
                // reported as " Set failed: " plus the message. A null Tag gives "Error:Class is
                // null".
                Beryl06FriendlyPeriodClass myClass = (Beryl06FriendlyPeriodClass)child.Tag;
                if (myClass != null)
                {
                    // When the label lacks the key, nothing is sent and the method returns false
                    // with an empty message.
                    if (child.Text.Contains("Friendly Period"))
                    {
                        // The value text is taken before Set, so the message shows the values that
                        // were sent.
                        string nodeText = string.Format("Invalid Flag:{0}, Start Time(Hour):{1}, End Time(Hour):{2}",
                                    myClass.bFlag == true ? "1-Invalid" : "0-Valid",
                                    myClass.startTime.ToString(),
                                    myClass.endTime.ToString());
                        ret = myClass.Set(dlmsOper);
                        msg = "Set Friendly Period " + (ret ? "OK" : "Failed") + "\n  Friendly Period:" + nodeText;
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
        /// <summary>
        /// Drops the values a previous read appended. The key "Friendly Period" survives in the
        /// label either way, so refresh and set still match.
        /// </summary>
        public void InitRefreshTreeNode_Beryl06FriendlyPeriodClass(TreeNode child)
        {
            if (child.Text.Contains("Friendly Period"))
            {
                child.Text = "Friendly Period";
            }
        }

        /// <summary>
        /// Same shape as the RegisterActivationClass export: the node text, title, the type name
        /// "Beryl06FriendlyPeriodClass" and the checked state go to SetAttributeNode, and an Item
        /// holding the serialized object is added only when the node has children.
        /// </summary>
        public XmlElement CreateXmlElement_Beryl06FriendlyPeriodClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "Beryl06FriendlyPeriodClass", treenode.Checked);

            Beryl06FriendlyPeriodClass myclass = (Beryl06FriendlyPeriodClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlitem = xmldoc.CreateElement("Item");
                xmlitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                SetAttribute(xmlitem, treenode, "Friendly Period", "");

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlyPeriodClass));
                    serializer.Serialize(stream, myclass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    xmlitem.AppendChild(xmldoc.DocumentElement);
                }

                xmlElement.AppendChild(xmlitem);
            }
            return xmlElement;
        }
        #endregion

        #region Beryl06FriendlyWeekClass
        /// <summary>
        /// Adds one child labelled "Friendly Week" whose Tag holds the node's baseClass object.
        /// </summary>
        public void CreateTreeNode_Beryl06FriendlyWeekClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Friendly Week";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Same loading steps as the Friendly Period loader, but the child node is built here
        /// instead of through AddTreeNode_LoadXmlCreateTreeNode.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Beryl06FriendlyWeekClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode nodestart = xmlnode.FirstChild;
                XmlNode node = nodestart.FirstChild;
                Beryl06FriendlyWeekClass result = new Beryl06FriendlyWeekClass();
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(node.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlyWeekClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        result = (Beryl06FriendlyWeekClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = result;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();
                child.Text = "Friendly Week";

                // The saved checked state of this sub-item decides both the child's check box and
                // whether values and a tooltip are shown. An unchecked child keeps the bare label,
                // although its Tag still holds the deserialized values.
                bool ret = GetIsChecked_ByXml(nodestart, child.Text);
                if (ret)
                {
                    child.Text = "Friendly Week:" + GetBeryl06FriendlyWeekClassInfo(result);
                    child.ToolTipText = GetToolTipText_Beryl06FriendlyWeekClass(result);
                }
                child.Checked = ret;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// One-line summary. bFlagW1 to bFlagW7 are shown as Monday to Sunday in that order.
        /// Example: only bFlagW1 and bFlagW5 set gives "Monday:1-True" and "Friday:1-True", with
        /// "0-False" for the other five days.
        /// </summary>
        string GetBeryl06FriendlyWeekClassInfo(Beryl06FriendlyWeekClass myClass)
        {
            string nodeText = "Invalid Flag:" + (myClass.bFlag ? "1-Invalid" : "0-Valid") +
                            ", Monday:" + (myClass.bFlagW1 ? "1-True" : "0-False") +
                            ", Tuesday:" + (myClass.bFlagW2 ? "1-True" : "0-False") +
                            ", Wednesday:" + (myClass.bFlagW3 ? "1-True" : "0-False") +
                            ", Thursday:" + (myClass.bFlagW4 ? "1-True" : "0-False") +
                            ", Friday:" + (myClass.bFlagW5 ? "1-True" : "0-False") +
                            ", Saturday:" + (myClass.bFlagW6 ? "1-True" : "0-False") +
                            ", Sunday:" + (myClass.bFlagW7 ? "1-True" : "0-False");
            return nodeText;
        }
        /// <summary>
        /// Multi-line form of the same values, starting with a newline. The trailing spaces after
        /// each day name line the values up in one column. The Set message appends this text
        /// directly after "OK" or "Failed".
        /// </summary>
        string GetToolTipText_Beryl06FriendlyWeekClass(Beryl06FriendlyWeekClass myClass)
        {
            string nodeText = "\n" +
                            "Friendly Week:" + "\n" +
                            "\n" +
                            "Invalid Flag:" + (myClass.bFlag ? "1-Invalid" : "0-Valid") + "\n" +
                            "Monday:      " + (myClass.bFlagW1 ? "1-True" : "0-False") + "\n" +
                            "Tuesday:     " + (myClass.bFlagW2 ? "1-True" : "0-False") + "\n" +
                            "Wednesday:   " + (myClass.bFlagW3 ? "1-True" : "0-False") + "\n" +
                            "Thursday:    " + (myClass.bFlagW4 ? "1-True" : "0-False") + "\n" +
                            "Friday:      " + (myClass.bFlagW5 ? "1-True" : "0-False") + "\n" +
                            "Saturday:    " + (myClass.bFlagW6 ? "1-True" : "0-False") + "\n" +
                            "Sunday:      " + (myClass.bFlagW7 ? "1-True" : "0-False");
            return nodeText;
        }
        /// <summary>
        /// Works like the Friendly Period refresh, and additionally sets the tooltip whenever the
        /// label is updated.
        /// </summary>
        public bool RefreshTreeNode_Beryl06FriendlyWeekClass(DLMSOperator dlmsOper, TreeNode child, Beryl06FriendlyWeekClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            if (child.Text.Contains("Friendly Week"))
            {
                ret = myClass.Read(dlmsOper);
                if (ret)
                {
                    string nodeText = GetBeryl06FriendlyWeekClassInfo(myClass);
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Friendly Week:" + nodeText;
                        child.ToolTipText = GetToolTipText_Beryl06FriendlyWeekClass(myClass);
                    }
                    // The export row takes the one-line summary, not the multi-line tooltip text.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] strValue = { "", "Friendly Week:", nodeText };
                        SaveExportResult(strValue);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Follows the same checked, null and key rules as Set_Beryl06FriendlyPeriodClass. The
        /// result message appends the multi-line tooltip of the values sent.
        /// </summary>
        public bool Set_Beryl06FriendlyWeekClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                Beryl06FriendlyWeekClass myClass = (Beryl06FriendlyWeekClass)child.Tag;
                if (myClass != null)
                {
                    if (child.Text.Contains("Friendly Week"))
                    {
                        ret = myClass.Set(dlmsOper);
                        msg = "Set Friendly Week " + (ret ? "OK" : "Failed") + GetToolTipText_Beryl06FriendlyWeekClass(myClass);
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
        /// <summary>
        /// Only the text is reset; any tooltip from an earlier read stays on the node.
        /// </summary>
        public void InitRefreshTreeNode_Beryl06FriendlyWeekClass(TreeNode child)
        {
            if (child.Text.Contains("Friendly Week"))
            {
                child.Text = "Friendly Week";
            }
        }

        /// <summary>
        /// Same export shape as the other CreateXmlElement_ methods, with "Friendly Week" as the
        /// only sub-item label.
        /// </summary>
        public XmlElement CreateXmlElement_Beryl06FriendlyWeekClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "Beryl06FriendlyWeekClass", treenode.Checked);

            Beryl06FriendlyWeekClass myclass = (Beryl06FriendlyWeekClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlitem = xmldoc.CreateElement("Item");
                xmlitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                SetAttribute(xmlitem, treenode, "Friendly Week", "");

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlyWeekClass));
                    serializer.Serialize(stream, myclass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    xmlitem.AppendChild(xmldoc.DocumentElement);
                }

                xmlElement.AppendChild(xmlitem);
            }
            return xmlElement;
        }
        #endregion

        #region Beryl06FriendlySpecialDayClass
        /// <summary>
        /// Adds one child labelled "Friendly Special Days". Note the plural: that exact text is the
        /// key matched later.
        /// </summary>
        public void CreateTreeNode_Beryl06FriendlySpecialDayClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Friendly Special Days";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Same loading steps as the Friendly Week loader. Values and tooltip appear only when the
        /// saved sub-item is checked.
        /// </summary>
        public bool LoadXmlCreateTreeNode_Beryl06FriendlySpecialDayClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode nodestart = xmlnode.FirstChild;
                XmlNode node = nodestart.FirstChild;
                Beryl06FriendlySpecialDayClass result = new Beryl06FriendlySpecialDayClass();
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(node.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlySpecialDayClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        result = (Beryl06FriendlySpecialDayClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = result;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode child = new TreeNode();
                child.Text = "Friendly Special Days";

                bool ret = GetIsChecked_ByXml(nodestart, child.Text);
                if (ret)
                {
                    child.Text = "Friendly Special Days:" + GetBeryl06FriendlySpecialDayClassInfo(result);
                    child.ToolTipText = GetToolTipText_Beryl06FriendlySpecialDayClass(result);
                }
                child.Checked = ret;
                child.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(child);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Shows the flag and how many entries the list holds, not the entries themselves. A null
        /// list and an empty list both give "Count=0".
        /// </summary>
        string GetBeryl06FriendlySpecialDayClassInfo(Beryl06FriendlySpecialDayClass myClass)
        {
            string ret = "Invalid Flag:" + (myClass.bFlag ? "1-Invalid" : "0-Valid") + "Special Day List:";
            if (myClass.lstSpecialDay == null || myClass.lstSpecialDay.Count == 0)
            {
                ret = ret + "Count=0";
            }
            else
            {
                ret = ret + "Count=" + myClass.lstSpecialDay.Count.ToString();
            }
            return ret;
        }
        /// <summary>
        /// Builds a header, then a table with one row per list entry. The Set message and the
        /// export row both reuse this text.
        /// </summary>
        string GetToolTipText_Beryl06FriendlySpecialDayClass(Beryl06FriendlySpecialDayClass myClass)
        {
            string ret = "\n" +
                            "Friendly Special Days:" + "\n" +
                            "\n" +
                            "Invalid Flag:" + (myClass.bFlag ? "1-Invalid" : "0-Valid") + "\n" +
                            "Special Day List:";
            if (myClass.lstSpecialDay == null || myClass.lstSpecialDay.Count == 0)
            {
                ret = ret + "Count=0";
            }
            else
            {
                ret = ret + "Count=" + myClass.lstSpecialDay.Count.ToString() + "\n";
                // Each column is padded to six characters. PadRight never truncates, so a longer
                // cell such as "2nd last" (eight characters) pushes the following columns to the
                // right in that row.
                ret = ret + "Year".PadRight(6) + "Month".PadRight(6) + "Day".PadRight(6) + "Week".PadRight(6) + "\n";
                foreach (CustomDate tempData in myClass.lstSpecialDay)
                {
                    // Comparisons run on upper-cased text, so "ffff" and "FFFF" both show as " *
                    // ". The year uses four characters for this marker, while month, day and
                    // weekday use two.
                    string yearstr = tempData.Year;
                    {
                        if (yearstr.ToUpper().CompareTo("FFFF") == 0)
                            yearstr = " * ";
                    }
                    string monthstr = tempData.Month;
                    {
                        if (monthstr.ToUpper().CompareTo("FF") == 0)
                            monthstr = " * ";
                    }
                    string daystr = tempData.DayofMonth;
                    {
                        // Day of month has two more cases besides " * " for FF: FD shows as "2nd
                        // last" and FE as "last". Any other value is shown exactly as stored.
                        // Example: an entry with Year "ffff", Month "12", DayofMonth "FE" and
                        // DayofWeek "FF" gives the row " * ", "12", "last", " * ", each padded to
                        // six.
                        if (daystr.ToUpper().CompareTo("FF") != 0)
                        {
                            if (daystr.ToUpper().CompareTo("FD") == 0)
                            {
                                daystr = "2nd last";
                            }
                            else if (daystr.ToUpper().CompareTo("FE") == 0)
                            {
                                daystr = "last";
                            }
                        }
                        else
                        {
                            daystr = " * ";
                        }
                    }
                    string weekstr = tempData.DayofWeek;
                    {
                        if (weekstr.ToUpper().CompareTo("FF") == 0)
                            weekstr = " * ";
                    }
                    ret = ret + yearstr.PadRight(6) + monthstr.PadRight(6) + daystr.PadRight(6) + weekstr.PadRight(6) + "\n";
                }
            }
            return ret;
        }
        /// <summary>
        /// Works like the Friendly Week refresh, except that the export row stores the full tooltip
        /// table rather than the one-line count.
        /// </summary>
        public bool RefreshTreeNode_Beryl06FriendlySpecialDayClass(DLMSOperator dlmsOper, TreeNode child, Beryl06FriendlySpecialDayClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            if (child.Text.Contains("Friendly Special Days"))
            {
                ret = myClass.Read(dlmsOper);
                if (ret)
                {
                    string nodeText = GetBeryl06FriendlySpecialDayClassInfo(myClass);
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Friendly Special Days:" + nodeText;
                        child.ToolTipText = GetToolTipText_Beryl06FriendlySpecialDayClass(myClass);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] strValue = { "", "Friendly Special Days:", GetToolTipText_Beryl06FriendlySpecialDayClass(myClass) };
                        SaveExportResult(strValue);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Follows the same checked, null and key rules as the other Set_ methods, and appends the
        /// tooltip table of what was sent.
        /// </summary>
        public bool Set_Beryl06FriendlySpecialDayClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                Beryl06FriendlySpecialDayClass myClass = (Beryl06FriendlySpecialDayClass)child.Tag;
                if (myClass != null)
                {
                    if (child.Text.Contains("Friendly Special Days"))
                    {
                        ret = myClass.Set(dlmsOper);
                        msg = "Set Friendly Special Days " + (ret ? "OK" : "Failed") + GetToolTipText_Beryl06FriendlySpecialDayClass(myClass);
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
        /// <summary>
        /// Resets the label to the bare key; the tooltip is left as it was.
        /// </summary>
        public void InitRefreshTreeNode_Beryl06FriendlySpecialDayClass(TreeNode child)
        {
            if (child.Text.Contains("Friendly Special Days"))
            {
                child.Text = "Friendly Special Days";
            }
        }

        /// <summary>
        /// Same export shape, with "Friendly Special Days" as the only sub-item label.
        /// </summary>
        public XmlElement CreateXmlElement_Beryl06FriendlySpecialDayClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "Beryl06FriendlySpecialDayClass", treenode.Checked);

            Beryl06FriendlySpecialDayClass myclass = (Beryl06FriendlySpecialDayClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlitem = xmldoc.CreateElement("Item");
                xmlitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                SetAttribute(xmlitem, treenode, "Friendly Special Days", "");

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Beryl06FriendlySpecialDayClass));
                    serializer.Serialize(stream, myclass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    xmlitem.AppendChild(xmldoc.DocumentElement);
                }

                xmlElement.AppendChild(xmlitem);
            }
            return xmlElement;
        }
        #endregion

        #region RoseLimiterPeriodClass
        /// <summary>
        /// Adds one child labelled "Limiter Period" whose Tag holds the node's baseClass object.
        /// </summary>
        public void CreateTreeNode_RoseLimiterPeriodClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Limiter Period";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        /// <summary>
        /// Same loading steps as the Friendly Period loader. The child comes from
        /// AddTreeNode_LoadXmlCreateTreeNode, with its text from GetRoseLimiterPeriodClassResult.
        /// </summary>
        public bool LoadXmlCreateTreeNode_RoseLimiterPeriodClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode);

                XmlNode nodestart = xmlnode.FirstChild;
                XmlNode node = nodestart.FirstChild;
                RoseLimiterPeriodClass result = new RoseLimiterPeriodClass();
                if (node != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(node.OuterXml);
                        XmlSerializer serializer = new XmlSerializer(typeof(RoseLimiterPeriodClass));
                        xmlDoc.Save(stream);
                        stream.Position = 0;
                        result = (RoseLimiterPeriodClass)serializer.Deserialize(stream);
                        nodeclass.baseClass = result;
                    }
                }
                treenode.Tag = nodeclass;

                treenode.Nodes.Add(AddTreeNode_LoadXmlCreateTreeNode("Limiter Period", GetRoseLimiterPeriodClassResult(result), nodestart, nodeclass.baseClass));

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Each "P" is followed by the Power value, not by a position number. Example: powers 5, 3,
        /// 7 with times "06:00", "12:00", "20:00" give "P5 : 06:00 ; P3 : 12:00 ; P7 : 20:00 ;".
        /// </summary>
        public string GetRoseLimiterPeriodClassResult(RoseLimiterPeriodClass myClass)
        {
            return string.Format("P{0} : {1} ; P{2} : {3} ; P{4} : {5} ;", myClass.Power1, myClass.sTime1, myClass.Power2, myClass.sTime2, myClass.Power3, myClass.sTime3);
        }
        /// <summary>
        /// Same readType rules as the other refresh methods; only the label text is updated here,
        /// with no tooltip.
        /// </summary>
        public bool RefreshTreeNode_RoseLimiterPeriodClass(DLMSOperator dlmsOper, TreeNode child, RoseLimiterPeriodClass myClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            bool ret = false;
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                child.Tag = myClass;
            }
            if (child.Text.Contains("Limiter Period"))
            {
                ret = myClass.Read(dlmsOper);
                if (ret)
                {
                    string nodeText = GetRoseLimiterPeriodClassResult(myClass);
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        child.Text = "Limiter Period:" + nodeText;
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        string[] strValue = { "", "Limiter Period:", nodeText };
                        SaveExportResult(strValue);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Unchecked children return true without a write, and a wrong-typed Tag is reported
        /// through the caught exception.
        /// </summary>
        public bool Set_RoseLimiterPeriodClass(DLMSOperator dlmsOper, TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            if (!child.Checked)
            {
                return true;
            }
            try
            {
                RoseLimiterPeriodClass myClass = (RoseLimiterPeriodClass)child.Tag;
                if (myClass != null)
                {
                    if (child.Text.Contains("Limiter Period"))
                    {
                        ret = myClass.Set(dlmsOper);
                        msg = "Set Limiter Period " + (ret ? "OK" : "Failed") + "\n  Limiter Period:" + GetRoseLimiterPeriodClassResult(myClass);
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
        /// <summary>
        /// Resets the label to "Limiter Period" so a later read appends fresh values.
        /// </summary>
        public void InitRefreshTreeNode_RoseLimiterPeriodClass(TreeNode child)
        {
            if (child.Text.Contains("Limiter Period"))
            {
                child.Text = "Limiter Period";
            }
        }
        /// <summary>
        /// Same export shape, passing the type name "RoseLimiterPeriodClass" and the single
        /// sub-item label "Limiter Period".
        /// </summary>
        public XmlElement CreateXmlElement_RoseLimiterPeriodClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xmlElement = xmldoc.CreateElement("Function");
            SetAttributeNode(xmlElement, treenode.Text, nodeclass.tItle, "RoseLimiterPeriodClass", treenode.Checked);

            RoseLimiterPeriodClass myclass = (RoseLimiterPeriodClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlitem = xmldoc.CreateElement("Item");
                xmlitem.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");

                SetAttribute(xmlitem, treenode, "Limiter Period", "");

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RoseLimiterPeriodClass));
                    serializer.Serialize(stream, myclass);
                    xmldoc.LoadXml(Encoding.UTF8.GetString(stream.ToArray()));

                    xmlitem.AppendChild(xmldoc.DocumentElement);
                }

                xmlElement.AppendChild(xmlitem);
            }
            return xmlElement;
        }
        #endregion

        #region Cetus02ConfigurationEventIdClass
        /// <summary>
        /// Only creation is handled for this type in this class part: one child labelled
        /// "Configuration Event ID" holding the node's baseClass object in its Tag.
        /// </summary>
        public void CreateTreeNode_Cetus02ConfigurationEventIdClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);
            TreeNode child = new TreeNode();
            child.Text = "Configuration Event ID";
            child.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(child);
        }
        #endregion
    }
}

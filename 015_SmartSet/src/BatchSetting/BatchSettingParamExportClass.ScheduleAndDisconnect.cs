/*
 * Loads, displays, reads, writes and exports tree nodes for three meter object classes: a single
 * action schedule, a disconnect control and a limiter. A saved template is a Function element
 * whose first child Item holds the checked flags, with the XML-serialized object as that Item's
 * first child. Loading deserializes that object into NodeClass.baseClass, puts the NodeClass on
 * the parent node's Tag and the object itself on every child's Tag, so refresh, set and export all
 * work on one shared instance. Child nodes are told apart only by substring tests on their Text,
 * which refresh and load extend to "label : value", so the leading label must survive any text
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.BatchSetting
{
    public partial class BatchSettingParamExportClass
    {
        #region Single action schedule class(Class id=22)

        #region	[CreateTreeNode] 
        /// <summary>
        /// SingleActionSchedule
        /// </summary>
        public bool LoadXmlCreateTreeNode_SingleActionSchedule(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            // Any failure, including a missing attribute or child element, is rethrown as a plain
            // Exception carrying only this method name and the inner message, so the original
            // exception type and stack trace are lost to the caller.
            try
            {
                // A template without a Name attribute makes this line throw, which surfaces
                // through the catch below.
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                // item is the Item element written by CreateXmlElement_SingleActionSchedule and
                // xmlClass is the serialized object inside it; a Function element with no children
                // leaves item null and the next line throws.
                XmlNode item = xmlnode.FirstChild;
                XmlNode xmlClass = item.FirstChild;

                // When the template has no serialized object, this blank instance supplies the
                // label values below and nodeclass.baseClass keeps whatever it held before.
                SingleActionSchedule singleActionSchedule = new SingleActionSchedule();

                if (xmlClass != null)
                {
                    // The element is reparsed as its own document and saved to a stream because
                    // XmlSerializer reads from a stream or reader, not from an XmlNode.
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlClass.OuterXml);
                        XmlSerializer xmlSer = new XmlSerializer(typeof(SingleActionSchedule));
                        xmlDoc.Save(stream);
                        // Saving leaves the stream positioned at its end; rewinding to 0 lets
                        // Deserialize read the document from the start instead of finding nothing.
                        stream.Position = 0;
                        singleActionSchedule = (SingleActionSchedule)xmlSer.Deserialize(stream);
                        nodeclass.baseClass = singleActionSchedule;
                    }
                }
                // The parent node carries the NodeClass wrapper, while each child below carries
                // the bare schedule object that Set_SingleActionSchedule casts its Tag to.
                treenode.Tag = nodeclass;

                TreeNode childnode = new TreeNode();
                childnode.Text = "Executed Script";
                // The checked flag is looked up with the bare label before the label is extended,
                // so the key always matches what the export wrote.
                bool tempIsChecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempIsChecked)
                {
                    // Only checked children get the value appended; unchecked ones keep the bare
                    // label, which is also the text the refresh and set dispatch tests look for.
                    childnode.Text = "Executed Script :  Script Logical Name=" + singleActionSchedule.ScriptType.LogicalName + ", Script Selector=" + singleActionSchedule.ScriptType.Selector.ToString();
                }
                childnode.Checked = tempIsChecked;
                // All three children share nodeclass.baseClass, so a value written through one
                // child is seen by the others and by the export.
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Type";
                tempIsChecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempIsChecked)
                {
                    childnode.Text = "Type : " + singleActionSchedule.ExecutedType.ToString();
                }
                childnode.Checked = tempIsChecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Execution Time";
                tempIsChecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempIsChecked)
                {
                    // An empty or missing schedule-time list yields an empty string here, leaving
                    // the label as "Execution Time : " with nothing after it.
                    childnode.Text = "Execution Time : " + GetToolTipText_ScheduleTime(singleActionSchedule);
                }
                childnode.Checked = tempIsChecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_SingleActionSchedule:" + ex.Message);
            }
        }
        #endregion

        #region	[RefreshTreeNode] 
        /// <summary>
        /// treenode refresh
        /// SingleActionSchedule
        /// </summary>
        public bool RefreshTreeNode_SingleActionSchedule(BLL.DLMSOperator dlmsOper,
            System.Windows.Forms.TreeNode treenode, SingleActionSchedule singleAction, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // A node whose text matches none of the three labels returns false without touching
            // the device.
            bool ret = false;

            // Every mode except ReadType_onlyExport retargets the node's Tag to the passed object,
            // so a later Set on this node writes the freshly read values.
            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                treenode.Tag = singleAction;
            }

            // The script and execution-time tests ignore case but the Type test does not; the
            // script test runs first, so a script label is never taken for the Type branch.
            if (treenode.Text.ToUpper().Contains("Executed Script".ToUpper()))
            {
                // A failed read skips both the label update and the export row and returns false.
                ret = singleAction.ReadScript(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Executed Script :  Script Logical Name=" + singleAction.ScriptType.LogicalName + ", Script Selector=" + singleAction.ScriptType.Selector.ToString();
                    }

                    // Any mode other than ReadType_onlyShow writes an export row, so a mode that
                    // is neither pure show nor pure export updates the tree and exports both.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        // Each export row has three columns: an empty first column, the label,
                        // then the value text.
                        string[] strlst = new string[3];
                        strlst[0] = "";
                        strlst[1] = "Executed Script";
                        strlst[2] = "Script Logical Name=" + singleAction.ScriptType.LogicalName + ", Script Selector=" + singleAction.ScriptType.Selector.ToString();
                        SaveExportResult(strlst);
                    }
                }
            }
            else if (treenode.Text.Contains("Type"))
            {
                // Reached only when neither the script test matched and the text contains "Type"
                // with that exact case.
                ret = singleAction.ReadType(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Type : " + singleAction.ExecutedType.ToString();
                    }

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Type : ", singleAction.ExecutedType.ToString() });
                    }
                }
            }
            else if (treenode.Text.ToUpper().Contains("Execution Time".ToUpper()))
            {
                // The execution-time text is computed twice, once for the label and once for the
                // export row, from the same just-read list.
                ret = singleAction.GetScheduleTime(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Execution Time : " + GetToolTipText_ScheduleTime(singleAction);
                    }
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Execution Time : ", GetToolTipText_ScheduleTime(singleAction) });
                    }
                }
            }

            return ret;
        }
        #endregion

        #region [Set]
        /// <summary>
        /// Set	
        /// </summary>
        public bool Set_SingleActionSchedule(BLL.DLMSOperator dlmsOper, System.Windows.Forms.TreeNode child, ref string msg)
        {
            // ret starts false so a checked node whose text matches no label, or a path that
            // throws, reports failure.
            bool ret = false;
            msg = string.Empty;
            // An unchecked node counts as success, so a batch run moves past it without an error
            // message.
            if (!child.Checked)
            {
                return true;
            }

            try
            {
                // A node whose Tag is not a SingleActionSchedule, such as a parent holding a
                // NodeClass, throws an InvalidCastException here that the catch turns into a
                // failure message; a null Tag falls to the "Class is null" branch.
                SingleActionSchedule singleAction = (SingleActionSchedule)child.Tag;
                if (singleAction != null)
                {
                    // Unlike the refresh dispatch, these tests are case-sensitive, and the script
                    // branch is tested before the Type branch.
                    if (child.Text.Contains("Executed Script"))
                    {
                        // Each branch hands CheckWriteRight the object's lstRight with its own
                        // index (2, 3 or 4); when the right is missing the attribute is skipped
                        // and still reported as success so the batch continues.
                        if (CheckWriteRight(singleAction.lstRight, 2))
                        {
                            ret = singleAction.SetScript(dlmsOper, false);
                            // The message reports the values being written, taken from the shared
                            // object, whether or not the write succeeded.
                            msg = "Set Executed Script " + (ret ? "OK" : "Failed")
                                + "\n  Script Logical Name = " + singleAction.ScriptType.LogicalName + ", Script Selector=" + singleAction.ScriptType.Selector.ToString();
                        }
                        else
                        {
                            ret = true;
                            msg = "Skip Executed Script";
                        }
                    }
                    else if (child.Text.Contains("Type"))
                    {
                        if (CheckWriteRight(singleAction.lstRight, 3))
                        {
                            ret = singleAction.SetType(dlmsOper, false);
                            msg = "Set Type  " + (ret ? "OK" : "Failed") + "\n  Type = " + singleAction.ExecutedType.ToString();
                        }
                        else
                        {
                            ret = true;
                            msg = "Skip Type";
                        }
                    }
                    else if (child.Text.Contains("Execution Time"))
                    {
                        if (CheckWriteRight(singleAction.lstRight, 4))
                        {
                            ret = singleAction.SetScheduleTime(dlmsOper, false);
                            msg = "Set Execution Time " + (ret ? "OK" : "Failed") + "\n Execution Time = " + GetToolTipText_ScheduleTime(singleAction);
                        }
                        else
                        {
                            ret = true;
                            msg = "Skip Executed Time";
                        }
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
                // Exceptions from the device call or the cast end here, so this method reports
                // failure through its return value and message instead of throwing.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }
        #endregion [Set]

        #region Refresh tree node
        /// <summary>
        /// Strips any appended value so the node shows only its bare label again; the first
        /// matching label wins and the method returns at once.
        /// </summary>
        public void InitRefreshTreeNode_SingleActionSchedule(TreeNode treenode)
        {
            if (treenode.Text.Contains("Executed Script"))
            {
                treenode.Text = "Executed Script";
                return;
            }
            if (treenode.Text.Contains("Type"))
            {
                treenode.Text = "Type";
                return;
            }
            if (treenode.Text.Contains("Execution Time"))
            {
                treenode.Text = "Execution Time";
                return;
            }
        }
        #endregion

        #region Export xml template
        /// <summary>
        /// Produces the Function element that LoadXmlCreateTreeNode_SingleActionSchedule later
        /// reads: SetAttributeNode fills the element's own attributes and an Item child holds flags
        /// plus the serialized object.
        /// </summary>
        public XmlElement CreateXmlElement_SingleActionSchedule(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xelement = xmldoc.CreateElement("Function");
            SetAttributeNode(xelement, treenode.Text, nodeclass.tItle, "SingleActionSchedule", treenode.Checked);

            SingleActionSchedule singleAction = (SingleActionSchedule)nodeclass.baseClass;
            // A node without children gets no Item element, so its exported Function element holds
            // only the attributes set above.
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlChild = xmldoc.CreateElement("Item");
                // Checked flags are written as "1" or "0".
                xmlChild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                // Each child's checked state is looked up by its bare label, which every child's
                // text begins with whether or not a value has been appended.
                xmlChild.SetAttribute("ExecutedScript_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Executed Script"));
                xmlChild.SetAttribute("Type_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Type"));
                xmlChild.SetAttribute("ExecutionTime_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Execution Time"));

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(SingleActionSchedule));
                    // The object serialized is the one in nodeclass.baseClass, the same instance
                    // the children's Tags point to, so values read or edited since loading are
                    // exported.
                    xmlSer.Serialize(stream, singleAction);

                    // LoadXml replaces whatever xmldoc held. The parsed element belongs to xmldoc,
                    // which is why AppendChild accepts it into xmlChild. The serializer output is
                    // decoded as UTF-8, the encoding the serializer wrote.
                    xmldoc.LoadXml(UTF8Encoding.UTF8.GetString(stream.ToArray()));
                    xmlChild.AppendChild(xmldoc.DocumentElement);
                }
                // The Item is appended only after the serialized object is inside it, so the
                // Function element is complete when returned.
                xelement.AppendChild(xmlChild);
            }
            return xelement;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Joins every execution time in the list into one string, each entry followed by " ; ", so
        /// the last entry also carries the separator.
        /// </summary>
        private string GetToolTipText_ScheduleTime(SingleActionSchedule singleAction)
        {
            // A null or empty list gives an empty string, so callers can append the result without
            // checking.
            if (singleAction.scheduletime == null || singleAction.scheduletime.Count == 0)
            {
                return "";
            }

            string tooltips = "";
            foreach (var s in singleAction.scheduletime)
            {
                // Each list entry is cast to ExecutionDateTime; an entry of any other type throws
                // an InvalidCastException.
                var executetime = (Melsazo.DLMS.ExecutionDateTime)s;
                // Fields are concatenated without zero padding, so an entry with Hour 8, Minute 5
                // and Second 0 shows its time as "8:5:0".
                tooltips += executetime.ExecuteDate.Year + "/" + executetime.ExecuteDate.Month + "/" + executetime.ExecuteDate.DayofMonth
                    + " " + executetime.ExecuteTime.Hour + ":" + executetime.ExecuteTime.Minute + ":" + executetime.ExecuteTime.Second + " ; ";
            }
            return tooltips;
        }

        #endregion
        #endregion

        #region Disconnect control (Class id=70)

        #region [CreateTreeNode]
        /// <summary>
        /// DisconnectClass
        /// </summary>
        public void CreateTreeNode_DisconnectClass(TreeNode treenode, NodeClass nodeclass, Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet)
        {
            // Only the child Tags are set here; unlike the XML load path, the parent's Tag is left
            // as the caller set it.
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode childnode = new TreeNode();
            childnode.Text = "Control mode";
            // The Control mode child always exists, so every node type can read or set the control
            // mode.
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            // The method child, and with it the Connect/Disconnect context menu, exists only for
            // the read-to-set node type, since other types have no action to run.
            if (treeNodeType == Enum_TreeNodeType.TreeNodeType_ReadToSet)
            {
                childnode = new TreeNode();
                childnode.Text = "Method(Connect|Disconnect)";
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                CreateContextMenuStrip_DisconnectClassMethod(childnode);
            }
        }
        public bool LoadXmlCreateTreeNode_DisconnectClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode item = xmlnode.FirstChild;
                // item is the Item element written by CreateXmlElement_DisconnectClass and
                // xmlClass the serialized object inside it.
                XmlNode xmlClass = item.FirstChild;

                // When the template has no serialized object, this blank instance supplies the
                // control mode label and nodeclass.baseClass keeps its previous value.
                DisconnectClass disconnectClass = new DisconnectClass();

                if (xmlClass != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlClass.OuterXml);
                        XmlSerializer xmlSer = new XmlSerializer(typeof(DisconnectClass));
                        xmlDoc.Save(stream);
                        // Rewinding the stream after Save lets Deserialize read from the start.
                        stream.Position = 0;
                        disconnectClass = (DisconnectClass)xmlSer.Deserialize(stream);
                        nodeclass.baseClass = disconnectClass;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode childnode = new TreeNode();
                childnode.Text = "Control mode";
                // The lookup key is the bare label, matching the flag written from the same label
                // on export.
                bool tempIsChecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempIsChecked)
                {
                    childnode.Text = "Control mode :  " + disconnectClass.ControlMode.ToString();
                }
                childnode.Checked = tempIsChecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Method(Connect|Disconnect)";
                // The method flag is looked up with "Method" rather than the node's text, matching
                // the key CreateXmlElement_DisconnectClass uses when it writes the flag.
                tempIsChecked = GetIsChecked_ByXml(item, "Method");
                if (tempIsChecked)
                {
                    // A checked method node without a Method_Value attribute throws here; the
                    // exception is rethrown by the catch below.
                    string MethodValue = item.Attributes["Method_Value"].Value;
                    // "1" restores the Connect choice and "0" the Disconnect choice; any other
                    // value, including the empty string written for an unchosen method, leaves the
                    // bare label.
                    if (MethodValue == "1")
                    {
                        // These labels have spaces around the bar while the context menu writes
                        // them without; every later test strips spaces first, so both spellings
                        // match.
                        childnode.Text = "Method(Connect | Disconnect): Connect";
                    }
                    else if (MethodValue == "0")
                    {
                        childnode.Text = "Method(Connect | Disconnect): Disconnect";
                    }
                }
                childnode.Checked = tempIsChecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                // The XML load path always attaches the context menu, so a loaded template can
                // have its method choice changed before setting.
                CreateContextMenuStrip_DisconnectClassMethod(childnode);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_DisconnectClass:" + ex.Message);
            }
        }
        #endregion

        #region	[RefreshTreeNode] 
        /// <summary>
        /// DisconnectClass
        /// </summary>
        public bool RefreshTreeNode_DisconnectClass(BLL.DLMSOperator dlmsOper,
            System.Windows.Forms.TreeNode treenode, DisconnectClass disconnControlClass, Enum_ReadType readType = Enum_ReadType.ReadType_onlyShow)
        {
            // ret stays false for a node text that matches neither branch.
            bool ret = false;

            if (readType != Enum_ReadType.ReadType_onlyExport)
            {
                // Every mode except ReadType_onlyExport points the node at the passed object so a
                // later Set uses the freshly read control mode.
                treenode.Tag = disconnControlClass;
            }

            if (treenode.Text.Contains("Control mode"))
            {
                // A failed read leaves the label and the export untouched and returns false.
                ret = disconnControlClass.ReadControlMode(dlmsOper);
                if (ret)
                {
                    if (readType != Enum_ReadType.ReadType_onlyExport)
                    {
                        treenode.Text = "Control mode :  " + disconnControlClass.ControlMode.ToString();
                    }

                    // Any mode other than ReadType_onlyShow writes a three-column export row with
                    // an empty first column.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        SaveExportResult(new string[] { "", "Control mode : ", disconnControlClass.ControlMode.ToString() });
                    }
                }
            }
            else if (treenode.Text.Replace(" ", "").Contains("Method(Connect|Disconnect)"))
            {
                return true;
            }

            return ret;
        }
        #endregion

        #region [Set]
        /// <summary>
        /// Set	
        /// </summary>
        public bool Set_DisconnectClass(BLL.DLMSOperator dlmsOper, System.Windows.Forms.TreeNode child, ref string msg)
        {
            bool ret = false;
            msg = string.Empty;
            // Unchecked nodes count as success so the batch run skips them without an error.
            if (!child.Checked)
            {
                return true;
            }

            try
            {
                // A non-DisconnectClass Tag throws here and is reported by the catch; a null Tag
                // falls to the "Class is null" branch.
                DisconnectClass disconnclass = (DisconnectClass)child.Tag;
                if (disconnclass != null)
                {
                    // The control mode is written without a write-right check, unlike the schedule
                    // attributes above.
                    if (child.Text.Contains("Control mode"))
                    {
                        ret = disconnclass.SetControlMode(dlmsOper);
                        msg = "Set Control mode " + (ret ? "OK" : "Failed") + "\n  Control mode = " + disconnclass.ControlMode.ToString();
                    }
                    else if (child.Text.Replace(" ", "").Contains("Method(Connect|Disconnect)".Replace(" ", "")))
                    {
                        // With spaces removed, a Connect label becomes
                        // "Method(Connect|Disconnect):Connect"; a Disconnect label does not
                        // contain ":Connect", so the two inner tests never both match.
                        if (child.Text.Replace(" ", "").Contains("Method(Connect | Disconnect): Connect".Replace(" ", "")))
                        {
                            if (disconnclass.RemoteReconnect(dlmsOper))
                            {
                                msg = "Connect Execute method OK";
                                ret = true;
                            }
                            else
                            {
                                // The failure message appends the error text held by the
                                // operator's DLMS object after the failed call.
                                msg = "Connect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                ret = false;
                            }
                        }
                        else if (child.Text.Replace(" ", "").Contains("Method(Connect | Disconnect): Disconnect".Replace(" ", "")))
                        {
                            if (disconnclass.RemoteDisconnect(0, dlmsOper))
                            {
                                msg = "DisConnect Execute method OK";
                                ret = true;
                            }
                            else
                            {
                                msg = "DisConnect Execute method failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                                ret = false;
                            }
                        }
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
                // Exceptions from the cast or device calls are turned into a failure message here
                // rather than propagated.
                msg = " Set failed: " + ex.Message;
                ret = false;
            }
            return ret;
        }
        #endregion [Set]

        #region Refresh tree node
        public void InitRefreshTreeNode_DisconnectClass(TreeNode treenode)
        {
            // Only the control mode label is reset; the method label keeps the user's Connect or
            // Disconnect choice across a refresh.
            if (treenode.Text.Contains("Control mode"))
            {
                treenode.Text = "Control mode";
            }
        }
        #endregion

        #region Export xml template
        public XmlElement CreateXmlElement_DisconnectClass(TreeNode treenode, NodeClass nodeclass, XmlDocument xmldoc)
        {
            XmlElement xelement = xmldoc.CreateElement("Function");
            // Like the schedule export, the parent's text, title, class name and checked state go
            // onto the Function element through SetAttributeNode.
            SetAttributeNode(xelement, treenode.Text, nodeclass.tItle, "DisconnectClass", treenode.Checked);

            DisconnectClass disconnectClass = (DisconnectClass)nodeclass.baseClass;
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                XmlElement xmlChild = xmldoc.CreateElement("Item");
                xmlChild.SetAttribute("IsChecked", treenode.Checked ? "1" : "0");
                xmlChild.SetAttribute("Controlmode_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Control mode"));
                // The method flag is written under the key "Method", the same key
                // LoadXmlCreateTreeNode_DisconnectClass passes when reading it back.
                xmlChild.SetAttribute("Method_IsChecked", GetIsCheckedTreeNodeParent(treenode, "Method"));
                // Method_Value is "1", "0" or empty, and the loader turns "1" and "0" back into
                // the matching label.
                xmlChild.SetAttribute("Method_Value", GetMethodValue_DisconnectClass(treenode));

                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer xmlSer = new XmlSerializer(typeof(DisconnectClass));
                    xmlSer.Serialize(stream, disconnectClass);

                    // The same LoadXml approach as the schedule export applies, so xmldoc's
                    // earlier content is replaced and the parsed element can be appended to
                    // xmlChild.
                    xmldoc.LoadXml(UTF8Encoding.UTF8.GetString(stream.ToArray()));
                    xmlChild.AppendChild(xmldoc.DocumentElement);
                }
                xelement.AppendChild(xmlChild);
            }
            return xelement;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Returns "1" for a checked Connect choice, "0" for a checked Disconnect choice, and an
        /// empty string for no parent, no method child, an unchecked method child or a label
        /// without a choice.
        /// </summary>
        private string GetMethodValue_DisconnectClass(TreeNode parent)
        {
            if (parent != null)
            {
                foreach (TreeNode child in parent.Nodes)
                {
                    // Only the first child whose text contains "Method" is examined; the method
                    // returns as soon as it is found.
                    if (child.Text.Contains("Method"))
                    {
                        if (child.Checked)
                        {
                            // Equals is used after stripping spaces, so the label must be exactly
                            // the method text plus the choice, with nothing appended.
                            if (child.Text.Replace(" ", "").Equals("Method(Connect | Disconnect): Connect".Replace(" ", "")))
                            {
                                return "1";
                            }
                            if (child.Text.Replace(" ", "").Equals("Method(Connect|Disconnect): Disconnect".Replace(" ", "")))
                            {
                                return "0";
                            }
                            return "";
                        }
                        return "";
                    }

                }
                return "";
            }
            return "";
        }


        /// <summary>
        /// Create DisconnectClass Method Context MenuStrip
        /// </summary>
        private void CreateContextMenuStrip_DisconnectClassMethod(TreeNode treenode)
        {
            // Each method node gets its own menu instance, while both menu items share the click
            // handlers below.
            ContextMenuStrip contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripMenuItem menuItem_Connect = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem menuItem_Disconnect = new System.Windows.Forms.ToolStripMenuItem();
            contextMenuStrip.Name = "ContextMenuStrip_DisconnectClassMethod";
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { menuItem_Connect, menuItem_Disconnect });
            // ToolStripMenuItem_Connect
            menuItem_Connect.Name = "menuItem_DisconnectClassMethod_Connect";
            menuItem_Connect.Size = new System.Drawing.Size(152, 22);
            menuItem_Connect.Text = "Connect";
            menuItem_Connect.Click += new EventHandler(menuItem_DisconnectClassMethod_Connect_Click);
            // ToolStripMenuItem_Disconnect
            menuItem_Disconnect.Name = "menuItem_DisconnectClassMethod_Disconnect";
            menuItem_Disconnect.Size = new System.Drawing.Size(152, 22);
            menuItem_Disconnect.Text = "Disconnect";
            menuItem_Disconnect.Click += new EventHandler(menuItem_DisconnectClassMethod_Disconnect_Click);

            treenode.ContextMenuStrip = contextMenuStrip;

            // The items carry the tree node in their Tag, which is how the shared click handlers
            // know which node to relabel.
            menuItem_Connect.Tag = treenode;
            menuItem_Disconnect.Tag = treenode;
        }
        private void menuItem_DisconnectClassMethod_Connect_Click(object sender, EventArgs e)
        {
            // The click only rewrites the label; the node's checked state is left as it was, so an
            // unchecked node still skips the action on Set.
            TreeNode tn = (TreeNode)(((ToolStripMenuItem)sender).Tag);
            // This spaceless spelling still matches the Set and export tests because they strip
            // spaces before comparing.
            tn.Text = "Method(Connect|Disconnect): Connect";
        }
        private void menuItem_DisconnectClassMethod_Disconnect_Click(object sender, EventArgs e)
        {
            TreeNode tn = (TreeNode)(((ToolStripMenuItem)sender).Tag);
            // Choosing Disconnect replaces any earlier Connect choice, since the whole label is
            // rewritten.
            tn.Text = "Method(Connect|Disconnect): Disconnect";
        }

        #endregion

        #endregion

        #region Limiter (Class id=71)

        #region Create Tree node
        /// <summary>
        /// Builds the eight limiter children in a fixed order with bare labels, each tagged with
        /// the same baseClass object; the parent's Tag is not set here.
        /// </summary>
        public void CreateTreeNode_LimiterClass(TreeNode treenode, NodeClass nodeclass)
        {
            treenode.Text = GetTreeNodeText(nodeclass);

            TreeNode childnode = new TreeNode();
            childnode.Text = "Monitored value";//1
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Threshold normal";//2
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);
            childnode = new TreeNode();
            childnode.Text = "Threshold emergency";//3
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Min over threshold duration";//4
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Min under threshold duration";//5
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Emergency profile";//6
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Emergency profile group id list";//7
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);

            childnode = new TreeNode();
            childnode.Text = "Actions";//8
            childnode.Tag = nodeclass.baseClass;
            treenode.Nodes.Add(childnode);
        }
        #endregion

        #region	[CreateTreeNode] 
        /// <summary>
        /// Limiter
        /// </summary>
        public bool LoadXmlCreateTreeNode_LimiterClass(TreeNode treenode, XmlNode xmlnode, NodeClass nodeclass)
        {
            try
            {
                treenode.Text = xmlnode.Attributes["Name"].Value;
                treenode.Checked = GetIsChecked_ByXml(xmlnode, "");
                XmlNode item = xmlnode.FirstChild;
                // item is the Item element of the saved Function element and xmlclass the
                // serialized limiter inside it; a missing item makes the next access throw.
                XmlNode xmlclass = item.FirstChild;

                // When the template has no serialized limiter, this blank instance supplies the
                // label values and nodeclass.baseClass keeps its previous value.
                LimiterClass LimiterClass = new LimiterClass();

                if (xmlclass != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(xmlclass.OuterXml);
                        XmlSerializer xmlSer = new XmlSerializer(typeof(LimiterClass));
                        xmlDoc.Save(stream);
                        // Rewinding the stream after Save lets Deserialize read the limiter from
                        // the start.
                        stream.Position = 0;
                        LimiterClass = (LimiterClass)xmlSer.Deserialize(stream);
                        nodeclass.baseClass = LimiterClass;
                    }
                }
                treenode.Tag = nodeclass;

                TreeNode childnode = new TreeNode();
                childnode.Text = "Monitored value";
                // Each checked flag is looked up with the child's bare label before any value is
                // appended.
                bool tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    // The monitored value label shows the target's class id, logical name and
                    // attribute index as read from the deserialized object.
                    childnode.Text = "Monitored value :  " + string.Format("Class ID:{0},Logical name:{1},Attribute:{2}", LimiterClass.MonitoredValue.ClassId, LimiterClass.MonitoredValue.OBIS, LimiterClass.MonitoredValue.AttributeIndex);
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);


                childnode = new TreeNode();
                childnode.Text = "Threshold normal";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    childnode.Text = "Threshold normal :  " + LimiterClass.ThresholdNormal.ToString();
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Threshold emergency";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    childnode.Text = "Threshold emergency :  " + LimiterClass.ThresholdEmergency.ToString();
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);


                childnode = new TreeNode();
                childnode.Text = "Min over threshold duration";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    childnode.Text = "Min over threshold duration :  " + LimiterClass.MinOverThresholdDuration.ToString();
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Min under threshold duration";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    childnode.Text = "Min under threshold duration :  " + LimiterClass.MinUnderThresholdDuration.ToString();
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);


                childnode = new TreeNode();
                childnode.Text = "Emergency profile";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    // The activation time is formatted by
                    // Global.CustomDateTimeToDateTimeFormatString, while the profile id and
                    // duration use their default string form.
                    childnode.Text = "Emergency profile :  " + string.Format("Profile id:{0},Duration:{1},Activation time{2}"
                        , LimiterClass.EmergencyProfile.ProfileId, LimiterClass.EmergencyProfile.Duration
                        , Global.CustomDateTimeToDateTimeFormatString(LimiterClass.EmergencyProfile.ActivationTime));
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Emergency profile group id list";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    // The group ids are joined with a trailing comma, so a list holding 1 and 2
                    // shows "1,2,"; a null or empty list leaves nothing after the label's colon.
                    string strTemp = string.Empty;
                    if (LimiterClass.EmergencyProfileGroupIdList != null && LimiterClass.EmergencyProfileGroupIdList.Count > 0)
                    {
                        foreach (ushort temp in LimiterClass.EmergencyProfileGroupIdList)
                        {
                            strTemp += temp.ToString() + ",";
                        }
                    }
                    childnode.Text = "Emergency profile group id list :  " + strTemp;
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                childnode = new TreeNode();
                childnode.Text = "Actions";
                tempischecked = GetIsChecked_ByXml(item, childnode.Text);
                if (tempischecked)
                {
                    // Both threshold actions are shown in one label as script name and selector
                    // pairs, over-threshold first.
                    childnode.Text = "Actions :  " + string.Format("Action over threshold:(Script logical name:{0},Script selector:{1}),Action under threshold:(Script logical name:{2},Script selector:{3})"
                        , LimiterClass.OverThresholdAction.ScriptName, LimiterClass.OverThresholdAction.ScriptSelector
                        , LimiterClass.UnderThresholdAction.ScriptName, LimiterClass.UnderThresholdAction.ScriptSelector);
                }
                childnode.Checked = tempischecked;
                childnode.Tag = nodeclass.baseClass;
                treenode.Nodes.Add(childnode);

                // Success is returned only after all eight children have been added; any exception
                // on the way is rethrown with the method name below.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("LoadXmlCreateTreeNode_LimiterClass:" + ex.Message);
            }
        }
        #endregion
        #endregion
    }
}
